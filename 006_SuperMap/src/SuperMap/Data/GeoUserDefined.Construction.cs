namespace SuperMap.Data
{
    public partial class GeoUserDefined
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoUserDefined(GeoUserDefined geoUserDefined) : this((UGC.UGGeoUser*)Geometry.HandleOf(geoUserDefined, "geoUserDefined"), true)
        {
        }

        /// <summary>
        /// For subclasses that set the native geometry themselves.
        /// </summary>
        internal GeoUserDefined()
        {
        }
    }
}
