using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using Xunit;

namespace Tests
{
    public class UiSymbolTests
    {
        /// <summary>
        /// Shows a dialog; when it is up, acts on it and presses its OK button. A message box it
        /// raises, or the dialog itself if OK leaves it open, is closed.
        /// </summary>
        internal static T Answer<T>(Func<T> show, Action<Form> act)
        {
            Form dialog = null;
            Exception failed = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form modal = null;
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && open.Visible) modal = open;
                }
                if (modal == null)
                {
                    return;
                }
                if (dialog != null)
                {
                    modal.Close();
                    return;
                }
                dialog = modal;
                try
                {
                    act(dialog);
                }
                catch (Exception e)
                {
                    failed = e;
                }
                Button ok = UiMapTests.Find<Button>(dialog, c => c.Name.EndsWith("OK")) ?? UiMapTests.Find<Button>(dialog, c => c.Text == "OK");
                if (ok != null) dialog.BeginInvoke(new MethodInvoker(ok.PerformClick));
            };
            timer.Start();
            try
            {
                T result = show();
                if (failed != null) throw failed;
                return result;
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void SymbolDialogHandsBackTheStyleSetInItsPanel()
        {
            GeoStyle style = new GeoStyle();
            style.LineWidth = 0.4;
            style.LineColor = Color.Navy;
            using (SymbolDialog dialog = new SymbolDialog())
            {
                dialog.Resources = new Resources();
                dialog.Type = SymbolType.Line;
                dialog.Style = style;
                Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(), form => UiMapTests.Find<DoubleUpDownControl>(form, c => c.Parent is SymbolLineSetting).Value = 0.8));
                Assert.Equal(0.8, dialog.Style.LineWidth, 6);
                Assert.Equal(Color.Navy.ToArgb(), dialog.Style.LineColor.ToArgb());
                Assert.Equal(0.4, style.LineWidth, 6);
            }
        }

        [Fact]
        public void SolidPatternEditorKeepsShowingItsSubLinesWhenTheTopOneGoes()
        {
            using (Form form = new Form())
            {
                SolidPatternEditor editor = new SolidPatternEditor();
                form.Controls.Add(editor);
                editor.Add(new int[] { 8, 4 }, true);
                editor.Add(new int[] { 4, 4 }, true);
                editor.Add(new int[] { 2, 2 }, false);
                // scrolled to the last sub-line, which is then removed
                editor.SetTopItem(2);
                editor.Remove(2);
                Assert.Equal(new[] { 4, 4 }, UiMapTests.Find<SolidPatternItem>(editor, c => c.Top == SolidPatternHelper.ITEM_TOP).GetSolidPattern());
                // scrolled down, then a line of one sub-line is loaded
                editor.SetTopItem(1);
                SymbolLine line = new SymbolLine();
                line.Add(new SymbolLineBase(new int[] { 6, 2 }, SymbolLineBaseType.Default));
                editor.Initialize(line);
                Assert.Equal(new[] { 6, 2 }, UiMapTests.Find<SolidPatternItem>(editor, c => true).GetSolidPattern());
            }
        }

        [Fact]
        public void SymbolDialogHandsBackThe3DStyleSetInItsPanel()
        {
            GeoStyle3D style = new GeoStyle3D();
            style.MarkerSize = 6;
            using (SymbolDialog dialog = new SymbolDialog())
            {
                dialog.Resources = new Resources();
                dialog.Type = SymbolType.Marker3D;
                dialog.Style3D = style;
                Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(), form => UiMapTests.Find<DoubleUpDownControl>(form, c => c.Parent is SymbolMarkerSettingForGeoStyle3D).Value = 9));
                Assert.Equal(9, dialog.Style3D.MarkerSize, 6);
            }
        }

        [Fact]
        public void AFinalizedSymbolDialogAndItsControlsLeaveWhatTheyHoldToTheirOwnFinalizers()
        {
            using (SymbolDialog dialog = new SymbolDialog())
            using (SymbolControl control = new SymbolControl())
            using (SymbolMarkerSetting setting = new SymbolMarkerSetting())
            {
                Form form = dialog.m_symbolDialogForm;
                Control preview = (Control)BehindTheLicence.Get(control, "m_panelPreview");
                Control colour = (Control)BehindTheLicence.Get(setting, "m_buttonMarkerColor");
                foreach (IDisposable disposable in new IDisposable[] { dialog, control, setting })
                {
                    UiColourTests.DisposeAsItsFinalizerDoes(disposable);
                }
                Assert.False(form.IsDisposed || preview.IsDisposed || colour.IsDisposed);
            }
        }

        [Fact]
        public void TextStyleDialogHandsBackTheStyleWithTheBoxTicked()
        {
            TextStyle style = new TextStyle();
            style.FontName = "Arial";
            style.FontHeight = 6;
            using (TextStyleDialog dialog = new TextStyleDialog())
            {
                dialog.TextStyle = style;
                Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(), form => UiMapTests.Find<CheckBox>(form, c => c.Text.Contains("Bold")).Checked = true));
                Assert.True(dialog.TextStyle.Bold);
                Assert.Equal("Arial", dialog.TextStyle.FontName);
                Assert.Equal(6, dialog.TextStyle.FontHeight, 6);
                Assert.False(style.Bold);
            }
        }

        [Fact]
        public void StrokePropertiesReachTheStrokesWhenTheFormCloses()
        {
            SymbolMarkerStroke stroke = new SymbolMarkerStroke(new GeoPoint(0, 0));
            stroke.LineWidth = 10;
            MarkerPropertySettingForm form = new MarkerPropertySettingForm();
            form.SymbolMarkerStrokes = new[] { stroke };
            Assert.Equal(DialogResult.OK, Answer(() => form.ShowDialog(), dialog => UiMapTests.Find<CheckBox>(dialog, c => c.Name == "m_checkBoxFixedLineColor").Checked = true));
            form.Dispose();
            Assert.True(stroke.IsLineColorFixed);
            Assert.Equal(10, stroke.LineWidth);
        }

        [Fact]
        public void LineStrokesAssignedAfterATextSelectionTakeTheirEdits()
        {
            SymbolMarkerStroke stroke = new SymbolMarkerStroke(new GeoPoint(0, 0));
            stroke.LineWidth = 10;
            MarkerPropertySettingForm form = new MarkerPropertySettingForm();
            // the text control as a selection holding a text stroke makes it (no stroke here reports that kind)
            BehindTheLicence.Call(BehindTheLicence.Get(form, "m_propertySettingControl"), "InitializeSymbolTextControl");
            form.SymbolMarkerStrokes = new[] { stroke };
            Answer(() => form.ShowDialog(), dialog => UiMapTests.Find<CheckBox>(dialog, c => c.Name == "m_checkBoxFixedLineColor").Checked = true);
            form.Dispose();
            Assert.True(stroke.IsLineColorFixed);
        }

        [Fact]
        public void ATextPanelMadeWhileTheFormIsShownReportsItsEdits()
        {
            using (MarkerPropertySettingForm form = new MarkerPropertySettingForm())
            {
                int changes = 0;
                form.PropertyChanged += (sender, e) => changes++;
                form.Show();
                form.FormStyle = SymbolMarkerPropertyFormStyle.Text;
                UiMapTests.Find<SymbolTextControl>(form, c => true).Color = Color.Red;
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void MarkerSizeLockTakesTheProportionOfEachStyleLoaded()
        {
            GeoStyle style = new GeoStyle();
            style.MarkerSize = new Size2D(2, 2);
            using (SymbolMarkerSetting setting = new SymbolMarkerSetting())
            {
                setting.Resources = new Resources();
                setting.GeoStyle = style;
                DoubleUpDownControl width = UiMapTests.Find<DoubleUpDownControl>(setting, c => c.Name == "m_markerWidthControl");
                CheckBox locked = UiMapTests.Find<CheckBox>(setting, c => c.Name == "m_checkBoxChangeWidthAndHeight");
                // unlocked, widened to 4 by 2 and locked there; then the next marker's style, 3 by 3, is loaded
                locked.Checked = false;
                width.Value = 4;
                locked.Checked = true;
                style.MarkerSize = new Size2D(3, 3);
                setting.GeoStyle = style;
                width.Value = 6;
                Assert.Equal(6, setting.GeoStyle.MarkerSize.Height, 6);
            }
        }

        [Fact]
        public void StrokePanelTipsNameEachPenAndListsEachBrushAtItsPlace()
        {
            using (MarkerPropertySettingControl control = new MarkerPropertySettingControl())
            {
                System.Reflection.MethodInfo tip = typeof(MarkerPropertySettingControl).GetMethod("m_comboBoxStrokePenType_MouseSelectChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                HashSet<string> tips = new HashSet<string>();
                foreach (PenType pen in Enum.GetValues(typeof(PenType)))
                {
                    MouseSelectChangedEventArgs args = new MouseSelectChangedEventArgs((int)pen, 0, 0, null);
                    tip.Invoke(control, new object[] { null, args });
                    tips.Add(args.Message);
                }
                Assert.Equal(Enum.GetValues(typeof(PenType)).Length, tips.Count);
                // the brush list takes item i to be brush i
                ComboBox brushes = (ComboBox)typeof(MarkerPropertySettingControl).GetField("m_comboBoxStrokeBrushType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                Assert.Equal(Enum.GetValues(typeof(BrushType)).Length, brushes.Items.Count);
                foreach (BrushType brush in Enum.GetValues(typeof(BrushType)))
                {
                    Assert.Equal(brush.ToString(), brushes.Items[(int)brush]);
                }
            }
        }

        [Fact]
        public void LayoutSettingDialogMadeWithALayoutShowsItsTitle()
        {
            using (LayoutSettingDialog dialog = new LayoutSettingDialog(new SuperMap.Layout.MapLayout()))
            {
                dialog.Title = "Page";
                string shown = null;
                Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(), form => shown = form.Text));
                Assert.Equal("Page", shown);
            }
        }

        [Fact]
        public void SymbolEditorsOpenByKindAndTheMarkerEditorStopsAtTheLicenceCheck()
        {
            Resources resources = new Resources();
            SymbolRibbonTrail trail = new SymbolRibbonTrail();
            trail.Name = "trail";
            using (SymbolEditDialog dialog = new SymbolEditDialog())
            {
                dialog.Resources = resources;
                dialog.Symbol = trail;
                Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(), form => Assert.IsType<SymbolRibbonTrailEditorForm>(form)));
                Assert.Equal("trail", dialog.Symbol.Name);
            }
            SymbolLine line = new SymbolLine();
            using (SymbolEditDialog dialog = new SymbolEditDialog())
            {
                dialog.Resources = resources;
                dialog.Symbol = line;
                // the line editor takes no line without a part; its add button gives it one
                Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(), form =>
                    ((ToolStripButton)typeof(SymbolChildrenControl).GetField("toolStripButtonCreate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .GetValue(UiMapTests.Find<SymbolChildrenControl>(form, c => true))).PerformClick()));
                Assert.Equal(1, ((SymbolLine)dialog.Symbol).Count);
            }
            using (SymbolEditDialog dialog = new SymbolEditDialog())
            {
                dialog.Resources = resources;
                dialog.Symbol = new SymbolMarker();
                Assert.Throws<LicenseException>(() => dialog.ShowDialog());
            }
            using (SymbolEditDialog dialog = new SymbolEditDialog())
            {
                // a new 3D line holds a 3D part, so the 3D line editor opens; its marker field makes a workspace
                Assert.Throws<LicenseException>(() => Answer(() => dialog.ShowDialog(SymbolType.Line3D, null, resources, null), form => { }));
            }
        }

        [Fact]
        public void MarkerEditorModelAddsItsLayers()
        {
            // what the marker edit field does after its workspace's licence check
            Workspace workspace = BehindTheLicence.Workspace();
            using (MapControl mapControl = new MapControl())
            {
                mapControl.Map.Workspace = workspace;
                MarkerEditorModel model = new MarkerEditorModel(workspace, mapControl);
                model.PaintGrid(false);
                Assert.Equal(new[] { "Draw_Layer@SymbolEditor", "BoundLine@SymbolEditor", "Grid@SymbolEditor" },
                    mapControl.Map.Layers.Cast<SuperMap.Mapping.Layer>().Select(layer => layer.Name));
                Assert.True(model.EditLayer.IsEditable);
                Assert.Equal(DatasetType.CAD, model.Recordset.Dataset.Type);
                // 41 lines each way, drawn once however often the grid is painted
                model.PaintGrid(true);
                Assert.Equal(82, ((DatasetVector)model.GridLayer.Dataset).RecordCount);
                Assert.Equal(3, mapControl.Map.Layers.Count);
            }
        }

        [Fact]
        public void Fill3DEditorOpensWithItsSkyAndModelInThePreview()
        {
            Exception thrown = null;
            System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown = e.Exception;
            Application.ThreadException += caught;
            string[] tags = null;
            try
            {
                using (SymbolEditDialog dialog = new SymbolEditDialog())
                {
                    Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(SymbolType.Fill3D, null, new Resources(), null), form =>
                    {
                        SuperMap.Realspace.TrackingLayer3D preview = UiMapTests.Find<SceneControl>(form, c => true).Scene.TrackingLayer;
                        tags = new[] { "SKY", "Model" }.Where(tag => preview.IndexOf(tag) >= 0).ToArray();
                    }));
                }
            }
            finally
            {
                Application.ThreadException -= caught;
            }
            Assert.Null(thrown);
            Assert.Equal(new[] { "SKY", "Model" }, tags);
        }

        [Fact]
        public void APipeNodeHoldsItsSettingsAndItsEditorShowsThem()
        {
            SymbolPipeNode node = new SymbolPipeNode();
            SymbolPipeNodeSetting[] settings = node.GetSettings();
            Assert.Equal(new[] { "CoverLength", "SliceNum" }, settings.Select(setting => setting.Name));
            settings[0].Value = 2.5;
            settings[1].Value = 24;
            Assert.Equal(new object[] { 2.5, 24 }, new SymbolPipeNode(node).GetSettings().Select(setting => setting.Value));
            // the editor behind its constructor's workspace and preview scene
            SymbolPipeNodeEditorForm form = BehindTheLicence.Make<SymbolPipeNodeEditorForm>();
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            BehindTheLicence.Call(form, "InitializeComponent");
            using (form)
            {
                BehindTheLicence.Set(form, "m_sceneControlPreview", new SceneControl(SuperMap.Realspace.SceneType.Globe));
                form.SymbolPipeNode = node;
                Assert.Equal(2.5, ((DoubleUpDownControl)BehindTheLicence.Get(form, "mc_doubleUpDownLength")).Value);
                Assert.Equal(24, ((IntegerUpDownControl)BehindTheLicence.Get(form, "mc_intUpDownCount")).Value);
            }
        }

        [Fact]
        public void PickingAMarkerHandsBackItsIDAndTheSymbol()
        {
            Resources resources = new Resources();
            SymbolMarker star = new SymbolMarker();
            star.Name = "star";
            int id = resources.MarkerLibrary.Add(star);
            Symbol picked = null;
            Assert.Equal(id, Answer(() => SymbolLibraryDialog.ShowDialogSelectingSymbol(System.Drawing.Point.Empty, resources, SymbolType.Marker, id, false, out picked), form => { }));
            Assert.Equal("star", picked.Name);
        }

        [Fact]
        public void SymbolLibraryDialogShowsTheGroupsOfTheLibrary()
        {
            Resources resources = new Resources();
            resources.LineLibrary.RootGroup.ChildGroups.Create("roads");
            using (SymbolLibraryDialog dialog = new SymbolLibraryDialog())
            {
                dialog.Resources = resources;
                dialog.Type = SymbolType.Line;
                TreeNode root = null;
                Answer(() => dialog.ShowDialog(), form => root = UiMapTests.Find<TreeView>(form, c => true).Nodes[0]);
                Assert.Equal("roads", ((TreeNode)Assert.Single(root.Nodes)).Text);
            }
        }

        [Fact]
        public void AGroupDraggedOntoAnotherMovesThereWithItsSymbolsAndEveryChildGroup()
        {
            Resources resources = new Resources();
            SymbolGroups groups = resources.LineLibrary.RootGroup.ChildGroups;
            groups.Create("rails");
            SymbolGroup roads = groups.Create("roads");
            roads.ChildGroups.Create("main");
            roads.ChildGroups.Create("minor");
            int id = resources.LineLibrary.Add(new SymbolLine(), roads);
            using (Form form = new Form())
            {
                SymbolLibraryControl control = new SymbolLibraryControl();
                control.Resources = resources;
                control.SymbolType = SymbolType.Line;
                form.Controls.Add(control);
                form.Show();
                TreeView tree = UiMapTests.Find<TreeView>(control, c => true);
                TreeNode target = tree.Nodes[0].Nodes["rails"];
                System.Drawing.Point at = tree.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
                typeof(SymbolLibraryControl).GetMethod("m_treeViewSymbolGroup_DragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(control, new object[] { tree, new DragEventArgs(new DataObject(tree.Nodes[0].Nodes["roads"]), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) });
                Assert.Equal(new[] { "rails" }, Array.ConvertAll(tree.Nodes[0].Nodes.Find("roads", true), n => n.Parent.Text));
            }
            SymbolGroup moved = groups["rails"].ChildGroups["roads"];
            Assert.Null(groups["roads"]);
            Assert.Equal(id, moved[0].ID);
            Assert.Equal(new[] { "main", "minor" }, new[] { moved.ChildGroups[0].Name, moved.ChildGroups[1].Name });
        }

        [Fact]
        public void LibraryListsShowTheLibrariesTheirInlineMarkersAndTheExternalOnes()
        {
            Resources resources = new Resources();
            string xml = ExternalSymbolLibraryBar.DefaultExternalLibraryXmlPath;
            Directory.CreateDirectory(Path.GetDirectoryName(xml));
            File.WriteAllText(xml, "<ExternalLibrary><Line><Library><Caption>rails</Caption><ExternalPath>rails.lsl</ExternalPath></Library></Line><Fill><Library><Caption>fields</Caption></Library></Fill></ExternalLibrary>");
            using (Form form = new Form())
            {
                SymbolManagerControl manager = new SymbolManagerControl();
                manager.Resources = resources;
                manager.SymbolLibraries = new List<SymbolLibrary> { resources.MarkerLibrary, resources.LineLibrary };
                InlineMarkerLibraryControl inline = new InlineMarkerLibraryControl();
                inline.SymbolLibrary = resources.LineLibrary;
                ExternalSymbolLibraryBar bar = new ExternalSymbolLibraryBar();
                bar.SymbolType = SymbolType.Line;
                bar.LoadExternalLibraryXml();
                form.Controls.AddRange(new Control[] { manager, inline, bar });
                form.Show();
                Assert.Equal(2, manager.TreeView.Nodes.Count);
                Assert.Equal(0, UiMapTests.Find<ListView>(inline, c => true).Items.Count);
                Assert.Equal("rails", bar.Items[1].Text);
                Assert.Equal(3, bar.Items.Count);
            }
            File.Delete(xml);
        }

        [Fact]
        public void TextOfAMarkerComesBackAsTyped()
        {
            using (SymbolTextForm form = new SymbolTextForm())
            {
                form.InitDefaultValue();
                form.SymbolText = "A";
                form.TextSize = 12;
                Assert.Equal(DialogResult.OK, Answer(() => form.ShowDialog(), dialog => UiMapTests.Find<RichTextBox>(dialog, c => c.Text == "A").Text = "Hi"));
                Assert.Equal("Hi", form.SymbolText);
                Assert.Equal(12, form.TextSize, 6);
            }
        }

        [Fact]
        public void FillPartKindListLeavesOutNullAndHoldsKindIPlusOneAtItemI()
        {
            using (FillBaseComboBox combo = new FillBaseComboBox())
            {
                Assert.Equal(Enum.GetNames(typeof(SymbolFillBaseType)).Length - 1, combo.Items.Count);
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    Assert.Equal(((SymbolFillBaseType)(i + 1)).ToString(), combo.Items[i]);
                }
            }
        }

        [Fact]
        public void ALine3DPartListDisposedWhileShownLetsGoOfItsTree()
        {
            using (Form form = new Form())
            {
                SymbolLine3DBaseControl parts = new SymbolLine3DBaseControl();
                form.Controls.Add(parts);
                form.Show();
                parts.Dispose();
                Assert.True(parts.IsDisposed);
            }
        }

        [Fact]
        public void ALine3DWidthPastTwentyStaysWhenA2DStyleWasShownBetween()
        {
            Resources resources = new Resources();
            SymbolLine tube = new SymbolLine();
            tube.Add(new SymbolLineBase(new int[] { 40, 40 }, SymbolLineBaseType.HorSolidLine));
            int id = resources.LineLibrary.Add(tube);
            using (SymbolLineSetting setting = new SymbolLineSetting())
            {
                setting.Resources = resources;
                GeoStyle3D first = new GeoStyle3D();
                first.LineSymbolID = id;
                first.LineWidth = 50;
                setting.GeoStyle3D = first;
                setting.GeoStyle = new GeoStyle();
                GeoStyle3D second = new GeoStyle3D();
                second.LineSymbolID = id;
                second.LineWidth = 50;
                setting.GeoStyle3D = second;
                Assert.Equal(50, second.LineWidth, 6);
            }
        }

        [Fact]
        public void ARefreshedSymbolListSelectsAgainEverySymbolThatWasSelected()
        {
            List<SymbolInfo> infos = new List<SymbolInfo>();
            for (int id = 1; id <= 3; id++)
            {
                SymbolInfo info = new SymbolInfo();
                info.ID = id;
                info.Name = "symbol " + id;
                info.ImageLarge = new Bitmap(32, 32);
                infos.Add(info);
            }
            using (Form form = new Form())
            {
                SymbolsListView view = new SymbolsListView();
                form.Controls.Add(view);
                form.Show();
                view.SelectedSymbolInfos = new List<SymbolInfo> { infos[0], infos[2] };
                view.Refresh(infos);
                Assert.Equal(new[] { 1, 3 }, view.SelectedSymbolInfos.Select(info => info.ID));
            }
        }

        [Fact]
        public void AnEditToOneSelectionIsNotCarriedToTheNextOne()
        {
            SymbolMarkerStroke first = new SymbolMarkerStroke(new GeoPoint(0, 0));
            first.LineWidth = 10;
            SymbolMarkerStroke thin = new SymbolMarkerStroke(new GeoPoint(0, 0));
            SymbolMarkerStroke thick = new SymbolMarkerStroke(new GeoPoint(0, 0));
            thin.LineWidth = 10;
            thick.LineWidth = 30;
            using (Form form = new Form())
            {
                MarkerPropertySettingControl control = new MarkerPropertySettingControl();
                form.Controls.Add(control);
                form.Show();
                control.SymbolMarkerStrokes = new[] { first };
                UiMapTests.Find<DoubleUpDownControl>(control, c => c.Name == "m_numericUpDownLineWidth").Value = 1.2;
                // the next selection's widths differ; an edit of another property leaves them so
                control.SymbolMarkerStrokes = new[] { thin, thick };
                UiMapTests.Find<CheckBox>(control, c => c.Name == "m_checkBoxFixedLineColor").Checked = true;
                Assert.Equal(12, first.LineWidth);
                Assert.Equal(new[] { 10, 30 }, new[] { thin.LineWidth, thick.LineWidth });
                Assert.True(thick.IsLineColorFixed);
            }
        }

        [Fact]
        public void TransparencyCanBeFixedAgainOnceASolidStrokeFollowsAHatchedOne()
        {
            SymbolMarkerStroke hatched = new SymbolMarkerStroke(new GeoPoint(0, 0));
            SymbolMarkerStroke solid = new SymbolMarkerStroke(new GeoPoint(0, 0));
            hatched.LineWidth = solid.LineWidth = 10;
            hatched.BrushStyle = BrushType.Vertical;
            solid.BrushStyle = BrushType.Solid;
            using (MarkerPropertySettingControl control = new MarkerPropertySettingControl())
            {
                CheckBox fix = UiMapTests.Find<CheckBox>(control, c => c.Name == "m_checkBoxFixTransPercent");
                control.SymbolMarkerStrokes = new[] { hatched };
                Assert.False(fix.Enabled);
                control.SymbolMarkerStrokes = new[] { solid };
                Assert.True(fix.Enabled);
            }
        }

        [Fact]
        public void ASolidBrushTakesTheSolidFillAndANullBrushNoFill()
        {
            // fill symbol 0 fills solid and 1 fills nothing, as the layer icons and fill previews read them
            Assert.Equal(0, ObjectsToolkit.GetFillSymbolID(BrushType.Solid));
            Assert.Equal(1, ObjectsToolkit.GetFillSymbolID(BrushType.Null));
        }
    }
}
