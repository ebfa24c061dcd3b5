using System;
using System.IO;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    public partial class CacheBuilderGridTerrain
    {
        unsafe private void Initialize(DatasetGrid dataset, string outputFolder, string cacheName)
        {
            m_pUGGlobalCacheBuilder = UGCore.UGC_NewGridTerrainCacheBuilder();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            m_dataset = dataset;
            OutputFolder = outputFolder;
            UGCore.UGC_SetCacheBuilderCacheName((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, cacheName);
        }

        /// <summary>Folder the cache is written to; it must exist when Build runs.</summary>
        unsafe public string OutputFolder
        {
            get
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGCore.UGC_GetCacheBuilderOutputFolder((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder);
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGCore.UGC_SetCacheBuilderOutputFolder((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, value);
            }
        }

        /// <summary>Builds the terrain cache of the grid, from BeginLevel to EndLevel, into OutputFolder.</summary>
        unsafe public System.Boolean Build()
        {
            if (m_pUGGlobalCacheBuilder == null)
            {
                throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            SetDatasetToUGC();
            if (!Directory.Exists(OutputFolder))
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_OutputFolderNotExists));
            }
            return UGCore.UGC_RebuildCacheFromParam((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, true) != 0;
        }

        /// <summary>Releases what the builder holds: the clip region, the native builder and the self handle.</summary>
        unsafe private void DisposeUnmanaged()
        {
            if (m_clipRegion != null)
            {
                m_clipRegion.ClearHandle();
                m_clipRegion = null;
            }
            if (m_pUGGlobalCacheBuilder != null)
            {
                UGCore.UGC_DeleteGridTerrainCacheBuilder(m_pUGGlobalCacheBuilder);
                m_pUGGlobalCacheBuilder = null;
            }
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
    }
}
