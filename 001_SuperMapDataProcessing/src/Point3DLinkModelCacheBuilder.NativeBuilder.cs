using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    public unsafe partial class Point3DLinkModelCacheBuilder
    {
        public Point3DLinkModelCacheBuilder()
        {
            UGPoint3DLinkModelCacheBuilder* pMemory = (UGPoint3DLinkModelCacheBuilder*)Module1.@new((ulong)sizeof(UGPoint3DLinkModelCacheBuilder));
            m_pPoint3DLinkModelCacheBuilder = pMemory == null ? null : Module1.construct_UGPoint3DLinkModelCacheBuilder(pMemory);
            m_listDatasetSetting = new List<DatasetSetting>();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        ~Point3DLinkModelCacheBuilder()
        {
            Destroy();
        }

        /// <summary>Folder the cache is written to.</summary>
        public string OutputFolder
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetOutputFolder(m_pPoint3DLinkModelCacheBuilder);
            }
            set
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                Module1.SetOutputFolder(m_pPoint3DLinkModelCacheBuilder, value);
            }
        }

        /// <summary>Builds the cache of the models linked to the points of the recordset and of DatasetSettingArray.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Build()
        {
            if (m_pPoint3DLinkModelCacheBuilder == null)
            {
                throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
            }
            Module1.ClearDatasetSettings(m_pPoint3DLinkModelCacheBuilder);
            foreach (DatasetSetting setting in m_listDatasetSetting)
            {
                DatasetVector dataset = setting.Dataset;
                if (dataset == null || dataset.ugcHandle == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.CacheBuilder_InvalidDataset));
                }
                // VertexWeightMode and the native weight modes share their numbering.
                Module1.AddDatasetSetting(m_pPoint3DLinkModelCacheBuilder, dataset.ugcHandle, setting.CategoryField, setting.UserIDField, setting.FieldNames, (UGVertexWeightMode)setting.VertexWeightMode);
            }
            return Module1.BuildCache(m_pPoint3DLinkModelCacheBuilder) != 0;
        }

        private void DisposeUnmanaged()
        {
            UGPoint3DLinkModelCacheBuilder* pBuilder = m_pPoint3DLinkModelCacheBuilder;
            if (pBuilder != null)
            {
                Module1.destruct_UGPoint3DLinkModelCacheBuilder(pBuilder);
                Module1.delete(pBuilder);
                m_pPoint3DLinkModelCacheBuilder = null;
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
