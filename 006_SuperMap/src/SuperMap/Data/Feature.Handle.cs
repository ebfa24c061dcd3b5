namespace SuperMap.Data
{
    public partial class Feature
    {
        internal unsafe Feature(UGNamespace.UGFeature* pFeature)
        {
            this.m_pFeature = pFeature;
        }

        /// <summary>
        /// 获取要素的 ID。
        /// </summary>
        public unsafe int GetID()
        {
            if (m_pFeature == null)
            {
                throw new System.ObjectDisposedException("Feature", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return UGC.UGFeature.GetID(m_pFeature);
        }

        /// <summary>
        /// Frees the native feature and forgets it; a second call does nothing.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            if (m_pFeature != null)
            {
                Module1.delete(m_pFeature);
                m_pFeature = null;
            }
        }
    }
}
