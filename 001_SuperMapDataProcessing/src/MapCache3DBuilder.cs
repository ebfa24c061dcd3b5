/*
 * Wraps one native 3D map cache object behind managed properties. The constructors hand the map,
 * output folder and name to Initialize. Each property accessor and ComputeLevel first checks that
 * m_pUGMapCache is still non-null, throwing ObjectDisposedException otherwise, then forwards to
 * the matching OpenNetCacheBuilder call. Stepped registers this object's GCHandle as the native
 * step listener, and OnStepFinished raises the managed event. Dispose and the finalizer both reach
 * Dispose_unmanaged, which destroys and deletes the native object and nulls the pointer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using UGC;

namespace SuperMap.Data.Processing
{
	public partial class MapCache3DBuilder : IDisposable
	{
		#region 字段
		/// <summary>
		/// Native cache object owned by this builder; Dispose_unmanaged sets it to null, which is
		/// the disposed state every property accessor tests.
		/// </summary>
		private unsafe UGMapCache3D* m_pUGMapCache;

		/// <summary>
		/// Returned by Map.
		/// </summary>
		private SuperMap.Mapping.Map m_map;

		/// <summary>
		/// Passed to native code as the listener token and freed in Dispose_unmanaged.
		/// </summary>
		private GCHandle m_selfHandle;

		private SteppedEventHandler m_stepped;

		private bool m_isNeededToReplace;
		#endregion

		#region 公共方法

		/// <summary>
		/// Raises Stepped with this builder as sender; nothing happens without subscribers.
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
		/// MapCache3DBuilder 构造函数
		/// </summary>
		/// <param name="map">要生成缓存的三维地图</param>
		/// <param name="outputFolder">输出文件夹</param>
		/// <param name="name">缓存名</param>
		public MapCache3DBuilder(SuperMap.Mapping.Map map, string outputFolder, string name)
		{
			// Initialize receives the arguments unchanged.
			Initialize(map, outputFolder, name);
		}

		/// <summary>
		/// MapCache3DBuilder 构造函数
		/// </summary>
		/// <param name="map">要生成缓存的三维地图</param>
		/// <param name="outputFolder">输出文件夹</param>
		public MapCache3DBuilder(SuperMap.Mapping.Map map, string outputFolder)
		{
			// Same as the three-argument form, with an empty cache name.
			Initialize(map, outputFolder, string.Empty);

		}

		/// <summary>
		/// MapCache3DBuilder 构造函数
		/// </summary>
		public MapCache3DBuilder()
		{
			// No map, folder or name is given; Initialize gets null and two empty strings.
			Initialize(null, string.Empty, string.Empty);
		}

		#endregion

		#region 私有成员函数

		/// <summary>
		/// Destroy runs before uDelete, and then the pointer is nulled so a second call skips the
		/// native release.
		/// </summary>
		private unsafe void Dispose_unmanaged()
		{
			UGMapCache3D* pCache3D = m_pUGMapCache;
			if (pCache3D != null)
			{
				OpenNetCacheBuilder.uMapCache3D_Destroy(pCache3D);
				OpenNetCacheBuilder.uDelete(pCache3D);
				m_pUGMapCache = null;
			}
			// GCHandle.Free on an unallocated handle throws InvalidOperationException, so the
			// handle is freed only while it is still allocated. A second Dispose reaches here again
			// after the pointer check.
			if (m_selfHandle.IsAllocated)
			{
				m_selfHandle.Free();
			}
		}

		#endregion

		
		#region 公共属性
        /// <summary>
        /// 切图过程中的进度通知事件
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            // Registers the same self handle with the native cache for every added handler.
            // GCHandle.ToIntPtr throws InvalidOperationException if the handle is not allocated,
            // e.g. after Dispose freed it.
            add
            {
                m_stepped += value;
                IntPtr intPtr = GCHandle.ToIntPtr(m_selfHandle);
                OpenNetCacheBuilder.uMapCache3D_AddStepListener(m_pUGMapCache, (void*)intPtr);
            }
            // The native call is made only when the last handler is removed.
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
		/// 获取要生成缓存的三维地图
		/// </summary>
        public unsafe SuperMap.Mapping.Map Map
		{ 
			// Returns the stored map reference after the disposed check.
			get 
			{
				if (m_pUGMapCache == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				return m_map;
			}
		}

		/// <summary>
        /// 获取或设置缓存图片的压缩质量
		/// </summary>
        public unsafe int ImageCompress
		{
			get 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				return OpenNetCacheBuilder.uMapCache3D_GetImageCompress(pCache3D);
			}
			// Accepts 0 through 100 inclusive: e.g. 75 is written, while 101 or -1 raises
			// ArgumentException.
			set 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				if (value >=0 && value <= 100)
				{
					OpenNetCacheBuilder.uMapCache3D_SetImageComress(pCache3D, value);
				}
				else
				{
					throw new ArgumentException(RS.GetString(RS.MustBetween0And100), "value");
				}
			}
		}

		/// <summary>
        ///  获取或设置缓存图片是否透明
		/// </summary>
        public unsafe bool IsTransparent
		{
			get 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				return OpenNetCacheBuilder.uMapCache3D_GetTransparent(pCache3D);
			}
			set 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				OpenNetCacheBuilder.uMapCache3D_SetTransparent(pCache3D, value);
			}
		}

		/// <summary>
        ///  获取或设置是否填充纹理边界
		/// </summary>
        public unsafe bool IsFillMargin
		{
			get 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				return OpenNetCacheBuilder.uMapCache3D_GetFillMargin(pCache3D);
			}
			set 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				OpenNetCacheBuilder.uMapCache3D_SetFillMargin(pCache3D, value);
			}
		}
	
		/// <summary>
		/// 获取或设置切图时的图片类型
		/// </summary>
        public unsafe CacheImageType ImageType
		{
			get
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				} 
				// The native image type is mapped through ProcessingConvertor.
				return ProcessingConvertor.ToCacheImageType(OpenNetCacheBuilder.uMapCache3D_GetImageType(pCache3D));
			}
			set
			{
				if (m_pUGMapCache == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				OpenNetCacheBuilder.uMapCache3D_SetImageType(m_pUGMapCache, ProcessingConvertor.ToUGCacheImageType(value));
			}
		}

		/// <summary>
		/// 获取或设置切图的存储类型，支持文件夹和UDB
		/// </summary>
        public unsafe StorageType StorageType
		{
			get 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				// Dereferences the pointer returned by native code as an int and casts it straight
				// to StorageType, whereas the setter maps its value through
				// ProcessingConvertor.ToStoreType.
				return (StorageType)(*(int*)OpenNetCacheBuilder.uMapCache3D_GetStorageType(pCache3D));
			}
			set 
			{
				if (m_pUGMapCache == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				// Enum.IsDefined rejects undefined values such as (StorageType)999 with
				// InvalidEnumArgumentException before any native call.
				if (!Enum.IsDefined(typeof(StorageType), value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(StorageType));
				}
				OpenNetCacheBuilder.uMapCache3D_SetStorageType(m_pUGMapCache, ProcessingConvertor.ToStoreType( value));
			}
		}

        /// <summary>
        /// 获取或设置切缓存开始比例尺的索引
        /// </summary>
        public unsafe int BeginLevel
		{
			get 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				// The native level is an unsigned 64-bit value cast down to int.
				return (int)OpenNetCacheBuilder.uMapCache3D_GetCurLevelBegin(pCache3D);
			}
			set 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				// Negative values are rejected before the ulong cast, since (ulong)(-1) would
				// become 18446744073709551615.
				if (value < 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
				}
				OpenNetCacheBuilder.uMapCache3D_SetCurLevelBegin(pCache3D, (ulong)value);
			}
		}

		/// <summary>
        /// 获取或设置缓切存结束比例尺的索引
		/// </summary>
        public unsafe int EndLevel
		{
			get 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				return (int)OpenNetCacheBuilder.uMapCache3D_GetCurLevelEnd(pCache3D);
			}
			set 
			{
				UGMapCache3D* pCache3D = m_pUGMapCache;
				if (pCache3D == null)
				{
					throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
				}
				// Same guard as BeginLevel; nothing here checks that EndLevel is at least
				// BeginLevel.
				if (value < 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
				}
				OpenNetCacheBuilder.uMapCache3D_SetCurLevelEnd(pCache3D, (ulong)value);
			}
		}

        /// <summary>
        /// 导出线程数目
        /// </summary>
        public unsafe int ProcessThreadsCount
        {
            get
            {
                UGMapCache3D* pCache3D = m_pUGMapCache;
                if (pCache3D == null)
                {
                    throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
                }
                return OpenNetCacheBuilder.uMapCache3D_GetInternetThreadsCount(pCache3D);
            }
            set
            {

                UGMapCache3D* pCache3D = m_pUGMapCache;
                if (pCache3D == null)
                {
                    throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
                }
                // The value is passed through without a range check.
                OpenNetCacheBuilder.uMapCache3D_SetInternetThreadsCount(pCache3D, value);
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
		public unsafe bool ComputeLevel()
		{			
			UGMapCache3D* pUGCache = m_pUGMapCache;
			if (pUGCache == null)
			{
				throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
			}
			// The native success flag is returned directly.
			return OpenNetCacheBuilder.uMapCache3D_ComputeCurLevel(pUGCache);
		}

		#endregion

		#region dispose

		#region Dispose_Functions
		[HandleProcessCorruptedStateExceptions]
		protected virtual
			void
			Dispose(
				[MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			// Both branches release the native cache the same way.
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

		public void Dispose()
		{
			// SuppressFinalize keeps the finalizer from repeating the cleanup.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion //Dispose_Functions
		#endregion
		#region 析构函数
		/// <summary>
		/// 释放资源
		/// </summary>
		~MapCache3DBuilder()
		{
			// Finalizer path into the same cleanup as Dispose().
			Dispose(false);
		}
		#endregion
	}
}
