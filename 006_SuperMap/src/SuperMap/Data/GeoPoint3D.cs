using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	/// <summary>
	/// <para>点要素。</para>
	/// <para>此类用于表示对象扩展库中的三维点图形数据。本质是以<see cref="Point3D"/>为基础数据的几何对象。
	/// 它具有数值大小，没有实际的地物宽度。如：行政区的中心点，路灯，坐标点等等。</para>
	/// </summary>
	public partial class GeoPoint3D : Geometry3D
	{
		//为默认值的时候对应的坐标无效
		//m_valueX=m_valueY=m_valueZ=double.MinValue
		//为0，0，0的时候对应的才是地图的0，0，0
		//该设定是出于对象扩张库对应SDX中Geometry的期望角度出发的

		#region 构造函数
		/// <overload>	
		/// <summary> 
		/// 用 Point3D 构造一个 GeoPoint3D 对象。
		/// </summary>
		/// </overload>
		/// <param name="point3D"> 三维点对象。</param>
		public GeoPoint3D( Point3D point3D )
		{
			// The default constructor stores double.MinValue in all three coordinates to mean "no
			// valid position", while (0, 0, 0) is a real map origin.
			bool successed = false;

			try
			{
				// Point3D is read field by field, so the new geometry keeps no link to the point
				// passed in.
				this.Initial( point3D.X, point3D.Y, point3D.Z );
				successed = true;
			}
			finally
			{
				if ( !successed )
				{
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// <para>用各坐标构造一个GeoPoint3D。</para>
		/// </summary>
		/// <param name="x"> 指定点x坐标。</param>
		/// <param name="y"> 指定点y坐标。</param>
		/// <param name="z"> 指定点z坐标。</param>
		public GeoPoint3D( double x, double y, double z )
		{
			bool successed = false;

			try
			{
				this.Initial( x, y, z );
				successed = true;
			}
			finally
			{
				if ( !successed )
				{
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public GeoPoint3D()
		{
			bool successed = false;

			try
			{
				// double.MinValue in every coordinate marks the point as unset; a check for an
				// empty point has to compare against this value, not against zero.
				this.Initial( double.MinValue, double.MinValue, double.MinValue );
				successed = true;
			}
			finally
			{
				if ( !successed )
				{
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// 用 UGC.UGGeoPoint3D 指针构造 GeoPoint3D
		/// </summary>
		/// <param name="pGeoPoint3D"></param>
		/// <param name="cloneable"></param>
		internal unsafe GeoPoint3D( UGC.UGGeoPoint3D* pGeoPoint3D, [MarshalAs( UnmanagedType.U1 )] bool cloneable )
		{
			bool successed = false;

			try
			{
				// When cloneable is true this object owns a copy; when false it wraps the caller's
				// native point directly and shares its changes.
				if ( cloneable )
				{
					this.m_pGeometry = Clone( (UGC.UGGeometry*)pGeoPoint3D );
				}
				else
				{
					this.m_pGeometry = (UGC.UGGeometry*)pGeoPoint3D;
				}

				successed = true;
			}
			finally
			{
				if ( !successed )
				{
					base.Dispose( true );
				}
			}
		}
		#endregion

		#region 属性
		/// <summary>
		/// <para>点要素的 X 坐标。</para>
		/// </summary>
		public unsafe double X
		{
			get
			{
				// Every accessor checks for disposal first, so a released point throws instead of
				// reading through a cleared pointer.
				this.CheckIsNotDisposed();
				return UGC.UGGeoPoint3D.GetX( (UGC.UGGeoPoint3D*)m_pGeometry );
			}
			set
			{
				this.CheckIsNotDisposed();
				UGC.UGGeoPoint3D.SetX( (UGC.UGGeoPoint3D*)m_pGeometry, value );
			}
		}

		/// <summary>
		/// <para>点要素的 Y 坐标。</para>
		/// </summary>
		public unsafe double Y
		{
			get
			{
				this.CheckIsNotDisposed();
				return UGC.UGGeoPoint3D.GetY( (UGC.UGGeoPoint3D*)m_pGeometry );
			}
			set
			{
				this.CheckIsNotDisposed();
				UGC.UGGeoPoint3D.SetY( (UGC.UGGeoPoint3D*)m_pGeometry, value );
			}
		}

		/// <summary>
		/// <para>点要素的 Z 坐标。</para>
		/// </summary>
		public unsafe double Z
		{
			get
			{
				this.CheckIsNotDisposed();
				return UGC.UGGeoPoint3D.GetZ( (UGC.UGGeoPoint3D*)m_pGeometry );
			}
			set
			{
				this.CheckIsNotDisposed();
				UGC.UGGeoPoint3D.SetZ( (UGC.UGGeoPoint3D*)m_pGeometry, value );
			}
		}
		#endregion

		#region public

		/// <summary>
		/// <para> 克隆当前对象。 </para>
		/// </summary>
		/// <returns> 克隆后的对象。</returns>
		/// <exception cref="System.ObjectDisposedException">
		/// 当前对象已经被释放。
		/// </exception>
		public override Geometry Clone()
		{
			this.CheckIsNotDisposed();
			// The copy constructor builds a separate native point, so later changes to the clone
			// do not reach the original.
			return new GeoPoint3D( this );
		}
		#endregion
	}
}
