using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    public partial class OSGBCacheBuilder
    {
        public unsafe OSGBCacheBuilder()
        {
            UGC.UGOSGBCacheBuilder* pMemory = (UGC.UGOSGBCacheBuilder*)Module1.@new((ulong)sizeof(UGC.UGOSGBCacheBuilder));
            m_pOSGBBuilder = pMemory == null ? null : Module1.construct_UGOSGBCacheBuilder(pMemory);
            m_listDatasetSetting = new List<DatasetSetting>();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        /// <summary>Folder the cache is written to.</summary>
        public unsafe string OutputFolder
        {
            get
            {
                if (m_pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetOutputFolder(m_pOSGBBuilder);
            }
            set
            {
                if (m_pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetOutputFolder(m_pOSGBBuilder, value);
            }
        }

        /// <summary>Hands the datasets of DatasetSettingArray, with their settings, to the native builder.</summary>
        private unsafe void ProcessDatasetSettings()
        {
            Module1.ClearDatasetSettings(m_pOSGBBuilder);
            foreach (DatasetSetting setting in m_listDatasetSetting)
            {
                DatasetVector dataset = setting.Dataset;
                if (dataset == null || dataset.ugcHandle == null)
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
                }
                // VertexWeightMode and the native weight modes share their numbering.
                Module1.AddDatasetSetting(m_pOSGBBuilder, dataset.ugcHandle, setting.CategoryField, setting.UserIDField, setting.FieldNames, (UGC.UGVertexWeightMode)setting.VertexWeightMode);
            }
        }

        private unsafe void DisposeUnmanaged()
        {
            UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
            if (pOSGBBuilder != null)
            {
                Module1.destruct_UGOSGBCacheBuilder(pOSGBBuilder);
                Module1.delete(pOSGBBuilder);
                m_pOSGBBuilder = null;
            }
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
    }
}
