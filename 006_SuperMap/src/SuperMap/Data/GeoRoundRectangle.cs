/*
 * Wraps a native round rectangle: a rectangle whose corners are quarter elliptical arcs with an x
 * and a y radius, turned by a rotation about its center. The public constructors validate their
 * arguments and pass them to Initial, while the internal constructor wraps or clones an existing
 * native object. Each constructor sets isSuccess only after its last step and otherwise disposes
 * the base in finally, so a failed construction leaves no live half-built object. Width, height,
 * radii and rotation are not cached: every getter and setter checks the handle and then goes
 * straight to the native object.
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 表示圆角矩形，即一种特殊的矩形。
    /// </summary>
    public partial class GeoRoundRectangle : Geometry
    {
        //GeoRoundRectangle 将一个矩形的边用 1/4  的椭圆弧进行连接处理，弧长 4 段。

        /// <summary>
        /// 通过实例化一个矩形以及矩形连接处理处的两个半径长度来创建圆角矩形对象。
        /// </summary>
        /// <param name="rectangle">圆角矩形的外接矩形</param>
        /// <param name="radiusX">圆角矩形连接处理处的椭圆弧相应的长轴半径，圆角矩形连接处理处为象限的1/4个椭圆弧</param>
        /// <param name="radiusY">圆角矩形连接处理处的椭圆弧相应的短轴半径</param>
        /// <param name="rotation">圆角矩形绕中点的自定义旋转角度，旋转角度为逆时针方向计算</param>
        public GeoRoundRectangle(Rectangle2D rectangle, double radiusX, double radiusY, double rotation)
            : base()
        {
            // Both radii may be zero but not negative; the rectangle itself is not validated here,
            // so its size is passed on as given.
            bool isSuccess = false;
            try
            {
                if (radiusX < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "radiusX");
                }
                if (radiusY < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "radiusY");
                }
                // This Initial overload takes the radii before the rotation, while the
                // center-based constructor calls an overload that takes the rotation first. All of
                // these are doubles, so swapping them still compiles but builds a different shape.
                Initial(rectangle, radiusX, radiusY, rotation);
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 通过实例化一个中心点、矩形的宽度、高度以及连接处处的两个半径长度来创建圆角矩形对象。
        /// </summary>
        /// <param name="center">圆角矩形的中心点</param>
        /// <param name="width">外接矩形的宽度</param>
        /// <param name="height">外接矩形的高度</param>
        /// <param name="radiusX">圆角矩形连接处理处的椭圆弧相应的长轴半径，圆角矩形连接处理处为象限的1/4个椭圆弧</param>
        /// <param name="radiusY">圆角矩形连接处理处的椭圆弧相应的短轴半径</param>
        /// <param name="rotation">圆角矩形绕中点的自定义旋转角度，旋转角度为逆时针方向计算</param>
        public GeoRoundRectangle(Point2D center, double width, double height, double radiusX, double radiusY, double rotation)
            : base()
        {
            bool isSuccess = false;
            try
            {
                // Width and height must be strictly positive, unlike the radii, which accept zero;
                // for example, width 0 with height 5 throws on width before height is checked.
                if (width <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.WidthMustBePlus), "width");
                }
                if (height <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.HeightMustBePlus), "height");
                }
                if (radiusX < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "radiusX");
                }
                if (radiusY < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "radiusY");
                }
                // Width and height are packed into a Size2D for Initial, whose argument order here
                // is center, size, rotation, radiusX, radiusY.
                Size2D size = new Size2D(width,height);
                Initial(center,size,rotation, radiusX, radiusY);
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 创建默认的圆角矩形，外接矩形的宽度为 1，高度为 1，角的横轴半径为 0.25，纵轴半径为 0.25。
        /// </summary>
        public GeoRoundRectangle()
            : base()
        {
            bool isSuccess = false;
            try
            {
                // The default shape is 1 by 1, centered at the origin and unrotated, with 0.25
                // radii on both axes, which is a quarter of each side.
                Size2D size = new Size2D(1,1);
                Point2D center = new Point2D(0,0);
                Initial(center,size, 0.0, 0.25, 0.25);
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// With cloneable true the instance holds its own native copy; with false it wraps the
        /// caller's pointer, so both sides work on the same native rectangle.
        /// </summary>
        internal unsafe GeoRoundRectangle(UGC.UGGeoRectRound* pUGGeoRectRound, [MarshalAs(UnmanagedType.I1)]bool cloneable)
            : base()
        {
            bool isSuccess = false;
            try
            {
                if (cloneable)
                {
                    m_pGeometry = MarshalUGCEntity.UGC_Clone((UGC.UGGeometry*)pUGGeoRectRound);
                    // isSuccess has to be set before the early return, because the finally block
                    // runs on return and would otherwise dispose the freshly cloned object.
                    isSuccess = true;
                    return;
                }
                // Non-cloning path: the pointer is stored as is, and no validation of its width,
                // height or radii takes place.
                m_pGeometry = (UGC.UGGeometry*)pUGGeoRectRound;
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 外接矩形的宽度。
        /// </summary>
        public unsafe double Width
        {
            get
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read from the native object on every call, so it reflects changes made by any
                // code holding the same native rectangle.
                return MarshalUGCEntity.UGC_GetRectRoundWidth((UGC.UGGeoRectRound*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero and negative widths throw ArgumentException; any positive value goes to the
                // native object unchanged, with no comparison against the corner radii.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.WidthMustBePlus), "value");
                }
                MarshalUGCEntity.UGC_SetRectRoundWidth((UGC.UGGeoRectRound*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 外接矩形的高度。
        /// </summary>
        public unsafe double Height
        {
            get
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return MarshalUGCEntity.UGC_GetRectRoundHeight((UGC.UGGeoRectRound*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same rule as Width: the height must be strictly positive, and it is not compared
                // with RadiusY.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.HeightMustBePlus), "value");
                }
                MarshalUGCEntity.UGC_SetRectRoundHeight((UGC.UGGeoRectRound*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 连接处理处的椭圆弧相应的长轴半径。
        /// </summary>
        public unsafe double RadiusX
        {
            get
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return MarshalUGCEntity.UGC_GetRadiusX((UGC.UGGeoRectRound*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero is accepted for a radius and only negative values throw; the value is not
                // compared with Width or Height before it is stored.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                MarshalUGCEntity.UGC_SetRadiusX((UGC.UGGeoRectRound*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 连接处理处的椭圆弧相应的短轴半径。
        /// </summary>
        public unsafe double RadiusY
        {
            get
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return MarshalUGCEntity.UGC_GetRadiusY((UGC.UGGeoRectRound*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same rule as RadiusX: only negative values are rejected, and zero passes through
                // to the native object.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                MarshalUGCEntity.UGC_SetRadiusY((UGC.UGGeoRectRound*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 几何对象的旋转角度。
        /// </summary>
        public unsafe double Rotation
        {
            get
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return MarshalUGCEntity.UGC_GetRoundRectRotation((UGC.UGGeoRectRound*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Rotation is passed through without range checks, so values outside 0 to 360
                // reach the native object as given.
                MarshalUGCEntity.UGC_SetRoundRectRotation((UGC.UGGeoRectRound*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 由当前的几何对象转换成一个线对象。
        /// </summary>
        /// <param name="segmentCountOfRoundConner">转换时圆角边界离散成点的个数，与之前的边界点一起构成整体的边界点个数</param>
        /// <returns>转换后的线对象</returns>
        public unsafe GeoLine ConvertToLine(int segmentCountOfRoundConner)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // At least two points per rounded corner are required; 0, 1 or a negative count throws
            // ArgumentException before ToLine runs.
            if (segmentCountOfRoundConner < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCountOfRoundConner");
            }
            return ToLine(segmentCountOfRoundConner);
        }
        
        /// <summary>
        /// 由当前的几何对象转换成一个面对象。
        /// </summary>
        /// <param name="segmentCountOfRoundConner">转换时圆角边界离散成点的个数，与之前的边界点一起构成整体的边界点个数</param>
        /// <returns>转换后的面对象</returns>
        public unsafe GeoRegion ConvertToRegion(int segmentCountOfRoundConner)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (segmentCountOfRoundConner < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCountOfRoundConner");
            }
            // Uses the same per-corner count and lower bound as ConvertToLine, checked before
            // ToRegion runs.
            return ToRegion(segmentCountOfRoundConner);
        }

        /// <summary>
        /// 复制几何对象。
        /// <para>几何对象实现了 Clone 方法，该方法可以用来复制对象。复制得到的几何对象与原始几何对象相同，并且断开与数据集的关系。</para>
        /// <para>比如，几何对象并不会被加入到一个目标数据集中。如果需要将其插入指定的数据集中，可调用 Append 方法。</para>
        /// </summary>
        /// <returns>返回复制成功的圆角矩形对象</returns>
        public override unsafe Geometry Clone()
        {
            // The disposal check comes first, so a disposed rectangle throws
            // ObjectDisposedException instead of reaching the copy constructor.
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoRoundRectangle(this);
        }
    }
}
