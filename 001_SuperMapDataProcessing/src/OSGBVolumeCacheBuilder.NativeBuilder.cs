using System;
using UGC;

namespace SuperMap.Data.Processing
{
    public unsafe partial class OSGBVolumeCacheBuilder
    {
        private void Initialize(DatasetVolume dataset, string osgbFile)
        {
            UGC.UGOSGBVolumeCacheBuilder* pMemory = (UGC.UGOSGBVolumeCacheBuilder*)Module1.@new((ulong)sizeof(UGC.UGOSGBVolumeCacheBuilder));
            m_pUGCacheBuilder = pMemory == null ? null : Module1.construct_UGOSGBVolumeCacheBuilder(pMemory);
            m_dataset = dataset;
            OSGBFile = osgbFile;
        }

        /// <summary>The oblique model file the volume is laid on; it must exist when a build runs.</summary>
        public string OSGBFile
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetOSGBFile(m_pUGCacheBuilder);
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                Module1.SetOSGBFile(m_pUGCacheBuilder, value);
            }
        }

        ~OSGBVolumeCacheBuilder()
        {
            Destroy();
        }

        private void DisposeUnmanaged()
        {
            UGC.UGOSGBVolumeCacheBuilder* pBuilder = m_pUGCacheBuilder;
            if (pBuilder != null)
            {
                Module1.destruct_UGOSGBVolumeCacheBuilder(pBuilder);
                Module1.delete(pBuilder);
                m_pUGCacheBuilder = null;
            }
            m_dataset = null;
        }
    }
}
