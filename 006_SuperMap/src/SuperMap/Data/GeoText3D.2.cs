namespace SuperMap.Data
{
    public partial class GeoText3D
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoText3D(GeoText3D geoText3D) : this((UGC.UGGeoText3D*)Geometry.HandleOf(geoText3D, "geoText3D"), true)
        {
        }
    }
}
