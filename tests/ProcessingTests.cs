using System;
using System.ComponentModel;
using System.IO;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Mapping;
using SuperMap.Realspace;
using Xunit;

namespace Tests
{
    /// <summary>The cache builders as a host drives them, and the conversions and checks they rest on.</summary>
    public class ProcessingTests
    {
        private static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "processing-tests")).FullName;

        [Fact]
        public void CacheEnumsConvertBothWays()
        {
            foreach (TileFormat format in Enum.GetValues(typeof(TileFormat)))
                Assert.Equal(format, ProcessingConvertor.ToTileFormat(ProcessingConvertor.ToUGTileFormat(format)));
            Assert.Equal(208, ProcessingConvertor.ToUGTileFormat(TileFormat.PBF));
            Assert.Throws<InvalidEnumArgumentException>(() => ProcessingConvertor.ToTileFormat(125));
            foreach (StorageType type in Enum.GetValues(typeof(StorageType)))
                Assert.Equal(type, ProcessingConvertor.ToStorageType(ProcessingConvertor.ToStoreType(type)));
            foreach (MapCacheVersion version in Enum.GetValues(typeof(MapCacheVersion)))
                Assert.Equal(version, ProcessingConvertor.ToMapCacheVersion(ProcessingConvertor.ToUGMapCacheVersion(version)));
            foreach (CacheImageType type in Enum.GetValues(typeof(CacheImageType)))
                Assert.Equal(type, ProcessingConvertor.ToCacheImageType(ProcessingConvertor.ToUGCacheImageType(type)));
            foreach (PointCloudInfoType type in Enum.GetValues(typeof(PointCloudInfoType)))
                Assert.Equal(type, ProcessingConvertor.ToPointCloudInfoType(ProcessingConvertor.ToUGPointCloudInfoType(type)));
            foreach (TextureCompressType type in Enum.GetValues(typeof(TextureCompressType)))
                Assert.Equal(type, ProcessingConvertor.ToTextureCompressType(ProcessingConvertor.ToUGTextureCompressType(type)));
            Assert.Throws<InvalidEnumArgumentException>(() => ProcessingConvertor.ToStoreType((StorageType)99));
            RoundTrip<CacheStrategy, UGC.UGMapCacheStrategy>(ProcessingConvertor.ToUGCacheStrategy, ProcessingConvertor.ToCacheStrategy);
            RoundTrip<CompressType, int>(ProcessingConvertor.ToUGCompressType, ProcessingConvertor.ToCompressType);
            RoundTrip<UGC.UGVectorCacheParamater.TileStorageType, StorageType>(ProcessingConvertor.ToTileStorageType, ProcessingConvertor.ToUGTileStorageType);
            RoundTrip<MapTilingMode, UGC.TileType>(ProcessingConvertor.ToUGMapTilingMode, ProcessingConvertor.ToMapTilingMode);
            RoundTrip<MapTileType, UGC.TileType>(ProcessingConvertor.ToUGMapTileType, ProcessingConvertor.ToMapTileType);
            RoundTrip<VectorCacheTileType, UGC.UGVectorCacheBuilder.BuildTileType>(ProcessingConvertor.ToUGVectorCacheTileTypee, ProcessingConvertor.ToVectorCacheTileType);
            RoundTrip<PyramidSplitType, UGC.UGPyramidSplitType>(ProcessingConvertor.ToUGPyramidSplitType, ProcessingConvertor.ToPyramidSplitType);
            RoundTrip<ProcessFileType, UGC.UGProcessFileType>(ProcessingConvertor.ToUGProcessFileType, ProcessingConvertor.ToProcessFileType);
            RoundTrip<DataSeparator, UGC.PointCloudSeparator>(ProcessingConvertor.ToUGPointCloudSeparator, ProcessingConvertor.ToPointCloudSeparator);
            RoundTrip<DataRGBMode, UGC.PointCloudRGBMode>(ProcessingConvertor.ToUGPointCloudRGBMode, ProcessingConvertor.ToPointCloudRGBMode);
            RoundTrip<DataUnit, UGC.PointCloudUnit>(ProcessingConvertor.ToUGPointCloudDataUnit, ProcessingConvertor.ToPointCloudDataUnit);
            RoundTrip<CacheLimitTextureSize, UGC.UGLimitTextureSize>(ProcessingConvertor.ToUGLimitTextureSize, ProcessingConvertor.ToLimitTextureSize);
            RoundTrip<CacheTextureProcessing, UGC.UGTextureProcessing>(ProcessingConvertor.ToUGTextureProcessing, ProcessingConvertor.ToTextureProcessing);
        }

        private static void RoundTrip<TFrom, TTo>(Func<TFrom, TTo> to, Func<TTo, TFrom> back)
        {
            foreach (TFrom value in Enum.GetValues(typeof(TFrom)))
                Assert.Equal(value, back(to(value)));
        }

        [Fact]
        public void TileSizesConvertOnlyWhenKnownAndSquare()
        {
            int height = 7, width = 7;
            Assert.True(ProcessingConvertor.ToImageHeightWidth(CacheImageSize.Size512, ref height, ref width));
            Assert.Equal(512, height);
            height = width = 7;
            Assert.False(ProcessingConvertor.ToImageHeightWidth((CacheImageSize)99, ref height, ref width));
            Assert.Equal(7, height);
            Assert.Equal(CacheImageSize.Size256, ProcessingConvertor.ToCacheImageSize(256, 256));
            Assert.Throws<InvalidEnumArgumentException>(() => ProcessingConvertor.ToCacheImageSize(256, 512));
            Assert.Equal(TileSize.Size1024, ProcessingConvertor.ToTileSize(ProcessingConvertor.ToTileHeightWidth(TileSize.Size1024)));
            Assert.Throws<InvalidEnumArgumentException>(() => ProcessingConvertor.ToTileSize(300));
        }

        /// <summary>A memory datasource of a workspace made behind its licence check.</summary>
        private static Datasource Memory()
        {
            return BehindTheLicence.Workspace().Datasources.Create(new DatasourceConnectionInfo { Alias = "mem", Server = ":memory:", EngineType = EngineType.Memory });
        }

        /// <summary>A raster dataset as an opened datasource hands it over: no public path creates a grid or
        /// image, so the engine stand-in makes the block it would open and the datasource takes it in.</summary>
        private static unsafe T Raster<T>(Datasource datasource, string name, DatasetType type) where T : Dataset
        {
            return (T)datasource.Datasets.Add(UGC.UGDataSource.CreateDataset(datasource.ugcHandle, name, (int)type));
        }

        [Fact]
        public void MapCacheFromAMapOfTwoLayersRefusesABadMapNameThenReachesTheEngine()
        {
            Datasource datasource = Memory();
            Map map = new Map { Name = "a:b" };
            map.Layers.Add(datasource.Datasets.Create(new DatasetVectorInfo("regions", DatasetType.Region)), true);
            map.Layers.Add(datasource.Datasets.Create(new DatasetVectorInfo("roads", DatasetType.Line)), true);
            using (MapCacheBuilder builder = new MapCacheBuilder(map, Folder, new[] { 1 / 5000.0 }))
            {
                builder.CacheName = "roads";
                InvalidOperationException refused = Assert.Throws<InvalidOperationException>(() => builder.Build());
                Assert.Equal(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidCacheAlias), refused.Message);
                // Version_50 lets the map name through; the tile format, never set, is the engine's default.
                builder.Version = MapCacheVersion.Version_50;
                Assert.False(builder.Build());
            }
        }

        [Fact]
        public void ImageCacheOfAnImageReachesTheEngine()
        {
            // The constructor already hands the image to the engine to compute its levels.
            using (ImageCacheBuilder builder = new ImageCacheBuilder(Raster<DatasetImage>(Memory(), "image", DatasetType.Image), Folder, "image"))
            {
                Assert.False(builder.Build());
            }
        }

        [Fact]
        public void TerrainCacheOfAGridReachesTheEngine()
        {
            using (TerrainCacheBuilder builder = new TerrainCacheBuilder(Raster<DatasetGrid>(Memory(), "dem", DatasetType.Grid), Folder, "terrain"))
            {
                Assert.False(builder.Build());
            }
        }

        [Fact]
        public void GridTerrainCacheOfAGridReachesTheEngine()
        {
            // The grid's coordinate system reads metres, not degrees: the constructor reads its unit and sets the enterprise model.
            using (CacheBuilderGridTerrain builder = new CacheBuilderGridTerrain(Raster<DatasetGrid>(Memory(), "dem", DatasetType.Grid), Folder, "gridterrain"))
            {
                Assert.False(builder.Build());
            }
        }

        [Fact]
        public void VectorCacheOfARegionDatasetReachesTheEngine()
        {
            DatasetVector regions = Memory().Datasets.Create(new DatasetVectorInfo("regions", DatasetType.Region));
            using (VectorCacheBuilder builder = new VectorCacheBuilder { OutputFolder = Folder, Dataset = regions })
            {
                builder.DatasetSettingArray.Add(new DatasetSetting { Dataset = regions });
                Assert.False(builder.Build());
                Assert.False(builder.BuildToFile());
            }
        }

        [Fact]
        public void MapCacheChecksItsNameVersionAndSettings()
        {
            using (MapCacheBuilder builder = new MapCacheBuilder { OutputFolder = Folder, CacheName = "roads/2" })
            {
                builder.TileFormat = TileFormat.JPG;
                Assert.Throws<InvalidOperationException>(() => builder.Build());
                builder.CacheName = "roads_2";
                Assert.False(builder.Build());
                builder.TileFormat = TileFormat.PBF;
                Assert.False(builder.Build());
                Assert.Equal(TileFormat.PBF, builder.TileFormat);

                builder.StorageType = StorageType.MongoDB;
                Assert.Equal(StorageType.MongoDB, builder.StorageType);
                Assert.Throws<InvalidEnumArgumentException>(() => builder.StorageType = (StorageType)9);
                Assert.Throws<ArgumentException>(() => builder.ImageCompress = 101);
                builder.Version = MapCacheVersion.Version_10;
                Assert.Throws<InvalidOperationException>(() => builder.TilingMode = MapTilingMode.Global);
                builder.Version = MapCacheVersion.Version_50;
                builder.TilingMode = MapTilingMode.Global;
                Assert.Equal(MapTilingMode.Global, builder.TilingMode);
                Assert.Null(builder.VersionInfo);
                builder.Dispose();
                Assert.Throws<ObjectDisposedException>(() => builder.Build());
            }
        }

        [Fact]
        public void MapCacheFileOpensNothingWithoutTheEngine()
        {
            MapCacheFile file = new MapCacheFile();
            Assert.False(file.Open(Path.Combine(Folder, "roads.sci")));
            Assert.Equal(MapCacheVersion.Version_UNKNOWN, file.Version);
            Assert.True(Enum.IsDefined(typeof(TileFormat), file.TileFormat));
            file.Dispose();
            Assert.Throws<ObjectDisposedException>(() => file.Reload());
        }

        [Fact]
        public void MapCache3DBuildReachesTheEngine()
        {
            using (MapCache3DBuilder builder = new MapCache3DBuilder(new Map(), Folder, "roads3d"))
            {
                builder.StorageType = StorageType.Compact;
                Assert.Equal(StorageType.Compact, builder.StorageType);
                Assert.Throws<ArgumentException>(() => builder.EndLevel = -1);
                Assert.False(builder.ComputeLevel());
                Assert.False(builder.Build());
                // Disposed early, the builder is disposed again as the using block ends.
                builder.Dispose();
            }
        }

        [Fact]
        public void ImageCacheLevelsFollowTheTilingMode()
        {
            using (ImageCacheBuilder builder = new ImageCacheBuilder())
            {
                builder.EndLevel = 9;
                Assert.Equal(0, builder.EndLevel);
                builder.TilingMode = ImageTilingMode.SuperMap;
                builder.EndLevel = 9;
                Assert.Equal(9, builder.EndLevel);
                Assert.Throws<ArgumentException>(() => builder.EndLevel = -1);
                Assert.Throws<InvalidOperationException>(() => builder.Build());
            }
        }

        [Fact]
        public void TerrainCachesStopWithoutAGrid()
        {
            using (TerrainCacheBuilder builder = new TerrainCacheBuilder(null, Folder))
            {
                builder.StorageType = StorageType.Single;
                Assert.Equal(StorageType.Single, builder.StorageType);
                Assert.Throws<InvalidOperationException>(() => builder.Build());
            }
            Assert.Throws<InvalidOperationException>(() => new CacheBuilderGridTerrain(null, Folder));
            using (CacheBuilderTIN builder = new CacheBuilderTIN())
            {
                builder.Dataset = null;
                builder.OutputFolder = Folder;
                builder.StoreType = StorageType.Compact;
                Assert.Equal(StorageType.Compact, builder.StoreType);
                Assert.Throws<InvalidOperationException>(() => builder.BuildS3M());
            }
        }

        [Fact]
        public void PointCloudBuildHandsOnItsFileInfo()
        {
            using (PointCloudCacheBuilder builder = new PointCloudCacheBuilder { OutputFolder = Folder })
            {
                builder.PointCloudInfos.ListFileName = Path.Combine(Folder, "points.txt");
                Assert.False(builder.Build());
                builder.PointCloudInfos.PointDataUnit = (DataUnit)42;
                Assert.Throws<InvalidEnumArgumentException>(() => builder.Build());
            }
        }

        [Fact]
        public unsafe void PointCloudNormalsReachTheBuilder()
        {
            using (PointCloudCacheBuilder builder = new PointCloudCacheBuilder())
            {
                builder.SetGenerateNormal(true);
                Assert.Equal((byte)1, NativeStore.Get<byte>((void*)BehindTheLicence.GetPointer(builder, "m_pPointCloudBuilder"), "GenerateNormal"));
            }
        }

        [Fact]
        public void ObliqueModelFilesNeedTheEngine()
        {
            Assert.False(ObliquePhotogrammetry3DModelTool.CreateParentCacheFiles(Path.Combine(Folder, "a.json"), Folder, true, false));
            Assert.False(ObliquePhotogrammetry3DModelTool.CreateChildCacheFiles(null, Folder, false));
        }

        [Fact]
        public void SettingsWithoutADatasetStopTheBuild()
        {
            using (OSGBCacheBuilder builder = new OSGBCacheBuilder())
            {
                Assert.False(builder.BuildCacheWithoutConfigFile());
                builder.DatasetSettingArray.Add(new DatasetSetting());
                Assert.Throws<InvalidOperationException>(() => builder.BuildCacheWithoutConfigFile());
            }
            using (VoxelGridCacheBuilder builder = new VoxelGridCacheBuilder())
            {
                Assert.False(builder.build());
                builder.DatasetSettingArray.Add(new DatasetVolumeSetting());
                Assert.Throws<InvalidOperationException>(() => builder.build());
            }
        }

        [Fact]
        public unsafe void SubscribingHandsTheEngineTheBuilder()
        {
            using (VectorExtrudeCacheBuilder builder = new VectorExtrudeCacheBuilder())
                HandsOnItsHandle(builder, "m_pVectorExtrudeCacheBuilder", handler => builder.Stepped += handler);
            using (VoxelGridCacheBuilder builder = new VoxelGridCacheBuilder())
                HandsOnItsHandle(builder, "m_pVoxelGridCacheBuilder", handler => builder.Stepped += handler);
#pragma warning disable 612, 618
            using (VectorModelCacheBuilder builder = new VectorModelCacheBuilder())
                HandsOnItsHandle(builder, "m_pUGModelCache", handler => builder.Stepped += handler);
#pragma warning restore 612, 618
            foreach ((IDisposable builder, string nativeField) in new (IDisposable, string)[]
            {
                (new OSGBCacheBuilder(), "m_pOSGBBuilder"), (new PointCloudCacheBuilder(), "m_pPointCloudBuilder"),
                (new ImageCacheBuilder(), "m_pUGCacheBuilder"), (new ImageCacheBuilder(), "m_pUGGlobalImageBuilder"),
                (new MapCache3DBuilder(), "m_pUGMapCache"), (new TerrainCacheBuilder(), "m_pUGGlobalCacheBuilder"),
                (new CacheBuilderGridTerrain(), "m_pUGGlobalCacheBuilder"), (new VectorCacheBuilder(), "m_pVectorBuilder"),
            })
                using (builder)
                    HandsOnItsHandle(builder, nativeField, handler => builder.GetType().GetEvent("Stepped").AddEventHandler(builder, handler));
            using (CacheBuilderTIN builder = new CacheBuilderTIN())
            {
                // subscribed before a source makes its native builders, then after
                builder.Stepped += (sender, e) => { };
                builder.Dataset = null;
                IntPtr self = System.Runtime.InteropServices.GCHandle.ToIntPtr((System.Runtime.InteropServices.GCHandle)BehindTheLicence.Get(builder, "m_selfHandle"));
                Assert.Equal(self, NativeStore.Get<IntPtr>((void*)BehindTheLicence.GetPointer(builder, "m_pTINCacheBuilder2"), "StepListener"));
                HandsOnItsHandle(builder, "m_pTINCacheBuilder2", handler => builder.Stepped += handler);
            }
        }

        /// <summary>Subscribes to a builder whose native object the test holds, and checks that the
        /// native object was handed the builder's own handle.</summary>
        private static unsafe void HandsOnItsHandle(object builder, string nativeField, Action<SteppedEventHandler> subscribe)
        {
            void* native = NativeStore.Alloc(8);
            BehindTheLicence.SetPointer(builder, nativeField, (IntPtr)native);
            subscribe((sender, e) => { });
            System.Runtime.InteropServices.GCHandle self = (System.Runtime.InteropServices.GCHandle)BehindTheLicence.Get(builder, "m_selfHandle");
            Assert.Equal(System.Runtime.InteropServices.GCHandle.ToIntPtr(self), NativeStore.Get<IntPtr>(native, "StepListener"));
        }

        [Fact]
        public void VectorCacheBuildsNeedASource()
        {
            using (VectorCacheBuilder builder = new VectorCacheBuilder())
            {
                Assert.Throws<ArgumentNullException>(() => builder.BuildToFile());
                builder.StorageType = StorageType.Compact;
                Assert.Equal(StorageType.Compact, builder.StorageType);
                Assert.Throws<ArgumentOutOfRangeException>(() => builder.SimplificationPercent = 1.5);
            }
            using (VectorExtrudeCacheBuilder builder = new VectorExtrudeCacheBuilder())
            {
                Assert.Throws<InvalidOperationException>(() => builder.Build());
            }
#pragma warning disable 612, 618
            using (VectorModelCacheBuilder builder = new VectorModelCacheBuilder(null, "Lat", "Lon", Folder))
            {
                Assert.Throws<ArgumentException>(() => builder.TextureMaxLevel = 11);
                Assert.Throws<InvalidOperationException>(() => builder.Build());
            }
#pragma warning restore 612, 618
        }

        [Fact]
        public void MapCacheStateReadsInFixedOrder()
        {
            DateTime start = new DateTime(2020, 1, 2, 3, 4, 5);
            string text = new MapCacheState(0.5, 10, 4, start, start).ToString();
            Assert.StartsWith("{Scale=", text);
            Assert.EndsWith(",TotalCount=10,ExistCount=4}", text);
        }
    }
}
