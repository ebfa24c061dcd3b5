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
        public void ObliqueModelFilesNeedTheEngine()
        {
            Assert.False(ObliquePhotogrammetry3DModelTool.CreateParentCacheFiles(Path.Combine(Folder, "a.json"), Folder, true, false));
            Assert.False(ObliquePhotogrammetry3DModelTool.CreateChildCacheFiles(null, Folder, false));
        }

        [Fact]
        public void MapCacheStateReadsInFixedOrder()
        {
            DateTime start = new DateTime(2020, 1, 2, 3, 4, 5);
            string text = new MapCacheState(0.5, 10, 4, start, start).ToString();
            Assert.StartsWith("{Scale=", text);
            Assert.EndsWith(",TotalCount=10,ExistCount=4}", text);
        }
        [Fact]
        public void TinVoxelAndLinkedModelBuildsNeedTheirDatasets()
        {
            using (CacheBuilderTIN builder = new CacheBuilderTIN())
            {
                builder.Dataset = null;
                builder.OutputFolder = Folder;
                builder.StoreType = StorageType.Compact;
                Assert.Equal(StorageType.Compact, builder.StoreType);
                Assert.Throws<InvalidOperationException>(() => builder.BuildS3M());
            }
            using (VoxelGridCacheBuilder builder = new VoxelGridCacheBuilder())
            {
                Assert.False(builder.build());
                builder.DatasetSettingArray.Add(new DatasetVolumeSetting());
                Assert.Throws<InvalidOperationException>(() => builder.build());
            }
            using (Point3DLinkModelCacheBuilder builder = new Point3DLinkModelCacheBuilder())
            {
                Assert.False(builder.Build());
                builder.DatasetSettingArray.Add(new DatasetSetting());
                Assert.Throws<InvalidOperationException>(() => builder.Build());
            }
        }

    }
}
