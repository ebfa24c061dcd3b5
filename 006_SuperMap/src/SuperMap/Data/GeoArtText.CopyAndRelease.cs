namespace SuperMap.Data
{
    public partial class GeoArtText
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoArtText(GeoArtText geoArtText) : this((UGC.UGGeoArtText*)Geometry.HandleOf(geoArtText, "geoArtText"), true)
        {
        }

        /// <summary>
        /// Detaches the pattern style wrapper; the native art text itself goes with the base.
        /// </summary>
        private void ReleaseResources()
        {
            if (this.m_patternStyle != null)
            {
                this.m_patternStyle.ClearHandle();
                this.m_patternStyle = null;
            }
        }
    }
}
