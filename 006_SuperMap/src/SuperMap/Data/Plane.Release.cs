namespace SuperMap.Data
{
    public partial class Plane
    {
        /// <summary>
        /// Frees the native plane and forgets it.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pPlane != null)
            {
                Module1.delete(m_pPlane);
                m_pPlane = null;
            }
        }
    }
}
