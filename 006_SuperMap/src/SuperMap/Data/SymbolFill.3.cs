namespace SuperMap.Data
{
    public unsafe partial class SymbolFillBase
    {
        /// <summary>
        /// Frees the native fill layer when this object owns it, then forgets it.
        /// </summary>
        private void CleanHandle()
        {
            if (m_isDisposable && m_pUGFillSymbolBase != null)
            {
                Module1.delete(m_pUGFillSymbolBase);
            }
            m_pUGFillSymbolBase = null;
        }
    }

    internal abstract unsafe partial class SymbolFill3DBase
    {
        /// <summary>
        /// Frees the native fill layer when this object owns it, then forgets it.
        /// </summary>
        protected void CleanHandle()
        {
            if (m_isDisposable && m_pUGFillSymbolBase != null)
            {
                Module1.delete(m_pUGFillSymbolBase);
            }
            m_pUGFillSymbolBase = null;
        }
    }
}
