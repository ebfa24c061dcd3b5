/*
 * Configures tiling of an image, grid, volume or mosaic dataset by driving two native cache
 * builders side by side. Most setters push the same value into both builders. Most getters read
 * from the local builder while m_isLocalTile is true and from the global image builder otherwise.
 * A dataset given to a constructor or a dataset setter only raises m_isDataset; ProcessDataset
 * hands it to the native builders later, when SampleSize or DynamicPrjCoordSysType is set or
 * ComputeLevel is called. Changing SampleSize or TilingMode recomputes output scales, and Dispose
 * and the finalizer both route to Dispose_unmanaged.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using UGC;
using OGDC;

namespace SuperMap.Data.Processing
{
	public partial class ImageCacheBuilder : IDisposable
	{
		#region 字段

		/// <summary>
		/// Native builder that the getters query while m_isLocalTile is true; setters write to it
		/// alongside m_pUGGlobalImageBuilder.
		/// </summary>
		private unsafe UGImageCacheBuilder* m_pUGCacheBuilder;

		/// <summary>
		/// Native global image builder that getters query when m_isLocalTile is false; TilingMode,
		/// BlockScale, ProcessThreadsCount and ComputeLevel treat the object as disposed when this
		/// pointer alone is null.
		/// </summary>
		private unsafe UGGlobalImageCacheBuilder* m_pUGGlobalImageBuilder;

		/// <summary>
		/// Shared by all the dataset properties; its Type selects the mosaic-specific native calls
		/// in ProcessDataset and ProcessThreadsCount.
		/// </summary>
		private Dataset m_dataset;

		/// <summary>
		/// Released with ClearHandle and set to null each time ClipRegion is assigned.
		/// </summary>
		private GeoRegion m_clipRegion;

		private bool m_isNeededToReplace;

		/// <summary>
		/// When true, ProcessDataset pushes m_dataset into the native builders before SampleSize,
		/// DynamicPrjCoordSysType or ComputeLevel act; the dataset constructors and every dataset
		/// setter set it.
		/// </summary>
		private bool m_isDataset ;

		/// <summary>
		/// Selects which native builder the getters read; all three constructors start it true and
		/// only TilingMode changes it.
		/// </summary>
		private bool m_isLocalTile;

		private string m_latitudeField;

		/// <summary>
		/// Returned as-is by Password, which has no setter.
		/// </summary>
		private string m_password;

		/// <summary>
		/// Must be non-null with a live ugcHandle, otherwise ColorTable and GridValueTable throw
		/// ObjectDisposedException.
		/// </summary>
		private Colors m_colors;

		/// <summary>
		/// Last list accepted by the GridValueTable setter, handed back unchanged by its getter.
		/// </summary>
		private List<double> m_listGridValues;

		/// <summary>
		/// Converted with GCHandle.ToIntPtr and registered as the step listener token with both
		/// native builders.
		/// </summary>
		private GCHandle m_selfHandle;

		/// <summary>
		/// Delegate chain behind the Stepped event.
		/// </summary>
		private SteppedEventHandler m_stepped;

		#endregion


		#region 公共方法

		/// <summary>
		/// Raises Stepped with this builder as sender; with no subscribers the args are dropped.
		/// </summary>
		internal void OnStepFinished(SteppedEventArgs args) 
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

		#endregion

		#region 构造函数
		/// <summary>
		/// ImageCacheBuilder 构造函数
		/// </summary>
		/// <param name="dataset">图像数据集</param>
		/// <param name="outputFolder">输出文件夹</param>
		/// <param name="cacheName">输出文件名</param>
		public ImageCacheBuilder(DatasetImage dataset, string outputFolder, string cacheName)
		{
            // Initialize runs first so the native builders exist; m_isDataset is raised afterwards
            // so that ComputeLevel below pushes the dataset through ProcessDataset before asking
            // the native side for levels.
            Initialize(dataset, outputFolder, cacheName);
            m_isDataset = true;
			m_isLocalTile = true;
			ComputeLevel();
		}

		/// <summary>
		/// ImageCacheBuilder 构造函数
		/// </summary>
		/// <param name="dataset">图像数据集</param>
		/// <param name="outputFolder">输出文件夹</param>
		public ImageCacheBuilder(DatasetImage dataset, string outputFolder)
		{
			// Same sequence as the three-argument constructor, with an empty cache name.
			Initialize(dataset, outputFolder, string.Empty);
			m_isDataset = true;
			m_isLocalTile = true;
			ComputeLevel();
		}

		/// <summary>
		/// ImageCacheBuilder 构造函数
		/// </summary>
		public ImageCacheBuilder()
		{
			// No dataset is given here, so ComputeLevel is not run.
			Initialize();
			m_isLocalTile = true; 
		}

		#endregion

		#region 析构函数
		/// <summary>
		/// 释放资源
		/// </summary>
		~ImageCacheBuilder()
		{
			// Finalizer path; Dispose(false) reaches the same native cleanup as Dispose().
			Dispose(false);

		}
		#endregion

		#region 私有成员函数
		/// <summary>
		/// Hands m_dataset's native handle to the builders. A mosaic goes only to the global
		/// builder, through its mosaic entry point; any other type goes to both builders. Throws
		/// InvalidOperationException when no dataset is stored or its ugcHandle is null, e.g. after
		/// a dataset setter received null.
		/// </summary>
		private unsafe void ProcessDataset()
		{
            Dataset dsBase = m_dataset;
			if (dsBase != null && dsBase.ugcHandle != null)
			{
                if (m_dataset.Type == DatasetType.Mosaic)
                {
                    OpenNetCacheBuilder.uCacheBuilder_SetGlobalGridMosaic(m_pUGGlobalImageBuilder, ((DatasetMosaic)m_dataset).ugcHandle);
                }
                else 
                {
                    OpenNetCacheBuilder.uCacheBuilder_SetGlobalGrid(m_pUGCacheBuilder, m_dataset.ugcHandle);
                    OpenNetCacheBuilder.uCacheBuilder_SetGlobalGridImage(m_pUGGlobalImageBuilder, m_dataset.ugcHandle);
                }
			}
			else
			{
				throw new InvalidOperationException(RS.GetString(RS.CacheBuilder_InvalidDataset));
			}

		}

		/// <summary>
		/// Rejects an output folder that does not exist and a level range whose BeginLevel exceeds
		/// EndLevel, both with InvalidOperationException. In local tiling mode both level getters
		/// return 0, so only the folder test can fail there.
		/// </summary>
		private void CheckParam()
		{
			if (!Directory.Exists(OutputFolder))
			{
				throw new InvalidOperationException(RS.GetString(RS.DirectoryNotFound));
			}
			if (BeginLevel > EndLevel)
			{
				throw new InvalidOperationException("Excpetion not exist");
			}
		}
		#endregion
		
		#region 公共属性
		/// <summary>
        /// 切图过程中的进度通知事件
		/// </summary>
		public unsafe event SteppedEventHandler Stepped
		{
			// Each added handler registers the same self handle with both builders again;
			// GCHandle.ToIntPtr throws InvalidOperationException if m_selfHandle is not allocated.
			add
			{
				// Both native builders take the handle: TilingMode decides which one builds.
				m_stepped += value;
				IntPtr intPtr = GCHandle.ToIntPtr(m_selfHandle);
				OpenNetCacheBuilder.uCacheBuilder_AddStepListener(m_pUGCacheBuilder, (void*)intPtr);
				OpenNetCacheBuilder.uCacheBuilder_AddStepListener(m_pUGGlobalImageBuilder, (void*)intPtr);
			}
			// Handlers leave the managed chain one at a time; the native callback call is made
			// only once the last one is gone.
			remove
			{ 
				m_stepped -= value;
                if (m_stepped == null)
                {
                    IntPtr intPtr = GCHandle.ToIntPtr(m_selfHandle);
                    OpenNetCacheBuilder.uCacheBuilder_SetCallBackFun(null, (void*)intPtr);
                }
			}
		}

		/// <summary>
		/// 获取或设置要生成缓存的数据集。
		/// 仅当缓存类型为Image时，可以设置该属性，你可以通过该属性设置进度信息等。
		/// 注意：生成缓存时，数据集和生成路径一定不能相同。
		/// </summary>
        public unsafe DatasetImage Dataset
		{
			// Returns null unless the stored dataset's Type is Image, so a grid or volume set
			// through another property reads back as null here.
			get 
			{
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
                DatasetImage dt = null;
                Dataset ds = m_dataset;
                if (ds!=null)
                {
                    if(ds.Type == DatasetType.Image)
                        dt = m_dataset as DatasetImage;
                }
                return dt;
			}
			// Stores the reference without touching native code; a null value is accepted here and
			// fails only later, in ProcessDataset.
			set
			{
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				m_dataset = value;
				m_isDataset = true;
			}
		}

		/// <summary>
		/// 获取或设置要生成缓存的数据集。
		/// 仅当缓存类型为Grid时，可以设置该属性，你可以通过该属性设置进度信息等。
		/// 注意：生成缓存时，数据集和生成路径一定不能相同
		/// </summary>
        public unsafe DatasetGrid DatasetGrid
		{
			// Returns null unless the stored dataset's Type is Grid.
			get 
			{
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
                DatasetGrid dt = null;
                Dataset ds = m_dataset;
                if (ds != null)
                {
                    if (ds.Type == DatasetType.Grid)
                        dt = m_dataset as DatasetGrid;
                }
                return dt;
			}
			// Shares m_dataset with the other dataset properties, so this replaces any image or
			// volume set earlier.
			set
			{
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				m_dataset = value;
				m_isDataset = true;
			}
		}

		/// <summary>
		/// 获取或设置要生成缓存的数据集。
		/// 仅当缓存类型为Volume时，可以设置该属性，你可以通过该属性设置进度信息等。
		/// 注意：生成缓存时，数据集和生成路径一定不能相同。
		/// </summary>
        public unsafe DatasetVolume DatasetVolume
		{
			// Returns null unless the stored dataset's Type is Volume.
			get 
			{
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
                DatasetVolume dt = null;
                Dataset ds = m_dataset;
                if (ds != null)
                {
                    if (ds.Type == DatasetType.Volume)
                        dt = m_dataset as DatasetVolume;
                }
                return dt;
			}
			// Same deferred store as the other dataset setters; the native builders receive it at
			// the next ProcessDataset.
			set
			{
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				m_dataset = value;
				m_isDataset = true;
			}
		}

        /// <summary>
        /// 获取要生成缓存的镶嵌数据集。
        /// 仅当缓存类型为Mosaic时有效。
        /// 注意：生成缓存时，数据集和生成路径一定不能相同。
        /// </summary>
        public unsafe DatasetMosaic DatasetMosaic
        {
            // Returns null unless the stored dataset's Type is Mosaic; this property has no
            // setter.
            get
            {
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
                {
                    throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                DatasetMosaic dt = null;
                Dataset ds = m_dataset;
                if (ds != null)
                {
                    if (ds.Type == DatasetType.Mosaic)
                        dt = m_dataset as DatasetMosaic;
                }
                return dt;
            }
           
        }

		/// <summary>
		/// 设置裁剪范围
		/// </summary>
        public unsafe GeoRegion ClipRegion
		{
			// Releases any previous m_clipRegion first. The incoming region is cloned twice so
			// each native builder receives its own copy, and a null value passes null pointers to
			// both. Throws ObjectDisposedException if the region's handle is already released. The
			// property is write-only.
			set
			{
               
                if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_clipRegion != null)
				{
					m_clipRegion.ClearHandle();
					m_clipRegion = null;
				}
				UGGeoRegion* pGeoRegion=null;
                UGGeoRegion* pGeoRegionMosaic = null;
				if (value != null)
				{
					if (value.ugcHandle == null)
					{
						throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
					}
					pGeoRegion = (UGGeoRegion*)UGObj.CloneObj(value.ugcHandle);
                    pGeoRegionMosaic = (UGGeoRegion*)UGObj.CloneObj(value.ugcHandle);
				}
				OpenNetCacheBuilder.uCacheBuilder_SetClipRegion(m_pUGCacheBuilder, pGeoRegion);
				OpenNetCacheBuilder.uCacheBuilder_SetImageClipRegion(m_pUGGlobalImageBuilder, pGeoRegionMosaic);
			}
		}

        /// <summary>
        /// 获取或设置开始切缓存的开始比例尺索引。
        /// 注意：设置开始切缓存比例尺不能小于默认开始比例尺索引（可通过 DefaultBeginLevel 属性获取）
        /// </summary>
        public unsafe int BeginLevel
		{
			// In local tiling mode the getter returns 0 without calling native code; otherwise it
			// reads the global builder.
			get 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return 0;
				}
				return OpenNetCacheBuilder.uCacheBuilder_GetImageBeginLevel(m_pUGGlobalImageBuilder);
			}
			// Only the global builder stores levels: in local mode the value is ignored, otherwise
			// a negative value raises ArgumentException and, e.g., 3 is written as is.
			set 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (!m_isLocalTile)
				{
					if (value < 0)
					{
						throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
					}
					OpenNetCacheBuilder.uCacheBuilder_SetImageBeginLevel(m_pUGGlobalImageBuilder, value);
				}
			}
		}
		
        /// <summary>
        /// 获取或设置切缓存的结束比例尺。
        /// 注意：设置切缓存结束比例尺不能大于默认切缓存结束比例尺（可通过 DefaultEndLevel 属性获取）
        /// </summary>
        public unsafe int EndLevel
		{
			// Mirrors BeginLevel: 0 in local mode, otherwise the global builder's end level.
			get 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return 0;
				}
				return OpenNetCacheBuilder.uCacheBuilder_GetImageEndLevel(m_pUGGlobalImageBuilder);
			}
			// Ignored in local mode; with SuperMap tiling a negative value raises
			// ArgumentException. Nothing here compares it with BeginLevel; CheckParam does that.
			set 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (!m_isLocalTile)
				{
					if (value < 0)
					{
						throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
					}
					OpenNetCacheBuilder.uCacheBuilder_SetImageEndLevel(m_pUGGlobalImageBuilder, value);
				}
			}
		}

        /// <summary>
        /// 默认比例种子尺开始索引
        /// </summary>
        public unsafe int DefaultBeginLevel
		{
			// 0 in local mode; otherwise the global builder's default first level.
			get 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return 0;
				}
				return OpenNetCacheBuilder.uCacheBuilder_GetImageDefaultBeginLevel(m_pUGGlobalImageBuilder);
			}
		}

        /// <summary>
        /// 默认比例种子尺结束索引
        /// </summary>
        public unsafe int DefaultEndLevel
		{
			// 0 in local mode; otherwise the global builder's default last level.
			get 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return 0;
				}
				return OpenNetCacheBuilder.uCacheBuilder_GetImageDefaultEndLevel(m_pUGGlobalImageBuilder);
			}
		}


        /// <summary>
        /// 切图时瓦片行列数的倍数(即每行或每列瓦片数目的倍数)
        /// </summary>
        public unsafe int BlockScale
        {
            // Unlike most properties, only the global builder pointer is checked, and the value is
            // read from it in either tiling mode.
            get
            {
                UGGlobalImageCacheBuilder* imageCacheBuilder = m_pUGGlobalImageBuilder;

                if (imageCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridImage", RS.GetString(RS.HasDisposed));
                }
                return OpenNetCacheBuilder.uCacheBuilder_GetImageBlockScale(imageCacheBuilder);
            }
            // Zero passes the value < 0 test and is written; only negative values raise
            // ArgumentException.
            set
            {
                UGGlobalImageCacheBuilder* imageCacheBuilder = m_pUGGlobalImageBuilder;

                if (imageCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridImage", RS.GetString(RS.HasDisposed));
                }
                if (value < 0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
                }

                OpenNetCacheBuilder.uCacheBuilder_SetImageBlockScale(imageCacheBuilder, value);
            }
        }

		/// <summary>
		/// 获取或设置采样行列数
		/// </summary>
        public unsafe int SampleSize
		{
			// Reads the local builder in local mode and the global builder otherwise.
			get 
			{
                UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return OpenNetCacheBuilder.uCacheBuilder_GetSampleSize(pUGCacheBuilder);
				}
				return OpenNetCacheBuilder.uCacheBuilder_GetImageSampleSize(m_pUGGlobalImageBuilder);
			}
			// The steps run in order: the pending dataset is pushed first, the old sample size is
			// read from the local builder, and both builders get the new value. Output scales are
			// recomputed only when the size changed, e.g. old 256 and new 256 skips
			// ComputeOutputScales while new 512 runs it. Zero or a negative value raises
			// ArgumentException.
			set 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("CacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				if (m_isDataset)
				{
					ProcessDataset();
				}
				int oldSample = OpenNetCacheBuilder.uCacheBuilder_GetSampleSize(m_pUGCacheBuilder);
				OpenNetCacheBuilder.uCacheBuilder_SetSampleSize(m_pUGCacheBuilder, value);
				OpenNetCacheBuilder.uCacheBuilder_SetImageSampleSize(m_pUGGlobalImageBuilder, value);
				if (oldSample != value)
				{
					ComputeOutputScales();
				}
			}
		}

		/// <summary>
		/// 获取或设置输出类型。
		/// </summary>
        public unsafe StorageType StorageType
		{
			// The native store type is mapped through ProcessingConvertor; the global builder
			// returns a raw uint that is cast to StoreType first.
			get 
			{
				UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return ProcessingConvertor.ToStorageType(OpenNetCacheBuilder.uCacheBuilder_GetStoreType(pUGCacheBuilder));
				}
				return ProcessingConvertor.ToStorageType((StoreType)OpenNetCacheBuilder.uCacheBuilder_GetImageStoreType(m_pUGGlobalImageBuilder));
			}
			// The same converted value goes to both builders, passed to the global one as uint.
			set 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("CacheBuilder", RS.GetString(RS.HasDisposed));
				}
				OpenNetCacheBuilder.uCacheBuilder_SetStoreType(m_pUGCacheBuilder, ProcessingConvertor.ToStoreType(value));
				OpenNetCacheBuilder.uCacheBuilder_SetImageStoreType(m_pUGGlobalImageBuilder, (uint)ProcessingConvertor.ToStoreType(value));
			}
		}

		/// <summary>
		/// 获取或设置输出格式
		/// </summary>
        public unsafe CacheImageType ImageType
		{
			// Both native getters return a raw int that is cast to UGFileType.EmType before
			// conversion.
			get 
			{
				UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
                    return ProcessingConvertor.ToCacheImageType((UGFileType.EmType)OpenNetCacheBuilder.uCacheBuilder_GetImageType(pUGCacheBuilder));
				}
				return ProcessingConvertor.ToCacheImageType((UGFileType.EmType)OpenNetCacheBuilder.uCacheBuilder_GetImageImageType(m_pUGGlobalImageBuilder));
			}
			// Writes the converted image type to both builders regardless of tiling mode.
			set
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				OpenNetCacheBuilder.uCacheBuilder_SetImageType(m_pUGCacheBuilder, (int)ProcessingConvertor.ToUGCacheImageType(value));
				OpenNetCacheBuilder.uCacheBuilder_SetImageImageType(m_pUGGlobalImageBuilder, (int)ProcessingConvertor.ToUGCacheImageType(value));
			}
		}

		/// <summary>
        /// 获取加密密钥
		/// </summary>
        public unsafe string Password
		{
			// Returns the stored field rather than querying native code.
			get 
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				return m_password;
			}
		}

		/// <summary>
		/// 获取或设置颜色表。
		/// </summary>
        public unsafe Colors ColorTable
		{
			// Returns the m_colors reference itself, and throws ObjectDisposedException when the
			// field or its handle is gone.
			get 
			{
				Colors colors = m_colors;
				if (colors != null && colors.ugcHandle != null)
				{
					return m_colors;
				}
				throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
			}
			// Copies value into the existing m_colors with Reset instead of replacing the
			// reference. The value's handle must be live, and a null value fails with
			// NullReferenceException at value.ugcHandle.
			set 
			{
                Colors colors = m_colors;
				if (colors != null && colors.ugcHandle != null)
				{
					if (value.ugcHandle == null)
					{
						throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
					}
					m_colors.Reset(value);
				}
				else
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
			}
		}

		/// <summary>
		/// 获取或设置颜色表中对应的栅格值：形式为List&lt;double&gt;。
		/// </summary>
        public unsafe List<double> GridValueTable
		{
			get 
			{
                Colors colors = m_colors;
				if (colors != null && colors.ugcHandle != null)
				{
					// Returns the cached list without reading back from native code. The setter
					// below stores this list.
					return m_listGridValues;
				}
				throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
			}
			// The first list entry becomes each native table's special value and the last entry
			// its special value color, e.g. {-9999, 0, 255} gives special value -9999 and color
			// value 255; a one-item list uses that item for both. A null list raises
			// ObjectDisposedException, and an empty one raises ArgumentOutOfRangeException at
			// value[value.Count - 1]. A native table that comes back null is skipped, and the list
			// is kept for the getter.
			set 
			{
                OgdcColorTable* pOgdcValueTable;
                OgdcColorTable* pGlobalValueTable;
                Colors colors = m_colors;
                if (colors != null && colors.ugcHandle != null)
				{
                    if (value == null)
                    {
                        throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
                    }
                    else
                    {
                       
                        UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
                        if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
                        {
                            throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
                        }
                        pOgdcValueTable = OpenNetCacheBuilder.uCacheBuilder_GetGridValueTable(pUGCacheBuilder);
                        if (pOgdcValueTable != null)
                        {
                            OpenNetCacheBuilder.uColorTable_SetSpecialValueColor(pOgdcValueTable, value[value.Count - 1]);
                            OpenNetCacheBuilder.uColorTable_SetSpecialValue(pOgdcValueTable, value[0]);
                        }
                        pGlobalValueTable = OpenNetCacheBuilder.uCacheBuilder_GetImageGridValueTable(m_pUGGlobalImageBuilder);
                        if (pGlobalValueTable != null)
                        {
                            OpenNetCacheBuilder.uColorTable_SetSpecialValueColor(pGlobalValueTable, value[value.Count - 1]);
                            OpenNetCacheBuilder.uColorTable_SetSpecialValue(pGlobalValueTable, value[0]);
                        }
                        m_listGridValues = value;
                    }

                }
				else
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
			}
		}

		/// <summary>
		/// 获取或设置颜色表中对应的特殊值。
		/// </summary>
        public unsafe double SpecialValue
		{
			// Reads the local builder in local mode and the global builder otherwise.
			get 
			{
				UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return OpenNetCacheBuilder.uCacheBuilder_GetImageColorTableSpecialValue(pUGCacheBuilder);
				}
				return OpenNetCacheBuilder.uGlobalImageCacheBuilder_GetImageColorTableSpecialValue(m_pUGGlobalImageBuilder);
			}
			set 
			{
				UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				// The double is truncated toward zero before both builders receive it, e.g.
				// -9999.7 becomes -9999 and 2.9 becomes 2.
				int nValue = (int)value;
				OpenNetCacheBuilder.uCacheBuilder_SetImageColorTableSpecialValue(pUGCacheBuilder, nValue);
				OpenNetCacheBuilder.uGlobalImageCacheBuilder_SetImageColorTableSpecialValue(m_pUGGlobalImageBuilder, nValue);
			}
		}

		/// <summary>
		/// 获取或设置当栅格值是特除值时，是否填充Alpha通道：形式为bool。
		/// </summary>
        public unsafe bool IsSpecialValueTransparent
		{
			// Any nonzero native byte counts as true.
			get 
			{
				UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					return (OpenNetCacheBuilder.uCacheBuilder_GetTransparent(pUGCacheBuilder) != 0);
				}
				return (OpenNetCacheBuilder.uCacheBuilder_GetImageTransparent(m_pUGGlobalImageBuilder) != 0);
			}
			set 
			{
				UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				// true is sent as 1 and false as 0 to both builders.
				OpenNetCacheBuilder.uCacheBuilder_SetTransparent(pUGCacheBuilder, (byte)(value ? 1 : 0));
				OpenNetCacheBuilder.uCacheBuilder_SetImageTransparent(m_pUGGlobalImageBuilder, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
        /// 动态投影坐标系类型 该类只支持dotNet投影
		/// </summary>
        public unsafe PrjCoordSysType DynamicPrjCoordSysType
		{
			// Only the local builder pointer is checked. In local mode a native flag of 0 maps to
			// Open and any other value to Dotnet; SuperMap tiling always reports Dotnet.
			get 
			{
				UGImageCacheBuilder* pUGCacheBuilder = m_pUGCacheBuilder;
				if (pUGCacheBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isLocalTile)
				{
					if(OpenNetCacheBuilder.uCacheBuilder_IsImageOpenMercator(pUGCacheBuilder) == 0)
					{
						return PrjCoordSysType.Open;
					}
					else
					{
						return PrjCoordSysType.Dotnet;
					}
				}
				else
				{
					return PrjCoordSysType.Dotnet;
				}
			}
			// The pending dataset is pushed first. After that, only local mode writes the flag,
			// Dotnet as 1 and anything else as 0; in SuperMap mode the value is dropped.
			set 
			{
                if (m_pUGCacheBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				if (m_isDataset)
				{
					ProcessDataset();
				}
				if (m_isLocalTile)
				{
					if (value == PrjCoordSysType.Dotnet)
					{						
						OpenNetCacheBuilder.uCacheBuilder_SetImageOpenMercator(m_pUGCacheBuilder, 1);
					}
					else
					{
						OpenNetCacheBuilder.uCacheBuilder_SetImageOpenMercator(m_pUGCacheBuilder, 0);
					}
				}
			}
		}

		/// <summary>
		/// 获取或设置切图方式
		/// </summary>
        public unsafe ImageTilingMode TilingMode
		{
			// Only m_isLocalTile decides the result; no native call is made.
			get 
			{
                if (m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
                ImageTilingMode tilingMode;
				if (!m_isLocalTile)
				{
                    tilingMode = ImageTilingMode.SuperMap;
				}
				else
				{
                    tilingMode = ImageTilingMode.Local;
				}
                return tilingMode;
			}
			// The previous mode is captured as 0 or 1 before the switch, so output scales are
			// recomputed only on a real change. E.g. Local to SuperMap turns 1 into 0 and triggers
			// ComputeOutputScales, while Local to Local does nothing. Values other than the two
			// handled leave the mode as it was.
			set 
			{
                if (m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				byte isLocalTile = (byte)(m_isLocalTile ? 1 : 0);

                if (value == ImageTilingMode.SuperMap)
                {
                    m_isLocalTile = false;
				}
                else if (value == ImageTilingMode.Local)
                {
                    m_isLocalTile = true;
                }
				
				if (isLocalTile != (m_isLocalTile ? 1 : 0))
				{
					ComputeOutputScales();
				}
			}
		}

		/// <summary>
		/// 获取或设置切图线程数
		/// </summary>
        public unsafe uint ProcessThreadsCount
		{
			// Uses the mosaic counter when the stored dataset is a mosaic and the general counter
			// otherwise, judged by the dataset held at the time of the call.
			set 
			{
				if (m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				Dataset dsBase = m_dataset;
                if ( dsBase!= null && dsBase.Type == DatasetType.Mosaic)
                {
                    OpenNetCacheBuilder.uGlobalImageCacheBuilder_SetProcessCountMosaic(m_pUGGlobalImageBuilder, value);
                }
                else 
                {
				    OpenNetCacheBuilder.uGlobalImageCacheBuilder_SetProcessCount(m_pUGGlobalImageBuilder, value);
                }
			}
			// Picks the same counter as the setter, based on the current dataset type.
			get 
			{
				if (m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
                Dataset dsBase = m_dataset;
                if (dsBase != null && dsBase.Type == DatasetType.Mosaic)
                {
                    return OpenNetCacheBuilder.uGlobalImageCacheBuilder_GetProcessCountMosaic(m_pUGGlobalImageBuilder);
                }
                else
                {
				    return OpenNetCacheBuilder.uGlobalImageCacheBuilder_GetProcessCount(m_pUGGlobalImageBuilder);
                }

			}
		}

		#endregion
		#region 公共成员函数

		/// <summary>
		/// 根据数据集和输出比例尺序列计算出输出比例尺索引
		/// </summary>
		/// <returns>
		/// 成功返回<c>true</c>；失败返回<c>false</c>
		/// </returns>
		[Obsolete]
		public unsafe bool ComputeLevel()
		{
			// Requires the global builder, and pushes the pending dataset before the native level
			// computation. A nonzero native result counts as success, and its begin and end levels
			// are copied through the BeginLevel and EndLevel setters, which keep them only outside
			// local mode. Otherwise false is returned and the levels are left untouched.
			if (m_pUGGlobalImageBuilder == null)
			{
				throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
			}
			if (m_isDataset)
			{
				ProcessDataset();
			}
            bool bRet = false;
			if (OpenNetCacheBuilder.uCacheBuilder_ComputeImageLevel(m_pUGGlobalImageBuilder) != 0)
            {
                bRet = true;
                this.BeginLevel = OpenNetCacheBuilder.uCacheBuilder_GetImageBeginLevel(m_pUGGlobalImageBuilder);
                this.EndLevel = OpenNetCacheBuilder.uCacheBuilder_GetImageEndLevel(m_pUGGlobalImageBuilder);
            }
            return bRet;
		}

		#endregion
		#region dispose

		#region Dispose_Functions
		/// <summary>
		/// Both branches run the same native cleanup, so explicit disposal and finalization release
		/// the builders the same way.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual
			void
			Dispose(
				[MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			if (disposing)
			{
				// Dispose in normoal situation.
				Dispose_unmanaged();
			}
			else
			{
				Dispose_unmanaged();
			}
		}

		/// <summary>
		/// SuppressFinalize after cleanup stops the finalizer from running Dispose(false) a second
		/// time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion //Dispose_Functions
		#endregion
	}
}
