using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    public partial class VectorCacheBuilder
    {
        public unsafe VectorCacheBuilder()
        {
            // The 3D (S3M) builder works on the vector builder: the source and the settings of one
            // are those of the other.
            m_pVectorBuilder = CallUGC.Wrap_UGVectorCacheBuilder_New();
            m_pOSGBVectorCacheBuilder = CallUGC.Wrap_UGOSGBVectorCacheBuilder_New(m_pVectorBuilder);
            m_listDatasetSetting = new List<DatasetSetting>();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        /// <summary>Folder the cache is written to.</summary>
        public unsafe string OutputFolder
        {
            get
            {
                if (m_pVectorBuilder == null)
                {
                    return null;
                }
                return CallUGC.Wrap_UGVectorCacheBuilder_GetOutputFolder(m_pVectorBuilder);
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    CallUGC.Wrap_UGVectorCacheBuilder_SetOutputFolder(m_pVectorBuilder, value);
                }
            }
        }

        /// <summary>Hands the datasets of DatasetSettingArray, with their settings, to the 3D builder.</summary>
        private unsafe void ProcessDatasetSettings()
        {
            CallUGC.Wrap_UGOSGBVectorCacheBuilder_ClearDatasetSettings(m_pOSGBVectorCacheBuilder);
            foreach (DatasetSetting setting in m_listDatasetSetting)
            {
                DatasetVector dataset = setting.Dataset;
                if (dataset == null || dataset.ugcHandle == null)
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
                }
                // VertexWeightMode and the native weight modes share their numbering.
                CallUGC.Wrap_UGOSGBVectorCacheBuilder_AddDatasetSetting(m_pOSGBVectorCacheBuilder, dataset.ugcHandle, setting.CategoryField, setting.UserIDField, setting.FieldNames, (UGVertexWeightMode)setting.VertexWeightMode);
            }
        }

        /// <summary>Releases both native builders and the self handle.</summary>
        private unsafe void Unpin()
        {
            if (m_pOSGBVectorCacheBuilder != null)
            {
                CallUGC.Wrap_UGOSGBVectorCacheBuilder_Delete(m_pOSGBVectorCacheBuilder);
                m_pOSGBVectorCacheBuilder = null;
            }
            if (m_pVectorBuilder != null)
            {
                CallUGC.Wrap_UGVectorCacheBuilder_Delete(m_pVectorBuilder);
                m_pVectorBuilder = null;
            }
            m_recordset = null;
            m_dataset = null;
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
    }
}
