using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using Xunit;

namespace Tests
{
    /// <summary>The jobs of the workspace and layers trees over data made behind the licence check.</summary>
    public class UiDataTests
    {
        private static void Press(Control tree, Keys key) => UiMapTests.Raise(tree, "OnKeyUp", new KeyEventArgs(key));

        /// <summary>Presses the key and answers the message box it raises with OK.</summary>
        private static void PressAndConfirm(Control tree, Keys key) => UiSymbolTests.Answer(() => { Press(tree, key); return 0; }, box => { });

        private static string[] Texts(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(child => child.Text).ToArray();

        /// <summary>A workspace control showing the workspace of the datasource, in a form that is shown.</summary>
        private static WorkspaceTree ShowTree(Form form, Datasource datasource)
        {
            WorkspaceControl control = new WorkspaceControl();
            control.Dock = DockStyle.Left;
            form.Controls.Add(control);
            form.Show();
            control.WorkspaceTree.Workspace = datasource.Workspace;
            return control.WorkspaceTree;
        }

        /// <summary>Drops the data on the node as a drag from the workspace tree ends there: the pointer over the node.</summary>
        private static void Drop(TreeView tree, TreeNode target, object data)
        {
            System.Drawing.Point at = tree.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + target.Bounds.Height / 2));
            Cursor.Position = at;
            DragEventArgs e = new DragEventArgs(new DataObject(data), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
            UiMapTests.Raise(tree, "OnDragOver", e);
            UiMapTests.Raise(tree, "OnDragDrop", e);
        }

        [Fact]
        public void WorkspaceTreeShowsANewDatasetAndDeletesTheSelectedOneOnDelete()
        {
            Datasource city = UiMapTests.City();
            using (Form form = new Form())
            {
                WorkspaceTree tree = ShowTree(form, city);
                TreeNode datasource = tree.Nodes[0].Nodes[0].Nodes[0];
                city.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
                Assert.Equal(new[] { "Roads", "Parks", "Wells" }, Texts(datasource));
                tree.SelectedNodes = new[] { datasource.Nodes[1] };
                PressAndConfirm(tree, Keys.Delete);
                Assert.Equal(new[] { "Roads", "Wells" }, Texts(datasource));
                Assert.False(city.Datasets.Contains("Parks"));
            }
        }

        [Fact]
        public void WorkspaceTreeRenamesADatasourceOnF2AndClosesItOnDelete()
        {
            Datasource city = UiMapTests.City();
            Workspace workspace = city.Workspace;
            using (Form form = new Form())
            {
                WorkspaceTree tree = ShowTree(form, city);
                TreeNode datasources = tree.Nodes[0].Nodes[0];
                tree.SelectedNodes = new[] { datasources.Nodes[0] };
                Press(tree, Keys.F2);
                tree.Controls[0].Text = "Town";
                datasources.Nodes[0].EndEdit(false);
                Assert.Equal("Town", city.Alias);
                Assert.Equal(new[] { "Town" }, Texts(datasources));
                PressAndConfirm(tree, Keys.Delete);
                Assert.Empty(datasources.Nodes);
                Assert.Equal(0, workspace.Datasources.Count);
            }
        }

        [Fact]
        public void HidingTheScenesNodeTakesItOutOfTheTreeAndLeavesTheMapsNode()
        {
            using (Form form = new Form())
            {
                WorkspaceTree tree = ShowTree(form, UiMapTests.City());
                WorkspaceTreeNodeScenes scenes = (WorkspaceTreeNodeScenes)tree.ScenesNode;
                string[] others = Texts(tree.Nodes[0]).Where(text => text != scenes.Text).ToArray();
                scenes.Visible = false;
                Assert.Equal(others, Texts(tree.Nodes[0]));
                Assert.False(scenes.Visible);
            }
        }

