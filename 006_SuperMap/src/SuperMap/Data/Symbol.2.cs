namespace SuperMap.Data
{
    public abstract unsafe partial class Symbol
    {
        /// <summary>
        /// Frees the native symbol when this wrapper owns it (a symbol made by its own
        /// constructor, not one lent by a library), then detaches.
        /// </summary>
        private void DisposeInternal()
        {
            if (m_isFinalizable && m_pUGSymbol != null)
            {
                Module1.delete(m_pUGSymbol);
            }
            ClearHandle();
        }
    }

    public unsafe partial class SymbolPipeNode
    {
        private void CleanHandle()
        {
            if (m_isFinalizable && m_pUGSymbol != null)
            {
                Module1.delete(m_pUGSymbol);
            }
            ClearHandle();
        }
    }
}
