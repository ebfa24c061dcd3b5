namespace SuperMap.Data
{
    public partial class GeoRegion3D
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoRegion3D(GeoRegion3D geoRegion3D) : this((UGC.UGGeoRegion3D*)Geometry.HandleOf(geoRegion3D, "geoRegion3D"), true)
        {
        }
    }
}
