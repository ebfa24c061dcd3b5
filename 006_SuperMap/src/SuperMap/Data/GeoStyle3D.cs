/*
 * Wraps a native UGC style object in a managed class so that 3D display settings can be read and
 * written from .NET: colors, gradient fill, line width, marker size, scale and rotation, altitude
 * mode and symbol IDs. Every property first reads m_pStyle and throws ObjectDisposedException once
 * it is null. Otherwise it forwards to a UGContainer getter or setter, converting colors through
 * Convertor and enums through the mapping methods below. Two flags, set by the creation path,
 * decide who frees the native object: public constructors and Clone own it,
 * CreateUGCManagedInstance only borrows a pointer, and CreateObjectsManagedInstance leaves freeing
 * to the finalizer. Dispose, the finalizer and ClearHandle all leave m_pStyle null.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>{@codeLink SuperMap.Data.GeoStyle3D}，或者叫三维样式，是三维对象的显示风格。</para>
    /// <para>{@codeLink SuperMap.Data.GeoStyle3D}中包含了对象的外观定义参数，即前景色、背景色、以及各种特殊风格所要用到的特殊参数。
    /// GeoStyle3D可以用于决定如何显示三维对象，同时，也用于指定新对象如何显示，在
    /// 将新对象写入场景图层时使用<see cref="Scene3D.Add(Geometry3D,GeoStyle3D,bool)">Scene.Add</see> 方法。</para>
    /// </summary>
    public partial class GeoStyle3D : IDisposable
    {
        #region memebers
        /// <summary>
        /// Native style that every property reads and writes. A null value means the wrapper was
        /// disposed or detached. Whether InternalDispose destroys it depends only on the two flags
        /// below, not on the pointer itself.
        /// </summary>
        private unsafe UGC.UGStyle* m_pStyle = null;
        /// <summary>
        /// True when an explicit Dispose() may free the native style. When false, Dispose() stops
        /// in CheckedInternalDispose with an InvalidOperationException and frees nothing.
        /// </summary>
        private bool m_isDisposable = false;
        /// <summary>
        /// True when the finalizer path should free the native style. InternalDispose frees when
        /// either flag is set, so an instance with only this flag refuses an explicit Dispose() but
        /// is still freed once the garbage collector finalizes it.
        /// </summary>
        private bool m_isFinalizable = false;
        private bool m_isNeededToReplace = false;
        #endregion
        #region constructor
        /// <summary>
        /// 三维样式类的构成方法，用二维样式类初始化。
        /// </summary>
        /// <param name="style">用于初始化三维样式的二维样式,不能为null。</param>
        public unsafe GeoStyle3D(GeoStyle style)
        {
            // Allocates a fresh native style and assigns the 2D style's native settings into it
            // with UGStyleAssign, so this instance holds its own pointer rather than the 2D
            // style's. A null style throws NullReferenceException when its ugcHandle is read.
            m_pStyle = NewUGStyle();
            UGContainer.UGStyleAssign(m_pStyle, style.ugcHandle);
            // Objects built by the public constructors own their native style: both an explicit
            // Dispose and the finalizer destroy it.
            m_isDisposable = true;
            m_isFinalizable = true;
        }

        /// <summary>
        /// 三维样式类的构成方法，用另一个三维样式类初始化。
        /// </summary>
        /// <param name="style3D">用于初始化三维样式的三维样式类，不能为null。</param>
        public unsafe GeoStyle3D(GeoStyle3D style3D)
        {
            // Follows the same path as the GeoStyle overload but reads the other 3D style's
            // pointer directly. Clone relies on this constructor, so a clone always gets a
            // separately allocated native style that it owns.
            m_pStyle = NewUGStyle();
            UGContainer.UGStyleAssign(m_pStyle, style3D.m_pStyle);
            m_isDisposable = true;
            m_isFinalizable = true;
        }
        ///<overloads>
        /// <summary>
        /// 三维样式类的构造函数。
        /// </summary>
        /// </overloads>
        /// <summary>
        /// 三维样式类构造方法。
        /// </summary>
        public unsafe GeoStyle3D()
        {
            m_pStyle = NewUGStyle();
            m_isDisposable = true;
            m_isFinalizable = true;
            // The top texture and marker file settings start as empty strings, and the side
            // texture list starts as an empty array rather than null. These assignments go through
            // the properties after the native style already exists, so they reach the new native
            // object.
            TopTextureFile = string.Empty;
            MarkerFile = string.Empty;
            SideTextureFiles = new string[] { };
        }
        #endregion
        #region private statics
        /// <summary>
        /// Wraps a native style that something else owns. Both flags are false, so InternalDispose
        /// never destroys it, an explicit Dispose() throws InvalidOperationException, and the
        /// finalizer only nulls the pointer. CreateUGCManagedInstance uses this constructor.
        /// </summary>
        private unsafe GeoStyle3D(UGC.UGStyle* pStyle)
        {
            m_pStyle = pStyle;
            m_isDisposable = false;
            m_isFinalizable = false;
        }

        /// <summary>
        /// Allocates a raw native block of the byte size passed to UGContainer.@new and constructs
        /// a UGStyle in place inside it. If the allocator returns null, construction is skipped and
        /// null is returned. A wrapper built on that null handle then throws
        /// ObjectDisposedException from every property. If UGStyleConstruct throws, the finally
        /// block frees the raw block before the exception propagates, so no half-built memory is
        /// left behind.
        /// </summary>
        private static unsafe UGC.UGStyle* NewUGStyle()
        {
            UGC.UGStyle* pMemory = (UGC.UGStyle*)UGContainer.@new(280ul);
            bool isConstructed = false;
            UGC.UGStyle* pStyle = null;
            try
            {
                if (pMemory != null)
                {
                    pStyle = UGContainer.UGStyleConstruct(pMemory);
                }
                // Set after the if block, so a null block also counts as done and the finally
                // block does not try to delete a null pointer.
                isConstructed = true;
            }
            finally
            {
                // Reached only when UGStyleConstruct threw, because isConstructed is assigned
                // straight after it.
                if (!isConstructed)
                {
                    UGContainer.delete(pMemory);
                }
            }
            return pStyle;
        }

        /// <summary>
        /// Returns a wrapper that never destroys the given pointer. The native owner must outlive
        /// the wrapper, or its properties will use a freed object.
        /// </summary>
        internal unsafe static GeoStyle3D CreateUGCManagedInstance(UGC.UGStyle* pStyle)
        {
            return new GeoStyle3D(pStyle);
        }

        /// <summary>
        /// Builds a fully initialized style that owns its native object, then turns off explicit
        /// disposal. Dispose() throws InvalidOperationException before it reaches
        /// GC.SuppressFinalize, so the finalizer still runs later and frees the native style
        /// through the unchecked path.
        /// </summary>
        internal static GeoStyle3D CreateObjectsManagedInstance()
        {
            GeoStyle3D geoStyle = new GeoStyle3D();
            geoStyle.m_isDisposable = false;
            geoStyle.m_isFinalizable = true;
            return geoStyle;
        }

        /// <summary>
        /// Maps each of the seven public altitude modes to the native member with the same name.
        /// Any other value, for example (AltitudeMode)99 produced by a cast, throws
        /// InvalidEnumArgumentException naming the parameter "value" and carrying 99. The
        /// AltitudeMode setter calls this method after its disposed check.
        /// </summary>
        internal static UGC.AltitudeMode ToUGAltitudeMode(AltitudeMode value)
        {
            UGC.AltitudeMode result;
            switch (value)
            {
                case AltitudeMode.ClampToGround :
                    result = UGC.AltitudeMode.ClampToGround;
                    break;
                case AltitudeMode.RelativeToGround :
                    result = UGC.AltitudeMode.RelativeToGround;
                    break;
                case AltitudeMode.Absolute : 
                    result = UGC.AltitudeMode.Absolute;
                    break;
                case AltitudeMode.RelativeToUnderground : 
                    result = UGC.AltitudeMode.RelativeToUnderground;
                    break;
                case AltitudeMode.AbsoluteUnderGround :
                  result = UGC.AltitudeMode.AbsoluteUnderGround;
                    break;
                case AltitudeMode.ModifyTerrain:
                    result = UGC.AltitudeMode.ModifyTerrain;
                    break;
                case AltitudeMode.ClampToObject:
                    result = UGC.AltitudeMode.ClampToObject;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(AltitudeMode));
            }
            return result;
        }

        /// <summary>
        /// Fill, Line and LineAndFill map by name to the native fill modes. Any other value throws
        /// InvalidEnumArgumentException.
        /// </summary>
        internal static UGC.UGFill3DMode ToUGFill3DMode(FillMode3D value)
        {
            UGC.UGFill3DMode result;
            switch (value)
            {
                case FillMode3D.Fill:
                    result = UGC.UGFill3DMode.Fill;
                    break;
                case FillMode3D.Line:
                    result = UGC.UGFill3DMode.Line;
                    break;
                case FillMode3D.LineAndFill:
                    result = UGC.UGFill3DMode.LineAndFill;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(FillMode3D));
            }
            return result;
        }
        /// <summary>
        /// The four billboard modes map by name to the native UGBillBoardMode. Any other value
        /// throws InvalidEnumArgumentException.
        /// </summary>
        internal static UGC.UGBillBoardMode ToUGBillboardMode(MarkerBillboardMode value)
        {
            UGC.UGBillBoardMode result;
            switch (value)
            {
                case MarkerBillboardMode.None:
                    result = UGC.UGBillBoardMode.None;
                    break;
                case MarkerBillboardMode.FixedZ:
                    result = UGC.UGBillBoardMode.FixedZ;
                    break;
                case MarkerBillboardMode.FixedXYZ:
                    result = UGC.UGBillBoardMode.FixedXYZ;
                    break;
                case MarkerBillboardMode.FixedRotateAngle:
                    result = UGC.UGBillBoardMode.FixedRotateAngle;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(MarkerBillboardMode));
            }
            return result;
        }

        /// <summary>
        /// Only RepeatTimes and RealSize map; any other value throws InvalidEnumArgumentException.
        /// </summary>
        internal static UGC.UGTextureRepeatMode ToUGTextureRepeatMode(TextureRepeatMode value)
        {
            UGC.UGTextureRepeatMode result;
            switch (value)
            {
                case TextureRepeatMode.RepeatTimes:
                    result = UGC.UGTextureRepeatMode.RepeatTimes;
                    break;
                case TextureRepeatMode.RealSize:
                    result = UGC.UGTextureRepeatMode.RealSize;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(TextureRepeatMode));
            }
            return result;
        }
        /// <summary>
        /// FixedScale and FixedPixel map by name; any other value throws
        /// InvalidEnumArgumentException.
        /// </summary>
        internal static UGC.UGAnchorOffsetMode ToUGAnchorOffsetMode(AnchorOffsetMode value)
        {
            UGC.UGAnchorOffsetMode result;
            switch (value)
            {
                case AnchorOffsetMode.FixedScale:
                    result = UGC.UGAnchorOffsetMode.FixedScale;
                    break;
                case AnchorOffsetMode.FixedPixel:
                    result = UGC.UGAnchorOffsetMode.FixedPixel;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(AnchorOffsetMode));
            }
            return result;
        }

        /// <summary>
        /// Reverse of ToUGAltitudeMode, used by the AltitudeMode getter. If the native style holds
        /// a value with no public counterpart, the getter throws InvalidEnumArgumentException
        /// instead of returning a value.
        /// </summary>
        internal static AltitudeMode ToAltitudeMode(UGC.AltitudeMode value)
        {
            AltitudeMode result;
            switch (value)
            {
                case UGC.AltitudeMode.ClampToGround:
                    result = AltitudeMode.ClampToGround;
                    break;
                case UGC.AltitudeMode.RelativeToGround:
                    result = AltitudeMode.RelativeToGround;
                    break;
                case UGC.AltitudeMode.Absolute:
                    result = AltitudeMode.Absolute;
                    break;
                case UGC.AltitudeMode.RelativeToUnderground:
                    result = AltitudeMode.RelativeToUnderground;
                    break;
                case UGC.AltitudeMode.AbsoluteUnderGround:
                    result = AltitudeMode.AbsoluteUnderGround;
                    break;
                case UGC.AltitudeMode.ModifyTerrain:
                    result = AltitudeMode.ModifyTerrain;
                    break;
                case UGC.AltitudeMode.ClampToObject:
                    result = AltitudeMode.ClampToObject;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(AltitudeMode));
            }
            return result;
        }

        /// <summary>
        /// Used by the FillMode getter. Native fill modes outside the three known ones throw
        /// InvalidEnumArgumentException.
        /// </summary>
        internal static FillMode3D ToFill3DMode(UGC.UGFill3DMode value)
        {
            FillMode3D result;
            switch (value)
            {
                case UGC.UGFill3DMode.Fill:
                    result = FillMode3D.Fill;
                    break;
                case UGC.UGFill3DMode.Line:
                    result = FillMode3D.Line;
                    break;
                case UGC.UGFill3DMode.LineAndFill:
                    result = FillMode3D.LineAndFill;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(FillMode3D));
            }
            return result;
        }
        /// <summary>
        /// Used by the MarkerBillboardMode getter. Native modes other than the four listed throw
        /// InvalidEnumArgumentException.
        /// </summary>
        internal static MarkerBillboardMode ToMarkerBillboardMode(UGC.UGBillBoardMode value)
        {
            MarkerBillboardMode result;
            switch (value)
            {
                case UGC.UGBillBoardMode.None:
                    result = MarkerBillboardMode.None;
                    break;
                case UGC.UGBillBoardMode.FixedZ:
                    result = MarkerBillboardMode.FixedZ;
                    break;
                case UGC.UGBillBoardMode.FixedXYZ:
                    result = MarkerBillboardMode.FixedXYZ;
                    break;
                case UGC.UGBillBoardMode.FixedRotateAngle:
                    result = MarkerBillboardMode.FixedRotateAngle;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(MarkerBillboardMode));
            }
            return result;
        }
        /// <summary>
        /// Shared by the TextureRepeatMode and TopTextureRepeatMode getters, so an unknown native
        /// value makes either getter throw.
        /// </summary>
        internal static TextureRepeatMode ToTextureRepeatMode(UGC.UGTextureRepeatMode value)
        {
            TextureRepeatMode result;
            switch (value)
            {
                case UGC.UGTextureRepeatMode.RepeatTimes :
                    result = TextureRepeatMode.RepeatTimes;
                    break;
                case UGC.UGTextureRepeatMode.RealSize :
                    result = TextureRepeatMode.RealSize;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(TextureRepeatMode));
            }
            return result;
        }

        /// <summary>
        /// Used by the AnchorOffsetMode getter. Native modes other than FixedScale and FixedPixel
        /// throw InvalidEnumArgumentException.
        /// </summary>
        internal static AnchorOffsetMode ToAnchorOffsetMode(UGC.UGAnchorOffsetMode value)
        {
            AnchorOffsetMode result;
            switch (value)
            {
                case UGC.UGAnchorOffsetMode.FixedScale:
                    result = AnchorOffsetMode.FixedScale;
                    break;
                case UGC.UGAnchorOffsetMode.FixedPixel:
                    result = AnchorOffsetMode.FixedPixel;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(AnchorOffsetMode));
            }
            return result;
        }
        #endregion

        #region internal methods

        /// <summary>
        /// Forgets the native pointer without destroying it. Afterwards every property throws
        /// ObjectDisposedException, and disposal frees nothing because InternalDispose skips a null
        /// pointer. The native object's lifetime is then left entirely to whoever still holds it.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pStyle = null;
        }

        /// <summary>
        /// Overwrites this style's native contents with style3D's by calling UGStyleAssign. This
        /// wrapper keeps its own pointer and ownership flags. Neither pointer is checked here, so
        /// both objects must still hold live handles.
        /// </summary>
        internal unsafe void Reset(GeoStyle3D style3D)
        {
            UGContainer.UGStyleAssign(this.m_pStyle, style3D.m_pStyle);
        }

        /// <summary>
        /// Hands the raw pointer to other wrappers without passing on ownership. It reads null
        /// after disposal or ClearHandle.
        /// </summary>
        internal unsafe UGC.UGStyle* ugcHandle
        {
            get
            {
                return this.m_pStyle;
            }
        }

        /// <summary>
        /// Swaps in a new pointer without destroying the old one and without changing the ownership
        /// flags. If this instance owns its style, the new pointer is the one that Dispose or the
        /// finalizer will later free.
        /// </summary>
        internal unsafe void SetugcHandle(UGC.UGStyle* pStyle)
        {
            m_pStyle = pStyle;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Destroys and deletes the native style only when an ownership flag is set and the pointer
        /// is non-null. For a borrowed pointer it just forgets it.
        /// </summary>
        private unsafe void InternalDispose()
        {
            if (this.m_isDisposable || this.m_isFinalizable)
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle != null)
                {
                    UGContainer.UGStyleDestruct(pStyle);
                    UGContainer.delete(pStyle);
                }
            }
            // Nulled on every path, so a second call does nothing and later property access throws
            // ObjectDisposedException instead of touching freed memory.
            m_pStyle = null;
        }

        /// <summary>
        /// Guards the explicit Dispose path. An instance that is not disposable throws
        /// InvalidOperationException and its native style is left untouched.
        /// </summary>
        private void CheckedInternalDispose()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }

            InternalDispose();
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        /// <param name="disposing">是否进行disposing操作。为True时进行，为False时不进行。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // An explicit call goes through the ownership check. The finalizer call skips that
            // check, so objects from CreateObjectsManagedInstance are still freed, and borrowed
            // pointers are still left alone because InternalDispose tests the flags.
            if (disposing)
            {
                CheckedInternalDispose();
            }
            else
            {
                InternalDispose();
            }
        }

        /// <summary>
        /// 终结器。
        /// </summary>
        ~GeoStyle3D()
        {
            // Runs whenever Dispose() did not reach SuppressFinalize, including when Dispose()
            // threw on a non-disposable instance.
            Dispose(false);
        }

        /// <summary>
        /// 释放GeoStyle3D对象类所占用的资源。
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) runs first, so if it throws, SuppressFinalize is skipped and the
            // finalizer stays registered to free an owned style later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region properties

        /// <summary>
        /// 填充背景色，默认值是 <see cref="System.Drawing.Color.White"/>。
        /// </summary>
        /// <remarks>
        /// 当填充方式<see cref="FillGradientMode"/>为 <see cref="FillGradientMode.FromCenter" />、<see cref="FillGradientMode.FromCorner" />、<see cref="FillGradientMode.Linear"/> 等渐变的情况下，填充背景色指的是是填充的渐变范围的颜色。
        /// 而当填充方式<see cref="FillGradientMode"/>为<see cref="FillGradientMode.None" />时，即没有渐变的情况下时,填充背景色指的是这个由 <see cref="Geometry3D.GetBounds()"/> 所产生的最小包围盒的填充背景颜色。
        /// </remarks>
        public unsafe Color FillBackColor
        {
            get
            {
                // Each property reads the pointer once into a local, checks it for null and only
                // then calls native code. The native color is converted with Convertor.ToColor
                // here, and with ToUGColor in the setter.
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Convertor.ToColor(UGContainer.GetFillBackColor(pStyle));
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetFillBackColor(m_pStyle, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// 填充渐变角度 单位是度，要求是 0.0～360.0。默认值是0.0。
        /// </summary>
        /// <remarks>
        /// 当填充方式<see cref="FillGradientMode"/>为<see cref="FillGradientMode.Linear"/> 的情况下，FillGradientAngle角度渐变是从 FillBackColor 到 Fill 的颜色渐变范围。
        /// 当填充方式<see cref="FillGradientMode"/>为<see cref="FillGradientMode.FromCenter"/> 的情况下，FillGradientAngle 只支持0度到90度，是指从 FillBackColor 到 Fill 的颜色逐渐变浅。
        /// 当填充方式<see cref="FillGradientMode"/>为<see cref="FillGradientMode.FromCorner"/> 的情况下，FillGradientAngle 只支持0度到90度，是指从 Fill 到 FillBackColor 的颜色逐渐变深。
        /// </remarks>
        public unsafe double FillGradientAngle
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The angle is returned and stored as a raw double. This code does not clamp it,
                // so a value such as 400.0 reaches the native style unchanged.
                return UGContainer.GetFillGradientAngle(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetFillGradientAngle(pStyle, value);
            }
        }

        /// <summary>
        /// 渐变中心点的水平偏移比例。
        /// </summary>
        /// <remarks>
        /// 取值范围为 0～100，默认值为 50，渐变中心点的位置是相对于 Geometry3D 的包围盒中心而言，可在水平方向偏移 <see cref=" Geometry3D.GetBounds()"/> ，
        /// 偏移量为(<see cref="FillGradientOffsetRatioX"/> - 50.0)/100.0* <see cref=" Geometry3D.GetBounds()"/>.Width 和 (<see cref="FillGradientOffsetRatioY"/> - 50.0)/100.0* <see cref=" Geometry3D.GetBounds()"/>.Height
        /// </remarks>
        public unsafe int FillGradientOffsetRatioX
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetFillGradientOffsetRatioX(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The int is narrowed to short before it is stored. In the default unchecked
                // context, 40000 becomes -25536, while values in the documented 0 to 100 range
                // pass unchanged. Under the documented formula, a ratio of 75 on a box 200 wide
                // gives (75 - 50) / 100 * 200 = 50 along the width.
                UGContainer.SetFillGradientOffsetRatioX(pStyle, (short)value);
            }
        }

        /// <summary>
        /// 用于设置或获取渐变中心点的垂直偏移比例
        /// </summary>
        /// <remarks>
        /// 取值范围为 0～100，默认值为 50，渐变中心点的位置是相对于 Geometry3D 的包围盒中心而言，可在垂直方向偏移 <see cref=" Geometry3D.GetBounds()"/> ，
        /// 偏移量为(<see cref="FillGradientOffsetRatioX"/> - 50.0)/100.0* <see cref=" Geometry3D.GetBounds()"/>.Width 和 (<see cref="FillGradientOffsetRatioY"/> - 50.0)/100.0* <see cref=" Geometry3D.GetBounds()"/>.Height
        /// </remarks>
        public unsafe int FillGradientOffsetRatioY
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetFillGradientOffsetRatioY(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Narrowed to short in the same way as the X ratio, so 32768 becomes -32768. Under
                // the documented formula, a ratio of 30 on a box 100 high gives (30 - 50) / 100 *
                // 100 = -20.
                UGContainer.SetFillGradientOffsetRatioY(pStyle, (short)value);
            }
        }

        /// <summary>
        /// 填充渐变模式。
        /// </summary>
        /// <remarks>
        /// 该属性表示地物如何渐变, 具体的渐变表现形式可参看 <see cref=" FillGradientMode"/> 。
        /// </remarks>
        public unsafe FillGradientMode FillGradientMode
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The gradient mode is converted by UGContainer helpers, not by the mapping
                // methods in this class, so the behavior for unknown values depends on those
                // helpers.
                return UGContainer.ToFillGradientMode(UGContainer.GetFillGradientMode(pStyle));
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetFillGradientMode(m_pStyle, UGContainer.ToUgFillGradientMode(value));
            }
        }

        /// <summary>
        /// 用于设置或返回当前风格中线条的宽度，单位是 0.01 毫米。
        /// </summary>
        public unsafe double LineWidth
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Stored and returned as a raw double in the documented 0.01 mm units, so a width
                // of 50 means 0.5 mm.
                return UGContainer.GetLineWidth(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetLineWidth(pStyle, value);
            }
        }

        /// <summary>
        /// 用于设置或获取点对象标记的大小。单位是0.01毫米。
        /// </summary>
        public unsafe double MarkerSize
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Uses the same 0.01 mm units as LineWidth, so 200 means a 2 mm marker. The value
                // is passed through without conversion.
                return UGContainer.GetMarkerSize(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarkerSize(pStyle, value);
            }
        }

        /// <summary>
        /// 表示填充模式。表示三维的对象是否进行填充。
        /// </summary>
        public unsafe FillMode3D FillMode
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only a getter is defined, so the fill mode can be read through this property but
                // not changed. An unmapped native value throws from ToFill3DMode.
                return ToFill3DMode(UGContainer.GetFill3DMode(pStyle));
            }
        }

        /// <summary>
        /// 表示底部面的高度值。
        /// </summary>
        /// <remarks>
        /// BottomAltitude 表示物体的底部面的高度。
        /// </remarks>
        public unsafe double BottomAltitude
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetBottomAltitude(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The bottom altitude is written as a raw double with no range check or unit
                // conversion here.
                UGContainer.SetBottomAltitude(pStyle, value);
            }
        }

        /// <summary>
        /// 表示物体的拉伸高度。
        /// </summary>
        public unsafe double ExtendedHeight
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only a getter is defined, so the extruded height is read-only through this
                // property.
                return UGContainer.GetExtendedHeight(pStyle);
            }
        }

        /// <summary>
        /// 用于设置或返回单个侧面纹理在X方向的重复度。
        /// </summary>
        public unsafe double TilingU
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // TilingU, TilingV, TopTilingU and TopTilingV each define only a getter and return
                // the native repeat factor unchanged.
                return UGContainer.GetTilingU(pStyle);
            }
        }

        /// <summary>
        /// 用于设置和返回单个侧面纹理在Y方向的重复度。
        /// </summary>
        public unsafe double TilingV
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetTilingV(pStyle);
            }
        }

        /// <summary>
        /// 用于设置或返回顶部纹理面在X方向的重复度。
        /// </summary>
        public unsafe double TopTilingU
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetTopTilingU(pStyle);
            }
        }

        /// <summary>
        /// 用于设置或返回顶部纹理面在Y方向的重复度。
        /// </summary>
        public unsafe double TopTilingV
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetTopTilingV(pStyle);
            }
        }

        /// <summary>
        /// 用于设置或返回侧面纹理各方向的重复度方式。
        /// </summary>
        public unsafe TextureRepeatMode TextureRepeatMode
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read-only here. The native value goes through ToTextureRepeatMode, which throws
                // for anything other than RepeatTimes or RealSize.
                return ToTextureRepeatMode(UGContainer.GetTextureRepeatMode(pStyle));
            }
        }

        /// <summary>
        /// 用于设置或返回顶部纹理各方向的重复度方式。
        /// </summary>
        public unsafe TextureRepeatMode TopTextureRepeatMode
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Uses the same conversion as TextureRepeatMode but reads the top face's separate
                // native setting.
                return ToTextureRepeatMode(UGContainer.GetTopTextureRepeatMode(pStyle));
            }
        }

        /// <summary>
        /// 表示物体的贴地模式。
        /// </summary>
        public unsafe AltitudeMode AltitudeMode
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ToAltitudeMode(UGContainer.GetAltitudeMode(pStyle));
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The disposed check runs before the enum mapping, so a disposed instance reports
                // ObjectDisposedException even for an invalid value. On a live instance, an
                // invalid value throws from ToUGAltitudeMode before anything reaches the native
                // style.
                UGContainer.SetAltitudeMode(pStyle, ToUGAltitudeMode(value));
            }
        }

        /// <summary>
        /// 表示点风格的缩放比例。
        /// </summary>
        public unsafe double MarkerScale
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only a getter is defined, so the marker scale can be read here but not written.
                return UGContainer.GetMarkerScale(pStyle);
            }
        }

        /// <summary>
        /// 表示标记风格为 2D 时的广告牌方式。
        /// </summary>
        public unsafe MarkerBillboardMode MarkerBillboardMode
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read-only here. The native billboard mode is mapped back by
                // ToMarkerBillboardMode, which throws for unknown values.
                return ToMarkerBillboardMode(UGContainer.GetBillboardMode(pStyle));
            }
        }

        /// <summary>
        /// 表示标记风格为 2D 时是否固定大小。
        /// </summary>
        /// <remarks>
        /// 标记风格为2D、广告牌方式为没有广告牌时，<see cref="IsMarkerSizeFixed"/>属性是否为 true 决定3D物体的大小是否固定，不随场景的拉近拉远变化而变化。
        /// </remarks>
        public unsafe bool IsMarkerSizeFixed
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native flag is numeric, and any nonzero value reads as true.
                return UGContainer.GetMarkerSizeFixed(pStyle) != 0;
            }
        }

        /// <summary>
        /// 用于设置或获取当前风格的点风格。
        /// </summary>
        public unsafe int MarkerSymbolID
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetMarkerStyle(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The ID is passed through without a range check, whereas LineSymbolID and
                // FillSymbolID reject negative values.
                UGContainer.SetMarkerStyle(pStyle, value);
            }
        }

        /// <summary>
        /// X方向的缩放比例。
        /// </summary>
        public unsafe double Marker3DScaleX
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Each Marker3DScale and Marker3DRotate property forwards one axis as a raw double
                // to its own native getter and setter. Setting one axis leaves the other two as
                // they were, and no unit conversion or range check happens here.
                return UGContainer.GetMarker3DScaleX(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarker3DScaleX(pStyle, value);
            }
        }

        /// <summary>
        /// Y方向的缩放比例。
        /// </summary>
        public unsafe double Marker3DScaleY
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetMarker3DScaleY(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarker3DScaleY(pStyle, value);
            }
        }

        /// <summary>
        /// Z方向的缩放比例。
        /// </summary>
        public unsafe double Marker3DScaleZ
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetMarker3DScaleZ(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarker3DScaleZ(pStyle, value);
            }
        }

        /// <summary>
        /// X方向的旋转角度。
        /// </summary>
        public unsafe double Marker3DRotateX
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetMarker3DRotateX(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarker3DRotateX(pStyle, value);
            }
        }

        /// <summary>
        /// Y方向的旋转角度
        /// </summary>
        public unsafe double Marker3DRotateY
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetMarker3DRotateY(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarker3DRotateY(pStyle, value);
            }
        }

        /// <summary>
        /// Z方向的旋转角度。
        /// </summary>
        public unsafe double Marker3DRotateZ
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetMarker3DRotateZ(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarker3DRotateZ(pStyle, value);
            }
        }

        /// <summary>
        /// 3D风格的 Marker 是否从3D符号库<see cref="Settings.PointSymbolLibPath"/>里取值。如果是，为 true,否则为 false。
        /// </summary>
        public unsafe bool IsMarker3D
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Booleans cross the native boundary as bytes: the setter writes 1 or 0, and the
                // getter treats any nonzero byte as true.
                return UGContainer.GetIsMarker3D(pStyle) != 0;
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetIsMarker3D(pStyle, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 用于设置或获取当前风格的线风格。
        /// </summary>
        public unsafe int LineSymbolID
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetLineStyle(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative IDs are rejected with ArgumentException before the native call, while 0
                // and positive IDs pass unchanged. The disposed check comes first, so a disposed
                // instance throws ObjectDisposedException even for -1.
                if (value < 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGContainer.SetLineStyle(pStyle, value);
            }
        }

        /// <summary>
        /// 用于设置或获取当前风格的填充风格。
        /// </summary>
        public unsafe int FillSymbolID
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetFillStyle(pStyle);
            }
            set
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Follows the same rule as LineSymbolID: -1 throws ArgumentException and 0 is
                // accepted.
                if (value < 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGContainer.SetFillStyle(pStyle, value);
            }
        }

        /// <summary>
        /// 管线材质边数大小。
        /// </summary>
        public unsafe int TubeSides
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only a getter is defined, so the tube side count is read-only through this
                // property.
                return UGContainer.GetTubeSides(pStyle);
            }
        }

        /// <summary>
        /// 是否设端面以圆切割侧面模式。
        /// </summary>
        public unsafe bool IsFiletEnabled
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetFiletEnabled(pStyle) != 0;
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Written as byte 1 or 0. The getter above reads any nonzero byte as true.
                UGContainer.SetFiletEnabled(pStyle, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 是否曲面细分。
        /// </summary>
        public unsafe bool IsTessellated
        {
            get
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetTessellated(pStyle) != 0;
            }
            set
            {
                UGC.UGStyle* pStyle = m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Uses the same byte encoding as IsFiletEnabled: the setter writes 1 or 0, and the
                // getter treats any nonzero byte as true.
                UGContainer.SetTessellated(pStyle, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 指定锚点的偏移模式。
        /// </summary>
        public unsafe AnchorOffsetMode AnchorOffsetMode
        {
            get
            {
                UGC.UGStyle* pStyle = this.m_pStyle;
                if (pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read-only here. ToAnchorOffsetMode throws if the native mode is neither
                // FixedScale nor FixedPixel.
                return ToAnchorOffsetMode(UGContainer.GetAnchorOffsetMode(pStyle));
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// 克隆 GeoStyle3D 对象。
        /// </summary>
        /// <returns>克隆产生的新对象</returns>
        public GeoStyle3D Clone()
        {
            // Goes through the copy constructor, so the clone owns its own native style, assigned
            // from this one. Disposing either object does not free the other's pointer.
            return new GeoStyle3D(this);
        }

        /// <summary>
        /// 返回当前对象的字符串表示形式。
        /// </summary>
        /// <returns>当前 GeoStyle3D 对象的字符串表示。</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        #endregion
    }
}
