namespace SuperMap.Data
{
    public partial class GeoText
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoText(GeoText geoText) : this((UGC.UGGeoText*)Geometry.HandleOf(geoText, "geoText"), true)
        {
        }
    }
}
