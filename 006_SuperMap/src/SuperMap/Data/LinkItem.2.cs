namespace SuperMap.Data
{
    public partial class LinkItem
    {
        /// <summary>
        /// Detaches the connection info, then frees the native link item when this object owns
        /// it.
        /// </summary>
        private unsafe void doug()
        {
            if (this.m_datasourceConnInfo != null)
            {
                this.m_datasourceConnInfo.ClearHandle();
            }
            if (this.m_disposable && this.m_pLinkItem != null)
            {
                Module1.delete(this.m_pLinkItem);
            }
            this.m_pLinkItem = null;
        }
    }
}
