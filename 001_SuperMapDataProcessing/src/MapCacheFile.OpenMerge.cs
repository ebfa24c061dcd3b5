using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    public partial class MapCacheFile
    {
        public unsafe MapCacheFile()
        {
            m_pMapCacheFile = global::Module1.MapCacheFile_New();
        }

        ~MapCacheFile()
        {
            Dispose(false);
        }

        /// <summary>Opens the map cache described by the given cache file, with its password if it has one.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Open(string fileName, string password)
        {
            if (m_pMapCacheFile == null)
            {
                throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return global::Module1.MapCacheFile_Open(m_pMapCacheFile, fileName, password);
        }

        /// <summary>Merges the map cache described by the given cache file into the open one.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Merge(string fileName, string password)
        {
            if (m_pMapCacheFile == null)
            {
                throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return global::Module1.MapCacheFile_Merge(m_pMapCacheFile, fileName, password);
        }

        private unsafe void DisposeUnmanaged()
        {
            UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
            if (ptr != null)
            {
                global::Module1.MapCacheFile_Delete(ptr);
                m_pMapCacheFile = null;
            }
        }
    }
}
