/*
 * Edits a SnapSetting through a two-tab control: a checkbox list with one row per snap mode, and
 * boxes for tolerance, fixed angle, fixed length, maximum snapped count, minimum snapped length
 * and the line-broken flag. Assigning MapSnapSetting copies the setting's values into the
 * controls. The setting itself is changed only when PrepareMapSnapSettingResult is called, so
 * checking rows, pressing the three buttons or typing values has no effect on it before then. Each
 * list row carries its SnapMode in Tag, and both directions of the copy go through that Tag. A
 * picture box previews the tolerance as a red circle whose radius in pixels equals the tolerance
 * value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Drawing = System.Drawing;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    ///地图捕捉设置
    /// </summary>
    internal partial class MapSnapSettingControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fixed defaults built once in the constructor and used only by the default button; they
        /// are never written back into m_snapSetting.
        /// </summary>
        private SnapSetting m_DefaultSnapSetting;
        /// <summary>
        /// Null until MapSnapSetting is assigned. PrepareMapSnapSettingResult reads it without a
        /// null check, so calling that first throws; the exception is caught and passed to
        /// TraceMessage.Show.
        /// </summary>
        private SnapSetting m_snapSetting;
        /// <summary>
        ///捕捉设置
        /// </summary>
        public SnapSetting MapSnapSetting
        {
            get
            {
                return this.m_snapSetting;
            }
            set
            {
                // A null value is ignored, so the earlier setting and the current control values
                // stay as they are.
                if (value != null)
                {
                    this.m_snapSetting = value;
                    // Row check states are loaded before the parameter boxes. Both steps read from
                    // the new setting and do not write to it.
                    this.SetDefaultListViewItemCheckSate(this.m_snapSetting);
                    this.InitializeSnapParameter();
                }
            }
        }

        /// <summary>
        /// Preview radius in pixels. It starts at 3 so the circle can be drawn before any setting
        /// is assigned, and it is later replaced by the setting's Tolerance or by valid typed
        /// values.
        /// </summary>
        private int m_radius = 3;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public MapSnapSettingControl()
        {
            // Must run first, because the handlers added below attach to text boxes that
            // InitializeComponent creates. The tolerance box's TextChanged handler is attached
            // there.
            this.InitializeComponent();
            this.m_numericTextBoxTolerance.LostFocus += new System.EventHandler(this.m_numericTextBoxTolerance_LostFocus);
            this.m_numericTextBoxFixedAngle.LostFocus += new System.EventHandler(this.m_numericTextBoxFixedAngle_LostFocus);
            m_numericTextBoxFixedLength.LostFocus += new System.EventHandler(m_numericTextBoxFixedLength_LostFocus); ;
            m_numericTextBoxMaxSnappedCount.LostFocus += new System.EventHandler(m_numericTextBoxMaxSnappedCount_LostFocus);
            m_numericTextBoxMinSnappedLength.LostFocus += new System.EventHandler(m_numericTextBoxMinSnappedLength_LostFocus);
            // The image list is filled before the list view is built. Each row refers to its icon
            // by position, so rows 0 to 11 use images 0 to 11.
            this.InitializeDefaultSnapModeState();
            this.InitializeSnapTypeImageList();
            this.InitializeSnapTypeListView();
        }

        private void InitializeDefaultSnapModeState()
        {
            try
            {
                // Ten modes are on by default; midpoint and line intersection are off.
                this.m_DefaultSnapSetting = new SuperMap.UI.SnapSetting();
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.POINT_ON_ENDPOINT] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.POINT_ON_EXTENSION] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.POINT_ON_LINE] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.POINT_ON_MIDPOINT] = false;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.POINT_ON_POINT] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.POINT_WITH_HORIZONTAL_OR_VERTICAL] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.LINE_WITH_FIXEDANGLE] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.LINE_WITH_FIXEDLENGTH] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.LINE_WITH_HORIZONTAL_OR_VERTICAL] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.LINE_WITH_INTERSECTION] = false;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.LINE_WITH_PARALLEL] = true;
                this.m_DefaultSnapSetting[SuperMap.UI.SnapMode.LINE_WITH_PERPENDICULAR] = true;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        private void InitializeSnapTypeImageList()
        {
            // The order of these images must match the image indices given to the rows in
            // InitializeSnapTypeListView. Inserting or reordering an image here shifts the icon
            // shown on every later row.
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_PointOnEndpoint);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_PointWithHorizontalOrVertical);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_PointOnLine);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_PointOnMidpoint);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_PointOnPoint);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_PointOnExtension);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_LineWithPerpendicular);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_LineWithParallel);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_LineWithHorizontalOrVertical);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_LineWithIntersection);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_LineWithFixedLength);
            this.m_imageListSnapType.Images.Add(ControlsResources.Image_SnapMode_LineWithFixedAngle);
        }

        private void InitializeSnapTypeListView()
        {
            try
            {
                this.m_listViewSnapType.SmallImageList = this.m_imageListSnapType;
                this.m_listViewSnapType.LargeImageList = this.m_imageListSnapType;

                // Three columns: the first holds only the checkbox and icon, because every row's
                // text is empty; the second shows point or line; the third shows the description.
                this.m_listViewSnapType.Columns.Add(StringResources.String_DataType, 60, System.Windows.Forms.HorizontalAlignment.Left);
                this.m_listViewSnapType.Columns.Add(StringResources.String_Object, 60, System.Windows.Forms.HorizontalAlignment.Left);
                this.m_listViewSnapType.Columns.Add(StringResources.String_DescriptionInfo, 280, System.Windows.Forms.HorizontalAlignment.Left);
                this.m_listViewSnapType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;

                // The second constructor argument is the image index. Tag stores the SnapMode,
                // which SetDefaultListViewItemCheckSate and PrepareMapSnapSettingResult cast back
                // to SnapMode. A new row therefore needs a SnapMode Tag, or that cast throws.
                System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("", 0);
                listViewItem1.Tag = SuperMap.UI.SnapMode.POINT_ON_ENDPOINT;
                listViewItem1.SubItems.Add(StringResources.String_SnapGeometryType_Point);
                listViewItem1.SubItems.Add(StringResources.String_SnapPointOnEndpoint);
                this.m_listViewSnapType.Items.Add(listViewItem1);

                System.Windows.Forms.ListViewItem listViewItem2 = new ListViewItem("", 1);
                listViewItem2.Tag = SuperMap.UI.SnapMode.POINT_WITH_HORIZONTAL_OR_VERTICAL;
                listViewItem2.SubItems.Add(StringResources.String_SnapGeometryType_Point);
                listViewItem2.SubItems.Add(StringResources.String_SnapPointWithHorizontalOrVertical);
                this.m_listViewSnapType.Items.Add(listViewItem2);

                System.Windows.Forms.ListViewItem listViewItem3 = new ListViewItem("", 2);
                listViewItem3.Tag = SuperMap.UI.SnapMode.POINT_ON_LINE;
                listViewItem3.SubItems.Add(StringResources.String_SnapGeometryType_Point);
                listViewItem3.SubItems.Add(StringResources.String_SnapPointOnLine);
                this.m_listViewSnapType.Items.Add(listViewItem3);

                System.Windows.Forms.ListViewItem listViewItem4 = new ListViewItem("", 3);
                listViewItem4.Tag = SuperMap.UI.SnapMode.POINT_ON_MIDPOINT;
                listViewItem4.SubItems.Add(StringResources.String_SnapGeometryType_Point);
                listViewItem4.SubItems.Add(StringResources.String_SnapPointOnMidpoint);
                this.m_listViewSnapType.Items.Add(listViewItem4);

                System.Windows.Forms.ListViewItem listViewItem5 = new ListViewItem("", 4);
                listViewItem5.Tag = SuperMap.UI.SnapMode.POINT_ON_POINT;
                listViewItem5.SubItems.Add(StringResources.String_SnapGeometryType_Point);
                listViewItem5.SubItems.Add(StringResources.String_SnapPointOnPoint);
                this.m_listViewSnapType.Items.Add(listViewItem5);

                System.Windows.Forms.ListViewItem listViewItem6 = new ListViewItem("", 5);
                listViewItem6.Tag = SuperMap.UI.SnapMode.POINT_ON_EXTENSION;
                listViewItem6.SubItems.Add(StringResources.String_SnapGeometryType_Point);
                listViewItem6.SubItems.Add(StringResources.String_SnapPointOnExtension);
                this.m_listViewSnapType.Items.Add(listViewItem6);

                // Rows 7 to 12 are line modes; rows 1 to 6 above are point modes.
                System.Windows.Forms.ListViewItem listViewItem7 = new ListViewItem("", 6);
                listViewItem7.Tag = SuperMap.UI.SnapMode.LINE_WITH_PERPENDICULAR;
                listViewItem7.SubItems.Add(StringResources.String_SnapGeometryType_Line);
                listViewItem7.SubItems.Add(StringResources.String_SnapLineWithPerpendicular);
                this.m_listViewSnapType.Items.Add(listViewItem7);

                System.Windows.Forms.ListViewItem listViewItem8 = new ListViewItem("", 7);
                listViewItem8.Tag = SuperMap.UI.SnapMode.LINE_WITH_PARALLEL;
                listViewItem8.SubItems.Add(StringResources.String_SnapGeometryType_Line);
                listViewItem8.SubItems.Add(StringResources.String_SnapLineWithParallel);
                this.m_listViewSnapType.Items.Add(listViewItem8);

                System.Windows.Forms.ListViewItem listViewItem9 = new ListViewItem("", 8);
                listViewItem9.Tag = SuperMap.UI.SnapMode.LINE_WITH_HORIZONTAL_OR_VERTICAL;
                listViewItem9.SubItems.Add(StringResources.String_SnapGeometryType_Line);
                listViewItem9.SubItems.Add(StringResources.String_SnapLineWithHorizontalOrVertical);
                this.m_listViewSnapType.Items.Add(listViewItem9);

                System.Windows.Forms.ListViewItem listViewItem10 = new ListViewItem("", 9);
                listViewItem10.Tag = SuperMap.UI.SnapMode.LINE_WITH_INTERSECTION;
                listViewItem10.SubItems.Add(StringResources.String_SnapGeometryType_Line);
                listViewItem10.SubItems.Add(StringResources.String_SnapLineWithIntersection);
                this.m_listViewSnapType.Items.Add(listViewItem10);

                System.Windows.Forms.ListViewItem listViewItem11 = new ListViewItem("", 10);
                listViewItem11.Tag = SuperMap.UI.SnapMode.LINE_WITH_FIXEDLENGTH;
                listViewItem11.SubItems.Add(StringResources.String_SnapGeometryType_Line);
                listViewItem11.SubItems.Add(StringResources.String_SnapLineWithFixedLength);
                this.m_listViewSnapType.Items.Add(listViewItem11);

                System.Windows.Forms.ListViewItem listViewItem12 = new ListViewItem("", 11);
                listViewItem12.Tag = SuperMap.UI.SnapMode.LINE_WITH_FIXEDANGLE;
                listViewItem12.SubItems.Add(StringResources.String_SnapGeometryType_Line);
                listViewItem12.SubItems.Add(StringResources.String_SnapLineWithFixedAngle);
                this.m_listViewSnapType.Items.Add(listViewItem12);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        private void m_buttonAllUsed_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This changes only the check marks. The setting is updated when
                // PrepareMapSnapSettingResult runs.
                for (int walk = 0; walk < this.m_listViewSnapType.Items.Count; walk++)
                {
                    this.m_listViewSnapType.Items[walk].Checked = true;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        private void m_buttonAllUnUsed_Click(object sender, System.EventArgs e)
        {
            try
            {
                for (int walk = 0; walk < this.m_listViewSnapType.Items.Count; walk++)
                {
                    this.m_listViewSnapType.Items[walk].Checked = false;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        private void m_buttonDefault_Click(object sender, System.EventArgs e)
        {
            // Restores only the check marks from the defaults. The tolerance and other parameter
            // boxes keep their current values.
            this.SetDefaultListViewItemCheckSate(this.m_DefaultSnapSetting);
        }

        /// <summary>
        /// For each row, reads the setting's flag for the SnapMode stored in the row's Tag and
        /// copies it to the checkbox. Used both for an assigned setting and for the defaults.
        /// </summary>
        private void SetDefaultListViewItemCheckSate(SnapSetting snapsetting)
        {
            try
            {
                System.Windows.Forms.ListViewItem listViewItem = null;
                for (int walk = 0; walk < this.m_listViewSnapType.Items.Count; walk++)
                {
                    listViewItem = this.m_listViewSnapType.Items[walk];
                    listViewItem.Checked = snapsetting[(SuperMap.UI.SnapMode)listViewItem.Tag];
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        /// <summary>
        /// 根据传进来的捕捉设置初始化容差，固定角度，最小捕捉长度，固定长度，捕捉折线，最大捕捉
        /// </summary>
        private void InitializeSnapParameter()
        {
            try
            {
                // The preview radius is set here as well as in the box, so the circle reflects the
                // loaded tolerance. For example, a Tolerance of 5 gives a circle 10 pixels wide.
                this.m_radius = this.m_snapSetting.Tolerance;
                this.m_numericTextBoxTolerance.IntValue = this.m_snapSetting.Tolerance;
                this.m_numericTextBoxFixedAngle.DoubleValue = this.m_snapSetting.FixedAngle;
                this.m_numericTextBoxFixedLength.DoubleValue = this.m_snapSetting.FixedLength;
                this.m_numericTextBoxMaxSnappedCount.IntValue = this.m_snapSetting.MaxSnappedCount;
                this.m_numericTextBoxMinSnappedLength.IntValue = this.m_snapSetting.MinSnappedLength;
                this.m_checkBoxLineBroken.Checked = this.m_snapSetting.IsSnappedLineBroken;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }
        /// <summary>
        /// 根据控件的值设置捕捉设置，准备地图捕捉设置结果
        /// </summary> 
        public void PrepareMapSnapSettingResult()
        {
            try
            {
                //1.多选框参数设置
                System.Windows.Forms.ListViewItem listViewItem = null;
                // The reverse of SetDefaultListViewItemCheckSate: each row's check state is
                // written to the flag for its Tag's SnapMode.
                for (int walk = 0; walk < this.m_listViewSnapType.Items.Count; walk++)
                {
                    listViewItem = this.m_listViewSnapType.Items[walk];
                    this.m_snapSetting[(SuperMap.UI.SnapMode)listViewItem.Tag] = listViewItem.Checked;
                }
                //2.容差，固定角度，捕捉最小折线，固定长度，最大捕捉个数，捕捉折线
                this.m_snapSetting.Tolerance = this.m_numericTextBoxTolerance.IntValue;
                this.m_snapSetting.FixedAngle = this.m_numericTextBoxFixedAngle.DoubleValue;
                this.m_snapSetting.MinSnappedLength = this.m_numericTextBoxMinSnappedLength.IntValue;
                this.m_snapSetting.FixedLength = this.m_numericTextBoxFixedLength.DoubleValue;
                this.m_snapSetting.MaxSnappedCount = this.m_numericTextBoxMaxSnappedCount.IntValue;
                this.m_snapSetting.IsSnappedLineBroken = this.m_checkBoxLineBroken.Checked;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        private void m_pictureBoxAction_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
           try
           { 
                // The rectangle side is twice m_radius, so the drawn radius in pixels equals the
                // tolerance.
                int radiusValue = this.m_radius * 2;
                Drawing.Rectangle rectangle = e.ClipRectangle;
                
                Drawing.Point pictureBoxBitmapCenter = new Drawing.Point();
                // Addition binds tighter than the shift, so this is the integer midpoint of Top
                // and Bottom, moved up 8 pixels. With a clip of 0 to 96 on each axis, the centre
                // is (48 - 5, 48 - 8) = (43, 40).
                pictureBoxBitmapCenter.Y = rectangle.Bottom + rectangle.Top >> 1;
                pictureBoxBitmapCenter.Y -= 8;
                pictureBoxBitmapCenter.X = rectangle.Left + rectangle.Right >> 1;
                pictureBoxBitmapCenter.X -= 5;
                
                Drawing.Rectangle circleRectangle = new Drawing.Rectangle();
                // Moves back half the side from the centre. With m_radius 3, the side is 6 and the
                // circle's box is at (40, 37), 6 by 6.
                circleRectangle.Y = pictureBoxBitmapCenter.Y - (radiusValue >> 1);
                circleRectangle.X = pictureBoxBitmapCenter.X - (radiusValue >> 1);
                circleRectangle.Width = radiusValue;
                circleRectangle.Height = radiusValue;

                e.Graphics.DrawEllipse(new Drawing.Pen(Drawing.Color.Red), circleRectangle);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        private void m_numericTextBoxTolerance_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Text that is not an integer, such as an empty box during editing, makes this
                // throw. The catch then sends the exception to TraceMessage.Show, and the radius
                // stays unchanged.
                int walk= Convert.ToInt32(this.m_numericTextBoxTolerance.Text);
                // Uses the designer range of 1 to 12. A value of 20 parses but is outside the
                // range, so the preview keeps its last valid circle.
                if (walk <= this.m_numericTextBoxTolerance.MaxInt32Value && walk >= this.m_numericTextBoxTolerance.MinInt32Value)
                {
                    this.m_radius = walk;
                    // Invalidate queues a repaint, which redraws the circle through
                    // m_pictureBoxAction_Paint with the new radius.
                    this.m_pictureBoxAction.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex); 
            }
        }

        private void m_numericTextBoxTolerance_LostFocus(object sender, System.EventArgs e)
        {
            // When focus leaves the box, the typed text is replaced with the box's IntValue
            // written as text. For the tolerance box, this also fires TextChanged again with that
            // value.
            this.m_numericTextBoxTolerance.Text = this.m_numericTextBoxTolerance.IntValue.ToString();
        }

        private void m_numericTextBoxMinSnappedLength_LostFocus(object sender, System.EventArgs e)
        {
            this.m_numericTextBoxMinSnappedLength.Text = this.m_numericTextBoxMinSnappedLength.IntValue.ToString();
        }

        private void m_numericTextBoxMaxSnappedCount_LostFocus(object sender, System.EventArgs e)
        {
            this.m_numericTextBoxMaxSnappedCount.Text = this.m_numericTextBoxMaxSnappedCount.IntValue.ToString();
        }

        private void m_numericTextBoxFixedLength_LostFocus(object sender, System.EventArgs e)
        {
            // Unlike the integer boxes, the fixed length and fixed angle boxes are rewritten from
            // DoubleValue, so the text uses double formatting for the current culture.
            this.m_numericTextBoxFixedLength.Text = this.m_numericTextBoxFixedLength.DoubleValue.ToString();
        }

        private void m_numericTextBoxFixedAngle_LostFocus(object sender, System.EventArgs e)
        {
            this.m_numericTextBoxFixedAngle.Text = this.m_numericTextBoxFixedAngle.DoubleValue.ToString();
        }
    }
}
