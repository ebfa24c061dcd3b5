namespace SuperMap.Data
{
    public partial class GeoMapScale
    {
        private static unsafe UGC.UGGeometry* Clone(UGC.UGGeometry* pGeometry)
        {
            // A thin static wrapper over the engine clone of the given native geometry.
            return UGC.UGGeometry.Clone(pGeometry);
        }

        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoMapScale(GeoMapScale geoMapScale) : this((UGC.UGGeoScale*)Geometry.HandleOf(geoMapScale, "geoMapScale"), true)
        {
        }

        /// <summary>
        /// 克隆比例尺对象。
        /// </summary>
        public override Geometry Clone()
        {
            // Goes through the copy constructor, so the clone is independent of this scale bar.
            return new GeoMapScale(this);
        }
    }
}
