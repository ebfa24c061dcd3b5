using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using Xunit;

namespace Tests
{
    public class SceneTests
    {
        /// <summary>Puts a layer into the scene as the engine does when it loads one, and returns its wrapper.</summary>
        internal static unsafe Layer3D Load(Scene scene, string name, UGC.UGLayer3DType type, string dataName)
        {
            UGC.UGLayer3D* layer = NativeStore.Alloc<UGC.UGLayer3D>();
            NativeStore.Set(layer, "Type", type);
            NativeStore.Set(layer, "Name", name);
            NativeStore.Set(layer, "Caption", name);
            NativeStore.Set(layer, "DataName", dataName);
            NativeStore.Set(layer, "Visible", (byte)1);
            NativeStore.Get<List<IntPtr>>(scene.Layers.ugcHandle, "Layers").Add((IntPtr)layer);
            scene.Layers.Reset();
            return scene.Layers[name];
        }


        [Fact]
        public void CacheFileTypeConvertsBothWays()
        {
            foreach (int code in new[] { 505, 511, 515, 516 })
                Assert.Equal(code, ConversionCacheFileType.ToUGOSGBCacheFileType(ConversionCacheFileType.ToCacheFileType(code)));
            Assert.Equal(CacheFileType.S3MB, ConversionCacheFileType.ToCacheFileType(515));
            Assert.Throws<InvalidEnumArgumentException>(() => ConversionCacheFileType.ToCacheFileType(510));
        }

        [Fact]
        public void SceneMeasuresOnTheSphereAndStopsAtTheLicence()
        {
            Scene scene = new Scene();
            double a = 39.91 * Math.PI / 180, b = 31.23 * Math.PI / 180, d = (121.47 - 116.39) * Math.PI / 180;
            double expected = Math.Acos(Math.Sin(a) * Math.Sin(b) + Math.Cos(a) * Math.Cos(b) * Math.Cos(d)) * 6378137.0;
            Assert.Equal(expected, scene.ComputeSphericalDistance(new Point2D(116.39, 39.91), new Point2D(121.47 + 360, 31.23)), 3);
            scene.Camera = new Camera(116.39, 39.91, 2000) { Heading = 30 };
            Assert.Equal(30, scene.Camera.Heading);
            // The licence is checked before the name, so a null name never reaches the argument check.
            Exception stopped = Record.Exception(() => scene.Open(null));
            Assert.NotNull(stopped);
            Assert.IsNotType<ArgumentNullException>(stopped);
        }

        [Fact]
        public void LayersMoveAndRemoveInOrder()
        {
            Scene scene = new Scene();
            foreach (string name in new[] { "A", "B", "C" })
                Load(scene, name, UGC.UGLayer3DType.tlUGC3DLayerTypeModel, name + ".sci");
            Assert.True(scene.Layers.MoveToBottom(0));
            Assert.True(scene.Layers.MoveUp(2));
            Assert.Equal("B A C", string.Join(" ", scene.Layers[0].Name, scene.Layers[1].Name, scene.Layers[2].Name));
            int removedAt = -1;
            scene.Layers.Layer3DRemoved += (sender, e) => removedAt = e.Index;
            Assert.True(scene.Layers.Remove("a"));
            Assert.Equal(1, removedAt);
            Assert.False(scene.Layers.MoveTo(0, 5));
            Assert.Equal(2, scene.Layers.Count);
            bool? selectable = null;
            scene.Layers.Layer3DSelectableChanged += (sender, e) => selectable = e.IsSelectable;
            scene.Layers[0].IsSelectable = false;
            Assert.False(selectable);
            Assert.False(scene.Layers[0].IsSelectable);
            // The layers tree toggles editing from what the layer reports.
            scene.Layers[0].IsEditable = !scene.Layers[0].IsEditable;
            Assert.True(scene.Layers[0].IsEditable);
        }

        [Fact]
        public void LayersRefuseAModelByNameBeforeOpeningIt()
        {
            ArgumentException refused = Assert.Throws<ArgumentException>(() => new Scene().Layers.Add("house.sgm", Layer3DType.Model, true));
            Assert.Equal("layerType", refused.ParamName);
        }

