using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.UI;

namespace Example
{
    /// <summary>
    /// `ui`: hosts 002's controls in a Form with values it sets, and prints what each hands back.
    /// `ui show` keeps the window open until it is closed.
    /// </summary>
    public static class UiExample
    {
        public static int Run(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "002 controls";
            form.ClientSize = new Size(760, 520);

            // Colour libraries: a library of two swatches, saved to a file and read back.
            ColorSwatch warm = new ColorSwatch();
            warm.Name = "warm";
            warm.Add(new ColorCell(Color.FromArgb(255, 128, 0), "orange;"));
            warm.Add(new ColorCell(Color.Red, "red;"));
            warm.Add(new ColorCell(Color.FromArgb(200, 255, 255, 0), "yellow;"));
            ColorSwatch cold = new ColorSwatch();
            cold.Name = "cold";
            cold.Add(new ColorCell(Color.Blue, "blue;"));
            ColorLibrary library = new ColorLibrary();
            library.Add(warm);
            library.Add(cold);
            string file = Path.Combine(Path.GetTempPath(), "ui-example-library.xml");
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
            hex.Color = setting.Color;
            Console.WriteLine("hex box: {0}", hex.Color);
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
            number.Text = "4x2";
            Console.WriteLine("number box after '42' then '4x2': '{0}'", number.Text);
            number.Text = "150";
            Console.WriteLine("number box '150' of 0..100: error {0}, value {1}", number.CurrentErrorType, number.IntValue);
            IntegerUpDownControl upDown = new IntegerUpDownControl();
            upDown.Location = new Point(10, 230);
            upDown.Initialize(0, 10, 5);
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

            // Snap settings: the dialog's control shows a setting and writes the check boxes and
            // the numbers back into it.
            SnapSetting snap = new SnapSetting();
            snap[SnapMode.POINT_ON_ENDPOINT] = true;
            snap[SnapMode.LINE_WITH_PARALLEL] = true;
            snap.Tolerance = 6;
            snap.MaxSnappedCount = 5;
            MapSnapSettingForm snapForm = new MapSnapSettingForm();
            snapForm.SnapSetting = snap;
            ((MapSnapSettingControl)snapForm.Controls["panel1"].Controls[0]).PrepareMapSnapSettingResult();
            Console.WriteLine("snap settings: endpoint {0}, midpoint {1}, parallel {2}, tolerance {3}, max snapped {4}",
                snap[SnapMode.POINT_ON_ENDPOINT], snap[SnapMode.POINT_ON_MIDPOINT], snap[SnapMode.LINE_WITH_PARALLEL], snap.Tolerance, snap.MaxSnappedCount);
            snapForm.Dispose();

            // Solid patterns: dashes and gaps of two sub-lines, one moved to the top.
            SolidPatternEditor patterns = new SolidPatternEditor();
            patterns.Bounds = new Rectangle(420, 290, 330, 160);
            patterns.Add(new int[] { 8, 4 }, true);
            patterns.Add(new int[] { 2, 2, 6, 2 }, false);
            patterns.MovedToTop(1);
            patterns.Add(new int[] { 4, 4 }, true);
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
                    control.Text = box++ == 0 ? "25" : "75";
                }
            }
            typeof(Form).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { new KeyEventArgs(Keys.Enter) });

            form.Controls.AddRange(new Control[] { tree, palette, setting, hex, selector, number, upDown, trackBar, textBoxButton, patterns });
            if (Array.IndexOf(args, "show") >= 0)
            {
                Application.Run(form);
            }
            else
            {
                form.Show();
                Application.DoEvents();
                form.Close();
            }
            File.Delete(file);
            return 0;
        }
    }
}
