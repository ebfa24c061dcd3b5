/*
 * Wraps a native direction geometry as a managed north-arrow object. Its style type, size,
 * rotation, visual style, meridian angle and magnetic angle are read from and written to that
 * native object through m_pGeometry. The public constructors validate their arguments and hand
 * everything to Initialize. Each constructor sets a success flag at the end of its try block and
 * disposes the half-built instance in finally if any step threw. Every property and Clone first
 * checks m_pGeometry and throws ObjectDisposedException once it is null. The bound map ID lives
 * only in a managed field, and the GeoStyle wrapper is created on first read and then reused.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
namespace SuperMap.Data
{
    /// <summary>
    /// 风向玫瑰对象类。
    /// </summary>
    public unsafe partial class GeoNorthArrow : Geometry
    {
        #region 构造函数
        /// <summary>
        /// 指定地图 ID、绑定地图坐标系上指定的图片文件构造风向玫瑰。
        /// </summary>
        /// <param name="geoMapID">地图 ID</param>
        /// <param name="imageFile">图片文件的完整路径。</param>
        /// <param name="bounds">屏幕坐标系上的矩形。</param>
        public GeoNorthArrow(int geoMapID, string imageFile, Rectangle2D bounds)
        {
            // The flag turns true only after Initialize returns; if the checks or Initialize
            // throw, the finally block disposes this instance before the exception reaches the
            // caller, so no native geometry is left half built.
            bool IsNormalReturn = false;
            try
            {
                if (imageFile == null)
                {
                    throw new ArgumentNullException("imageFile", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                // Trimming means a path of only whitespace, such as "   ", is rejected the same
                // way as an empty string.
                if (imageFile.Trim().Length == 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.StringIsEmpty), "imageFile");
                }
                // Image-based arrows always use the ImageFile style; this overload passes the
                // caller's map ID and a rotation of 0.
                this.Initialize(geoMapID, imageFile, NorthArrowStyleType.ImageFile, bounds, 0);
                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 根据指定的风标式样构造风向玫瑰对象。
        /// </summary>
        /// <param name="geoMapID">地图 ID</param>
        /// <param name="styleType">风标式样枚举量。</param>
        /// <param name="bounds">屏幕坐标系上的矩形。</param>
        public GeoNorthArrow(int geoMapID, NorthArrowStyleType styleType, Rectangle2D bounds)
        {
            bool IsNormalReturn = false;
            try
            {
                // The shape comes from styleType here, so the image path is passed as an empty
                // string.
                this.Initialize(geoMapID, String.Empty, styleType, bounds, 0);

                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 以指定的图片文件构造风向玫瑰。
        /// </summary>
        /// <param name="imageFile">图片文件路径</param>
        /// <param name="bounds">屏幕坐标系上的矩形。</param>
        /// <param name="rotation">旋转角度。</param>
        public GeoNorthArrow(string imageFile, Rectangle2D bounds, double rotation)
        {
            bool IsNormalReturn = false;
            try
            {
                if (imageFile == null)
                {
                    throw new ArgumentNullException("imageFile", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (imageFile.Trim().Length == 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.StringIsEmpty), "imageFile");
                }
                // Overloads without a map ID parameter pass -1 in its place and take the rotation
                // from the caller.
                this.Initialize(-1, imageFile, NorthArrowStyleType.ImageFile, bounds, rotation);
                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 根据指定的风标式样构造风向玫瑰对象。
        /// </summary>
        /// <param name="styleType">风标式样枚举量。</param>
        /// <param name="bounds">屏幕坐标系上的矩形。</param>
        /// <param name="rotation">旋转角度。</param>
        public GeoNorthArrow(NorthArrowStyleType styleType, Rectangle2D bounds, double rotation)
        {
            bool IsNormalReturn = false;
            try
            {
                this.Initialize(-1, String.Empty, styleType, bounds, rotation);

                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 构造空的风向玫瑰对象实例。
        /// </summary>
        public GeoNorthArrow()
        {
            bool IsNormalReturn = false;
            try
            {
                // The empty instance still gets a valid 1 by 1 rectangle at the origin, the
                // EightDirection style and rotation 0, and its image path is then cleared.
                Point2D location = new Point2D(0, 0);
                Size2D size = new Size2D(1, 1);
                Rectangle2D bounds = new Rectangle2D(location, size);
                this.Initialize(-1, String.Empty, NorthArrowStyleType.EightDirection, bounds, 0);
                this.ImageFile = String.Empty;
                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }
        /// <summary>
        /// UGNamespace.UGGeoDirection构造函数
        /// </summary>
        /// <param name="pDirection">UGNamespace.UGGeoDirection指针</param>
        /// <param name="cloneable">标记新对象是否可复制</param>
        internal GeoNorthArrow(UGNamespace.UGGeoDirection* pDirection, bool cloneable)
        {
            bool IsNormalReturn = false;
            try
            {
                // With cloneable true the wrapper gets its own native copy and the caller keeps
                // the pointer it passed; with false the wrapper adopts that pointer, so changes
                // made through either side are seen by the other.
                if (cloneable)
                {
                    this.m_pGeometry = ((UGNamespace.UGGeometry*)pDirection)->Clone();
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pDirection;
                }

                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }

        #endregion from 构造方法

        #region 属性
        /// <summary>
        /// 获取或设置风向玫瑰的风标式样。
        /// </summary>
        public NorthArrowStyleType StyleType
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native direction type comes back as an int; it is cast to the native enum
                // and then mapped to the public NorthArrowStyleType by Module1.
                return Module1.ToNorthArrowStyleType((UGNamespace.UGGeoDirection.DirectionType)(((UGNamespace.UGGeoDirection*)m_pGeometry)->GetDirectionType()));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Enum.IsDefined blocks integers cast to the enum that name no member, for example
                // (NorthArrowStyleType)999, before they reach Module1.ToUGDirectionType.
                if (!Enum.IsDefined(typeof(NorthArrowStyleType), value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(NorthArrowStyleType));
                }

                ((UGNamespace.UGGeoDirection*)m_pGeometry)->SetDirectionType((int)Module1.ToUGDirectionType(value));
            }
        }
        /// <summary>
        /// 获取或设置风向玫瑰绑定的地图 ID。
        /// </summary>
        public int BindingGeoMapID
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Unlike the other properties, the map ID is kept only in m_geoMapID; setting it
                // changes nothing in the native geometry and accepts any int, including -1.
                return m_geoMapID;
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                m_geoMapID = value;
            }
        }

        /// <summary>
        /// 获取或设置风标串绕几何中心旋转角度。
        /// </summary>
        public double Rotation
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Rotation has no range check; whatever angle is set is passed to the native
                // object unchanged.
                return ((UGNamespace.UGGeoDirection*)m_pGeometry)->GetRotateAngleValue();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                ((UGNamespace.UGGeoRect*)m_pGeometry)->SetRotateAngleValue(value);
            }
        }
        /// <summary>
        /// 获取或设置风向玫瑰的宽度。
        /// </summary>
        public double Width
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoRect*)m_pGeometry)->GetWidth();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Zero and negative widths are refused before reaching the native setter, so 0 or
                // -2.5 throws ArgumentException and the old width stays.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                ((UGNamespace.UGGeoRect*)m_pGeometry)->SetWidth(value);
            }
        }
        /// <summary>
        /// 获取或设置风向玫瑰的高度。
        /// </summary>
        public double Height
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoRect*)m_pGeometry)->GetHeight();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Height follows the same rule as Width: the value must be greater than zero.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                ((UGNamespace.UGGeoRect*)m_pGeometry)->SetHeight(value);
            }
        }

        /// <summary>
        /// 返回或设置几何对象的可视化风格。
        /// </summary>
        public override GeoStyle Style
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The wrapper is built once from the native style and cached in m_style, so
                // repeated reads return the same GeoStyle instance.
                if (m_style == null)
                {
                    m_style = GeoStyle.CreateUGCManagedInstance(((UGNamespace.UGGeoDirection*)m_pGeometry)->GetStyle());
                }
                return m_style;
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The setter keeps the cached wrapper and copies value into it through Reset,
                // reading Style first so the wrapper exists; references obtained earlier therefore
                // see the new values.
                Style.Reset(value);
            }
        }
        /// <summary>
        /// 获取或设置风的方向角。
        /// </summary>
        public double MeridianAngle
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Meridian and magnetic angles are passed straight to and from the native object
                // with no range check.
                return ((UGNamespace.UGGeoDirection*)m_pGeometry)->GetMeridianAngel();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                ((UGNamespace.UGGeoDirection*)m_pGeometry)->SetMeridianAngel(value);
            }
        }
        /// <summary>
        /// 获取或设置磁偏角。
        /// </summary>
        public double MagnetAngle
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoDirection*)m_pGeometry)->GetMagnetAngel();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                ((UGNamespace.UGGeoDirection*)m_pGeometry)->SetMagnetAngel(value);
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 根据当前的对象复制一个风向玫瑰对象。
        /// </summary>
        /// <returns>新复制得到的风向玫瑰对象。</returns>
        public override Geometry Clone()
        {
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Cloning goes through the constructor that takes a GeoNorthArrow, after the disposed
            // check above.
            return new GeoNorthArrow(this);
        }
        #endregion from 方法

        #region 字段
        /// <summary>
        /// Map ID bound to this arrow; it exists only on the managed side and is not read from the
        /// native geometry in this code.
        /// </summary>
        private int m_geoMapID;
        /// <summary>
        /// Cached Style wrapper; null until the Style getter first runs.
        /// </summary>
        private GeoStyle m_style=null;
        #endregion from 字段
    }
}
