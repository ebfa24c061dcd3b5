using System;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;

namespace Example
{
    /// <summary>Hosts part 004: runs each network analysis job on input it makes and prints what
    /// comes back, or where the job stops.</summary>
    internal static class NetworkExample
    {
        /// <summary>
        /// Each job builds its own analyst, so a network loaded in one job is never seen by the
        /// next. Every failure is caught inside Job, so the exit code is 0 whatever the jobs do.
        /// </summary>
        public static int Run(string[] args)
        {
            Job("load a network", () =>
            {
                using (TransportationAnalyst analyst = new TransportationAnalyst())
                {
                    // Tolerance is set before Load is called on the same analyst.
                    analyst.AnalystSetting.Tolerance = 0.5;
                    return analyst.Load();
                }
            });
            // Best path, TSP and service area share the setup in WithAnalyst: nodes 1, 5 and 9,
            // with edges and path guides returned.
            Job("best path", () => WithAnalyst((analyst, parameter) => analyst.FindPath(parameter)));
            Job("TSP", () => WithAnalyst((analyst, parameter) => analyst.FindTSPPath(parameter, false)));
            Job("VRP", () =>
            {
                using (TransportationAnalyst analyst = new TransportationAnalyst())
                using (VRPAnalystParameter parameter = new VRPAnalystParameter())
                {
                    // LoadWeights and Demands each hold one value, so there is one load dimension.
                    // The demand of 2.0 fits within the single vehicle's 10.0.
                    VehicleInfo vehicle = new VehicleInfo { LoadWeights = new double[] { 10.0 }, Cost = 50.0 };
                    CenterPointInfo center = new CenterPointInfo { CenterID = 1 };
                    DemandPointInfo demand = new DemandPointInfo { DemandID = 7, Demands = new double[] { 2.0 } };
                    return analyst.FindVRP(parameter, new[] { vehicle }, new[] { center }, new[] { demand });
                }
            });
            // One break value of 500.0 gives one service area around each node.
            Job("service area", () => WithAnalyst((analyst, parameter) => analyst.FindServiceAreas(parameter, new double[] { 500.0 }, true)));
            Job("location-allocation", () =>
            {
                using (TransportationAnalyst analyst = new TransportationAnalyst())
                using (LocationAnalystParameter parameter = new LocationAnalystParameter())
                {
                    parameter.SupplyCenters.Add(new SupplyCenter { ID = 3, MaxWeight = 800.0, ResourceValue = 100.0 });
                    return analyst.FindLocation(parameter, 1, true);
                }
            });
            Job("group analysis", () =>
            {
                using (TransportationAnalyst analyst = new TransportationAnalyst())
                using (GroupAnalystParameter parameter = new GroupAnalystParameter())
                {
                    parameter.Points = new Point2Ds(new Point2D(0, 0), new Point2D(10, 0), new Point2D(10, 10));
                    return analyst.FindGroup(parameter);
                }
            });
            Job("check a network", () =>
            {
                using (TransportationAnalyst analyst = new TransportationAnalyst())
                {
                    return analyst.CheckData();
                }
            });
            Job("facility trace up", () =>
            {
                using (FacilityAnalyst analyst = new FacilityAnalyst())
                {
                    return analyst.TraceUp(4, "Length", false);
                }
            });
            // A null datasource is passed on purpose. Whatever the builder throws is printed as
            // where the job stops.
            Job("build a network", () => NetworkBuilder.BuildNetwork(null, "Network"));
            Job("repair ring edges", () => NetworkBuilder.FixRingEdgeErrors(null, new[] { 1, 2 }));
            Job("SSC path", () =>
            {
                using (SSCPathAnalyst analyst = new SSCPathAnalyst())
                using (SSCPathAnalystSetting setting = new SSCPathAnalystSetting())
                {
                    setting.SSCFilePath = "roads.ssc";
                    // FindPath, GetPathLength and GetPathTime run even when Connect returns false,
                    // so all four results are printed together.
                    bool connected = analyst.Connect(setting);
                    SSCPathAnalystParameter parameter = new SSCPathAnalystParameter { StartPoint = new Point2D(0, 0), EndPoint = new Point2D(100, 50) };
                    bool found = analyst.FindPath(parameter);
                    return "Connect " + connected + ", FindPath " + found + ", length " + analyst.GetPathLength() + ", time " + analyst.GetPathTime();
                }
            });
            Job("map matching", () =>
            {
                using (MapMatching matching = new MapMatching())
                {
                    matching.MeasurementError = 30.0;
                    matching.MaxLimitedSpeed = 72.0;
                    Console.WriteLine("  map matching: MeasurementError " + matching.MeasurementError + " m, MaxLimitedSpeed " + matching.MaxLimitedSpeed + " km/h");
                    // The setting is new, with no SSC file path set on it.
                    matching.PathAnalystSetting = new SSCPathAnalystSetting();
                    return matching.Match(Track());
                }
            });
            Job("trajectory preprocessing", () =>
            {
                using (TrajectoryPreprocessing preprocessing = new TrajectoryPreprocessing())
                {
                    preprocessing.MeasurementError = 25.0;
                    preprocessing.IsRemoveRedundantPoints = true;
                    return preprocessing.Rectify(Track());
                }
            });
            return 0;
        }

        /// <summary>
        /// The result is printed only after the analyst and parameter have been disposed. A result
        /// must not rely on either object still being alive.
        /// </summary>
        private static object WithAnalyst(Func<TransportationAnalyst, TransportationAnalystParameter, object> job)
        {
            using (TransportationAnalyst analyst = new TransportationAnalyst())
            using (TransportationAnalystParameter parameter = new TransportationAnalystParameter())
            {
                parameter.Nodes = new[] { 1, 5, 9 };
                parameter.IsEdgesReturn = true;
                parameter.IsPathGuidesReturn = true;
                return job(analyst, parameter);
            }
        }

        /// <summary>
        /// The points are about 95 units apart, 10 seconds apart, so about 9.5 units per second.
        /// Read as metres that is about 34 km/h, under the 72 km/h limit the map-matching job sets.
        /// Each call returns a new array.
        /// </summary>
        private static TrackPoint[] Track()
        {
            DateTime start = new DateTime(2024, 5, 1, 8, 0, 0);
            return new[]
            {
                new TrackPoint(0, 0, start),
                new TrackPoint(95, 3, start.AddSeconds(10)),
                new TrackPoint(190, 1, start.AddSeconds(20)),
            };
        }

        private static void Job(string name, Func<object> job)
        {
            try
            {
                object result = job();
                // A null result is printed as the fixed note instead of as empty text.
                Console.WriteLine(name + ": returned " + (result ?? "null (the engine stand-in does no analysis)"));
            }
            catch (Exception e)
            {
                // A failing static constructor surfaces as TypeInitializationException. The inner
                // exception is printed because it names the real cause.
                Exception cause = e is TypeInitializationException && e.InnerException != null ? e.InnerException : e;
                Console.WriteLine(name + ": stopped by " + cause.GetType().Name + ": " + cause.Message);
            }
        }
    }
}