        [Fact]
        public void LayersOpenFilesThatExistAndTakeANewVectorSetting()
        {
            string dir = Path.Combine(Path.GetTempPath(), "scene-layer-files");
            Directory.CreateDirectory(dir);
            string kml = Path.Combine(dir, "roads.kml"), osgb = Path.Combine(dir, "b.osgb"), parcels = Path.Combine(dir, "parcels.sci");
            foreach (string file in new[] { kml, osgb, parcels })
                File.WriteAllText(file, "");
            Scene scene = new Scene();
            Layer3D roads = scene.Layers.Add(kml, Layer3DType.KML, true);
            Layer3D city = scene.Layers.Add(osgb, Layer3DType.OSGB, false, "City");
            Assert.IsType<Layer3DKML>(roads);
            Assert.Equal(kml, roads.Name);
            Assert.Equal(osgb, city.DataName);
            Assert.Same(city, scene.Layers[1]);
            ArgumentException refused = Assert.Throws<ArgumentException>(() => scene.Layers.Add(Path.Combine(dir, "missing.kml"), Layer3DType.KML, true));
            Assert.Equal("dataName,layerType", refused.ParamName);

            // A new setting keeps its own values until the layer takes them.
            Layer3DSettingVector setting = new Layer3DSettingVector();
            Assert.Equal(Layer3DSettingType.Vector, setting.Type);
            setting.Style.AltitudeMode = AltitudeMode.RelativeToGround;
            setting.BottomAltitudeField = "Floor";
            setting.ExtendedHeightField = "Height";
            Assert.Contains("<sml:ExtendHeightField>Height</sml:ExtendHeightField>", setting.ToXML());
            Layer3DVectorFile layer = (Layer3DVectorFile)scene.Layers.Add(parcels, Layer3DType.VectorFile, true, "Parcels");
            layer.AdditionalSetting = setting;
            Layer3DSettingVector held = (Layer3DSettingVector)layer.AdditionalSetting;
            Assert.Equal(AltitudeMode.RelativeToGround, held.Style.AltitudeMode);
            Assert.Contains("<sml:BaseHeightField>Floor</sml:BaseHeightField>", held.ToXML());
            Assert.Equal("Height", new Layer3DSettingVector(held).ExtendedHeightField);
            Assert.True(scene.Layers.Remove("Parcels"));
            Assert.Throws<ObjectDisposedException>(() => held.ToXML());
        }

        [Fact]
        public void ThemeItemsKeepTheirRules()
        {
            Theme3DRangeItem item = new Theme3DRangeItem(0, 10, new GeoStyle3D(), "low");
            Assert.Throws<ArgumentException>(() => item.Start = 10);
            item.Start = 9.5;
            Assert.Equal(9.5, new Theme3DRangeItem(item).Start);
            Assert.Throws<ArgumentException>(() => item.Caption = "  ");
            Assert.Equal("a", new Theme3DUniqueItem(new Theme3DUniqueItem("A", new GeoStyle3D(), "a")).Caption);
        }

        [Fact]
        public unsafe void RangeThemeItemsShareBreakpointsAndFindValuesHalfOpen()
        {
            UGC.UGTheme3DRange* pTheme = NativeStore.Alloc<UGC.UGTheme3DRange>();
            NativeStore.Set(pTheme, "Theme3DRangeCount", 2);
            for (int i = 0; i < 3; i++)
                NativeStore.Set(pTheme, "Start" + i, 10.0 * i);
            Theme3DRange theme = new Theme3DRange(pTheme, true);
            Assert.Equal(1, theme.IndexOf(10));
            Assert.Equal(-1, theme.IndexOf(20));
            theme[0].End = 12;
            Assert.Equal(12, theme[1].Start);
            Assert.Equal(0, theme.IndexOf(11));
        }

        [Fact]
        public unsafe void AUniqueThemeItemTakesAStyleIntoItsTheme()
        {
            UGC.UGTheme3DUnique* pTheme = NativeStore.Alloc<UGC.UGTheme3DUnique>();
            NativeStore.Set(pTheme, "Count", 1);
            Theme3DUnique theme = new Theme3DUnique(pTheme, true);
            GeoStyle3D style = new GeoStyle3D();
            theme[0].Style = style;
            Assert.Equal((IntPtr)style.ugcHandle, NativeStore.Get<IntPtr>(pTheme, "Style0"));
        }

        [Fact]
        public void TerrainLayersTreatNothingToDoAsDone()
        {
            Scene scene = new Scene();
            Assert.Equal(0, scene.TerrainLayers.Count);
            Assert.True(scene.TerrainLayers.Remove("dem"));
            Assert.True(scene.TerrainLayers.MoveToTop(0));
            Assert.False(scene.TerrainLayers.MoveTo(0, 1));
        }

