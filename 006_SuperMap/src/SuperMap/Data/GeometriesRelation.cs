/*
 * Owns a native geometries-query object created in the constructor and freed by Dispose. Source
 * geometries are added with Insert and then tested with IsMatch or Matches, optionally after
 * setting Tolerance and Gridding. IsMatch refuses to run before at least one source exists. Every
 * member reads m_pQuery first and throws ObjectDisposedException when it is null, which is also
 * the state after disposal or after a failed allocation.
 */
using System;

namespace SuperMap.Data
{
	/// <summary>
	/// 几何关系分析类，用于判定一个点、一个几何对象是否在某个几何集合中。
	/// </summary>
	public partial class GeometriesRelation : IDisposable
	{
		/// <summary>
		/// Null after Dispose or when allocation failed; every public member checks it.
		/// </summary>
		private unsafe UGC.UGGeometriesQuery* m_pQuery;

		/// <summary>
		/// 几何关系分析的构造函数。
		/// </summary>
		public unsafe GeometriesRelation()
		{
			// The native block is allocated first and constructed in place. If construction
			// throws, the finally block deletes the block so it is not leaked. When allocation
			// returns null, m_pQuery stays null and the object behaves as disposed from the start.
			UGC.UGGeometriesQuery* pMemory = (UGC.UGGeometriesQuery*)Module1.@new(784UL);
			bool succeeded = false;
			try
			{
				if (pMemory != null)
				{
					m_pQuery = Module1.ConstructGeometriesQuery(pMemory, 0);
					succeeded = true;
				}
				else
				{
					m_pQuery = (UGC.UGGeometriesQuery*)0;
				}
				succeeded = true;
			}
			finally
			{
				if (!succeeded)
				{
					Module1.delete(pMemory);
				}
			}
		}

		private unsafe void ReleaseQuery()
		{
			// Runs the native destructor before freeing the memory, then nulls the pointer so a
			// second Dispose does nothing.
			UGC.UGGeometriesQuery* pQuery = m_pQuery;
			if (pQuery != null)
			{
				Module1.DestructGeometriesQuery(pQuery);
				Module1.delete(pQuery);
			}
			m_pQuery = (UGC.UGGeometriesQuery*)0;
		}

		/// <summary>
		/// Exposes the raw native pointer to other wrappers without any disposal check.
		/// </summary>
		internal unsafe UGC.UGGeometriesQuery* ugcHandle
		{
			get
			{
				return m_pQuery;
			}
		}

