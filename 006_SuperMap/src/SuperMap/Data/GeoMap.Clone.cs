namespace SuperMap.Data
{
    public partial class GeoMap
    {
        /// <summary>
        /// 根据给定的地图几何对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoMap(GeoMap geoMap) : this((UGC.UGGeoMap*)Geometry.HandleOf(geoMap, "geoMap"), true)
        {
        }

        /// <summary>
        /// 克隆地图几何对象。
        /// </summary>
        public override Geometry Clone()
        {
            // Goes through the copy constructor, so the clone is independent of this map.
            return new GeoMap(this);
        }
    }
}
