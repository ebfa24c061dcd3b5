using System;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Data.Topology;
using Xunit;

namespace Tests
{
    public unsafe class TopologyTests
    {
        // A datasource and datasets as the engine hands them to the managed side: native blocks
        // that report their type and name.
        private static Datasource MakeDatasource()
        {
            return new Datasource((UGC.UGDataSource*)NativeStore.Alloc(8), null);
        }

        private static DatasetVector MakeDataset(Datasource datasource, string name, DatasetType type)
        {
            UGC.UGDataset* p = (UGC.UGDataset*)NativeStore.Alloc(8);
            NativeStore.Set(p, "DatasetType", (int)type);
            NativeStore.Set(p, "Name", name);
            return (DatasetVector)datasource.Datasets.Add(p);
        }

        [Fact]
        public void ValidatingRunsToTheEngineAndLeavesNoErrorDataset()
        {
            Datasource datasource = MakeDatasource();
            DatasetVector roads = MakeDataset(datasource, "Roads", DatasetType.Line);
            DatasetVector crossings = MakeDataset(datasource, "Crossings", DatasetType.Point);

            Assert.Null(TopologyValidator.Validate(crossings, roads, TopologyRule.PointCoveredByLine, 0, datasource, "Errors"));
            Assert.False(datasource.Datasets.Contains("Errors"));
        }

        [Fact]
        public void ValidatingRejectsAMissingSourceAndATakenOrBlankName()
        {
            Datasource datasource = MakeDatasource();
            DatasetVector roads = MakeDataset(datasource, "Roads", DatasetType.Line);

            Assert.Throws<ArgumentNullException>(() => TopologyValidator.Validate(null, null, TopologyRule.LineNoDangles, 0, datasource, "Errors"));
            Assert.Throws<ArgumentException>(() => TopologyValidator.Validate(roads, null, TopologyRule.LineNoDangles, 0, datasource, "Roads"));
            Assert.Throws<ArgumentException>(() => TopologyValidator.Validate(roads, null, TopologyRule.LineNoDangles, 0, datasource, " "));
        }

        [Fact]
        public void PreprocessingRunsToTheEngineAndNeedsAPrecisionOrderPerDataset()
        {
            Datasource datasource = MakeDatasource();
            DatasetVector[] datasets = { MakeDataset(datasource, "Roads", DatasetType.Line), MakeDataset(datasource, "Parcels", DatasetType.Region) };

            Assert.False(TopologyValidator.Preprocess(datasets, new[] { 1, 3 }, new TopologyPreprocessOptions()));
            Assert.Throws<ArgumentException>(() => TopologyValidator.Preprocess(datasets, new[] { 1 }, null));
        }

        [Fact]
        public void CleaningAndBuildingRegionsStopAtTheLicenceCheck()
        {
            Datasource datasource = MakeDatasource();
            DatasetVector roads = MakeDataset(datasource, "Roads", DatasetType.Line);

            TypeInitializationException clean = Assert.Throws<TypeInitializationException>(() => TopologyProcessing.Clean(roads, new TopologyProcessingOptions()));
            Assert.IsType<LicenseException>(clean.InnerException);
            TypeInitializationException build = Assert.Throws<TypeInitializationException>(() => TopologyProcessing.BuildRegions(roads, datasource, "Blocks"));
            Assert.IsType<LicenseException>(build.InnerException);
            Assert.False(datasource.Datasets.Contains("Blocks"));
        }
    }
}
