namespace SuperMap.Data
{
    public partial class GeoRoundRectangle
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoRoundRectangle(GeoRoundRectangle geoRoundRectangle) : this((UGC.UGGeoRectRound*)Geometry.HandleOf(geoRoundRectangle, "geoRoundRectangle"), true)
        {
        }
    }
}
