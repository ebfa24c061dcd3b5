/*
 * Shows each Line3DBaseType member as an item of a drop-down list and draws it by hand: a frame, a
 * preview square and a localized caption. When the mouse selection changes, it puts the same
 * localized caption into the event message. The item index is cast straight to Line3DBaseType, so
 * item i stands for enum value i. This holds only while the enum values run 0, 1, 2 … in
 * declaration order.
 */
namespace SuperMap.UI {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using SuperMap.UI.Properties;

    /// <summary>
    /// 折线三维基元类型选择下拉列表
    /// </summary>
    internal class Line3DBaseComboBox : DropExComboBox {
        public Line3DBaseComboBox() {
            // Enum.GetNames returns names ordered by value, so each item's list index lines up
            // with the value cast back at 35 and 61.
            foreach (string name in Enum.GetNames(typeof(Line3DBaseType))) {
                Items.Add(name);
            }

            // Fixed-height owner draw routes every item through Line3DBaseComboBox_DrawItem, and
            // DropDownList makes the text read-only.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawItem += new DrawItemEventHandler(Line3DBaseComboBox_DrawItem);
            this.MouseSelectChanged += new MouseSelectChangedHandler(Line3DBaseComboBox_MouseSelectChanged);
        }

        /// <summary>
        /// Maps Section and Model to their resource strings; any other value yields an empty
        /// string.
        /// </summary>
        public static string GetLine3DBaseTypeName(Line3DBaseType type) {
            string name = string.Empty;
            if (type == Line3DBaseType.Section) {
                name = StringResources.String_Line3DBaseType_Section;
            } else if (type == Line3DBaseType.Model) {
                name = StringResources.String_Line3DBaseType_Model;
            }

            return name;
        }

        void Line3DBaseComboBox_MouseSelectChanged(object sender, MouseSelectChangedEventArgs args) {
            // The hovered index is taken as the enum value itself, so the message names the type
            // under the mouse.
            Line3DBaseType type = (Line3DBaseType)args.Index;
            args.Message = GetLine3DBaseTypeName(type);
        }

        void Line3DBaseComboBox_DrawItem(object sender, DrawItemEventArgs e) {
            // Index is -1 when there is no item to paint, for example when nothing is selected,
            // and the cast below needs a real index.
            if (sender == null || e.Index < 0) {
                return;
            }

            Graphics g = e.Graphics; {
                using (SolidBrush brush = new SolidBrush(e.BackColor)) {
                    if ((e.State & DrawItemState.Selected) != 0) {
                        // Selected items get a fixed blue background in place of the system back
                        // colour.
                        brush.Color = Color.FromArgb(49, 106, 197);
                    }
                    Rectangle rect = e.Bounds;
                    g.FillRectangle(brush, rect);

                    // Insets the frame by one pixel and trims 3 so its right and bottom edges stay
                    // inside the bounds. For bounds (0,0,100,20) this gives (1,1,97,17).
                    rect.Offset(1, 1);
                    rect.Width -= 3;
                    rect.Height -= 3;
                    g.DrawRectangle(Pens.Black, rect);

                    // Moves inside the frame; from (1,1,97,17) the drawing area becomes
                    // (2,2,96,16).
                    rect.Offset(1, 1);
                    rect.Width -= 1;
                    rect.Height -= 1;

                    Line3DBaseType type = (Line3DBaseType)e.Index;
                    Point point = rect.Location;
                    int height = rect.Height;
                    // Splits the area into a square preview of side height on the left and a
                    // caption box on the right. With (2,2,96,16) this is a 16×16 square at (2,2)
                    // and text at x 18, 80 wide.
                    SymbolLine3DModel.DrawLine3DBaseWithName(g, new Rectangle(point,
                        new Size(height, height)), new Rectangle(point.X + height, point.Y, rect.Width - height, height),
                        type, GetLine3DBaseTypeName(type));
                    brush.Color = e.ForeColor;
                }
            }
        }
    }
}
