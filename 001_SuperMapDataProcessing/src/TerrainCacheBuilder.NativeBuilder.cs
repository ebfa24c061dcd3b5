using System;
using System.IO;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    public partial class TerrainCacheBuilder
    {
        private unsafe void Initialize(DatasetGrid dataset, string outputFolder, string cacheName)
        {
            m_pUGGlobalCacheBuilder = NativeMethods.CreateBuilder();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            m_dataset = dataset;
            OutputFolder = outputFolder;
            NativeMethods.SetCacheName((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, cacheName);
        }

        /// <summary>Folder the cache is written to; it must exist when Build runs.</summary>
        public unsafe string OutputFolder
        {
            get
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return NativeMethods.GetOutputFolder((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder);
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                NativeMethods.SetOutputFolder((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, value);
            }
        }

        /// <summary>Builds the terrain cache of the grid into OutputFolder.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Build()
        {
            if (m_pUGGlobalCacheBuilder == null)
            {
                throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            SetDatasetToUGC();
            if (!Directory.Exists(OutputFolder))
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_OutputFolderNotExists));
            }
            return NativeMethods.Build((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder) != 0;
        }

        private unsafe void DestroyNativeBuilder()
        {
            if (m_clipRegion != null)
            {
                m_clipRegion.ClearHandle();
                m_clipRegion = null;
            }
            if (m_pUGGlobalCacheBuilder != null)
            {
                NativeMethods.DestroyBuilder(m_pUGGlobalCacheBuilder);
                m_pUGGlobalCacheBuilder = null;
            }
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
    }
}
