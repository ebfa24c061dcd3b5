using System;
using System.ComponentModel;
using SuperMap.Analyst.TrafficAnalyst;
using SuperMap.Data;
using Xunit;

namespace Tests
{
    public unsafe class TransferTests
    {
        [Fact]
        public void LoadingStopsAtTheLicenceCheck()
        {
            TransferAnalystSetting setting = new TransferAnalystSetting();
            setting.LineSetting = new LineSetting();
            setting.StopSetting = new StopSetting();
            Assert.Throws<LicenseException>(() => new TransferAnalyst().Load(setting));
        }

        [Fact]
        public void EachEndPutsTheSearchInItsModeAndTheFindStopsAtTheLicenceCheck()
        {
            using (TransferAnalystParameter parameter = new TransferAnalystParameter())
            {
                parameter.EndPosition = new Point2D(2, 3);
                Assert.Equal(1, *(int*)parameter.ugcHandle);
                parameter.EndStopID = 9;
                Assert.Equal(0, *(int*)parameter.ugcHandle);
                parameter.TravelTime = new DateTime(2021, 5, 6, 7, 30, 0);
                using (TransferAnalystParameter copy = new TransferAnalystParameter(parameter))
                {
                    Assert.Equal(9, copy.EndStopID);
                    Assert.Equal(parameter.TravelTime, copy.TravelTime);
                    Assert.Equal(0, *(int*)copy.ugcHandle);
                }
                Assert.Throws<LicenseException>(() => new TransferAnalyst().FindTransferSolutions(parameter));
            }
        }

        /// <summary>A transfer analyst as its constructor makes it, less VerifyLicense: its search and path
        /// analyst (its loaded flag and line dataset start unset, as the constructor leaves them).</summary>
        private static TransferAnalyst Analyst()
        {
            TransferAnalyst analyst = BehindTheLicence.Make<TransferAnalyst>();
            BehindTheLicence.SetPointer(analyst, "m_pUGPTSearch", (IntPtr)TransitGraph.UGPTSearch.New());
            BehindTheLicence.SetPointer(analyst, "m_pUGPathAnalyst", (IntPtr)TransitGraph.UGPathAnalyst.New());
            return analyst;
        }

        /// <summary>A dataset of a memory datasource with user fields of the names and types.</summary>
        private static DatasetVector Dataset(Datasource source, string name, DatasetType type, params object[] fields)
        {
            DatasetVector dataset = source.Datasets.Create(new DatasetVectorInfo(name, type));
            for (int i = 0; i < fields.Length; i += 2)
            {
                DataRecordsTests.AddField(dataset, (string)fields[i], (FieldType)fields[i + 1]);
            }
            return dataset;
        }

