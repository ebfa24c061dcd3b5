namespace SuperMap.Data
{
    public partial class GeoPie
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoPie(GeoPie geoPie) : this((UGC.UGGeoPie*)Geometry.HandleOf(geoPie, "geoPie"), true)
        {
        }
    }
}