        [Fact]
        public void FlyManagerReportsTheStopItReaches()
        {
            Scene scene = new Scene();
            FlyManager manager = scene.FlyManager;
            Route route = new Route();
            foreach (string name in new[] { "gate", "tower" })
            {
                RouteStop stop = new RouteStop();
                stop.Name = name;
                route.Stops.Add(stop);
            }
            manager.Routes.Add(route);
            manager.Routes.CurrentRouteIndex = 0;
            List<string> arrived = new List<string>();
            manager.StopArrived += (sender, e) => arrived.Add(e.RouteStop.Name);
            manager.Play();
            Assert.Equal(FlyStatus.Play, manager.Status);
            manager.CurrentStopIndex = 5;
            Pump(200);
            manager.CurrentStopIndex = 1;
            DateTime until = DateTime.Now.AddSeconds(2);
            while (arrived.Count == 0 && DateTime.Now < until)
                Pump(20);
            Assert.Equal(new[] { "tower" }, arrived);
            Assert.Equal(1, manager.Routes[0].Stops.IndexOf("tower"));
        }

        [Fact]
        public void ARouteSetThroughAnIndexerIsTheOneFlown()
        {
            FlyManager manager = new Scene().FlyManager;
            manager.Routes.Add(new Route());
            manager.Routes.CurrentRouteIndex = 0;
            List<string> arrived = new List<string>();
            manager.StopArrived += (sender, e) => arrived.Add(e.Route.Name + " " + e.RouteStop.Name);
            foreach (string name in new[] { "north", "south" })
            {
                Route route = new Route();
                route.Name = name;
                RouteStop stop = new RouteStop();
                stop.Name = "gate";
                route.Stops.Add(stop);
                if (name == "north") manager.Routes[0] = route;
                else manager.Routes["north"] = route;
                manager.SendArrivedNewStop(0);
            }
            Assert.Equal(new[] { "north gate", "south gate" }, arrived);
        }

        [Fact]
        public void ACopiedRouteHasTheStopsOfItsSource()
        {
            Route route = new Route();
            RouteStop stop = new RouteStop();
            stop.Name = "gate";
            route.Stops.Add(stop);
            Route copy = new Route(route);
            Assert.Equal(0, copy.Stops.IndexOf("gate"));
            Route other = new Route();
            other.Stops = route.Stops;
            Assert.Equal("gate", other.Stops[0].Name);
        }

        [Fact]
        public unsafe void DisposingAStopReleasesItsNativeStop()
        {
            RouteStop stop = new RouteStop();
            stop.Name = "gate";
            UGC.UGFlyRouteStop* pStop = stop.ugcHandle;
            stop.Dispose();
            Assert.Null(NativeStore.Get<string>(pStop, "Name"));
        }

        [Fact]
        public void ClearingStopsTellsTheFlyManagerTheNewCount()
        {
            Scene scene = new Scene();
            Route route = new Route();
            route.Stops.Add(new RouteStop());
            scene.FlyManager.Routes.Add(route);
            RouteStops stops = scene.FlyManager.Routes[0].Stops;
            int seen = -1;
            scene.FlyManager.PropertiesChanged += (sender, e) => seen = stops.Count;
            stops.Clear();
            Assert.Equal(0, seen);
        }

        [Fact]
        public void AStopHeldStaysUsableWhenTheRouteIsNotBuiltFromALine()
        {
            Route route = new Route();
            RouteStop gate = new RouteStop();
            gate.Name = "gate";
            route.Stops.Add(gate);
            RouteStop held = route.Stops[0];
            Assert.False(route.FromGeoLine3D(new GeoLine3D()));
            Assert.Equal("gate", held.Name);
        }

        [Fact]
        public unsafe void RotationItemsAreIndexedWithinTheItemsRead()
        {
            RouteStop stop = new RouteStop();
            NativeStore.Set(stop.ugcHandle, "RotationItemCount", 1);
            RotationItems items = stop.RotationItems;
            NativeStore.Set(stop.ugcHandle, "RotationItemCount", 2);
            Assert.Equal(1, Assert.Throws<ArgumentOutOfRangeException>(() => items[1]).ActualValue);
        }

        [Fact]
        public void RemovingByIndexTellsTheLayerLeftTheGroup()
        {
            Scene scene = new Scene();
            Load(scene, "Town", UGC.UGLayer3DType.tlUGC3DLayerTypeGroup, "");
            Layer3D houses = Load(scene, "Houses", UGC.UGLayer3DType.tlUGC3DLayerTypeModel, "Houses.sci");
            Layer3DGroup group = (Layer3DGroup)scene.Layers["Town"];
            group.Add(houses);
            Assert.True(group.Remove(0));
            Assert.Equal(0, group.Count);
        }

