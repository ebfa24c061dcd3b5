using System;
using System.ComponentModel;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using Xunit;

namespace Tests
{
    public class NetworkTests
    {
        [Fact]
        public void TransportationJobsStopAtTheLicenceCheckWhenTheAnalystIsMade()
        {
            // Loading, best path, TSP, VRP, service area, location-allocation, group analysis and
            // the network check all start from a TransportationAnalyst.
            Assert.Throws<LicenseException>(() => new TransportationAnalyst());
        }

        [Fact]
        public void ResultFlagsAreSetAndClearedOneByOne()
        {
            using (TransportationAnalystParameter parameter = new TransportationAnalystParameter())
            using (MultiTransportationAnalystParameter multi = new MultiTransportationAnalystParameter())
            {
                parameter.IsNodesReturn = true;
                parameter.IsStopIndexesReturn = true;
                parameter.IsNodesReturn = false;
                parameter.IsNodesReturn = false;
                Assert.False(parameter.IsNodesReturn);
                Assert.True(parameter.IsStopIndexesReturn);
                Assert.False(parameter.IsEdgesReturn);

                multi.IsStopIndexesReturn = true;
                multi.IsEdgesReturn = true;
                multi.IsEdgesReturn = false;
                Assert.True(multi.IsStopIndexesReturn);
                Assert.False(multi.IsEdgesReturn);
                Assert.False(multi.IsRoutesReturn);
            }
        }

        [Fact]
        public void ACopiedParameterKeepsTheInputItsAnalysisReads()
        {
            using (TransportationAnalystParameter path = new TransportationAnalystParameter { Nodes = new[] { 9, 7 } })
            using (TransportationAnalystParameter pathCopy = new TransportationAnalystParameter(path))
            using (VRPAnalystParameter vrp = new VRPAnalystParameter { AnalystType = AnalystType.OpenRoute, VRPDirectionType = VRPDirectionType.Round })
            using (VRPAnalystParameter vrpCopy = new VRPAnalystParameter(vrp))
            using (GroupAnalystParameter group = new GroupAnalystParameter { AnalystType = AnalystType.OpenRoute, Points = new Point2Ds(new[] { new Point2D(1, 2) }) })
            using (GroupAnalystParameter groupCopy = new GroupAnalystParameter(group))
            {
                Assert.Equal(new[] { 9, 7 }, pathCopy.Nodes);
                Assert.Equal(AnalystType.OpenRoute, vrpCopy.AnalystType);
                Assert.Equal(VRPDirectionType.Round, vrpCopy.VRPDirectionType);
                Assert.Equal(AnalystType.OpenRoute, groupCopy.AnalystType);
                Assert.Equal(new Point2D(1, 2), groupCopy.Points[0]);
            }
        }

        [Fact]
        public void FacilityTracesStopAtTheLicenceCheckWhenTheAnalystIsMade()
        {
            Assert.Throws<LicenseException>(() => new FacilityAnalyst());
        }

        [Fact]
        public void BuildingAndRepairingANetworkStopAtTheLicenceCheck()
        {
            TypeInitializationException e = Assert.Throws<TypeInitializationException>(() => NetworkBuilder.BuildNetwork(null, "Network"));
            Assert.IsType<LicenseException>(e.InnerException);
        }

        [Fact]
        public void SscPathAnalysisStopsAtTheEngineLoadingTheFile()
        {
            using (SSCPathAnalyst analyst = new SSCPathAnalyst())
            using (SSCPathAnalystSetting setting = new SSCPathAnalystSetting())
            {
                setting.SSCFilePath = "roads.ssc";
                Assert.False(analyst.Connect(setting));
                Assert.Throws<ArgumentException>(() => analyst.FindPath(new SSCPathAnalystParameter { StartPoint = new Point2D(0, 0) }));
                Assert.Equal("EndPoint", Assert.Throws<ArgumentException>(() => new SSCPathAnalystParameter { EndPoint = Point2D.Empty }).ParamName);
                Assert.False(analyst.FindPath(new SSCPathAnalystParameter { StartPoint = new Point2D(0, 0), EndPoint = new Point2D(5, 5) }));
                Assert.Equal(0.0, analyst.GetPathLength());
            }
        }

        [Fact]
        public void MapMatchingStopsAtTheEngineLoadingThePathSetting()
        {
            using (MapMatching matching = new MapMatching())
            {
                Assert.Equal("PathAnalystSetting", Assert.Throws<ArgumentException>(() => matching.PathAnalystSetting = new SSCPathAnalystSetting()).ParamName);
                Assert.Throws<ArgumentNullException>(() => matching.Match(new TrackPoint[0]));
            }
        }

        [Fact]
        public void MapMatchingChecksATransportationPathSettingBeforeLoadingIt()
        {
            using (MapMatching matching = new MapMatching())
            {
                ArgumentNullException e = Assert.Throws<ArgumentNullException>(() => matching.PathAnalystSetting = new TransportationPathAnalystSetting());
                Assert.Equal("AnalystSetting.NetworkDataset", e.ParamName);
            }
        }

        [Fact]
        public void AMatchedOrRectifiedTrackBecomesALineOnlyFromTwoPointsOn()
        {
            Point2D[] track = { new Point2D(0, 0), new Point2D(3, 4), new Point2D(6, 8) };
            GeoLine line = new MapMatchingResult(null, track, null).GetTrackLine();
            Assert.Equal(1, line.PartCount);
            Assert.Equal(3, line[0].Count);
            Assert.Equal(new Point2D(3, 4), line[0][1]);
            Assert.Null(new MapMatchingResult(null, new[] { new Point2D(1, 1) }, null).GetTrackLine());
            Assert.Equal(new Point2D(6, 8), new TrajectoryPreprocessingResult(null, track).GetTrackLine()[0][2]);
            Assert.Null(new TrajectoryPreprocessingResult(null, new[] { new Point2D(1, 1) }).GetTrackLine());
        }

        [Fact]
        public void MapMatchingConvertsOnlyPositiveSpeedsToMetresPerSecond()
        {
            using (MapMatching matching = new MapMatching())
            {
                matching.MaxLimitedSpeed = 72.0;
                Assert.Equal(72.0, matching.MaxLimitedSpeed, 9);
                matching.MaxLimitedSpeed = -10.0;
                Assert.Equal(-36.0, matching.MaxLimitedSpeed, 9);
                Assert.Equal("MeasurementError", Assert.Throws<ArgumentException>(() => matching.MeasurementError = 0.0).ParamName);
            }
        }

        [Fact]
        public void TrajectoryPreprocessingStopsAtTheEngineStandIn()
        {
            using (TrajectoryPreprocessing preprocessing = new TrajectoryPreprocessing())
            {
                Assert.Equal("MeasurementError", Assert.Throws<ArgumentException>(() => preprocessing.MeasurementError = 0.0).ParamName);
                Assert.Throws<ArgumentNullException>(() => preprocessing.Rectify(null));
                Assert.Null(preprocessing.Rectify(new[] { new TrackPoint(0, 0, DateTime.Now), new TrackPoint(5, 5, DateTime.Now) }));
            }
        }
    }
}
