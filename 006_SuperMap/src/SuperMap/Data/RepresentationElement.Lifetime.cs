namespace SuperMap.Data
{
    public partial class RepresentationElement
    {
        /// <summary>
        /// 构造一个新的表达元素对象。
        /// </summary>
        public unsafe RepresentationElement() : this(UGC.UGRepresentationElement.New())
        {
            m_isDisposable = true;
        }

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