        private static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
                Application.DoEvents();
        }

        [Fact]
        public void FogComesBackWithItsModeAndKeepsDensityInRange()
        {
            Scene scene = new Scene();
            scene.Fog.Mode = FogMode.LINEAR;
            Assert.False(scene.Fog.IsEnabled);
            scene.Fog.IsEnabled = true;
            scene.Fog.IsEnabled = false;
            scene.Fog.IsEnabled = true;
            Assert.Equal(FogMode.LINEAR, scene.Fog.Mode);
            Assert.Throws<ArgumentOutOfRangeException>(() => scene.Fog.Density = 1.5);
        }

        [Fact]
        public void SelectionKeepsDistinctIdsAndFindSelectionSkipsEmptyOnes()
        {
            Scene scene = new Scene();
            Layer3D layer = Load(scene, "Pois", UGC.UGLayer3DType.tlUGC3DLayerTypePoint, "Pois@City");
            Assert.Equal(0, layer.Selection.Add(7));
            Assert.Equal(0, layer.Selection.Add(7));
            Assert.Throws<ArgumentException>(() => layer.Selection.Add(0));
            Assert.Single(scene.FindSelection(true));
            Assert.True(layer.Selection.Remove(7));
            Assert.Empty(scene.FindSelection(true));
            Assert.Single(scene.FindSelection(false));
            layer.Selection.Add(8);
            layer.Selection.Add(9);
            layer.Selection.Clear();
            Assert.Empty(scene.FindSelection(true));
        }

        [Fact]
        public void TrackingAndScreenLayersKeepTaggedObjects()
        {
            Scene scene = new Scene();
            int index = scene.TrackingLayer.Add(new GeoPoint3D(1, 2, 3), "pin");
            Assert.Equal(index, scene.TrackingLayer.IndexOf("pin"));
            Assert.True(scene.TrackingLayer.Remove(index));
            Assert.Equal(-1, scene.TrackingLayer.IndexOf("pin"));
            string added = null;
            scene.ScreenLayer.Added += (sender, e) => added = e.Tag;
            scene.ScreenLayer.Add(new GeoPoint(5, 5), "logo");
            Assert.Equal("logo", added);
            Assert.Throws<ArgumentException>(() => scene.ScreenLayer.Add(new GeoPoint(1, 1), " "));
            Assert.Equal(1, scene.ScreenLayer.Count);
        }

        [Fact]
        public void ViewportModesAndPerViewportVisibilityRoundTrip()
        {
            Scene scene = new Scene();
            foreach (MultiViewportMode mode in Enum.GetValues(typeof(MultiViewportMode)))
            {
                scene.MultiViewportMode = mode;
                Assert.Equal(mode, scene.MultiViewportMode);
            }
            Layer3D layer = Load(scene, "City", UGC.UGLayer3DType.tLUGC3DLayerTypeOSGB, "city.scp");
            layer.SetVisibleInViewport(1, false);
            Assert.False(layer.GetVisibleInViewport(1));
            Assert.True(layer.GetVisibleInViewport(0));
        }

        [Fact]
        public unsafe void SlidersAndSplittersHearTheEngineAndTheNavigationControlEndsWithItsControl()
        {
            UGC.UGSlider* pSlider = NativeStore.Alloc<UGC.UGSlider>();
            Slider slider = Slider.CreateUGCManagedInstance(pSlider);
            double value = -1;
            slider.ValueChanged += (sender, e) => value = e.Value;
            NativeStore.Get<Action<long, double>>(pSlider, "ValueChangedCallBack")(NativeStore.Get<long>(pSlider, "ValueChangedOwner"), 0.25);
            Assert.Equal(0.25, value);
            Assert.Throws<ArgumentOutOfRangeException>(() => slider.Value = 1.5);
            UGC.UGSplitter* pSplitter = NativeStore.Alloc<UGC.UGSplitter>();
            SuperMap.Realspace.Splitter splitter = SuperMap.Realspace.Splitter.CreateUGCManagedInstance(pSplitter);
            float ratio = -1;
            splitter.SplitRatioChanged += (sender, e) => ratio = e.Ratio;
            NativeStore.Get<Action<long, float>>(pSplitter, "SplitRatioChangedCallBack")(NativeStore.Get<long>(pSplitter, "SplitRatioChangedOwner"), 0.6f);
            Assert.Equal(0.6f, ratio);
            Assert.Throws<ArgumentOutOfRangeException>(() => { splitter.SplitRatio = 1.5f; });
            SuperMap.UI.SceneControl control = new SuperMap.UI.SceneControl();
            SuperMap.UI.NavigationControl navigation = control.NavigationControl;
            navigation.IsVisible = false;
            Assert.False(navigation.IsVisible);
            control.Dispose();
            Assert.Throws<ObjectDisposedException>(() => { navigation.IsVisible = true; });
        }

