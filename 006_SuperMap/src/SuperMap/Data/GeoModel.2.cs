namespace SuperMap.Data
{
    public partial class GeoModel
    {
        /// <summary>
        /// Makes an empty native model for this wrapper.
        /// </summary>
        private unsafe void InitialGeoModel()
        {
            this.m_pGeometry = UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_MODEL);
            this.m_pMarker3D = null;
        }

        /// <summary>
        /// 获取或设置模型的名称。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoModel.GetName((UGC.UGGeoModel*)this.m_pGeometry);
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoModel.SetName((UGC.UGGeoModel*)this.m_pGeometry, value ?? string.Empty);
            }
        }
    }
}
