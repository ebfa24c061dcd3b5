using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using static Example.Program;

namespace Example
{
    /// <summary>The scene part as a host uses it: a scene control in a form, and each job run on its
    /// scene, printing what came back or where it stopped (the licence check, or the engine
    /// stand-in's empty answer). `scene show` keeps the form open.</summary>
    public static class SceneExample
    {
        /// <summary>
        /// Every job runs on the one scene of one control, so later jobs see what earlier ones left
        /// on it, such as the camera, the added layers and the fog. An exact "show" argument keeps
        /// the form open. Either way the method returns 0.
        /// </summary>
        public static int Run(string[] args)
        {
            Form form = new Form { Text = "scene", ClientSize = new Size(640, 480) };
            SceneControl control = new SceneControl();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Scene scene = control.Scene;

            Job("cache types", () =>
            {
                string text = "";
                // Each code is printed as a round trip: code, then CacheFileType, then the UGOSGB
                // file type of that value.
                foreach (int code in new[] { 505, 511, 515, 516 })
                {
                    CacheFileType type = ConversionCacheFileType.ToCacheFileType(code);
                    text += code + " -> " + type + " -> " + ConversionCacheFileType.ToUGOSGBCacheFileType(type) + "; ";
                }
                return text;
            });
            Job("scene", () =>
            {
                scene.Name = "City";
                // The camera is read back after it is assigned, so the printed longitude,
                // latitude, altitude and heading are what the scene kept, not what was passed.
                scene.Camera = new Camera(116.39, 39.91, 2000) { Heading = 30, Tilt = 45 };
                Camera camera = scene.Camera;
                // The spherical distance is rounded to whole metres before it is printed. The two
                // points are the ones labelled Beijing and Shanghai in the text.
                return "name " + scene.Name + ", type " + scene.Type + ", camera " + camera.Longitude + "," + camera.Latitude + "," + camera.Altitude
                    + " heading " + camera.Heading + ", Beijing-Shanghai " + Math.Round(scene.ComputeSphericalDistance(new Point2D(116.39, 39.91), new Point2D(121.47, 31.23))) + " m"
                    + ", height there " + scene.GetHeight(116.39, 39.91) + "; workspace -> " + Stops(() => new Workspace()) + "; open -> " + Stops(() => scene.Open("City"));
            });
            Job("layers", () =>
            {
                // The folder is fixed under the temp path, and CreateDirectory does nothing if it
                // already exists. Both files are rewritten on every run and left in place.
                string dir = Path.Combine(Path.GetTempPath(), "scene-example");
                Directory.CreateDirectory(dir);
                string roads = Path.Combine(dir, "roads.kml"), buildings = Path.Combine(dir, "buildings.osgb");
                File.WriteAllText(roads, "<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document/></kml>");
                // The OSGB file is written empty because only its path is handed to the insert
                // below.
                File.WriteAllText(buildings, "");
                Layer3D layer = scene.Layers.Add(roads, Layer3DType.KML, true, "Roads");
                // Operands are evaluated left to right, so the layer count is read after the roads
                // add and before the missing-file add and the insert are tried.
                return "add roads.kml -> " + layer.GetType().Name + " \"" + layer.Name + "\" over " + Path.GetFileName(layer.DataName) + ", count " + scene.Layers.Count
                    + "; add a missing file -> " + Stops(() => scene.Layers.Add(Path.Combine(dir, "missing.kml"), Layer3DType.KML, true))
                    + "; insert buildings.osgb -> " + Stops(() => scene.Layers.Insert(0, buildings, Layer3DType.OSGB));
            });
            Job("layer settings", () =>
            {
                Layer3DSettingImage image = new Layer3DSettingImage();
                image.IsTransparent = true;
                image.TransparentColor = Color.Black;
                image.TransparentColorTolerance = 10;
                // The copy constructor is checked by reading the copy, so the three values set on
                // image are the ones the copy should carry.
                Layer3DSettingImage copy = new Layer3DSettingImage(image);
                Layer3DSettingVector vector = new Layer3DSettingVector();
                vector.ExtendedHeightField = "Height";
                // The XML test matches the exact element text, which includes the sml prefix and
                // the element name ExtendHeightField; that name differs from the property name.
                return "image copy: transparent " + copy.IsTransparent + ", colour " + copy.TransparentColor.Name + ", tolerance " + copy.TransparentColorTolerance
                    + "; a new vector setting: type " + vector.Type + ", extended height field in its XML " + vector.ToXML().Contains("<sml:ExtendHeightField>Height</sml:ExtendHeightField>");
            });
            Job("themes", () =>
            {
                Theme3DRangeItem item = new Theme3DRangeItem(0, 10, new GeoStyle3D(), "low");
                // The item's text is built before Start is set to 10, so it shows the item as
                // constructed.
                return "range item " + item + "; start 10 -> " + Stops(() => item.Start = 10)
                    + "; unique item " + new Theme3DUniqueItem("A", new GeoStyle3D(), "a").Caption + "; a default theme needs a dataset, from a workspace -> " + Stops(() => new Workspace());
            });
            // Remove and MoveToTop are called whatever the count, including zero, and their
            // answers are printed as they come.
            Job("terrain", () => "count " + scene.TerrainLayers.Count + ", remove \"dem\" -> " + scene.TerrainLayers.Remove("dem") + ", move to top -> " + scene.TerrainLayers.MoveToTop(0));
            Job("fly", () =>
            {
                FlyManager manager = scene.FlyManager;
                Route route = new Route();
                route.Name = "tour";
                foreach (string name in new[] { "gate", "tower" })
                {
                    RouteStop stop = new RouteStop();
                    stop.Name = name;
                    stop.WaitTime = 2;
                    route.Stops.Add(stop);
                }
                manager.Routes.Add(route);
                // The index is set after the route is added, so 0 refers to "tour".
                manager.Routes.CurrentRouteIndex = 0;
                string arrived = "none", changes = "";
                // Both handlers are attached before Play, so status changes caused by Play itself
                // are recorded.
                manager.StopArrived += (sender, e) => arrived = e.RouteStop.Name;
                manager.StatusChanged += (sender, e) => changes += " " + e.PreStatus + "->" + e.CurrentStatus;
                manager.Play();
                // The status is taken straight after Play, before the stop index moves and before
                // Stop.
                FlyStatus status = manager.Status;
                manager.CurrentStopIndex = 1;
                // Messages are pumped for at most one second so that queued arrival events can
                // fire. If none arrives, "none" is printed.
                DateTime until = DateTime.Now.AddSeconds(1);
                while (arrived == "none" && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                manager.Stop();
                GeoLine3D line = new GeoLine3D();
                line.AddPart(new Point3Ds(new Point3D(116.39, 39.91, 100), new Point3D(116.40, 39.92, 100)));
                // fromLine is a fresh route. Its stop count is read after FromGeoLine3D within the
                // same expression.
                Route fromLine = new Route();
                return "routes " + manager.Routes.Count + ", stops " + manager.Routes[0].Stops.Count + ", status " + status + ", polled arrival at " + arrived + ", then " + manager.Status + "; status changes:" + changes
                    + "; a route from a 3D line -> " + fromLine.FromGeoLine3D(line) + " (stops " + fromLine.Stops.Count + ", the engine builds them)";
            });
            Job("effects", () =>
            {
                scene.Fog.Density = 0.5;
                scene.Fog.Mode = FogMode.LINEAR;
                // The fog is switched off and on again, so the printout shows whether mode and
                // density survive the toggle.
                scene.Fog.IsEnabled = false;
                scene.Fog.IsEnabled = true;
                scene.Sky.WindSpeed = 12;
                scene.OceanEffect.SeaLevel = 3;
                scene.Underground.Depth = 50;
                scene.IsHDREnabled = true;
                scene.ShadowDarkness = 0.4f;
                scene.Sun.IsTimeSliderVisible = true;
                // The first density is read before 2 is tried, so 0.5 is printed whatever the
                // later assignment does.
                return "fog " + scene.Fog.Mode + " density " + scene.Fog.Density + " enabled " + scene.Fog.IsEnabled + "; density 2 -> " + Stops(() => scene.Fog.Density = 2)
                    + "; wind " + scene.Sky.WindSpeed + ", sea level " + scene.OceanEffect.SeaLevel + ", underground " + scene.Underground.Depth
                    + ", HDR " + scene.IsHDREnabled + ", shadow " + scene.ShadowDarkness + ", sun time slider " + scene.Sun.IsTimeSliderVisible;
            });
            Job("selection", () => "selections with objects " + scene.FindSelection(true).Length);
            Job("screen and tracking layers", () =>
            {
                // The returned index is what Remove is given below. IndexOf("pin") is read before
                // that removal, and Count after it.
                int tracked = scene.TrackingLayer.Add(new GeoPoint3D(116.39, 39.91, 50), "pin");
                int shown = scene.ScreenLayer.Add(new GeoPoint(20, 20), "logo");
                return "tracking: added at " + tracked + ", pin at " + scene.TrackingLayer.IndexOf("pin") + ", removed " + scene.TrackingLayer.Remove(tracked)
                    + ", count " + scene.TrackingLayer.Count + "; screen: " + scene.ScreenLayer.Count + " object tagged " + scene.ScreenLayer.GetTag(shown)
                    + ", blank tag -> " + Stops(() => scene.ScreenLayer.Add(new GeoPoint(1, 1), " "));
            });
            Job("split screen", () =>
            {
                scene.MultiViewportMode = MultiViewportMode.Horizontal;
                control.NavigationControl.IsVisible = false;
                return "viewports " + scene.MultiViewportMode + ", navigation visible " + control.NavigationControl.IsVisible + ", slider \"s1\" " + (scene.GetSlider("s1") == null ? "none" : "found");
            });
            Job("stereo", () =>
            {
                scene.IsStereoEnabled = true;
                scene.StereoMode = StereoMode.Anaglyphic;
                scene.ParallaxMode = ParallaxMode.PositiveParallax;
                scene.StereoEyeAngle = 2;
                return "stereo " + scene.IsStereoEnabled + " " + scene.StereoMode + " " + scene.ParallaxMode + ", eye angle " + scene.StereoEyeAngle
                    + "; autostereoscopic resolution -> " + Stops(() => scene.SetAutostereoscopic3DResolution(1920, 1080));
            });
            Job("performance", () =>
            {
                PerformanceResult result = new Performance3D().Check(scene);
                return result.WholeEvaluate + " | " + string.Join(" | ", result.EachEvaluate);
            });

            // Application.Run blocks until the form is closed. Otherwise the form is closed
            // without a message loop.
            if (Array.IndexOf(args, "show") >= 0)
            {
                Application.Run(form);
            }
            else
            {
                form.Close();
            }
            return 0;
        }

    }
}
