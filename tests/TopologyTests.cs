using System;
using System.Collections.Generic;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Data.Topology;
using Xunit;

namespace Tests
{
    /// <summary>Topology jobs on datasets of a memory datasource, from a workspace made behind its licence check.</summary>
    public class TopologyTests
    {
        /// <summary>
        /// Each test makes its own memory datasource, so the dataset counts asserted below count
        /// only that test's datasets.
        /// </summary>
        private static Datasource MemoryDatasource()
        {
            DatasourceConnectionInfo info = new DatasourceConnectionInfo();
            info.Alias = "topology";
            info.EngineType = EngineType.Memory;
            info.Server = ":memory:";
            return BehindTheLicence.Workspace().Datasources.Create(info);
        }

        [Fact]
        public void ValidatingALineDatasetMakesItsErrorDatasetThenDropsItWhenTheEngineFails()
        {
            Datasource datasource = MemoryDatasource();
            DatasetVector roads = datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            List<string> events = new List<string>();
            // The handlers are added after Roads is made, so only datasets that validation makes
            // or drops are recorded. The type is read inside the Created handler, while the new
            // dataset still exists.
            datasource.Datasets.Created += (sender, e) => events.Add("created " + e.DatasetName + " " + datasource.Datasets[e.DatasetName].Type);
            datasource.Datasets.Deleted += (sender, e) => events.Add("deleted " + e.DatasetName);

            // The memory engine gives no result, so null comes back. The error dataset is still
            // made as points first and then dropped, and the event order below pins that sequence.
            Assert.Null(TopologyValidator.Validate(roads, null, TopologyRule.LineNoIntersection, 0.1, datasource, "RoadErrors"));
            Assert.Equal(new[] { "created RoadErrors Point", "deleted RoadErrors" }, events);
            // Only Roads is left, so a failed run leaves no error dataset behind.
            Assert.Equal(1, datasource.Datasets.Count);
        }

        [Fact]
        public void TheErrorDatasetTakesTheTypeOfTheRulesErrorsOrOfTheValidatedDatasetForMultiparts()
        {
            Datasource datasource = MemoryDatasource();
            DatasetVector parcels = datasource.Datasets.Create(new DatasetVectorInfo("Parcels", DatasetType.Region));
            DatasetVector roads = datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            List<DatasetType> types = new List<DatasetType>();
            // The types are recorded in call order, one per Validate call, so the expected array
            // lines up with the four calls below.
            datasource.Datasets.Created += (sender, e) => types.Add(datasource.Datasets[e.DatasetName].Type);

            TopologyValidator.Validate(parcels, null, TopologyRule.RegionNoOverlap, 0, datasource, "Overlaps");
            TopologyValidator.Validate(parcels, roads, TopologyRule.RegionBoundaryCoveredByLine, 0, datasource, "Uncovered");
            TopologyValidator.Validate(parcels, null, TopologyRule.NoMultipart, 0, datasource, "Multiparts");
            TopologyValidator.Validate(roads, null, TopologyRule.NoMultipart, 0, datasource, "LineMultiparts");
            // Overlaps gives region errors and uncovered boundaries give line errors. NoMultipart
            // instead takes the validated dataset's own type: region for Parcels, line for Roads.
            Assert.Equal(new[] { DatasetType.Region, DatasetType.Line, DatasetType.Region, DatasetType.Line }, types.ToArray());
        }

        [Fact]
        public void ValidatingRejectsAMissingOrClosedDatasetAndATakenOrBlankName()
        {
            Datasource datasource = MemoryDatasource();
            DatasetVector roads = datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            DatasetVector gone = datasource.Datasets.Create(new DatasetVectorInfo("Gone", DatasetType.Point));
            // The Gone object outlives the delete, so passing it must raise
            // ObjectDisposedException before any engine work.
            datasource.Datasets.Delete("Gone");

            Assert.Throws<ArgumentNullException>(() => TopologyValidator.Validate(null, roads, TopologyRule.LineNoDangles, 0, datasource, "Errors"));
            Assert.Throws<ObjectDisposedException>(() => TopologyValidator.Validate(roads, gone, TopologyRule.LineEndpointCoveredByPoint, 0, datasource, "Errors"));
            // "Roads" is already taken in the datasource and " " is blank; both are refused as
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => TopologyValidator.Validate(roads, null, TopologyRule.LineNoDangles, 0, datasource, "Roads"));
            Assert.Throws<ArgumentException>(() => TopologyValidator.Validate(roads, null, TopologyRule.LineNoDangles, 0, datasource, " "));
            // None of the refused calls left a dataset behind.
            Assert.Equal(1, datasource.Datasets.Count);
        }

        [Fact]
        public void PreprocessingTwoDatasetsReachesTheEngine()
        {
            Datasource datasource = MemoryDatasource();
            DatasetVector[] datasets = { datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line)), datasource.Datasets.Create(new DatasetVectorInfo("Parcels", DatasetType.Region)) };

            // False rather than an exception: two datasets with two precision orders pass the
            // checks, and the answer comes from the engine.
            Assert.False(TopologyValidator.Preprocess(datasets, new[] { 1, 3 }, new TopologyPreprocessOptions()));
        }

        [Fact]
        public void PreprocessingNeedsADatasetForEachPrecisionOrder()
        {
            Datasource datasource = MemoryDatasource();
            DatasetVector roads = datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));

            // The orders must match the datasets one to one, so two datasets with one order is
            // refused. Each dataset is checked for null in turn.
            Assert.Throws<ArgumentException>(() => TopologyValidator.Preprocess(new[] { roads, roads }, new[] { 1 }, null));
            Assert.Throws<ArgumentNullException>(() => TopologyValidator.Preprocess(new[] { roads, null }, new[] { 1, 1 }, null));
        }

        [Fact]
        public void CleaningAndBuildingRegionsStopAtTheLicenceCheck()
        {
            Datasource datasource = MemoryDatasource();
            DatasetVector roads = datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));

            // The LicenseException is raised while the type initializes, so by the language's
            // rules it arrives wrapped in TypeInitializationException.
            TypeInitializationException clean = Assert.Throws<TypeInitializationException>(() => TopologyProcessing.Clean(roads, new TopologyProcessingOptions()));
            Assert.IsType<LicenseException>(clean.InnerException);
            TypeInitializationException build = Assert.Throws<TypeInitializationException>(() => TopologyProcessing.BuildRegions(roads, datasource, "Blocks"));
            Assert.IsType<LicenseException>(build.InnerException);
            // BuildRegions stops before making its output, so no Blocks dataset exists.
            Assert.False(datasource.Datasets.Contains("Blocks"));
        }
    }
}
