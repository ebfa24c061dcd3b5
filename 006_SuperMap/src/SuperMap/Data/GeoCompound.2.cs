namespace SuperMap.Data
{
    public partial class GeoCompound
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoCompound(GeoCompound geoCompound) : this((UGC.UGGeoCompound*)Geometry.HandleOf(geoCompound, "geoCompound"), true)
        {
        }
    }
}
