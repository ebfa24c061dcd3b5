/*
 * Configures terrain cache building over two native builders, m_pTINCacheBuilder and
 * m_pTINCacheBuilder2, and presents them as one managed object. Most setters write the same
 * setting to both builders, the second through its own cache parameter object, while getters read
 * from only one of them, so the two stay in step only through these setters. The source is set
 * through the Dataset or DatasetPoint setter, which both go to SetSourceDataset.
 * ClearSourceDataset releases it on Dispose or finalization. Progress is reported through the
 * Stepped event: a weak GCHandle to this object is handed to the native side, and OnStepFinished
 * raises the event.
 */
using System;
using System.Runtime.InteropServices;
using UGC;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace SuperMap.Data.Processing
{

    /// <summary>
    /// 地形缓存创建类。
    /// <para>
    /// 地形缓存是以 TIN 算法为基础，按照瓦块的方式组织原始数据的一种方式，能够实现地形数据快速漫游的目的。
    /// </para>
    /// <para>
    /// CacheBuilderTIN 类负责主要的构建过程。
    /// </para>
    /// </summary>
    public partial class CacheBuilderTIN : IDisposable
    {
        #region 定义事件

        /// <summary>
        /// 处理进度事件
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Handlers are combined by hand because the event uses custom accessors over the
                // m_stepped field. The native builders take this object's handle; before a source
                // is set there are none, and SetSourceDataset hands it on when it makes them.
                m_stepped = ( SteppedEventHandler )Delegate.Combine( m_stepped, value );
                if( m_pTINCacheBuilder != null )
                {
                    // The pointer comes from the weak handle made in the constructor, so passing
                    // it does not keep this object alive. Each handler added after the builders
                    // exist passes the same pointer again.
                    AddStepListener( ( void* )GCHandle.ToIntPtr( m_selfHandle ) );
                }
             }

            remove
            {
                m_stepped = ( SteppedEventHandler )Delegate.Remove( m_stepped, value );
                //移除
                if( m_stepped == null )
                {
                    //删除的最后一个
                    IntPtr weakSelf = GCHandle.ToIntPtr( m_selfHandle );
                    // The step callback parameter is cleared with a null first argument only when
                    // the last handler is removed. Removing one of several handlers leaves the
                    // native side as it was.
                    SetStopCallBackParam( null, ( void* )weakSelf );
                }
            }

        }

        /// <summary>
        /// Raises Stepped with this builder as sender. With no subscribers it does nothing.
        /// </summary>
        internal void OnStepFinished( SteppedEventArgs args )
        {
            if( m_stepped != null )
            {
                m_stepped( this, args );

            }
        }
        #endregion


        #region 私有成员

