using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    public partial class VectorModelCacheBuilder
    {
        private unsafe void Initialize()
        {
            UGC.UGModelCacheBuilder* pMemory = (UGC.UGModelCacheBuilder*)Module1.@new((ulong)sizeof(UGC.UGModelCacheBuilder));
            m_pUGModelCache = pMemory == null ? null : Module1.construct_UGModelCacheBuilder(pMemory);
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        /// <summary>
        /// Builds the model cache: a model for each record of Dataset, read from its ModelPathField
        /// and placed at its LongitudeField and LatitudeField, into OutputFolder.
        /// </summary>
        public unsafe bool Build()
        {
            if (m_pUGModelCache == null)
            {
                throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (m_dataset == null || m_dataset.ugcHandle == null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
            }
            if (!Directory.Exists(m_outputFolder))
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_OutputFolderNotExists));
            }
            return Module1.c_cpt_VectorModelCacheBuilder_Build(m_pUGModelCache, m_dataset.ugcHandle, m_modelaPathField, m_latitudeField, m_longitudeField, m_outputFolder, m_texMaxLevel) != 0;
        }
    }
}
