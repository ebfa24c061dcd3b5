using System;
using System.ComponentModel;
using SuperMap.Analyst.TrafficAnalyst;
using SuperMap.Data;

namespace Example
{
    /// <summary>
    /// Public-transit transfer analysis as a host runs it: it makes the line, stop and relation
    /// settings, loads them into a TransferAnalyst, finds transfers between two stops and between
    /// two points, and reads the lines, stops and fares of the loaded graph.
    /// </summary>
    public static class TransferExample
    {
        /// <summary>
        /// Each Job call gets its own analyst, so the graph built by the load job is not present in
        /// the later jobs. The helpers print "no transit graph loaded" for a null answer.
        /// </summary>
        public static int Run(string[] args)
        {
            TransferAnalystSetting setting = new TransferAnalystSetting();
            LineSetting lineSetting = new LineSetting();
            lineSetting.LineIDField = "LineID";
            lineSetting.NameField = "Name";
            lineSetting.FirstTimeField = "FirstTime";
            lineSetting.LastTimeField = "LastTime";
            lineSetting.FareFieldInfo.FareTypeField = "FareType";
            lineSetting.FareFieldInfo.StartFareField = "StartFare";
            setting.LineSetting = lineSetting;
            StopSetting stopSetting = new StopSetting();
            stopSetting.StopIDField = "StopID";
            stopSetting.NameField = "Name";
            setting.StopSetting = stopSetting;
            // Meter is set first, so the setting keeps a valid linear unit if Degree is refused.
            // Only ArgumentException is caught here.
            setting.Unit = Unit.Meter;
            try
            {
                setting.Unit = Unit.Degree;
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("setting: an angular unit is refused: " + e.Message);
            }
            // This is printed after the Degree attempt, so the unit shown is the one the setting
            // kept.
            Console.WriteLine("setting: line ID field {0}, stop ID field {1}, snap {2}, walking {3} {4}",
                setting.LineSetting.LineIDField, setting.StopSetting.StopIDField, setting.SnapTolerance, setting.WalkingTolerance, setting.Unit);

            Console.WriteLine("load: " + Job(analyst => "built: " + analyst.Load(setting)));

            TransferAnalystParameter byStops = new TransferAnalystParameter();
            byStops.StartStopID = 1;
            byStops.EndStopID = 9;
            byStops.SolutionCount = 3;
            Console.WriteLine("between stops {0} and {1}: {2}", byStops.StartStopID, byStops.EndStopID,
                Job(analyst => Solutions(analyst.FindTransferSolutions(byStops))));

            TransferAnalystParameter byPoints = new TransferAnalystParameter();
            byPoints.StartPosition = new Point2D(116.30, 39.90);
            byPoints.EndPosition = new Point2D(116.45, 39.95);
            byPoints.SearchMode = TransferSearchMode.Position;
            Console.WriteLine("between points {0} and {1}: {2}", byPoints.StartPosition, byPoints.EndPosition,
                Job(analyst => Guides(analyst.FindTransferGuides(byPoints))));

            Console.WriteLine("lines, stops and fares: " + Job(analyst => Lines(analyst.FindLinesByStop(1)) + "; " + Stops(analyst.FindStopsByLine(1))));
            // Both parameters are disposed only after every job that reads them has run.
            byStops.Dispose();
            byPoints.Dispose();
            return 0;
        }

        /// <summary>Runs one job on a fresh analyst and says what came back or where it stopped.</summary>
        private static string Job(Func<TransferAnalyst, string> job)
        {
            try
            {
                using (TransferAnalyst analyst = new TransferAnalyst())
                {
                    return job(analyst);
                }
            }
            catch (LicenseException e)
            {
                return "stopped at the licence check: " + e.Message;
            }
            catch (ArgumentException e)
            {
                return "refused: " + e.Message;
            }
        }

        private static string Solutions(TransferSolutions solutions)
        {
            if (solutions == null) return "no transit graph loaded";
            string text = solutions.Count + " solutions";
            foreach (TransferSolution solution in solutions)
            {
                text += "; " + solution.TransferTime + " transfers:";
                // Every line of every TransferLines group in a solution is listed, one after
                // another, after that solution's transfer count.
                foreach (TransferLines lines in solution)
                    foreach (TransferLine line in lines)
                        text += " " + line.LineName + " (" + line.OnName + " - " + line.DownName + ")";
            }
            return text;
        }

        private static string Guides(TransferAnalystResult result)
        {
            if (result == null) return "no transit graph loaded";
            string text = result.TransferGuides.Length + " guides";
            foreach (TransferGuide guide in result.TransferGuides)
                text += string.Format("; {0} legs, {1} transfers, {2} m, fare {3}", guide.Count, guide.TransferCount, guide.TotalDistance, guide.TotalFare);
            return text;
        }

        private static string Lines(LineInfo[] lines)
        {
            if (lines == null) return "no transit graph loaded";
            string text = lines.Length + " lines";
            foreach (LineInfo line in lines)
                text += string.Format(", {0} {1} {2:t}-{3:t} fare {4} {5}", line.Name, line.LineType, line.FirstTime, line.LastTime, line.FareInfo.FareType, line.FareInfo.StartFare);
            return text;
        }

        private static string Stops(StopInfo[] stops)
        {
            if (stops == null) return "no transit graph loaded";
            string text = stops.Length + " stops";
            foreach (StopInfo stop in stops)
                text += ", " + stop.StopID + " " + stop.Name;
            return text;
        }
    }
}
