/*
 * Wraps a native pie-cylinder geometry and keeps its start and sweep angles in managed fields. The
 * code treats the native sweep value as an end angle. On construction from a native pointer and
 * after FromXML, it derives the sweep as end minus start and normalizes both with
 * Toolkit.AdjustAngleWithinRange. It then writes start, and start plus sweep, back to the native
 * object. StartAngle and SweepAngle are read-only and return the cached values, while axis lengths
 * and height go straight to the native geometry and must be positive.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
namespace SuperMap.Data
{
    ///<summary>
    /// 扇形柱体三维对象类。
    ///</summary>
    public unsafe class GeoPieCylinder : Geometry3D
    {
        /// <summary>
        /// Cached start angle after normalization; set only by the constructors and FromXML.
        /// </summary>
        private double m_startAngle;
        /// <summary>
        /// Cached sweep angle, derived as the native end value minus the start and normalized; the
        /// native object does not hold it in this form.
        /// </summary>
        private double m_sweepAngle;
        #region 构造函数
        /// <summary>
        /// 由另一个扇形柱体对象构造一个新的扇形柱体对象。
        /// </summary>
        /// <param name="geoPieCylinder">扇形柱体对象</param>
        public GeoPieCylinder(GeoPieCylinder geoPieCylinder)
        {
            bool IsNormalReturn = false;
            try
            {
                if (geoPieCylinder.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("geoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Cloning gives the new object its own native geometry.
                m_pGeometry = geoPieCylinder.m_pGeometry->Clone();
                // The cached angles are copied alongside the native clone, so the copy does not
                // derive them again.
                this.m_startAngle = geoPieCylinder.m_startAngle;
                this.m_sweepAngle = geoPieCylinder.m_sweepAngle;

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
        /// UGNamespace.UGGeoPieCylinder 构造函数
        /// </summary>
        /// <param name="pGeoPieCylinder">UGNamespace.UGGeoPieCylinder指针</param>
        /// <param name="cloneable">标记新对象是否可复制</param>
        internal GeoPieCylinder(UGNamespace.UGGeoPieCylinder* pGeoPieCylinder, bool cloneable)
        {
            bool IsNormalReturn = false;
            try
            {
                // cloneable true copies the native cylinder; false adopts the pointer, and the
                // angle write-back below then also changes the caller's native object.
                if (cloneable)
                {
                    this.m_pGeometry = ((UGNamespace.UGGeometry*)pGeoPieCylinder)->Clone();
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pGeoPieCylinder;
                }

                //获取扇形的起始角度和偏转角度
                m_startAngle = Toolkit.AdjustAngleWithinRange(((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->GetStartAngle());
                // Example: if the native start is 30 and its sweep value is 120, the sweep becomes
                // 120 - 30 = 90 before normalization, and the write-back below stores 30 and 90 +
                // 30 = 120 again, assuming normalization leaves those values unchanged.
                m_sweepAngle = Toolkit.AdjustAngleWithinRange(((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->GetSweepAngle() - m_startAngle);
                // 由于圆柱二维转三维时，确定不了其偏转角度，所以需要在此重新设置偏转角度
                ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->SetStartAngle(m_startAngle);
                ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->SetSweepAngle(Toolkit.AdjustAngleWithinRange(this.m_sweepAngle + this.m_startAngle));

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
        #endregion

        #region 属性
        /// <summary>
        /// 返回或设置扇形柱体对象的长轴长度。
        /// </summary>
        public double SemimajorAxis
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->GetSemimajorAxis();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Zero and negative lengths are refused, so -1 throws ArgumentException before the
                // native setter runs.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->SetSemimajorAxis(value);
            }
        }
        /// <summary>
        /// 返回或设置扇形柱体对象的短轴长度。
        /// </summary>
        public double SemiminorAxis
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->GetSemiminorAxis();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Same rule as the major axis: the value must be greater than zero.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->SetSemiminorAxis(value);
            }
        }
        /// <summary>
        /// 获取扇形柱体对象的起始角度。
        /// </summary>
        public double StartAngle
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the cached field, not a fresh native read, so it reflects the last
                // constructor or FromXML pass.
                return this.m_startAngle;
            }
        }
        /// <summary>
        /// 获取扇形柱体对象的偏转角度。
        /// </summary>
        public double SweepAngle
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Also cached; the native object holds start plus sweep instead.
                return this.m_sweepAngle;
            }
        }
        /// <summary>
        /// 返回或设置扇形柱体对象的高度。
        /// </summary>
        public double Height
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->GetHeight();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Height too must be greater than zero.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->SetHeight(value);
            }
        }

        #endregion
        #region 方法
        /// <summary>
        /// 根据当前扇形柱体对象复制一个完全相同的扇形柱体对象。
        /// </summary>
        /// <returns>新复制的扇形柱体对象。</returns>
        public override Geometry Clone()
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoPieCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Clone goes through the copy constructor, which copies the cached angles together
            // with the native geometry.
            return new GeoPieCylinder(this);
        }
        /// <summary>
        /// 将一个符合指定规范的 XML 字符串反序列化为对象。
        /// </summary>
        /// <param name="xml">要反序列化的 XML 字符串。</param>
        /// <returns>操作是否成功。</returns>
        public override bool FromXML(string xml)
        {
            // base.FromXML replaces the native content, so the cached angles must be derived again
            // below.
            bool isSucceed = base.FromXML(xml);

            //由于圆柱二维转三维时，确定不了其偏转角度，所以需要在XML转换之后重新获取其偏转角度
            m_startAngle = Toolkit.AdjustAngleWithinRange(((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->GetStartAngle());
            m_sweepAngle = Toolkit.AdjustAngleWithinRange(((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->GetSweepAngle() - m_startAngle);
            ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->SetStartAngle(this.m_startAngle);
            ((UGNamespace.UGGeoPieCylinder*)m_pGeometry)->SetSweepAngle(Toolkit.AdjustAngleWithinRange(this.m_sweepAngle + this.m_startAngle));

            // The angle refresh runs whether or not deserialization succeeded; only the base
            // result is returned.
            return isSucceed;
        }
        #endregion
    }
}
