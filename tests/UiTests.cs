using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using DynamicMethod = System.Reflection.Emit.DynamicMethod;
using ILGenerator = System.Reflection.Emit.ILGenerator;
using OpCodes = System.Reflection.Emit.OpCodes;
using System.Windows.Forms;
using SuperMap.UI;
using Xunit;

namespace Tests
{
    public class UiTests
    {
        [Fact]
        public void ColorLibraryFileKeepsSwatchesTagsAndAlpha()
        {
            ColorSwatch swatch = new ColorSwatch();
            swatch.Name = "a \"quoted\" & <odd> name";
            swatch.Add(new ColorCell(Color.FromArgb(10, 255, 0, 0), "red;see-through;"));
            swatch.Add(new ColorCell(Color.FromArgb(255, 0, 128, 255), ""));
            ColorLibrary library = new ColorLibrary();
            library.Add(swatch);
            library.Add(new ColorSwatch());
            string file = Path.GetTempFileName();
            try
            {
                library.ToFile(file);
                ColorLibrary loaded = new ColorLibrary();
                loaded.FromFile(file);
                Assert.Equal(2, loaded.Count);
                Assert.Equal(swatch.Name, loaded[0].Name);
                Assert.Equal(0, loaded[1].Count);
                Assert.Equal(new[] { Color.FromArgb(10, 255, 0, 0).ToArgb(), Color.FromArgb(0, 128, 255).ToArgb() },
                    new[] { loaded[0].ColorCells[0].Color.ToArgb(), loaded[0].ColorCells[1].Color.ToArgb() });
                Assert.Equal("red;see-through;", loaded[0].ColorCells[0].Tags);

                // A swatch file is read back into a swatch; a library file is no swatch file.
                swatch.ToFile(file);
                ColorSwatch read = new ColorSwatch();
                Assert.True(read.FromFile(file));
                Assert.Equal(2, read.Count);
                library.ToFile(file);
                Assert.False(new ColorSwatch().FromFile(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportingALargeSwatchSplitsItIntoPalettes()
        {
            ColorLibrary library = new ColorLibrary();
            ColorSwatch old = new ColorSwatch();
            old.Name = "old";
            library.Add(new ColorSwatch());
            library.Add(old);
            ColorSwatch big = new ColorSwatch();
            big.Name = "big";
            for (int i = 0; i < ColorParameter.MaxPatchCount + 4; i++)
            {
                big.Add(new ColorCell(Color.FromArgb(i % 256, 0, 0)));
            }
            using (ColorTreeView tree = new ColorTreeView())
            {
                tree.ColorLibrary = library;
                tree.ImportColorSwatch(old, big);
                Assert.Equal(3, library.Count);
                Assert.Equal(ColorParameter.MaxPatchCount, library[1].Count);
                Assert.Equal(4, library[2].Count);
                Assert.Equal(Color.FromArgb(ColorParameter.MaxPatchCount % 256, 0, 0), library[2].ColorCells[0].Color);
                Assert.Equal(3, tree.Nodes.Count);
            }
        }

        [Fact]
        public void SortingAPaletteSetsNearColoursSideBySide()
        {
            ColorSwatch swatch = new ColorSwatch();
            swatch.Add(new ColorCell(Color.FromArgb(250, 0, 0), "red"));
            swatch.Add(new ColorCell(Color.FromArgb(0, 0, 250), "blue"));
            swatch.Add(new ColorCell(Color.FromArgb(255, 20, 20), "near red"));
            swatch.Add(new ColorCell(Color.FromArgb(10, 10, 240), "near blue"));
            using (ColorPalette palette = new ColorPalette())
            {
                palette.ColorSwatch = swatch;
                palette.SortPatch();
            }
            List<string> order = swatch.ColorCells.ConvertAll(c => c.Tags);
            Assert.Equal(new[] { "red", "near red", "near blue", "blue" }, order);
        }

        [Fact]
        public void ColoursCompareGraysFirstThenByHue()
        {
            List<Color> colors = new List<Color> { Color.FromArgb(0, 0, 255), Color.FromArgb(0, 200, 0), Color.FromArgb(128, 128, 128), Color.FromArgb(255, 0, 0) };
            colors.Sort(new ColorComparer());
            Assert.Equal(new[] { Color.FromArgb(128, 128, 128), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 200, 0), Color.FromArgb(0, 0, 255) }, colors);
            // one hue: the paler colour is the smaller, whichever side it is on
            ColorComparer comparer = new ColorComparer();
            Assert.True(comparer.Compare(Color.FromArgb(255, 128, 128), Color.FromArgb(255, 0, 0)) < 0);
            Assert.True(comparer.Compare(Color.FromArgb(255, 0, 0), Color.FromArgb(255, 128, 128)) > 0);
        }

        [Fact]
        public void HexTextSetsTheColourAndKeepsAlphaWhenAlphaIsOff()
        {
            using (HexColorTextBox hex = new HexColorTextBox())
            {
                int changes = 0;
                hex.ColorChanged += (s, e) => changes++;
                hex.ShowTextBox();
                System.Windows.Forms.TextBox editor = (System.Windows.Forms.TextBox)hex.Controls[0];
                editor.Text = "80FF0000";
                Assert.Equal(Color.FromArgb(0x80, 255, 0, 0), hex.Color);
                editor.Text = "nothex";
                Assert.Equal(Color.FromArgb(0x80, 255, 0, 0), hex.Color);
                Assert.Equal(1, changes);

                hex.Color = Color.FromArgb(200, 1, 2, 3);
                hex.AlphaEnabled = false;
                hex.ShowTextBox();
                editor.Text = "00FF00";
                Assert.Equal(Color.FromArgb(200, 0, 255, 0), hex.Color);
            }
        }

        [Fact]
        public void ASearchBoxHidesItsPlaceholderOnceTextIsSet()
        {
            using (Form form = new Form())
            {
                ToolStrip strip = new ToolStrip();
                ToolStripIconTextBox search = new ToolStripIconTextBox();
                strip.Items.Add(search);
                form.Controls.Add(strip);
                form.Show();
                search.WatermarkText = "Search";
                Label placeholder = (Label)BehindTheLicence.Get(search, "m_watermarkLabel");
                Assert.True(placeholder.Visible);
                search.Text = "roads";
                Assert.False(placeholder.Visible);
            }
        }

        [Fact]
        public void AMapGoesOnWorkingOnceItsNavigationIsDisposed()
        {
            using (MapControl mapControl = new MapControl())
            {
                mapControl.Size = new Size(300, 300);
                MapNavigationControl navigation = new MapNavigationControl(mapControl);
                navigation.Dispose();
                mapControl.Action = SuperMap.UI.Action.ZoomIn;
                Assert.Empty(mapControl.Controls);
            }
        }

        [Fact]
        public void NumberBoxRefusesBadTextAndFlagsOutOfRange()
        {
            using (NumericOnlyTextBox box = new NumericOnlyTextBox())
            {
                box.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
                box.MinInt32Value = 0;
                box.MaxInt32Value = 100;
                box.Text = "42";
                box.Text = "4x2";
                Assert.Equal("42", box.Text);
                box.Text = "150";
                Assert.Equal(NumericOnlyTextBox.ErrorType.ET_GREAT_THAN_MAX, box.CurrentErrorType);
                Assert.Equal(100, box.IntValue);
                box.Text = "-3";
                Assert.Equal(NumericOnlyTextBox.ErrorType.ET_LESS_THAN_MIN, box.CurrentErrorType);

                box.NumbericType = NumericOnlyTextBox.NumericType.NT_DOUBLE;
                box.DecimalDigits = 2;
                box.MaxDoubleValue = 10;
                box.Text = "1.234";
                Assert.Equal(NumericOnlyTextBox.ErrorType.ET_DECIMAL_DIGITS_OVERFLOW, box.CurrentErrorType);
            }
        }

        [Fact]
        public void UpDownKeepsItsValueWithinLimits()
        {
            using (IntegerUpDownControl upDown = new IntegerUpDownControl())
            {
                int changes = 0;
                upDown.ValueChanged += (s, e) => changes++;
                upDown.Initialize(5, 10, 7);
                Assert.Equal(0, changes);
                upDown.Value = 20;
                Assert.Equal(10, upDown.Value);
                upDown.Value = -1;
                Assert.Equal(5, upDown.Value);
                Assert.True(changes > 0);
            }
        }

        [Fact]
        public void SnapSettingsComeBackFromTheDialogAsSet()
        {
            SnapSetting setting = new SnapSetting();
            setting[SnapMode.POINT_ON_MIDPOINT] = true;
            setting[SnapMode.LINE_WITH_PARALLEL] = true;
            setting.Tolerance = 5;
            setting.FixedAngle = 30;
            setting.MaxSnappedCount = 7;
            setting.IsSnappedLineBroken = true;
            using (MapSnapSettingForm form = new MapSnapSettingForm())
            {
                form.SnapSetting = setting;
                MapSnapSettingControl control = (MapSnapSettingControl)form.Controls["panel1"].Controls[0];
                control.PrepareMapSnapSettingResult();
            }
            Assert.True(setting[SnapMode.POINT_ON_MIDPOINT]);
            Assert.True(setting[SnapMode.LINE_WITH_PARALLEL]);
            Assert.False(setting[SnapMode.POINT_ON_ENDPOINT]);
            Assert.Equal(5, setting.Tolerance);
            Assert.Equal(30, setting.FixedAngle);
            // the dialog holds the count of snapped objects to its least, 20
            Assert.Equal(20, setting.MaxSnappedCount);
            Assert.True(setting.IsSnappedLineBroken);
        }

        [Fact]
        public void SolidPatternEditorMovesAndRemovesItsSubLines()
        {
            using (Form form = new Form())
            {
                SolidPatternEditor editor = new SolidPatternEditor();
                form.Controls.Add(editor);
                editor.Add(new int[] { 8, 4 }, true);
                editor.Add(new int[] { 2, 2, 6, 2 }, false);
                editor.Add(new int[] { 4, 4 }, true);
                editor.MovedToTop(2);
                Assert.Equal(new[] { "4,4", "8,4", "2,2,6,2" }, Patterns(editor));
                int selected = -1;
                editor.ItemSelectedChanged += (s, e) => selected = e.Index;
                editor.Remove(2);
                Assert.Equal(1, selected);
                Assert.Equal(new[] { "4,4", "8,4" }, Patterns(editor));
            }
        }

        [Fact]
        public void AFileDialogHookGetsTheWholeNotifyPointer()
        {
            long seen = 0;
            OfnHookProc hook = (hWnd, msg, wParam, lParam) => { seen = (long)lParam; return System.IntPtr.Zero; };
            // The dialog calls the hook through its native pointer, lParam holding the notify struct's address.
            System.Type[] native = { typeof(System.IntPtr), typeof(uint), typeof(System.UIntPtr), typeof(System.IntPtr) };
            DynamicMethod call = new DynamicMethod("call", typeof(System.IntPtr), new[] { typeof(System.IntPtr), native[0], native[1], native[2], native[3] }, typeof(UiTests).Module);
            ILGenerator il = call.GetILGenerator();
            for (short i = 1; i <= 4; i++) il.Emit(OpCodes.Ldarg, i);
            il.Emit(OpCodes.Ldarg_0);
            il.EmitCalli(OpCodes.Calli, CallingConvention.Winapi, typeof(System.IntPtr), native);
            il.Emit(OpCodes.Ret);
            call.Invoke(null, new object[] { Marshal.GetFunctionPointerForDelegate(hook), System.IntPtr.Zero, 0x4Eu, System.UIntPtr.Zero, new System.IntPtr(0x7F1234567890) });
            Assert.Equal(0x7F1234567890, seen);
            System.GC.KeepAlive(hook);
        }

        private static string[] Patterns(Control editor)
        {
            List<SolidPatternItem> items = new List<SolidPatternItem>();
            Collect(editor, items);
            items.Sort((a, b) => a.Top.CompareTo(b.Top));
            return items.ConvertAll(item => string.Join(",", item.GetSolidPattern())).ToArray();
        }

        private static void Collect(Control parent, List<SolidPatternItem> items)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is SolidPatternItem) items.Add((SolidPatternItem)control);
                else Collect(control, items);
            }
        }
    }
}
