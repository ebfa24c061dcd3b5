/*
 * Wraps a native 3D line geometry as a managed object whose parts are exposed as Point3Ds
 * collections. The constructor either clones the native line or adopts the given pointer, then
 * builds one Point3Ds per part, each backed by an InternalPoints that holds the native line
 * pointer and the part's index. Edits made through InternalPoints read that part as a list, change
 * it and write it back by index, so the stored index must stay in step with the native part order.
 * RemovePart keeps that order by detaching the removed wrapper and renumbering the later ones.
 * Disposal detaches every wrapper before the base class releases the geometry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	public partial class GeoLine3D : Geometry3D
	{
		/// <summary>
		/// One wrapper per native part, where entry i wraps part i; it becomes null once
		/// ReleaseSubPoints has run.
		/// </summary>
		private List<Point3Ds> m_subPoints;
		
		/// <summary>
		/// With cloneable, this object wraps its own copy made by CloneGeometry; otherwise it wraps the
		/// caller's pointer directly. If building the part list throws, base.Dispose(true) releases
		/// what was taken.
		/// </summary>
		internal unsafe GeoLine3D(UGC.UGGeoLine3D* pGeoLine3D, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool constructed = false;
			try
			{
				if (cloneable)
				{
					this.m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pGeoLine3D);
				}
				else
				{
					this.m_pGeometry = (UGC.UGGeometry*)pGeoLine3D;
				}
				this.m_subPoints = new List<Point3Ds>();
				// PartCount is read again on every pass, and each wrapper gets the native line
				// pointer and its part number, so a line with three parts yields wrappers with
				// indexes 0, 1 and 2.
				int index = 0;
				if (index < this.PartCount)
				{
					do
					{
						this.m_subPoints.Add(new Point3Ds(new GeoLine3D.InternalPoints((UGC.UGGeoLine3D*)this.m_pGeometry, index)));
						index++;
					}
					while (index < this.PartCount);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
			return;
		}

		/// <summary>
		/// <para>根据指定的索引来获取或设置点串的一个子集。</para>
		/// </summary>
		public unsafe Point3Ds this[int index]
		{
			get
			{
				if (this.m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoLine3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The same cached wrapper is returned on every call for a given index, and IndexOf
				// searches for these same objects.
				if (index >= 0 && index < this.PartCount)
				{
					return this.m_subPoints[index];
				}
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
		}

		/// <summary>
		/// <para>判断是否是空几何对象。</para>
		/// </summary>
		public override unsafe bool IsEmpty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (this.m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoLine3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Only the part count is checked, not how many points the parts hold.
				return (this.PartCount == 0 ? true : false);
			}
		}

		private void DisposeManaged()
		{
			// Instances with m_isDisposable false refuse a user Dispose, and the throw comes
			// before the wrappers are detached; Dispose(true) still reaches base.Dispose in its
			// finally block.
			if (false == this.m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
			this.ReleaseSubPoints();
		}

		/// <summary>
		/// <para>移除指定索引处的子对象，geoline3d 类用来存储三维线类的点串集，可以继续添加一个或多个点串组成子对象，<br/>
		/// removepart 方法用来删除指定索引位置处的子对象。</para>
		/// </summary>
		/// <param name="index">指定位置的索引。索引值从 0 开始。</param>
		/// <returns>如成功移除子对象则返回 true，否则返回 false。</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemovePart(int index)
		{
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoLine3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (index < 0 || index >= this.PartCount)
			{
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			// The native removal goes first, and a zero result returns false with the managed list
			// untouched, so both lists keep the same length.
			if (Module1.GeoLine3D_RemovePart((UGC.UGGeoLine3D*)this.m_pGeometry, index) == 0)
			{
				return false;
			}
			// The removed wrapper gets ClearHandle before it leaves the list.
			this.m_subPoints[index].ClearHandle();
			this.m_subPoints.RemoveAt(index);
			// Every later wrapper is shifted down to match the native order, so removing part 1 of
			// four renumbers old parts 2 and 3 to 1 and 2; removing the last part renumbers
			// nothing.
			int num = index;
			if (index < this.PartCount)
			{
				do
				{
					this.m_subPoints[num].ChangeIndex(num);
					num++;
				}
				while (num < this.PartCount);
			}
			return true;
		}

		private void ReleaseSubPoints()
		{
			List<Point3Ds> point3Ds = this.m_subPoints;
			if (point3Ds != null)
			{
				List<Point3Ds>.Enumerator enumerator = point3Ds.GetEnumerator();
				// Every wrapper gets ClearHandle before the list is dropped; a second call finds
				// null and does nothing.
				if (enumerator.MoveNext())
				{
					do
					{
						enumerator.Current.ClearHandle();
					}
					while (enumerator.MoveNext());
				}
				this.m_subPoints = null;
			}
		}
		
		/// <summary>
		/// <para>获取并返回指定的对象的索引，如果指定对象存在于集合中，返回值为存储该对象的无符号整数值，否则返回 -1。</para>
		/// </summary>
		/// <param name="part">要查找的对象。</param>
		/// <returns>indexof（）方法获取并返回指定对象的索引。如果指定对象存在于集合中，返回值为存储该对象的无符号整数值；否则返回 -1 表示存储该对象的无符号整数值不存在。</returns>
		public unsafe int IndexOf(Point3Ds part)
		{
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoLine3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// List.IndexOf returns -1 when the part is not in this line's list.
			return this.m_subPoints.IndexOf(part);
		}
		
		/// <summary>
		/// <para>将三维线对象转换为面，使用当前线对象的所有子对象构成一个新的面对象。</para>
		/// </summary>
		/// <returns>返回转换得到的新的面对象。</returns>
		public unsafe GeoRegion3D ConvertToRegion()
		{
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoLine3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			GeoRegion3D result = new GeoRegion3D();
			// Parts are added in order through the indexer, and a line with no parts yields an
			// empty GeoRegion3D.
			int partCount = this.PartCount;
			int i = 0;
			if (i < partCount)
			{
				do
				{
					result.AddPart(this[i]);
					i++;
				}
				while (i < partCount);
			}
			return result;
		}
		
		/// <summary>
		/// <para>克隆当前三维线对象。</para>
		/// </summary>
		/// <returns>克隆后得到的三维线对象。</returns>
		public unsafe override Geometry Clone()
		{
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoLine3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			return new GeoLine3D(this);
		}

		/// <summary>
		/// <para>释放资源。</para>
		/// </summary>
		/// <param name="disposing">由用户或者垃圾数据回收器释放资源。</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing-false path skips the m_isDisposable check, and base.Dispose(false)
			// runs even if detaching the wrappers throws.
			if (!disposing)
			{
				try
				{
					this.ReleaseSubPoints();
				}
				finally
				{
					base.Dispose(false);
				}
				return;
			}

			try
			{
				this.DisposeManaged();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		
		private partial class InternalPoints : IPoints<Point3D>
		{
			/// <summary>
			/// Native line that holds the part; ClearHandle sets it to null.
			/// </summary>
			private unsafe UGC.UGGeoLine3D* m_pGeoLine3D;
			/// <summary>
			/// Part number within the line; -1 marks a detached wrapper, which IsDisposed reports
			/// and which the add, remove and insert methods reject.
			/// </summary>
			private int m_indexInGeoLine3D;

			internal int IndexInGeoLine3D
			{
				get
				{
					return this.m_indexInGeoLine3D;
				}
				set
				{
					this.m_indexInGeoLine3D = value;
				}
			}
			
			public unsafe InternalPoints(UGC.UGGeoLine3D* pGeoLine3D, int index)
			{
				this.m_pGeoLine3D = pGeoLine3D;
				this.m_indexInGeoLine3D = index;
			}

			public virtual bool IsDisposed
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return (this.m_indexInGeoLine3D < 0 ? true : false);
				}
			}

			/// <summary>
			/// The whole part is read as a list, the point is appended, and the list is written
			/// back to the same index; the return value is whatever SetPartToUGC returns.
			/// </summary>
			public virtual int Add(Point3D pt)
			{
				int indexInGeoLine3D = this.m_indexInGeoLine3D;
				if (indexInGeoLine3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoLine3D);
				partFromUGC.Add(pt);
				return this.SetPartToUGC(partFromUGC, this.m_indexInGeoLine3D);
			}

			public virtual int AddRange(Point3D[] points)
			{
				int indexInGeoLine3D = this.m_indexInGeoLine3D;
				if (indexInGeoLine3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoLine3D);
				partFromUGC.AddRange(points);
				this.SetPartToUGC(partFromUGC, this.m_indexInGeoLine3D);
				// Returns points.Length rather than the SetPartToUGC result.
				return points.Length;
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool Remove(int index)
			{
				int indexInGeoLine3D = this.m_indexInGeoLine3D;
				if (indexInGeoLine3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoLine3D);
				if (index < 0 || index >= partFromUGC.Count)
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				partFromUGC.RemoveAt(index);
				// Checked after the removal, so when fewer than two points would remain the throw
				// comes before SetPartToUGC and the stored part is unchanged; a three-point part
				// allows one removal, a two-point part none.
				if (partFromUGC.Count < 2)
				{
					throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoLine3D_SubPoints_InvalidOperation));
				}
				this.SetPartToUGC(partFromUGC, this.m_indexInGeoLine3D);
				return true;
			}

			public virtual int RemoveRange(int index, int count)
			{
				int indexInGeoLine3D = this.m_indexInGeoLine3D;
				if (indexInGeoLine3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoLine3D);
				if (index < 0)
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				if (count < 0)
				{
					throw new ArgumentOutOfRangeException("count", count, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				// index + count must not pass the end: with 5 points, index 3 with count 2 is
				// accepted and index 3 with count 3 throws; removing 4 of 5 passes this check but
				// then fails the two-point rule below.
				if (index + count > partFromUGC.Count)
				{
					throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentInvalid), "index + count");
				}
				partFromUGC.RemoveRange(index, count);
				if (partFromUGC.Count < 2)
				{
					throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoLine3D_SubPoints_InvalidOperation));
				}
				this.SetPartToUGC(partFromUGC, this.m_indexInGeoLine3D);
				return count;
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool Insert(int index, Point3D pt)
			{
				int indexInGeoLine3D = this.m_indexInGeoLine3D;
				if (indexInGeoLine3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoLine3D);
				// index may equal Count, which appends at the end.
				if (index < 0 || index > partFromUGC.Count)
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				partFromUGC.Insert(index, pt);
				this.SetPartToUGC(partFromUGC, this.m_indexInGeoLine3D);
				return true;
			}

			public virtual int InsertRange(int index, Point3D[] points)
			{
				int indexInGeoLine3D = this.m_indexInGeoLine3D;
				if (indexInGeoLine3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoLine3D);
				if (index < 0 || index > partFromUGC.Count)
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				partFromUGC.InsertRange(index, points);
				this.SetPartToUGC(partFromUGC, this.m_indexInGeoLine3D);
				return points.Length;
			}

			public virtual void Clear()
			{
				// Clearing is always refused, whatever the state.
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.Point3Ds_Cannot_Clear));
			}
			
			public virtual unsafe void ClearHandle()
			{
				// Index -1 and a null pointer mark the wrapper as detached; nothing native is
				// freed.
				this.m_indexInGeoLine3D = -1;
				this.m_pGeoLine3D = null;
			}
			
			public virtual void ChangeIndex(int newIndex)
			{
				// Only the stored part number changes; RemovePart uses this to keep indexes in
				// step after a removal.
				this.m_indexInGeoLine3D = newIndex;
			}
		}
	}
}
