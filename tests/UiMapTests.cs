using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using Xunit;
using SuperMap.Mapping;

namespace Tests
{
    public class UiMapTests
    {
        private class KeyForm : Form
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        [Fact]
        public void PrecisionEditorPutsInThePointTypedInItsBoxes()
        {
            using (KeyForm form = new KeyForm())
            {
                MapControl mapControl = new MapControl();
                mapControl.Size = new System.Drawing.Size(200, 200);
                form.Controls.Add(mapControl);
                mapControl.Map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
                mapControl.Action = SuperMap.UI.Action.CreatePoint;
                Geometry tracked = null;
                mapControl.Tracked += (s, e) => tracked = e.Geometry;
                PrecisionEditor editor = new PrecisionEditor(mapControl);
                editor.BeginEdit();
                PrecisionEditorTextBox[] boxes = new PrecisionEditorTextBox[2];
                foreach (Control control in mapControl.Controls)
                {
                    if (control is PrecisionEditorTextBox)
                    {
                        boxes[boxes[0] == null ? 0 : 1] = (PrecisionEditorTextBox)control;
                    }
                }
                boxes[0].Text = "12.5";
                boxes[1].Text = "40";
                Assert.True(boxes[0].Locked && boxes[1].Locked);
                form.Press(Keys.Enter);
                GeoPoint point = Assert.IsType<GeoPoint>(tracked);
                Assert.Equal(12.5, point.X, 6);
                Assert.Equal(40, point.Y, 6);
                // the typed values are released once the point is in
                Assert.False(boxes[0].Locked);
                editor.EndEdit();
                Assert.Empty(mapControl.Controls);
            }
        }

        internal static void Raise(Control control, string method, EventArgs e)
        {
            MethodInfo on = null;
            for (Type type = control.GetType(); on == null; type = type.BaseType)
            {
                on = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            }
            on.Invoke(control, new object[] { e });
        }

