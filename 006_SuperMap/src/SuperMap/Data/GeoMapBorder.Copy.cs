namespace SuperMap.Data
{
    public partial class GeoMapBorder
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoMapBorder(GeoMapBorder geoMapBorder) : this((UGC.UGGeoMapDecorateBorder*)Geometry.HandleOf(geoMapBorder, "geoMapBorder"), true)
        {
        }
    }
}
