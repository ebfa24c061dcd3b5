namespace SuperMap.Data
{
    public partial class GeoPicture
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoPicture(GeoPicture geoPicture) : this((UGC.UGGeoPicture*)Geometry.HandleOf(geoPicture, "geoPicture"), true)
        {
        }
    }
}
