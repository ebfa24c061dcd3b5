using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using Xunit;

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
    }
}
