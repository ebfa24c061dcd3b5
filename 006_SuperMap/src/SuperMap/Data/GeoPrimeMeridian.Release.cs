namespace SuperMap.Data
{
    public partial class GeoPrimeMeridian
    {
        /// <summary>
        /// Frees the native object when this wrapper owns it, then forgets it.
        /// </summary>
        private unsafe void CodeEliminationForFunctionKey1()
        {
            if (m_isDisposable && m_pUGPrimeMeridian != null)
            {
                Module1.delete(m_pUGPrimeMeridian);
            }
            ClearHandle();
        }
    }
}
