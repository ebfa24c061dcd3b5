namespace SuperMap.Data
{
    public partial class GeoEllipticArc
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoEllipticArc(GeoEllipticArc geoEllipticArc) : this((UGC.UGGeoEllipticArc*)Geometry.HandleOf(geoEllipticArc, "geoEllipticArc"), true)
        {
        }
    }
}
