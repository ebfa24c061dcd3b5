namespace SuperMap.Data
{
    public partial class GeoArtText
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoArtText(GeoArtText geoArtText) : this((UGC.UGGeoArtText*)Geometry.HandleOf(geoArtText, "geoArtText"), true)
        {
        }
    }
}