#pragma warning disable 1591

        #region private 属性

        /// <summary>
        /// Shared store behind Dataset and DatasetPoint. Both setters land here and hand the value
        /// to SetSourceDataset, while the getter returns whatever m_dataset holds.
        /// </summary>
        private Dataset SourceDataset
        {
            get { return m_dataset; }
            set { SetSourceDataset( value ); }
        }

        #endregion

        #region private 方法

        /// <summary>
        /// Both native builder pointers start as null here. BlockScale checks for that state and
        /// throws ObjectDisposedException.
        /// </summary>
        unsafe public CacheBuilderTIN()
        {
            m_isNeededToReplace = false;

            m_pTINCacheBuilder = null;
            m_pTINCacheBuilder2 = null;
            m_isUserDefinedDealt = false;
            m_dataset = null;
            m_datasetImage = null;
            m_clipRegion = null;

          
            // A weak handle lets native callbacks refer to this object without keeping it
            // reachable, so the finalizer can still run once no managed code holds it.
            GCHandle selfHandle = GCHandle.Alloc( this, GCHandleType.Weak );
            m_selfHandle = selfHandle;
        }


        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization. It
        /// releases the source through Dispose(false).
        /// </summary>
        ~CacheBuilderTIN()
        {
            Dispose( false );
        }

        /// <summary>
        /// Performs the same release as Dispose, clearing the source dataset.
        /// </summary>
        private void Release()
        {
            ClearSourceDataset();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( bool disposing )
        {
            // Both branches do the same thing, so explicit disposal and finalization release the
            // source in the same way.
            if( disposing )
            {
                ClearSourceDataset();
            }
            else
            {
                ClearSourceDataset();
            }
        }



        #endregion


        #endregion

        #region ==========公有成员================

        #region 属性

        /// <summary>
        /// 当前数据源中使用的数据集 (DatasetGrid)。该数据是原始的 Grid 格式数据,在使用该方法前，需要先将矢量
        /// 数据转换为该格式 (DatasetToGrid)。
        /// </summary>
        unsafe public DatasetGrid Dataset
        {
            // Returns null when the current source is not a DatasetGrid, for example after a point
            // set was assigned through DatasetPoint.
            get { return m_dataset as DatasetGrid; }
            set { SourceDataset = value; }
        }

        /// <summary>
        /// 当前数据源中使用的数据集。该数据是原始的点矢量数据集。
        /// </summary>
        unsafe public DatasetVector DatasetPoint
        {
            // Shares m_dataset with Dataset, so setting one replaces the other. Returns null when
            // the source is not a DatasetVector.
            get { return m_dataset as DatasetVector; }
            set { SourceDataset = value; }
        }

        /// <summary>
        /// 根据当前的高程原始数据中的数据集创建的新的影像数据集。
        /// </summary>
        unsafe public Dataset DatasetImage
        {
            // Read-only here. The constructor leaves it null.
            get { return m_datasetImage; }
        }

        /// <summary>
        /// 瓦片构建的起始层号。
        /// </summary>
        unsafe public int BeginLevel
        {
            get
            {
                // The begin and end levels are read from the second builder's cache parameters
                // only.
                return UGTINCacheBuilder2.GetBeginPyramidLevel( UGTINCacheBuilder2.GetCacheParam( m_pTINCacheBuilder2 ) );
            }
        }

        /// <summary>
        /// 瓦片构建的终止层号。
        /// </summary>
        unsafe public int EndLevel
        {
            get
            {
                return UGTINCacheBuilder2.GetEndPyramidLevel( UGTINCacheBuilder2.GetCacheParam( m_pTINCacheBuilder2 ) );
            }
        }

        /// <summary>
        /// 瓦片创建进程数。
        /// </summary>
        unsafe public uint ProcessThreadsCount
        {
            get
            {
                // Read from the first builder, while the setter writes to both. The two agree only
                // when the value is set through this property.
                return UGTINCacheBuilder.GetThreadCount( m_pTINCacheBuilder );
            }
            set
            {
                UGTINCacheBuilder.SetThreadCount( m_pTINCacheBuilder, value );
                UGTINCacheBuilder2.SetThreadCount( m_pTINCacheBuilder2, value );
            }
        }

        /// <summary>
        /// 剖分方案。
        /// </summary>
        unsafe public TilingSchemeOption TilingScheme
        {
            get
            {
                // Any native value other than TS_INDEXED is reported as LOCATION.
                if( UGTINCacheBuilder.GetTilingScheme( m_pTINCacheBuilder ) == UGC.TilingScheme.TS_INDEXED )
                    return TilingSchemeOption.INDEXED;
                else
                    return TilingSchemeOption.LOCATION;
            }
            set
            {
                // Anything other than INDEXED, including undefined enum values, is stored as
                // TS_LOCATION on both builders.
                if( value == TilingSchemeOption.INDEXED )
                {
                    UGTINCacheBuilder.SetTilingScheme( m_pTINCacheBuilder, UGC.TilingScheme.TS_INDEXED );
                    UGTINCacheBuilder2.SetTilingScheme( m_pTINCacheBuilder2, UGC.TilingScheme.TS_INDEXED );
                }
                else
                {
                    UGTINCacheBuilder.SetTilingScheme( m_pTINCacheBuilder, UGC.TilingScheme.TS_LOCATION );
                    UGTINCacheBuilder2.SetTilingScheme( m_pTINCacheBuilder2, UGC.TilingScheme.TS_LOCATION );
                }

            }
        }

        /// <summary>
        /// 构建地形数据集缓存的裁剪区域
        /// </summary>
        unsafe public GeoRegion ClipRegion
        {
            get { return m_clipRegion; }
            set
            {
                // A null region and a region whose native handle is null are both rejected with
                // ObjectDisposedException, not ArgumentNullException.
                if( ( value != null ) && ( value.ugcHandle != null ) )
                {
                    // The managed region is kept in m_clipRegion and returned by the getter. Both
                    // builders receive its native geometry pointer.
                    this.m_clipRegion = value;
                    UGGeoRegion* region = ( UGGeoRegion* )value.ugcHandle;
                    UGTINCacheBuilder.SetClipRegion( m_pTINCacheBuilder, region );
                    UGTINCacheBuilder2.SetClipRegion( m_pTINCacheBuilder2, region );
                }
                else
                {
                    throw (new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) ));
                }
            }
        }

        /// <summary>
        /// 瓦片创建后是否压缩。
        /// </summary>
        unsafe public bool IsCompressed
        {
            get
            {
                // Read from the first builder's mesh parameters. Any nonzero flag counts as
                // compressed.
                return UGTINMesh.IsCompressed( UGTINCacheBuilder.GetCacheParam( m_pTINCacheBuilder ) ) != 0;
            }
            set
            {
                // The two builders express compression differently. The first gets a byte flag, 1
                // or 0. The second gets a file compression type: Gzip when true, None when false.
                UGTINMesh.SetCompressed( UGTINCacheBuilder.GetCacheParam( m_pTINCacheBuilder ), Convert.ToByte( value ) );

                UGSCTFile.SetCompressType( UGTINCacheBuilder2.GetCacheParam( m_pTINCacheBuilder2 ), value ? UGSCTParser.ExtFileType.Gzip : UGSCTParser.ExtFileType.None );

            }
        }

        /// <summary>
        /// 瓦片创建后的存储模式。
        /// </summary>
        unsafe public StorageType StoreType
        {
            get
            {
                // Only the first builder is consulted. An unrecognised native type is reported as
                // Original.
                var ug_type = UGTINMesh.GetStoreType( UGTINCacheBuilder.GetCacheParam( m_pTINCacheBuilder ) );
                switch( ug_type )
                {
                    case UGTINMesh.StoreType.TSM_Original:
                        return StorageType.Original;
                    case UGTINMesh.StoreType.TSM_Compact:
                        return StorageType.Compact;
                    case UGTINMesh.StoreType.TSM_Single:
                        return StorageType.Single;
                    default:
                        return StorageType.Original;
                }
            }
            set
            {
                UGTINMesh* model = UGTINCacheBuilder.GetCacheParam( m_pTINCacheBuilder );

                UGSCTFile* newParam = UGTINCacheBuilder2.GetCacheParam( m_pTINCacheBuilder2 );
                // Each case sets the matching type on both builders. Undefined enum values fall
                // back to Original on both.
                switch( value )
                {
                    case StorageType.Original:
                        UGTINMesh.SetStoreType( model, UGTINMesh.StoreType.TSM_Original );
                        UGSCTFile.SetSCTStorageType( newParam, SCTStorageType.Original );
                        break;
                    case StorageType.Compact:
                        UGTINMesh.SetStoreType( model, UGTINMesh.StoreType.TSM_Compact );
                        UGSCTFile.SetSCTStorageType( newParam, SCTStorageType.Compact );
                        break;
                    case StorageType.Single:
                        UGTINMesh.SetStoreType( model, UGTINMesh.StoreType.TSM_Single );
                        UGSCTFile.SetSCTStorageType( newParam, SCTStorageType.Single );
                        break;
                    default:
                        UGTINMesh.SetStoreType( model, UGTINMesh.StoreType.TSM_Original );
                        UGSCTFile.SetSCTStorageType( newParam, SCTStorageType.Original );
                        break;
                }
            }
        }

        /// <summary>
        /// 瓦片构建级数的误差限。
        /// </summary>
        unsafe public double DealtOfEndLevel
        {
            get
            {

                // A positive value set by the user is returned as stored. Otherwise the limit is
                // computed from the second builder's end pyramid level with fixed arguments, so it
                // follows EndLevel until a user value is set.
                if( m_isUserDefinedDealt )
                {
                    return UGTINCacheBuilder.GetDealtOfEndLevel( m_pTINCacheBuilder );
                }
                else
                {
                    return UGTINCacheBuilder2.CalDealtOfLevelZero(
                    ( uint )UGTINCacheBuilder2.GetEndPyramidLevel( UGTINCacheBuilder2.GetCacheParam( m_pTINCacheBuilder2 ) ) /* end level*/,
                    1.0,
                    0.0,
                    22,
                    6378137.0 /* semiMajorAxis */ );
                }

            }
            set
            {
                // A zero, negative or NaN value stores 0 and clears the user flag, which switches
                // the getter back to the computed value. For example, setting 0.5 makes the getter
                // return 0.5, and then setting -1 makes it compute again.
                if( value > 0 )
                {
                    UGTINCacheBuilder.SetDealtOfEndLevel( m_pTINCacheBuilder, value );
                    m_isUserDefinedDealt = true;
                }
                else
                {
                    UGTINCacheBuilder.SetDealtOfEndLevel( m_pTINCacheBuilder, 0 );
                    m_isUserDefinedDealt = false;
                }
            }
        }

        /// <summary>
        /// 获取格网边长。
        /// </summary>
        unsafe public int BlockScale
        {
            get
            {
                UGTINCacheBuilder* tinCacheBuilder = m_pTINCacheBuilder;

                // Both accessors throw ObjectDisposedException when the first builder is null,
                // which is also its state straight after construction.
                if( tinCacheBuilder == null )
                {
                    throw new ObjectDisposedException( "CacheBuilderTIN", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );
                }
                // The native block scale is unsigned and is cast to int for callers.
                return ( int )UGTINMesh.GetBlockScale( UGTINCacheBuilder.GetCacheParam( tinCacheBuilder ) );
            }
            set
            {
                UGTINCacheBuilder* tinCacheBuilder = m_pTINCacheBuilder;

                if( tinCacheBuilder == null )
                {
                    throw new ObjectDisposedException( "CacheBuilderTIN", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );
                }
                // The first builder takes the value cast to uint, and the second takes the int as
                // given.
                UGTINMesh.SetBlockScale( UGTINCacheBuilder.GetCacheParam( tinCacheBuilder ), ( uint )value );
                UGSCTFile.SetBlockScale( UGTINCacheBuilder2.GetCacheParam( m_pTINCacheBuilder2 ), value );
            }
        }

        #endregion

        #region  方法

        /// <summary>
        /// 已过时，请使用<see cref="BuildS3M"/>替代。
        /// </summary>
        /// <returns>构建地形数据缓存是否成功。</returns>
        [Obsolete]
        unsafe public bool BuildOSGB()
        {
            // Does exactly what BuildS3M does and returns its result.
            return BuildS3M();
        }

        /// <summary>
        /// 从缓存中获取一个高程瓦片块。
        /// </summary>
        /// <param name="outTile">获取到的瓦片块对象。</param>
        /// <param name="info"> 待解压缩获取块对象的相关参数。可指定层号、行列号。</param>
        /// <returns>是否结果成功。</returns>
        unsafe public static bool GetTINTile( TINTile outTile, TerrainCacheInfo info )
        {
            // Static, so it works only on the passed tile and info, not on any builder instance.
            if( outTile == null )
            {
                throw new ArgumentNullException( "outTile", ResourceStrings.GetString( ResourceStrings.ArgumentIsNull ) );
            }
            // An info that is null, or whose IsValid returns false, is rejected with
            // ArgumentNullException.
            if( info != null && info.IsValid() )
            {
                // Passes the tile's native pointer and the info's handle, cast back to the mesh
                // type that TerrainCacheInfo creates. A nonzero native result means success.
                return UGTINTile.GetTINTile( outTile.m_pTile, ( UGTINMesh* )info.ugcHandle ) != 0;

            }
            else
            {
                throw new ArgumentNullException( "info", ResourceStrings.GetString( ResourceStrings.ArgumentIsNull ) );
            }

        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// 按照自定义方式释放对象所占用的所有资源。
        /// </summary>
        unsafe public void Dispose()
        {
            // SuppressFinalize stops the finalizer from running Dispose(false) again after this
            // explicit release.
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion


        #endregion



        #region 成员变量

        /// <summary>
        /// First native builder. Its mesh cache parameters back most of the getters.
        /// </summary>
        private unsafe UGTINCacheBuilder* m_pTINCacheBuilder;

        /// <summary>
        /// Second native builder. It holds the file cache parameters and the pyramid levels.
        /// </summary>
        private unsafe UGTINCacheBuilder2* m_pTINCacheBuilder2;

        /// <summary>
        /// Current source dataset, either a grid or a point vector set.
        /// </summary>
        private Dataset m_dataset;

        private GeoRegion m_clipRegion;

        private Dataset m_datasetImage;

        private bool m_isNeededToReplace;

        /// <summary>
        /// Weak handle to this object, given to the native side as the callback parameter for
        /// progress events.
        /// </summary>
        private GCHandle m_selfHandle;

        /// <summary>
        /// True only while a positive DealtOfEndLevel set by the user is in force.
        /// </summary>
        private bool m_isUserDefinedDealt = false;

        private static License sm_license;

#pragma warning restore 1591
      
        /// <summary>
        /// Backing delegate for Stepped. It is null when no handler is attached, and both
        /// OnStepFinished and the remove accessor test for that.
        /// </summary>
        private SteppedEventHandler m_stepped;

        #endregion

    }
}
