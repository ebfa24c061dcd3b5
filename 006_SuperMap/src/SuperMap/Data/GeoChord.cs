namespace SuperMap.Data
{
    using System;

    /// <summary>
    /// 弓形几何对象类：椭圆弧与连接其两端的弦所围成的区域。
    /// </summary>
    public partial class GeoChord : Geometry
    {
        /// <summary>
        /// cloneable true gives this wrapper its own copy of the native chord; false adopts the
        /// given pointer.
        /// </summary>
        internal unsafe GeoChord(UGC.UGGeoChord* pUGGeoChord, bool cloneable)
        {
            base.m_pGeometry = cloneable ? UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoChord) : (UGC.UGGeometry*)pUGGeoChord;
        }

        /// <summary>构造一个空的弓形对象。</summary>
        public unsafe GeoChord() : this((UGC.UGGeoChord*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_PIE1), false)
        {
        }

        /// <summary>根据中心点、长半轴、短半轴、起始角、终止角（扫过的角度）和旋转角构造弓形对象。</summary>
        public unsafe GeoChord(Point2D center, double semimajorAxis, double semiminorAxis, double startAngle, double sweepAngle, double rotation) : this()
        {
            // No range checks: axes and angles go to the native chord exactly as given.
            UGC.UGGeoChord* pChord = ChordHandle;
            UGC.UGGeoChord.SetCenter(pChord, new NativeLayouts.OgdcPoint2D { x = center.X, y = center.Y });
            UGC.UGGeoChord.SetSemimajorAxis(pChord, semimajorAxis);
            UGC.UGGeoChord.SetSemiminorAxis(pChord, semiminorAxis);
            UGC.UGGeoChord.SetStartAngle(pChord, startAngle);
            UGC.UGGeoChord.SetSweepAngle(pChord, sweepAngle);
            UGC.UGGeoChord.SetRotation(pChord, rotation);
        }

        /// <summary>根据给定的弓形对象复制一个新的弓形对象。</summary>
        public unsafe GeoChord(GeoChord geoChord) : this((UGC.UGGeoChord*)Geometry.HandleOf(geoChord, "geoChord"), true)
        {
        }

        /// <summary>
        /// Shared guard for every native call, throwing once the geometry pointer is null.
        /// </summary>
        private unsafe UGC.UGGeoChord* ChordHandle
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoChord", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return (UGC.UGGeoChord*)this.m_pGeometry;
            }
        }

        public unsafe Point2D Center
        {
            get { return Point2D.ToPoint2D(UGC.UGGeoChord.GetCenter(ChordHandle)); }
        }

        public override Geometry Clone()
        {
            // Deep copy through the cloning constructor, so the clone and this object change
            // independently.
            return new GeoChord(this);
        }
    }
}
