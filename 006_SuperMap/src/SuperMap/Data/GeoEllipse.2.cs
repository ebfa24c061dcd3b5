namespace SuperMap.Data
{
    public partial class GeoEllipse
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoEllipse(GeoEllipse geoEllipse) : this((UGC.UGGeoEllipse*)Geometry.HandleOf(geoEllipse, "geoEllipse"), true)
        {
        }
    }
}
