/*
 * A WinForms user control for editing the end and middle decorations of a SymbolLine. The user
 * clicks one of five position items (head, tail, middle point, segment center, polyline center).
 * That loads the line's decoration for that position into the shape combo and the angle, width and
 * height spinners. Each edit writes the decoration back with SetDecoration and raises
 * PropertyChanged. m_resetting silences the change handlers while values are loaded, and m_rate
 * links width and height when the ratio check box is ticked.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.UI.Properties;

    internal class SymbolLineDecorationControl : UserControl
    {
        /// <summary>
        /// Preview line used only to paint combo items, created on first use by
        /// SymbolLineForTypeDisplay.
        /// </summary>
        private SymbolLine _symbolLineForTypeDisplay;
        /// <summary>
        /// Set false while the height handler pushes a value into the width spinner, so the width
        /// handler does not recompute height in return.
        /// </summary>
        private bool _keepingScale = true;
        /// <summary>
        /// The line being edited; every change is written into it with SetDecoration.
        /// </summary>
        private SymbolLine m_symbolLine;
        /// <summary>
        /// Working decoration for the selected position; null until a position item is clicked.
        /// </summary>
        private SymbolLineDecoration m_currentDecoration;
        
        private DecorationPositionType m_currentDecorationPosition = DecorationPositionType.Head;
        private Dictionary<DecorationType, string> m_dicDecorationTypeName;
        private Resources m_resources;
        /// <summary>
        /// True while RefreshDisplayValue fills the controls, so their change handlers do not write
        /// back into the line.
        /// </summary>
        private bool m_resetting;
        /// <summary>
        /// Width divided by height, used to keep the aspect when the ratio check box is ticked; 1
        /// when either size is zero.
        /// </summary>
        private double m_rate;

        private SymbolType m_lineType;

        private IContainer components;
        private GroupBox groupBoxDecorations;
        private GroupBox groupBoxDecorationSettings;
        private CheckBox checkBoxChangeWidthAndHeight;
        private Label labelHeight;
        private DoubleUpDownControl markerHeightControl;
        private Label labelMarkerHeight;
        private DoubleUpDownControl markerWidthControl;
        private Label labelWidth;
        private Label labelMarkerWidth;
        private DoubleUpDownControl markerAngleControl;
        private Label labelDegree;
        private Label labelMarkerAngle;
        private DropExComboBox comboBoxDecorationType;
        private Label labelDecorationType;
        private PictureItem pictureItemDecorationPositionPolylineCenter;
        private PictureItem pictureItemDecorationPositionSegmentCenter;
        private PictureItem pictureItemDecorationPositionMiddlePoint;
        private PictureItem pictureItemDecorationPositionTail;
        private PictureItem pictureItemDecorationPositionHead;
        private Button m_buttonSetSymbol;

        public event EventHandler PropertyChanged;

        /// <summary>
        /// Assigning a different instance resets the selection and disables the settings; assigning
        /// the same reference does nothing.
        /// </summary>
        public SymbolLine SymbolLine
        {
            get
            {
                return this.m_symbolLine;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_symbolLine, value))
                {
                    this.m_symbolLine = value;
                    this.Reset();
                }
            }
        }

        public Resources Resources
        {
            get
            {
                return this.m_resources;
            }
            set
            {
                this.m_resources = value;
            }
        }

        /// <summary>
        /// Setting the type switches which controls show through ReLayout.
        /// </summary>
        public SymbolType LineType
        {
            get
            {
                return this.m_lineType;
            }
            set
            {
                this.m_lineType = value;
                this.ReLayout();
            }
        }

        /// <summary>
        /// InitializeComponent must run first because Initialize sets text, tags and handlers on
        /// the controls it creates.
        /// </summary>
        public SymbolLineDecorationControl()
        {
            this.InitializeComponent();
            this.Initialize();

            this.m_resetting = false;
            this.m_rate = 1;
        }

        /// <summary>
        /// Forces the five position items to repaint, for example so the filled marker follows the
        /// clicked item.
        /// </summary>
        public void RefreshPictureItem()
        {
            this.pictureItemDecorationPositionPolylineCenter.Invalidate();
            this.pictureItemDecorationPositionSegmentCenter.Invalidate();
            this.pictureItemDecorationPositionMiddlePoint.Invalidate();
            this.pictureItemDecorationPositionTail.Invalidate();
            this.pictureItemDecorationPositionHead.Invalidate();
        }

        private void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Any exception here is reported through TraceMessage and not rethrown, so the control is
        /// still built if a step fails.
        /// </summary>
        private void Initialize()
        {
            try
            {
                this.m_buttonSetSymbol.Text = StringResources.String_SymbolLineEditor_SelectSymbol;
                this.groupBoxDecorations.Text = StringResources.String_SymbolLineEditor_KnotSymbol;
                this.groupBoxDecorationSettings.Text = StringResources.String_Settings;
                this.labelDecorationType.Text = StringResources.String_SymbolLineEditor_Shape;
                this.labelMarkerHeight.Text = StringResources.String_Label_MarkerHeight;
                this.labelMarkerWidth.Text = StringResources.String_Label_MarkerWidth;
                this.labelDegree.Text = StringResources.String_SymbolUnit_01Degree;
                this.labelMarkerAngle.Text = StringResources.String_GeometryPropertyTextControl_LabelRotation;

                this.markerWidthControl.Initialize(0, 25.5, 0);
                this.markerHeightControl.Initialize(0, 25.5, 0);
                this.markerAngleControl.Initialize(0, 360, 0);

                // Name holds the localized caption that pictureItemDecorationPosition_Paint draws,
                // replacing the designer names.
                this.pictureItemDecorationPositionHead.Name = StringResources.String_SymbolLineEditor_PollyLineStart;
                this.pictureItemDecorationPositionTail.Name = StringResources.String_SymbolLineEditor_PollyLineEnd;
                this.pictureItemDecorationPositionMiddlePoint.Name = StringResources.String_SymbolLineEditor_CenterPoint;
                this.pictureItemDecorationPositionSegmentCenter.Name = StringResources.String_SymbolLineEditor_SegmentCenter;
                this.pictureItemDecorationPositionPolylineCenter.Name = StringResources.String_SymbolLineEditor_PollyLineCenter;

                // The Tag carries the position enum that the click handler reads back to pick
                // which decoration to edit.
                this.pictureItemDecorationPositionHead.Tag = DecorationPositionType.Head;
                this.pictureItemDecorationPositionTail.Tag = DecorationPositionType.Tail;
                this.pictureItemDecorationPositionMiddlePoint.Tag = DecorationPositionType.MiddlePoint;
                this.pictureItemDecorationPositionSegmentCenter.Tag = DecorationPositionType.SegmentCenter;
                this.pictureItemDecorationPositionPolylineCenter.Tag = DecorationPositionType.PolylineCenter;

                // Display names per decoration type, shown on hover by
                // comboBoxDecoration_MouseSelectChanged and drawn for the symbol entry.
                this.m_dicDecorationTypeName = new Dictionary<DecorationType, string>();
                this.m_dicDecorationTypeName[DecorationType.None] = StringResources.String_SymbolLineEditor_Null;
                this.m_dicDecorationTypeName[DecorationType.Arrow] = StringResources.String_SymbolLineEditor_Arrow;
                this.m_dicDecorationTypeName[DecorationType.ArrowSolid] = StringResources.String_SymbolLineEditor_ArrowSolid;
                this.m_dicDecorationTypeName[DecorationType.ArrowSolid40] = StringResources.String_SymbolLineEditor_ArrowSolid40;
                this.m_dicDecorationTypeName[DecorationType.ArrowSolid60] = StringResources.String_SymbolLineEditor_ArrowSolid60;
                this.m_dicDecorationTypeName[DecorationType.Rhombic] = StringResources.String_SymbolLineEditor_Rhombic;
                this.m_dicDecorationTypeName[DecorationType.Ellipse] = StringResources.String_SymbolLineEditor_Ellipse;
                this.m_dicDecorationTypeName[DecorationType.Rectangle] = StringResources.String_SymbolLineEditor_Rectangle;
                this.m_dicDecorationTypeName[DecorationType.EllipseSolid] = StringResources.String_SymbolLineEditor_EllipseSolid;
                this.m_dicDecorationTypeName[DecorationType.RectangleSolid] = StringResources.String_SymbolLineEditor_RectangleSolid;
                this.m_dicDecorationTypeName[DecorationType.Symbol] = StringResources.String_SymbolLineEditor_SelectSymbol;

                // Items are added in enum value order, and the handlers below cast a combo index
                // directly to DecorationType and treat the last index as the symbol choice.
                Array allValues = Enum.GetValues(typeof(DecorationType));
                foreach (DecorationType item in allValues)
                {
                    this.comboBoxDecorationType.Items.Add(item);                    
                }                
                // The first item is selected before SelectedIndexChanged is hooked, so this does
                // not run the change handler.
                this.comboBoxDecorationType.SelectedIndex = 0;
                this.comboBoxDecorationType.DrawMode = DrawMode.OwnerDrawFixed;
                this.comboBoxDecorationType.DrawItem += new DrawItemEventHandler(this.comboBoxDecoration_DrawItem);
                this.comboBoxDecorationType.MouseSelectChanged += new MouseSelectChangedHandler(this.comboBoxDecoration_MouseSelectChanged);
                this.comboBoxDecorationType.SelectedIndexChanged += new EventHandler(this.comboBoxDecorationType_SelectedIndexChanged);
                this.m_buttonSetSymbol.Click += new EventHandler(m_buttonSetSymbol_Click);

                // The settings stay disabled until a position item is clicked.
                this.SetDecorationSettingsEnabled(false);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Drops the working decoration and the clicked item and moves back to the head position,
        /// so nothing is edited until the user picks a position again.
        /// </summary>
        private void Reset()
        {            
            this.m_currentDecoration = null;
            PictureItem.OnlyClickedItem = null;            
            this.groupBoxDecorationSettings.Enabled = false;                 
            m_currentDecorationPosition = DecorationPositionType.Head;
            SetDecorationSettingsEnabled(false);
        }

        /// <summary>
        /// Line shows the shape combo and hides the symbol button; InLineSymbol does the reverse;
        /// any other type leaves visibility as it was.
        /// </summary>
        private void ReLayout()
        {
            switch (this.m_lineType)
            {
                case SymbolType.Line:
                    this.m_buttonSetSymbol.Visible = false;
                    this.labelDecorationType.Visible = true;
                    this.comboBoxDecorationType.Visible = true;                    
                    break;
                case SymbolType.InLineSymbol:
                    this.m_buttonSetSymbol.Visible = true;
                    this.labelDecorationType.Visible = false;
                    this.comboBoxDecorationType.Visible = false;                    
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A single-segment line built once and reused for every combo item preview; its tail
        /// decoration is overwritten each time an item is drawn.
        /// </summary>
        private SymbolLine SymbolLineForTypeDisplay
        {
            get
            {
                if (this._symbolLineForTypeDisplay == null)
                {
                    _symbolLineForTypeDisplay = new SymbolLine();
                    _symbolLineForTypeDisplay.Add(new SymbolLineBase());
                }
                return _symbolLineForTypeDisplay;
            }
        }

        /// <summary>
        /// Owner-draw handler: the last item is drawn as its text name, while every other item is
        /// drawn as a short horizontal sample line ending in that decoration type.
        /// </summary>
        private void comboBoxDecoration_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // A negative index arrives when the combo has no item to draw, so there is nothing
                // to paint.
                if (sender == null || e.Index < 0)
                {
                    return;
                }
                Graphics g = e.Graphics;
                {
                    using (SolidBrush brush = new SolidBrush(e.BackColor))
                    {
                        using (GeoStyle style = ObjectsToolkit.DefaultGeoStyle)
                        {
                            // A selected item gets a highlight background, and its preview line is
                            // drawn in white so it stays visible.
                            if ((e.State & DrawItemState.Selected) != 0)
                            {
                                brush.Color = Color.FromArgb(49, 106, 197);
                                style.LineColor = Color.White;
                            }
                            Rectangle rect = e.Bounds;
                            g.FillRectangle(brush, rect);
                            // Shrinks the bounds by 2 pixels on each side, so a 100x20 item draws
                            // inside 96x16 starting at offset (2,2).
                            rect.Offset(2, 2);
                            rect.Width -= 4;
                            rect.Height -= 4;
                            if (e.Index == this.comboBoxDecorationType.Items.Count - 1)
                            {
                                g.DrawString(m_dicDecorationTypeName[DecorationType.Symbol], new Font("Times New Roman", 9), new SolidBrush(style.LineColor), rect.Left + 5, rect.Top);
                            }
                            else
                            {                             
                                SymbolLine symblLine = SymbolLineForTypeDisplay;
                                SymbolLineDecoration decoration = symblLine.GetDecoration(DecorationPositionType.Tail);
                                // The item index becomes the decoration type, and the 15 by 15
                                // size keeps the preview inside the item height.
                                decoration.Type = (DecorationType)e.Index;
                                decoration.Width = 15;
                                decoration.Height = 15;
                                symblLine.SetDecoration(DecorationPositionType.Tail, decoration);
                                // The sample runs from 5 pixels inside the left edge to 5 pixels
                                // inside the right edge, at the vertical middle.
                                symblLine.Draw(g, new Point2Ds(new Point2D[] {
                                    new Point2D(rect.Left + 5, rect.Top + rect.Height / 2),
                                    new Point2D(rect.Right - 5, rect.Top + rect.Height / 2)
                                }), style);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Draws a triangle near the right edge pointing right, filled only for the item stored in
        /// PictureItem.OnlyClickedItem, and then the caption, centered vertically 10 pixels from
        /// the left.
        /// </summary>
        private void pictureItemDecorationPosition_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                PictureItem pictureItem = sender as PictureItem;
                // For a 110x23 clip the tip is at (Right-6, Top+11), and the base runs from Top+7
                // to Bottom-7 at Right-16.
                Point point1 = new Point(e.ClipRectangle.Right - 6, e.ClipRectangle.Top + e.ClipRectangle.Height / 2);
                Point point2 = new Point(e.ClipRectangle.Right - 16, e.ClipRectangle.Top + e.ClipRectangle.Height / 3);
                Point point3 = new Point(e.ClipRectangle.Right - 16, e.ClipRectangle.Bottom - e.ClipRectangle.Height / 3);
                e.Graphics.DrawLines(new Pen(Brushes.Black), new Point[] { point1, point2, point3, point1 });
                if (PictureItem.OnlyClickedItem == pictureItem)
                {
                    e.Graphics.FillPolygon(Brushes.Black, new Point[] { point1, point2, point3 });
                }
                Font font = new Font(StringResources.String_SystemDefaultFontName, 8);
                SizeF size = e.Graphics.MeasureString(pictureItem.Name, font);
                e.Graphics.DrawString(pictureItem.Name, font, Brushes.Black, e.ClipRectangle.X + 10, e.ClipRectangle.Top + (e.ClipRectangle.Height - size.Height) / 2);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// OnlyClickedItem is a type-level property, so setting it here takes the filled marker
        /// away from whichever item held it before.
        /// </summary>
        private void pictureItemDecorationPosition_Click(object sender, EventArgs e)
        {
            try
            {                
                PictureItem currentPictureItem = sender as PictureItem;
                PictureItem.OnlyClickedItem = currentPictureItem;
                currentPictureItem.Focus();                
                // The Tag set in Initialize maps the clicked item to its decoration position.
                this.m_currentDecorationPosition = (DecorationPositionType)currentPictureItem.Tag;
                this.ResetCurrentDecoration();                
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Needs m_symbolLine to be set, since it calls GetDecoration on it; when the line has no
        /// decoration at that position, a new default decoration is edited in its place.
        /// </summary>
        private void ResetCurrentDecoration()
        {            
            this.m_currentDecoration = null;
            this.m_currentDecoration = m_symbolLine.GetDecoration(this.m_currentDecorationPosition);
            this.groupBoxDecorationSettings.Enabled = true;
            if (this.m_currentDecoration == null)
            {
                this.m_currentDecoration = new SymbolLineDecoration();
            }
            RefreshDisplayValue();
        }        

        /// <summary>
        /// The decoration keeps rotation, width and height as integers ten times the shown value,
        /// so a stored width of 25 shows as 2.5.
        /// </summary>
        private void RefreshDisplayValue()
        {
            this.m_resetting = true;
            this.markerAngleControl.Value = this.m_currentDecoration.Rotation / 10.0;
            this.markerWidthControl.Value = this.m_currentDecoration.Width / 10.0;
            this.markerHeightControl.Value = this.m_currentDecoration.Height / 10.0;
            this.comboBoxDecorationType.SelectedItem = this.m_currentDecoration.Type;
            // ResetRate runs inside the m_resetting window, so its own assignments to the spinners
            // are not written back.
            ResetRate();
            this.m_resetting = false;
        }

        private void m_buttonSetSymbol_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Index 0 disables the size and angle controls, and the angle stays enabled only for the
        /// last (symbol) entry. When the change comes from the user, the new type is written to the
        /// line.
        /// </summary>
        private void comboBoxDecorationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetDecorationSettingsEnabled(this.comboBoxDecorationType.SelectedIndex > 0);
                this.markerAngleControl.Enabled = this.comboBoxDecorationType.SelectedIndex == this.comboBoxDecorationType.Items.Count - 1;
                if (!this.m_resetting)
                {
                    // The symbol entry opens a symbol picker instead of setting a type directly,
                    // seeded with the current MarkerID and the recent IDs held by the parent form,
                    // which must be a SymbolLineEditorInternalForm.
                    if (this.comboBoxDecorationType.SelectedIndex == this.comboBoxDecorationType.Items.Count - 1)
                    {
                        this.comboBoxDecorationType.DroppedDown = false;
                        //使用的点特征类型
                        JudgeSymbolType judgeMarker = new JudgeSymbolType(SymbolType.Marker);
                        Dictionary<int, int> dicSelectedMarkerIDs = (this.ParentForm as SymbolLineEditorInternalForm).RecentSelectedIDs;
                        int selectedMarkerID = ObjectsToolkit.SelectSymbol(this.m_resources, SymbolType.Line, judgeMarker, this.m_currentDecoration.MarkerID, ref dicSelectedMarkerIDs);
                        Symbol markerSymbol = null;
                        // A result above -1 stores the chosen marker. Otherwise the combo goes
                        // back to the decoration's current type.
                        if (selectedMarkerID > -1)
                        {
                            markerSymbol = m_resources.LineLibrary.InlineMarkerLib.FindSymbol(selectedMarkerID);
                            this.m_currentDecoration.MarkerID = selectedMarkerID;
                            this.m_currentDecoration.Type = DecorationType.Symbol;
                            
                        }
                        else
                        {
                            this.comboBoxDecorationType.SelectedItem = this.m_currentDecoration.Type;
                        }
                        // Sizes are filled in only when both are still zero: a SymbolMarker gives
                        // its Size divided by 10 for both, and any other symbol gives both
                        // spinners their maximum.
                        if (markerSymbol != null && this.markerHeightControl.Value == 0 && this.markerWidthControl.Value == 0)
                        {
                            SymbolMarker sm = markerSymbol as SymbolMarker;
                            if (sm != null)
                            {
                                this.markerHeightControl.Value = sm.Size / 10.0;
                                this.markerWidthControl.Value = sm.Size / 10.0;
                            }
                            else
                            {
                                this.markerHeightControl.Value = this.markerHeightControl.MaxValue;
                                this.markerWidthControl.Value = this.markerWidthControl.MaxValue;
                            }
                        }
                    }
                    else
                    {
                        // Any other entry is cast from its index to the type, and both sizes
                        // default to 2 if they were both zero.
                        this.m_currentDecoration.Type = (DecorationType)this.comboBoxDecorationType.SelectedIndex;
                        SetWidthAndHeightDefaultValue();
                    }
                    this.m_symbolLine.SetDecoration(this.m_currentDecorationPosition, this.m_currentDecoration);
                    // Reloads the controls from the decoration so they show what was stored,
                    // including the truncation to tenths.
                    this.RefreshDisplayValue();
                    this.OnPropertyChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }        

        /// <summary>
        /// Switches the angle, width and height labels and spinners and the ratio check box
        /// together.
        /// </summary>
        private void SetDecorationSettingsEnabled(bool enabled)
        {
            this.labelMarkerAngle.Enabled = enabled;

            this.labelMarkerWidth.Enabled = enabled;
            this.labelMarkerHeight.Enabled = enabled;
            this.labelDegree.Enabled = enabled;
            this.labelWidth.Enabled = enabled;
            this.labelHeight.Enabled = enabled;

            this.markerAngleControl.Enabled = enabled;

            this.markerWidthControl.Enabled = enabled;
            this.markerHeightControl.Enabled = enabled;
            this.checkBoxChangeWidthAndHeight.Enabled = enabled;
        }

        /// <summary>
        /// Does nothing when both size spinners are disabled, and leaves any nonzero size as it is.
        /// </summary>
        private void SetWidthAndHeightDefaultValue()
        {
            if (this.markerWidthControl.Enabled || this.markerHeightControl.Enabled)
            {
                if (this.markerHeightControl.Value == 0 && this.markerWidthControl.Value == 0)
                {
                    this.markerHeightControl.Value = 2;
                    this.markerWidthControl.Value = 2;
                }
            }
        }

        /// <summary>
        /// Supplies the display name for the hovered index; indices with no entry in the dictionary
        /// leave the message unchanged.
        /// </summary>
        private void comboBoxDecoration_MouseSelectChanged(object sender, MouseSelectChangedEventArgs args)
        {
            DecorationType markerType = (DecorationType)args.Index;
            if (m_dicDecorationTypeName.ContainsKey(markerType))
            {
                args.Message = m_dicDecorationTypeName[markerType];
            }
        }

        /// <summary>
        /// Writes the angle only when its truncated tenths differ from the stored rotation, so 45.5
        /// is stored as 455.
        /// </summary>
        private void markerAngleControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_resetting && (int)(markerAngleControl.Value * 10) != m_currentDecoration.Rotation)
                {
                    m_currentDecoration.Rotation = (int)(markerAngleControl.Value * 10);
                    m_symbolLine.SetDecoration(m_currentDecorationPosition, m_currentDecoration);
                    OnPropertyChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Skipped while the height handler is pushing a linked value. With the ratio box ticked,
        /// height follows width: at rate 1.5, a width of 3.0 stores 30 and height becomes
        /// (int)(30/1.5) = 20, shown as 2.0.
        /// </summary>
        private void markerWidthControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_resetting && _keepingScale && (int)(markerWidthControl.Value * 10) != m_currentDecoration.Width)
                {
                    m_currentDecoration.Width = (int)(markerWidthControl.Value * 10);
                    if (checkBoxChangeWidthAndHeight.Checked)
                    {
                        _keepingScale = false;
                        m_currentDecoration.Height = (int)(m_currentDecoration.Width / m_rate);
                        // Setting the height spinner fires its handler, but the stored height
                        // already matches, so its equality check stops the round trip.
                        markerHeightControl.Value = m_currentDecoration.Height / 10.0;
                        _keepingScale = true;
                    }
                    m_symbolLine.SetDecoration(m_currentDecorationPosition, m_currentDecoration);
                    OnPropertyChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// With the ratio box ticked, width follows height: at rate 1.5, a height of 2.0 stores 20
        /// and width becomes 30. _keepingScale being false stops the width handler from acting on
        /// the pushed value.
        /// </summary>
        private void markerHeightControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_resetting && (int)(markerHeightControl.Value * 10) != m_currentDecoration.Height)
                {
                    m_currentDecoration.Height = (int)(markerHeightControl.Value * 10);
                    if (checkBoxChangeWidthAndHeight.Checked)
                    {
                        _keepingScale = false;
                        m_currentDecoration.Width = (int)(m_currentDecoration.Height * m_rate);
                        markerWidthControl.Value = m_currentDecoration.Width / 10.0;
                        _keepingScale = true;
                    }
                    m_symbolLine.SetDecoration(m_currentDecorationPosition, m_currentDecoration);
                    OnPropertyChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Ticking the box takes the ratio from the current spinner values; unticking leaves m_rate
        /// as it was.
        /// </summary>
        private void checkBoxChangeWidthAndHeight_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxChangeWidthAndHeight.Checked)
            {
                ResetRate();
            }
        }

        /// <summary>
        /// When either size is zero the ratio cannot be taken, so the rate falls back to 1 and both
        /// spinners are set to zero; otherwise, for example, 3.0 by 2.0 gives a rate of 1.5.
        /// </summary>
        private void ResetRate()
        {
            try
            {
                if (markerHeightControl.Value == 0 || markerWidthControl.Value == 0)
                {
                    this.m_rate = 1;
                    markerHeightControl.Value = 0;
                    markerWidthControl.Value = 0;
                }
                else
                {
                    this.m_rate = markerWidthControl.Value / markerHeightControl.Value;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the five position items are stacked 23 pixels apart in the left column,
        /// and the settings group sits on the right. Texts set here are replaced in Initialize by
        /// localized strings, and the ratio check box starts ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxDecorations = new GroupBox();
            this.pictureItemDecorationPositionPolylineCenter = new PictureItem();
            this.pictureItemDecorationPositionSegmentCenter = new PictureItem();
            this.pictureItemDecorationPositionMiddlePoint = new PictureItem();
            this.pictureItemDecorationPositionTail = new PictureItem();
            this.pictureItemDecorationPositionHead = new PictureItem();
            this.groupBoxDecorationSettings = new GroupBox();
            this.m_buttonSetSymbol = new Button();
            this.checkBoxChangeWidthAndHeight = new CheckBox();
            this.labelHeight = new Label();
            this.markerHeightControl = new DoubleUpDownControl();
            this.labelMarkerHeight = new Label();
            this.markerWidthControl = new DoubleUpDownControl();
            this.labelWidth = new Label();
            this.labelMarkerWidth = new Label();
            this.markerAngleControl = new DoubleUpDownControl();
            this.labelDegree = new Label();
            this.labelMarkerAngle = new Label();
            this.comboBoxDecorationType = new DropExComboBox();
            this.labelDecorationType = new Label();
            this.groupBoxDecorations.SuspendLayout();
            ((ISupportInitialize)(this.pictureItemDecorationPositionPolylineCenter)).BeginInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionSegmentCenter)).BeginInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionMiddlePoint)).BeginInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionTail)).BeginInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionHead)).BeginInit();
            this.groupBoxDecorationSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDecorations
            // 
            this.groupBoxDecorations.Controls.Add(this.pictureItemDecorationPositionPolylineCenter);
            this.groupBoxDecorations.Controls.Add(this.pictureItemDecorationPositionSegmentCenter);
            this.groupBoxDecorations.Controls.Add(this.pictureItemDecorationPositionMiddlePoint);
            this.groupBoxDecorations.Controls.Add(this.pictureItemDecorationPositionTail);
            this.groupBoxDecorations.Controls.Add(this.pictureItemDecorationPositionHead);
            this.groupBoxDecorations.Controls.Add(this.groupBoxDecorationSettings);
            this.groupBoxDecorations.Dock = DockStyle.Fill;
            this.groupBoxDecorations.Location = new Point(0, 0);
            this.groupBoxDecorations.Name = "groupBoxDecorations";
            this.groupBoxDecorations.Size = new Size(350, 150);
            this.groupBoxDecorations.TabIndex = 0;
            this.groupBoxDecorations.TabStop = false;
            this.groupBoxDecorations.Text = "Decorations";
            // 
            // pictureItemDecorationPositionPolylineCenter
            // 
            this.pictureItemDecorationPositionPolylineCenter.ActiveImage = null;
            this.pictureItemDecorationPositionPolylineCenter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureItemDecorationPositionPolylineCenter.ClickedImage = null;
            this.pictureItemDecorationPositionPolylineCenter.Location = new Point(6, 112);
            this.pictureItemDecorationPositionPolylineCenter.Name = "pictureItemDecorationPositionPolylineCenter";
            this.pictureItemDecorationPositionPolylineCenter.Size = new Size(110, 23);
            this.pictureItemDecorationPositionPolylineCenter.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureItemDecorationPositionPolylineCenter.TabIndex = 4;
            this.pictureItemDecorationPositionPolylineCenter.TabStop = false;
            this.pictureItemDecorationPositionPolylineCenter.UseOfficeRender = true;
            this.pictureItemDecorationPositionPolylineCenter.Click += new EventHandler(this.pictureItemDecorationPosition_Click);
            this.pictureItemDecorationPositionPolylineCenter.Paint += new PaintEventHandler(this.pictureItemDecorationPosition_Paint);
            // 
            // pictureItemDecorationPositionSegmentCenter
            // 
            this.pictureItemDecorationPositionSegmentCenter.ActiveImage = null;
            this.pictureItemDecorationPositionSegmentCenter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureItemDecorationPositionSegmentCenter.ClickedImage = null;
            this.pictureItemDecorationPositionSegmentCenter.Location = new Point(6, 89);
            this.pictureItemDecorationPositionSegmentCenter.Name = "pictureItemDecorationPositionSegmentCenter";
            this.pictureItemDecorationPositionSegmentCenter.Size = new Size(110, 23);
            this.pictureItemDecorationPositionSegmentCenter.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureItemDecorationPositionSegmentCenter.TabIndex = 3;
            this.pictureItemDecorationPositionSegmentCenter.TabStop = false;
            this.pictureItemDecorationPositionSegmentCenter.UseOfficeRender = true;
            this.pictureItemDecorationPositionSegmentCenter.Click += new EventHandler(this.pictureItemDecorationPosition_Click);
            this.pictureItemDecorationPositionSegmentCenter.Paint += new PaintEventHandler(this.pictureItemDecorationPosition_Paint);
            // 
            // pictureItemDecorationPositionMiddlePoint
            // 
            this.pictureItemDecorationPositionMiddlePoint.ActiveImage = null;
            this.pictureItemDecorationPositionMiddlePoint.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureItemDecorationPositionMiddlePoint.ClickedImage = null;
            this.pictureItemDecorationPositionMiddlePoint.Location = new Point(6, 66);
            this.pictureItemDecorationPositionMiddlePoint.Name = "pictureItemDecorationPositionMiddlePoint";
            this.pictureItemDecorationPositionMiddlePoint.Size = new Size(110, 23);
            this.pictureItemDecorationPositionMiddlePoint.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureItemDecorationPositionMiddlePoint.TabIndex = 2;
            this.pictureItemDecorationPositionMiddlePoint.TabStop = false;
            this.pictureItemDecorationPositionMiddlePoint.UseOfficeRender = true;
            this.pictureItemDecorationPositionMiddlePoint.Click += new EventHandler(this.pictureItemDecorationPosition_Click);
            this.pictureItemDecorationPositionMiddlePoint.Paint += new PaintEventHandler(this.pictureItemDecorationPosition_Paint);
            // 
            // pictureItemDecorationPositionTail
            // 
            this.pictureItemDecorationPositionTail.ActiveImage = null;
            this.pictureItemDecorationPositionTail.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureItemDecorationPositionTail.ClickedImage = null;
            this.pictureItemDecorationPositionTail.Location = new Point(6, 43);
            this.pictureItemDecorationPositionTail.Name = "pictureItemDecorationPositionTail";
            this.pictureItemDecorationPositionTail.Size = new Size(110, 23);
            this.pictureItemDecorationPositionTail.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureItemDecorationPositionTail.TabIndex = 1;
            this.pictureItemDecorationPositionTail.TabStop = false;
            this.pictureItemDecorationPositionTail.UseOfficeRender = true;
            this.pictureItemDecorationPositionTail.Click += new EventHandler(this.pictureItemDecorationPosition_Click);
            this.pictureItemDecorationPositionTail.Paint += new PaintEventHandler(this.pictureItemDecorationPosition_Paint);
            // 
            // pictureItemDecorationPositionHead
            // 
            this.pictureItemDecorationPositionHead.ActiveImage = null;
            this.pictureItemDecorationPositionHead.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureItemDecorationPositionHead.ClickedImage = null;
            this.pictureItemDecorationPositionHead.Location = new Point(6, 20);
            this.pictureItemDecorationPositionHead.Name = "pictureItemDecorationPositionHead";
            this.pictureItemDecorationPositionHead.Size = new Size(110, 23);
            this.pictureItemDecorationPositionHead.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureItemDecorationPositionHead.TabIndex = 0;
            this.pictureItemDecorationPositionHead.TabStop = false;
            this.pictureItemDecorationPositionHead.UseOfficeRender = true;
            this.pictureItemDecorationPositionHead.Click += new EventHandler(this.pictureItemDecorationPosition_Click);
            this.pictureItemDecorationPositionHead.Paint += new PaintEventHandler(this.pictureItemDecorationPosition_Paint);
            // 
            // groupBoxDecorationSettings
            // 
            this.groupBoxDecorationSettings.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBoxDecorationSettings.Controls.Add(this.m_buttonSetSymbol);
            this.groupBoxDecorationSettings.Controls.Add(this.checkBoxChangeWidthAndHeight);
            this.groupBoxDecorationSettings.Controls.Add(this.labelHeight);
            this.groupBoxDecorationSettings.Controls.Add(this.markerHeightControl);
            this.groupBoxDecorationSettings.Controls.Add(this.labelMarkerHeight);
            this.groupBoxDecorationSettings.Controls.Add(this.markerWidthControl);
            this.groupBoxDecorationSettings.Controls.Add(this.labelWidth);
            this.groupBoxDecorationSettings.Controls.Add(this.labelMarkerWidth);
            this.groupBoxDecorationSettings.Controls.Add(this.markerAngleControl);
            this.groupBoxDecorationSettings.Controls.Add(this.labelDegree);
            this.groupBoxDecorationSettings.Controls.Add(this.labelMarkerAngle);
            this.groupBoxDecorationSettings.Controls.Add(this.comboBoxDecorationType);
            this.groupBoxDecorationSettings.Controls.Add(this.labelDecorationType);
            this.groupBoxDecorationSettings.Location = new Point(122, 17);
            this.groupBoxDecorationSettings.Name = "groupBoxDecorationSettings";
            this.groupBoxDecorationSettings.Size = new Size(219, 124);
            this.groupBoxDecorationSettings.TabIndex = 5;
            this.groupBoxDecorationSettings.TabStop = false;
            this.groupBoxDecorationSettings.Text = "Settings";
            // 
            // m_buttonSetSymbol
            // 
            this.m_buttonSetSymbol.Location = new Point(113, 18);
            this.m_buttonSetSymbol.Name = "m_buttonSetSymbol";
            this.m_buttonSetSymbol.Size = new Size(76, 23);
            this.m_buttonSetSymbol.TabIndex = 12;
            this.m_buttonSetSymbol.Text = "Symbol...";
            this.m_buttonSetSymbol.UseVisualStyleBackColor = true;
            this.m_buttonSetSymbol.Visible = false;
            // 
            // checkBoxChangeWidthAndHeight
            // 
            this.checkBoxChangeWidthAndHeight.AutoSize = true;
            this.checkBoxChangeWidthAndHeight.Checked = true;
            this.checkBoxChangeWidthAndHeight.CheckState = CheckState.Checked;
            this.checkBoxChangeWidthAndHeight.Location = new Point(8, 102);
            this.checkBoxChangeWidthAndHeight.Name = "checkBoxChangeWidthAndHeight";
            this.checkBoxChangeWidthAndHeight.Size = new Size(126, 16);
            this.checkBoxChangeWidthAndHeight.TabIndex = 11;
            this.checkBoxChangeWidthAndHeight.Text = StringResources.String_CheckBox_ChangeMarkerWidthAndHeight;
            this.checkBoxChangeWidthAndHeight.UseVisualStyleBackColor = true;
            this.checkBoxChangeWidthAndHeight.CheckedChanged += new EventHandler(this.checkBoxChangeWidthAndHeight_CheckedChanged);
            // 
            // labelHeight
            // 
            this.labelHeight.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new Point(193, 85);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new Size(17, 12);
            this.labelHeight.TabIndex = 10;
            this.labelHeight.Text = "mm";
            // 
            // markerHeightControl
            // 
            this.markerHeightControl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.markerHeightControl.Digits = 1;
            this.markerHeightControl.Increment = 0.1;
            this.markerHeightControl.Location = new Point(113, 81);
            this.markerHeightControl.Margin = new Padding(0);
            this.markerHeightControl.MaxValue = 500;
            this.markerHeightControl.MinValue = 0;
            this.markerHeightControl.Name = "markerHeightControl";
            this.markerHeightControl.Size = new Size(76, 18);
            this.markerHeightControl.TabIndex = 9;
            this.markerHeightControl.Value = 0;
            this.markerHeightControl.ValueChanged += new EventHandler(this.markerHeightControl_ValueChanged);
            // 
            // labelMarkerHeight
            // 
            this.labelMarkerHeight.AutoSize = true;
            this.labelMarkerHeight.Location = new Point(6, 85);
            this.labelMarkerHeight.Name = "labelMarkerHeight";
            this.labelMarkerHeight.Size = new Size(47, 12);
            this.labelMarkerHeight.TabIndex = 8;
            this.labelMarkerHeight.Text = "Height:";
            // 
            // markerWidthControl
            // 
            this.markerWidthControl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.markerWidthControl.Digits = 1;
            this.markerWidthControl.Increment = 0.1;
            this.markerWidthControl.Location = new Point(113, 62);
            this.markerWidthControl.Margin = new Padding(0);
            this.markerWidthControl.MaxValue = 500;
            this.markerWidthControl.MinValue = 0;
            this.markerWidthControl.Name = "markerWidthControl";
            this.markerWidthControl.Size = new Size(76, 17);
            this.markerWidthControl.TabIndex = 6;
            this.markerWidthControl.Value = 0;
            this.markerWidthControl.ValueChanged += new EventHandler(this.markerWidthControl_ValueChanged);
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new Point(193, 65);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new Size(17, 12);
            this.labelWidth.TabIndex = 7;
            this.labelWidth.Text = "mm";
            // 
            // labelMarkerWidth
            // 
            this.labelMarkerWidth.AutoSize = true;
            this.labelMarkerWidth.Location = new Point(6, 65);
            this.labelMarkerWidth.Name = "labelMarkerWidth";
            this.labelMarkerWidth.Size = new Size(41, 12);
            this.labelMarkerWidth.TabIndex = 5;
            this.labelMarkerWidth.Text = "Width:";
            // 
            // markerAngleControl
            // 
            this.markerAngleControl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.markerAngleControl.Digits = 1;
            this.markerAngleControl.Increment = 1;
            this.markerAngleControl.Location = new Point(113, 42);
            this.markerAngleControl.Margin = new Padding(0);
            this.markerAngleControl.MaxValue = 360;
            this.markerAngleControl.MinValue = 0;
            this.markerAngleControl.Name = "markerAngleControl";
            this.markerAngleControl.Size = new Size(76, 18);
            this.markerAngleControl.TabIndex = 3;
            this.markerAngleControl.Value = 0;
            this.markerAngleControl.ValueChanged += new EventHandler(this.markerAngleControl_ValueChanged);
            // 
            // labelDegree
            // 
            this.labelDegree.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelDegree.AutoSize = true;
            this.labelDegree.Location = new Point(193, 44);
            this.labelDegree.Name = "labelDegree";
            this.labelDegree.Size = new Size(0, 12);
            this.labelDegree.TabIndex = 4;
            // 
            // labelMarkerAngle
            // 
            this.labelMarkerAngle.AutoSize = true;
            this.labelMarkerAngle.Location = new Point(6, 44);
            this.labelMarkerAngle.Name = "labelMarkerAngle";
            this.labelMarkerAngle.Size = new Size(59, 12);
            this.labelMarkerAngle.TabIndex = 2;
            this.labelMarkerAngle.Text = "Rotation:";
            // 
            // comboBoxDecorationType
            // 
            this.comboBoxDecorationType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.comboBoxDecorationType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDecorationType.FormattingEnabled = true;
            this.comboBoxDecorationType.Location = new Point(113, 20);
            this.comboBoxDecorationType.Name = "comboBoxDecorationType";
            this.comboBoxDecorationType.Size = new Size(100, 20);
            this.comboBoxDecorationType.TabIndex = 1;
            // 
            // labelDecorationType
            // 
            this.labelDecorationType.AutoSize = true;
            this.labelDecorationType.Location = new Point(6, 23);
            this.labelDecorationType.Name = "labelDecorationType";
            this.labelDecorationType.Size = new Size(41, 12);
            this.labelDecorationType.TabIndex = 0;
            this.labelDecorationType.Text = "Shape:";
            // 
            // SymbolLineDecorationControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDecorations);
            this.Name = "SymbolLineDecorationControl";
            this.Size = new Size(350, 150);
            this.groupBoxDecorations.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureItemDecorationPositionPolylineCenter)).EndInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionSegmentCenter)).EndInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionMiddlePoint)).EndInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionTail)).EndInit();
            ((ISupportInitialize)(this.pictureItemDecorationPositionHead)).EndInit();
            this.groupBoxDecorationSettings.ResumeLayout(false);
            this.groupBoxDecorationSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
