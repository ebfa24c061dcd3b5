namespace SuperMap.Data
{
    public partial class PrjParameter
    {
        /// <summary>
        /// Frees the native parameters when this object owns them, then forgets them.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            if (m_isDisposable && m_pUGPrjParams != null)
            {
                Module1.delete(m_pUGPrjParams);
            }
            m_pUGPrjParams = null;
        }
    }
}
