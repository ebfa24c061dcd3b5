/*
 * Wraps native style handles used to symbolize geometry, and a native model entity manager.
 * GeoStyle holds a pointer to a native style and two flags: m_isDisposable decides whether a user
 * Dispose is allowed, and m_isFinalizable decides whether ReleaseHandle destroys and frees the
 * native memory. The public constructors allocate and own a new style. The pointer-taking
 * constructor and the two factory methods produce wrappers that refuse user disposal. Each
 * property checks the handle, then reads or writes one native field, validating some values first.
 * ModelEntityManager owns one native manager, forwards update, save and reset calls to native
 * routines together with a dataset pointer, and frees the manager on either dispose path.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;

namespace SuperMap.Data
{
	/// <summary>
	/// <para>GeoStyle 几何对象风格类。</para>
	/// <para>GeoStyle 封装了点、线和面几何对象的风格，如颜色、填充渐变角度等。
	/// 所包含的属性信息可使几何对象在地图上显示出不同的符号化效果。</para>
	/// </summary>
	public partial class GeoStyle : IDisposable
	{
		/// <summary>
		/// Null after release or ClearHandle; every property, Clone and ToString then throw
		/// ObjectDisposedException.
		/// </summary>
		private unsafe UGC.UGStyle* m_pUGStyle;
		/// <summary>
		/// When false, Dispose(true) throws InvalidOperationException without releasing anything.
		/// </summary>
		private bool m_isDisposable;
		/// <summary>
		/// True means this instance owns the native style, so ReleaseHandle destroys and frees it;
		/// false means the pointer is only dropped.
		/// </summary>
		private bool m_isFinalizable;
		
		/// <summary>
		/// <para>默认构造函数。</para>
		/// </summary>
		public unsafe GeoStyle()
		{
			// Raw block of 280 bytes. If ConstructStyle throws, the finally block frees it because
			// constructed is still false. On success the block becomes m_pUGStyle and belongs to
			// this instance.
			UGC.UGStyle* pMemory = (UGC.UGStyle*)Module1.@new(280);
			bool constructed = false;
			try
			{
				if (pMemory != null)
				{
					// ConstructStyle is given the raw block, and its return value becomes the handle. A null
					// allocation leaves the handle null, so every property would then throw
					// ObjectDisposedException.
					m_pUGStyle = Module1.ConstructStyle(pMemory);
				}
				else
				{
					m_pUGStyle = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(pMemory);
				}
			}
			// The flags are set only after construction succeeds, so this instance owns the block
			// it allocated.
			this.m_isDisposable = true;
			this.m_isFinalizable = true;
			// Only this constructor calls SetDefault. The copy constructors take every value from
			// their source through CopyStyle instead.
			this.SetDefault();
			return;
		}

		/// <summary>
		/// Adopts the caller's pointer without copying and marks it neither disposable nor owned,
		/// so this wrapper never frees it.
		/// </summary>
		private unsafe GeoStyle(UGC.UGStyle* pUGStyle)
		{
			this.m_pUGStyle = pUGStyle;
			this.m_isFinalizable = false;
			this.m_isDisposable = false;
			return;
		}

		/// <summary>
		/// <para>根据三维风格构建二维风格。</para>
		/// </summary>
		/// <param name="style3D">三维风格。</param>
		public unsafe GeoStyle(GeoStyle3D style3D)
		{
			// Same allocation steps as the default constructor, but the values come from style3D
			// instead of SetDefault.
			UGC.UGStyle* pMemory = (UGC.UGStyle*)Module1.@new(280);
			bool constructed = false;
			try
			{
				if (pMemory != null)
				{
					m_pUGStyle = Module1.ConstructStyle(pMemory);
				}
				else
				{
					m_pUGStyle = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(pMemory);
				}
			}
			// style3D is not checked for null. Its handle goes to CopyStyle, with the new native style
			// passed first, just as Reset does.
			Module1.CopyStyle(m_pUGStyle, style3D.ugcHandle);
			this.m_isDisposable = true;
			this.m_isFinalizable = true;
			return;
		}
		
		/// <summary>
		/// <para>风格拷贝构造函数。</para>
		/// </summary>
		/// <param name="style">将要拷贝的风格。</param>
		public unsafe GeoStyle(GeoStyle style)
		{
			UGC.UGStyle* pMemory = (UGC.UGStyle*)Module1.@new(280);
			bool constructed = false;
			try
			{
				if (pMemory != null)
				{
					m_pUGStyle = Module1.ConstructStyle(pMemory);
				}
				else
				{
					m_pUGStyle = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(pMemory);
				}
			}
			// style is not checked for null, and its handle is passed to CopyStyle as it is.
			Module1.CopyStyle(m_pUGStyle, style.m_pUGStyle);
			this.m_isDisposable = true;
			this.m_isFinalizable = true;
			return;
		}
		
		/// <summary>
		/// Raw pointer for other wrappers to use; ownership stays with this instance.
		/// </summary>
		internal unsafe UGC.UGStyle* ugcHandle
		{
			get
			{
				return m_pUGStyle;
			}
		}
		
		/// <summary>
		/// Gives the same result as the pointer constructor; the flag assignments here match what
		/// that constructor already sets.
		/// </summary>
		internal static unsafe GeoStyle CreateUGCManagedInstance(UGC.UGStyle* pUGStyle)
		{
			
			GeoStyle style1 = new GeoStyle(pUGStyle);
			style1.m_isDisposable = false;
			style1.m_isFinalizable = false;
			return style1;
		}
		
		/// <summary>
		/// A default style with owned native memory that a user Dispose refuses; only the
		/// disposing-false path frees it.
		/// </summary>
		internal static GeoStyle CreateObjectsManagedInstance()
		{
			GeoStyle result = new GeoStyle();
			result.m_isDisposable = false;
			result.m_isFinalizable = true;
			return result;
		}
		
		/// <summary>
		/// Overwrites this style with value's settings through CopyStyle. Neither handle is checked for
		/// null here.
		/// </summary>
		internal unsafe void Reset(GeoStyle value)
		{
			Module1.CopyStyle(this.m_pUGStyle, value.m_pUGStyle);
			return;
		}
		
		/// <summary>
		/// Drops the pointer without freeing it, so the wrapper then behaves as disposed.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			this.m_pUGStyle = null;
			return;
		}
		
		/// <summary>
		/// Replaces the pointer without freeing the old one or changing the ownership flags, so the
		/// existing flags now apply to the new pointer.
		/// </summary>
		internal unsafe void SetugcHandle(UGC.UGStyle* pUGStyle)
		{
			this.m_pUGStyle = pUGStyle;
			return;
		}
		
		/// <summary>
		/// The setters called here match the property setters. In order they reset gradient angle,
		/// X and Y offset ratios, gradient mode, opacity 100, fill symbol 0, line symbol 0, line
		/// width 0.1, marker angle 0, marker size 2.4 (the Style_SetMarkerSize value), marker symbol 0,
		/// fill-back-opaque off and the across-longitude flag off.
		/// </summary>
		internal unsafe void SetDefault()
		{
			Module1.Style_SetFillGradientAngle(this.m_pUGStyle, 0);
			Module1.Style_SetFillGradientOffsetRatioX(this.m_pUGStyle, 0);
			Module1.Style_SetFillGradientOffsetRatioY(this.m_pUGStyle, 0);
			Module1.Style_SetFillGradientMode(this.m_pUGStyle, 0);
			Module1.Style_SetFillOpaqueRate(this.m_pUGStyle, 100);
			Module1.Style_SetFillSymbolID(this.m_pUGStyle, 0);
			Module1.Style_SetLineSymbolID(this.m_pUGStyle, 0);
			Module1.Style_SetLineWidth(this.m_pUGStyle, 0.1);
			Module1.Style_SetMarkerAngle(this.m_pUGStyle, 0);
			Module1.Style_SetMarkerSize(this.m_pUGStyle, 2.4);
			Module1.Style_SetMarkerSymbolID(this.m_pUGStyle, 0);
			Module1.Style_SetFillBackOpaque(this.m_pUGStyle, 0);
			Module1.Style_SetAcrossLongtitude(this.m_pUGStyle, 0);
			return;
		}
		
		private void DisposeManaged()
		{
			// Refused for non-disposable wrappers, such as those from CreateUGCManagedInstance and
			// CreateObjectsManagedInstance, so their handle stays set.
			if (false == this.m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
			
			this.ReleaseHandle();
		}
		
		/// <summary>
		/// Releases only when this instance owns the native style, destroying it with DestructStyle before
		/// delete. The pointer is cleared in every case, so a second call does nothing.
		/// </summary>
		private unsafe void ReleaseHandle()
		{
			if (true == this.m_isFinalizable)
			{
				UGC.UGStyle* pUGStyle2 = this.m_pUGStyle;
				if (pUGStyle2 != null)
				{
					Module1.DestructStyle(pUGStyle2);
					Module1.delete(pUGStyle2);
				}
			}
			this.m_pUGStyle = null;
			return;
		}

		/// <summary>
		/// <para>获取或设置填充符号的背景色。</para>
		/// </summary>
		public unsafe Color FillBackColor
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				
				uint fillBackColor = Module1.Style_GetFillBackColor(pUGStyle);
				return Convertor.ToColor(fillBackColor);
			}
			set
			{
				if (this.m_pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Colors go through Convertor.ToUGColor on write and Convertor.ToColor on read.
				Module1.Style_SetFillBackColor(this.m_pUGStyle, Convertor.ToUGColor(value));
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置填充符号是否是不透明，使用背景色绘制。</para>
		/// </summary>
		public unsafe bool FillBackOpaque
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Any nonzero native byte reads as true; the setter writes only 1 or 0.
				return (Module1.Style_GetFillBackOpaque(pUGStyle) != 0 ? true : false);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Module1.Style_SetFillBackOpaque(pUGStyle, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// <para>获取或设置填充符号的前景色，当符号为矢量符号时，前景色用来绘制线状符号部分，背景色用来绘制填充符号部分。</para>
		/// </summary>
		public unsafe Color FillForeColor
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				
				uint fillForeColor = Module1.Style_GetFillForeColor(pUGStyle);
				return Convertor.ToColor(fillForeColor);
			}
			set
			{
				if (this.m_pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Module1.Style_SetFillForeColor(this.m_pUGStyle, Convertor.ToUGColor(value));
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置填充渐变角度，正值表示顺时针的角度，负值逆时针的角度，取值范围为[-360,360]度。仅当填充类型为渐变填充时有效。</para>
		/// </summary>
		public unsafe double FillGradientAngle
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetFillGradientAngle(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Module1.Style_SetFillGradientAngle(pUGStyle, value);
			}
		}

		/// <summary>
		/// <para>获取或设置填充渐变 X 方向的偏移比率。</para>
		/// </summary>
		public unsafe int FillGradientOffsetRatioX
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetFillGradientOffsetRatioX(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The int is cast to short before it is stored, so the native field keeps only 16
				// bits.
				Module1.Style_SetFillGradientOffsetRatioX(pUGStyle, (short)value);
			}
		}

		/// <summary>
		/// <para>获取或设置填充渐变 Y 方向的偏移比率，仅当填充类型为渐变填充时才有效。</para>
		/// </summary>
		public unsafe int FillGradientOffsetRatioY
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetFillGradientOffsetRatioY(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Module1.Style_SetFillGradientOffsetRatioY(pUGStyle, (short)value);
			}
		}

		/// <summary>
		/// <para>获取或设置填充符号的渐变类型。</para>
		/// </summary>
		public unsafe FillGradientMode FillGradientMode
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The native mode value is mapped both ways through Module1.ToFillGradientMode and
				// ToUgFillGradientMode.
				return Module1.ToFillGradientMode(Module1.Style_GetFillGradientMode(pUGStyle));
			}
			set
			{
				if (this.m_pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Module1.Style_SetFillGradientMode(this.m_pUGStyle, Module1.ToUgFillGradientMode(value));
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置填充不透明度，取值范围为[0,100]。
		/// <br/>
		/// 0 表示透明；100 表示不透明。</para>
		/// </summary>
		public unsafe int FillOpaqueRate
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetFillOpaqueRate(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The unsigned cast rejects negatives in the same test: -1 becomes 4294967295,
				// which exceeds 100, while 0 to 100 pass and fit in the byte.
				if ((uint)value > 100)
				{
					throw new ArgumentOutOfRangeException("value", value, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				Module1.Style_SetFillOpaqueRate(pUGStyle, (byte)value);
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置填充符号的 ID（面填充风格）。</para>
		/// </summary>
		public unsafe int FillSymbolID
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetFillSymbolID(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Negative IDs throw ArgumentException rather than ArgumentOutOfRangeException;
				// zero, the SetDefault value, is allowed.
				if (value < 0)
				{
					throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
				}
				Module1.Style_SetFillSymbolID(pUGStyle, value);
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置线符号颜色。</para>
		/// </summary>
		public unsafe Color LineColor
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				
				uint lineColor = Module1.Style_GetLineColor(pUGStyle);
				return Convertor.ToColor(lineColor);
			}
			set
			{
				if (this.m_pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Module1.Style_SetLineColor(this.m_pUGStyle, Convertor.ToUGColor(value));
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置线符号 ID。</para>
		/// </summary>
		public unsafe int LineSymbolID
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetLineSymbolID(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				if (value < 0)
				{
					throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
				}
				Module1.Style_SetLineSymbolID(pUGStyle, value);
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置非矢量线符号的宽度。</para>
		/// </summary>
		public unsafe double LineWidth
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetLineWidth(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Zero and negative widths are rejected, so the 0.1 written by SetDefault is valid
				// but 0 is not.
				if (value <= 0)
				{
					throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
				}
				Module1.Style_SetLineWidth(pUGStyle, value);
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置标注角度，也就是标注符号的旋转角度，取值范围为[-360,360]度。</para>
		/// </summary>
		public unsafe double MarkerAngle
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetMarkerAngle(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Passed through without a range check.
				Module1.Style_SetMarkerAngle(pUGStyle, value);
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置标注大小。</para>
		/// </summary>
		public unsafe Size2D MarkerSize
		{
			get
			{
				if (this.m_pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// After a negative size was set, width and height are both -1, so each is replaced
				// by Style_GetMarkerSize, also -1, giving (-1,-1); after (3,5) was set, the result
				// is (3,5).
				double markerWidth = Module1.Style_GetMarkerWidth(this.m_pUGStyle);
				double markerHeight = Module1.Style_GetMarkerHeight(this.m_pUGStyle);
				
				Size2D result = new Size2D(markerWidth, markerHeight);
				// Either dimension being zero makes the whole size read as (0,0). A negative
				// dimension is replaced by the value read through Style_GetMarkerSize, which is the single value
				// that Style_SetMarkerSize writes.
				if (markerWidth != 0 && markerHeight != 0)
				{
					if (markerWidth<0)
					{
						result.Width = Module1.Style_GetMarkerSize(this.m_pUGStyle);
					}
					if (markerHeight < 0)
					{
						result.Height = Module1.Style_GetMarkerSize(this.m_pUGStyle);
					}
				}
				else
				{
					result.Width = 0;
					result.Height = 0;
				}
				return result;
			}
			set
			{
				if (this.m_pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Three cases. Both dimensions positive stores width, height and the larger of the
				// two through Style_SetMarkerSize; for example (3,5) stores width 3, height 5 and Style_SetMarkerSize 5. Any
				// zero with no negative stores all three as 0. Any negative stores all three as
				// -1.
				if (value.Width >= 0 && value.Height >= 0)
				{
					if (value.Width != 0 && value.Height != 0)
					{
						double markerSize;
						if (value.Width > value.Height)
						{
							markerSize = value.Width;
						}
						else
						{
							markerSize = value.Height;
						}
						// In this branch Style_SetMarkerSize is written before width and height;
						// in the other two branches it is written last.
						Module1.Style_SetMarkerSize(this.m_pUGStyle, markerSize);
						
						Module1.Style_SetMarkerWidth(this.m_pUGStyle, value.Width);
						Module1.Style_SetMarkerHeight(this.m_pUGStyle, value.Height);
					}
					else
					{
						Module1.Style_SetMarkerWidth(this.m_pUGStyle, 0);
						Module1.Style_SetMarkerHeight(this.m_pUGStyle, 0);
						Module1.Style_SetMarkerSize(this.m_pUGStyle, 0);
					}
				}
				else
				{
					Module1.Style_SetMarkerWidth(this.m_pUGStyle, -1);
					Module1.Style_SetMarkerHeight(this.m_pUGStyle, -1);
					Module1.Style_SetMarkerSize(this.m_pUGStyle, -1);
				}
			}
		}

		/// <summary>
		/// <para>获取或设置标注符号 ID。</para>
		/// </summary>
		public unsafe int MarkerSymbolID
		{
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return Module1.Style_GetMarkerSymbolID(pUGStyle);
			}
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// No range check, unlike FillSymbolID and LineSymbolID.
				Module1.Style_SetMarkerSymbolID(pUGStyle, value);
				return;
			}
		}

		/// <summary>
		/// <para>获取或设置该地物是否需要跨反经线。</para>
		/// </summary>
		public unsafe bool AcrossLongtitude
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return (Module1.Style_GetAcrossLongtitude(pUGStyle) != 0 ? true : false);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGStyle* pUGStyle = this.m_pUGStyle;
				if (pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Module1.Style_SetAcrossLongtitude(pUGStyle, (byte)(value ? 1 : 0));
			}
		}
		
		/// <summary>
		/// <para>克隆当前风格。</para>
		/// </summary>
		/// <returns>克隆后的新的风格。</returns>
		public unsafe GeoStyle Clone()
		{
			if (this.m_pUGStyle == null)
			{
				throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// The copy constructor allocates a new native style and copies into it, so the clone
			// owns its memory and can be disposed even when this instance cannot.
			return new GeoStyle(this);
		}
		
		/// <summary>
		/// <para>转换成 String 对象。</para>
		/// </summary>
		/// <returns>转换后的字符串。当前风格的文本描述以<br/>
		/// String 类型返回。</returns>
		public unsafe override string ToString()
		{
			if (this.m_pUGStyle == null)
			{
				throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// Each value is read through its property, so the text shows what the getters return,
			// including MarkerSize's adjusted size; FillBackOpaque and AcrossLongtitude are not
			// included.
			StringBuilder stringBuilder = new StringBuilder();
			
			stringBuilder.Append("{FillBackColor=");
			stringBuilder.Append(this.FillBackColor.ToString());
			
			stringBuilder.Append(",FillForeColor=");
			stringBuilder.Append(this.FillForeColor.ToString());
			
			stringBuilder.Append(",FillGradientAngle=");
			stringBuilder.Append(this.FillGradientAngle.ToString(System.Globalization.CultureInfo.CurrentCulture));

			stringBuilder.Append(",FillGradientMode=");
			stringBuilder.Append(this.FillGradientMode.ToString());

			stringBuilder.Append(",FillGradientOffsetRatioX=");
			stringBuilder.Append(this.FillGradientOffsetRatioX.ToString(System.Globalization.CultureInfo.CurrentCulture));

			stringBuilder.Append(",FillGradientOffsetRatioY=");
			stringBuilder.Append(this.FillGradientOffsetRatioY.ToString(System.Globalization.CultureInfo.CurrentCulture));

			stringBuilder.Append(",FillOpaqueRate=");
			stringBuilder.Append(this.FillOpaqueRate.ToString(System.Globalization.CultureInfo.CurrentCulture));

			stringBuilder.Append(",FillSymbolID=");
			stringBuilder.Append(this.FillSymbolID.ToString(System.Globalization.CultureInfo.CurrentCulture));
			
			stringBuilder.Append(",LineColor=");
			stringBuilder.Append(this.LineColor.ToString());
			
			stringBuilder.Append(",LineSymbolID=");
			stringBuilder.Append(this.LineSymbolID.ToString(System.Globalization.CultureInfo.CurrentCulture));
			
			stringBuilder.Append(",LineWidth=");
			// Numbers use the current culture, so LineWidth 0.1 prints as 0,1 under a culture
			// whose decimal separator is a comma.
			stringBuilder.Append(this.LineWidth.ToString(System.Globalization.CultureInfo.CurrentCulture));

			stringBuilder.Append(",MarkerAngle=");
			stringBuilder.Append(this.MarkerAngle.ToString(System.Globalization.CultureInfo.CurrentCulture));

			stringBuilder.Append(",MarkerSize=");
			stringBuilder.Append(this.MarkerSize.ToString());
			
			stringBuilder.Append(",MarkerSymbolID=");
			stringBuilder.Append(this.MarkerSymbolID.ToString(System.Globalization.CultureInfo.CurrentCulture));
			
			stringBuilder.Append("}");
			
			return stringBuilder.ToString();
		}

		/// <summary>
		/// <para>释放资源。</para>
		/// </summary>
		/// <param name="disposing">由用户或者垃圾数据回收器释放资源。</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing-false path ignores m_isDisposable and calls ReleaseHandle directly,
			// which frees native memory only when m_isFinalizable is true.
			if (!disposing)
			{
				this.ReleaseHandle();
				
				return;
			}
			this.DisposeManaged();
		}
		
		/// <summary>
		/// 释放非托管资源
		/// </summary>
		public void Dispose()
		{
			// If Dispose(true) throws for a non-disposable style, SuppressFinalize is not reached.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			return;
		}
	}


	/// <summary>
	/// <para>模型凸多面体的精简表达。</para>
	/// <para>为了准确表达模型的真实面片，需要对构成模型的每一个面片凸多面体进行精简表达，其表达的简洁程度，
	/// 取决于模型显示的精度。在三维场景中，要取最高精度范围内的最小面片数来进行凸多面体表达，而镜头拉远后，
	/// 表达的模型精度也会变得比较粗略，此时在应用程序中判断模型间的碰撞，会对应用程序的效率产生浪费，
	/// 因而在 SuperMap iDesktopX 中为凸多面体提供了精简表达的方法。
	/// 使用 ModelEntityManager 类管理模型对象的电子文件数据集，可以获取和设置模型对象的三维外接矩形、质心坐标、
	/// 矢量点、面的顶点数等属性信息。
	/// <br/>
	/// 通过使用该类可以使模型程序运行更加高效。</para>
	/// </summary>
	public class ModelEntityManager : IDisposable
	{
		/// <summary>
		/// Always owned by this instance. ClearHandle destroys it with DestructModelEM and then deletes it.
		/// </summary>
		private unsafe UGC.UGModelEM* m_pEM;
		/// <summary>
		/// Dataset pointer passed to the dfw calls; UpdateDataset makes its native calls only when
		/// it is not null.
		/// </summary>
		private unsafe UGC.UGDatasetVector* m_pDT;
		
		/// <summary>
		/// Raw manager pointer for other wrappers to use; ownership stays with this instance.
		/// </summary>
		internal unsafe UGC.UGModelEM* ugcHandle
		{
			get
			{
				return m_pEM;
			}
		}

		internal unsafe void ClearHandle()
		{
			UGC.UGModelEM* pEM3 = m_pEM;
			if (pEM3 != null)
			{
				Module1.DestructModelEM(pEM3);
				Module1.delete(pEM3);
			}
			// Nulled in every case, so a second call finds null and does nothing, and the checked
			// methods then throw ObjectDisposedException.
			this.m_pEM = null;
			return;
		}

		/// <summary>
		/// <para>ModelEntityManager 类构造函数。</para>
		/// </summary>
		public unsafe ModelEntityManager()
		{
			// Raw block of 512 bytes, freed by the finally block if ConstructModelEM throws. A null allocation
			// leaves m_pEM null, so the checked methods then throw ObjectDisposedException.
			UGC.UGModelEM* pEM2 = (UGC.UGModelEM*)Module1.@new(512);
			bool constructed = false;
			try
			{
				if (pEM2 != null)
				{
					m_pEM = Module1.ConstructModelEM(pEM2, 0);
				}
				else
				{
					m_pEM = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(pEM2);
				}
			}
			
			return;
		}

		private void DisposeManaged()
		{
			this.ClearHandle();
			return;
		}
		
		private void DisposeUnmanaged()
		{
			this.ClearHandle();
			return;
		}
		
		/// <summary>
		/// <para>更新模型数据集。当不进行保存操作退出程序时，需要使用该方法清空缓冲。</para>
		/// </summary>
		public unsafe void UpdateDataset()
		{
			UGC.UGModelEM* pUGModelEM = this.m_pEM;
			if (pUGModelEM == null)
			{
				throw new ObjectDisposedException("EntityManager", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// After the disposed check, a null m_pDT makes this method return without any native
			// call.
			UGC.UGDatasetVector* pDT = this.m_pDT;
			if (pDT != null)
			{
				// The order is dfwp, then dfwm with 1, then dfwj on the manager alone.
				Module1.dfwp(pDT, pUGModelEM);
				
				Module1.dfwm(this.m_pDT, this.m_pEM, 1);
				Module1.dfwj(this.m_pEM);
			}
			return;
		}

		/// <summary>
		/// <para>保存模型的各精简表达的凸多面体并自动重置电子文件。</para>
		/// </summary>
		public unsafe void Save()
		{
			// The same dfwm and dfwj pair that ends UpdateDataset, without the dfwp step before
			// it.
			Module1.dfwm(this.m_pDT, this.m_pEM, 1);
			Module1.dfwj(this.m_pEM);
			
			return;
		}
		
		/// <summary>
		/// <para>重置当前模型电子文件。</para>
		/// </summary>
		public unsafe void Reset()
		{
			UGC.UGModelEM* pUGModelEM = this.m_pEM;
			if (pUGModelEM == null)
			{
				throw new ObjectDisposedException("EntityManager", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// dfwc works on the manager alone before dfwn is given both the dataset and the
			// manager.
			Module1.dfwc(pUGModelEM);
			
			Module1.dfwn(this.m_pDT, this.m_pEM);
			
			return;
		}

		/// <summary>
		/// <para>释放资源。</para>
		/// </summary>
		/// <param name="disposing">由用户或者垃圾数据回收器释放资源。</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches end in ClearHandle, so the outcome is the same on either path.
			if (!disposing)
			{
				this.DisposeUnmanaged();
			}
			else
			{
				this.DisposeManaged();
			}
			return;
		}
		
		/// <summary>
		/// <para>释放 ModelEntityManager 对象。</para>
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			return;
		}
	}
}
