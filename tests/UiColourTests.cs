using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.UI;
using Xunit;

namespace Tests
{
    public class UiColourTests
    {
        [Fact]
        public void PickingAPatchInTheDropDownSetsTheColourAndHeadsTheRecentColours()
        {
            ColorSwatch swatch = new ColorSwatch();
            swatch.Add(new ColorCell(Color.Red));
            swatch.Add(new ColorCell(Color.FromArgb(0, 128, 255)));
            // CurrentSwatch is static and read when a drop-down is made, so it is set first. It
            // stays set for later tests.
            ColorDropDown.CurrentSwatch = swatch;
            using (ColorButton button = new ColorButton())
            using (ColorDropDown dropDown = new ColorDropDown(button))
            {
                int changed = 0;
                dropDown.ColorChanged += (s, e) => changed++;
                // Controls[1] is the second patch, the (0, 128, 255) cell. Picking it sets the
                // colour, fires ColorChanged once and puts the colour first among the recent
                // colours.
                dropDown.ColorPallate.SelectedColorPatch = (ColorPatch)dropDown.ColorPallate.Controls[1];
                Assert.Equal(Color.FromArgb(0, 128, 255).ToArgb(), dropDown.Color.ToArgb());
                Assert.Equal(1, changed);
                // RecentColor is static and shared between tests, so only its head and its count
                // are checked.
                Assert.Equal(dropDown.Color.ToArgb(), ColorDropDown.RecentColor.ColorCells[0].Color.ToArgb());
                int recent = ColorDropDown.RecentColor.Count;
                // the same colour again neither fires nor grows the recent colours
                dropDown.ColorPallate.SelectedColorPatch = null;
                // Clearing first makes this a real change of selected patch, so any silence comes
                // from the colour being equal.
                dropDown.ColorPallate.SelectedColorPatch = (ColorPatch)dropDown.ColorPallate.Controls[1];
                Assert.Equal(1, changed);
                Assert.Equal(recent, ColorDropDown.RecentColor.Count);
            }
        }

        [Fact]
        public void AFinalizedDropDownLeavesItsPalettesAndItemsToTheirOwnFinalizers()
        {
            using (ColorButton button = new ColorButton())
            using (ColorDropDown dropDown = new ColorDropDown(button))
            {
                int items = dropDown.Items.Count;
                // Dispose(false) must leave the palette and the items alone, since on the
                // finalizer thread those objects are left to their own finalizers.
                DisposeAsItsFinalizerDoes(dropDown);
                Assert.False(dropDown.ColorPallate.IsDisposed);
                Assert.Equal(items, dropDown.Items.Count);
                Assert.All(dropDown.Items.Cast<ToolStripItem>(), item => Assert.False(item.IsDisposed));
            }
        }

        [Fact]
        public void AFinalizedColourButtonLeavesItsDropDownToItsOwnFinalizer()
        {
            using (ColorButton button = new ColorButton())
            {
                // The drop-down is read from a private field, so renaming that field breaks this
                // test.
                ColorDropDown dropDown = (ColorDropDown)BehindTheLicence.Get(button, "m_colorDropDownMain");
                DisposeAsItsFinalizerDoes(button);
                Assert.False(dropDown.IsDisposed);
            }
        }

        /// <summary>Dispose(false) is what the finalizer calls, on its own thread.</summary>
        internal static void DisposeAsItsFinalizerDoes(object disposable)
        {
            // The bool signature selects the protected Dispose(bool) rather than the public
            // Dispose(). If the type lacks it, GetMethod returns null and Invoke fails.
            disposable.GetType().GetMethod("Dispose", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null).Invoke(disposable, new object[] { false });
        }

