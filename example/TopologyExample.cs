using System;
using SuperMap.Data;
using SuperMap.Data.Topology;

namespace Example
{
    /// <summary>The topology part as a host uses it: makes a workspace with a line and a point
    /// dataset, validates a rule, preprocesses, cleans and builds regions, and prints what each
    /// hands back or where it stops.</summary>
    public static class TopologyExample
    {
        public static int Run(string[] args)
        {
            Datasource datasource = null;
            DatasetVector lines = null, points = null;
            Step("make datasets", () =>
            {
                Workspace workspace = new Workspace();
                DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                info.Alias = "topology";
                info.EngineType = EngineType.Memory;
                datasource = workspace.Datasources.Create(info);
                if (datasource == null) return "no datasource";
                lines = datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
                points = datasource.Datasets.Create(new DatasetVectorInfo("Crossings", DatasetType.Point));
                return "lines " + (lines == null ? "none" : lines.Name) + ", points " + (points == null ? "none" : points.Name);
            });
            // Without a licence the workspace refuses, so there are no datasets: each job then ends at its
            // first dataset check (behind the check, tests/TopologyTests.cs take them on to the engine).
            Step("validate LineNoIntersection of " + Name(lines), () => TopologyValidator.Validate(lines, null, TopologyRule.LineNoIntersection, 0, datasource, "RoadErrors"));
            Step("preprocess " + Name(lines) + " and " + Name(points), () => TopologyValidator.Preprocess(new DatasetVector[] { lines, points }, new int[] { 1, 1 }, new TopologyPreprocessOptions()));
            TopologyProcessingOptions options = new TopologyProcessingOptions();
            options.AreDuplicatedLinesCleaned = true;
            options.AreUndershootsExtended = true;
            options.UndershootsTolerance = 0.5;
            Step("clean", () => TopologyProcessing.Clean(lines, options));
            Step("build regions", () => TopologyProcessing.BuildRegions(lines, datasource, "Blocks"));
            return 0;
        }

        private static string Name(Dataset dataset) => dataset == null ? "no dataset" : dataset.Name;

        private static void Step(string name, Func<object> job)
        {
            try
            {
                object result = job();
                Console.WriteLine(name + ": " + (result ?? "null"));
            }
            catch (Exception e)
            {
                Exception stop = e is TypeInitializationException && e.InnerException != null ? e.InnerException : e;
                Console.WriteLine(name + ": stops with " + e.GetType().Name + (stop != e ? " (" + stop.GetType().Name + ")" : "") + ": " + stop.Message.Replace(System.Environment.NewLine, " "));
            }
        }
    }
}
