/*
 * Wraps a native elliptic arc so managed code can read and edit its axes and rotation, and read
 * its start and sweep angles. The constructor either clones the native object or adopts the given
 * pointer. It then normalizes the angles and caches start and sweep in managed fields. StartAngle
 * and SweepAngle return only those cached values, while axes and rotation go straight to native
 * getters and setters. Every member first checks that the native pointer is still set and throws
 * ObjectDisposedException otherwise. FindPointOnArc combines the cached angles with the native
 * axes, rotation and Center to compute a point from the ellipse's polar equation.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// 椭圆弧对象是由一个椭圆上的一段圆弧构成的几何对象。
    /// </summary>
    /// <remarks> 
    /// <para> 椭圆弧由一个椭圆的一段圆弧构成，它能够以椭圆中心点、半长轴长度、半短轴长度、起始角度、
    /// 扫过角度、椭圆的旋转角度六个要素来定义（椭圆的轴线必须平行于 X 轴和 Y 轴）。 </para>
    /// <para> 椭圆的旋转角是指椭圆旋转之后长轴与正 X 轴的夹角，椭圆旋转时以圆心为基准。如图3-1 所示，按照图
    /// 中的描述，椭圆的旋转角就是 2. </para>
    /// <para> <img src="jh_31.jpg"/><br />
    /// 图3-1 椭圆弧图例 </para>
    /// </remarks>
    [SerializableAttribute]
    public partial class GeoEllipticArc : Geometry
    {
        /// <summary>
        /// Start angle in degrees, normalized in the constructor and returned by StartAngle.
        /// Nothing in this class changes it afterwards, so it stays equal to the start angle the
        /// constructor writes back to native.
        /// </summary>
        private double m_startAngle;
        /// <summary>
        /// Sweep in degrees, derived in the constructor as the native end angle minus the
        /// normalized start, then normalized itself.
        /// </summary>
        private double m_sweepAngle;

        //
        // 摘要:
        ///     指定是否保留原地理几何对象的构造器。
        // 参数:
        ///   pellipticArc:
        ///     要封装的椭圆弧地理几何对象指针。
        ///
        ///   cloneable:
        ///     指定是否保留原地理几何对象的保留性标识，它的默认值为 true。
        internal unsafe GeoEllipticArc(UGC.UGGeoEllipticArc* pellipticArc, bool cloneable)
        {
            // Stays false until construction finishes. If any native call throws first, the
            // finally block runs base.Dispose(true) on the half-built object.
            bool flag2 = false;
            try
            {
                // With cloneable true the wrapper owns a fresh native copy. Otherwise it wraps the
                // caller's pointer directly, so edits made through this object change the caller's
                // arc.
                if (cloneable)
                {
                    m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pellipticArc);
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pellipticArc;
                }
                // Start is read and adjusted first because the sweep on the next line is measured
                // from the adjusted start, not the raw native one.
                m_startAngle = Toolkit.AdjustAngleWithinRange(UGC.UGGeoEllipticArc.GetStartAngle((UGC.UGGeoEllipticArc*)m_pGeometry));
                m_sweepAngle = Toolkit.AdjustAngleWithinRange(UGC.UGGeoEllipticArc.GetEndAngle((UGC.UGGeoEllipticArc*)m_pGeometry) - m_startAngle);
                // Writing start and end back makes the native arc agree with the cached fields.
                // The end is rebuilt as the adjusted start plus the sweep, then adjusted once
                // more.
                UGC.UGGeoEllipticArc.SetStartAngle((UGC.UGGeoEllipticArc*)m_pGeometry, m_startAngle);
                UGC.UGGeoEllipticArc.SetEndAngle((UGC.UGGeoEllipticArc*)m_pGeometry, Toolkit.AdjustAngleWithinRange(m_sweepAngle + m_startAngle));
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 椭圆弧的半长轴长度。
        /// </summary>
        /// <remarks>半长轴长度必须大于 0，默认值为 0。</remarks>
        /// <exception cref="System.ArgumentException">
        /// 编辑值小于等于 0。
        /// </exception>
        /// <exception cref="System.ObjectDisposedException">
        /// 对象已经释放。
        /// </exception>
        public unsafe double SemimajorAxis
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipticArc.GetSemimajorAxis((UGC.UGGeoEllipticArc*)m_pGeometry);
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero is rejected as well as negatives; SemiminorAxis applies the same rule.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "value");
                }
                UGC.UGGeoEllipticArc.SetSemimajorAxis((UGC.UGGeoEllipticArc*)m_pGeometry, value);
            }
        }

        /// <summary>
        /// 半短轴的长度。
        /// </summary>
        /// <remarks>半短轴的长度必须大于 0（椭圆不能退化为线段），默认值为 0。</remarks> 
        /// <exception cref="System.ArgumentException">半短轴长度小于等于 0 时。</exception>
        /// <exception cref="System.ObjectDisposedException">椭圆弧对象已经被析构。</exception>
        public unsafe double SemiminorAxis
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipticArc.GetSemiminorAxis((UGC.UGGeoEllipticArc*)m_pGeometry);
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "value");
                }
                UGC.UGGeoEllipticArc.SetSemiminorAxis((UGC.UGGeoEllipticArc*)m_pGeometry, value);
            }
        }

        /// <summary>
        /// 椭圆弧的起始角，该属性表示椭圆弧的起始角，单位为度，取值范围为 [-360.0, 360.0]。
        /// </summary>
        /// <remarks>
        /// <para> 起始角是从椭圆弧的起始点到椭圆弧的圆心之间的线与 X 轴之间的夹角。若起始角为 0，则表示
        /// 椭圆弧的起始点和椭圆弧的圆心同处 X 轴的正方向上；若起始角为 -180 度或 180 度，则表示椭圆弧的
        /// 起始点和椭圆弧的圆心同处 X 轴的负方向上。 </para>
        /// <para> 起始角不能设置，只能在构建对象时指定其值。 </para>
        /// </remarks>
        public unsafe double StartAngle
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the cached field rather than a native read, so it reflects the value
                // fixed in the constructor.
                return m_startAngle;
            }
        }

        /// <summary>
        /// 获取椭圆弧的扫过角度，单位为度。
        /// </summary>
        /// <remarks>
        /// <para>扫过角度为正时是顺时针方向旋转，扫过角度为负时是逆时针方向旋转，扫过角度不能为 0，绝对值
        /// 允许的最大值为 360 度。例如：当扫过角度= 60度时表示椭圆弧是顺时针方向旋转的，且扫过角度为，
        /// 即椭圆弧上从起始点到终止点扫过的角度为 60 度；当扫过角度=-120度时表示椭圆弧是逆时针方向旋
        /// 转的，且椭圆弧上从起始点到终止点扫过的角度为 120 度，即扫过角度为。</para>
        /// <para>扫过角度不能设置，只能在构建对象时指定其值。</para>
        /// </remarks>
        public unsafe double SweepAngle
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_sweepAngle;
            }
        }

        /// <summary>
        /// 椭圆绕其几何中心的旋转角。
        /// </summary>
        /// <remarks> 
        /// <para> 椭圆的长轴与短轴不一定要平行 X 轴和 Y 轴，当其不是这种状态时，旋转角是椭圆长轴与 X 
        /// 轴正方向之间的夹角，椭圆按顺时针方向旋转；正值说明椭圆顺时针方向旋转，负值说明椭圆逆时针方向旋
        /// 转，没有旋转角或者在一个垂直或水平椭圆的情况下，其值都默认为 0。 </para>
        /// <para> 由于没有旋转角或旋转角度为 0 时表示椭圆的轴线平行于 X 轴和 Y 轴，这说明旋转角实际上是
        /// 指椭圆的轴线与 X 、 Y 轴的平行关系，因此可以认为旋转角的取值范围为 [0, 360)，但只旋转 180 度也
        /// 能表示这种平行关系。旋转角设置范围为 (-180, 180]。 </para>
        /// </remarks>
        public unsafe double Rotation
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipticArc.GetRotation((UGC.UGGeoEllipticArc*)m_pGeometry);
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoEllipticArc.SetRotation((UGC.UGGeoEllipticArc*)m_pGeometry, value);
            }
        }

        /// <summary>
        /// 获取椭圆弧几何对象的克隆副本。
        /// </summary>
        /// <returns>椭圆弧几何对象的克隆副本。</returns>
        /// <exception cref="System.ObjectDisposedException">椭圆弧对象已经被析构。</exception>
        public override unsafe Geometry Clone()
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The copy is built from this instance after the disposed check.
            return new GeoEllipticArc(this);
        }

        /// <summary>
        /// 将椭圆弧转换为线对象。
        /// </summary>
        /// <param name="segmentCount">转化的线对象段数。</param>
        /// <returns>转化后的线对象。</returns>
        /// <exception cref="System.ObjectDisposedException">椭圆弧对象已经被析构。</exception>	
        /// <exception cref="System.ArgumentException">segmentCount &lt; 0。</exception>
        public unsafe GeoLine ConvertToLine(int segmentCount)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // A segment count of zero passes this check; only negative counts throw before the
            // work is passed to ToLine.
            if (segmentCount < 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "segmentCount");
            }
            return this.ToLine(segmentCount);
        }

        /// <summary>
        /// 通过圆心角查找椭圆弧上的某个点。
        /// </summary>        
        /// <param name="sweepAngle">圆心角，起始角和扫过角。</param>
        /// <returns>椭圆弧上的某个点。</returns>
        /// <exception cref="System.ObjectDisposedException">椭圆弧对象已经被析构。</exception>	
        /// <exception cref="System.ArgumentException">椭圆弧上不包括参数 sweepAngle 所代表的那个圆心角所对应点。</exception>
        public unsafe Point2D FindPointOnArc(double sweepAngle)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Reduces the input into [-360, 360] by whole turns. For example, 725 becomes 365 and
            // then 5, and -400 becomes -40.
            if (sweepAngle > 360.0)
            {
                do
                {
                    sweepAngle -= 360.0;
                }
                while (sweepAngle > 360.0);
            }
            if (sweepAngle < -360.0)
            {
                do
                {
                    sweepAngle += 360.0;
                }
                while (sweepAngle < -360.0);
            }
            // Exactly 360 or -360 is treated as 0, so a full turn maps to the arc's start point.
            if ((sweepAngle == 360.0) || (sweepAngle == -360.0))
            {
                sweepAngle = 0.0;
            }
            // Rejects inputs that run past the sweep in the arc's own direction. With SweepAngle
            // 60, an input of 90 throws and 30 passes; with SweepAngle -120, an input of -150
            // throws.
            if (((this.SweepAngle > 0.0) && (sweepAngle > this.SweepAngle)) || ((this.SweepAngle < 0.0) && (sweepAngle < this.SweepAngle)))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.PointIsNotOnTheArc), "sweepAngle");
            }
            // The point's angle is the start angle plus the input, converted to radians by
            // multiplying by π/180.
            double num = (this.StartAngle + sweepAngle) * 0.017453292519943295;
            double num2 = Math.Cos(num);
            double num3 = Math.Sin(num);
            // Polar form of an axis-aligned ellipse centered at the origin: r = a·b / sqrt(b²cos²θ
            // + a²sin²θ), with x = r·cosθ and y = r·sinθ. For a = 2, b = 1 and θ = 0 this gives
            // (2, 0); for θ = 90° it gives (0, 1).
            double x = ((this.SemimajorAxis * this.SemiminorAxis) * num2) / Math.Sqrt(((this.SemiminorAxis * this.SemiminorAxis) * num2) * num2 + ((this.SemimajorAxis * this.SemimajorAxis) * num3) * num3);
            double y = ((this.SemimajorAxis * this.SemiminorAxis) * num3) / Math.Sqrt(((this.SemiminorAxis * this.SemiminorAxis) * num2) * num2 + ((this.SemimajorAxis * this.SemimajorAxis) * num3) * num3);
            // A Rotation of 0 or 360 skips the rotation step; any other value rotates (x, y) about
            // the center.
            if ((this.Rotation != 0.0) && (this.Rotation != 360.0))
            {
                // Standard 2D rotation by Rotation degrees: (x·cos − y·sin, y·cos + x·sin).
                // Rotating (2, 0) by 90° gives (0, 2) before Center is added.
                double d = this.Rotation * 0.017453292519943295;
                double num6 = Math.Cos(d);
                double num7 = Math.Sin(d);
                return new Point2D(this.Center.X + ((num6 * x) - (num7 * y)), this.Center.Y + ((num6 * y) + (num7 * x)));
            }
            // Without rotation, the point is just the offset added to Center.
            return new Point2D(this.Center.X + x, this.Center.Y + y);
        }

    }
}
