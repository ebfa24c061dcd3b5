namespace SuperMap.Data
{
    public partial class SpatialTemporalObject
    {
        /// <summary>构造一个新的时空图表/文档对象。</summary>
        public unsafe SpatialTemporalObject()
        {
            m_pUGSpatialTemporal = UGC.UGSpatialTemporal.New();
        }

        /// <summary>根据给定的时空图表/文档对象复制一个新对象。</summary>
        public unsafe SpatialTemporalObject(SpatialTemporalObject spatialTemporalObject) : this()
        {
            if (spatialTemporalObject == null)
            {
                throw new System.ArgumentNullException("spatialTemporalObject", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Copies into the object this() has just allocated. Reading the source's Handle throws
            // ObjectDisposedException when the source is disposed.
            UGC.UGSpatialTemporal.Copy(m_pUGSpatialTemporal, spatialTemporalObject.Handle);
        }

        private unsafe UGC.UGSpatialTemporal* Handle
        {
            get
            {
                if (m_pUGSpatialTemporal == null)
                {
                    throw new System.ObjectDisposedException("SpatialTemporalObject", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGSpatialTemporal;
            }
        }

        /// <summary>时空图表/文档的名称。</summary>
        public unsafe string Name
        {
            get { return UGC.UGSpatialTemporal.GetName(Handle); }
            set { UGC.UGSpatialTemporal.SetName(Handle, value); }
        }

        /// <summary>
        /// Forgets the native object without freeing it, for when its owner has taken it over.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGSpatialTemporal = null;
        }

        /// <summary>
        /// Frees the native object and forgets it.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pUGSpatialTemporal != null)
            {
                Module1.delete(m_pUGSpatialTemporal);
                // Clearing the pointer makes a second call free nothing and turns later use into
                // ObjectDisposedException.
                m_pUGSpatialTemporal = null;
            }
        }
    }
}
