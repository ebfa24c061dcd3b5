namespace SuperMap.Data
{
    public partial class GeoMapGrid
    {
        private static unsafe UGC.UGGeometry* Clone(UGC.UGGeometry* pGeometry)
        {
            // A thin static wrapper over the engine clone of the given native geometry.
            return UGC.UGGeometry.Clone(pGeometry);
        }

        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoMapGrid(GeoMapGrid geoMapGrid) : this((UGC.UGGeoMapMargin*)Geometry.HandleOf(geoMapGrid, "geoMapGrid"), true)
        {
        }
    }
}
