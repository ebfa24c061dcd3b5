/*
 * Wraps a native point geometry held in the inherited m_pGeometry pointer and exposes its two
 * coordinates. Every accessor and method first checks that pointer and throws
 * ObjectDisposedException once it is null, then reads or writes through the UGC.UGGeoPoint native
 * calls. Emptiness is stored in the coordinates themselves. The parameterless constructor and
 * SetEmpty put double.MinValue into both X and Y, and IsEmpty tests for that pair. The public
 * constructors create a new native point through Initial, while the internal one either clones an
 * existing native point or adopts it directly.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    /// 点几何对象。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 点对象是指在GIS数据中由一点表示的目标地物对象。
    /// </para>
    /// <para>
    /// 在显示时，其边缘线和内部填充样式由对象所对应的风格（GeoStyle）进行控制。
    /// </para>
    /// <para>
    /// 在其风格 GeoStyle 中所使用的颜色对象为点对象的内部填充颜色。
    /// </para>
    /// <para>点对象可单独保存为一个点Shape文件，也可与其他几何对象一起保存。可将数据集类型设为点数据集，并保存各个点对象。</para>
    /// </remarks>
    public partial class GeoPoint : Geometry
    {
        /// <summary>
        /// 获取或设置点对象的横坐标。
        /// </summary>
        public unsafe double X
        {
            get
            {
                // The base field is typed as a general UGGeometry, so it is cast to UGGeoPoint for
                // the native getter; the cast assumes the wrapped native object is a point.
                UGGeometry* ptrCurrentGeometry = this.m_pGeometry;
                if (ptrCurrentGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPoint", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoPoint.UGGetX((UGC.UGGeoPoint*)ptrCurrentGeometry);
            }
            set
            {
                // The setter writes straight into the native object. Any other wrapper holding the
                // same pointer, such as one built by the non-cloning internal constructor, sees
                // the new X at once.
                UGGeometry* ptrCurrentGeometry = this.m_pGeometry;
                if (ptrCurrentGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPoint", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoPoint.UGSetX((UGC.UGGeoPoint*)ptrCurrentGeometry, value);
            }
        }

        /// <summary>
        /// 获取或设置点对象的纵坐标。
        /// </summary>
        public unsafe double Y
        {
            get
            {
                // Same disposal check and point cast as X, applied to the Y coordinate.
                UGGeometry* ptrCurrentGeometry = this.m_pGeometry;
                if (ptrCurrentGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPoint", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoPoint.UGGetY((UGC.UGGeoPoint*)ptrCurrentGeometry);
            }
            set
            {
                // Writes Y into the native point with no range check, so double.MinValue is
                // accepted here like any other value.
                UGGeometry* ptrCurrentGeometry = this.m_pGeometry;
                if (ptrCurrentGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPoint", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoPoint.UGSetY((UGC.UGGeoPoint*)ptrCurrentGeometry, value);
            }
        }

        /// <summary>
        /// <para>判断该对象是否为空。</para>
        /// </summary>
        public override unsafe bool IsEmpty
        {
            // Empty means both coordinates equal double.MinValue within the environment's zero
            // tolerance: each coordinate minus double.MinValue is passed to Toolkit.IsZero. For a
            // default point the difference is 0 and the result is true; for X = 3.5 the difference
            // is about 1.8e308 and the result is false. The bool is marshalled as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // 检查是否已释放
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPoint", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // 对空的判断
                return (Toolkit.IsZero(this.X - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision) &&
                    Toolkit.IsZero(this.Y - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision));
            }
        }

        /// <summary>
        /// 以指定的点生成一点几何对象。
        /// </summary>
        /// <param name="point">几何对象的一点。</param>
        public GeoPoint(Point2D point)
        {
            // bSuccess stays false if Initial throws, so the finally block releases whatever the
            // failed construction allocated before the exception propagates.
            bool bSuccess = false;
            try
            {
                this.Initial(point.X, point.Y);
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    // 资源回收
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 以指定的点生成一个点几何对象。
        /// </summary>
        /// <param name="x">几何对象中某一点的横坐标。</param>
        /// <param name="y">几何对象中某一点的纵坐标。</param>
        public GeoPoint(double x, double y)
        {
            bool bSuccess = false;
            try
            {
                // Same guarded initialization as the Point2D constructor, taking the coordinates
                // directly.
                this.Initial(x, y);
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    // 资源回收
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 默认的点几何对象构造函数。
        /// </summary>
        public GeoPoint()
        {
            bool bSuccess = false;
            try
            {
                // Storing double.MinValue in both coordinates makes a newly built default point
                // report IsEmpty as true.
                this.Initial(double.MinValue, double.MinValue);
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    // 资源回收
                    this.Dispose(true);
                }
            }

        }

        internal unsafe GeoPoint(UGC.UGGeoPoint* pGeoPoint, [MarshalAs(UnmanagedType.U1)]bool cloneable)
        {
            bool bSuccess = false;

            try
            {
                // With cloneable true the wrapper gets its own native copy, so later edits do not
                // reach the caller's object. bSuccess is set before the early return so that the
                // finally block does not dispose the clone.
                if (cloneable)
                {
                    this.m_pGeometry = Toolkit.UGCloneGeometry((UGC.UGGeometry*)pGeoPoint);
                    bSuccess = true;
                    return;
                }
                // Otherwise the given native pointer is adopted as it is, and this wrapper and its
                // source then refer to the same native point.
                this.m_pGeometry = (UGC.UGGeometry*)pGeoPoint;
                bSuccess = true;
            }
            finally
            {
                // Here only a throwing clone call leaves bSuccess false.
                if (!bSuccess)
                {
                    // 资源回收
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 克隆当前几何对象。
        /// </summary>
        /// <returns>返回当前几何对象的克隆。</returns>
        public override unsafe Geometry Clone()
        {
            // 检查是否已释放
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoPoint", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // After the disposal check, the copy is made by passing this instance to a GeoPoint
            // constructor.
            return new GeoPoint(this);
        }

        ///<summary>
        ///将当前的点对象置空，即将横坐标和纵坐标都置为double.MinValue。
        ///</summary>
        public override unsafe void SetEmpty()
        {
            // 检查是否已释放
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoPoint", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Goes through the X and Y setters, which repeat the disposal check and write the
            // double.MinValue marker to the native point; IsEmpty returns true afterwards.
            this.X = double.MinValue;
            this.Y = double.MinValue;
        }
    }
}
