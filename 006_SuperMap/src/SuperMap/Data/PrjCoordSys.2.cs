namespace SuperMap.Data
{
    public partial class PrjCoordSys
    {
        /// <summary>
        /// Frees the native coordinate system when this object owns it, then unlinks it and its
        /// child wrappers.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            if (m_isDisposable && m_pUGPrjCoordSys != null)
            {
                Module1.delete(m_pUGPrjCoordSys);
            }
            ClearHandle();
        }
    }
}
