namespace SuperMap.Data
{
    public partial class GeoLegend
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoLegend(GeoLegend geoLegend) : this((UGC.UGGeoLegend*)Geometry.HandleOf(geoLegend, "geoLegend"), true)
        {
        }
    }
}
