namespace SuperMap.Data
{
    internal partial class Root3D
    {
        /// <summary>
        /// Frees the native root and forgets it.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            if (this.m_pRoot3D != null)
            {
                Module1.delete(this.m_pRoot3D);
                this.m_pRoot3D = null;
            }
        }
    }
}
