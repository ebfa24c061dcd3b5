/*
 * Wraps a native map-margin geometry as a map grid and exposes its settings as properties that
 * read and write that native object through UGC.UGGeoMapMargin calls. The internal constructor
 * either clones the supplied native pointer or adopts it. RefreshStyle then builds five managed
 * style wrappers once and caches them in fields. The style getters return those cached objects,
 * and the style setters pass new values into them through Reset. Every property and Clone first
 * checks that m_pGeometry is non-null and throws ObjectDisposedException if it is not. ClearHandle
 * and the Dispose path release the cached wrappers and null the fields before the base class
 * release runs, and both distance properties depend on the margin type chosen through GridType.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	/// <summary>
	/// <para>地图网格。</para>
	/// </summary>
	/// <remarks>
	/// <para>地图网格要素(GeoMapGrid)是对象扩展库中对地图网格图形数据的一种表示，其本质是一个面对象，主要是加强地图的辅助功能，与地图整饰要素网格(<see cref="MapGrid"/>)
	/// 相对应。SuperMap SDX 中所使用的网格线,为虚拟的网格线单位,在应用地图网格要素时，经纬度网格使用的坐标单位为度，距离网格使用的坐标单位是网格所使用的坐
	/// 标系的单位。地图网格要素对象所有的属性与地图整饰要素网格可以完全对应。</para>
	/// </remarks>
	public partial class GeoMapGrid : Geometry
	{
		/// <summary>
		/// Cached managed wrappers for the native grid line, border, major tick, minor tick and
		/// label text styles. RefreshStyle fills all five from the native object, and ClearHandle
		/// or DisposePart1 clears their handles and sets them back to null.
		/// </summary>
		private GeoStyle m_GridLineStyle;
		private GeoStyle m_BorderLineStyle;
		private GeoStyle m_MajorLineStyle;
		private GeoStyle m_MinorLineStyle;
		private TextStyle m_GridLineTextStyle;

		//刷新指定Geometry的风格
		private unsafe void RefreshStyle( UGC.UGGeometry* pGeometry )
		{
			// Each style is read from the native object cast to UGGeoMapMargin, so pGeometry must
			// point to a map margin; the constructor ensures this by taking a UGGeoMapMargin
			// pointer. If one of these calls throws, the fields set before it stay filled, and the
			// constructor's finally block disposes the instance.
			this.m_GridLineStyle = GeoStyle.CreateUGCManagedInstance( UGC.UGGeoMapMargin.GetGridLineStyle( (UGC.UGGeoMapMargin*)pGeometry ) );
			this.m_BorderLineStyle = GeoStyle.CreateUGCManagedInstance( UGC.UGGeoMapMargin.GetBorderLineStyle( (UGC.UGGeoMapMargin*)pGeometry ) );
			this.m_MajorLineStyle = GeoStyle.CreateUGCManagedInstance( UGC.UGGeoMapMargin.GetMajorTickStyle( (UGC.UGGeoMapMargin*)pGeometry ) );
			this.m_MinorLineStyle = GeoStyle.CreateUGCManagedInstance( UGC.UGGeoMapMargin.GetMinorTickStyle( (UGC.UGGeoMapMargin*)pGeometry ) );
			this.m_GridLineTextStyle = TextStyle.CreateUGCManagedInstance( UGC.UGGeoMapMargin.GetGridTextStyle( (UGC.UGGeoMapMargin*)pGeometry ) );
		}

		#region 构造函数
		#region 只在SDX内部使用的构造函数
		//用一个UGC.UGGeometry指针构造
		internal unsafe GeoMapGrid( UGC.UGGeoMapMargin* pUGGeoMapMargin, [MarshalAs( UnmanagedType.U1 )] bool cloneable )
		{
			// Turns true only after the pointer is stored and all styles are built, so an
			// exception anywhere in between leaves it false and triggers cleanup in the finally
			// block.
			bool successed = false;

			try
			{
				// With cloneable true the instance works on its own copy of the native object.
				// With false it wraps the caller's pointer directly, so changes made through this
				// instance land in that same native object.
				if ( cloneable )
				{
					m_pGeometry = Clone( (UGC.UGGeometry*)pUGGeoMapMargin );
				}
				else
				{
					// RefreshStyle runs after this branch because it reads the styles from
					// m_pGeometry; calling it before the pointer is stored would hand it the wrong
					// object.
					m_pGeometry = (UGC.UGGeometry*)pUGGeoMapMargin;
				}

				//实例化的时候一次性创建多个需要立即使用的对象，以免哪一步出错了不好恢复
				this.RefreshStyle( m_pGeometry );
				successed = true;
			}
			finally
			{
				if ( !successed )
				{
					// Releases through the base class whatever was set up before the clone or the
					// style building threw; the exception still propagates to the caller.
					base.Dispose( true );
				}
			}
		}
		#endregion
		#endregion

		#region 内部方法
		/// <summary>
		/// 清除自身的句柄
		/// </summary>
		internal override void ClearHandle()
		{
			// Each wrapper has its handle cleared and its field nulled, so a second call finds the
			// fields null and skips them. base.ClearHandle runs last, after all five wrappers are
			// detached.
			if ( this.m_GridLineTextStyle != null )
			{
				this.m_GridLineTextStyle.ClearHandle();
				this.m_GridLineTextStyle = null;
			}

			if ( this.m_BorderLineStyle != null )
			{
				this.m_BorderLineStyle.ClearHandle();
				this.m_BorderLineStyle = null;
			}

			if ( this.m_MajorLineStyle != null )
			{
				this.m_MajorLineStyle.ClearHandle();
				this.m_MajorLineStyle = null;
			}

			if ( this.m_MinorLineStyle != null )
			{
				this.m_MinorLineStyle.ClearHandle();
				this.m_MinorLineStyle = null;
			}

			if ( this.m_GridLineStyle != null )
			{
				this.m_GridLineStyle.ClearHandle();
				this.m_GridLineStyle = null;
			}

			base.ClearHandle();
		}

		/// <summary>
		/// Performs the same release steps as ClearHandle for the five cached styles, but without
		/// the base call, because the Dispose override calls base.Dispose itself in a finally
		/// block.
		/// </summary>
		private void DisposePart1()
		{
			if ( this.m_GridLineTextStyle != null )
			{
				this.m_GridLineTextStyle.ClearHandle();
				this.m_GridLineTextStyle = null;
			}

			if ( this.m_BorderLineStyle != null )
			{
				this.m_BorderLineStyle.ClearHandle();
				this.m_BorderLineStyle = null;
			}

			if ( this.m_MajorLineStyle != null )
			{
				this.m_MajorLineStyle.ClearHandle();
				this.m_MajorLineStyle = null;
			}

			if ( this.m_MinorLineStyle != null )
			{
				this.m_MinorLineStyle.ClearHandle();
				this.m_MinorLineStyle = null;
			}

			if ( this.m_GridLineStyle != null )
			{
				this.m_GridLineStyle.ClearHandle();
				this.m_GridLineStyle = null;
			}
		}

		#endregion


		private void DisposePart2()
		{
			// Used only on the disposing path. When m_isDisposable is false it throws instead of
			// releasing the styles, and the finally block in Dispose still runs base.Dispose
			// afterwards.
			if ( !this.m_isDisposable )
			{
				throw new InvalidOperationException( ResourceStrings.GetString( ResourceStrings.CannotDispose ) );
			}
			else
			{
				DisposePart1();
			}
		}

		#region 属性
		/// <summary>
		/// <para>网格类型：经纬度网格和平面网格。</para>
		/// </summary>
		public unsafe GeoMapGridType GridType
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// The native margin type arrives as an int, is cast to the native MarginType enum,
				// and is mapped by Module1 to the public GeoMapGridType.
				return Module1.ToGeoMapGridType( (UGC.UGGeoMapMargin.MarginType)UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)pGeometry ) );
			}

			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Changing the margin type switches which native info record
				// HorizontalGridDistance and VerticalGridDistance use: geoGrid selects the grid
				// info and projGrid the projection grid info. A distance set under one type is
				// therefore not read back after switching to the other.
				UGC.UGGeoMapMargin.SetMarginType( (UGC.UGGeoMapMargin*)m_pGeometry, (int)Module1.ToUGMarginType( value ) );
			}
		}

		/// <summary>
		/// <para>边框风格。</para>
		/// </summary>
		public unsafe GeoStyle BorderLineStyle
		{
			get
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Returns the cached wrapper built at construction, the same object on every call
				// rather than a fresh one.
				return this.m_BorderLineStyle;
			}
			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				if ( value == null )
					throw new ArgumentNullException( "value", ResourceStrings.GetString( ResourceStrings.ArgumentIsNull ) );

				if ( value.ugcHandle == null )
					throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// The cached wrapper is kept and given the new value through Reset, so references
				// obtained earlier from the getter still point at the object this grid holds. Null
				// values and values whose handle is already gone are refused before this step.
				this.m_BorderLineStyle.Reset( value );
			}
		}

		/// <summary>
		/// <para>网格线类型: 实线， 实线加虚线或虚线。</para>
		/// </summary>
		public unsafe GeoMapGridLineType GridLineType
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return Module1.ToGeoMapGridLineType( (UGC.UGGeoMapMargin.GridType)UGC.UGGeoMapMargin.GetGridType( (UGC.UGGeoMapMargin*)pGeometry ) );
			}

			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Public enum values go through Module1 before the int cast, so the public enum's
				// numeric values are not handed to the native object directly.
				UGC.UGGeoMapMargin.SetGridType( (UGC.UGGeoMapMargin*)m_pGeometry, (int)Module1.ToUGGridType( value ) );
			}
		}

		/// <summary>
		/// <para>网格线风格。</para>
		/// </summary>
		public unsafe GeoStyle GridLineStyle
		{
			get
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return this.m_GridLineStyle;
			}
			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				if ( value == null )
					throw new ArgumentNullException( "value", ResourceStrings.GetString( ResourceStrings.ArgumentIsNull ) );

				if ( value.ugcHandle == null )
					throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// As with BorderLineStyle, the new style goes into the existing cached wrapper
				// through Reset and the field itself never changes.
				this.m_GridLineStyle.Reset( value );
			}
		}

		/// <summary>
		/// <para>水平网格间隔。</para>
		/// <para>详细表达： 对于经纬度格网，此属性为水平方向上两根网格线之间的距离。单位为度。
		/// 对于平面网格，此属性为水平方向上两根网格线之间的实际距离(单位由绑定的坐标系而定)。</para>
		/// </summary>
		public unsafe double HorizontalGridDistance
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				double value = 0;

				// The distance lives in a different native record for each margin type. For any
				// type other than geoGrid or projGrid neither branch runs and the getter returns
				// 0, whereas the setter throws in that case.
				if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.geoGrid )
				{
					value = UGC.UGGeoMapMargin.GetGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dHDistance;
				}
				else if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)m_pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.projGrid )
				{
					value = UGC.UGGeoMapMargin.GetPrjGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dHDistance;
				}


				return value;
			}
			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// The range check runs before the type check, so 0 or a negative value raises
				// ArgumentException even for a margin type that would otherwise raise
				// InvalidOperationException. For example, 0 fails here while 0.5 passes on.
				if ( value <= 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustGreaterThanZero ), "value" );

				if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.geoGrid )
				{
					UGC.UGGeoMapMargin.GetGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dHDistance = value;
				}
				else if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)m_pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.projGrid )
				{
					UGC.UGGeoMapMargin.GetPrjGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dHDistance = value;
				}
				else
				{
					// Only geoGrid and projGrid margins carry a grid spacing, so any other margin
					// type cannot take a horizontal distance.
					throw new InvalidOperationException( ResourceStrings.GetString( ResourceStrings.GeoMapGridTypeForbidden ) );
				}
			}
		}

		/// <summary>
		/// <para>垂直网格间隔。</para>
		/// <para> 详细表达： 对于经纬度格网，此属性为垂直方向上两根网格线之间的距离。单位为度。
		/// 对于平面网格，此属性为垂直方向上两根网格线之间的实际距离(单位由绑定的坐标系而定)。</para>
		/// </summary>
		public unsafe double VerticalGridDistance
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				double value = 0;

				// Mirrors HorizontalGridDistance but reads dVDistance; a margin type other than
				// geoGrid or projGrid yields 0.
				if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.geoGrid )
				{
					value = UGC.UGGeoMapMargin.GetGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dVDistance;
				}
				else if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)m_pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.projGrid )
				{
					value = UGC.UGGeoMapMargin.GetPrjGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dVDistance;
				}

				return value;
			}
			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Uses the same order of checks as the horizontal setter: a value of 0 or less is
				// rejected first, and then the margin type picks which record receives dVDistance.
				if ( value <= 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustGreaterThanZero ), "value" );

				if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.geoGrid )
				{
					UGC.UGGeoMapMargin.GetGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dVDistance = value;
				}
				else if ( UGC.UGGeoMapMargin.GetMarginType( (UGC.UGGeoMapMargin*)m_pGeometry ) == (int)UGC.UGGeoMapMargin.MarginType.projGrid )
				{
					UGC.UGGeoMapMargin.GetPrjGridInfo( (UGC.UGGeoMapMargin*)m_pGeometry )->dVDistance = value;
				}
				else
				{
					throw new InvalidOperationException( ResourceStrings.GetString( ResourceStrings.GeoMapGridTypeForbidden ) );
				}
			}
		}

		/// <summary>
		/// <para>主网格线风格。</para>
		/// </summary>
		public unsafe GeoStyle MajorDivisionTicksStyle
		{
			get
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return this.m_MajorLineStyle;
			}
			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				if ( value == null )
					throw new ArgumentNullException( "value", ResourceStrings.GetString( ResourceStrings.ArgumentIsNull ) );

				if ( value.ugcHandle == null )
					throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// The major tick style is updated in place through Reset, so the object returned
				// by the getter stays the same one.
				this.m_MajorLineStyle.Reset( value );
			}
		}

		/// <summary>
		/// <para>水平网格线标注位置。</para>
		/// </summary>
		public unsafe HorizontalTextPositionType HorizontalTextPosition
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return Module1.ToHorizontalTextPositionType( (UGC.UGGeoMapMargin.HorizontalTextPosType)UGC.UGGeoMapMargin.GetHorizontalTextPosType( (UGC.UGGeoMapMargin*)pGeometry ) );
			}

			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				UGC.UGGeoMapMargin.SetHorizontalTextPosType( (UGC.UGGeoMapMargin*)m_pGeometry, (int)Module1.ToUGHorizontalTextPosType( value ) );
			}
		}

		/// <summary>
		/// <para>垂直网格线标注位置。</para>
		/// </summary>
		public unsafe VerticalTextPositionType VerticalTextPosition
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return Module1.ToVerticalTextPositionType( (UGC.UGGeoMapMargin.VerticalTextPosType)UGC.UGGeoMapMargin.GetVerticalTextPosType( (UGC.UGGeoMapMargin*)pGeometry ) );
			}

			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				UGC.UGGeoMapMargin.SetVerticalTextPosType( (UGC.UGGeoMapMargin*)m_pGeometry, (int)Module1.ToUGVerticalTextPosType( value ) );
			}
		}

		/// <summary>
		/// <para>网格文本风格。</para>
		/// </summary>
		public unsafe TextStyle GridLineTextStyle
		{
			get
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return this.m_GridLineTextStyle;
			}
			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				if ( value == null )
					throw new ArgumentNullException( "value", ResourceStrings.GetString( ResourceStrings.ArgumentIsNull ) );

				if ( value.ugcHandle == null )
					throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// The text style uses TextStyle rather than GeoStyle but follows the same rule:
				// the cached instance is updated through Reset and the field is not replaced.
				this.m_GridLineTextStyle.Reset( value );
			}
		}

		/// <summary>
		/// <para>副网格线格式。</para>
		/// </summary>
		public unsafe GeoStyle MinorDivisionTicksStyle
		{
			get
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return this.m_MinorLineStyle;
			}
			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				if ( value == null )
					throw new ArgumentNullException( "value", ResourceStrings.GetString( ResourceStrings.ArgumentIsNull ) );

				if ( value.ugcHandle == null )
					throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// The minor tick style is updated in place like the other cached styles.
				this.m_MinorLineStyle.Reset( value );
			}
		}

		/// <summary>
		/// <para>副网格线段数。</para>
		/// </summary>
		public unsafe int MinorDivisionTicksCount
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return UGC.UGGeoMapMargin.GetMinorTickCount( (UGC.UGGeoMapMargin*)pGeometry );
			}

			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// A count of 0 minor ticks is accepted and only negative counts are refused; the
				// count then passes to the native object unchanged.
				if ( value < 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustEqualsOrGreaterThanZero ), "value" );

				UGC.UGGeoMapMargin.SetMinorTickCount( (UGC.UGGeoMapMargin*)pGeometry, value );
			}
		}

		/// <summary>
		/// <para>设置地图网格绑定投影坐标系统</para>
		/// </summary>
		/// <value> <see cref="SuperMap.Data.PrjCoordSys"/>。</value>
		public unsafe PrjCoordSys PrjCoordSys
		{
			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				if ( value == null )
					throw new ArgumentNullException( "value" );

				// The native setter receives the coordinate system's ugcHandle, so a PrjCoordSys
				// whose handle is already null is refused. The property has no getter, so the
				// bound system can only be written through it.
				if ( value.ugcHandle == null )
					throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				UGC.UGGeoMapMargin.SetPrjCoordSys( (UGC.UGGeoMapMargin*)m_pGeometry, value.ugcHandle );

			}
		}

		/// <summary>
		/// <para>地图网格边框上的网格线标注类型。</para>
		/// </summary>
		public unsafe MapGridTextType MapGridTextType
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return Module1.ToMapGridTextType( (UGC.UGGeoMapMargin.MapGridTextType)UGC.UGGeoMapMargin.GetMapGridTextType( (UGC.UGGeoMapMargin*)pGeometry ) );
			}


			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Goes through Module1 like the other enum properties, in the opposite direction
				// to the getter's ToMapGridTextType.
				UGC.UGGeoMapMargin.SetMapGridTextType( (UGC.UGGeoMapMargin*)m_pGeometry, (int)Module1.ToUGMapGridTextType( value ) );
			}
		}

		/// <summary>
		/// <para>角点网格线标注最大字符个数。设置字符串过长标注线显示不完全。</para>
		/// </summary>
		public unsafe int NoteMaxLength
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return UGC.UGGeoMapMargin.GetNoteMaxLength( (UGC.UGGeoMapMargin*)pGeometry );
			}

			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Negative lengths are rejected, while 0 passes through to the native object.
				if ( value < 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustEqualsOrGreaterThanZero ), "value" );

				UGC.UGGeoMapMargin.SetNoteMaxLength( (UGC.UGGeoMapMargin*)pGeometry, value );
			}
		}

		/// <summary>
		/// <para>普通网格线标注偏移量(X 或 Y)</para>
		/// </summary>
		public unsafe int LabelTextOffset
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return UGC.UGGeoMapMargin.GetLabelTextOffset( (UGC.UGGeoMapMargin*)pGeometry );
			}

			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				if ( value < 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustEqualsOrGreaterThanZero ), "value" );

				// Negative offsets are refused and 0 is allowed.
				UGC.UGGeoMapMargin.SetLabelTextOffset( (UGC.UGGeoMapMargin*)pGeometry, value );
			}
		}

		/// <summary>
		/// <para> 克隆当前对象。 </para>
		/// </summary>
		/// <remarks>当 Geometry是地图整饰部件时，克隆的地图整饰部件在数据上与自身完全相同。
		/// 但需要注意的是克隆出来的对象与原对象的ID号不同，克隆出来的对象是新创建的对象。</remarks>
		/// <returns> 克隆后的对象。</returns>
		/// <exception cref="System.ObjectDisposedException">
		/// 当前对象已经被释放。
		/// </exception>
		public override unsafe Geometry Clone()
		{
			if ( m_pGeometry == null )
				throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

			// Checks disposal before building the copy, so a released grid throws
			// ObjectDisposedException rather than producing a copy.
			return new GeoMapGrid( this );
		}

		/// <summary>
		/// <para>水平标注显示方向</para>
		/// </summary>
		public unsafe Direction LabelVisibleDirections
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// The native int is cast straight to Direction with no Module1 mapping, so
				// Direction's numeric values must match the native direction values; the setter
				// casts back the same way.
				return (Direction)UGC.UGGeoMapMargin.GetLabelVisibleDirection( (UGC.UGGeoMapMargin*)pGeometry );
			}


			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				UGC.UGGeoMapMargin.SetLabelVisibleDirection( (UGC.UGGeoMapMargin*)pGeometry, (int)value );
			}
		}

		/// <summary>
		/// <para>垂直方向标注显示方向。</para>
		/// </summary>
		public unsafe Direction VerticalLabelDirections
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Applies the same direct cast as LabelVisibleDirections, here to the vertical
				// label directions.
				return (Direction)UGC.UGGeoMapMargin.GetVerticalLabelVisibleDirection( (UGC.UGGeoMapMargin*)pGeometry );
			}


			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				UGC.UGGeoMapMargin.SetVerticalLabelVisibleDirection( (UGC.UGGeoMapMargin*)pGeometry, (int)value );
			}
		}

		/// <summary>
		/// <para>十进制格式化最大的小数位数属性。</para>
		/// </summary>
		public unsafe int MaxDisplayDecimalLength
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return UGC.UGGeoMapMargin.GetMaxDisplayDecimalLength( (UGC.UGGeoMapMargin*)pGeometry );
			}

			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Negatives are refused before the cast to uint, so the cast never wraps; without
				// this check, -1 would become 4294967295.
				if ( value < 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustEqualsOrGreaterThanZero ), "value" );

				UGC.UGGeoMapMargin.SetMaxDisplayDecimalLength( (UGC.UGGeoMapMargin*)pGeometry, (uint)value );
			}
		}

		/// <summary>
		/// <para>角点网格中文本偏移量横坐标。</para>
		/// </summary>
		public unsafe int CornerTextOffsetX
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return UGC.UGGeoMapMargin.GetCornerTextOffsetX( (UGC.UGGeoMapMargin*)pGeometry );
			}

			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// As with MaxDisplayDecimalLength, this check keeps the uint cast below from
				// wrapping a negative offset.
				if ( value < 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustEqualsOrGreaterThanZero ), "value" );

				UGC.UGGeoMapMargin.SetCornerTextOffsetX( (UGC.UGGeoMapMargin*)pGeometry, (uint)value );
			}
		}

		/// <summary>
		/// <para>角点网格中文本偏移量纵坐标。</para>
		/// </summary>
		public unsafe int CornerTextOffsetY
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return UGC.UGGeoMapMargin.GetCornerTextOffsetY( (UGC.UGGeoMapMargin*)pGeometry );
			}

			set
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				// Same guard as CornerTextOffsetX, protecting the uint cast of the Y offset.
				if ( value < 0 )
					throw new ArgumentException( ResourceStrings.GetString( ResourceStrings.MustEqualsOrGreaterThanZero ), "value" );

				UGC.UGGeoMapMargin.SetCornerTextOffsetY( (UGC.UGGeoMapMargin*)pGeometry, (uint)value );
			}
		}

		/// <summary>
		/// <para>角点网格中文本位置。</para>
		/// </summary>
		public unsafe CornerTextPositionType CornerTextPosition
		{
			get
			{
				UGC.UGGeometry* pGeometry = m_pGeometry;

				if ( pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				return Module1.ToCornerTextPositionType( (UGC.UGGeoMapMargin.CornerTextPosType)UGC.UGGeoMapMargin.GetCornerTextPosType( (UGC.UGGeoMapMargin*)pGeometry ) );
			}

			set
			{
				if ( m_pGeometry == null )
					throw new ObjectDisposedException( "GeoMapGrid", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );

				UGC.UGGeoMapMargin.SetCornerTextPosType( (UGC.UGGeoMapMargin*)m_pGeometry, (int)Module1.ToUGCornerTextPosType( value ) );
			}
		}
		#endregion

		#region IDispose的实现
		/// <summary>
		/// 释放非托管资源并执行与释放或重置非托管资源相关的其他任务。
		/// </summary>
		/// <param name="disposing">disposing 为 true：将释放所有资源 ；为 false：只释放非托管资源。</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// With disposing true the styles are released through DisposePart2, which throws when
			// the object is not disposable; with false, DisposePart1 runs without that check. In
			// both branches base.Dispose sits in a finally block, so the base release still
			// happens if releasing the styles throws.
			if ( disposing )
			{
				try
				{
					DisposePart2();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				try
				{
					DisposePart1();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}

		#endregion
	}
}
