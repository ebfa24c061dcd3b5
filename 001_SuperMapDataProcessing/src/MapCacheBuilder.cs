/*
 * Wraps a native map cache object in a managed builder that turns a map, or a raster dataset, into
 * a tile cache. Each property reads or writes one setting on the native object through the
 * UGChart.UGMapCache calls. Each member first checks the native pointer and throws
 * ObjectDisposedException when it is null. Callers pick a source (Map, or the internal Dataset;
 * each setter clears the other), adjust settings such as version, tile format, compression and the
 * MVT options, and then call Build, which checks names and the source before the native build
 * runs. Stepped subscribers are registered with the native side through a GCHandle to this
 * instance, and Dispose or the finalizer deletes the native object and frees that handle.
 */
using System;
using System.ComponentModel;
using SMC = UGC;
using SuperMap.Data.TileStorage;
using SuperMap.Mapping;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Processing
{

    /// <summary>
    ///创建缓存
    ///</summary>
    public partial class MapCacheBuilder : IDisposable
    {
        /// <summary>
        /// Native cache object that every property and method works on. Null means the builder has
        /// been released; each member tests this field first and throws ObjectDisposedException
        /// when it is null.
        /// </summary>
        private unsafe UGC.UGMapCache* m_pUGMapCache;
        /// <summary>
        /// Map currently handed to the native cache as the source. A non-null Dataset assignment
        /// sets it to null, and the Map setter clears the dataset, so after either setter at most
        /// one of the two sources is non-null.
        /// </summary>
        private SuperMap.Mapping.Map m_map;
        /// <summary>
        /// Raster source for the cache. The Dataset setter only accepts image, grid, image
        /// collection and grid collection datasets here.
        /// </summary>
        private Dataset m_dataset;

        /// <summary>
        /// Handle to this builder. Its IntPtr form is passed to native code as the context of the
        /// step listener, and ReleaseUnmanaged frees it if it is allocated.
        /// </summary>
        private GCHandle m_selfHandle;
        /// <summary>
        /// Multicast delegate behind the Stepped event. The add and remove accessors use it to
        /// decide when to register and unregister the native step listener.
        /// </summary>
        private SteppedEventHandler m_stepped;
        private bool m_isNeededToReplace;


        /// <summary>
        /// Forwards a progress step to subscribers with this builder as the sender. With no handler
        /// attached the null test skips the call, so nothing happens.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }
        /// <summary>
        /// Internal raster source used in place of a map. Assigning a non-null dataset replaces the
        /// map; assigning null resets only the native dataset.
        /// </summary>
        internal unsafe Dataset Dataset
        {
            get
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_dataset;
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Both pointers stay null when value is null, so the native SetDataset call below
                // then receives two null pointers.
                UGC.UGDataset* pUGDataset = null;
                UGC.UGWorkspace* pUGWorkspace = null;
                if (value != null)
                {
                    // A dataset whose native handle is already gone is reported as disposed before
                    // any field or native state changes.
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // Only raster-style datasets are accepted. For example, a dataset of any other
                    // type throws InvalidOperationException here, and m_dataset and the native
                    // object keep their previous values.
                    if (value.Type != DatasetType.Image && value.Type != DatasetType.Grid && value.Type != DatasetType.ImageCollection && value.Type != DatasetType.GridCollection)
                    {
                        throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
                    }
                    pUGDataset = value.ugcHandle;
                    // The native call takes the owning workspace together with the dataset,
                    // reached through the dataset's datasource.
                    pUGWorkspace = value.Datasource.Workspace.ugcHandle;
                    // Choosing a dataset drops the managed map reference, so Build's source checks
                    // see only the dataset. A null value skips this branch and leaves m_map as it
                    // was.
                    m_map = null;
                }
                m_dataset = value;

                // The managed field is assigned before the native call, so both describe the same
                // source once this call returns.
                SMC.UGChart.UGMapCache.SetDataset(m_pUGMapCache, pUGDataset, pUGWorkspace);
            }
        }
        /// <summary>
        /// 缓存输出的图片的版本编号，该标识也会出现在输出图片的路径中。
        /// </summary>
        internal unsafe int RevisionNumber
        {
            get
            {
                // The pointer is copied to a local, so the null test and the native call below use
                // the same value.
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The revision number comes straight from the native object. Neither accessor
                // range-checks it.
                return SMC.UGChart.UGMapCache.GetRevisionNumber(pUGMapCache);
            }
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Any int is passed through unchanged; the native side decides what counts as a
                // valid revision.
                SMC.UGChart.UGMapCache.SetRevisionNumber(pUGMapCache, value);
            }
        }

        /// <summary>
        /// 返回缓存最大的版本编号。
        /// </summary>
        internal unsafe int MaxRevisionNumber
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read-only: the native object tracks the highest revision, and this class offers
                // no setter for it.
                return SMC.UGChart.UGMapCache.GetMaxRevisionNumber(pUGMapCache);
            }
        }
        /// <summary>
        /// 成图线程数,该属性指定进行缓存生成时的线程数目。
        /// </summary>
        internal unsafe int BuildThreadCount
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the thread count stored natively for cache generation.
                return SMC.UGChart.UGMapCache.GetThreadCount(pUGMapCache);
            }
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The thread count is not validated here, so zero or negative values go to the
                // native object as they are.
                SMC.UGChart.UGMapCache.SetThreadCount(pUGMapCache, value);
            }
        }

        /// <summary>
        /// 图片输出类型,该属性指定缓存的输出格式,只有BMP、CompressBMP、PNG、GIF、JPEG、SCI和SCIMRF类型支持缓存输出。
        /// </summary>
        /// <seealso cref="SuperMap.Data.Processing.CacheImageType"/>
        [ObsoleteAttribute]
        internal unsafe CacheImageType ImageType
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native image type arrives as an int, is cast to UGFileType.EmType and then
                // mapped to the public CacheImageType.
                return ProcessingConvertor.ToCacheImageType((UGC.UGFileType.EmType)SMC.UGChart.UGMapCache.GetImageType(pUGMapCache));
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // This writes the same native image type setting that TileFormat uses, so setting
                // one changes what the other reads back.
                SMC.UGChart.UGMapCache.SetImageType(m_pUGMapCache, (int)ProcessingConvertor.ToUGCacheImageType(value));
            }
        }

        /// <summary>
        /// 读取缓存出图策略,该属性指定缓存生成的出图策略,只读属性,0为直接出图；1为通过合并小图出图；2为矢量出图
        /// </summary>
        [ObsoleteAttribute]
        internal unsafe CacheStrategy CacheStrategy
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read-only view of the native drawing strategy, mapped to CacheStrategy by
                // ProcessingConvertor.
                return ProcessingConvertor.ToCacheStrategy(SMC.UGChart.UGMapCache.GetCacheStrategy(pUGMapCache));
            }
        }
        /// <summary>
        /// 返回成图类型
        /// </summary>
        /// <seealso cref="SuperMap.Data.Processing.MapTileType"/>
        [ObsoleteAttribute]
        internal unsafe MapTileType TileType
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads the same native create-tile mode as TilingMode, only mapped to a different
                // public enum.
                return ProcessingConvertor.ToMapTileType(SMC.UGChart.UGMapCache.GetCreateTileMode(pUGMapCache));
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Caches of Version_10 refuse a tile mode change. The check reads the current
                // Version, so set Version before this property when both change.
                if (this.Version == MapCacheVersion.Version_10)
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.ArgumentInvalid));
                }
                // The public MapTileType is converted before it reaches the native create-tile
                // mode setting.
                SMC.UGChart.UGMapCache.SetCreateTileMode(m_pUGMapCache, ProcessingConvertor.ToUGMapTileType(value));
            }
        }

        /// <summary>
        /// 构造函数
        /// SuperMap.Data.Processing.MapCacheBuilder类的构造函数。创建MapCacheBuilder对象，
        /// 设置成图的地图，输出的缓存目录，并支持设置输出的缓存比例尺。
        /// 如果输出的缓存目录不存在，系统会自动创建一个。
        /// </summary>
        /// <param name="map">地图对象，用于设置缓存输出的地图。</param>
        /// <param name="outputFolder">缓存输出目录。</param>
        /// <param name="outputScales">输出缓存的比例尺数组，为一个double类型的数组。</param>

        public MapCacheBuilder(SuperMap.Mapping.Map map, string outputFolder, double[] outputScales)
        {
            // Both constructors delegate their setup to Initialize with their arguments.
            Initialize(map, outputFolder, outputScales);
        }


        /// <summary>
        ///无参构造函数
        /// SuperMap.Data.Processing.MapCacheBuilder类的构造函数。创建MapCacheBuilder对象
        /// </summary>

        public MapCacheBuilder()
        {
            // Passes a null map, an empty folder string and null scales, so this builder starts
            // without a map source or scales.
            Initialize(null, String.Empty, null);
        }

        #region 接口实现
        /// <summary>
        /// Tears down the native side. The pointer is set to null and the handle is checked with
        /// IsAllocated, so a second call does nothing; Dispose and the finalizer both rely on this.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
            if (pUGMapCache != null)
            {
                UGC.UGMapCache* mem;
                mem = pUGMapCache;
                // The convert-result listener is removed while the native object still exists,
                // before Delete frees it.
                SMC.UGChart.UGMapCache.removeConvertResultEventListener(mem);
                UGC.UGMapCache.Delete(mem);

                // Every other member tests this field, so from here on they throw
                // ObjectDisposedException instead of using a freed pointer.
                m_pUGMapCache = null;
            }

            // GCHandle.Free throws InvalidOperationException on a handle that is not allocated.
            // The IsAllocated test keeps a repeated release from throwing.
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
        /// <summary>
        /// Used by the finalizer; it only forwards to ReleaseUnmanaged.
        /// </summary>
        private void Destroy()
        {
            ReleaseUnmanaged();
        }
        /// <summary>
        /// 释放MapCacheBuilder类对象所占用的资源。
        /// </summary>
        /// <overloads>
        /// 释放MapCacheBuilder类对象所占用的资源。
        /// </overloads>
        ~MapCacheBuilder()
        {
            // The finalizer runs only when Dispose was not called, because Dispose suppresses
            // finalization.
            Destroy();
        }
        /// <summary>
        /// 缓存生成进度/成品缓存保存进度事件。
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Subscribing to a released builder throws rather than registering a listener on a
                // freed object.
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Delegate.Combine ignores a null argument, so adding null leaves m_stepped as it
                // was.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                if (m_stepped != null)
                {
                    IntPtr handle;
                    // Native code gets the GCHandle as an IntPtr instead of a raw address of this
                    // object, so the context it holds stays valid when the garbage collector moves
                    // the instance.
                    handle = GCHandle.ToIntPtr(m_selfHandle);

                    // This runs on every add while any handler exists, each time passing the same
                    // handle to the native step listener.
                    SMC.UGChart.UGMapCache.addStepListener(m_pUGMapCache, (void*)handle);
                }

            }
            remove
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Delegate.Remove removes the last matching occurrence of value; removing a
                // handler that was never added leaves m_stepped unchanged.
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                // The native listener is dropped only when the last handler goes. Example: add A,
                // add B, remove A leaves B and keeps the native listener; removing B then makes
                // m_stepped null and calls removeStepListener.
                if (m_stepped == null)
                {
                    IntPtr handle;
                    handle = GCHandle.ToIntPtr(m_selfHandle);
                    SMC.UGChart.UGMapCache.removeStepListener(m_pUGMapCache, (void*)handle);
                }
            }
        }

        /// <summary>
        /// 成图的地图对象，为一个Map对象，该类在SuperMap.Mapping命名空间下。
        /// 通过该属性可以获取或设置进行成图的地图对象。
        /// </summary>
        public unsafe SuperMap.Mapping.Map Map
        {
            get
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the managed reference only; it is null after a dataset was chosen as the
                // source.
                return m_map;
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null map is rejected, unlike the Dataset setter, where null resets the dataset
                // source.
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }


                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The map's handle is reinterpreted as the native map pointer that SetMap expects.
                UGC.UGMap* pUGMap = (UGC.UGMap*)value.ugcHandle;
                // Assigning null through the Dataset property passes null pointers to the native
                // SetDataset, so the native dataset is reset before the map is set.
                Dataset = null;
                SMC.UGChart.UGMapCache.SetMap(m_pUGMapCache, pUGMap);

                // The managed field is updated only after the native object has received the map.
                m_map = value;
            }
        }
        /// <summary>
        /// 是否计算并输出哈希码,通过该属性可以判断是否在生成地图片的时候，计算地图的哈希码,如果设置为True，则输出的同时计算并输出哈希码，否则，仅输出不计算哈希码。
        /// 哈希码作为缓存图片路径的一部分构成缓存图片的地址，这样，如果底图发生改变，图片会重新输出；如果地图不发生改变，就不会重新输出图片。
        /// </summary>
        /// <seealso cref="SuperMap.Data.Processing.MapCacheBuilder.IsAppendHashCode">
        /// </seealso>
        public unsafe bool IsHashCodeEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reports whether the native object computes hash codes while it writes tile
                // images.
                return SMC.UGChart.UGMapCache.IsEnableHashCode(pUGMapCache);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Passes the flag straight to the native object. IsAppendHashCode is a separate
                // native setting.
                SMC.UGChart.UGMapCache.EnableHashCode(pUGMapCache, value);
            }
        }
        /// <summary>
        /// 缓存输出图的压缩率,该属性仅用于进行输出的缓存输出类型为PNG、JPEG和SCI时。
        /// 其中在缓存输出方式为PNG时用该属性表述抽稀等级；在缓存输出方式为JPEG和SCI时通过该属性表示压缩率。
        /// </summary>
        /// <seealso cref="SuperMap.Data.Processing.MapCacheBuilder.ImageType"/>
        /// <exception cref="System.ArgumentException">传入的参数不在0到100的范围内。</exception>
        public unsafe int ImageCompress
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the stored value; PNG treats it as a thinning level, while JPEG and SCI
                // treat it as a compression rate.
                return SMC.UGChart.UGMapCache.GetImageCompress(pUGMapCache);
            }
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Bounds are inclusive: 0 and 100 are stored, while -1 or 101 throw
                // ArgumentException and leave the native value unchanged.
                if (value >= 0 && value <= 100)
                {
                    SMC.UGChart.UGMapCache.SetImageCompress(pUGMapCache, value);
                }
                else
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustBetween0And100), "value");
                }
            }
        }

        /// <summary>
        /// 通过该属性设置输出图片的背景是否透明(IE浏览器可能无法显示背景透明)。
        /// </summary>
        public unsafe bool IsTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads the native transparency flag for output images.
                return SMC.UGChart.UGMapCache.IsTransparent(pUGMapCache);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native setter is named SetUseTransparent, but it holds the same flag that
                // the getter reads.
                SMC.UGChart.UGMapCache.SetUseTransparent(pUGMapCache, value);
            }
        }

        /// <summary>
        /// 是否补足输出图片的边缘，通过该属性可以获取或设置是否在完成出图之后补足输出图片的边缘。
        /// </summary>
        public unsafe bool IsFillMargin
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads the native flag that decides whether output image edges are filled after
                // drawing.
                return SMC.UGChart.UGMapCache.IsFillMargin(pUGMapCache);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Passes the flag to the native object unchanged.
                SMC.UGChart.UGMapCache.SetFillMargin(pUGMapCache, value);
            }
        }
        /// <summary>
        /// 缓存存储类型,通过该属性设置或者获取成品缓存的存储类型，该属性包括所有缓存存储类型，具体请参见StorageType类型。
        /// </summary>
        /// <exception cref="InvalidEnumArgumentException">传入的参数不是有效的枚举类型。</exception>
        public unsafe StorageType StorageType
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native getter returns a pointer. It is dereferenced and cast directly to
                // StorageType, while the setter converts through ProcessingConvertor.ToStoreType.
                return (StorageType)(*SMC.UGChart.UGMapCache.GetStorageType(pUGMapCache));
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Enum.IsDefined rejects values that are not named members, such as
                // (StorageType)999, so they never reach the converter or the native object.
                if (!Enum.IsDefined(typeof(StorageType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(EncodeType));
                }

                // The public value is converted to the native store type before SetStorageType.
                SMC.UGChart.UGMapCache.SetStorageType(m_pUGMapCache, ProcessingConvertor.ToStoreType(value));
            }
        }

        /// <summary>
        /// 缓存版本,该属性用于获取或设置缓存版本。
        /// 注意:
        /// 1.6版本支持名称为map%S.ms3u的缓存，兼容1.2/1.3版本的文件夹形式的缓存(文件名末尾可以加用户自定义的哈希编码)和7.0版本支持SCI图片格式的兼容的缓存；
        /// 1.2/1.3版本不支持它们以外的缓存；
        /// 只有1.6版本支持名称为Map_{Scale}.ecs的缓存和7.0版本支持Tile格式的缓存。
        /// </summary>
        public unsafe MapCacheVersion Version
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native version code is mapped to the public MapCacheVersion.
                return ProcessingConvertor.ToMapCacheVersion(SMC.UGChart.UGMapCache.GetCacheVersion(pUGMapCache));
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Version affects other members: the TileType and TilingMode setters refuse
                // changes under Version_10, and Build chooses its name checks by version.
                SMC.UGChart.UGMapCache.SetCacheVersion(m_pUGMapCache, ProcessingConvertor.ToUGMapCacheVersion(value));
            }
        }

        /// <summary>
        /// 返回出图并行策略
        /// </summary>
        /// <seealso cref="SuperMap.Data.Processing.MapTilingMode"/>
        public unsafe MapTilingMode TilingMode
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads the native create-tile mode, the same setting TileType uses, mapped to
                // MapTilingMode.
                return ProcessingConvertor.ToMapTilingMode(SMC.UGChart.UGMapCache.GetCreateTileMode(pUGMapCache));
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same rule as TileType: a Version_10 cache throws, so change Version first when
                // both are set.
                if (this.Version == MapCacheVersion.Version_10)
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.ArgumentInvalid));
                }
                // Writes through ToUGMapTilingMode into the create-tile mode that TileType also
                // writes.
                SMC.UGChart.UGMapCache.SetCreateTileMode(m_pUGMapCache, ProcessingConvertor.ToUGMapTilingMode(value));
            }
        }
        /// <summary>
        /// 该属性用于获取或设置输出的成品Tile缓存是否是压缩的，该属性仅对v70版本，格式类型是Tile，编码方式包括UTF8,UTF16,GBK或其他字符编码方式有效。
        /// </summary>
        /// <seealso cref="SuperMap.Data.Processing.TileFormat"/>
        public unsafe TileFormat TileFormat
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The tile format is derived from the native image type setting. Build reads it to
                // send PBF output down its own path.
                return ProcessingConvertor.ToTileFormat(SMC.UGChart.UGMapCache.GetImageType(pUGMapCache));
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Storing a tile format overwrites the image type that ImageType reports.
                SMC.UGChart.UGMapCache.SetImageType(m_pUGMapCache, ProcessingConvertor.ToUGTileFormat(value));
            }
        }

        /// <summary>
        /// 该属性用于获取或设置DPI。
        /// </summary>
        public unsafe double DPI
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the DPI stored on the native object.
                return SMC.UGChart.UGMapCache.GetDPI(pUGMapCache);
            }
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only negative values are rejected; zero and any positive DPI are passed to the
                // native object.
                if (value < 0)
                {
                    throw new ArgumentException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.ArgumentInvalid));
                }
                SMC.UGChart.UGMapCache.SetDPI(pUGMapCache, value);
            }
        }

        /// <summary>
        /// 通过该属性可以获取或设置是否继续旧的缓存的输出文件。
        /// </summary>
        public unsafe bool IsAppending
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Any nonzero native flag becomes 1 and then true. IsDeleteLogFile, the three
                // OverRecord flags, IsAppendHashCode, MultiProcessing and the Tile and MVT flags
                // below follow the same pattern.
                byte flag = (SMC.UGChart.UGMapCache.IsAppendInOldCache(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The bool is sent as the byte 1 or 0, the form the native call takes.
                SMC.UGChart.UGMapCache.EnableAppendInOldCache(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 通过该属性可以获取到缓存输出的结果。
        /// </summary>
        public unsafe BuildResultInfo BuildResult
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Each read builds a new BuildResultInfo around the native result as it is at that
                // moment, so read it after Build returns.
                return new BuildResultInfo(SMC.UGChart.UGMapCache.GetResult(pUGMapCache), true);
            }
        }

        /// <summary>
        /// 输出缓存是否无条件删除原缓存日志文件
        /// </summary>
        public unsafe bool IsDeleteLogFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Normalizes the native delete-log flag to a bool.
                byte flag = (SMC.UGChart.UGMapCache.IsDeleteLogFile(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the delete-log choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetDeleteLogFile(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 是否要记录缓存与分块新的差异 
        /// </summary>
        public unsafe bool IsBlockOverRecord
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Normalizes the native block record flag to a bool.
                byte flag = (SMC.UGChart.UGMapCache.IsBlockOverRecord(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the block record choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetBlockOverRecord(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 是否要记录缓存与分块新的差异 
        /// </summary>
        public unsafe bool IsScaleOverRecord
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Normalizes the native scale record flag to a bool.
                byte flag = (SMC.UGChart.UGMapCache.IsScaleOverRecord(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the scale record choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetScaleOverRecord(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 决定在恢复缓存时是否恢复任务
        /// </summary>
        public unsafe bool IsTaskOverRecord
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Normalizes the native task record flag to a bool.
                byte flag = (SMC.UGChart.UGMapCache.IsTaskOverRecord(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the task record choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetTaskOverRecord(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 进行缓存输出，如果buildTile为true，将同时输出图片和索引文件，否则，仅输出图片
        /// </summary>
        /// <param name="buildTile">指定是否同时生成索引文件的标志。</param>
        /// <returns>是否进行缓存成功，成功返回true，否则返回false </returns>
        /// <exception cref="InvalidOperationException">没有获取或设置用于成图的地图；缓存名包含非法字段。</exception>
        /// <exception cref="ObjectDisposedException">该对象进行了释放；参数Map引用的对象被释放。</exception>
        /// <notes>
        /// 该方法进行缓存输出，如果把参数buildTile设置为True，则系统将同时生成的图片文件和索引文件；
        /// 而如果把参数buildTile设置为False，则系统仅生成图片文件，并不会生成索引文件。
        ///缓存名称包含了\、/、:、*、?、"、&lt;、&gt;、|等非法字符时，为了保证能正确出图，出图方法将直接抛出异常，不进行出图。
        /// </notes>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Build([MarshalAs(UnmanagedType.U1)] bool buildTile)
        {
            // A released builder throws before the license check or any validation runs.
            if (m_pUGMapCache == null)
            {
                throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // The chart license check runs first, before any source or name validation.
            Toolkit.CheckChartLicenseState();
            // When the map says it cannot output chart pictures, Build returns false with no
            // exception and no native build.
            if (m_map != null && !m_map.IsCanOutputChartPicture())
            {
                return false;
            }

            // The cache name must not contain any of \ / : * ? " < > |. For example, the name
            // "roads/v1" throws InvalidOperationException here.
            if (CacheName.Contains(@"\") || CacheName.Contains(@"/") || CacheName.Contains(@":") || CacheName.Contains(@"*") || CacheName.Contains(@"?") || CacheName.Contains("\"") || CacheName.Contains(@"<") || CacheName.Contains(@">") || CacheName.Contains(@"|"))
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidCacheAlias));
            }

            // The map name is checked only for versions other than Version_10 and Version_50. For
            // example, a map named "a:b" passes under Version_50 but throws the same exception
            // under any other version.
            if (m_map != null && Version != MapCacheVersion.Version_10 && Version != MapCacheVersion.Version_50)
            {
                string name = m_map.Name;
                if (name.Contains(@"\") || name.Contains(@"/") || name.Contains(@":") || name.Contains(@"*") || name.Contains(@"?") || name.Contains("\"") || name.Contains(@"<") || name.Contains(@">") || name.Contains(@"|"))
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidCacheAlias));
                }
            }

            // A dataset with no map needs at least Version_50. The test compares the enum's
            // underlying values, so it depends on version members being ordered by their numbers.
            if (Dataset != null && Map == null && Version < MapCacheVersion.Version_50)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_DatasetIsOnlyForV70));
            }

            // PBF output always uses the two-argument overload with both flags true, so buildTile
            // has no effect for PBF.
            if (this.TileFormat == TileFormat.PBF)
            {
                return Build(true, true);
            }
            else
            {
                // buildTile becomes the byte 1 or 0, and a zero native result becomes false.
                return (SMC.UGChart.UGMapCache.Build(m_pUGMapCache, (byte)(buildTile ? 1 : 0)) == 0) ? false : true;
            }



        }
        /// <summary>
        /// 进行缓存输出，同时输出图片和索引文件。
        /// </summary>
        /// <returns>是否进行缓存成功，成功返回true，否则返回false </returns>
        /// <exception cref="InvalidOperationException">没有获取或设置用于成图的地图；缓存名包含非法字段。</exception>
        /// <exception cref="ObjectDisposedException">该对象进行了释放；参数Map引用的对象被释放。</exception>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Build()
        {
            // Same as Build(true): images and index files are both written.
            return Build(true);
        }



        /// <summary>
        ///创建mongoDB部分
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateMongoDB()
        {
            // Fails with ObjectDisposedException after release, like the properties.
            UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
            if (pUGMapCache == null)
            {
                throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Nonzero from the native create call means success.
            byte result = (SMC.UGChart.UGMapCache.CreateMongoDB(pUGMapCache) == 0) ? (byte)0 : (byte)1;
            return result != 0;
        }
        /// <summary>
        ///更新mongoDB部分
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UpdateMongoDB()
        {
            // Same disposal check as CreateMongoDB.
            UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
            if (pUGMapCache == null)
            {
                throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Nonzero from the native update call means success.
            byte result = (SMC.UGChart.UGMapCache.UpdateMongoDB(pUGMapCache) == 0) ? (byte)0 : (byte)1;
            return result != 0;
        }
        /// <summary>
        /// 是否添加哈希值,通过该属性可以判断是否在缓存图片名称后面添加地图的哈希码，
        /// 哈希码作为缓存图片路径的一部分构成缓存图片的地址，这样，如果底图发生改变，图片会重新输出；如果地图不发生改变，就不会重新输出图片。 
        /// </summary>
        /// <notes>
        /// 当设置为 true 时，如何地图的哈希值，会在缓存名称后面添加上哈希
        /// </notes>
        /// <seealso cref="SuperMap.Data.Processing.MapCacheBuilder.IsHashCodeEnabled" >
        /// </seealso>
        public unsafe bool IsAppendHashCode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads the native flag for appending the map hash to cache names and normalizes
                // it to a bool.
                byte flag = (SMC.UGChart.UGMapCache.IsAppendHashCode(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Stored separately from IsHashCodeEnabled; each flag has its own native setter.
                SMC.UGChart.UGMapCache.SetAppendHashCode(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 瓦片版本信息 
        /// </summary>
        public unsafe SuperMap.Data.TileStorage.TileVersion VersionInfo
        {
            get
            {
                // A new TileVersion is created on every read for the native side to fill through
                // its handle.
                SuperMap.Data.TileStorage.TileVersion version = new SuperMap.Data.TileStorage.TileVersion();
                // A zero native return means no version was filled, so the getter returns null
                // instead of the new object.
                if (SMC.UGChart.UGMapCache.GetTileVersion(m_pUGMapCache, version.ugcHandle) != 0)
                {
                    return version;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    // A null value passes a null pointer, which resets the tile version on the
                    // native object.
                    SMC.UGChart.UGMapCache.SetTileVersion(m_pUGMapCache, null);
                }
                else
                {
                    // Otherwise the version's native handle is passed directly.
                    SMC.UGChart.UGMapCache.SetTileVersion(m_pUGMapCache, value.ugcHandle);
                }
            }
        }
        /// <summary>
        /// 并行处理
        /// </summary>
        public unsafe bool MultiProcessing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Normalizes the native multi-processing flag to a bool.
                byte flag = (SMC.UGChart.UGMapCache.IsEnableMultiProcessing(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the multi-processing choice as 1 or 0.
                SMC.UGChart.UGMapCache.EnableMultiProcessing(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }
        #endregion

        #region Tile字符集
        /// <summary>
        /// 是否忽略无效的Geometry，该属性用于获取或设置是否忽略无效的Geometry，
        /// 该属性当TileFormat为Tile时有效，此时如果geometry无效，则完全忽略该geometry（可选）
        /// 默认值：true
        /// </summary>
        public unsafe bool IgnoreInvalidDrawing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads whether invalid geometries are skipped when drawing Tile format output.
                byte flag = (SMC.UGChart.UGMapCache.IsIgnoreInvalidDrawing(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the ignore choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetIgnoreInvalidDrawing(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        ///该属性是否加载样式中的字体
        /// 用于获取或设置该属性是否加载样式中的字体（可选）,
        /// 该属性当TileFormat为mapboxVector时有效，样式中的字体。
        ///
        /// 默认值：false
        /// </summary>
        public unsafe bool MVTStyleWithoutFont
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads whether fonts from the style are loaded for MVT output.
                byte flag = (SMC.UGChart.UGMapCache.IsMVTStyleWithoutFont(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the font choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetMVTStyleWithoutFont(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 该属性是否全字段导出矢量 
        /// 用于获取或设置该属性是否全字段导出矢量，（可选）该属性当TileFormat为mapboxVector时有效，
        /// 设置为true时导出MVT的所有字段，false是只按照Field规则导出。
        ///
        /// 默认值：false
        /// </summary>
        public unsafe bool MVTWithAllField
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads whether every field is exported to MVT instead of only those the Field
                // rules select.
                byte flag = (SMC.UGChart.UGMapCache.IsMVTWithAllField(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the all-field choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetMVTWithAllField(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// MVT瓦片图素缓冲区大小
        /// 该属性用于获取或设置MVT瓦片图素缓冲区大小，默认值：0
        /// </summary>
        public unsafe int MVTTileBuffer
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the MVT element buffer size stored natively.
                return SMC.UGChart.UGMapCache.GetMVTTileBuffer(pUGMapCache);
            }
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The buffer size is not range-checked here; any int reaches the native object.
                SMC.UGChart.UGMapCache.SetMVTTileBuffer(pUGMapCache, value);
            }
        }
        /// <summary>
        /// MVT瓦片图素坐标范围 
        /// 该属性用于获取或设置MVT瓦片图素坐标范围
        /// </summary>
        public unsafe int MVTTileExtent
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the MVT coordinate extent stored natively.
                return SMC.UGChart.UGMapCache.GetMVTTileExtent(pUGMapCache);
            }
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The extent is passed without validation, so zero or negative values go straight
                // to native code.
                SMC.UGChart.UGMapCache.SetMVTTileExtent(pUGMapCache, value);
            }
        }

        /// <summary>
        /// MVT制作是否不进行图层过滤（可选）的设置 
        /// 用于获取或设置是否不进行图层过滤（可选）,该属性当TileFormat为mapboxVector时有效
        /// 默认值：false
        /// </summary>
        public unsafe bool MVTWithoutFilter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads whether layer filtering is skipped for MVT output.
                byte flag = (SMC.UGChart.UGMapCache.IsMVTWithoutFilter(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the no-filter choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetMVTWithoutFilter(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 制作MVT时候是否丢掉相同的线
        /// 制作MVT时候是否丢掉相同的线,<see cref="TileFormat"/>为<see cref="TileFormat.MapboxVector"/>时有效，该属性默认为true
        /// </summary>
        public unsafe bool MVTSimplifyGeometry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads whether duplicate lines are dropped when making MVT.
                byte flag = (SMC.UGChart.UGMapCache.IsMVTSimplifyGeometry(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the simplify choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetMVTSimplifyGeometry(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 产生三角晕流文件 
        /// 用户是否构建三角文件
        /// </summary>
        public unsafe bool BuildTriangleListFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads whether a triangle list file is built.
                byte flag = (SMC.UGChart.UGMapCache.IsBuildTriangleListFile(pUGMapCache) == 0) ? (byte)0 : (byte)1;



                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Sends the triangle file choice as 1 or 0.
                SMC.UGChart.UGMapCache.SetBuildTriangleListFile(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 是否使用原图分辨率出图
        /// </summary>
        public unsafe bool BuildFromOriginalResolution
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads whether tiles are drawn from the source resolution.
                byte flag = (SMC.UGChart.UGMapCache.IsBuildFromOriginalResolution(pUGMapCache) == 0) ? (byte)0 : (byte)1;
                return flag != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Works with ScaleOriginalResolution, which sets the scale where source-resolution
                // drawing starts.
                SMC.UGChart.UGMapCache.SetBuildFromOriginalResolution(pUGMapCache, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        ///超级缓存设置临界比例尺
        /// <para>用于获取或设置使用原图分辨率出图所使用的临界比例尺</para>
        /// <para>从该比例尺开始使用原图分辨率出图。</para>
        /// </summary>
        public unsafe double ScaleOriginalResolution
        {
            get
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the threshold scale used together with BuildFromOriginalResolution.
                return SMC.UGChart.UGMapCache.GetScaleOriginalResolution(pUGMapCache);
            }
            set
            {
                UGC.UGMapCache* pUGMapCache = m_pUGMapCache;
                if (pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The scale is stored without validation; any double, including zero or negative,
                // is accepted.
                SMC.UGChart.UGMapCache.SetScaleOriginalResolution(pUGMapCache, value);
            }
        }
        #endregion


        #region 释放资源
        /// <summary>
        /// The disposing argument is not consulted: both the Dispose path and the finalizer path
        /// release the same native object and handle.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseUnmanaged();
        }
        /// <summary>
        /// 释放 MapCacheBuilder 对象所占用的所有资源。
        /// </summary>
        /// <notes>
        /// 调用 Dispose 方法释放对象之后应将对其的所有引用全部设置为 null，以便正确地对 MapCacheBuilder 对象进行垃圾回收。
        /// </notes>
        public void Dispose()
        {
            // Dispose(true) deletes the native object, after which every member throws
            // ObjectDisposedException.
            Dispose(true);
            // Suppressing finalization keeps the finalizer from calling Destroy again on an object
            // that is already released.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
