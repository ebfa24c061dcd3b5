namespace SuperMap.Data
{
    public partial class GeoRectangle
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoRectangle(GeoRectangle geoRectangle) : this((UGC.UGGeoRect*)Geometry.HandleOf(geoRectangle, "geoRectangle"), true)
        {
        }
    }
}
