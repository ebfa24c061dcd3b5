namespace SuperMap.Data
{
    public partial class GeoModel3D
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoModel3D(GeoModel3D geoModel3D) : this((UGC.UGGeoModelPro*)Geometry.HandleOf(geoModel3D, "geoModel3D"), true)
        {
        }
    }
}
