using System;
using LicenseException = System.ComponentModel.LicenseException;
using System.Drawing;
using System.IO;
using SuperMap.Data;
using License = SuperMap.Data.License;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        [Fact]
        public void WorkspaceStopsAtTheLicenceCheckAndSaysWhy()
        {
            int failedCode = 0;
            EventHandler<LicenseVerifyFailedEventArgs> failed = (sender, e) => failedCode = e.ErrorCode;
            License.VerifyFailed += failed;
            try
            {
                LicenseException refused = Assert.Throws<LicenseException>(() => new Workspace());
                Assert.Equal(License.GetErrorMessage(1), refused.Message);
                Assert.Equal(1, failedCode);
                Assert.Throws<LicenseException>(() => Toolkit.VerifyLicense(Toolkit.GetDataLicenses()));
                // a licence that never connected answers why, as a scene's check reads it
                using (License license = new License())
                {
                    Assert.Equal(1, license.Verify());
                }
            }
            finally
            {
                License.VerifyFailed -= failed;
            }
        }

        [Fact]
        public void LicenceFilesAreRefusedWithTheCodeOfTheirFault()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lic-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(Directory.CreateDirectory(folder).FullName, "a.lic");
            try
            {
                // a listed feature whose data does not decrypt to its signature is invalid; an unlisted one is not found
                File.WriteAllText(file, "<license><feature id='" + (int)ProductType.iObjectsCoreDevelop + "' data='AQ==' signature='1' start='2000-01-01' expired='2100-01-01'/></license>");
                LicenseWrap.SpecifyLicenseFilePath = folder;
                using (License license = new License())
                {
                    Assert.Equal(3, license.Connect(ProductType.iObjectsCoreDevelop));
                    Assert.Equal(2, license.Connect(ProductType.iObjectsCoreRuntime));
                }
                // a file that is not XML counts as no licence file: the check refuses with its message
                File.WriteAllText(file, "<license");
                LicenseWrap.SpecifyLicenseFilePath = folder;
                LicenseException refused = Assert.Throws<LicenseException>(() => Toolkit.VerifyLicense(Toolkit.GetDataLicenses()));
                Assert.Equal(License.GetErrorMessage(1), refused.Message);
            }
            finally
            {
                LicenseWrap.SpecifyLicenseFilePath = string.Empty;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void NamesFollowTheDatasetAndFieldRules()
        {
            string message;
            Assert.True(Toolkit.IsValidFieldInfoOrDatasetName("Roads_2", out message));
            Assert.True(Toolkit.IsValidDatasetName("SmRoads", out message));
            Assert.Throws<ArgumentNullException>(() => Toolkit.IsValidDatasetName(null, out message));
            Assert.Throws<ArgumentNullException>(() => Toolkit.IsValidDatasetName("", out message));
            foreach (string bad in new[] { "2roads", "_roads", "road s", "road-s", new string('a', 31) })
            {
                Assert.Throws<ArgumentException>(() => Toolkit.IsValidDatasetName(bad, out message));
            }
            Assert.Throws<ArgumentException>(() => Toolkit.IsValidFieldInfoOrDatasetName("SmRoads", out message));
            Assert.Throws<ArgumentException>(() => new DatasetVectorInfo().Name = "1roads");
        }

        [Fact]
        public void EnvironmentAndLogSettingsReadBackWhatWasSet()
        {
            SuperMap.Data.Environment.MaxEqualZeroPrecision = 1e-9;
            Assert.Equal(1e-9, SuperMap.Data.Environment.MaxEqualZeroPrecision);
            Assert.Equal(Path.GetDirectoryName(typeof(License).Assembly.Location), SuperMap.Data.Environment.GetBasePath());
            LogFile.Level = LogLevel.Error;
            LogFile.MaxSize = 2048;
            LogFile.TimeInterval = LogTimeInterval.Day;
            Assert.Equal(LogLevel.Error, LogFile.Level);
            Assert.Equal(2048, LogFile.MaxSize);
            Assert.Equal(LogTimeInterval.Day, LogFile.TimeInterval);
            // an engine's formats lose their wildcards, but "every format" stays as it is
            Assert.Equal(new[] { ".tif", ".img" }, new EngineInfo(EngineType.ImagePlugins, "*.tif;*.img", "image", default(EngineFamilyType)).SupportExtensions);
            Assert.Equal(new[] { "*.*" }, new EngineInfo(EngineType.UDB, "*.*", "udb", default(EngineFamilyType)).SupportExtensions);
        }

        [Fact]
        public void ConvertorsRoundTrip()
        {
            Color color = Color.FromArgb(200, 10, 20, 30);
            Assert.Equal(color.ToArgb(), Convertor.ToColor(Convertor.ToUGColor(color)).ToArgb());
            foreach (EngineType type in Enum.GetValues(typeof(EngineType)))
            {
                if (type != EngineType.Memory)
                {
                    Assert.Equal(type, SuperMap.Data.Module1.ToSuperMapEngineType(SuperMap.Data.Module1.ToUgcEngineType(type)));
                }
            }
            foreach (Unit unit in Enum.GetValues(typeof(Unit)))
            {
                Assert.Equal(unit, SuperMap.Data.Module1.ToUnit((long)unit));
            }
            DatasourceConnectionInfo info = new DatasourceConnectionInfo();
            info.EngineType = EngineType.UDB;
            Assert.Equal(EngineType.UDB, info.EngineType);
            foreach (GeometryType type in Enum.GetValues(typeof(GeometryType)))
            {
                Assert.Equal(type, SuperMap.Data.Module1.ToSuperMapGeometryType(SuperMap.Data.Module1.ToUgcGeometryType(type)));
            }
            foreach (GeoMapBorderFillType fill in Enum.GetValues(typeof(GeoMapBorderFillType)))
            {
                Assert.Equal(fill, SuperMap.Data.Module1.ToGeoMapBorderFillType(SuperMap.Data.Module1.ToUgFillType(fill)));
            }
            SuperMap.Data.Environment.CurrentCharset = Charset.UTF8;
            Assert.Equal(Charset.UTF8, SuperMap.Data.Environment.CurrentCharset);
        }

        [Fact]
        public void EachOpenCLResultKeepsItsOwnMeaning()
        {
            foreach (UGC.OpenCLCapability value in Enum.GetValues(typeof(UGC.OpenCLCapability)))
            {
                Assert.Equal(value.ToString(), Convertor.ToOpenCLCapability(value).ToString());
            }
        }

        [Fact]
        public unsafe void MapGridsKeepASpacingForEachKindButNoneForAReferenceGrid()
        {
            GeoMapGrid grid = new GeoMapGrid((UGC.UGGeoMapMargin*)NativeStore.Alloc(64), false);
            grid.GridType = GeoMapGridType.Graticule;
            grid.HorizontalGridDistance = 5;
            grid.GridType = GeoMapGridType.MeasuredGrid;
            Assert.Equal(0, grid.HorizontalGridDistance);
            grid.HorizontalGridDistance = 1000;
            grid.GridType = GeoMapGridType.Graticule;
            Assert.Equal(5, grid.HorizontalGridDistance);
            grid.GridType = GeoMapGridType.ReferenceGrid;
            Assert.Throws<InvalidOperationException>(() => grid.HorizontalGridDistance = 1);
        }

        [Fact]
        public void RectanglesMeetGrowAndHoldByTheirEdges()
        {
            Rectangle2D rect = new Rectangle2D(new Point2D(10, 20), new Size2D(4, 6));
            Assert.Equal(new Rectangle2D(8, 17, 12, 23), rect);
            Assert.Equal(new Point2D(10, 20), rect.Center);
            Assert.True(rect.Contains(new Rectangle2D(8, 20, 9, 23)));
            Assert.False(rect.Contains(new Rectangle2D(9, 16, 10, 18)));
            Assert.True(rect.HasIntersection(new Rectangle2D(12, 23, 15, 30)));
            Assert.False(rect.HasIntersection(new Rectangle2D(0, 24, 20, 30)));
            Rectangle2D overlap = rect;
            overlap.Intersect(new Rectangle2D(10, 0, 20, 18));
            Assert.Equal(new Rectangle2D(10, 17, 12, 18), overlap);
            overlap.Intersect(new Rectangle2D(0, 0, 1, 1));
            Assert.Equal(Rectangle2D.Empty, overlap);
            overlap.Union(new Rectangle2D(1, 2, 3, 4));
            Assert.Equal(new Rectangle2D(1, 2, 3, 4), overlap);
            rect.Union(new Rectangle2D(0, 18, 9, 30));
            rect.Inflate(1, 2);
            Assert.Equal(new Rectangle2D(-1, 15, 13, 32), rect);
        }

        [Fact]
        public void PointSetsInsertUpToTheirEndAndRemoveOnlyWhatTheyHold()
        {
            Point2Ds points = new Point2Ds(new Point2D(0, 0), new Point2D(1, 1), new Point2D(2, 2));
            Assert.True(points.Insert(3, new Point2D(3, 4)));
            Assert.Throws<ArgumentOutOfRangeException>(() => points.Insert(5, new Point2D(9, 9)));
            Assert.Throws<ArgumentException>(() => points.RemoveRange(2, 3));
            Assert.Equal(2, points.RemoveRange(1, 2));
            points.Clone()[0] = new Point2D(7, 7);
            Assert.Equal(new[] { new Point2D(0, 0), new Point2D(3, 4) }, points.ToArray());
            Assert.Equal(new Point3D(3, 4, 0), points.ToPoint3Ds()[1]);
        }

        [Fact]
        public void QueryParameterKeepsItsClausesAndJoins()
        {
            QueryParameter query = new QueryParameter();
            query.AttributeFilter = "SmID > 10";
            query.OrderBy = new[] { "Name", "SmID desc" };
            query.GroupBy = new string[0];
            JoinItem join = new JoinItem();
            join.ForeignTable = "Cities";
            join.JoinType = JoinType.LeftJoin;
            query.JoinItems.Add(join);
            join.ForeignTable = "Changed";
            Assert.Equal(new[] { "Name", "SmID desc" }, query.OrderBy);
            Assert.Empty(query.GroupBy);
            Assert.Equal(1, query.JoinItems.Count);
            Assert.Equal("Cities", query.JoinItems[0].ForeignTable);
            Assert.Equal(JoinType.LeftJoin, query.JoinItems[0].JoinType);
            QueryParameter copy = new QueryParameter(query);
            Assert.Equal("SmID > 10", copy.AttributeFilter);
        }

        [Fact]
        public void LinesAndCirclesHoldTheirPoints()
        {
            GeoLine line = new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(3, 4) }));
            Assert.Equal(1, line.AddPart(new Point2Ds(new[] { new Point2D(5, 5), new Point2D(6, 6), new Point2D(7, 5) })));
            Assert.Equal(2, line.PartCount);
            Assert.Equal(new Point2D(6, 6), line[1][1]);
            GeoCircle circle = new GeoCircle(new Point2D(1, 2), new Point2D(3, 0), new Point2D(1, -2));
            Assert.Equal(1, circle.Center.X, 9);
            Assert.Equal(0, circle.Center.Y, 9);
            Assert.Equal(2, circle.Radius, 9);
            Assert.Throws<ArgumentException>(() => new GeoCircle(new Point2D(0, 0), new Point2D(1, 1), new Point2D(2, 2)));
        }

        [Fact]
        public void ThreeDimensionalLinesHoldTheirParts()
        {
            GeoLine3D line = new GeoLine3D();
            Assert.Equal(0, line.AddPart(new Point3Ds(new Point3D(0, 0, 1), new Point3D(1, 1, 2))));
            Assert.Equal(1, line.AddPart(new Point3Ds(new Point3D(5, 5, 5), new Point3D(6, 6, 7))));
            Assert.Equal(2, line.PartCount);
            Assert.Equal(7, line[1][1].Z);
        }

        [Fact]
        public void RegionRingsStayClosedAsTheirPointsChange()
        {
            GeoRegion region = new GeoRegion(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(4, 0), new Point2D(4, 3) }));
            Assert.Equal(new[] { new Point2D(0, 0), new Point2D(4, 0), new Point2D(4, 3), new Point2D(0, 0) }, region[0].ToArray());
            region[0].Add(new Point2D(0, 3));
            Assert.Equal(new[] { new Point2D(0, 0), new Point2D(4, 0), new Point2D(4, 3), new Point2D(0, 3), new Point2D(0, 0) }, region[0].ToArray());
            region.AddPart(new Point2Ds(new[] { new Point2D(1, 1), new Point2D(2, 1), new Point2D(2, 2) }));
            GeoRegion copy = (GeoRegion)region.Clone();
            Assert.Equal(2, copy.PartCount);
            Assert.Equal(region[1].ToArray(), copy[1].ToArray());
            GeoRegion3D region3D = new GeoRegion3D();
            region3D.AddPart(new Point3Ds(new Point3D(0, 0, 1), new Point3D(1, 0, 1), new Point3D(1, 1, 1)));
            Assert.Equal(new Point3D(0, 0, 1), region3D[0][3]);
        }

        [Fact]
        public void GeometriesMoveTurnScaleAndMirrorWithAllTheyHold()
        {
            GeoLine line = new GeoLine(new Point2Ds(new[] { new Point2D(1, 0), new Point2D(2, 0) }));
            line.Rotate(new Point2D(0, 0), 90);
            Assert.Equal(0, line[0][0].X, 9);
            Assert.Equal(1, line[0][0].Y, 9);
            line.Resize(new Rectangle2D(10, 10, 10, 14));
            Assert.Equal(new Point2D(10, 14), new Point2D(Math.Round(line[0][1].X, 9), Math.Round(line[0][1].Y, 9)));
            GeoLine3D line3D = new GeoLine3D();
            line3D.AddPart(new Point3Ds(new Point3D(1, 0, 5), new Point3D(2, 1, 6)));
            GeoLine3D mirrored = (GeoLine3D)line3D.Mirror(new Point2D(0, 0), new Point2D(0, 1));
            Assert.Equal(new Point3D(-2, 1, 6), mirrored[0][1]);
            Assert.Equal(new Point3D(2, 1, 6), line3D[0][1]);
            GeoCircle circle = new GeoCircle(new Point2D(1, 1), 2);
            circle.Offset(1, -1);
            Assert.Equal(new Point2D(2, 0), circle.Center);
            GeoText text = new GeoText(new TextPart("ab", new Point2D(1, 1)));
            text.Offset(2, 3);
            Assert.Equal(new Point2D(3, 4), text[0].AnchorPoint);
            text[0].Offset(1, 1);
            Assert.Equal(new Point2D(4, 5), text[0].AnchorPoint);
            text[0].X = 7;
            Assert.Equal(new Point2D(7, 5), text[0].AnchorPoint);
        }

        [Fact]
        public void CopiesOfShapesAndTextsKeepTheirValuesAndStandApart()
        {
            GeoPie pie = (GeoPie)new GeoPie(new Point2D(1, 2), 5, 3, 10, 60, 30).Clone();
            Assert.Equal(new[] { 10.0, 60.0, 30.0 }, new[] { pie.StartAngle, pie.SweepAngle, pie.Rotation });
            Assert.Equal(0.5, ((GeoRoundRectangle)new GeoRoundRectangle(new Point2D(0, 0), 4, 2, 1, 0.5, 0).Clone()).RadiusY);
            GeoText text = new GeoText(new TextPart("ab", new Point2D(1, 1)));
            GeoText copy = (GeoText)text.Clone();
            Assert.True(copy.RemovePart(0));
            Assert.Equal("ab", text.Text);
        }

        [Fact]
        public void GeometriesRelationKeepsItsToleranceAndCountsItsSources()
        {
            using (GeometriesRelation relation = new GeometriesRelation())
            {
                relation.Tolerance = 0.5;
                Assert.Equal(0.5, relation.Tolerance);
                Assert.Throws<ArgumentException>(() => relation.Tolerance = -1);
                GeoLine line = new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(1, 1) }));
                Assert.True(relation.Insert(line, 7));
                Assert.Throws<ArgumentException>(() => relation.Insert(line, -1));
                Assert.Equal(1, relation.GetSourcesCount());
            }
        }

        [Fact]
        public void NorthArrowsRefuseABlankImageAndKeepTheirStyle()
        {
            Assert.Throws<ArgumentException>(() => new GeoNorthArrow(1, " ", new Rectangle2D(0, 0, 10, 20)));
            GeoNorthArrow arrow = new GeoNorthArrow(1, NorthArrowStyleType.ArrowWithShadow, new Rectangle2D(0, 0, 10, 20));
            Assert.Equal(NorthArrowStyleType.ArrowWithShadow, arrow.StyleType);
            Assert.Equal(0, arrow.Rotation);
        }

        [Fact]
        public void PlaneGeometryOfGeometrist()
        {
            Assert.Equal(new Point2D(1, 1), Geometrist.IntersectLine(new Point2D(0, 0), new Point2D(2, 2), new Point2D(0, 2), new Point2D(2, 0), false));
            Assert.Equal(Point2D.Empty, Geometrist.IntersectLine(new Point2D(0, 0), new Point2D(1, 1), new Point2D(3, 0), new Point2D(2, 1), false));
            Assert.Equal(new Point2D(1.5, 1.5), Geometrist.IntersectLine(new Point2D(0, 0), new Point2D(1, 1), new Point2D(3, 0), new Point2D(2, 1), true));
            Assert.True(Geometrist.IsPointOnLine(new Point2D(3, 3), new Point2D(0, 0), new Point2D(2, 2), true));
            Assert.False(Geometrist.IsPointOnLine(new Point2D(3, 3), new Point2D(0, 0), new Point2D(2, 2), false));
            GeoLine perpendicular = Geometrist.ComputePerpendicular(new Point2D(1, 1), new Point2D(0, 0), new Point2D(2, 0));
            Assert.Equal(new Point2D(1, 0), perpendicular[0][1]);
            Assert.Throws<ArgumentException>(() => Geometrist.ComputePerpendicular(new Point2D(1, 1), new Point2D(0, 0), new Point2D(0, 0)));
        }

        [Fact]
        public void StylesAndSymbolsKeepWhatIsSet()
        {
            GeoStyle style = new GeoStyle();
            style.LineColor = Color.FromArgb(255, 1, 2, 3);
            style.LineWidth = 0.4;
            Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), style.LineColor.ToArgb());
            Assert.Equal(0.4, style.LineWidth);
            style.MarkerSize = new Size2D(4, 2);
            Assert.Equal(new Size2D(4, 2), style.MarkerSize);
            SymbolMarker marker = new SymbolMarker();
            marker.Name = "pin";
            Assert.Equal("pin", new SymbolMarker(marker).Name);
            SymbolLineBase lineBase = new SymbolLineBase();
            lineBase.SolidPattern = new[] { 4, 2 };
            lineBase.AddSolidPattern(new[] { 1, 1 });
            Assert.Equal(new[] { 4, 2, 1, 1 }, lineBase.SolidPattern);
        }

        [Fact]
        public void SymbolLibrariesHoldTheirSymbolsAndGroupsButLeaveFilesToTheEngine()
        {
            Resources resources = new Resources();
            SymbolLineLibrary library = resources.LineLibrary;
            SymbolGroup roads = library.RootGroup.ChildGroups.Create("roads");
            SymbolLine line = new SymbolLine();
            line.Name = "rail";
            SymbolLineBase lineBase = new SymbolLineBase();
            lineBase.Type = SymbolLineBaseType.HorSolidLine;
            line.Add(lineBase);
            int id = library.Add(line, roads);
            Assert.Equal(id + 1, library.Add(new SymbolLine()));
            Assert.Equal(id + 2, library.GetAvailableID(true));
            SymbolLine kept = (SymbolLine)library.FindSymbol("rail");
            Assert.Same(kept, library.FindSymbol(id));
            Assert.Equal(SymbolLineBaseType.HorSolidLine, kept[0].Type);
            Assert.Equal(new[] { 1, 0 }, new[] { roads.Count, roads.IndexOf(id) });
            Assert.True(roads.MoveTo(0, library.RootGroup));
            Assert.Same(library.RootGroup, library.FindGroup(id));
            Assert.Throws<ArgumentException>(() => library.Add(new SymbolMarker()));
            Assert.True(library.Remove(id));
            Assert.False(library.Contains(id));
            library.Clear();
            Assert.Equal(0, library.RootGroup.Count);
            string path = Path.Combine(Path.GetTempPath(), "lines.lsl");
            Assert.False(library.ToFile(path));
            Assert.False(library.FromFile(path));
        }

        [Fact]
        public unsafe void AFillSetInA3DFillOfALibraryMarksTheFillLibraryModified()
        {
            SymbolFillLibrary library = new Resources().FillLibrary;
            SymbolFill3D fill = new SymbolFill3D();
            fill.Add(new SymbolFill3DBaseMaterial(MaterialEffectType.Water));
            SymbolFill3D kept = (SymbolFill3D)library.FindSymbol(library.Add(fill));
            kept[0] = new SymbolFill3DBaseMaterial(MaterialEffectType.Water);
            Assert.Equal(UGC.UGLibraryManager.WhichLibrary.FILL_LIB, NativeStore.Get<UGC.UGLibraryManager.WhichLibrary>(library.ugcHandle, "ModifiedFlag"));
        }

        [Fact]
        public void CoordinateSystemsAreDefinedByHandWhileTheEpsgTablesAreTheEngines()
        {
            PrjCoordSys prj = PrjCoordSys.FromEPSG(4326);
            Assert.Equal(PrjCoordSysType.NoneEarth, prj.Type);
            Assert.False(prj.FromEPSGCode(3857));
            prj.Type = PrjCoordSysType.UserDefined;
            prj.CoordUnit = Unit.Kilometer;
            prj.GeoCoordSys.GeoDatum.GeoSpheroid.Axis = 6378137;
            Assert.Equal(Unit.Kilometer, prj.CoordUnit);
            Assert.Equal(6378137, prj.GeoCoordSys.GeoDatum.GeoSpheroid.Axis);
            GeoSpheroid spheroid = prj.GeoCoordSys.GeoDatum.GeoSpheroid;
            prj.Dispose();
            Assert.Throws<ObjectDisposedException>(() => prj.GeoCoordSys);
            Assert.Throws<ObjectDisposedException>(() => spheroid.Axis);
        }

        [Fact]
        public void MeasuredRoutesKeepTheirPartsAndMeasures()
        {
            GeoLineM route = new GeoLineM(new PointMs(new PointM(0, 0, 0), new PointM(3, 4, 5), new PointM(6, 0, 10)));
            Assert.Equal(1, route.AddPart(new PointMs(new PointM(7, 7, 11), new PointM(8, 8, 12))));
            Assert.Equal(10, route[0][2].M);
            Assert.True(route.RemovePart(0));
            Assert.Equal(1, route.PartCount);
            Assert.Equal(11, route[0][0].M);
            Assert.Equal(11, GeoLineM.Union(new GeoLineM(), route)[0][0].M);
        }

        [Fact]
        public void ChartsStayOffWithoutALicence()
        {
            Assert.Equal(-1, Toolkit.CheckChartLicenseState());
            Assert.Equal(ComponentLicense.NoLicense, Toolkit.ChartLicenseState);
        }

        [Fact]
        public void EngineStringsReadEmptyUntilSetThenWhatWasSet()
        {
            Assert.Equal(string.Empty, SuperMap.Data.Environment.CurrentCulture);
            SymbolMarkerStroke stroke = new SymbolMarkerStroke(new GeoPoint(1, 1));
            Assert.Equal(string.Empty, stroke.FontName);
            stroke.FontName = "Arial";
            Assert.Equal("Arial", stroke.FontName);
            Assert.Equal("Arial", new SymbolMarkerStroke(stroke).FontName);
        }

        [Fact]
        public void StrokeBrushesSetByTheirPlaceInTheListReadBackByName()
        {
            SymbolMarkerStroke stroke = new SymbolMarkerStroke(new GeoPoint(1, 1));
            string[] list = { "Solid", "Null", "Vertical", "Horizontal", "Backslash", "Slash", "Cross", "DiagonalCross" };
            for (int i = 0; i < list.Length; i++)
            {
                stroke.BrushStyle = (BrushType)i;
                Assert.Equal((BrushType)Enum.Parse(typeof(BrushType), list[i]), stroke.BrushStyle);
            }
        }

        [Fact]
        public void ParallelLinesKeepTheirDistanceAndMeetAtCorners()
        {
            GeoLine line = new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(2, 0), new Point2D(2, 0), new Point2D(2, 2) }));
            Assert.Equal(new[] { new Point2D(0, 1), new Point2D(1, 1), new Point2D(1, 2) }, Geometrist.ComputeParallel(line, 1)[0].ToArray());
            Assert.Equal(new[] { new Point2D(0, -1), new Point2D(3, -1), new Point2D(3, 2) }, Geometrist.ComputeParallel(line, -1)[0].ToArray());
        }

        [Fact]
        public void SpatioTemporalObjectsAreFoundByNameIgnoringCase()
        {
            SpatialTemporalObjects objects = new SpatialTemporalObjects();
            SpatialTemporalObject chart = new SpatialTemporalObject();
            chart.Name = "Flights";
            objects.Add(chart);
            Assert.False(objects.Add(chart));
            chart.Name = "Renamed";
            Assert.True(objects.IsExisted("FLIGHTS"));
            Assert.False(objects.Remove("Renamed"));
            Assert.True(objects.Remove("Flights"));
            Assert.Equal(0, objects.Count);
        }

        [Fact]
        public void ResourceStringsHaveText()
        {
            Assert.Equal("Has disposed.", RS.GetString(RS.HasDisposed));
            Assert.Equal(ResourceStrings.GetString(ResourceStrings.ArgumentIsNull), RS.GetString(RS.ArgumentIsNull));
        }
    }
}
