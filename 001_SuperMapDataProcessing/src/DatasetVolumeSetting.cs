/*
 * Holds a single DatasetVolume reference so that it can be placed in
 * VoxelGridCacheBuilder.DatasetSettingArray. At build time, VoxelGridCacheBuilder.build reads
 * DatasetVolume from each setting and rejects a setting whose volume is null or has no native
 * handle. Disposing a setting only drops the reference and does not dispose the volume.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// <para>${processing_DatasetVolumeSetting_Title}</para>
    /// <para>${processing_DatasetVolumeSetting_Description}</para>
    /// </summary>
    public class DatasetVolumeSetting:IDisposable
    {
        #region Constructor
        /// <summary>
        /// <para>${processing_DatasetVolumeSetting_Constructor_D}</para>
        /// </summary>
        public DatasetVolumeSetting()
        {
            // The reference starts empty, so a setting added to a builder before DatasetVolume is
            // assigned makes VoxelGridCacheBuilder.build throw InvalidOperationException.
            m_Dataset = null;
        }

        private void UnInitialize()
        {
            m_Dataset = null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// <para>${processing_DatasetVolumeSetting_DatasetVolume_D}</para>
        /// </summary>
        public DatasetVolume DatasetVolume
        {
            get
            {
                return m_Dataset;
            }
            set
            {
                m_Dataset = value;
            }
        }

        private DatasetVolume m_Dataset;
        #endregion

        #region Dispose
        /// <summary>
        /// <para>${processing_DatasetVolumeSetting_Dispose_D}</para>
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose() passes true, so the volume reference is dropped. With false nothing is
            // released, because the class holds no native resource of its own.
            if (disposing)
            {
                m_Dataset = null;
            }
        }
        /// <summary>
        /// <para>${processing_DatasetVolumeSetting_Dispose_D}</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