        [Fact]
        public void StereoModesRoundTrip()
        {
            Scene scene = new Scene();
            scene.IsStereoEnabled = true;
            foreach (StereoMode mode in new[] { StereoMode.Anaglyphic, StereoMode.QuadBuffer, StereoMode.HorizontalSplit, StereoMode.VerticalSplit })
            {
                scene.StereoMode = mode;
                Assert.Equal(mode, scene.StereoMode);
            }
            scene.ParallaxMode = ParallaxMode.NegativeParallax;
            Assert.Equal(ParallaxMode.NegativeParallax, scene.ParallaxMode);
        }

        [Fact]
        public void PerformanceCheckWeighsImageCachesAndAltitudes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "scene-tests");
            Directory.CreateDirectory(dir);
            string png = Path.Combine(dir, "png.sci"), dxtz = Path.Combine(dir, "dxtz.sci");
            File.WriteAllText(png, "<sml:Cache xmlns:sml=\"x\"><sml:FileExtentName>png</sml:FileExtentName></sml:Cache>");
            File.WriteAllText(dxtz, "<sml:Cache xmlns:sml=\"x\"><sml:FileExtentName>dxtz</sml:FileExtentName></sml:Cache>");
            Scene scene = new Scene();
            Load(scene, "Photo", UGC.UGLayer3DType.tlUGC3DLayerTypeImage, png);
            Load(scene, "Compressed", UGC.UGLayer3DType.tlUGC3DLayerTypeImage, dxtz).MaxVisibleAltitude = 5000;

            PerformanceResult result = new Performance3D().Check(scene);
            // The png cache costs 10 (important); only Photo lacks a visible altitude range (advice, 2).
            Assert.Equal(88, result.Value);
            Assert.Contains("Photo", result.EachEvaluate[0]);
            Assert.Contains("Photo", result.EachEvaluate[1]);
            Assert.DoesNotContain(result.EachEvaluate, info => info.Contains("Compressed"));
        }

        [Fact]
        public unsafe void PerformanceCheckAdvisesAgainstFillingARegionFile()
        {
            Scene scene = new Scene();
            Layer3DVectorFile parcels = (Layer3DVectorFile)Load(scene, "Parcels", UGC.UGLayer3DType.tlUGC3DLayerTypeVector, "parcels.sci");
            NativeStore.Set(parcels.ugcHandle, "Layer3DVectorFileDataType", 5); // the engine's code of a region file
            NativeStore.Set(parcels.Style.ugcHandle, "Fill3DMode", UGC.UGFill3DMode.LineAndFill);
            PerformanceResult result = new Performance3D().Check(scene);
            Assert.Contains(result.EachEvaluate, info => info.Contains("Parcels") && info.Contains(RS.GetString(RS.Performance3D_ObjectFillMode3D)));
        }

        [Fact]
        public unsafe void GlobeImageReportsTheClipLastMade()
        {
            GlobalImage image = new Scene().GlobalImage;
            image.ClipByBox(new GeoBox(NativeStore.Alloc<UGC.UGGeoBox>(), true), BoxClipPart.OnlyKeepLine);
            Assert.Equal(BoxClipPart.OnlyKeepLine, image.GetBoxClipPart());
        }

        [Fact]
        public void PerformanceCheckWeighsLargeKmlLayers()
        {
            Scene scene = new Scene();
            Load(scene, "Small", UGC.UGLayer3DType.tlUGC3DLayerTypeKML, "small.kml");
            Layer3DKML large = (Layer3DKML)Load(scene, "Large", UGC.UGLayer3DType.tlUGC3DLayerTypeKML, "large.kml");
            Layer3DKML small = (Layer3DKML)scene.Layers["Small"];
            for (int i = 0; i < 20; i++)
                small.Features.Insert(0, new Feature3D());
            for (int i = 0; i < 201; i++)
                large.Features.Insert(0, new Feature3D());
            small.MaxVisibleAltitude = large.MaxVisibleAltitude = 1000;

            PerformanceResult result = new Performance3D().Check(scene);
            // 20 features is within the limit; 201 weighs twice the base of 5.
            Assert.Equal(90, result.Value);
            Assert.DoesNotContain(result.EachEvaluate, info => info.Contains("Small"));
        }
    }
}
