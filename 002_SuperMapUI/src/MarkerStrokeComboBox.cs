/*
 * Drop-down list that offers each StrokeType name, drawing every item as a stroke preview image
 * and describing it with a localized name. The constructor builds the name table, then adds one
 * item per enum name, and switches to fixed-height owner drawing with a non-editable list. The
 * hover-message and draw handlers both cast an item's index straight to StrokeType, so item order
 * and enum values must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI.Properties;
using SuperMap.Data;
using System.Drawing;

namespace SuperMap.UI
{
    internal class MarkerStrokeComboBox : DropExComboBox
    {

        public MarkerStrokeComboBox()
        {
            // The table must exist before InitializeNameDictionary writes into it.
            m_dicTypeName = new Dictionary<StrokeType, string>();
            InitializeNameDictionary();
            string[] strokes = Enum.GetNames(typeof(StrokeType));
            foreach (string item in strokes)
            {
                this.Items.Add(item);

            }
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HandleDestroyed += new EventHandler(MarkerStrokeComboBox_HandleDestroyed);
            this.DrawItem += new DrawItemEventHandler(MarkerStrokeComboBox_DrawItem);
            MouseSelectChanged += new MouseSelectChangedHandler(MarkerStrokeComboBox_MouseSelectChanged);
        }

        /// <summary>
        /// 记号类型与名称映射表
        /// </summary>
        private Dictionary<StrokeType, string> m_dicTypeName;

        /// <summary>
        /// 根据记号类型返回名称
        /// </summary>
        /// <param name="strokeType"></param>
        /// <returns></returns>
        public string GetStrokeTypeName(StrokeType strokeType)
        {
            // Fallback for a type with no table entry: the unknown and stroke resource strings
            // joined together.
            string strTypeName = StringResources.String_Unknow + StringResources.String_Stroke;
            if (m_dicTypeName.ContainsKey(strokeType))
            {
                strTypeName = m_dicTypeName[strokeType];
            }
            return strTypeName;
        }

        private void MarkerStrokeComboBox_MouseSelectChanged(object sender, MouseSelectChangedEventArgs args)
        {
            // The item index is taken as the enum value; for example index 0 gives the StrokeType
            // member whose value is 0.
            StrokeType stroketype = (StrokeType)args.Index;
            args.Message = GetStrokeTypeName(stroketype);
        }


        private void MarkerStrokeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // WinForms raises DrawItem with Index -1 when there is no item to draw, which would
            // not map to a stroke type.
            if (sender == null || e.Index < 0)
            {
                return;
            }
            Graphics speedGraphics = e.Graphics;
            using (SolidBrush brush = new SolidBrush(e.BackColor))
            {

                // Selected items get a fixed blue background instead of e.BackColor.
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    brush.Color = Color.FromArgb(49, 106, 197);
                }
                Rectangle rect = e.Bounds;
                speedGraphics.FillRectangle(brush, rect);
                // Insets the frame and image from the item bounds; for bounds (0,0,100,20) the
                // frame is drawn at (1,1) size 97×17 and the image at (2,2) size 96×16.
                rect.Offset(1, 1);
                rect.Width -= 3;
                rect.Height -= 3;
                speedGraphics.DrawRectangle(Pens.Black, rect);
                rect.Offset(1, 1);
                rect.Width -= 1;
                rect.Height -= 1;
                // The preview image is produced at the inner rectangle's size and drawn into that
                // same rectangle.
                speedGraphics.DrawImage(SymbolMarkerModel.DrawMarkerStroke((StrokeType)e.Index, rect), rect);
                brush.Color = e.ForeColor;
            }
        }

        private void MarkerStrokeComboBox_HandleDestroyed(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 初始化映射表
        /// </summary>
        private void InitializeNameDictionary()
        {
            // Thirteen types get names; the indexer overwrites on a repeated key instead of
            // throwing, and types not listed here fall back to the default name.
            m_dicTypeName[StrokeType.Point] = StringResources.String_StrokeType_Point;
            m_dicTypeName[StrokeType.Polyline] = StringResources.String_StrokeType_Polyline;
            m_dicTypeName[StrokeType.Arc] = StringResources.String_StrokeType_Arc;
            m_dicTypeName[StrokeType.Polygone] = StringResources.String_StrokeType_Polygone;
            m_dicTypeName[StrokeType.Ellipse] = StringResources.String_StrokeType_Ellipse;
            m_dicTypeName[StrokeType.Rectangle] = StringResources.String_StrokeType_Rectangle;
            m_dicTypeName[StrokeType.RoundRectangle] = StringResources.String_StrokeType_RoundRectangle;
            m_dicTypeName[StrokeType.Text] = StringResources.String_StrokeType_Text;
            m_dicTypeName[StrokeType.Pie] = StringResources.String_StrokeType_Pie;
            m_dicTypeName[StrokeType.Chord] = StringResources.String_StrokeType_Chord;
            m_dicTypeName[StrokeType.Bitmap] = StringResources.String_StrokeType_Bitmap;
            m_dicTypeName[StrokeType.Icon] = StringResources.String_StrokeType_Icon;
            m_dicTypeName[StrokeType.Compound] = StringResources.String_StrokeType_Compound;
        }
    }
}
