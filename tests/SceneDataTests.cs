using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;
using Xunit;

namespace Tests
{
    /// <summary>Scenes over data: a workspace made behind its licence check, a memory datasource
    /// "City" with datasets of each kind a scene shows, and records made in the test.</summary>
    public class SceneDataTests
    {
        /// <summary>The City datasource (Roads, Parks) with a point, model, network, grid, image and volume
        /// dataset; rasters come as an opened datasource holds them.</summary>
        private static unsafe Datasource City()
        {
            Datasource city = UiMapTests.City();
            city.Datasets.Create(new DatasetVectorInfo("Pois", DatasetType.Point));
            city.Datasets.Create(new DatasetVectorInfo("Houses", DatasetType.Model));
            DatasetVectorInfo network = new DatasetVectorInfo("Streets", DatasetType.Line);
            UGC.UGDatasetVectorInfo.SetDatasetType(network.ugcHandle, (int)DatasetType.Network);
            city.Datasets.Create(network);
            foreach (DatasetType type in new[] { DatasetType.Grid, DatasetType.Image, DatasetType.Volume })
                city.Datasets.Add(UGC.UGDataSource.CreateDataset(city.ugcHandle, type == DatasetType.Grid ? "DEM" : type.ToString(), (int)type));
            return city;
        }

        /// <summary>A flat scene bound to the datasource's workspace (a globe takes no data in metres).</summary>
        private static Scene FlatScene(Datasource datasource)
        {
            Scene scene = new Scene(datasource.Workspace);
            scene.Type = SceneType.NonEarthFlat;
            return scene;
        }

        /// <summary>Puts a visible terrain layer over the named data into the scene, as the engine does when it opens one.</summary>
        private static unsafe void Terrain(Scene scene, string dataName)
        {
            UGC.UGTerrainAccessor* terrain = NativeStore.Alloc<UGC.UGTerrainAccessor>();
            NativeStore.Set(terrain, "TerrainAccessorCaption", dataName);
            NativeStore.Set(terrain, "TerrainAccessorDataName", dataName);
            NativeStore.Set(terrain, "TerrainAccessorVisible", 1);
            NativeStore.List<IntPtr>(scene.ugcHandle, "TerrainLayers").Add((IntPtr)terrain);
            BehindTheLicence.Call(scene.TerrainLayers, "Reset");
        }

        private static void AddRecords(Datasource datasource, string name, int count, Geometry geometry)
        {
            Recordset records = ((DatasetVector)datasource.Datasets[name]).GetRecordset(false, CursorType.Dynamic);
            for (int i = 0; i < count; i++)
            {
                records.AddNew(geometry);
                records.Update();
            }
            records.Close();
        }

        private static GeoLine Line(params double[] xy)
        {
            Point2Ds points = new Point2Ds();
            for (int i = 0; i < xy.Length; i += 2)
                points.Add(new Point2D(xy[i], xy[i + 1]));
            return new GeoLine(points);
        }

        [Fact]
        public void LayersOfEachDatasetKindTakeTheSettingOfTheirKind()
        {
            Datasource city = City();
            Scene scene = FlatScene(city);
            var kinds = new Dictionary<string, Type>
            {
                { "Pois", typeof(Layer3DSettingVector) }, { "Roads", typeof(Layer3DSettingVector) }, { "Parks", typeof(Layer3DSettingVector) },
                { "Houses", typeof(Layer3DSettingVector) }, { "Streets", typeof(Layer3DSettingVector) }, { "Image", typeof(Layer3DSettingImage) },
                { "Volume", typeof(Layer3DSettingVolume) },
            };
            foreach (KeyValuePair<string, Type> kind in kinds)
            {
                Layer3DDataset layer = scene.Layers.Add(city.Datasets[kind.Key], true);
                Assert.Equal(kind.Key + "@City", layer.Name);
                Assert.Same(city.Datasets[kind.Key], layer.Dataset);
                Assert.IsType(kind.Value, layer.AdditionalSetting);
            }
            // A new setting of the dataset's kind is taken by the layer; one of another kind is refused.
            Assert.True(scene.Layers.Remove("Roads@City"));
            Layer3DSettingVector vector = new Layer3DSettingVector();
            vector.ExtendedHeightField = "Height";
            Assert.Equal("Height", ((Layer3DSettingVector)scene.Layers.Add(city.Datasets["Roads"], vector, true).AdditionalSetting).ExtendedHeightField);
            Layer3DSettingGrid grid = new Layer3DSettingGrid();
            grid.IsSpecialValueTransparent = true;
            Assert.True(((Layer3DSettingGrid)scene.Layers.Add(city.Datasets["DEM"], grid, true).AdditionalSetting).IsSpecialValueTransparent);
            Assert.Equal(kinds.Count + 1, scene.Layers.Count);
            Assert.True(scene.Layers.Remove("DEM@City"));
            Assert.Equal("layer3DSetting", Assert.Throws<ArgumentException>(() => scene.Layers.Add(city.Datasets["DEM"], new Layer3DSettingVector(), true)).ParamName);
            // A table, data in metres on a globe, and a dataset of another workspace are refused.
            Dataset table = city.Datasets.Create(new DatasetVectorInfo("Owners", DatasetType.Tabular));
            Assert.Equal("dataset.Type", Assert.Throws<ArgumentException>(() => scene.Layers.Add(table, true)).ParamName);
            Assert.Equal("dataset.PrjCoordSysType", Assert.Throws<ArgumentException>(() => new Scene(city.Workspace).Layers.Add(city.Datasets["DEM"], true)).ParamName);
            Assert.Equal("dataset", Assert.Throws<ArgumentException>(() => FlatScene(UiMapTests.City()).Layers.Add(city.Datasets["DEM"], true)).ParamName);
        }