        internal static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = control as T;
                if (found == null || !match(found))
                {
                    found = Find(control, match);
                }
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void LayersTreeFollowsTheMapsLayersAndPassesOnRenamingAndHiding()
        {
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                LayersControl layersControl = new LayersControl(mapControl.Map);
                form.Controls.Add(layersControl);
                Layers layers = mapControl.Map.Layers;
                LayerSnapshot water = new LayerSnapshot("water");
                layers.Insert(0, new LayerSnapshot("roads"));
                layers.Insert(0, new LayerSnapshot("rivers"));
                layers.Insert(0, water);
                water.Add(layers["rivers"] ?? layers[1]);
                layers.MoveTo(0, 1);
                LayersTree tree = layersControl.LayersTree;
                Assert.Equal(new[] { "roads", "water" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
                Assert.Equal("rivers", ((TreeNode)Assert.Single(tree.Nodes[1].Nodes)).Text);
                form.Show();
                tree.SelectedNode = tree.FindNode(water);
                Raise(tree, "OnKeyUp", new KeyEventArgs(Keys.F2));
                Assert.True(tree.SelectedNode.IsEditing);
                tree.Controls[0].Text = "lakes";
                tree.SelectedNode.EndEdit(false);
                Assert.Equal("lakes", water.Caption);
                Assert.Equal("lakes", tree.Nodes[1].Text);
                tree.FindNode(layers[0]).OnClickVisibleBitmap();
                Assert.False(layers[0].IsVisible);
                layers.Remove(water);
                Assert.Single(tree.Nodes);
            }
        }

        [Fact]
        public void SceneLayersTreeShowsTheObjectsOfTheScreenLayer()
        {
            using (SuperMap.UI.SceneControl sceneControl = new SuperMap.UI.SceneControl())
            {
                LayersControl layersControl = new LayersControl(sceneControl.Scene);
                sceneControl.Scene.ScreenLayer.Add(new GeoPoint(20, 20), "logo");
                Layer3DsTreeNodeBase screen = layersControl.Layer3DsTree.ScreenLayer3DNode;
                Assert.Equal("logo", ((TreeNode)Assert.Single(screen.Nodes)).Text);
                sceneControl.Scene.ScreenLayer.Remove(0);
                Assert.Empty(screen.Nodes);
                layersControl.Dispose();
            }
        }

        [Fact]
        public void NavigationArrowsPanTheMapAndTheZoomButtonZoomsIn()
        {
            using (MapControl mapControl = new MapControl())
            {
                mapControl.Size = new System.Drawing.Size(300, 300);
                mapControl.Map.Layers.Insert(0, new LayerSnapshot("roads"));
                mapControl.Map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
                MapNavigationControl navigation = new MapNavigationControl(mapControl);
                DirectionPanel arrows = Find<DirectionPanel>(mapControl, c => true);
                Raise(arrows, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 55, 33, 0));
                Raise(arrows, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 55, 33, 0));
                Assert.True(mapControl.Map.Center.X < 50);
                Assert.Equal(50, mapControl.Map.Center.Y, 6);
                double scale = mapControl.Map.Scale;
                PictureItem zoomIn = Find<PictureItem>(mapControl, c => c.Top < arrows.Bottom + 100 && !(c is DragablePicItem));
                Raise(zoomIn, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Raise(zoomIn, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(2, mapControl.Map.Scale / scale, 6);
                navigation.Dispose();
            }
        }

        [Fact]
        public void MeasureShowsTheLengthOfTheSideBeingDrawn()
        {
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                BeginMeasure(form, mapControl, SuperMap.UI.Action.CreatePolyline, MeasureType.Distance);
                mapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                mapControl.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                mapControl.DoMouseMove(new MouseEventArgs(MouseButtons.None, 0, 120, 20, 0));
                TextBox length = Find<TextBox>(mapControl, c => c.Text.Length > 0);
                Assert.NotNull(length);
                Assert.NotEqual(0, double.Parse(length.Text, System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        // a 200-pixel map of a 100-unit square on a form, measuring with markers large enough to show
        private static void BeginMeasure(Form form, MapControl mapControl, SuperMap.UI.Action action, MeasureType type)
        {
            mapControl.Size = new System.Drawing.Size(200, 200);
            form.Controls.Add(mapControl);
            mapControl.Map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
            MapMeasure measure = new MapMeasure(mapControl);
            measure.MarkerSize = 100;
            mapControl.Action = action;
            measure.BeginMeasure(type);
        }

        [Theory]
        [InlineData(SuperMap.UI.Action.CreatePolyline)]
        [InlineData(SuperMap.UI.Action.CreatePolygon)]
        public void AngleMeasureDrawsTheArcOfTheAngleAtTheLastVertex(SuperMap.UI.Action action)
        {
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                BeginMeasure(form, mapControl, action, MeasureType.Angle);
                foreach (int x in new[] { 20, 100 })
                {
                    mapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 20, 0));
                    mapControl.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, 20, 0));
                }
                mapControl.DoMouseMove(new MouseEventArgs(MouseButtons.None, 0, 100, 100, 0));
                TrackingLayer trackingLayer = mapControl.Map.TrackingLayer;
                GeoCompound arrow = (GeoCompound)trackingLayer.Get(trackingLayer.IndexOf("GeoArcAssistant"));
                // the north line, the azimuth arc and the arc of the right angle at the second vertex
                Assert.Equal(3, arrow.PartCount);
                Assert.Equal(mapControl.Map.PixelToMap(new System.Drawing.Point(100, 20)), ((GeoArc)arrow[2]).Center);
                Assert.Equal(90, ((GeoArc)arrow[2]).SweepAngle, 6);
            }
        }

        [Fact]
        public void DragsPanTheMapAndZoomBoxesFitTheBoxInTheViewOrTheViewInTheBox()
        {
            using (MapControl mapControl = new MapControl())
            {
                mapControl.Size = new System.Drawing.Size(200, 200);
                Map map = mapControl.Map;
                map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
                System.Action<SuperMap.UI.Action, int, int, int, int> drag = (action, x1, y1, x2, y2) =>
                {
                    mapControl.Action = action;
                    mapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                    mapControl.DoMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
                    mapControl.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
                };
                // the content follows the mouse: 20 px right and 10 px up at 0.5 a pixel
                drag(SuperMap.UI.Action.Pan, 100, 100, 120, 90);
                Assert.Equal(40, map.Center.X, 6);
                Assert.Equal(45, map.Center.Y, 6);
                map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
                // a 100 x 50 px box is shown whole: 50 x 25 map units in a 50 wide view
                drag(SuperMap.UI.Action.ZoomIn, 50, 50, 150, 100);
                Assert.Equal(50, map.ViewBounds.Width, 6);
                Assert.Equal(62.5, map.Center.Y, 6);
                map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
                // the whole view goes into a 100 x 10 px box, so it shrinks to 10 px
                drag(SuperMap.UI.Action.ZoomOut, 50, 95, 150, 105);
                Assert.Equal(2000, map.ViewBounds.Width, 6);
                Assert.Equal(50, map.Center.X, 6);
            }
        }

