using System.Drawing;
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
            ColorDropDown.CurrentSwatch = swatch;
            using (ColorButton button = new ColorButton())
            using (ColorDropDown dropDown = new ColorDropDown(button))
            {
                int changed = 0;
                dropDown.ColorChanged += (s, e) => changed++;
                dropDown.ColorPallate.SelectedColorPatch = (ColorPatch)dropDown.ColorPallate.Controls[1];
                Assert.Equal(Color.FromArgb(0, 128, 255).ToArgb(), dropDown.Color.ToArgb());
                Assert.Equal(1, changed);
                Assert.Equal(dropDown.Color.ToArgb(), ColorDropDown.RecentColor.ColorCells[0].Color.ToArgb());
                int recent = ColorDropDown.RecentColor.Count;
                // the same colour again neither fires nor grows the recent colours
                dropDown.ColorPallate.SelectedColorPatch = null;
                dropDown.ColorPallate.SelectedColorPatch = (ColorPatch)dropDown.ColorPallate.Controls[1];
                Assert.Equal(1, changed);
                Assert.Equal(recent, ColorDropDown.RecentColor.Count);
            }
        }
    }
}
