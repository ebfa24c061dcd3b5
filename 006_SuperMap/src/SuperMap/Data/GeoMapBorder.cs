/*
 * Wraps a native map-decoration border geometry and exposes its frame, line, fill and corner
 * settings as managed properties. Scalar, color, flag and enum properties read or write straight
 * through Module1 on the native pointer m_pGeometry, after checking that the pointer is not null,
 * which is how a disposed object is detected. The eight style properties instead return managed
 * wrappers that RefreshStyle builds once in the constructor and caches in fields, and their
 * setters copy into those cached objects with Reset. ClearHandle, and the Dispose path through
 * DoDispose, clear each cached wrapper's handle and null its field. Dispose(true) first requires
 * m_isDisposable, and the base class is disposed whether or not that check passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 地图边框对象，用来表示地图装饰内外框线。
    /// </summary>
    public partial class GeoMapBorder : Geometry
    {
        /// <summary>
        /// Cached managed wrappers over the border's native styles, filled by RefreshStyle during
        /// construction. The style getters return these same instances on every call, so two gets
        /// of one property give the same object. ClearHandle and DoDispose clear the handle of each
        /// non-null wrapper and then set its field to null.
        /// </summary>
        private TextStyle m_cornerFillTextStyle;
        private GeoStyle m_fillStyle;
        private TextStyle m_fillTextStyle;
        private GeoStyle m_inFrameStyle;
        private GeoStyle m_inLineStyle;
        private GeoStyle m_outFrameStyle;
        private GeoStyle m_outLineStyle;
        private GeoStyle m_cornerLineStyle;

        /// <summary>
        /// Builds one managed wrapper for each style the native border exposes: two text styles and
        /// six geometry styles. Each Module1 getter receives the pointer cast to the border type,
        /// so pGeometry must point to a border object. The fields are assigned directly without
        /// releasing earlier values; the constructor calls this once, while they are still null.
        /// </summary>
        private unsafe void RefreshStyle(UGC.UGGeometry* pGeometry)
        {
            // The two text-style wrappers come first: the fill text style, then the corner fill
            // text style.
            m_fillTextStyle = TextStyle.CreateUGCManagedInstance(Module1.GetFillTextStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
            m_cornerFillTextStyle = TextStyle.CreateUGCManagedInstance(Module1.GetCornerFillTextStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
            // The remaining six are GeoStyle wrappers for fill, inner frame, inner line, outer
            // frame, outer line and corner line, matching the public properties of the same names.
            m_fillStyle = GeoStyle.CreateUGCManagedInstance(Module1.GetFillStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
            m_inFrameStyle = GeoStyle.CreateUGCManagedInstance(Module1.GetInFrameStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
            m_inLineStyle = GeoStyle.CreateUGCManagedInstance(Module1.GetInLineStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
            m_outFrameStyle = GeoStyle.CreateUGCManagedInstance(Module1.GetOutFrameStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
            m_outLineStyle = GeoStyle.CreateUGCManagedInstance(Module1.GetOutLineStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
            m_cornerLineStyle = GeoStyle.CreateUGCManagedInstance(Module1.GetCornerLineStyle((UGC.UGGeoMapDecorateBorder*)pGeometry));
        }

        /// <summary>
        /// 用指定地图边框文件初始化对象实例的构造函数
        /// </summary>
        /// <param name="pUGGeoMapDecorfateBorder">SuperMap.Data内部的地图边框对象指针</param>
        /// <param name="cloneable">是否复制该指针指向的对象</param>
        internal unsafe GeoMapBorder(UGC.UGGeoMapDecorateBorder* pUGGeoMapDecorfateBorder, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            // Stays false unless both the pointer assignment and RefreshStyle finish. The finally
            // block reads it to decide whether to tear down a half-built object, and it does so
            // without catching, so the original exception still reaches the caller.
            bool success = false;
            try
            {
                // With cloneable true, the object works on its own native copy made by
                // Module1.CloneGeometry, so later property writes do not reach the caller's
                // border. With false, it wraps the given pointer itself, and every setter writes
                // into that native object.
                if (cloneable)
                {
                    m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pUGGeoMapDecorfateBorder);
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pUGGeoMapDecorfateBorder;
                }
                // RefreshStyle reads through m_pGeometry, so it must run after the pointer is
                // stored. If it throws, success is never set and the finally block runs.
                RefreshStyle(m_pGeometry);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    // Calls base.Dispose(true) directly rather than this class's override, so the
                    // m_isDisposable check in CheckDispose and the wrapper release in DoDispose
                    // are both skipped here.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 释放对象实例
        /// </summary>
        internal override void ClearHandle()
        {
            // Each wrapper is read into a local, checked for null, has its handle cleared, and
            // only then is its field nulled. A second call finds null fields and skips every
            // block.
            TextStyle s1 = m_cornerFillTextStyle;
            if (s1 != null)
            {
                s1.ClearHandle();
                m_cornerFillTextStyle = null;
            }

            GeoStyle s2 = m_fillStyle;
            if (s2 != null)
            {
                s2.ClearHandle();
                m_fillStyle = null;
            }

            TextStyle s3 = m_fillTextStyle;
            if (s3 != null)
            {
                s3.ClearHandle();
                m_fillTextStyle = null;
            }

            GeoStyle s4 = m_inFrameStyle;
            if (s4 != null)
            {
                s4.ClearHandle();
                m_inFrameStyle = null;
            }

            GeoStyle s5 = m_inLineStyle;
            if (s5 != null)
            {
                s5.ClearHandle();
                m_inLineStyle = null;
            }

            GeoStyle s6 = m_outFrameStyle;
            if (s6 != null)
            {
                s6.ClearHandle();
                m_outFrameStyle = null;
            }

            GeoStyle s7 = m_outLineStyle;
            if (s7 != null)
            {
                s7.ClearHandle();
                m_outLineStyle = null;
            }

            GeoStyle s8 = m_cornerLineStyle;
            if (s8 != null)
            {
                s8.ClearHandle();
                m_cornerLineStyle = null;
            }

            // The base ClearHandle runs last, after all eight cached wrappers have had their
            // handles cleared.
            base.ClearHandle();
        }

		/// <summary>
		/// Releases the eight cached style wrappers exactly as ClearHandle does, but without
		/// calling base.ClearHandle. Dispose calls it on the finalizer path directly and on the
		/// explicit path through CheckDispose, then leaves the base part to base.Dispose. Because
		/// of the null checks, repeated calls release nothing further.
		/// </summary>
		private void DoDispose()
		{
            TextStyle s1 = m_cornerFillTextStyle;
            if (s1 != null)
            {
                s1.ClearHandle();
                m_cornerFillTextStyle = null;
            }

            GeoStyle s2 = m_fillStyle;
            if (s2 != null)
            {
                s2.ClearHandle();
                m_fillStyle = null;
            }

            TextStyle s3 = m_fillTextStyle;
            if (s3 != null)
            {
                s3.ClearHandle();
                m_fillTextStyle = null;
            }

            GeoStyle s4 = m_inFrameStyle;
            if (s4 != null)
            {
                s4.ClearHandle();
                m_inFrameStyle = null;
            }

            GeoStyle s5 = m_inLineStyle;
            if (s5 != null)
            {
                s5.ClearHandle();
                m_inLineStyle = null;
            }

            GeoStyle s6 = m_outFrameStyle;
            if (s6 != null)
            {
                s6.ClearHandle();
                m_outFrameStyle = null;
            }

            GeoStyle s7 = m_outLineStyle;
            if (s7 != null)
            {
                s7.ClearHandle();
                m_outLineStyle = null;
            }

            GeoStyle s8 = m_cornerLineStyle;
            if (s8 != null)
            {
                s8.ClearHandle();
                m_cornerLineStyle = null;
            }
		}

        /// <summary>
        /// Guards explicit disposal. When m_isDisposable is false, it throws
        /// InvalidOperationException before any wrapper is touched, so DoDispose runs on this path
        /// only for objects marked disposable.
        /// </summary>
        private void CheckDispose()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }

            this.DoDispose();
        }

        #region 对象属性

		/// <summary>
		/// 获取或设置地图边框两个角自定义填充方式。
		/// </summary>
		/// <value>表示地图边框两个角的自定义填充方式的 <see cref="GeoMapBorderFillType "/> 枚举值。</value>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe GeoMapBorderFillType CornerFillType 
        { 
            get 
            {
                // The field is copied into a local so that the null check and the native call use
                // the same pointer value. A null pointer means the object has been disposed.
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native corner fill type is converted with ToGeoMapBorderFillType, the same
                // converter that FillType uses.
                return Module1.ToGeoMapBorderFillType(Module1.GetCornerFillType((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Enum.IsDefined accepts only named members. A cast such as
                // (GeoMapBorderFillType)999 is rejected with InvalidEnumArgumentException, which
                // is an ArgumentException, before anything reaches native code.
                if (!Enum.IsDefined(typeof(GeoMapBorderFillType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapBorderFillType));
                }

                // Converted with ToUgFillType, the same converter FillType uses, so the corner
                // fill and the main fill share one set of fill-type values.
                Module1.SetCornerFillType((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Module1.ToUgFillType(value));
            }
        }

		/// <summary>
		/// 获取或设置地图边框两个角填充文本的文本风格。
		/// </summary>
		/// <value>表示地图边框两个角填充文本的风格的 <see cref="TextStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe TextStyle CornerFillTextStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached wrapper created by RefreshStyle instead of reading native
                // state again, so repeated gets return the same instance.
                return m_cornerFillTextStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // A null value is rejected with ArgumentNullException. A value whose ugcHandle is
                // null is rejected with ObjectDisposedException naming "value", so only styles
                // with a live handle reach Reset.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Reset is called on the cached wrapper and the field is not reassigned, so
                // references handed out earlier by the getter remain the object this border holds.
                m_cornerFillTextStyle.Reset(value);
            }
        }

		/// <summary>
		/// 获取或设置地图边框两个角自定义填充开始方式。
		/// </summary>
		/// <value>表示地图边框两个角自定义填充开始方式的 <see cref="CornerFillStartMode "/> 枚举值。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">设置的值越界。</exception>
        public unsafe CornerFillStartMode CornerFillStartMode 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Reads the native start mode and converts it with ToCornerFillStartMode; no
                // validation is applied on the way out.
                return Module1.ToCornerFillStartMode(Module1.GetCornerFillStartMode((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Only named CornerFillStartMode members pass. Any other integer cast to the enum
                // throws before the native setter is called.
                if (!Enum.IsDefined(typeof(CornerFillStartMode), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerFillStartMode));
                }

                // The managed value is mapped to the native mode by ToUGCornerFillStartMode before
                // it is written.
                Module1.SetCornerFillStartMode((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Module1.ToUGCornerFillStartMode(value));
            }
        }

		/// <summary>
		/// 获取或设置边框的填充方向
		/// </summary>
		/// <value>表示边框填充方向的 <see cref=" FillDirectionType"/> 枚举值。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">设置的值越界。</exception>
        public unsafe FillDirectionType FillDirection 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native fill direction is converted to FillDirectionType by
                // ToFillDirectionType.
                return Module1.ToFillDirectionType(Module1.GetFillDirection((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Unnamed FillDirectionType values throw InvalidEnumArgumentException, so the
                // native border is never given an out-of-range direction from here.
                if (!Enum.IsDefined(typeof(FillDirectionType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(FillDirectionType));
                }

                Module1.SetFillDirection((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Module1.ToUGFillDirection(value));
            }
        }

		/// <summary>
		/// 获取或设置边框填充区域的风格
		/// </summary>
		/// <value>表示边框填充区域风格的 <see cref="GeoStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe GeoStyle FillStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached fill-style wrapper, the same instance on every call while the
                // object lives.
                return m_fillStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Null and handle-less styles are rejected in that order, so a null value produces
                // ArgumentNullException and not ObjectDisposedException.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Copies value into the cached wrapper with Reset, leaving the field pointing at
                // the same object.
                m_fillStyle.Reset(value);
            }
        }

		/// <summary>
		/// 获取或设置边框填充文本的文本风格
		/// </summary>
		/// <value>表示边框填充文本的风格的 <see cref="TextStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe TextStyle FillTextStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached fill-text-style wrapper created in the constructor.
                return m_fillTextStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Same copy-into-cache rule as the other style setters: the field keeps its
                // object, and Reset receives value.
                m_fillTextStyle.Reset(value);
            }

        }

		/// <summary>
		/// 获取或设置地图边框填充类型。
		/// </summary>
		/// <value>表示地图边框填充类型的 <see cref="GeoMapBorderFillType "/> 枚举值。</value>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">设置的值越界。</exception>
        public unsafe GeoMapBorderFillType FillType 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Reads the main fill type and converts it with the same converter as
                // CornerFillType.
                return Module1.ToGeoMapBorderFillType(Module1.GetFillType((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Values outside the named GeoMapBorderFillType members throw before the
                // conversion runs.
                if (!Enum.IsDefined(typeof(GeoMapBorderFillType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapBorderFillType));
                }

                Module1.SetFillType((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Module1.ToUgFillType(value));
            }
        }
		
		/// <summary>
		/// 获取或设置地图边框内框线的颜色。
		/// </summary>
		/// <value>表示地图边框内框线颜色的值。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe Color InFrameColor
        {
            get
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Convertor.ToColor turns the native color into a System.Drawing.Color.
                return Convertor.ToColor(Module1.GetInFrameColor((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }

            set
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Any Color is accepted with no range check; Convertor.ToUGColor converts it to
                // the native form.
                Module1.SetInFrameColor((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Convertor.ToUGColor(value));
            }
        }


		/// <summary>
		/// 获取或设置地图边框内框线的风格。
		/// </summary>
		/// <value>表示地图边框内框线风格的 <see cref="GeoStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe GeoStyle InFrameStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached inner-frame style wrapper.
                return m_inFrameStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The cached wrapper takes on value through Reset; value must be non-null and have
                // a live handle.
                m_inFrameStyle.Reset(value);
            }
        }

		/// <summary>
		/// 获取或设置地图边框内框线的宽度。
		/// </summary>
		/// <value>表示地图边框内框线的宽度的值。</value>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
		/// <remarks>设置的值要求大于0（单位：毫米）。</remarks>
        public unsafe double InFrameWidth 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native inner-frame width unchanged, with no conversion.
                return Module1.GetInFrameWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Rejects zero and negatives. For example, 0.0 and -1.5 throw ArgumentException,
                // while 0.1 passes to the native setter.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                // The same local pointer is used for both the disposal check and the write.
                Module1.SetInFrameWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }


		/// <summary>
		/// 获取或设置地图边框内框线与外框之间的距离。
		/// </summary>
		/// <value>表示地图边框内框线间隔的值。</value>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
		/// <remarks>设置的值要求大于等于0（单位：毫米）。</remarks>
        public unsafe int InFrameInterval 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native integer interval unchanged.
                return Module1.GetInFrameInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only negatives are rejected, so 0 is valid here, unlike the widths, where 0
                // throws. For example, -1 throws and 0 is written as is.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }

                Module1.SetInFrameInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }

		/// <summary>
		/// 获取或设置地图边框线的颜色。
		/// </summary>
		/// <value>表示地图边框线线颜色的值。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe Color InLineColor 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Converts the native inner-line color with Convertor.ToColor.
                return Convertor.ToColor(Module1.GetInLineColor((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }

            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // No validation; every Color is converted and written.
                Module1.SetInLineColor((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Convertor.ToUGColor(value));
            }
        }

		/// <summary>
		/// 获取或设置地图边框线的风格。
		/// </summary>
		/// <value>表示地图边框线的风格的 <see cref="GeoStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe GeoStyle InLineStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached inner-line style wrapper.
                return m_inLineStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Copies value into the cached inner-line wrapper with Reset.
                m_inLineStyle.Reset(value);
            }
        }

		/// <summary>
		/// 获取或设置地图边框线的宽度。
		/// </summary>
		/// <value>表示地图边框线宽度的值。</value>
		/// <remarks>设置的值要求大于0（单位：毫米）。</remarks>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe double InLineWidth 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native inner-line width unchanged.
                return Module1.GetInLineWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Strictly positive widths only; 0 is rejected just like negatives.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                Module1.SetInLineWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }


		/// <summary>
		/// 获取或设置地图边框线与绘制区域的距离。
		/// </summary>
		/// <value>表示地图边框线间隔的值。</value>
		/// <remarks>设置的值要求大于等于0（单位：毫米）。</remarks>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe int InLineInterval 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native inner-line interval unchanged.
                return Module1.GetInLineInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero is accepted and negatives throw, the same rule as the other intervals.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }

                Module1.SetInLineInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }

		/// <summary>
		/// 获取或设置地图边框外框线的颜色。
		/// </summary>
		/// <value>表示地图边框外框线线颜色的值。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe Color OutFrameColor 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Converts the native outer-frame color to a Color.
                return Convertor.ToColor(Module1.GetOutFrameColor((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Writes any Color after conversion, with no checks beyond disposal.
                Module1.SetOutFrameColor((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Convertor.ToUGColor(value));
            }
        }

		/// <summary>
		/// 获取或设置地图边框外框线的风格。
		/// </summary>
		/// <value>表示地图边框外框线风格的 <see cref="GeoStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe GeoStyle OutFrameStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached outer-frame style wrapper.
                return m_outFrameStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Copies value into the cached outer-frame wrapper; the field itself is not
                // replaced.
                m_outFrameStyle.Reset(value);
            }
        }


		/// <summary>
		/// 获取或地图边框外框线的宽度。
		/// </summary>
		/// <value>表示地图边框外框线宽度的值。</value>
		/// <remarks>设置的值要求大于0（单位：毫米）。</remarks>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe double OutFrameWidth 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native outer-frame width unchanged.
                return Module1.GetOutFrameWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero or negative widths throw ArgumentException before the native setter runs.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                Module1.SetOutFrameWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }


		/// <summary>
		/// 获取或地图边框外框线与边框线之间的距离。
		/// </summary>
		/// <value>表示地图边框外框线间隔的值。</value>
		/// <remarks>设置的值要求大于等于0（单位：毫米）。</remarks>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe int OutFrameInterval 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native outer-frame interval unchanged.
                return Module1.GetOutFrameInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative intervals throw; 0 and larger are written unchanged.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }

                Module1.SetOutFrameInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }

		/// <summary>
		/// 获取或设置地图边框外边框线的颜色。
		/// </summary>
		/// <value>表示地图边框外框线线颜色的值。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe Color OutLineColor 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Converts the native outer-line color to a Color.
                return Convertor.ToColor(Module1.GetOutLineColor((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // No validation beyond the disposal check.
                Module1.SetOutLineColor((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Convertor.ToUGColor(value));
            }

        }

		/// <summary>
		/// 获取或设置地图边框外边框线的风格。
		/// </summary>
		/// <value>表示地图边框外框线风格的 <see cref="GeoStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe GeoStyle OutLineStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached outer-line style wrapper.
                return m_outLineStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Copies value into the cached outer-line wrapper with Reset.
                m_outLineStyle.Reset(value);
            }
        }

		/// <summary>
		/// 获取或地图边框外边框线的宽度。
		/// </summary>
		/// <value>表示地图边框外边框线宽度的值。</value>
		/// <remarks>设置的值要求大于0（单位：毫米）。</remarks>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe double OutLineWidth 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native outer-line width unchanged.
                return Module1.GetOutLineWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero or negative widths throw ArgumentException.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                Module1.SetOutLineWidth((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }


		/// <summary>
		/// 获取或地图边框外边框线与绘制区域的距离。
		/// </summary>
		/// <value>表示地图边框外边框线间隔的值。</value>
		/// <remarks>设置的值要求大于等于0（单位：毫米）。</remarks>
		/// <exception cref="System.ArgumentException">属性值无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe int OutLineInterval 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the native outer-line interval unchanged.
                return Module1.GetOutLineInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry);
            }
            set 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative intervals throw; zero is allowed.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }

                Module1.SetOutLineInterval((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value);
            }
        }

        /// <summary>
        /// 获取或设置地图边框的类型
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [Obsolete()]
        public unsafe GeoMapBorderType BordeType
        {
            // Hidden, obsolete alias of BorderType. It reads and writes the same native border
            // type with identical checks and conversions.
            get
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The getter's raw result is cast to UGBorderType before conversion, so it must
                // hold a value of that native enum.
                return Module1.ToGeoMapBorderType((UGC.UGGeoMapDecorateBorder.UGBorderType)Module1.GetBorderType((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Only named GeoMapBorderType members pass, exactly as in BorderType.
                if (!Enum.IsDefined(typeof(GeoMapBorderType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapBorderType));
                }

                Module1.SetBorderType((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Module1.ToUGBorderType(value));
            }
        }
		
		/// <summary>
		/// 获取或设置地图边框的类型。
		/// </summary>
		/// <value>表示地图边框类型的 <see cref="GeoMapBorderType "/> 枚举值。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">设置的值越界。</exception>
        public unsafe GeoMapBorderType BorderType 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Casts the native border type to UGBorderType, then maps it to the managed enum
                // with ToGeoMapBorderType.
                return Module1.ToGeoMapBorderType((UGC.UGGeoMapDecorateBorder.UGBorderType)Module1.GetBorderType((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Rejects unnamed GeoMapBorderType values with InvalidEnumArgumentException.
                if (!Enum.IsDefined(typeof(GeoMapBorderType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapBorderType));
                }

                // ToUGBorderType maps the managed value back to the native type before it is
                // stored.
                Module1.SetBorderType((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Module1.ToUGBorderType(value));
            }
        }

		/// <summary>
		/// 获取或设置是否显示地图的边框角落线
		/// </summary>
		/// <value> ture 为显示，false为不显示。</value>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
        public unsafe bool IsDrawCornerLine 
        {
            // The bool is marshaled as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Any nonzero native value reads as true; only 0 reads as false.
                return (Module1.GetDrawCornerLine((UGC.UGGeoMapDecorateBorder*)pTempGeometry) == 0 ? false : true);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Writes exactly 1 for true and 0 for false.
                Module1.SetDrawCornerLine((UGC.UGGeoMapDecorateBorder*)pTempGeometry, value ? (byte)1 : (byte)0);
            }
        }

		/// <summary>
		/// 获取或设置地图边框角落线的扩展类型
		/// </summary>
		/// <value>地图边框角落线的扩展类型的 <see cref="CornerLineExtensionType "/> 枚举值。</value>
		/// <exception cref="System.ArgumentException">属性值设置无效</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放。</exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">设置的值越界。</exception>
        public unsafe CornerLineExtensionType CornerLineExtensionType 
        { 
            get 
            {
                UGC.UGGeometry* pTempGeometry = m_pGeometry;
                if (pTempGeometry == null)
                {
                    // In this property the disposed-object name passed to ObjectDisposedException
                    // is "CornerLineExtensionType", not "GeoMapBorder", so its message differs
                    // from the other properties.
                    throw new System.ObjectDisposedException("CornerLineExtensionType", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native value is cast to UGCornerLineExtensionType and then converted to the
                // managed enum.
                return Module1.ToCornerLineExtensionType((UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType)Module1.GetCornerLineExtensionType((UGC.UGGeoMapDecorateBorder*)pTempGeometry));
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("CornerLineExtensionType", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Only named CornerLineExtensionType members pass the check.
                if (!Enum.IsDefined(typeof(CornerLineExtensionType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerLineExtensionType));
                }

                Module1.SetCornerLineExtensionType((UGC.UGGeoMapDecorateBorder*)m_pGeometry, Module1.ToUGCornerLineExtensionType(value));
            }
        }

		/// <summary>
		/// 获取或设置角落线的风格
		/// </summary>
		/// <value>表示角落线的风格的 <see cref="GeoStyle "/> 对象。</value>
		/// <exception cref="System.ArgumentNullException">属性值为空。</exception>
		/// <exception cref="System.ObjectDisposedException">对象被释放</exception>
        public unsafe GeoStyle CornerLineStyle 
        { 
            get 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached corner-line style wrapper.
                return m_cornerLineStyle;
            }
            set 
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Copies value into the cached corner-line wrapper with Reset; value must be
                // non-null and have a live handle.
                m_cornerLineStyle.Reset(value);
            }
        }
        #endregion

        #region Override

	    /// <summary>
	    /// 克隆对象.
	    /// </summary>
	    /// <returns>拷贝后得到的新对象。</returns>
        public override unsafe Geometry Clone()
        {
            // The disposal check comes first, so a disposed border throws ObjectDisposedException
            // instead of being copied.
            if (m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoMapBorder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Returns a new GeoMapBorder constructed from this instance, typed as the base
            // Geometry.
            return new GeoMapBorder(this);
        }

	    /// <summary>
	    /// 释放此对象
	    /// </summary>
	    /// <param name="disposing">如果为 TRUE，释放托管和非托管资源，如果为 FALSE，仅释放非托管资源。</param>
        [HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The explicit path: if CheckDispose throws because m_isDisposable is false, the
			// finally block still runs base.Dispose(true). The base part is therefore released,
			// the cached wrappers are left untouched, and the InvalidOperationException then
			// reaches the caller.
			if (disposing)
			{
				try
				{
					this.CheckDispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				// The non-disposing path skips the m_isDisposable check and calls DoDispose
				// directly. base.Dispose(false) runs even if DoDispose throws.
				try
				{
					this.DoDispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
        #endregion
    }
}
