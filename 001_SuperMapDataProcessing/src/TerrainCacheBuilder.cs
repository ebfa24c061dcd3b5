/*
 * Wraps a native grid terrain cache builder in a disposable managed object. The constructors pass
 * the dataset, output folder and cache name to Initialize, and several properties read or write
 * settings directly on the native builder through NativeMethods. A null native pointer counts as
 * the disposed state, so every non-obsolete property checks it first and throws
 * ObjectDisposedException. The grid dataset is kept on the managed side and reaches the native
 * builder only through SetDatasetToUGC, which the projection setter calls before writing its flag.
 * Progress comes back through the Stepped event, and both Dispose and the finalizer end in
 * DestroyNativeBuilder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SuperMap.Data;
using UGC;

namespace SuperMap.Data.Processing
{
    public partial class TerrainCacheBuilder : IDisposable
    {
        /// <summary>
        /// Native builder that the settings go to; null means disposed. The same pointer is cast to
        /// UGGlobalCacheBuilder* for the calls declared on that type.
        /// </summary>
        private unsafe UGGridTerrainCacheBuilder* m_pUGGlobalCacheBuilder;

        /// <summary>
        /// Kept only on the managed side until SetDatasetToUGC passes its native handle on, so
        /// assigning Dataset alone does not change the native builder.
        /// </summary>
        private DatasetGrid m_dataset;

        /// <summary>
        /// Earlier clip region, whose handle is cleared the next time ClipRegion is assigned.
        /// </summary>
        private GeoRegion m_clipRegion;

        private bool m_isNeededToReplace;

        private String m_password;

        /// <summary>
        /// Its IntPtr value is the context pointer handed to the native listener and callback
        /// calls.
        /// </summary>
        private GCHandle m_selfHandle;

        /// <summary>
        /// Combined delegate list; null means no subscribers, which is what the remove accessor
        /// tests for.
        /// </summary>
        private SteppedEventHandler m_stepped;

        /// <summary>
        /// Throws InvalidOperationException when there is no dataset or the dataset has no native
        /// handle, so callers must set a live Dataset before calling this.
        /// </summary>
        private unsafe void SetDatasetToUGC()
        {
            if (m_dataset != null && m_dataset.ugcHandle != null)
            {
                NativeMethods.SetDataset((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, (UGDatasetRaster*)m_dataset.ugcHandle);
            }
            else
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
            }
        }

        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                // Every add calls AddStepListener, even when handlers are already attached, and
                // passes the same handle pointer each time.
                NativeMethods.AddStepListener((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, (void*)GCHandle.ToIntPtr(m_selfHandle));
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                if (m_stepped == null)
                {
                    // Once the last handler is gone the native progress callback is cleared, so
                    // the engine stops calling back with this object's handle; adding a handler
                    // hands that handle to the native builder.
                    NativeMethods.SetProgressCallback(0L, (void*)GCHandle.ToIntPtr(m_selfHandle));
                }
            }
        }

        /// <summary>
        /// Raises Stepped with this builder as the sender and does nothing when no handler is
        /// attached.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        /// <summary>
        /// Every constructor goes through Initialize. Arguments that are left out become empty
        /// strings, and the parameterless form passes a null dataset, so Dataset must be set before
        /// DynamicPrjCoordSysType can be assigned.
        /// </summary>
        public TerrainCacheBuilder(DatasetGrid dataset, string outputFolder, string cacheName)
        {
            Initialize(dataset, outputFolder, cacheName);
        }

        public TerrainCacheBuilder(DatasetGrid dataset, string outputFolder)
        {
            Initialize(dataset, outputFolder, string.Empty);
        }

        public TerrainCacheBuilder()
        {
            Initialize(null, string.Empty, string.Empty);
        }

        private void Cleanup()
        {
            DestroyNativeBuilder();
        }

        public unsafe DatasetGrid Dataset
        {
            get
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_dataset;
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Stores the reference only; nothing reaches the native builder until
                // SetDatasetToUGC runs.
                m_dataset = value;
            }
        }

        public unsafe GeoRegion ClipRegion
        {
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The earlier region's handle is cleared before the new value is handled, even if
                // the new value turns out to be invalid and the setter throws.
                if (m_clipRegion != null)
                {
                    m_clipRegion.ClearHandle();
                    m_clipRegion = null;
                }
                // Stays null when value is null, so assigning null passes a null region to the
                // native builder.
                UGGeoRegion* region = null;
                if (value != null)
                {
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // The native builder gets the pointer returned by CloneGeometry, not the
                    // caller's own handle.
                    region = (UGGeoRegion*)NativeMethods.CloneGeometry(value.ugcHandle);
                }
                NativeMethods.SetClipRegion((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, region);
            }
        }

        public unsafe int BlockScale
        {
            get
            {
                UGGridTerrainCacheBuilder* ptr = m_pUGGlobalCacheBuilder;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return NativeMethods.GetBlockScale(ptr);
            }
            set
            {
                UGGridTerrainCacheBuilder* ptr = m_pUGGlobalCacheBuilder;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only negative values are rejected; zero is passed through to the native builder.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                NativeMethods.SetBlockScale(ptr, value);
            }
        }

        /// <summary>
        /// The four obsolete level properties always read 0, and their setters discard the value.
        /// </summary>
        [Obsolete]
        public int BeginLevel
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        [Obsolete]
        public int EndLevel
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        [Obsolete]
        public int DefaultBeginLevel
        {
            get
            {
                return 0;
            }
        }

        [Obsolete]
        public int DefaultEndLevel
        {
            get
            {
                return 0;
            }
        }

        public unsafe int SampleSize
        {
            get
            {
                UGGridTerrainCacheBuilder* ptr = m_pUGGlobalCacheBuilder;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native sample size is narrowed to int with an unchecked cast.
                return (int)NativeMethods.GetSampleSize(ptr);
            }
        }

        public unsafe StorageType StorageType
        {
            get
            {
                UGGridTerrainCacheBuilder* ptr = m_pUGGlobalCacheBuilder;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native StoreType code is converted to the managed StorageType, and the
                // setter converts in the other direction.
                return ProcessingConvertor.ToStorageType((StoreType)NativeMethods.GetStoreType(ptr));
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                NativeMethods.SetStoreType(m_pUGGlobalCacheBuilder, ProcessingConvertor.ToStoreType(value));
            }
        }

        public unsafe string Password
        {
            get
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returned from the managed field, not read from the native builder.
                return m_password;
            }
        }

        public unsafe PrjCoordSysType DynamicPrjCoordSysType
        {
            get
            {
                UGGridTerrainCacheBuilder* ptr = m_pUGGlobalCacheBuilder;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A native flag of 0 maps to NonEarth and any other value maps to
                // EarthLongitudeLatitude.
                return NativeMethods.GetDynamicProjection((UGGlobalCacheBuilder*)ptr) == 0 ? PrjCoordSysType.NonEarth : PrjCoordSysType.EarthLongitudeLatitude;
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("TerrainCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Pushes the dataset first, so a missing dataset throws before any projection flag
                // is written.
                SetDatasetToUGC();
                // Only EarthLongitudeLatitude writes 1; every other type writes 0. For example,
                // setting any other coordinate system type and then reading it back gives
                // NonEarth.
                if (value == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    NativeMethods.SetDynamicProjection((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, 1);
                }
                else
                {
                    NativeMethods.SetDynamicProjection((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, 0);
                }
            }
        }

        /// <summary>
        /// Kept for compatibility; it always returns true. The U1 marshalling sends the bool as a
        /// single byte.
        /// </summary>
        [Obsolete]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ComputeLevel()
        {
            return true;
        }

        /// <summary>
        /// The disposing flag is ignored, so an explicit Dispose and finalization take the same
        /// path. The attribute lets corrupted-state exceptions raised inside this method be caught
        /// here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            DestroyNativeBuilder();
        }

        ~TerrainCacheBuilder()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the finalizer from running DestroyNativeBuilder again
            // after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
