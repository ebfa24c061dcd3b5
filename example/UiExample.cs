using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace Example
{
    /// <summary>
    /// `ui`: hosts 002's controls in a Form with values it sets, and prints what each hands back.
    /// `ui show` keeps the window open until it is closed.
    /// </summary>
    public static class UiExample
    {
        /// <summary>
        /// The ThreadException handler is hooked before any window exists. The colour file made
        /// here stays until the end, because the colour button reads it later. The form is shown
        /// before the eyedropper step and before MapJobs and SymbolJobs run.
        /// </summary>
        public static int Run(string[] args)
        {
            Application.EnableVisualStyles();
            // What a window throws while it is shown is read out with the answer to its dialog.
            Application.ThreadException += delegate (object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                // Only the first line of the message is kept. Answered appends this text to the
                // next result it returns and then clears it.
                thrown += " [thrown in the window: " + e.Exception.GetType().Name + " (" + e.Exception.Message.Split('\n')[0] + ")]";
            };
            Form form = new Form();
            form.Text = "002 controls";
            form.ClientSize = new Size(1190, 520);

            // Colour libraries: a library of two swatches, saved to a file and read back.
            ColorSwatch warm = new ColorSwatch();
            warm.Name = "warm";
            warm.Add(new ColorCell(Color.FromArgb(255, 128, 0), "orange;"));
            warm.Add(new ColorCell(Color.Red, "red;"));
            // The alpha is kept: printed as X8, this cell reads C8FFFF00, while the orange one
            // reads FFFF8000.
            warm.Add(new ColorCell(Color.FromArgb(200, 255, 255, 0), "yellow;"));
            ColorSwatch cold = new ColorSwatch();
            cold.Name = "cold";
            cold.Add(new ColorCell(Color.Blue, "blue;"));
            ColorLibrary library = new ColorLibrary();
            library.Add(warm);
            library.Add(cold);
            string file = Path.Combine(Path.GetTempPath(), "ui-example-library.xml");
            // The file is deleted only after the form closes, because ColorButton.XmlFilePath
            // points at it later.
            library.ToFile(file);
            ColorLibrary loaded = new ColorLibrary();
            loaded.FromFile(file);
            Console.WriteLine("library file: {0} swatches", loaded.Count);
            foreach (ColorSwatch swatch in loaded)
            {
                Console.Write("  swatch {0}:", swatch.Name);
                foreach (ColorCell cell in swatch)
                {
                    Console.Write(" {0:X8}({1})", cell.Color.ToArgb(), cell.Tags);
                }
                Console.WriteLine();
            }

            ColorTreeView tree = new ColorTreeView();
            tree.Bounds = new Rectangle(10, 10, 160, 150);
            tree.ColorLibrary = loaded;
            // NewSwatch runs after the library is assigned, so the printed nodes include the new
            // swatch next to warm and cold.
            tree.NewSwatch();
            Console.Write("library tree:");
            foreach (TreeNode node in tree.Nodes)
            {
                Console.Write(" [{0}]", node.Text);
            }
            Console.WriteLine();

            // A palette shows the first swatch; a patch is added, the patches sorted by colour.
            ColorPalette palette = new ColorPalette();
            palette.Bounds = new Rectangle(180, 10, 230, 150);
            palette.SelectOnly = false;
            // The palette is given loaded[0] itself. The print below walks loaded[0], not the
            // palette, so it shows whether the add and the sort reached the swatch.
            palette.ColorSwatch = loaded[0];
            palette.NewPatch(new ColorCell(Color.FromArgb(255, 140, 10), "near orange;"), true);
            palette.SortPatch();
            Console.Write("palette after add and sort:");
            foreach (ColorCell cell in loaded[0])
            {
                Console.Write(" {0}", cell.Tags);
            }
            Console.WriteLine();

            // The colour editor: a colour set in RGB, read back; the hex box shows it.
            ColorSetting setting = new ColorSetting();
            setting.Location = new Point(420, 10);
            setting.Color = Color.FromArgb(255, 51, 102, 153);
            Console.WriteLine("colour editor: {0}", setting.Color);
            HexColorTextBox hex = new HexColorTextBox();
            hex.Location = new Point(420, 250);
            // The hex box takes the editor's colour as read back, not the value first passed to
            // it.
            hex.Color = setting.Color;
            Console.WriteLine("hex box: {0}", hex.Color);
            ColorButton colorButton = new ColorButton();
            colorButton.Bounds = new Rectangle(540, 250, 80, 24);
            ColorSelector selector = new ColorSelector();
            selector.Location = new Point(180, 200);
            selector.Color = Color.FromArgb(0, 128, 0);
            Console.WriteLine("colour selector: {0}", selector.Color);

            // Value widgets: limits and bad input.
            NumericOnlyTextBox number = new NumericOnlyTextBox();
            number.Location = new Point(10, 200);
            number.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            number.MinInt32Value = 0;
            number.MaxInt32Value = 100;
            number.Text = "42";
            // Valid text is set first, so the print shows whether "4x2" replaced it or was
            // refused.
            number.Text = "4x2";
            Console.WriteLine("number box after '42' then '4x2': '{0}'", number.Text);
            // 150 lies outside 0..100; the error type and the integer value are printed as the box
            // holds them.
            number.Text = "150";
            Console.WriteLine("number box '150' of 0..100: error {0}, value {1}", number.CurrentErrorType, number.IntValue);
            IntegerUpDownControl upDown = new IntegerUpDownControl();
            upDown.Location = new Point(10, 230);
            upDown.Initialize(0, 10, 5);
            // 20 is past the upper bound of 10, and the printed value shows what the control kept.
            upDown.Value = 20;
            Console.WriteLine("up-down 0..10 set to 20: {0}", upDown.Value);
            SuperMap.UI.TrackBar trackBar = new SuperMap.UI.TrackBar();
            trackBar.Bounds = new Rectangle(10, 260, 160, 24);
            trackBar.MinValue = 0;
            trackBar.MaxValue = 50;
            trackBar.Value = 80;
            Console.WriteLine("track bar 0..50 set to 80: {0}", trackBar.Value);
            TextBoxButton textBoxButton = new TextBoxButton();
            textBoxButton.Bounds = new Rectangle(10, 290, 160, 22);
            textBoxButton.MinValue = 1;
            textBoxButton.MaxValue = 9;
            textBoxButton.Value = 3;
            Console.WriteLine("text box button 1..9 set to 3: {0}", textBoxButton.Value);

            // Tree helpers: a combo box dropping down a tree selects the node whose full path is typed.
            ToolStripComboBoxTreeView pathBox = new ToolStripComboBoxTreeView();
            TreeNode maps = pathBox.TreeView.Nodes.Add("maps");
            maps.Nodes.Add("roads");
            maps.Nodes.Add("rivers");
            // The combo box needs a ToolStrip host inside the form before its key handling is
            // driven.
            ToolStrip pathStrip = new ToolStrip(pathBox);
            pathStrip.Dock = DockStyle.Bottom;
            form.Controls.Add(pathStrip);
            pathBox.Text = @"maps\rivers";
            // OnKeyDown is protected, so Raise calls it through reflection. The typed path is
            // matched in that key handling.
            Raise(pathBox.ComboBoxTreeView, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Console.WriteLine(@"path box, 'maps\rivers' typed: node '{0}' selected", pathBox.TreeView.SelectedNode == null ? "none" : pathBox.TreeView.SelectedNode.Text);

            // Snap settings: the dialog shows a setting; the midpoint box ticked there and OK write
            // the check boxes and the numbers back into it.
            SnapSetting snap = new SnapSetting();
            snap[SnapMode.POINT_ON_ENDPOINT] = true;
            snap[SnapMode.LINE_WITH_PARALLEL] = true;
            snap.Tolerance = 6;
            snap.MaxSnappedCount = 50;
            MapSnapSettingForm snapForm = new MapSnapSettingForm();
            snapForm.SnapSetting = snap;
            // Tolerance and max snapped count are set before the dialog opens, so the printout
            // shows whether OK writes them back unchanged alongside the new tick.
            string snapResult = Answered(() => snapForm.ShowDialog(), dialog =>
            {
                foreach (ListViewItem item in Find<ListView>(dialog, c => c.Name == "m_listViewSnapType").Items)
                {
                    // Tag holds a boxed SnapMode, so Equals compares the values.
                    if (SnapMode.POINT_ON_MIDPOINT.Equals(item.Tag)) item.Checked = true;
                }
            });
            Console.WriteLine("snap settings, midpoint ticked -> {0}: endpoint {1}, midpoint {2}, parallel {3}, tolerance {4}, max snapped {5}",
                snapResult, snap[SnapMode.POINT_ON_ENDPOINT], snap[SnapMode.POINT_ON_MIDPOINT], snap[SnapMode.LINE_WITH_PARALLEL], snap.Tolerance, snap.MaxSnappedCount);
            snapForm.Dispose();

            // Solid patterns: dashes and gaps of two sub-lines, one moved to the top.
            SolidPatternEditor patterns = new SolidPatternEditor();
            patterns.Bounds = new Rectangle(420, 290, 330, 160);
            patterns.Add(new int[] { 8, 4 }, true);
            patterns.Add(new int[] { 2, 2, 6, 2 }, false);
            // Index 1 is the second sub-line, the 2-2-6-2 one. The 4-4 one is added after the
            // move.
            patterns.MovedToTop(1);
            patterns.Add(new int[] { 4, 4 }, true);
            // The handler is attached just before Remove(0), so the adds and the move above print
            // nothing.
            patterns.ItemSelectedChanged += delegate (object sender, SolidPatternEditor.SolidPatternChangedEventArgs e)
            {
                Console.WriteLine("solid pattern editor: after removing the top sub-line, sub-line {0} is selected", e.Index);
            };
            patterns.Remove(0);

            // Precision editing on a map control: a point typed into the X and Y boxes is put in
            // when Enter is pressed.
            MapControl mapControl = new MapControl();
            mapControl.Bounds = new Rectangle(180, 320, 230, 190);
            form.Controls.Add(mapControl);
            mapControl.Map.ViewBounds = new SuperMap.Data.Rectangle2D(0, 0, 100, 100);
            mapControl.Action = SuperMap.UI.Action.CreatePoint;
            mapControl.Tracked += delegate (object sender, TrackedEventArgs e)
            {
                // The handler assumes the tracked geometry is a GeoPoint; any other type leaves
                // point null.
                SuperMap.Data.GeoPoint point = e.Geometry as SuperMap.Data.GeoPoint;
                Console.WriteLine("precision editor put in point ({0}, {1})", point.X, point.Y);
            };
            PrecisionEditor precision = new PrecisionEditor(mapControl);
            precision.BeginEdit();
            int box = 0;
            foreach (Control control in mapControl.Controls)
            {
                if (control is PrecisionEditorTextBox)
                {
                    // The first PrecisionEditorTextBox in Controls order gets 25 and every later
                    // one gets 75, so that order decides which box is X.
                    control.Text = box++ == 0 ? "25" : "75";
                }
            }
            // The Enter goes to the form's OnKeyDown, not to a text box. That method is protected,
            // so it is called through reflection.
            typeof(Form).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { new KeyEventArgs(Keys.Enter) });

            form.Controls.AddRange(new Control[] { tree, palette, setting, hex, selector, number, upDown, trackBar, patterns, colorButton });

            // The eyedropper of the colour-library editor: the colour under the mouse on the
            // screen becomes the edited colour when the button is let go.
            ColorSettingControl eyedropperEditor = new ColorSettingControl();
            eyedropperEditor.Location = new Point(10, 330);
            eyedropperEditor.ColorCell = new ColorCell(Color.Blue, "sea;");
            Panel green = new Panel();
            green.BackColor = Color.LimeGreen;
            green.Bounds = new Rectangle(700, 470, 50, 40);
            form.Controls.AddRange(new Control[] { eyedropperEditor, green });
            form.Show();
            // Show, Refresh and DoEvents come before the green panel's screen point is taken, so
            // the panel is painted when the eyedropper samples it.
            form.Refresh();
            Application.DoEvents();
            // The centre of the 50 by 40 panel is (25, 20).
            Point under = green.PointToScreen(new Point(25, 20));
            Timer mouse = new Timer();
            mouse.Interval = 200;
            // A Windows Forms timer ticks on the UI thread, so it runs inside the modal loop that
            // the picker click opens. It stops at the first visible modal form, so the move and
            // release are sent only once.
            mouse.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && open.Visible)
                    {
                        mouse.Stop();
                        Point point = open.PointToClient(under);
                        Raise(open, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));
                        Raise(open, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                        return;
                    }
                }
            };
            mouse.Start();
            ((ToolStripButton)typeof(ColorSettingControl).GetField("toolStripButtonPicker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(eyedropperEditor)).PerformClick();
            mouse.Dispose();
            Console.WriteLine("eyedropper over a lime-green patch: {0} (was blue)", eyedropperEditor.ColorCell.Color);

            // The colour button: its drop-down shows the first swatch of the library file; a patch
            // picked there becomes the button's colour and heads the recent colours.
            ColorButton.XmlFilePath = file;
            colorButton.PerformClick();
            ColorDropDown dropDown = (ColorDropDown)typeof(ColorButton).GetField("m_colorDropDownMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(colorButton);
            // Controls[1] is the palette's second child control.
            dropDown.ColorPallate.SelectedColorPatch = (ColorPatch)dropDown.ColorPallate.Controls[1];
            Console.WriteLine("colour button, a patch of swatch '{0}' picked: {1}; recent colours {2}", ColorDropDown.CurrentSwatch.Name, colorButton.Color, ColorDropDown.RecentColor.Count);
            dropDown.Close();
            MapJobs(form, mapControl);
            SymbolJobs(form);
            if (Array.IndexOf(args, "show") >= 0)
            {
                Application.Run(form);
            }
            else
            {
                form.Close();
            }
            // The file is deleted only after the form is closed, whether or not it was shown.
            File.Delete(file);
            form.Dispose();
            return 0;
        }

        /// <summary>
        /// This collects what windows throw between Answered calls; Answered's finally clears it.
        /// </summary>
        private static string thrown = string.Empty;

        /// <summary>
        /// Raise walks from the runtime type up to the first type that declares the method itself.
        /// The name must exist somewhere in that chain; past the top, type becomes null.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            MethodInfo on = null;
            for (Type type = control.GetType(); on == null; type = type.BaseType)
            {
                on = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            }
            on.Invoke(control, new object[] { e });
        }

        /// <summary>The workspace, layer, scene-layer, navigation and measuring controls.</summary>
        private static void MapJobs(Form form, MapControl mapControl)
        {
            // Workspace: the tree shows the nodes of a workspace, but a workspace stops at the
            // licence check here, so the tree stays empty.
            WorkspaceControl workspaceControl = new WorkspaceControl();
            workspaceControl.Bounds = new Rectangle(770, 10, 200, 200);
            form.Controls.Add(workspaceControl);
            Console.WriteLine("workspace tree: {0} nodes; a workspace -> {1}", workspaceControl.WorkspaceTree.Nodes.Count, Stops(() => new Workspace()));

            // Map layers: layers put in the map show in the tree, which follows moves and groups;
            // renaming and hiding in the tree reach the layers.
            LayersControl layersControl = new LayersControl(mapControl.Map);
            layersControl.Bounds = new Rectangle(770, 220, 200, 200);
            form.Controls.Add(layersControl);
            Layers layers = mapControl.Map.Layers;
            LayerSnapshot water = new LayerSnapshot("water");
            layers.Insert(0, new LayerSnapshot("roads"));
            layers.Insert(0, new LayerSnapshot("rivers"));
            layers.Insert(0, water);
            // Inserting at 0 leaves water, rivers, roads, so the fallback index 1 is also rivers.
            water.Add(layers["rivers"] ?? layers[1]);
            layers.MoveTo(0, 1);
            LayersTree layersTree = layersControl.LayersTree;
            layersTree.SelectedNode = layersTree.FindNode(water);
            // F2 opens the label editor, and the tree's child controls are then set to "lakes".
            // EndEdit(false) commits the edit rather than cancelling it.
            Raise(layersTree, "OnKeyUp", new KeyEventArgs(Keys.F2));
            foreach (Control c in layersTree.Controls) c.Text = "lakes";
            layersTree.SelectedNode.EndEdit(false);
            // After MoveTo(0, 1), layers[0] is whichever layer now heads the list.
            layersTree.FindNode(layers[0]).OnClickVisibleBitmap();
            Console.WriteLine("layers tree: {0}; layer captions {1}, {2}; roads visible {3}", Nodes(layersTree.Nodes), layers[0].Caption, layers[1].Caption, layers[0].IsVisible);
            Console.WriteLine("a layer of data (its theme items, its geometries for the location editor) -> {0}", Stops(() => new Workspace()));
            ToolStripTextBox finder = null;
            foreach (ToolStripItem item in layersControl.LayersTreeNodeFinderBar.Items)
            {
                if (item is ToolStripTextBox) finder = (ToolStripTextBox)item;
            }
            finder.Text = "ake";
            // The loop has an empty body and pumps messages as its step, giving the finder two
            // seconds to mark nodes.
            for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Application.DoEvents()) ;
            // Only the first two top-level nodes are checked, and a yellow back colour counts as
            // marked. Fewer than two nodes makes the indexer throw.
            Console.WriteLine("finder 'ake' marks: {0}", string.Join(", ", Array.ConvertAll(Array.FindAll(new[] { layersTree.Nodes[0], layersTree.Nodes[1] }, n => n.BackColor == Color.Yellow), n => n.Text)));

            // Scene layers: the tree shows the scene's screen, general and terrain layers; an
            // object put on the screen layer appears under it.
            SceneControl sceneControl = new SceneControl();
            sceneControl.Bounds = new Rectangle(980, 10, 200, 200);
            form.Controls.Add(sceneControl);
            LayersControl scenelayersControl = new LayersControl(sceneControl.Scene);
            scenelayersControl.Bounds = new Rectangle(980, 220, 200, 200);
            form.Controls.Add(scenelayersControl);
            sceneControl.Scene.ScreenLayer.Add(new GeoPoint(20, 20), "logo");
            // "roads.kml" is relative, so it resolves against the current directory, not the temp
            // folder.
            Console.WriteLine("scene layers tree: {0}; a layer from a file -> {1}", Nodes(scenelayersControl.Layer3DsTree.Nodes),
                Stops(() => sceneControl.Scene.Layers.Add("roads.kml", SuperMap.Realspace.Layer3DType.KML, true, "roads")));

            // Navigation: the arrows pan the map, the zoom buttons zoom it.
            mapControl.Map.ViewBounds = new Rectangle2D(0, 0, 100, 100);
            MapNavigationControl navigation = new MapNavigationControl(mapControl);
            DirectionPanel arrows = Find<DirectionPanel>(mapControl, c => true);
            // A down and an up at the same point make one click.
            Raise(arrows, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 55, 33, 0));
            Raise(arrows, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 55, 33, 0));
            // The scale is taken between the pan and the zoom, so the printed ratio covers the
            // zoom alone.
            double scale = mapControl.Map.Scale;
            // The zoom-in item is the first PictureItem whose top lies within 100 pixels below the
            // arrows' bottom, excluding the draggable one.
            PictureItem zoomIn = Find<PictureItem>(mapControl, c => c.Top < arrows.Bottom + 100 && !(c is DragablePicItem));
            Raise(zoomIn, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(zoomIn, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Console.WriteLine("navigation: right arrow moves the centre to {0}; zoom in: scale x{1:F1}", mapControl.Map.Center, mapControl.Map.Scale / scale);

            // Measuring: while a line is drawn, the length of its last side is shown beside it.
            MapMeasure measure = new MapMeasure(mapControl);
            measure.MarkerSize = 100;
            mapControl.Action = SuperMap.UI.Action.CreatePolyline;
            measure.BeginMeasure(MeasureType.Distance);
            mapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
            mapControl.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
            // Pressing at (20, 20) and then moving to (120, 20) makes a last side 100 pixels long
            // and horizontal.
            mapControl.DoMouseMove(new MouseEventArgs(MouseButtons.None, 0, 120, 20, 0));
            // The first text box in the map control that holds any text is taken as the length
            // label.
            Console.WriteLine("measure: length shown '{0}'", Find<TextBox>(mapControl, c => c.Text.Length > 0).Text);
        }

        /// <summary>
        /// The symbol library, symbol, style, text, layout and stroke dialogs, each answered as a
        /// user would (OK pressed), printing what it hands back or where it stops.
        /// </summary>
        private static void SymbolJobs(Form form)
        {
            Resources resources = new Resources();
            SymbolMarker star = new SymbolMarker();
            star.Name = "star";
            int starID = resources.MarkerLibrary.Add(star);
            Console.WriteLine("symbol groups: new group -> {0}; new marker 'star' -> id {1}",
                Stops(() => resources.LineLibrary.RootGroup.ChildGroups.Create("roads").Name), starID);

            SymbolLibraryDialog libraryDialog = new SymbolLibraryDialog();
            libraryDialog.Resources = resources;
            libraryDialog.Type = SymbolType.Line;
            Console.WriteLine("symbol library dialog -> {0}, symbol {1}",
                Answered(() => libraryDialog.ShowDialog(), dialog => Console.Write("groups {0} ", Nodes(Find<TreeView>(dialog, c => true).Nodes))), libraryDialog.SymbolID);
            libraryDialog.Dispose();
            Symbol picked = null;
            // Answered runs before picked is tested, so picked holds whatever the out argument
            // set.
            Console.WriteLine("picking a marker, 'star' selected -> id {0}, {1}",
                Answered(() => SymbolLibraryDialog.ShowDialogSelectingSymbol(Point.Empty, resources, SymbolType.Marker, starID, false, out picked), null), picked == null ? "no symbol" : picked.Name);

            GeoStyle style = new GeoStyle();
            style.LineWidth = 0.4;
            style.LineColor = Color.Navy;
            SymbolDialog symbolDialog = new SymbolDialog();
            symbolDialog.Resources = resources;
            symbolDialog.Type = SymbolType.Line;
            symbolDialog.Style = style;
            // The width starts at 0.4 and the answer sets 0.8, so the printed width shows whether
            // OK applied the edit.
            Console.WriteLine("symbol dialog, line style width 0.4 -> {0}: width {1}, colour {2}",
                Answered(() => symbolDialog.ShowDialog(), dialog => Find<DoubleUpDownControl>(dialog, c => c.Parent is SymbolLineSetting).Value = 0.8),
                symbolDialog.Style.LineWidth, symbolDialog.Style.LineColor.Name);
            symbolDialog.Dispose();

            GeoStyle3D style3D = new GeoStyle3D();
            style3D.MarkerSize = 6;
            symbolDialog = new SymbolDialog();
            symbolDialog.Resources = resources;
            symbolDialog.Type = SymbolType.Marker3D;
            symbolDialog.Style3D = style3D;
            Console.WriteLine("symbol dialog, 3D marker style size 6 -> {0}: size {1}",
                Answered(() => symbolDialog.ShowDialog(), dialog => Find<DoubleUpDownControl>(dialog, c => c.Parent is SymbolMarkerSettingForGeoStyle3D).Value = 9), symbolDialog.Style3D.MarkerSize);
            symbolDialog.Dispose();

            // Editing each kind of symbol: a new symbol, not yet in a library, is made in its editor.
            Symbol[] symbols = { new SymbolMarker(), new SymbolLine(), new SymbolFill(), new SymbolMarker3D(), new SymbolPipeNode(), new SymbolRibbonTrail() };
            foreach (Symbol symbol in symbols)
            {
                symbol.Name = "new " + symbol.Type;
                SymbolEditDialog editDialog = new SymbolEditDialog();
                editDialog.Resources = resources;
                editDialog.Symbol = symbol;
                // Only editors that hold a SymbolChildrenControl get a part added; AddPart leaves
                // the others alone.
                Console.WriteLine("edit {0} -> {1}", symbol.Type, Answered(() => editDialog.ShowDialog() + " " + (editDialog.Symbol == null ? "no symbol" : editDialog.Symbol.Name), AddPart));
                editDialog.Dispose();
            }
            foreach (SymbolType type in new[] { SymbolType.Line3D, SymbolType.Fill3D })
            {
                SymbolEditDialog editDialog = new SymbolEditDialog();
                Console.WriteLine("new {0} -> {1}", type, Answered(() => editDialog.ShowDialog(type, null, resources, null) + " " + (editDialog.Symbol == null ? "no symbol" : editDialog.Symbol.Name), null));
                editDialog.Dispose();
            }
            foreach (ISymbolEditorForm markerForm in new ISymbolEditorForm[] { new GridMarkerForm(), new TrueTypeMarkerForm() })
            {
                SymbolMarker marker = new SymbolMarker();
                marker.Name = "inline";
                markerForm.Resources = resources;
                markerForm.Symbol = marker;
                Console.WriteLine("{0} -> {1} {2}", markerForm.GetType().Name, Answered(() => markerForm.FormShowDialog(form), null), markerForm.Symbol.Name);
                markerForm.DisposeForm();
            }

            SymbolTextForm markerText = new SymbolTextForm();
            markerText.InitDefaultValue();
            markerText.SymbolText = "A";
            Console.WriteLine("text in a marker 'A' -> {0}: '{1}', size {2}",
                Answered(() => markerText.ShowDialog(form), dialog => Find<RichTextBox>(dialog, c => true).Text = "Hi"), markerText.SymbolText, markerText.TextSize);
            markerText.Dispose();

            TextStyle textStyle = new TextStyle();
            textStyle.FontName = "Arial";
            textStyle.FontHeight = 6;
            TextStyleDialog textDialog = new TextStyleDialog();
            textDialog.TextStyle = textStyle;
            Console.WriteLine("text style dialog, Arial 6 -> {0}: {1} {2}, bold {3}",
                Answered(() => textDialog.ShowDialog(), dialog => Find<CheckBox>(dialog, c => c.Text.Contains("Bold")).Checked = true),
                textDialog.TextStyle.FontName, textDialog.TextStyle.FontHeight, textDialog.TextStyle.Bold);
            textDialog.Dispose();

            SuperMap.Layout.MapLayout layout = new SuperMap.Layout.MapLayout();
            LayoutSettingDialog layoutDialog = new LayoutSettingDialog(layout);
            Console.WriteLine("layout setting dialog -> {0}, layout '{1}'", Answered(() => layoutDialog.ShowDialog(), null), layout.ToXML());
            layoutDialog.Dispose();

            SymbolMarkerStroke stroke = new SymbolMarkerStroke(new GeoPoint(0, 0));
            stroke.LineWidth = 10;
            MarkerPropertySettingForm strokeForm = new MarkerPropertySettingForm();
            strokeForm.SymbolMarkerStrokes = new[] { stroke };
            string strokeResult = Answered(() => strokeForm.ShowDialog(form), dialog => Find<CheckBox>(dialog, c => c.Name == "m_checkBoxFixedLineColor").Checked = true);
            strokeForm.Dispose();
            Console.WriteLine("stroke properties -> {0}: line colour fixed {1}, width {2}", strokeResult, stroke.IsLineColorFixed, stroke.LineWidth);

            // Several libraries, the inline markers of a line library and the external libraries
            // listed in the settings file.
            SymbolManagerControl manager = new SymbolManagerControl();
            manager.Resources = resources;
            manager.SymbolLibraries = new System.Collections.Generic.List<SymbolLibrary> { resources.MarkerLibrary, resources.LineLibrary };
            InlineMarkerLibraryControl inline = new InlineMarkerLibraryControl();
            inline.SymbolLibrary = resources.LineLibrary;
            string xml = ExternalSymbolLibraryBar.DefaultExternalLibraryXmlPath;
            Directory.CreateDirectory(Path.GetDirectoryName(xml));
            // The settings file is written at the default path the bar reads, replacing any file
            // there, and it is deleted after the libraries form is disposed.
            File.WriteAllText(xml, "<ExternalLibrary><Line><Library><Caption>rails</Caption><ImageIndex>2</ImageIndex><ExternalPath>rails.lsl</ExternalPath></Library></Line></ExternalLibrary>");
            ExternalSymbolLibraryBar bar = new ExternalSymbolLibraryBar();
            bar.SymbolType = SymbolType.Line;
            bar.LoadExternalLibraryXml();
            Form libraries = new Form();
            libraries.ClientSize = new Size(640, 360);
            manager.Bounds = new Rectangle(0, 30, 400, 330);
            inline.Bounds = new Rectangle(410, 30, 230, 330);
            libraries.Controls.AddRange(new Control[] { manager, inline, bar });
            libraries.Show();
            // The bar needs at least two items. Item 1's text is read before its click is raised
            // in the same call.
            Console.WriteLine("libraries: tree {0}; inline markers {1}; external bar {2} items; opening '{3}' -> {4}", Nodes(manager.TreeView.Nodes),
                Find<ListView>(inline, c => true).Items.Count, bar.Items.Count, bar.Items[1].Text,
                Answered(() => { Raise(bar, "OnItemClicked", new ToolStripItemClickedEventArgs(bar.Items[1])); return bar.SelectedLibrary; }, null));
            libraries.Dispose();
            File.Delete(xml);
        }

        /// <summary>
        /// Shows a dialog and answers it as a user would: the answer acts on it, then its OK (or
        /// Enter) button is pressed, and a dialog with neither is closed; a message box it raises
        /// is read out and closed, and so is a dialog that OK leaves open. Returns what the dialog
        /// hands back, or where it stops.
        /// </summary>
        private static string Answered(Func<object> show, Action<Form> answer)
        {
            Form dialog = null;
            string said = string.Empty;
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                Form modal = null;
                foreach (Form open in Application.OpenForms)
                {
                    // The last visible modal form in OpenForms order is taken.
                    if (open.Modal && open.Visible) modal = open;
                }
                if (modal == null)
                {
                    return;
                }
                // A modal form with a private msgbox_text field is treated as a message box.
                System.Reflection.FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (message != null || dialog != null)
                {
                    said += message != null ? " [message: " + message.GetValue(modal) + "]" : " [OK left it open]";
                    modal.Close();
                    return;
                }
                dialog = modal;
                if (answer != null) answer(dialog);
                // A visible button whose name ends in "OK" comes first; the dialog's AcceptButton
                // is the fallback.
                Button ok = Find<Button>(dialog, c => c.Name.EndsWith("OK") && c.Visible) ?? dialog.AcceptButton as Button;
                // BeginInvoke lets this tick return before OK is pressed or the dialog closes.
                dialog.BeginInvoke(ok != null ? new MethodInvoker(ok.PerformClick) : dialog.Close);
            };
            timer.Start();
            try
            {
                // Thread exceptions raised while the dialog was shown are appended here, and the
                // finally clears them so the next call starts empty.
                return Stops(show) + said + thrown;
            }
            finally
            {
                timer.Dispose();
                thrown = string.Empty;
            }
        }

        /// <summary>Adds a part (a sub-line or a fill) in a line or fill symbol editor, as its add button does.</summary>
        private static void AddPart(Form editor)
        {
            // Find returns null when the editor has no parts list, which is the case for the
            // marker editors.
            SymbolChildrenControl parts = Find<SymbolChildrenControl>(editor, c => true);
            if (parts != null)
            {
                ((ToolStripButton)typeof(SymbolChildrenControl).GetField("toolStripButtonCreate", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(parts)).PerformClick();
            }
        }

        /// <summary>
        /// Nested nodes are written recursively inside their parent's brackets, for example "[maps
        /// [roads] [rivers]] [other]".
        /// </summary>
        private static string Nodes(TreeNodeCollection nodes)
        {
            string text = string.Empty;
            foreach (TreeNode node in nodes)
            {
                text += (text.Length > 0 ? " " : string.Empty) + "[" + node.Text + (node.Nodes.Count > 0 ? " " + Nodes(node.Nodes) : string.Empty) + "]";
            }
            return text;
        }

        /// <summary>
        /// Any exception becomes its type name and the first line of its message. A null result
        /// prints as an empty string.
        /// </summary>
        private static string Stops(Func<object> job)
        {
            try
            {
                return job() + string.Empty;
            }
            catch (Exception e)
            {
                return e.GetType().Name + " (" + e.Message.Split('\n')[0] + ")";
            }
        }

        /// <summary>
        /// This is a depth-first search in Controls order. A control of type T that fails the match
        /// still has its children searched. Returns null when nothing matches.
        /// </summary>
        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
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
    }
}
