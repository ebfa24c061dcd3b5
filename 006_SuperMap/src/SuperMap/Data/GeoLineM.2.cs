namespace SuperMap.Data
{
    public partial class GeoLineM
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoLineM(GeoLineM geoLineM) : this((UGC.UGGeoLineM*)Geometry.HandleOf(geoLineM, "geoLineM"), true)
        {
        }
    }
}
