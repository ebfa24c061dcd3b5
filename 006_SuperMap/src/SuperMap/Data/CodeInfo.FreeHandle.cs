namespace SuperMap.Data
{
    public partial class CodeInfo
    {
        /// <summary>
        /// Frees the native code info and forgets it; a second call does nothing.
        /// </summary>
        private unsafe void UGCCodeInfoSwigDispose()
        {
            if (m_pUGCodeInfo != null)
            {
                Module1.delete(m_pUGCodeInfo);
                m_pUGCodeInfo = null;
            }
        }
    }
}
