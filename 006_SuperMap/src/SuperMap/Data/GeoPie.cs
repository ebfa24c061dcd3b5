/*
 * Wraps a native pie geometry (an elliptical sector with two axes, a rotation and a start and
 * sweep angle) and keeps its start and sweep angles in managed fields. The internal constructor
 * and FromXML both read the native start and end angles and normalize their difference into the
 * sweep. They then write the end angle back as start plus sweep, so the native end angle and the
 * two cached values agree. StartAngle and SweepAngle return only the cached values and have no
 * setters, while the axes and rotation are read and written on the native object at each access.
 * Every member checks the native handle first and throws ObjectDisposedException once it is null.
 */
using System;
using System.Data;
using System.Text ;
using System.Runtime.InteropServices ;
using System.Runtime.ExceptionServices ;

namespace SuperMap.Data
{
    /// <summary>
    /// 表示饼状对象。
    /// <para>该类型有一个中心点以及在射线方向上的一个宽度值，一个起始角度和一个扫描角度。</para>
    /// </summary>
    public partial class GeoPie : Geometry
    {

        /// <summary>
        /// Cached start angle in degrees, filled from the native object by the internal constructor
        /// and FromXML; StartAngle returns it without calling into native code.
        /// </summary>
        double m_startAngle;
        /// <summary>
        /// Cached sweep in degrees: the normalized difference between the native end and start
        /// angles, computed at the same points as the start angle.
        /// </summary>
        double m_sweepAngle;
        /// <summary>
        /// With cloneable true the instance gets its own native copy of the pie; with false it
        /// wraps the given pointer itself, so changes made through this object reach that same
        /// native pie.
        /// </summary>
        internal unsafe GeoPie(UGC.UGGeoPie* pUGGeoPie, [MarshalAs(UnmanagedType.I1)]bool cloneable)
            : base()
        {
            // Set only after every native call has succeeded; if any step throws, the finally
            // block disposes the partly built instance.
            bool isSuccess = false;
            try
            {
                if (cloneable)
                {
                    m_pGeometry = MarshalUGCEntity.UGC_Clone((UGC.UGGeometry*)pUGGeoPie);
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pUGGeoPie;
                }
                m_startAngle = MarshalUGCEntity.UGC_GetPieStartAngle((UGC.UGGeoPie*)m_pGeometry);
                // The raw difference end minus start can be negative or beyond a full turn: for
                // start 300 and end 30 the value passed in is -270, and whatever normalized value
                // comes back becomes the sweep.
                double sweepAngle = Toolkit.AdjustAngleWithinRange(MarshalUGCEntity.UGC_GetPieEndAngle((UGC.UGGeoPie*)m_pGeometry) - m_startAngle);
                m_sweepAngle = sweepAngle;
                // Writes the end angle back so the native pie matches the cached pair; with start
                // 300 and sweep s the stored end is 300 + s, which can be larger than 360.
                MarshalUGCEntity.UGC_PutPieEndAngle((UGC.UGGeoPie*)m_pGeometry, (m_startAngle + sweepAngle));
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    // Construction did not finish, so the base disposal runs on the partly built
                    // instance before the exception leaves the constructor.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 椭圆的长轴半径。
        /// </summary>
        public unsafe double SemimajorAxis
        {
            get
            {
                // The handle is copied to a local once, so the null check and the native call use
                // the same pointer.
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return MarshalUGCEntity.UGC_GetSemimajorAxis((UGC.UGGeoPie*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero and negative radii both throw ArgumentException; any positive value is
                // passed to the native object unchanged.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MajorAxisMustBePlus), "value");
                }
                MarshalUGCEntity.UGC_PutSemimajorAxis((UGC.UGGeoPie*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 椭圆的短轴半径
        /// </summary>
        public unsafe double SemiminorAxis
        {
            get
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return MarshalUGCEntity.UGC_GetSemiminorAxis((UGC.UGGeoPie*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same rule as the semimajor axis: zero or a negative value throws before the
                // native object is touched.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                MarshalUGCEntity.UGC_PutSemiminorAxis((UGC.UGGeoPie*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 饼形的起始角度，单位为度。
        /// </summary>
        public unsafe double StartAngle
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the cached value, so it reflects the native start angle as of the last
                // constructor or FromXML call.
                return m_startAngle;
            }
        }

        /// <summary>
        /// 饼形的扫描角度，单位为度。
        /// <para>扫描角度被调整到0至360的范围内。</para> 
        /// </summary>
        public unsafe double SweepAngle
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the cached normalized sweep rather than asking the native object for its
                // end angle.
                return m_sweepAngle;
            }
        }

        /// <summary>
        /// 饼的旋转角度，单位为度。
        /// </summary>
        public unsafe double Rotation
        {
            get
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return MarshalUGCEntity.UGC_GetPieRotation((UGC.UGGeoPie*)pugGeometry_);
            }
            set
            {
                UGC.UGGeometry* pugGeometry_ = m_pGeometry;
                if (pugGeometry_ == null)
                {
                    throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Rotation goes to the native object as given, with no range check or
                // normalization.
                MarshalUGCEntity.UGC_SetPieRotation((UGC.UGGeoPie*)pugGeometry_, value);
            }
        }

        /// <summary>
        /// 由当前的饼状几何对象转换成一个线对象。
        /// </summary>
        /// <param name="segmentCount">转换时圆弧边界离散成点的个数</param>
        /// <returns>转换后的线对象</returns>
        public unsafe GeoLine ConvertToLine(int segmentCount)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // A count of 0, 1 or any negative value throws before conversion; 2 is the smallest
            // count accepted.
            if (segmentCount < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCount");
            }
            return ToLine(segmentCount);
        }

        /// <summary>
        /// 由当前的饼状几何对象转换成一个面对象。
        /// </summary>
        /// <param name="segmentCount">转换时圆弧边界离散成点的个数</param>
        /// <returns>转换后的面对象</returns>
        public unsafe GeoRegion ConvertToRegion(int segmentCount)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Same lower bound as ConvertToLine, checked before ToRegion runs.
            if (segmentCount < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCount");
            }
            return ToRegion(segmentCount);
        }

        /// <summary>
        /// 复制几何对象。
        /// </summary>
        /// <remarks>
        /// <para>几何对象实现了 Clone 方法，该方法可以用来复制对象。复制得到的几何对象与原始几何对象相同，并且断开与数据集的关系。</para>
        /// <para>比如，几何对象并不会被加入到一个目标数据集中。如果需要将其插入指定的数据集中，可调用 Append 方法。</para>
        /// </remarks>
        /// <returns>返回复制成功的饼状对象</returns>
        public override unsafe Geometry Clone()
        {
            // The disposal check comes first, so a disposed pie throws ObjectDisposedException
            // instead of reaching the copy constructor.
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoPie(this);
        }

        /// <summary>
        /// 导入 UTF-8 编码的以特定格式描述的地物信息。
        /// </summary>
        /// <remarks>
        /// 调用此函数后将会重新读取起始角度和扫描角度。
        /// </remarks>
        [return: MarshalAs(UnmanagedType.I1)]
        public override unsafe bool FromXML(string xml)
        {
            // The angles are re-read after the import whether or not it reported success. The end
            // angle is rewritten the same way as in the constructor, so StartAngle and SweepAngle
            // follow the imported shape.
            bool result = base.FromXML(xml);
            m_startAngle = MarshalUGCEntity.UGC_GetPieStartAngle((UGC.UGGeoPie*)m_pGeometry);
            double sweepAngle = Toolkit.AdjustAngleWithinRange(MarshalUGCEntity.UGC_GetPieEndAngle((UGC.UGGeoPie*)m_pGeometry) - m_startAngle);
            m_sweepAngle = sweepAngle;
            MarshalUGCEntity.UGC_PutPieEndAngle((UGC.UGGeoPie*)m_pGeometry, (m_startAngle + sweepAngle));
            return result;
        }
    }
}
