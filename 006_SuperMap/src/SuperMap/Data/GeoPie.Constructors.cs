namespace SuperMap.Data
{
    public partial class GeoPie
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoPie(GeoPie geoPie) : this((UGC.UGGeoPie*)Geometry.HandleOf(geoPie, "geoPie"), true)
        {
        }

        /// <summary>
        /// 获取或设置中心点。
        /// </summary>
        public unsafe Point2D Center
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Point2D.ToPoint2D(UGC.UGGeoPie.GetCenter((UGC.UGGeoPie*)this.m_pGeometry));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPie", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoPie.SetCenter((UGC.UGGeoPie*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y });
            }
        }

        /// <summary>
        /// 构造一个长短半轴均为 0 的扇形对象。
        /// </summary>
        public unsafe GeoPie() : this((UGC.UGGeoPie*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_PIE), false)
        {
        }

        /// <summary>
        /// 根据中心点、长半轴、短半轴、起始角、圆心角和旋转角度构造扇形对象。
        /// </summary>
        public unsafe GeoPie(Point2D center, double semimajorAxis, double semiminorAxis, double startAngle, double sweepAngle, double rotation) : this()
        {
            // this() has already created the native pie, so every setter here finds a live handle.
            this.Center = center;
            this.SemimajorAxis = semimajorAxis;
            this.SemiminorAxis = semiminorAxis;
            // The angles go straight to the native pie and are mirrored in m_startAngle and
            // m_sweepAngle. The two copies must be written together or they drift apart.
            UGC.UGGeoPie.SetStartAngle((UGC.UGGeoPie*)this.m_pGeometry, startAngle);
            UGC.UGGeoPie.SetSweepAngle((UGC.UGGeoPie*)this.m_pGeometry, sweepAngle);
            this.m_startAngle = startAngle;
            this.m_sweepAngle = sweepAngle;
            this.Rotation = rotation;
        }
    }
}
