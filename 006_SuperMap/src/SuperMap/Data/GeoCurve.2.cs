namespace SuperMap.Data
{
    public partial class GeoCurve
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoCurve(GeoCurve geoCurve) : this((UGC.UGGeoCurve*)Geometry.HandleOf(geoCurve, "geoCurve"), true)
        {
        }
    }
}
