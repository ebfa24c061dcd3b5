/*
 * Wraps a native map cache file handle and exposes its settings and operations to managed code.
 * Each property and method first checks that the native pointer is not null, throwing
 * ObjectDisposedException if it is. It then calls the matching Module1 function and, where needed,
 * converts the native result through ProcessingConvertor. The Open and Merge overloads shown here
 * run that check and then forward to their two-argument forms with an empty second argument. Both
 * disposal paths end in Dispose(true).
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// <para>${data_processing_MapCacheFile_title}</para>
    /// </summary>
    public partial class MapCacheFile : IDisposable
    {
        /// <summary>
        /// Pointer to the native cache object; null means the wrapper can no longer be used, and
        /// every member below tests it before touching native code.
        /// </summary>
        private unsafe UGC.UGMapCacheFile* m_pMapCacheFile;

        #region 属性

        /// <summary>
        /// <para>${data_processing_MapCacheFile_attribute_version}</para>
        /// </summary>
        public unsafe MapCacheVersion Version
        {
            get
            {
                // Copying the field into a local means the null test and the native call use the
                // same pointer value.
                UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
                if (ptr == null)
                {
                    // The exception message is looked up from the resource table rather than
                    // hard-coded.
                    throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native version value is translated into the managed MapCacheVersion enum;
                // the other enum properties follow the same pattern with their own converters.
                return ProcessingConvertor.ToMapCacheVersion(global::Module1.MapCacheFile_GetVersion(ptr));
            }
        }


        /// <summary>
        /// <para>${data_processing_MapCacheFile_attribute_tileFormat}</para>
        /// </summary>
        public unsafe TileFormat TileFormat
        {
            get
            {
                UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ProcessingConvertor.ToTileFormat(global::Module1.MapCacheFile_GetTileFormat(ptr));
            }
        }


        /// <summary>
        /// <para>${data_processing_MapCacheFile_attribute_storageType}</para>
        /// </summary>
        public unsafe StorageType StorageType
        {
            get
            {
                UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ProcessingConvertor.ToStorageType(global::Module1.MapCacheFile_GetStorageType(ptr));
            }
        }

        /// <summary>
        /// <para>${data_processing_MapCacheFile_attribute_tilingMode}</para>
        /// </summary>
        public unsafe MapTilingMode TilingMode
        {
            get
            {
                UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ProcessingConvertor.ToMapTilingMode(global::Module1.MapCacheFile_GetTilingMode(ptr));
            }
        }

        /// <summary>
        /// <para>${data_processing_MapCacheFile_attribute_isFillMargin}</para>
        /// </summary>
        public unsafe bool IsFillMargin
        {
            // The bool is marshalled as one byte at the interop boundary.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Unlike the enum properties, the native bool is returned as is, with no
                // ProcessingConvertor step.
                return global::Module1.MapCacheFile_GetFillMargin(ptr);
            }
        }
        #endregion 属性

        #region 方法

        /// <summary>
        /// Casting to IDisposable calls the public Dispose(), which runs Dispose(true) and
        /// suppresses finalization, so this path ends in the same cleanup as an explicit Dispose.
        /// </summary>
        private void DisposeOnFinalize()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// <para>${data_processing_MapCacheFile_method_clear_D_double_double_double_double}</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Clear(GeoRegion region)
        {
            if (m_pMapCacheFile == null)
            {
                throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The native call returns an integer, and any nonzero value counts as success. A null
            // region throws NullReferenceException when ugcHandle is read, before native code
            // runs.
            return global::Module1.MapCacheFile_Clear(m_pMapCacheFile, (UGC.UGGeoRegion*)region.ugcHandle) != 0;
        }

        /// <summary>
        /// <para>${data_processing_MapCacheFile_method_open_String_D}</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Open(string fileName)
        {
            if (m_pMapCacheFile == null)
            {
                throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The disposed check runs here before the two-argument overload is reached.
            return this.Open(fileName, "");
        }
        /// <summary>
        /// <para>${data_processing_MapCacheFile_method_merge_String_String_D}</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Merge(string fileName)
        {
            if (m_pMapCacheFile == null)
            {
                throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Same shape as Open: check, then delegate with an empty second argument.
            return Merge(fileName, "");
        }
        /// <summary>
        /// <para>${data_processing_MapCacheFile_method_reload}</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Reload()
        {
            UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
            if (ptr == null)
            {
                throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The native result is passed straight back as the success flag.
            return global::Module1.MapCacheFile_Reload(ptr);
        }

        /// <summary>
        /// <para>${data_processing_MapCacheFile_method_deleteRevisionNumber_int}</para>
        /// </summary>
        public unsafe void DeleteRevisionNumber(int value)
        {
            UGC.UGMapCacheFile* ptr = m_pMapCacheFile;
            if (ptr == null)
            {
                throw new ObjectDisposedException("MapCacheFile", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The revision number is passed through unchanged; no range check is made here, and no
            // result is reported back.
            global::Module1.MapCacheFile_DeleteRevisionNumber(ptr, value);
        }

        #endregion 方法

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With true, DisposeUnmanaged releases the native resources; with false, cleanup goes through
            // DisposeOnFinalize.
            if (disposing)
            {
                // Returning here keeps the true path from also running DisposeOnFinalize.
                DisposeUnmanaged();
                return;
            }
            DisposeOnFinalize();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after explicit cleanup keeps the finalizer from running the
            // dispose path a second time.
            GC.SuppressFinalize(this);
        }
    }
}
