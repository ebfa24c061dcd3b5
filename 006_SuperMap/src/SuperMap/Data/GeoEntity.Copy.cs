namespace SuperMap.Data
{
    public partial class GeoEntity
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoEntity(GeoEntity geoEntity) : this((UGC.UGGeoEntity*)Geometry.HandleOf(geoEntity, "geoEntity"), true)
        {
        }
    }
}
