namespace SuperMap.Data
{
    public partial class GeoSpheroid
    {
        /// <summary>
        /// Frees the native object when this wrapper owns it, then forgets it.
        /// </summary>
        private unsafe void CodeEliminationForMethod1()
        {
            if (m_isDisposable && m_pUGSpheroid != null)
            {
                Module1.delete(m_pUGSpheroid);
            }
            ClearHandle();
        }
    }
}