        [Fact]
        public void WorkspaceToolBarSortsTheDatasetsOfTheSelectedDatasourceByNameOrderAndKind()
        {
            Datasource city = UiMapTests.City();
            city.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
            using (Form form = new Form())
            {
                WorkspaceTree tree = ShowTree(form, city);
                WorkspaceControl control = (WorkspaceControl)tree.Parent;
                TreeNode datasource = tree.Nodes[0].Nodes[0].Nodes[0];
                tree.SelectedNodes = new[] { datasource };
                ToolStripItemCollection tools = control.WorkspaceToolBar.Items;
                ((ToolStripSplitButton)tools["toolStripSplitButtonSortName"]).PerformButtonClick();
                Assert.Equal(new[] { "Parks", "Roads", "Wells" }, Texts(datasource));
                ((ToolStripSplitButton)tools["toolStripSplitButtonSortCreateTime"]).DropDownItems["ToolStripMenuItemSortCreateTimeReverse"].PerformClick();
                Assert.Equal(new[] { "Wells", "Parks", "Roads" }, Texts(datasource));
                // by kind: point, line, region
                tools["toolStripButtonCategorized"].PerformClick();
                Assert.Equal(new[] { "Wells", "Roads", "Parks" }, Texts(datasource));
            }
        }

        [Fact]
        public void AFileDroppedOnTheWorkspaceTreeOpensAsADatasourceOnce()
        {
            Datasource city = UiMapTests.City();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rivers.udb");
            System.IO.File.WriteAllText(file, "");
            try
            {
                using (Form form = new Form())
                {
                    WorkspaceTree tree = ShowTree(form, city);
                    List<string> opened = new List<string>();
                    tree.AfterFileOpen += (s, e) => opened.Add(e.FilePath);
                    for (int i = 0; i < 2; i++)
                    {
                        UiMapTests.Raise(tree, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    }
                    Assert.Equal(new[] { file, file }, opened);
                    Assert.Equal(new[] { "City", "rivers" }, Texts(tree.Nodes[0].Nodes[0]));
                    Assert.Equal(file, city.Workspace.Datasources["rivers"].ConnectionInfo.Server);
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void AVectorDatasetDroppedOnAnotherGivesItItsUserFieldsBeforeAppending()
        {
            Datasource city = UiMapTests.City();
            DatasetVector parks = (DatasetVector)city.Datasets["Parks"];
            DatasetVector lakes = (DatasetVector)city.Datasets.Create(new DatasetVectorInfo("Lakes", DatasetType.Region));
            DataRecordsTests.AddField(parks, "Area", FieldType.Double);
            using (Recordset records = parks.GetRecordset(true, CursorType.Dynamic))
            {
                Assert.True(records.AddNew(null) && records.SetFieldValue("Area", 2.5) && records.Update());
            }
            using (Form form = new Form())
            {
                WorkspaceTree tree = ShowTree(form, city);
                TreeNode datasource = tree.Nodes[0].Nodes[0].Nodes[0];
                tree.SelectedNodes = new[] { datasource.Nodes[1] };
                UiSymbolTests.Answer(() => { Drop(tree, datasource.Nodes[2], new WorkspaceTreeDragData(WorkspaceTreeNodeDataType.DatasetVector, new List<Dataset> { parks })); return 0; }, box => { });
            }
            Assert.Equal(FieldType.Double, lakes.FieldInfos["Area"].Type);
            Assert.Equal(parks.FieldInfos.Count, lakes.FieldInfos.Count);
            using (Recordset appended = lakes.GetRecordset(false, CursorType.Static))
            {
                Assert.Equal(1, appended.RecordCount);
                Assert.Equal(2.5, appended.GetFieldValue("Area"));
            }
        }

        [Fact]
        public void ADatasetDroppedOnAnotherDatasourceIsCopiedThereUnderAFreeName()
        {
            Datasource city = UiMapTests.City();
            DatasourceConnectionInfo info = new DatasourceConnectionInfo { Alias = "Town", Server = ":memory:", EngineType = EngineType.Memory };
            Datasource town = city.Workspace.Datasources.Create(info);
            town.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Point));
            using (Form form = new Form())
            {
                WorkspaceTree tree = ShowTree(form, city);
                TreeNode datasources = tree.Nodes[0].Nodes[0];
                tree.SelectedNodes = new[] { datasources.Nodes[0].Nodes[0] };
                UiSymbolTests.Answer(() => { Drop(tree, datasources.Nodes[1], new WorkspaceTreeDragData(WorkspaceTreeNodeDataType.DatasetVector, new List<Dataset> { city.Datasets["Roads"] })); return 0; }, box => { });
                Assert.Equal(new[] { "Roads", "Roads_1" }, Texts(datasources.Nodes[1]));
            }
            Assert.Equal(DatasetType.Line, town.Datasets["Roads_1"].Type);
        }

        [Fact]
        public void LocationEditorShowsItsBoxesWhileOneGeometryIsSelected()
        {
            Datasource city = UiMapTests.City();
            Recordset recordset = ((DatasetVector)city.Datasets["Roads"]).GetRecordset(false, CursorType.Dynamic);
            recordset.AddNew(new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(10, 10) })));
            recordset.Update();
            int id = recordset.GetID();
            recordset.Dispose();
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                mapControl.Size = new System.Drawing.Size(200, 200);
                form.Controls.Add(mapControl);
                mapControl.Map.Workspace = city.Workspace;
                Layer roads = mapControl.Map.Layers.Add(city.Datasets["Roads"], true);
                mapControl.Map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
                form.Show();
                roads.Selection.Add(id);
                LocationEditor editor = new LocationEditor(mapControl, roads);
                editor.BeginEdit();
                PrecisionEditorTextBox[] boxes = mapControl.Controls.OfType<PrecisionEditorTextBox>().ToArray();
                Assert.Equal(2, boxes.Length);
                Assert.True(boxes.All(box => box.Visible));
                // a click finds no object (finding one is the engine's), so the boxes go
                mapControl.Action = SuperMap.UI.Action.Select;
                mapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 150, 20, 0));
                mapControl.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 150, 20, 0));
                Assert.Equal(0, roads.Selection.Count);
                Assert.False(boxes.Any(box => box.Visible));
                editor.EndEdit();
                Assert.Empty(mapControl.Controls);
            }
        }

        [Fact]
        public void MarkerEditorModelMovesAStrokeUpDownToTheTopAndToTheBottom()
        {
            Workspace workspace = BehindTheLicence.Workspace();
            using (MapControl mapControl = new MapControl())
            {
                mapControl.Map.Workspace = workspace;
                MarkerEditorModel model = new MarkerEditorModel(workspace, mapControl);
                foreach (int x in new[] { 1, 2, 3, 4 })
                {
                    model.AddGeometry(new GeoPoint(x, 0));
                }
                System.Func<string> order = () => string.Join("", Enumerable.Range(0, 4).Select(i => ((GeoPoint)model.GetGeometryFromIndex(i)).X));
                model.MoveFirst(1);
                Assert.Equal("1342", order());
                model.MoveLast(2);
                Assert.Equal("4132", order());
                model.MoveNext(0);
                Assert.Equal("1432", order());
                model.MovePrev(3);
                Assert.Equal("1423", order());
            }
        }

        [Fact]
        public void DatasetsDroppedOnALayerOfTheLayersTreeComeInAfterItSelected()
        {
            Datasource city = UiMapTests.City();
            city.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                LayersControl layersControl = new LayersControl(mapControl.Map);
                layersControl.Dock = DockStyle.Fill;
                form.Controls.Add(layersControl);
                mapControl.Map.Workspace = city.Workspace;
                mapControl.Map.Layers.Add(city.Datasets["Roads"], true);
                form.Show();
                LayersTree tree = layersControl.LayersTree;
                Drop(tree, tree.Nodes[0], new WorkspaceTreeDragData(WorkspaceTreeNodeDataType.DatasetVector, new List<Dataset> { city.Datasets["Parks"], city.Datasets["Wells"] }));
                Assert.Equal(new[] { "Roads@City", "Parks@City", "Wells@City" }, mapControl.Map.Layers.Cast<Layer>().Select(layer => layer.Name));
                Assert.Equal(new[] { "Roads@City", "Parks@City", "Wells@City" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
                Assert.Equal(new[] { tree.Nodes[1], tree.Nodes[2] }, tree.SelectedNodes);
                // dropped on a layer in a group, a dataset comes in after it in the group
                LayerSnapshot water = new LayerSnapshot("water");
                mapControl.Map.Layers.Insert(0, water);
                water.Add(mapControl.Map.Layers.Add(city.Datasets["Roads"], true));
                TreeNode group = tree.FindNode(water);
                group.Expand();
                Drop(tree, group.Nodes[0], new WorkspaceTreeDragData(WorkspaceTreeNodeDataType.DatasetVector, new List<Dataset> { city.Datasets["Wells"] }));
                Assert.Equal(new[] { "Roads", "Wells" }, water.Cast<Layer>().Select(layer => layer.Dataset.Name));
                Assert.Equal(new[] { group.Nodes[1] }, tree.SelectedNodes);
            }
        }

        [Fact]
        public void ClickingTheEditableIconOfASelectedLayerOfDataTurnsEditingOnForTheVisibleSelectedLayers()
        {
            Datasource city = UiMapTests.City();
            city.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                LayersControl layersControl = new LayersControl(mapControl.Map);
                form.Controls.Add(layersControl);
                mapControl.Map.Workspace = city.Workspace;
                foreach (string name in new[] { "Wells", "Parks", "Roads" })
                {
                    mapControl.Map.Layers.Add(city.Datasets[name], true);
                }
                Layer[] layers = mapControl.Map.Layers.Cast<Layer>().ToArray();
                layers[2].IsVisible = false;
                form.Show();
                LayersTree tree = layersControl.LayersTree;
                tree.SelectedNodes = tree.Nodes.Cast<TreeNode>().ToArray();
                // the icons: visible, selectable, editable, snapable, kind
                TreeNode roads = tree.Nodes[0];
                int x = roads.Bounds.X + 2 * ImageBuilder.IMAGEWIDTH + ImageBuilder.IMAGEWIDTH / 2;
                UiMapTests.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(roads, MouseButtons.Left, 1, x, roads.Bounds.Y + 2));
                Assert.Equal(new[] { true, true, false }, layers.Select(layer => layer.IsEditable));
            }
        }

        [Fact]
        public void ThemeItemsOfALayerOfDataShowUnderItAndTakeVisibilityAndCaptionFromTheTree()
        {
            Datasource city = UiMapTests.City();
            ThemeUnique theme = new ThemeUnique();
            foreach (string caption in new[] { "main", "minor" })
            {
                ThemeUniqueItem item = new ThemeUniqueItem();
                item.Caption = caption;
                item.Style = new GeoStyle();
                theme.Add(item);
            }
            using (Form form = new Form())
            using (MapControl mapControl = new MapControl())
            {
                LayersControl layersControl = new LayersControl(mapControl.Map);
                form.Controls.Add(layersControl);
                mapControl.Map.Workspace = city.Workspace;
                Layer roads = Layer.CreateLayer(city.Datasets["Roads"]);
                roads.Theme = theme;
                mapControl.Map.Layers.Insert(0, roads);
                form.Show();
                LayersTree tree = layersControl.LayersTree;
                Assert.Equal(new[] { "main", "minor" }, Texts(tree.Nodes[0]));
                LayersTreeNodeBase minor = (LayersTreeNodeBase)tree.Nodes[0].Nodes[1];
                tree.SelectedNodes = new TreeNode[] { minor };
                minor.OnClickVisibleBitmap();
                Assert.False(theme[1].IsVisible);
                Assert.True(theme[0].IsVisible);
                Press(tree, Keys.F2);
                tree.Controls[0].Text = "lanes";
                minor.EndEdit(false);
                Assert.Equal("lanes", theme[1].Caption);
                Assert.Equal("lanes", minor.Text);
            }
        }

        [Fact]
        public unsafe void AThemeLayerOfASceneWhoseDataIsMissingStillListsItsItems()
        {
            SuperMap.Realspace.Scene scene = new SuperMap.Realspace.Scene(UiMapTests.City().Workspace);
            SuperMap.Realspace.Layer3D lost = SceneTests.Load(scene, "Lost", UGC.UGLayer3DType.tlUGC3DLayerTypePoint, "Roads@Elsewhere");
            UGC.UGTheme3DUnique* theme = NativeStore.Alloc<UGC.UGTheme3DUnique>();
            NativeStore.Set(theme, "Type", UGC.UGTheme3D.UGTheme3DType.Unique3D);
            NativeStore.Set(theme, "Count", 1);
            NativeStore.Set(theme, "Caption0", "main");
            NativeStore.Set(lost.ugcHandle, "Theme", (System.IntPtr)theme);
            Assert.Equal(new[] { "main" }, Texts(Layer3DsTreeNodeLayer3D.BuildLayer3DTreeNode(lost)));
        }

        [Fact]
        public void GridMarkerFormTakesASymbolWhoseBasePointIsNoWholeHundredth()
        {
            SymbolMarker marker = new SymbolMarker();
            marker.BasePoint = new Point2D(0.257, 0.5);
            using (GridMarkerForm form = new GridMarkerForm())
            {
                form.Symbol = marker;
                Assert.Equal(0.26, form.SymbolMarker.BasePoint.X, 2);
                Assert.Equal(0.5, form.SymbolMarker.BasePoint.Y, 2);
            }
        }
    }
}
