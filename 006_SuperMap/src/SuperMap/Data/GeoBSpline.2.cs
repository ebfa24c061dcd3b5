namespace SuperMap.Data
{
    public partial class GeoBSpline
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoBSpline(GeoBSpline geoBSpline) : this((UGC.UGGeoBSpline*)Geometry.HandleOf(geoBSpline, "geoBSpline"), true)
        {
        }
    }
}
