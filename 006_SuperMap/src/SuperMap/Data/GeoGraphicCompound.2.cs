namespace SuperMap.Data
{
    public partial class GeoGraphicCompound
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoGraphicCompound(GeoGraphicCompound geoGraphicCompound) : this((UGC.UGGraphicCompound*)Geometry.HandleOf(geoGraphicCompound, "geoGraphicCompound"), true)
        {
        }
    }
}