		/// <summary>
		/// 获取几何对象的匹配精度值。
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public unsafe double Tolerance
		{
			get
			{
				UGC.UGGeometriesQuery* pQuery = m_pQuery;
				if (pQuery == null)
				{
					throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else
				{
					return Module1.GeometriesQuery_GetTolerance(pQuery);
				}
			}
			set
			{
				UGC.UGGeometriesQuery* pQuery = m_pQuery;
				if (pQuery == null)
				{
					throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else if (value < 0.0)
				{
					// Zero is allowed; only negative tolerances are rejected.
					throw new ArgumentException("value", ResourceStrings.GetString(ResourceStrings.CannotLessZero));
				}
				else
				{
					Module1.GeometriesQuery_SetTolerance(pQuery, value);
				}
			}
		}

		/// <summary>
		/// 获取或设置用于几何关系分析的曲面网格生成级别。<br />
		/// 如果不生成曲面网格，则将以针对曲面的几何对象（例如圆弧、椭圆、贝塞尔曲线）的节点为近似为整个几何对象上的节点集合进行分析，他的准精度取决于曲面的成分度。
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public unsafe GriddingLevel Gridding
		{
			get
			{
				GriddingLevel level;
				UGC.UGGeometriesQuery* pQuery = m_pQuery;
				if (pQuery == null)
				{
					throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else
				{
					// Maps each native level to the managed one of the same name; an unrecognised
					// native value reads as None.
					UGC.UGGeometriesQuery.GriddingLevel ugLevel = Module1.GeometriesQuery_GetGridding(pQuery);
					switch (ugLevel)
					{
						case UGC.UGGeometriesQuery.GriddingLevel.NONE:
							level = GriddingLevel.None;
							break;
						case UGC.UGGeometriesQuery.GriddingLevel.LOWER:
							level = GriddingLevel.Lower;
							break;
						case UGC.UGGeometriesQuery.GriddingLevel.MIDDLE:
							level = GriddingLevel.Middle;
							break;
						case UGC.UGGeometriesQuery.GriddingLevel.NORMAL:
							level = GriddingLevel.Normal;
							break;
						case UGC.UGGeometriesQuery.GriddingLevel.HIGHER:
							level = GriddingLevel.Higher;
							break;
						default:
							level = GriddingLevel.None;
							break;
					}

					return level;
				}
			}
			set
			{
				UGC.UGGeometriesQuery.GriddingLevel ugLevel;
				UGC.UGGeometriesQuery* pQuery = m_pQuery;
				if (pQuery == null)
				{
					throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else
				{
					// Any value outside the five named levels is written as NONE. For example,
					// (GriddingLevel)99 stores NONE and later reads back as None.
					switch (value)
					{
						case GriddingLevel.None:
							ugLevel = UGC.UGGeometriesQuery.GriddingLevel.NONE;
							break;
						case GriddingLevel.Lower:
							ugLevel = UGC.UGGeometriesQuery.GriddingLevel.LOWER;
							break;
						case GriddingLevel.Middle:
							ugLevel = UGC.UGGeometriesQuery.GriddingLevel.MIDDLE;
							break;
						case GriddingLevel.Normal:
							ugLevel = UGC.UGGeometriesQuery.GriddingLevel.NORMAL;
							break;
						case GriddingLevel.Higher:
							ugLevel = UGC.UGGeometriesQuery.GriddingLevel.HIGHER;
							break;
						default:
							ugLevel = UGC.UGGeometriesQuery.GriddingLevel.NONE;
							break;
					}

					Module1.GeometriesQuery_SetGridding(pQuery, ugLevel);
				}
			}
		}

		/// <summary>
		/// 获取源几何对象的个数。
		/// </summary>
		public unsafe int GetSourcesCount()
		{
			UGC.UGGeometriesQuery* pQuery = m_pQuery;
			if (pQuery == null)
			{
				throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else
			{
				// Reports the native source count, which IsMatch uses to refuse matching on an
				// empty set.
				return Module1.GeometriesQuery_GetSourceCount(pQuery);
			}
		}

		/// <summary>
		/// 插入几何对象。
		/// </summary>
		/// <param name="geometry">要插入的几何对象。</param>
		/// <param name="value">要插入的几何对象的索引值。</param>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.ArgumentNullException">输入参数为null异常。</exception>
		/// <exception cref="System.ArgumentException">输入不合法异常。</exception>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool Insert(Geometry geometry, int value)
		{
			if (m_pQuery == null)
			{
				throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (geometry == null)
			{
				throw new ArgumentNullException("geometry", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			else if (geometry.ugcHandle == null)
			{
				throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (Module1.dfqt(m_pQuery, geometry.ugcHandle) == -1)
			{
				throw new ArgumentException("geometry->Type", ResourceStrings.GetString(ResourceStrings.ArgumentGeometryTypeInvalid));
			}
			else if (value < 0)
			{
				// The index must be non-negative; zero is accepted.
				throw new ArgumentException("value", ResourceStrings.GetString(ResourceStrings.CannotLessZero));
			}
			else
			{
				return Module1.GeometriesQuery_InsertSource(m_pQuery, geometry.ugcHandle, value) != 0;
			}
		}

		/// <summary>
		/// 获取与指定点几何对象匹配的几何对象在集合中的索引值。
		/// </summary>
		/// <param name="point">被匹配的点对象。</param>
		/// <param name="mode">匹配的方式。</param>
		/// <returns>符合指定匹配方式的左几何集中几何对象的索引值。</returns>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.NotSupportedException">不支持指定方式的匹配操作异常。</exception>
		/// <exception cref="System.ArgumentException">输入不合法异常。</exception>
		public int[] Matches(Point2D point, SpatialQueryMode mode)
		{
			// Forwards to the three-argument overload with null as the last argument.
			return Matches(point, mode, null);
		}

		/// <summary>
		/// 获取与指定几何对象匹配的几何对象在集合中的索引值。
		/// </summary>
		/// <param name="geometry">被匹配的几何对象。</param>
		/// <param name="mode">匹配的方式。</param>
		/// <returns>符合指定匹配方式的左几何集中几何对象的索引值。</returns>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.NotSupportedException">不支持指定方式的匹配操作异常。</exception>
		/// <exception cref="System.ArgumentException">输入不合法异常。</exception>
		public int[] Matches(Geometry geometry, SpatialQueryMode mode)
		{
			// Same forwarding as the point overload, with null as the last argument.
			return Matches(geometry, mode, null);
		}

		/// <summary>
		/// 判断指定索引值的几何对象和指定的点对象是否匹配。
		/// </summary>
		/// <param name="point">被匹配的点对象。</param>
		/// <param name="value">左集中几何对象的索引值，表示与该几何对象匹配的几何对象。</param>
		/// <param name="mode">匹配的方式。</param>
		/// <returns>若指定索引值的几何对象和点在给定的精度下匹配，则返回true；否则，返回false。</returns>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.NotSupportedException">不支持指定方式的匹配操作异常。</exception>
		/// <exception cref="System.ArgumentException">输入不合法异常。</exception>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool IsMatch(Point2D point, int value, SpatialQueryMode mode)
		{
			if (m_pQuery == null)
			{
				throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (GetSourcesCount() == 0)
			{
				throw new ArgumentException("GeometriesQuery", ResourceStrings.GetString(ResourceStrings.SourceGeometyCountMustBeGreaterThan0));
			}
			else
			{
				// The managed mode is converted to the native one once and reused for both the
				// support check and the match.
				UGC.UGSpatialQuery.UGSpatialQueryMode ugMode = Module1.ToUgSpatialQueryMode(mode);
				// A point has no native geometry, so support for the mode is checked with a null
				// geometry pointer. Unsupported modes throw ArgumentException.
				if (Module1.GeometriesQuery_IsModeSupported(m_pQuery, (UGC.UGGeometry*)0, ugMode) == 0)
				{
					throw new ArgumentException("geometry & mode", ResourceStrings.GetString(ResourceStrings.ArgumentGeometryTypeInvalid));
				}
				else
				{
					// Only the X and Y of the point are passed, together with the source index
					// value.
					return Module1.GeometriesQuery_IsMatch(m_pQuery, point.X, point.Y, ugMode, value) != 0;
				}
			}
		}

		/// <summary>
		/// 判断指定索引值的几何对象和指定的几何对象是否匹配。
		/// </summary>
		/// <param name="geometry">被匹配的几何对象。</param>
		/// <param name="value">左几何集中几何对象的索引值，表示与该几何对象匹配的几何对象。</param>
		/// <param name="mode">匹配的方式。</param>
		/// <returns>若指定索引值的几何对象和指定的几何对象在给定的容限度下匹配，则返回true；否则，返回false。</returns>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.NotSupportedException">不支持指定方式的匹配操作异常。</exception>
		/// <exception cref="System.ArgumentException">输入不合法异常。</exception>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool IsMatch(Geometry geometry, int value, SpatialQueryMode mode)
		{
			if (m_pQuery == null)
			{
				throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (geometry == null)
			{
				// Geometry checks come before the source-count check, so a null geometry throws
				// ArgumentNullException even on an empty set.
				throw new ArgumentNullException("geometry", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			else if (geometry.ugcHandle == null)
			{
				throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (GetSourcesCount() == 0)
			{
				throw new ArgumentException("GeometriesQuery", ResourceStrings.GetString(ResourceStrings.SourceGeometyCountMustBeGreaterThan0));
			}
			else
			{
				UGC.UGSpatialQuery.UGSpatialQueryMode ugMode = Module1.ToUgSpatialQueryMode(mode);
				// Here the mode is checked against the actual geometry, so a mode may be accepted
				// for one geometry type and rejected for another.
				if (Module1.GeometriesQuery_IsModeSupported(m_pQuery, geometry.ugcHandle, ugMode) == 0)
				{
					throw new ArgumentException("geometry & mode", ResourceStrings.GetString(ResourceStrings.ArgumentGeometryTypeInvalid));
				}
				else
				{
					// The native match result is nonzero when the source at index value matches
					// the geometry under the chosen mode.
					return Module1.GeometriesQuery_IsMatch(m_pQuery, geometry.ugcHandle, ugMode, value) != 0;
				}
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// The disposing flag is not used: both paths release the native query.
			ReleaseQuery();
		}

		/// <summary>
		/// 释放资源。
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// SuppressFinalize follows, so the runtime skips finalization for this object.
			GC.SuppressFinalize(this);
		}
	}
}
