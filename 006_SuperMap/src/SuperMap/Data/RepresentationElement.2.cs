namespace SuperMap.Data
{
    public partial class RepresentationElement
    {
        /// <summary>
        /// Frees the native element and detaches the geometry wrapper.
        /// </summary>
        private unsafe void DisposeUGCObject()
        {
            if (m_pUGRepresentationElement != null)
            {
                Module1.delete(m_pUGRepresentationElement);
            }
            ClearHandle();
        }
    }
}