        [Fact]
        public void TheEyedropperPicksTheColourUnderTheMouseAndEscapeKeepsTheOldOne()
        {
            using (Form form = new Form())
            {
                // A fixed screen place keeps the red panel on screen, where the picker reads its
                // pixel.
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle(0, 0, 700, 400);
                ColorSettingControl setting = new ColorSettingControl();
                setting.ColorCell = new ColorCell(Color.Blue, "sea;");
                Panel red = new Panel();
                red.BackColor = Color.Red;
                red.Bounds = new Rectangle(500, 200, 150, 150);
                form.Controls.Add(setting);
                form.Controls.Add(red);
                form.Show();
                // Paints the panel before the picker samples the screen.
                form.Refresh();
                Application.DoEvents();
                int changed = 0;
                setting.ColorCellChanged += (s, e) => changed++;
                // Centre of the 150 by 150 panel.
                Point target = red.PointToScreen(new Point(75, 75));
                ToolStripItem picker = ((ToolStripButton)typeof(ColorSettingControl).GetField("toolStripButtonPicker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(setting));
                Pick(picker, target, MouseButtons.Left);
                Assert.Equal(Color.Red.ToArgb(), setting.Color.ToArgb());
                Assert.Equal(1, changed);
                // A right-button release, 450 pixels left of the red centre, keeps the picked red
                // and fires no change.
                Pick(picker, new Point(target.X - 450, target.Y), MouseButtons.Right);
                Assert.Equal(Color.Red.ToArgb(), setting.Color.ToArgb());
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void ColourSpacesConvertAsTheFormulasGive()
        {
            // HSB: each sixth of the hue circle, hues past 360 or below 0 wrap, saturation is clamped
            Assert.Equal(Color.FromArgb(255, 128, 0), ColorTransform.HSBToColor(30, 1, 1));
            // Hue 150 lies in the 120 to 180 sixth. Green is at brightness 0.5 × 255 ≈ 128, and
            // blue rises halfway: 0.5 × 128 = 64.
            Assert.Equal(Color.FromArgb(0, 128, 64), ColorTransform.HSBToColor(150, 1, 0.5));
            // A hue of -60 wraps to 300 (magenta) and saturation 2 is clamped to 1.
            Assert.Equal(Color.FromArgb(255, 0, 255), ColorTransform.HSBToColor(-60, 2, 1));
            Assert.Equal(Color.FromArgb(255, 0, 0), ColorTransform.HSBToColor(360, 1, 1));
            double h = 0, s = 0, b = 0;
            ColorTransform.ColorToHSB(Color.FromArgb(255, 0, 128), ref h, ref s, ref b);
            // Hue = 360 - 60 × 128 / 255 ≈ 329.9.
            Assert.Equal(329.9, h, 0.1);
            Assert.Equal(new double[] { 1, 1 }, new[] { s, b });
            // Colours from several sixths of the hue circle must round-trip to the exact same
            // bytes.
            foreach (Color color in new[] { Color.FromArgb(200, 150, 10), Color.FromArgb(150, 200, 10), Color.FromArgb(20, 120, 220), Color.FromArgb(180, 30, 200) })
            {
                ColorTransform.ColorToHSB(color, ref h, ref s, ref b);
                Assert.Equal(color, ColorTransform.HSBToColor(h, s, b));
            }

            // CMYK: black is all key; orange has no cyan or key
            double c = 0, m = 0, y = 0, k = 0;
            ColorTransform.RGB2CMYK(Color.Black, ref c, ref m, ref y, ref k);
            Assert.Equal(new double[] { 0, 0, 0, 1 }, new[] { c, m, y, k });
            ColorTransform.RGB2CMYK(Color.FromArgb(255, 128, 0), ref c, ref m, ref y, ref k);
            // Magenta = 1 - 128 / 255 ≈ 0.498.
            Assert.Equal(new[] { 0, 0.498, 1, 0 }, new[] { c, System.Math.Round(m, 3), y, k });
            // R = 255 × (1 - 0) × (1 - 0.5) = 127.5 → 128; G = 255 × 0.5 × 0.5 = 63.75 → 64.
            Assert.Equal(Color.FromArgb(128, 64, 0), ColorTransform.CMYK2RGB(0, 0.5, 1, 0.5));

            // L*a*b* (D65) of sRGB blue, from the textbook tables
            double l = 0, a = 0, bb = 0;
            ColorTransform.RGB2Lab(Color.FromArgb(0, 0, 255), ref l, ref a, ref bb);
            Assert.Equal(32.30, l, 0.05);
            Assert.Equal(79.19, a, 0.05);
            Assert.Equal(-107.86, bb, 0.05);
        }

        [Fact]
        public void ADropDownOpensWithNoSwatchChosen()
        {
            // CurrentSwatch is static, so it is restored in finally; otherwise later drop-downs
            // would open with no swatch.
            ColorSwatch current = ColorDropDown.CurrentSwatch;
            ColorDropDown.CurrentSwatch = null;
            try
            {
                using (ColorButton button = new ColorButton())
                using (ColorDropDown dropDown = new ColorDropDown(button))
                {
                    Assert.Null(dropDown.ColorPallate.ColorSwatch);
                }
            }
            finally
            {
                ColorDropDown.CurrentSwatch = current;
            }
        }

        [Fact]
        public void ReloadingTheColoursKeepsEachPaletteOnceAndMoreColoursLast()
        {
            // Static setting, so it is reset to null in finally for the other tests.
            SuperMap.UI.ColorButtonEx.ColorButtonEx.ExtraUserColorXML = "<?xml version=\"1.0\"?><userColor text=\"Mine\"><color r=\"255\" g=\"0\" b=\"0\"/></userColor>";
            try
            {
                using (new SuperMap.UI.ColorButtonEx.ColorButtonEx())
                {
                    var grids = SuperMap.UI.ColorButtonEx.ColorButtonEx.g_ColorGrids;
                    // Loading twice over the same list must not add the palettes again, and the
                    // more-colours grid must stay last.
                    SuperMap.UI.ColorButtonEx.ColorButtonEx.LoadColors();
                    int count = grids.Count;
                    SuperMap.UI.ColorButtonEx.ColorButtonEx.LoadColors();
                    Assert.Equal(count, grids.Count);
                    Assert.True(grids[count - 1].IsMoreColor);
                }
            }
            finally
            {
                SuperMap.UI.ColorButtonEx.ColorButtonEx.ExtraUserColorXML = null;
            }
        }

        /// <summary>Starts the picker and, once its screen is up, moves the mouse to the point and lets the button go.</summary>
        private static void Pick(ToolStripItem picker, Point point, MouseButtons button)
        {
            // PerformClick returns only once the modal picker screen closes. So the mouse events
            // come from a WinForms timer, which keeps ticking inside that modal loop.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && open.Visible)
                    {
                        // Stopped first so the move and the release are sent only once.
                        timer.Stop();
                        MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
                        MethodInfo up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                        // The handlers take client coordinates of the modal form.
                        Point client = open.PointToClient(point);
                        move.Invoke(open, new object[] { new MouseEventArgs(MouseButtons.None, 0, client.X, client.Y, 0) });
                        up.Invoke(open, new object[] { new MouseEventArgs(button, 1, client.X, client.Y, 0) });
                        return;
                    }
                }
            };
            timer.Start();
            picker.PerformClick();
            timer.Dispose();
        }
    }
}
