using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using Xunit;
using TargetInvocationException = System.Reflection.TargetInvocationException;

namespace Tests
{
    public class NetworkTests
    {
        /// <summary>A network dataset with its node dataset, as the engine opens one, in a memory datasource.</summary>
        private static unsafe DatasetVector Network()
        {
            Datasource datasource = BehindTheLicence.Workspace().Datasources.Create(
                new DatasourceConnectionInfo { Alias = "roads", Server = ":memory:", EngineType = EngineType.Memory });
            DatasetVectorInfo info = new DatasetVectorInfo("Roads", DatasetType.Line);
            global::UGC.UGDatasetVectorInfo.SetDatasetType(info.ugcHandle, (int)DatasetType.Network);
            return datasource.Datasets.Create(info);
        }

        /// <summary>Adds whole-number user fields of the names to a dataset.</summary>
        private static void AddFields(DatasetVector dataset, params string[] names) =>
            Array.ForEach(names, name => DataRecordsTests.AddField(dataset, name, FieldType.Int32));

        /// <summary>Runs a private step of a job as the job runs it, throwing what it throws.</summary>
        private static void Step(object target, string method)
        {
            try
            {
                BehindTheLicence.Call(target, method);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        [Fact]
        public unsafe void TransportationLoadChecksTheSettingOnANetworkAndStopsAtTheEngine()
        {
            // Loading, best path, TSP, VRP, service area, location-allocation, group analysis and
            // the network check all start from a TransportationAnalyst, whose constructor checks the licence.
            Assert.Throws<LicenseException>(() => new TransportationAnalyst());
            TransportationAnalyst analyst = BehindTheLicence.Make<TransportationAnalyst>();
            GeoComponents.UGNetworkAnalyst* native = GeoComponents.UGNetworkAnalyst.New();
            BehindTheLicence.SetPointer(analyst, "m_pUGNetworkAnalyst", (IntPtr)native);
            BehindTheLicence.SetPointer(analyst, "m_pUGPathAnalyst", (IntPtr)GeoComponents.UGPathAnalyst.New(native));
            BehindTheLicence.SetPointer(analyst, "m_pUGAllocationAnalyst", (IntPtr)GeoComponents.UGAllocationAnalyst.New(native));
            BehindTheLicence.SetPointer(analyst, "m_pUGLogisticsAnalyst", (IntPtr)GeoComponents.UGLogisticsAnalyst.New(native));
            BehindTheLicence.SetPointer(analyst, "m_pUGMultiNetworkAnalyst", (IntPtr)GeoComponents.UGMultiNetworkAnalyst.New());
            BehindTheLicence.Set(analyst, "m_analystSetting", new TransportationAnalystSetting(analyst));
            BehindTheLicence.Set(analyst, "m_multiAnalystSetting", new MultiTransportationAnalystSetting(analyst));

            // Load, after its licence check: the setting's checks, the setting handed on, the adjacency matrix.
            DatasetVector network = Network();
            analyst.AnalystSetting.NetworkDataset = network;
            analyst.AnalystSetting.NodeIDField = "SmEdgeID";
            Assert.Equal("AnalystSetting.NodeIDField", Assert.Throws<ArgumentException>(() => Step(analyst, "CheckSetting")).ParamName);
            analyst.AnalystSetting.NodeIDField = "smnodeid";
            // a turn table is a tabular dataset holding the turn fields
            DatasetVector turns = network.Datasource.Datasets.Create(new DatasetVectorInfo("Turns", DatasetType.Tabular));
            AddFields(turns, "NodeID", "FEdgeID", "TEdgeID", "TurnCost");
            analyst.AnalystSetting.TurnDataset = turns;
            analyst.AnalystSetting.TurnNodeIDField = "NodeID";
            analyst.AnalystSetting.TurnFEdgeIDField = "FEdgeID";
            analyst.AnalystSetting.TurnTEdgeIDField = "TEdgeID";
            analyst.AnalystSetting.TurnWeightFields = new[] { "TurnCost" };
            Step(analyst, "CheckSetting");
            Step(analyst, "SetSettingToUGC");
            object[] handed = NativeStore.Get<object[]>(native, "Network");
            Assert.Equal(new object[] { (IntPtr)network.ugcHandle, "smnodeid", "SmEdgeID", "SmFNode", "SmTNode" }, new[] { handed[0], handed[1], handed[2], handed[3], handed[4] });
            Assert.Equal((IntPtr)turns.ugcHandle, NativeStore.Get<object[]>(native, "Turn")[0]);
            Assert.False(analyst.AnalystSetting.CreateAdjMatrix(native));
            Assert.True(analyst.IsLoadModelNeeded);

            // Clearing the network dataset leaves the setting without one, which the check then reports.
            analyst.AnalystSetting.NetworkDataset = null;
            Assert.Equal("AnalystSetting.NetworkDataset", Assert.Throws<ArgumentNullException>(() => Step(analyst, "CheckSetting")).ParamName);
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
        public void AnEmptySetOfPointsClearsThePointsSetBefore()
        {
            using (GroupAnalystParameter group = new GroupAnalystParameter { Points = new Point2Ds(new Point2D(1, 2)), BarrierPoints = new Point2Ds(new Point2D(3, 4)) })
            using (TransportationAnalystParameter path = new TransportationAnalystParameter { BarrierPoints = new Point2Ds(new Point2D(3, 4)) })
            using (VRPAnalystParameter vrp = new VRPAnalystParameter { BarrierPoints = new Point2Ds(new Point2D(3, 4)) })
            {
                group.Points = new Point2Ds();
                group.BarrierPoints = new Point2Ds();
                path.BarrierPoints = new Point2Ds();
                vrp.BarrierPoints = new Point2Ds();
                Assert.Equal(0, group.Points.Count);
                Assert.Equal(0, group.BarrierPoints.Count);
                Assert.Equal(0, path.BarrierPoints.Count);
                Assert.Equal(0, vrp.BarrierPoints.Count);
            }
        }

        [Fact]
        public void PointsReadAddedToAndAssignedBackAreKept()
        {
            using (GroupAnalystParameter group = new GroupAnalystParameter { Points = new Point2Ds(new Point2D(1, 2)), BarrierPoints = new Point2Ds(new Point2D(3, 4)) })
            using (TransportationAnalystParameter path = new TransportationAnalystParameter { BarrierPoints = new Point2Ds(new Point2D(3, 4)) })
            using (VRPAnalystParameter vrp = new VRPAnalystParameter { BarrierPoints = new Point2Ds(new Point2D(3, 4)) })
            {
                Point2Ds points = group.Points;
                points.Add(new Point2D(5, 6));
                group.Points = points;
                group.BarrierPoints = group.BarrierPoints;
                path.BarrierPoints = path.BarrierPoints;
                vrp.BarrierPoints = vrp.BarrierPoints;
                Assert.Equal(new[] { new Point2D(1, 2), new Point2D(5, 6) }, group.Points.ToArray());
                Assert.Equal(1, group.BarrierPoints.Count);
                Assert.Equal(1, path.BarrierPoints.Count);
                Assert.Equal(1, vrp.BarrierPoints.Count);
            }
        }

        [Fact]
        public unsafe void FacilityLoadChecksTheSettingOnANetworkAndStopsAtTheEngine()
        {
            // The traces, source, sink and centrality start from a FacilityAnalyst, whose constructor checks the licence.
            Assert.Throws<LicenseException>(() => new FacilityAnalyst());
            FacilityAnalyst analyst = BehindTheLicence.Make<FacilityAnalyst>();
            GeoComponents.UGUtilityAnalyst* native = GeoComponents.UGUtilityAnalystApi.New();
            BehindTheLicence.SetPointer(analyst, "m_pUGUtilityAnalyst", (IntPtr)native);
            BehindTheLicence.Set(analyst, "m_analystSetting", new FacilityAnalystSetting());

            // Load, after its licence check: the setting checked and handed on, then the adjacency matrix.
            DatasetVector network = Network();
            analyst.AnalystSetting.NetworkDataset = network;
            Assert.Equal("AnalystSetting.DirectionField", Assert.Throws<ArgumentException>(() => Step(analyst, "SetSettingToUGC")).ParamName);
            AddFields(network, "Direction");
            analyst.AnalystSetting.DirectionField = "Direction";
            Step(analyst, "SetSettingToUGC");
            Assert.Equal((IntPtr)network.ugcHandle, NativeStore.Get<object[]>(native, "Network")[0]);
            Assert.Throws<ArgumentException>(() => Step(analyst, "CreateAdjMatrix"));
            Assert.True(analyst.IsLoadModelNeeded);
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
        public void MapMatchingChecksATransportationPathSettingOnANetworkAndStopsAtTheEngineLoadingIt()
        {
            using (MapMatching matching = new MapMatching())
            using (TransportationPathAnalystSetting setting = new TransportationPathAnalystSetting())
            {
                Assert.Equal("AnalystSetting.NetworkDataset", Assert.Throws<ArgumentNullException>(() => matching.PathAnalystSetting = setting).ParamName);
                setting.AnalystSetting.NetworkDataset = Network();
                Assert.Equal("PathAnalystSetting", Assert.Throws<ArgumentException>(() => matching.PathAnalystSetting = setting).ParamName);
                Assert.False(setting.AnalystSetting.IsNeedToSet);
                Assert.Null(matching.PathAnalystSetting);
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
