namespace SuperMap.Data
{
    public partial class Projection
    {
        /// <summary>
        /// Frees the native projection when this object owns it, then forgets it.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            if (m_isDisposable && m_pUGProjection != null)
            {
                Module1.delete(m_pUGProjection);
            }
            m_pUGProjection = null;
        }
    }
}