        /// <summary>Bus lines and their stops, each with one record, and the setting that names their fields.</summary>
        private static TransferAnalystSetting BusSetting()
        {
            DatasourceConnectionInfo connection = new DatasourceConnectionInfo();
            connection.Alias = "transit";
            connection.EngineType = EngineType.Memory;
            connection.Server = ":memory:";
            Datasource transit = BehindTheLicence.Workspace().Datasources.Create(connection);
            DatasetVector lines = Dataset(transit, "BusLines", DatasetType.Line, "LineID", FieldType.Int32,
                "Name", FieldType.Text, "FirstTime", FieldType.DateTime, "LastTime", FieldType.DateTime);
            DatasetVector stops = Dataset(transit, "BusStops", DatasetType.Point, "StopID", FieldType.Int64, "Name", FieldType.Text);
            using (Recordset records = lines.GetRecordset(true, CursorType.Dynamic))
            {
                Assert.True(records.AddNew(new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(900, 0) }))));
                Assert.True(records.SetFieldValue("LineID", 1) && records.SetFieldValue("Name", "Bus 1") && records.Update());
            }
            using (Recordset records = stops.GetRecordset(true, CursorType.Dynamic))
            {
                Assert.True(records.AddNew(new GeoPoint(0, 0)));
                Assert.True(records.SetFieldValue("StopID", 1L) && records.SetFieldValue("Name", "Depot") && records.Update());
            }
            TransferAnalystSetting setting = new TransferAnalystSetting();
            setting.LineSetting = new LineSetting();
            setting.LineSetting.Dataset = lines;
            setting.LineSetting.LineIDField = "LineID";
            setting.LineSetting.NameField = "Name";
            setting.LineSetting.FirstTimeField = "FirstTime";
            setting.LineSetting.LastTimeField = "LastTime";
            setting.StopSetting = new StopSetting();
            setting.StopSetting.Dataset = stops;
            setting.StopSetting.StopIDField = "StopID";
            setting.StopSetting.NameField = "Name";
            return setting;
        }

        [Fact]
        public void TheSettingsRefuseAStopDatasetOfLinesAndIDsOrTimesOfTheWrongType()
        {
            TransferAnalystSetting setting = BusSetting();
            StopSetting stops = setting.StopSetting;
            LineSetting lines = setting.LineSetting;
            DatasetVector stopDataset = stops.Dataset;
            stops.Dataset = lines.Dataset;
            Assert.Equal("m_dataset", Assert.Throws<ArgumentException>(() => stops.Check()).ParamName);
            stops.Dataset = stopDataset;
            stops.StopIDField = "Name";
            Assert.Equal("m_stopIDField", Assert.Throws<ArgumentException>(() => stops.Check()).ParamName);
            lines.FirstTimeField = "Name";
            Assert.Equal("FirstTimeField", Assert.Throws<ArgumentException>(() => lines.Check()).ParamName);
            // a missing name field is reported before the ID's type
            lines.LineIDField = "Name";
            lines.NameField = "Title";
            Assert.Equal("m_nameField", Assert.Throws<ArgumentNullException>(() => lines.Check()).ParamName);
        }

        [Fact]
        public void SearchesBehindTheCheckFindNothingBeforeALoadAndWrapTheEmptyGraphsAnswersAfterIt()
        {
            using (TransferAnalyst analyst = Analyst())
            using (TransferAnalystParameter byStops = new TransferAnalystParameter())
            using (TransferAnalystParameter byPoints = new TransferAnalystParameter())
            {
                byStops.StartStopID = 1;
                byStops.EndStopID = 9;
                byPoints.StartPosition = new Point2D(0, 0);
                byPoints.EndPosition = new Point2D(900, 0);
                Assert.Null(analyst.SearchSolutions(byStops));
                Assert.Null(analyst.SearchLines(1));
                Assert.True(analyst.LoadGraph(BusSetting()));
                Assert.Equal(0, analyst.SearchSolutions(byStops).Count);
                Assert.Empty(analyst.SearchGuides(byPoints).TransferGuides);
                Assert.Equal(0, analyst.SearchPath(byStops, new TransferLine[0]).Count);
                Assert.Empty(analyst.SearchLines(1));
                Assert.Empty(analyst.SearchStops(1));
            }
        }

        [Fact]
        public void ADisposedParameterRefusesUse()
        {
            TransferAnalystParameter parameter = new TransferAnalystParameter();
            parameter.Dispose();
            parameter.Dispose();
            Assert.Throws<ObjectDisposedException>(() => parameter.SolutionCount = 2);
            Assert.Throws<ObjectDisposedException>(() => new TransferAnalystParameter(parameter));
        }

        [Fact]
        public void ALineReadsItsTypeAndFareCodesAndRefusesUnknownOnes()
        {
            TransitGraph.UGPTLineInfo* line = NativeStore.Alloc<TransitGraph.UGPTLineInfo>();
            LineInfo info = new LineInfo(line);
            NativeStore.Set(line, "LineType", 2);
            NativeStore.Set(TransitGraph.UGPTLineInfo.GetFare(line), "FareMode", 2);
            Assert.Equal(LineType.Trolley, info.LineType);
            Assert.Equal(FareType.Stops, info.FareInfo.FareType);
            NativeStore.Set(line, "LineType", 3);
            NativeStore.Set(TransitGraph.UGPTLineInfo.GetFare(line), "FareMode", 7);
            Assert.Throws<InvalidEnumArgumentException>(() => info.LineType);
            Assert.Throws<InvalidEnumArgumentException>(() => info.FareInfo.FareType);
            NativeStore.Free(line);
        }

        [Fact]
        public void SettingRefusesAngularUnitsAndReadsItsLastLineSetting()
        {
            TransferAnalystSetting setting = new TransferAnalystSetting();
            Assert.Equal("Unit", Assert.Throws<ArgumentException>(() => setting.Unit = Unit.Radian).ParamName);
            Assert.Equal(Unit.Meter, setting.Unit);
            setting.LineSetting = new LineSetting();
            LineSetting second = new LineSetting();
            setting.LineSetting = second;
            Assert.Same(second, setting.LineSetting);
        }

        [Fact]
        public void EachSettingsCollectionAddsAtTheIndexItReturns()
        {
            StopSettings stops = new StopSettings();
            stops.Add(new StopSetting());
            StopSetting stop = new StopSetting();
            Assert.Same(stop, stops[stops.Add(stop)]);
            LineSettings lines = new LineSettings();
            LineSetting line = new LineSetting();
            Assert.Same(line, lines[lines.Add(line)]);
            RelationSettings relations = new RelationSettings();
            RelationSetting relation = new RelationSetting();
            Assert.Same(relation, relations[relations.Add(relation)]);
        }

        [Fact]
        public void AGuideCountsItsRidingLegsAsTransfersAndSumsItsLegs()
        {
            GeoData.OgdcRecordCam* legs = NativeStore.Alloc<GeoData.OgdcRecordCam>();
            NativeStore.Set(legs, "Count", 3);
            bool[] walks = { true, false, false };
            for (int i = 0; i < 3; i++)
            {
                TransitGraph.UGPTRouteInfo* leg = NativeStore.Alloc<TransitGraph.UGPTRouteInfo>();
                NativeStore.Set(leg, "IsWalk", walks[i]);
                NativeStore.Set(leg, "Distance", 100.0 * (i + 1));
                NativeStore.Set(legs, "Item" + i, (IntPtr)leg);
            }
            TransferGuide guide = TransferGuide.CreateUGCManagedInstance(legs);
            Assert.True(guide[0].IsWalking);
            Assert.False(guide[1].IsWalking);
            Assert.Equal(1, guide.TransferCount);
            Assert.Equal(600.0, guide.TotalDistance);
        }
    }
}