        [Fact]
        public void AnOpenedSceneFindsTheDataOfItsLayersAndTerrainInItsWorkspace()
        {
            Datasource city = City();
            Scene scene = new Scene(city.Workspace);
            // The engine, opening a scene, makes its layers and terrain over the data they name.
            SceneTests.Load(scene, "Roads", UGC.UGLayer3DType.tlUGC3DLayerTypeLine, "Roads@City");
            SceneTests.Load(scene, "Lost", UGC.UGLayer3DType.tlUGC3DLayerTypePoint, "Roads@Elsewhere");
            Terrain(scene, "DEM@City");

            Layer3DDataset roads = (Layer3DDataset)scene.Layers["Roads"];
            Assert.Same(city.Datasets["Roads"], roads.Dataset);
            Assert.IsType<Layer3DSettingVector>(roads.AdditionalSetting);
            Assert.Null(((Layer3DDataset)scene.Layers["Lost"]).Dataset);
            Assert.Same(city.Datasets["DEM"], scene.TerrainLayers[0].Dataset);
        }

        [Fact]
        public void ThemesFromAFieldReachTheEngineAndALayerOfTheDatasetShowsThem()
        {
            Datasource city = City();
            DatasetVector parks = (DatasetVector)city.Datasets["Parks"];
            DataRecordsTests.AddField(parks, "Kind", FieldType.Int32);
            // Reading the field's values into items is the engine's: the themes come back with none.
            Theme3DUnique unique = Theme3DUnique.MakeDefault(parks, "Kind");
            Theme3DRange range = Theme3DRange.MakeDefault(parks, "Kind", RangeMode3D.Quantile, 4);
            Assert.Equal(0, unique.Count);
            Assert.Equal(RangeMode3D.Quantile, range.RangeMode);
            Assert.Throws<ArgumentNullException>(() => Theme3DUnique.MakeDefault(null, "Kind"));
            Assert.Throws<ArgumentNullException>(() => Theme3DRange.MakeDefault(parks, null, RangeMode3D.Quantile, 4));

            Scene scene = FlatScene(city);
            Assert.Equal("Kind", ((Theme3DUnique)scene.Layers.Add(parks, unique, true).Theme).UniqueExpression);
            Assert.True(scene.Layers.Remove("Parks@City"));
            Assert.Equal("Kind", ((Theme3DRange)scene.Layers.Add(parks, range, true).Theme).RangeExpression);
        }

        [Fact]
        public void PerformanceCheckWeighsDatasetLayersAndTerrainByTheirData()
        {
            Datasource city = City();
            AddRecords(city, "Roads", 50, Line(0, 0, 10, 0));
            AddRecords(city, "Parks", 51, Line(0, 0, 10, 0, 10, 10, 0, 0).ConvertToRegion());
            Scene scene = FlatScene(city);
            foreach (string name in new[] { "Roads", "Parks", "Image" })
                scene.Layers.Add(city.Datasets[name], true);
            Terrain(scene, "DEM@City");
            PerformanceResult result = new Performance3D().Check(scene);
            // Important: Parks' 51 records want a map cache (15; Roads' 50 do not), the image a pyramid (15),
            // then the terrain's grid one (10); advice: three layers off UDB (7, 5, 3) and their settings (8).
            Assert.Equal(37, result.Value);
            Assert.Contains(result.EachEvaluate, info => info.Contains("Parks@City" + RS.GetString(RS.Performance3D_BuildMapCache)));
            Assert.DoesNotContain(result.EachEvaluate, info => info.Contains("Roads@City" + RS.GetString(RS.Performance3D_BuildMapCache)));
            Assert.Contains(result.EachEvaluate, info => info.Contains("DEM@City" + RS.GetString(RS.Performance3D_BuildPyramidAdvice)));
        }

        [Fact]
        public void ARouteFromALineOfADatasetReachesTheEngine()
        {
            Datasource city = City();
            AddRecords(city, "Roads", 1, Line(116.39, 39.91, 116.40, 39.92));
            Recordset records = ((DatasetVector)city.Datasets["Roads"]).GetRecordset(false, CursorType.Static);
            Point3Ds points = new Point3Ds();
            foreach (Point2D point in ((GeoLine)records.GetGeometry())[0])
                points.Add(new Point3D(point.X, point.Y, 100));
            GeoLine3D line = new GeoLine3D();
            line.AddPart(points);

            FlyManager manager = new Scene(city.Workspace).FlyManager;
            manager.Routes.Add(new Route());
            Route route = manager.Routes[0];
            List<FlyEventType> changes = new List<FlyEventType>();
            manager.PropertiesChanged += (sender, e) => changes.Add(e.EventType);
            // Building stops from the line is the engine's: none are built, and the manager hears the stops changed.
            Assert.False(route.FromGeoLine3D(line));
            Assert.Equal(0, route.Stops.Count);
            Assert.Equal(FlyEventType.StopCountChanged, Assert.Single(changes));
            Assert.Throws<ArgumentNullException>(() => route.FromGeoLine3D(null));
        }
    }
}
