using System;
using System.Drawing;
using SuperMap.Data;
using static Example.Program;

namespace Example
{
    /// <summary>SuperMap.Data as a host uses it: each job runs through the public classes and
    /// prints what came back, or the exception it stopped at (the licence check, or the engine
    /// stand-in's empty answer).</summary>
    public static class DataExample
    {
        /// <summary>
        /// This always returns 0. Each job's outcome, success or exception, is only printed and
        /// never becomes the exit code.
        /// </summary>
        public static int Run(string[] args)
        {
            // SetThen writes and then reads back, so the printed value shows what the property
            // actually kept.
            Job("environment", () => "unicode " + SuperMap.Data.Environment.IsUnicodeVersion
                + ", base path " + SuperMap.Data.Environment.GetBasePath()
                + ", culture '" + SuperMap.Data.Environment.CurrentCulture + "'"
                + ", zero precision " + SetThen(() => SuperMap.Data.Environment.MaxEqualZeroPrecision = 1e-8, () => SuperMap.Data.Environment.MaxEqualZeroPrecision));
            Job("log file", () => SetThen(() => { LogFile.Level = LogLevel.Error; LogFile.MaxSize = 1024; LogFile.TimeInterval = LogTimeInterval.Day; },
                () => LogFile.Level + ", max size " + LogFile.MaxSize + ", split " + LogFile.TimeInterval));
            Job("licence", () =>
            {
                string failed = "";
                // The lambda captures failed. Since failed is appended last, a VerifyFailed raised
                // during Connect or the Workspace constructor still shows in this line.
                License.VerifyFailed += (sender, e) => failed = " (VerifyFailed raised)";
                using (License license = new License())
                {
                    int code = license.Connect(ProductType.iObjectsCoreDevelop);
                    return "connect -> " + code + " " + License.GetErrorMessage(code) + "; workspace -> " + Stops(() => new Workspace()) + failed;
                }
            });
            // Stops shows whether the Name setter throws for a plain name, a name with a leading
            // digit and a name with a space.
            Job("names", () => "roads " + Stops(() => new DatasetVectorInfo().Name = "roads")
                + "; 1roads " + Stops(() => new DatasetVectorInfo().Name = "1roads")
                + "; road s " + Stops(() => new DatasetVectorInfo().Name = "road s"));
            Job("convertors", () =>
            {
                GeoStyle style = new GeoStyle();
                style.LineColor = Color.FromArgb(255, 10, 20, 30);
                TextStyle text = new TextStyle();
                text.Alignment = TextAlignment.BottomRight;
                DatasetVectorInfo info = new DatasetVectorInfo();
                info.EncodeType = EncodeType.Int16;
                return "colour " + style.LineColor + ", alignment " + text.Alignment + ", encode " + info.EncodeType;
            });
            Job("workspace", () => "new workspace -> " + Stops(() => new Workspace()));
            Job("connection infos", () =>
            {
                WorkspaceConnectionInfo ws = new WorkspaceConnectionInfo("world.smwu");
                DatasourceConnectionInfo ds = new DatasourceConnectionInfo();
                ds.Server = "world.udb";
                ds.Alias = "world";
                ds.EngineType = EngineType.UDB;
                return "workspace " + ws.Server + " " + ws.Type + "; datasource " + ds.Alias + " " + ds.Server + " " + ds.EngineType;
            });
            Job("query parameter", () =>
            {
                QueryParameter query = new QueryParameter();
                query.AttributeFilter = "SmID > 10";
                query.OrderBy = new[] { "Name", "SmID desc" };
                query.CursorType = CursorType.Static;
                JoinItem join = new JoinItem();
                join.Name = "j";
                join.ForeignTable = "Cities";
                join.JoinFilter = "Roads.CityID = Cities.SmID";
                join.JoinType = JoinType.LeftJoin;
                query.JoinItems.Add(join);
                // The join is read back from the collection, so the output shows what was stored.
                JoinItem stored = query.JoinItems[0];
                return "filter '" + query.AttributeFilter + "', order by " + string.Join("|", query.OrderBy) + ", cursor " + query.CursorType
                    + ", joins " + query.JoinItems.Count + " " + stored;
            });
            Job("2D geometry", () =>
            {
                GeoLine line = new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(3, 4), new Point2D(6, 0) }));
                line.AddPart(new Point2Ds(new[] { new Point2D(10, 10), new Point2D(11, 11) }));
                // All three points lie on the circle of radius 1 about the origin, so the centre
                // should print as (0,0) and the radius as 1.
                GeoCircle circle = new GeoCircle(new Point2D(0, 1), new Point2D(1, 0), new Point2D(-1, 0));
                GeoRegion region = new GeoRegion(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(4, 0), new Point2D(4, 3) }));
                string text = "line parts " + line.PartCount + ", part 0 " + Points(line[0]) + ", part 1 " + Points(line[1])
                    + "; circle centre " + circle.Center + " radius " + circle.Radius + "; region ring " + Points(region[0]);
                // The text was built before the turn, so the output shows part 1 both before and
                // after Rotate.
                line.Rotate(new Point2D(0, 0), 90);
                return text + "; line turned 90 degrees about the origin, part 1 " + Points(line[1]);
            });
            Job("3D geometry", () =>
            {
                GeoPoint3D point = new GeoPoint3D(1, 2, 3);
                return "point " + point.X + "," + point.Y + "," + point.Z;
            });
            // The diagonals of the 2 by 2 square cross at (1,1), and (1,1) lies on the first
            // diagonal. Its foot on the line through (0,0) and (2,0) is (1,0).
            Job("spatial", () => "intersect " + Geometrist.IntersectLine(new Point2D(0, 0), new Point2D(2, 2), new Point2D(0, 2), new Point2D(2, 0), false)
                + ", on line " + Geometrist.IsPointOnLine(new Point2D(1, 1), new Point2D(0, 0), new Point2D(2, 2), false)
                + ", perpendicular " + Points(Geometrist.ComputePerpendicular(new Point2D(1, 1), new Point2D(0, 0), new Point2D(2, 0))[0])
                + ", parallel at 1 " + Points(Geometrist.ComputeParallel(new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(2, 0), new Point2D(2, 2) })), 1)[0])
                + ", relation sources after one insert " + Relation()
                + ", clip -> " + (Geometrist.Clip(new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(2, 2) })), new GeoRegion(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(1, 0), new Point2D(1, 1) }))) == null ? "nothing (engine)" : "a geometry"));
            Job("styles", () =>
            {
                GeoStyle style = new GeoStyle();
                style.LineWidth = 0.5;
                style.FillForeColor = Color.Red;
                TextStyle text = new TextStyle();
                text.FontName = "Arial";
                text.FontHeight = 12;
                return "line width " + style.LineWidth + ", fill " + style.FillForeColor.Name + "; text " + text.FontName + " " + text.FontHeight;
            });
            Job("symbol library", () =>
            {
                Resources resources = new Resources();
                SymbolMarker marker = new SymbolMarker();
                marker.Name = "pin";
                // The group is created before Add, so the marker can be filed under 'pins', and
                // FindGroup(1) reports which group it went to.
                SymbolGroup pins = resources.MarkerLibrary.RootGroup.ChildGroups.Create("pins");
                SymbolLine line = new SymbolLine();
                line.Name = "rail";
                line.Add(new SymbolLineBase());
                // Every run writes the same temporary file, so a later run overwrites the earlier
                // one.
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "data-example.sym");
                return "marker '" + marker.Name + "', add to 'pins' -> " + resources.MarkerLibrary.Add(marker, pins) + ", contains 1 " + resources.MarkerLibrary.Contains(1)
                    + ", found " + resources.MarkerLibrary.FindSymbol("pin") + " in '" + resources.MarkerLibrary.FindGroup(1).Name + "'"
                    + "; line 'rail' with " + line.Count + " sub-line -> id " + resources.LineLibrary.Add(line) + ", kept " + ((SymbolLine)resources.LineLibrary.FindSymbol("rail")).Count + " sub-line"
                    + "; save -> " + resources.MarkerLibrary.ToFile(path) + ", load -> " + resources.MarkerLibrary.FromFile(path);
            });
            Job("coordinate system", () =>
            {
                PrjCoordSys prj = PrjCoordSys.FromEPSG(4326);
                // This captures the EPSG result before the type is switched to UserDefined.
                string text = "EPSG 4326 -> " + prj.Type + ", xml '" + prj.ToXML() + "'";
                prj.Type = PrjCoordSysType.UserDefined;
                prj.CoordUnit = Unit.Meter;
                prj.GeoCoordSys.Type = GeoCoordSysType.UserDefined;
                return text + "; user defined -> " + prj.Type + " in " + prj.CoordUnit + ", geographic " + prj.GeoCoordSys.Type
                    + ", spheroid axis 6378137 -> " + Stops(() => prj.GeoCoordSys.GeoDatum.GeoSpheroid.Axis = 6378137) + ", axis " + prj.GeoCoordSys.GeoDatum.GeoSpheroid.Axis
                    + "; convert coordinates -> " + Stops(() => new Workspace());
            });
            Job("layout elements", () =>
            {
                GeoNorthArrow arrow = new GeoNorthArrow(NorthArrowStyleType.ArrowWithShadow, new Rectangle2D(0, 0, 10, 20), 30);
                return "north arrow " + arrow.StyleType + ", " + arrow.Width + " x " + arrow.Height + ", rotated " + arrow.Rotation;
            });
            Job("spatio-temporal", () =>
            {
                SpatialTemporalObjects objects = new SpatialTemporalObjects();
                SpatialTemporalObject chart = new SpatialTemporalObject();
                chart.Name = "flights";
                objects.Add(chart);
                // "FLIGHTS" against the name "flights" shows whether IsExisted compares names
                // without regard to case.
                return "count " + objects.Count + ", has flights " + objects.IsExisted("FLIGHTS") + ", remove " + objects.Remove("flights") + ", count " + objects.Count;
            });
            Job("dynamic segmentation", () =>
            {
                // The first segment runs from (0,0) to (3,4) and is 5 long, so distance 5 lands on
                // the second point, whose M is 5.
                GeoLineM route = new GeoLineM(new PointMs(new PointM(0, 0, 0), new PointM(3, 4, 5), new PointM(6, 0, 10)));
                return "route parts " + route.PartCount + ", points " + route[0].Count + ", last m " + route[0][2].M + ", m at distance 5 -> " + route.GetMAtDistance(5)
                    + "; segment infos of a dataset -> " + Stops(() => new Workspace());
            });
            Job("datasets, records, rasters, versions, topology", () => "all start from a workspace -> " + Stops(() => new Workspace()));
            return 0;
        }


        /// <summary>
        /// The setter always runs before the getter. Convert.ToString turns a null result into an
        /// empty string.
        /// </summary>
        private static string SetThen(Action set, Func<object> get)
        {
            set();
            return Convert.ToString(get());
        }

        private static int Relation()
        {
            // The relation is disposed only after the count has been read.
            using (GeometriesRelation relation = new GeometriesRelation())
            {
                relation.Insert(new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(1, 1) })), 1);
                return relation.GetSourcesCount();
            }
        }

        /// <summary>
        /// An empty collection gives an empty string. Otherwise the points are joined with no
        /// separator, for example "(0,0)(3,4)".
        /// </summary>
        private static string Points(Point2Ds points)
        {
            string text = "";
            foreach (Point2D point in points)
            {
                text += "(" + point.X + "," + point.Y + ")";
            }
            return text;
        }
    }
}
