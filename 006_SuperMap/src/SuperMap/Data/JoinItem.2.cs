namespace SuperMap.Data
{
    public partial class JoinItem
    {
        /// <summary>
        /// Frees the native join item when this object owns it, then forgets it.
        /// </summary>
        private unsafe void DisposeManaged()
        {
            if (m_disposable && m_pUGJoinItem != null)
            {
                Module1.delete(m_pUGJoinItem);
            }
            m_pUGJoinItem = null;
        }
    }
}
