namespace SuperMap.Data
{
    public partial class GeoLine3D
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoLine3D(GeoLine3D geoLine3D) : this((UGC.UGGeoLine3D*)Geometry.HandleOf(geoLine3D, "geoLine3D"), true)
        {
        }
    }
}
