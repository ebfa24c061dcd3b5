/*
 * Managed wrappers hold raw pointers to native UGC objects (a compound geometry, a cone, a
 * geographic coordinate system and a horizontal datum) and pass each property read or edit to the
 * matching UGC client call. A null pointer marks a wrapper as disposed. Every public property and
 * part-editing method checks for it first and throws ObjectDisposedException. GeoCompound mirrors
 * its native parts in a managed list kept in the same order, and it clones every geometry it takes
 * in. GeoCoordSys owns child GeoDatum and GeoPrimeMeridian wrappers, and GeoDatum owns a
 * GeoSpheroid wrapper, each bound to pointers read from its parent; ClearHandle and SetugcHandle
 * walk this tree so children follow their parent.
 */
using SuperMap.Data;
using System;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Data {
	public partial class GeoCompound : Geometry
	{
		// Fields
		private List<Geometry> m_geometryList;

		// Methods
		internal unsafe GeoCompound(UGC.UGGeoCompound* pUGGeoCompound, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			// mustUnInit becomes true only after the pointer is taken and all part wrappers are
			// built; if any step throws, the finally block sees it false and calls
			// base.Dispose(true) to release what was set up.
			bool mustUnInit = false;
			try
			{
				
				// With cloneable true the wrapper works on its own copy of the native compound;
				// with false it wraps the caller's pointer directly.
				if (cloneable)
				{
					m_pGeometry = UGC.UGGeometryClient.Clone((UGC.UGGeometry *)pUGGeoCompound);
				}
				else
				{
					m_pGeometry = (UGC.UGGeometry *)pUGGeoCompound;
				}
				// Builds one wrapper per native part, in native order, so index i in
				// m_geometryList pairs with GetPart(i); AddPart, InsertPart, RemovePart, the
				// indexer setter and Adjust each update both sides to keep this pairing.
				this.m_geometryList = new List<Geometry>();
				for (int i = 0; i < this.PartCount; i++)
				{
					m_geometryList.Add(Geometry.CreateUGCManagedInstance(UGC.UGGeoCompoundClient.GetPart((UGC.UGGeoCompound *)m_pGeometry, i)));
				}
				mustUnInit = true;
			}
			finally
			{
				if (!mustUnInit)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Throws when m_isDisposable is false, so Dispose(true) refuses wrappers created as not
		/// directly disposable.
		/// </summary>
		private void CheckIsNotDisposable()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
		}
		/// <summary>
		/// Part wrappers only have their handles cleared before the list is dropped; the native
		/// parts are reached through the compound's own geometry, which base.Dispose releases. A
		/// second call does nothing because the list is already null.
		/// </summary>
		private void DisposeSelf()
		{
			if (m_geometryList != null)
			{
				foreach (Geometry geometry in m_geometryList)
				{
					if (geometry != null)
					{
						geometry.ClearHandle();
					}
				}
				m_geometryList.Clear();
				m_geometryList = null;
			}
		}
		/// <summary>
		/// 返回或设置几何对象组成成分中指定下标的部分
		/// </summary>
		public unsafe Geometry this[int index]
		{
			get
			{
				if (m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Bounds come from PartCount, the native count: with 3 parts, indexes 0 to 2
				// succeed and 3 throws ArgumentOutOfRangeException.
				if ((index >= 0) && (index < this.PartCount))
				{
					return this.m_geometryList[index];
				}
				else
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
			}
			set
			{
				if (m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				if ((index >= 0) && (index < this.PartCount))
				{
					UGC.UGGeometry *valueInitPtr;
					if (value.m_pGeometry == null)
					{
						throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
					}
					// The value's native geometry is cloned, so later edits to the caller's object
					// do not change this compound.
					valueInitPtr = (UGC.UGGeometry *)UGC.UGGeometryClient.Clone(value.m_pGeometry);
					UGC.UGGeoCompoundClient.SetPart((UGC.UGGeoCompound *)m_pGeometry, index, valueInitPtr);
					// The replaced wrapper's handle is cleared so it no longer points at the part
					// SetPart replaced; a fresh wrapper is then built around the clone.
					if (m_geometryList[index] != null)
					{
						m_geometryList[index].ClearHandle();
					}
					m_geometryList[index] = Geometry.CreateUGCManagedInstance(valueInitPtr);
				}
				else
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
			}
		}
		/// <summary>
		/// 返回几何对象组成成分中是否为空
		/// </summary>
		public override unsafe bool IsEmpty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Emptiness means zero parts only; a compound holding parts that are themselves
				// empty still reports false.
				return (this.PartCount == 0);
			}
		}

		/// <summary>
		/// 添加一个几何对象到几何对象的组成成分中
		/// </summary>
		/// <param name="geometry"></param>
		/// <returns></returns>
		public unsafe int AddPart(Geometry geometry)
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (geometry == null)
			{
				throw new ArgumentNullException("geometry", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			if (geometry.m_pGeometry == null)
			{
				throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// Cloning first means the compound stores its own copy, and the managed list grows in
			// step with the native part list.
			UGC.UGGeometry *valueInitPtr = (UGC.UGGeometry *)UGC.UGGeometryClient.Clone(geometry.m_pGeometry);
			UGC.UGGeoCompoundClient.AddPart((UGC.UGGeoCompound *)m_pGeometry, valueInitPtr, 0);
			m_geometryList.Add(Geometry.CreateUGCManagedInstance(valueInitPtr));
			// The new part is last, so its index is the new count minus one: with 3 parts before,
			// PartCount becomes 4 and 3 is returned.
			return (this.PartCount - 1);
		}

		/// <summary>
		/// 移除几何对象组成成分中指定部分
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemovePart(int index)
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if ((index >= 0) && (index < this.PartCount))
			{
				// The native part is removed first, then its wrapper's handle is cleared and the
				// wrapper dropped at the same index, keeping both lists aligned; the method either
				// returns true or throws.
				UGC.UGGeoCompoundClient.RemoveParts((UGC.UGGeoCompound *)m_pGeometry, index, 1);
				if (m_geometryList[index] != null)
                {
                    m_geometryList[index].ClearHandle();
                }

                m_geometryList.RemoveAt(index);
			}
			else
			{
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			return true;
		}

		/// <summary>
		/// 将一个 Geometry 对象添加到复合对象中指定位置上
		/// </summary>
		/// <param name="index"></param>
		/// <param name="geometry"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool InsertPart(int index, Geometry geometry)
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// Unlike the indexer, index may equal PartCount, meaning insert at the end: with 3
			// parts, 0 to 3 are accepted.
			if ((index >= 0) && (index <= this.PartCount))
			{
				if (geometry.m_pGeometry == null)
				{
					throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Appending goes through AddPart, which does its own cloning and list update.
				if (index == this.PartCount)
				{
					this.AddPart(geometry);
				}
				else
				{
					UGC.UGGeometry *ptrOfUGGeometry = (UGC.UGGeometry *)UGC.UGGeometryClient.Clone(geometry.m_pGeometry);
					UGC.UGGeoCompoundClient.InsertPart((UGC.UGGeoCompound *)m_pGeometry, index, ptrOfUGGeometry);
					m_geometryList.Insert(index, Geometry.CreateUGCManagedInstance(ptrOfUGGeometry));
				}
				return true;
			}
			else
			{
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
		}

		/// <summary>
		/// 重新调整组合对象对的次序
		/// </summary>
		/// <param name="isMinGeometryMovedUp"></param>
		public unsafe void Adjust([MarshalAs(UnmanagedType.U1)] bool isMinGeometryMovedUp)
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// After the native reorder, the managed list is rebuilt by pointer identity. Each
			// native slot i takes the wrapper whose m_pGeometry equals GetPart(i), drawn from a
			// copy so each wrapper is used once. For native A,B,C reordered to C,A,B, slot 0 gets
			// C's wrapper, slot 1 A's and slot 2 B's. A slot whose part matches no wrapper keeps
			// its previous entry.
			UGC.UGGeoCompoundClient.Adjust((UGC.UGGeoCompound *)m_pGeometry, isMinGeometryMovedUp ? ((byte)1) : ((byte)0));
			List<Geometry> geometries = new List<Geometry>(this.m_geometryList);
			int compoundCount = this.PartCount;
			for (int i = 0; i < compoundCount; i++)
			{
				for (int j = 0; j < geometries.Count; j++)
				{
					if (geometries[j].m_pGeometry == UGC.UGGeoCompoundClient.GetPart((UGC.UGGeoCompound *)m_pGeometry, i))
					{
						this.m_geometryList[i] = geometries[j];
						geometries.RemoveAt(j);
						break;
					}
				}
			}
		}

		/// <summary>
		/// 克隆复合对象
		/// </summary>
		/// <returns></returns>
		public override unsafe Geometry Clone()
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			return new GeoCompound(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On explicit disposal the disposable check runs first; if it throws, DisposeSelf is
			// skipped, the finally still calls base.Dispose(true), and then the exception
			// propagates.
			if (disposing)
			{
				try
				{
					this.CheckIsNotDisposable();
					this.DisposeSelf();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path skips the disposable check and clears the part handles before
				// the base release.
				try
				{
					this.DisposeSelf();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
    }
}

namespace SuperMap.Data {
	using SuperMap.Data;

	
	/// <summary>
	/// 几何圆锥体类
	/// </summary>
	public class GeoCone : Geometry3D
		{
		/// <summary>
		/// GeoCone类的构造函数
		/// </summary>
		/// <param name="geoCone"></param>
		public  unsafe GeoCone(GeoCone geoCone) 
		{
			
			// The flag becomes true only once the clone succeeds; a throw leaves it false and the
			// finally calls base.Dispose(true).
			bool mustUnInit = false;
			try
			{
				
				// A disposed source is rejected; otherwise the new cone holds a native clone that
				// is independent of geoCone.
				UGC.UGGeometry * temp = geoCone.m_pGeometry;
				if (temp == null)
				{
					throw new ObjectDisposedException("geoCone", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				UGC.UGGeometry* tempPointer = temp;
				this.m_pGeometry = UGC.UGGeometryClient.Clone(tempPointer);
				mustUnInit = true;
			}
			finally
			{
				if (!mustUnInit)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe GeoCone(UGC.UGGeoCone * pGeoCone,[MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool mustUnInit = false;
			try
			{
				
				// cloneable true gives the cone its own native copy; false wraps the given pointer
				// as is.
				if (cloneable)
				{
					m_pGeometry = UGC.UGGeometryClient.Clone((UGC.UGGeometry *)pGeoCone);
					mustUnInit = true;
				}
				else
				{
					m_pGeometry = (UGC.UGGeometry *)pGeoCone;
					mustUnInit = true;
				}
			}
			finally
			{
				if (!mustUnInit)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// 获取或设置将几何圆锥体底面的半径，单位与其线数据集所使用坐标系单位相同
		/// </summary>
		public unsafe double BottomRadius
		{
			get
			{
				UGC.UGGeometry * temp = m_pGeometry;
				if (temp == null)
				{
					throw new ObjectDisposedException("GeoCone", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				UGC.UGGeometry* tempPointer = temp;
				return UGC.UGGeoConeClient.GetBottomRadius((UGC.UGGeoCone *)tempPointer);
			}
			set
			{
				UGC.UGGeometry * temp = m_pGeometry;
				if (temp == null)
				{
					throw new ObjectDisposedException("GeoCone", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				UGC.UGGeometry* tempPointer = temp;
				// Only strictly positive radii reach the native setter: 0 or -1 throw
				// ArgumentException, while 2.5 is passed through.
				if(value<=0)
				{
					System.ArgumentException argumentException=new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero),"value");
					throw argumentException;
				}
				UGC.UGGeoConeClient.SetBottomRadius((UGC.UGGeoCone *)tempPointer, value);
			}
		}

		/// <summary>
		/// 获取或设置几何圆锥体的高
		/// </summary>
		public unsafe double Height
		{
			get
			{
				UGC.UGGeometry * temp = m_pGeometry;
				if (temp == null)
				{
					throw new ObjectDisposedException("GeoCone", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				UGC.UGGeometry* tempPointer = temp;
				return UGC.UGGeoConeClient.GetHeight((UGC.UGGeoCone *)tempPointer);
				
			}
			set
			{
				UGC.UGGeometry * temp = m_pGeometry;
				if (temp == null)
				{
					throw new ObjectDisposedException("GeoCone", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The height follows the same rule as BottomRadius: it must be greater than zero,
				// and this is checked after the disposal check.
				if(value<=0)
				{
					System.ArgumentException argumentException=new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero),"value");
					throw argumentException;
				}
				UGC.UGGeometry* tempPointer = temp;
				UGC.UGGeoConeClient.SetHeight((UGC.UGGeoCone *)tempPointer, value);
			}
		}
		/// <summary>
		/// 克隆对象
		/// </summary>
		/// <returns></returns>
		public override unsafe Geometry Clone()
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoCone", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// The clone goes through the copy constructor, so it owns a separate native cone.
			return (new GeoCone(this));
		}
	}
}

namespace SuperMap.Data {
	
	/// <summary>
	/// 空间坐标系类，用于设定点数据集的坐标系统
	/// </summary>
	public partial class GeoCoordSys : IDisposable
	{
		// Fields
		private unsafe UGC.UGGeoCoordSys* m_pUGGeoCoordSys;
		/// <summary>
		/// When false, Dispose() throws InvalidOperationException instead of releasing the object.
		/// </summary>
		private bool m_isDisposable;
		/// <summary>
		/// Built once from the datum pointer the native coordinate system returns; cleared or
		/// rebound together with the parent pointer.
		/// </summary>
		private GeoDatum m_geoDatum;
		private GeoPrimeMeridian m_geoPrimeMeridian;

		// Methods
		private unsafe GeoCoordSys(UGC.UGGeoCoordSys* pUGGeoCoordSys, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
		{
			this.m_pUGGeoCoordSys = pUGGeoCoordSys;
			this.m_isDisposable = isDisposable;
			// Child wrappers are created up front, so GeoDatum and GeoPrimeMeridian return the
			// same objects on every call.
			this.InitializeManagedFields();
		}

		private unsafe void CheckIsNotDisposed()
		{
			if (m_pUGGeoCoordSys == null)
			{
				throw new ObjectDisposedException("GeoCoordSys", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
		}

		/// <summary>
		/// Throws InvalidOperationException unless the native coordinate system type is
		/// user-defined.
		/// </summary>
		private unsafe void CheckUserDefined()
		{
			if (UGC.UGGeoCoordSysClient.GetCoordSysType(m_pUGGeoCoordSys) != UGC.tagGeoCoordSysType.usrGeoCoordSys)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.UnsupportedOperation));
			}
		}

		/// <summary>
		/// Throws InvalidOperationException when the spatial reference type is the none-earth kind.
		/// </summary>
		private unsafe void CheckSpatialRefTypeIsNotNoneEarth()
		{
			if (UGC.UGGeoCoordSysClient.GetGeoSpatialRefType(m_pUGGeoCoordSys) == UGC.tagPJSpatialRefType.emSpatialRefNone)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.UnsupportedOperation));
			}
		}

		private unsafe void InitializeManagedFields()
		{
			UGC.UGHorizonDatum* ugDatum = UGC.UGGeoCoordSysClient.GetHorizonDatum((UGC.UGGeoCoordSys*)m_pUGGeoCoordSys);
			this.m_geoDatum = GeoDatum.CreateUGCManagedInstance(ugDatum);
			UGC.UGPrimeMeridian* ugPrimeMeridian = UGC.UGGeoCoordSysClient.GetPrimeMeridian((UGC.UGGeoCoordSys*)m_pUGGeoCoordSys);
			this.m_geoPrimeMeridian = GeoPrimeMeridian.CreateUGCManagedInstance(ugPrimeMeridian);
		}

		internal unsafe UGC.UGGeoCoordSys* ugcHandle
		{
			get
			{
				return m_pUGGeoCoordSys;
			}
		}
		internal unsafe void ClearHandle()
		{
			this.m_pUGGeoCoordSys = null;
			// After the pointer is nulled, the child handles are cleared and the child fields set
			// to null, so the checked members of this object and of the GeoDatum it held throw
			// ObjectDisposedException.
			this.ClearManagedFieldsHandle();
		}

		internal unsafe void SetugcHandle(UGC.UGGeoCoordSys* pUGGeoCoordSys)
		{
			// Existing child wrappers are rebound in place rather than replaced, so references
			// callers already hold now read the new native datum and prime meridian. This relies
			// on the child fields still being set, which ClearHandle undoes.
			this.m_pUGGeoCoordSys = pUGGeoCoordSys;
			UGC.UGHorizonDatum* ugDatum = UGC.UGGeoCoordSysClient.GetHorizonDatum((UGC.UGGeoCoordSys*)pUGGeoCoordSys);
			this.m_geoDatum.SetugcHandle(ugDatum);
			UGC.UGPrimeMeridian* ugPrimeMeridian = UGC.UGGeoCoordSysClient.GetPrimeMeridian((UGC.UGGeoCoordSys*)m_pUGGeoCoordSys);
			this.m_geoPrimeMeridian.SetugcHandle(ugPrimeMeridian);
		}

		internal void ClearManagedFieldsHandle()
		{
			if (this.m_geoDatum != null)
			{
				this.m_geoDatum.ClearHandle();
				this.m_geoDatum = null;
			}
			if (this.m_geoPrimeMeridian != null)
			{
				this.m_geoPrimeMeridian.ClearHandle();
				this.m_geoPrimeMeridian = null;
			}
		}

		internal static unsafe GeoCoordSys CreateUGCManagedInstance(UGC.UGGeoCoordSys* pUGGeoCoordSys)
		{
			// Instances made here pass isDisposable false, so calling Dispose() on them throws
			// InvalidOperationException.
			return new GeoCoordSys(pUGGeoCoordSys, false);
		}
        


		internal static GeoSpatialRefType ToGeoSpatialRefType(UGC.tagPJSpatialRefType type)
		{
			// Only the three UGC spatial reference kinds map; any other value throws
			// InvalidEnumArgumentException.
			switch (type)
			{
				case UGC.tagPJSpatialRefType.emSpatialRefNone:
					return GeoSpatialRefType.NoneEarth;

				case UGC.tagPJSpatialRefType.emSpatialRefLonLat:
					return GeoSpatialRefType.EarthLongitudeLatitude;

				case UGC.tagPJSpatialRefType.emSpatialRefEarth:
					return GeoSpatialRefType.EarthProjection;
			}
            throw new InvalidEnumArgumentException("type", (int)type, typeof(GeoSpatialRefType));
		}

		internal static UGC.tagPJSpatialRefType ToEmSpatialRefType(GeoSpatialRefType type)
		{
			// Inverse of ToGeoSpatialRefType, with the same three cases and the same exception for
			// any other value.
			switch (type)
			{
				case GeoSpatialRefType.NoneEarth:
					return UGC.tagPJSpatialRefType.emSpatialRefNone;

				case GeoSpatialRefType.EarthLongitudeLatitude:
					return UGC.tagPJSpatialRefType.emSpatialRefLonLat;

				case GeoSpatialRefType.EarthProjection:
					return UGC.tagPJSpatialRefType.emSpatialRefEarth;
			}
            throw new InvalidEnumArgumentException("type", (int)type, typeof(GeoSpatialRefType));
		}

		private void CheckIsNotDisposable()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
		}

		/// <summary>
		/// 坐标类型：自定义坐标系或是系统坐标系
		/// </summary>
		public unsafe GeoCoordSysType Type
		{
			get
			{
				this.CheckIsNotDisposed();
				// A direct cast, relying on GeoCoordSysType and tagGeoCoordSysType sharing numeric
				// values.
				return (GeoCoordSysType)UGC.UGGeoCoordSysClient.GetCoordSysType(m_pUGGeoCoordSys);
			}
			set
			{
				this.CheckIsNotDisposed();
				// A type other than UserDefined is refused when the system is none-earth: a
				// NoneEarth system can be set to UserDefined but not to a predefined type.
				// UserDefined always reaches the native setter.
				if (value != GeoCoordSysType.UserDefined)
				{
					this.CheckIsNotDisposed();
					if (UGC.UGGeoCoordSysClient.GetGeoSpatialRefType(m_pUGGeoCoordSys) == UGC.tagPJSpatialRefType.emSpatialRefNone)
					{
						throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.UnsupportedOperation));
					}
				}
				UGC.UGGeoCoordSysClient.SetCoordSysType(m_pUGGeoCoordSys, (UGC.tagGeoCoordSysType)value);
			}
		}

		/// <summary>
		/// 获取坐标系的地理参考系类型
		/// </summary>
		public unsafe GeoSpatialRefType GeoSpatialRefType
		{
			get
			{
				this.CheckIsNotDisposed();
				return (GeoSpatialRefType)UGC.UGGeoCoordSysClient.GetGeoSpatialRefType(m_pUGGeoCoordSys);
			}
		}

		/// <summary>
		/// 返回该坐标系的地理坐标系统所采用的大地基准面
		/// </summary>
		public GeoDatum GeoDatum
		{
			get
			{
				CheckIsNotDisposed();
				return m_geoDatum;
			}
		}
        /// <summary>
        /// 获取该坐标系的地理坐标系统所采用的本初子午线
        /// </summary>
        public GeoPrimeMeridian GeoPrimeMeridian
        {
			get
			{
				CheckIsNotDisposed();
				return m_geoPrimeMeridian;
			}
        }

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Dispose(true) throws for non-disposable instances before DisposeSelf runs; the
				// finalizer path skips that check.
				this.CheckIsNotDisposable();
				this.DisposeSelf();
			}
			else
			{
				this.DisposeSelf();
			}
		}

		/// <summary>
		/// 释放此 GeoCoordSys 占用的全部非托管资源
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// SuppressFinalize is reached only if Dispose(true) returned without throwing.
			GC.SuppressFinalize(this);
		}
	}
}

namespace SuperMap.Data {

	/// <summary>
	/// 大地基准面类，用于定义地理坐标系中的水平基准面的大地基准面的基本参数
	/// </summary>
	public partial class GeoDatum : IDisposable
	{
		// Fields
		private bool m_isDisposable;
		private unsafe UGC.UGHorizonDatum* m_pUGDatum;
		/// <summary>
		/// Built from the spheroid pointer of the native datum and cleared or rebound together with
		/// it.
		/// </summary>
		private GeoSpheroid m_geoSpheroid;

		// Methods
		private unsafe GeoDatum(UGC.UGHorizonDatum* pUGDatum, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
		{
			this.m_pUGDatum = pUGDatum;
			this.m_isDisposable = isDisposable;
			// The spheroid wrapper is created up front, so GeoSpheroid returns the same object on
			// every call.
			this.InitializeManagedFields();
		}

		private unsafe void CheckIsNotDisposed()
		{
			if (m_pUGDatum == null)
			{
				throw new ObjectDisposedException("GeoDatum", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
		}

		private unsafe void CheckUserDefined()
		{
			// Throws InvalidOperationException unless the native datum type is user-defined.
			if (UGC.UGHorizonDatumClient.GetDatumType(m_pUGDatum) != UGC.tagDatumType.usrDatum)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.UnsupportedOperation));
			}
		}

        private unsafe void InitializeManagedFields()
        {
            UGC.UGSpheroid* ugSpheroid;
            ugSpheroid = UGC.UGHorizonDatumClient.GetSpheroid(m_pUGDatum);
            m_geoSpheroid = GeoSpheroid.CreateUGCManagedInstance(ugSpheroid);
        }

		private void ClearManagedFieldsHandle()
		{
			if (this.m_geoSpheroid != null)
			{
				this.m_geoSpheroid.ClearHandle();
				this.m_geoSpheroid = null;
			}
		}

		internal unsafe UGC.UGHorizonDatum* ugcHandle
		{
			get
			{
				return m_pUGDatum;
			}
		}
		internal unsafe void ClearHandle()
		{
			// Nulls the pointer, then clears and drops the spheroid wrapper, so GeoSpheroid and
			// Type throw ObjectDisposedException afterwards.
			this.m_pUGDatum = null;
			this.ClearManagedFieldsHandle();
		}

		internal unsafe void SetugcHandle(UGC.UGHorizonDatum* pUGDatum)
		{
            this.m_pUGDatum = pUGDatum;
			// The spheroid wrapper is rebound in place to the new datum's spheroid, so existing
			// references follow it. This requires m_geoSpheroid to still be set, which ClearHandle
			// undoes.
			UGC.UGSpheroid* cSpheroid = UGC.UGHorizonDatumClient.GetSpheroid(pUGDatum);
			this.m_geoSpheroid.SetugcHandle(cSpheroid);
		}

		internal static unsafe GeoDatum CreateUGCManagedInstance(UGC.UGHorizonDatum* pUGDatum)
		{
			// isDisposable is false here, so Dispose() on these instances throws
			// InvalidOperationException.
			return new GeoDatum(pUGDatum, false);
		}

		private void CheckIsNotDisposable()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
		}

		/// <summary>
		/// 获取此水平基准的地球椭球体
		/// </summary>
		public GeoSpheroid GeoSpheroid
		{
			get
			{
				this.CheckIsNotDisposed();
				return m_geoSpheroid;
			}
		}

		/// <summary>
		/// 获取或设置地理坐标系所用的水平基准面类型
		/// </summary>
		public unsafe GeoDatumType Type
		{
			get
			{
				this.CheckIsNotDisposed();
				return (GeoDatumType)UGC.UGHorizonDatumClient.GetDatumType(m_pUGDatum);
			}
			set
			{
				this.CheckIsNotDisposed();
				// The cast maps by numeric value, so GeoDatumType and tagDatumType must share
				// values.
				UGC.UGHorizonDatumClient.SetDatumType(m_pUGDatum, (UGC.tagDatumType)value);
			}
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Non-disposable instances throw here before anything is released; the finalizer
				// path below skips the check.
				this.CheckIsNotDisposable();
				this.DisposeSelf();
			}
			else
			{
				this.DisposeSelf();
			}
		}

		/// <summary>
		/// 释放此 GeoDatum 占用的所有非托管资源
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// SuppressFinalize runs only when Dispose(true) completed without throwing.
			GC.SuppressFinalize(this);
		}
	}
}