        [Fact]
        public void NavigationLeavingVisibleScalesKeepsTheLevelOfTheMapsScale()
        {
            using (MapControl mapControl = new MapControl())
            {
                mapControl.Size = new System.Drawing.Size(300, 300);
                Map map = mapControl.Map;
                map.Layers.Insert(0, new LayerSnapshot("roads"));
                map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
                double scale = map.Scale;
                MapNavigationControl navigation = new MapNavigationControl(mapControl);
                map.VisibleScales = new[] { scale / 2, scale, scale * 2 };
                map.IsVisibleScalesEnabled = true;
                Assert.Equal(scale, map.Scale, 12);
                // set before any draw tells the navigation of it: two levels out
                map.Scale = scale / 4;
                map.IsVisibleScalesEnabled = false;
                Assert.Equal(0.25, map.Scale / scale, 6);
                navigation.Dispose();
            }
        }

        [Fact]
        public unsafe void DatasetNodeTakesItsKindsImageAndHandsARenameToTheDataset()
        {
            Datasource datasource = new Datasource((UGC.UGDataSource*)NativeStore.Alloc(8), null);
            UGC.UGDataset* p = (UGC.UGDataset*)NativeStore.Alloc(8);
            NativeStore.Set(p, "DatasetType", (int)DatasetType.Line);
            NativeStore.Set(p, "Name", "Roads");
            Dataset roads = datasource.Datasets.Add(p);
            string asked = null;
            datasource.Datasets.Renaming += (s, e) => asked = e.NewName;
            WorkspaceTreeNodeDataset node = WorkspaceTreeNodeDataset.BulidNode(roads, null);
            Assert.IsType<WorkspaceTreeNodeDatasetVector>(node);
            Assert.Equal("Image_Dataset_Line_Normal", node.ImageKey);
            // the engine stand-in renames the dataset, so the node takes the new name
            Assert.Equal("Streets", node.Rename("Streets"));
            Assert.Equal("Streets", asked);
        }

        /// <summary>A memory datasource "City" of a line and a region dataset, in a workspace made behind its licence check.</summary>
        internal static Datasource City()
        {
            DatasourceConnectionInfo info = new DatasourceConnectionInfo();
            info.Alias = "City";
            info.Server = ":memory:";
            info.EngineType = EngineType.Memory;
            Datasource city = BehindTheLicence.Workspace().Datasources.Create(info);
            city.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            city.Datasets.Create(new DatasetVectorInfo("Parks", DatasetType.Region));
            return city;
        }

        [Fact]
        public void WorkspaceTreeShowsADatasourceWithItsDatasets()
        {
            Datasource city = City();
            using (WorkspaceControl control = new WorkspaceControl())
            {
                control.WorkspaceTree.Workspace = city.Workspace;
                TreeNode datasources = control.WorkspaceTree.Nodes[0].Nodes[0];
                TreeNode node = Assert.Single(datasources.Nodes.Cast<TreeNode>());
                Assert.IsType<WorkspaceTreeNodeDatasource>(node);
                Assert.Equal("City", node.Text);
                Assert.Equal(new[] { "Roads", "Parks" }, node.Nodes.Cast<TreeNode>().Select(dataset => dataset.Text));
            }
        }

        [Fact]
        public void LayersTreeShowsALayerOfADataset()
        {
            Datasource city = City();
            using (MapControl mapControl = new MapControl())
            using (LayersControl layersControl = new LayersControl(mapControl.Map))
            {
                mapControl.Map.Workspace = city.Workspace;
                Layer roads = mapControl.Map.Layers.Add(city.Datasets["Roads"], true);
                TreeNode node = Assert.Single(layersControl.LayersTree.Nodes.Cast<TreeNode>());
                Assert.Same(layersControl.LayersTree.FindNode(roads), node);
                Assert.Equal("Roads@City", node.Text);
            }
        }

        [Fact]
        public void FinderBarOfTheLayersTreeMarksTheLayersWhoseNameHoldsTheText()
        {
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                LayersControl layersControl = new LayersControl(mapControl.Map);
                form.Controls.Add(layersControl);
                foreach (string caption in new[] { "roads", "rivers", "railways" })
                {
                    mapControl.Map.Layers.Insert(0, new LayerSnapshot(caption));
                }
                form.Show();
                ToolStrip finder = layersControl.LayersTreeNodeFinderBar;
                ToolStripTextBox box = null;
                foreach (ToolStripItem item in finder.Items)
                {
                    if (item is ToolStripTextBox) box = (ToolStripTextBox)item;
                }
                box.Text = "ri";
                DateTime end = DateTime.Now.AddSeconds(3);
                TreeView tree = layersControl.LayersTree;
                while (tree.Nodes[1].BackColor != System.Drawing.Color.Yellow && DateTime.Now < end)
                {
                    Application.DoEvents();
                }
                Assert.Equal("rivers", tree.Nodes[1].Text);
                Assert.Equal(System.Drawing.Color.Yellow, tree.Nodes[1].BackColor);
                Assert.NotEqual(System.Drawing.Color.Yellow, tree.Nodes[2].BackColor);
            }
        }
    }
}
