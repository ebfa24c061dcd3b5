namespace SuperMap.Data
{
    public partial class GeoNorthArrow
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoNorthArrow(GeoNorthArrow geoNorthArrow) : this((UGC.UGGeoDirection*)Geometry.HandleOf(geoNorthArrow, "geoNorthArrow"), true)
        {
        }
    }
}
