using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SuperMap.UI
{
    /// <summary>
    /// One draggable block standing for a single solid or gap segment. Width always follows length
    /// * ZOOMSCALE + MIN_WIDTH. Dragging an edge, dragging the body, or typing in the embedded text
    /// box changes it, and each change raises UnitChanged and usually SolidPatternChanged.
    /// </summary>
    internal class SolidPatternUnit : Control
    {
        internal SolidPatternHelper.UnitState UnitState
        {
            get { return m_unitState; }
        }

        private UnitChangedEventHandle m_unitChangedHandler;

        /// <summary>
        /// Add and remove retry a compare-exchange until no other thread has replaced the delegate
        /// in between. This is the same lock-free pattern the compiler uses for field-like events.
        /// </summary>
        public event UnitChangedEventHandle UnitChanged
        {
            add
            {
                UnitChangedEventHandle preHandle = this.m_unitChangedHandler;
                UnitChangedEventHandle newHandle;
                do
                {
                    newHandle = preHandle;
                    UnitChangedEventHandle temp = (UnitChangedEventHandle)Delegate.Combine(newHandle, value);
                    preHandle = System.Threading.Interlocked.CompareExchange<UnitChangedEventHandle>(ref this.m_unitChangedHandler, temp, newHandle);
                }
                while (preHandle != newHandle);
            }
            remove
            {
                UnitChangedEventHandle preHandle = this.m_unitChangedHandler;
                UnitChangedEventHandle newHandle;
                do
                {
                    newHandle = preHandle;
                    UnitChangedEventHandle temp = (UnitChangedEventHandle)Delegate.Remove(newHandle, value);
                    preHandle = System.Threading.Interlocked.CompareExchange<UnitChangedEventHandle>(ref this.m_unitChangedHandler, temp, newHandle);
                }
                while (preHandle != newHandle);
            }
        }

        /// <summary>
        /// Raised with MouseEventType.None for changes made while dragging or typing. The overload
        /// below tags the final notification of a gesture with MouseUp.
        /// </summary>
        private void OnUnitChanged()
        {
            if (m_unitChangedHandler != null)
            {
                m_unitChangedHandler.Invoke(this, new UnitChangedEventArgs(m_unitState));
            }
        }

        private void OnUnitChanged(UnitChangedEventArgs.MouseEventType currentMouseEventType)
        {
            if (m_unitChangedHandler != null)
            {
                m_unitChangedHandler.Invoke(this, new UnitChangedEventArgs(m_unitState, currentMouseEventType));
            }
        }

        private EventHandler m_solidPatternChangedHandler;

        public event EventHandler SolidPatternChanged
        {
            add
            {
                EventHandler preHandle = this.m_solidPatternChangedHandler;
                EventHandler newHandle;
                do
                {
                    newHandle = preHandle;
                    EventHandler temp = (EventHandler)Delegate.Combine(newHandle, value);
                    preHandle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_solidPatternChangedHandler, temp, newHandle);
                }
                while (preHandle != newHandle);
            }
            remove
            {
                EventHandler preHandle = this.m_solidPatternChangedHandler;
                EventHandler newHandle;
                do
                {
                    newHandle = preHandle;
                    EventHandler temp = (EventHandler)Delegate.Remove(newHandle, value);
                    preHandle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_solidPatternChangedHandler, temp, newHandle);
                }
                while (preHandle != newHandle);
            }
        }

        private void OnSolidPatternChanged()
        {
            if (m_solidPatternChangedHandler != null)
            {
                m_solidPatternChangedHandler(this, new EventArgs());
            }
        }

        private EventHandler m_textEditEnterHandler;

        public event EventHandler TextEditEnter
        {
            add
            {
                EventHandler preHandle = this.m_textEditEnterHandler;
                EventHandler newHandle;
                do
                {
                    newHandle = preHandle;
                    EventHandler temp = (EventHandler)Delegate.Combine(newHandle, value);
                    preHandle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_textEditEnterHandler, temp, newHandle);
                }
                while (preHandle != newHandle);
            }
            remove
            {
                EventHandler preHandle = this.m_textEditEnterHandler;
                EventHandler newHandle;
                do
                {
                    newHandle = preHandle;
                    EventHandler temp = (EventHandler)Delegate.Remove(newHandle, value);
                    preHandle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_textEditEnterHandler, temp, newHandle);
                }
                while (preHandle != newHandle);
            }
        }

        private void OnTextEditEnter()
        {
            if (m_textEditEnterHandler != null)
            {
                m_textEditEnterHandler(this, new EventArgs());
            }
        }

        private int m_solidPatternLength;
        /// <summary>
        /// Values outside [MIN_LENGTH, MaxInt32Value) are silently ignored. MaxInt32Value is set to
        /// 999 in Initialize, so the largest accepted length is 998.
        /// </summary>
        public int SolidPatternLength
        {
            get
            {
                return m_solidPatternLength;
            }
            set
            {
                if (value >= SolidPatternHelper.MIN_LENGTH && value < m_textBox.MaxInt32Value)
                {
                    m_solidPatternLength = value;
                    ChangeControlWidthFromLineLength();
                    OnUnitChanged();
                    OnSolidPatternChanged();
                    // Text is updated after both events fire, so handlers still see the old
                    // caption when they run.
                    Text = m_solidPatternLength.ToString();
                }
            }
        }

        private bool m_isSolid;
        public bool IsSolid
        {
            get
            {
                return m_isSolid;
            }
            set
            {
                m_isSolid = value;
                RefreshBrushPen();
            }
        }

        private bool m_isAddUnit;
        public bool IsAddUnit
        {
            get
            {
                return m_isAddUnit;
            }
            set
            {
                m_isAddUnit = value;
                // The add-unit block uses its own font size, so the text must be re-measured to
                // stay centred.
                RefreshTextFont();
                MeasureTextFontSize();
            }
        }

        private SolidPatternHelper.UnitState m_unitState;

        private bool m_selected;
        internal bool Selected
        {
            get
            {
                return m_selected;
            }
            set
            {
                m_selected = value;
            }
        }

        private bool m_ItemSelected;

        public bool ItemSelected
        {
            get
            {
                return m_ItemSelected;
            }
            set
            {
                m_ItemSelected = value;
            }
        }

        private bool m_canMoveLeft;
        internal bool CanMoveLeft
        {
            get
            {
                return m_canMoveLeft;
            }
            set
            {
                m_canMoveLeft = value;
            }
        }

        private bool m_canMoveRight;
        internal bool CanMoveRight
        {
            get
            {
                return m_canMoveRight;
            }
            set
            {
                m_canMoveRight = value;
            }
        }

        Point _startMovePoint;
        private NumericOnlyTextBox m_textBox;
        private Rectangle m_rectangleBackground;
        private Rectangle rectangleDragLeft;
        private Rectangle rectangleDragRight;
        private Rectangle m_rectangleText;
        private PointF m_pointFTextLocation;
        private Font m_fontText;

        private LinearGradientBrush m_brush;
        private Pen m_penStart;
        private Pen m_penEnd;

        public SolidPatternUnit(bool isSolid, bool isAddUnit, int lineSolidPatternLength)
        {
            Initialize();

            m_isSolid = isSolid;
            m_isAddUnit = isAddUnit;
            m_solidPatternLength = lineSolidPatternLength;
            // 格式化宽度
            this.Width = m_solidPatternLength * SolidPatternHelper.ZOOMSCALE + SolidPatternHelper.MIN_WIDTH;

            RefreshBrushPen();
            RefreshTextFont();
            this.DoubleBuffered = true;
        }

        internal void SetUnitActionStateToDefault()
        {
            m_textBox.Visible = false;
            m_unitState = SolidPatternHelper.UnitState.Default;

            Focus();
        }

        /// <summary>
        /// Opens the inline editor. It clears the shared key and mouse flags first so that an Enter
        /// or Esc left over from an earlier edit is not taken as belonging to this one.
        /// </summary>
        internal void ShowTextEditer()
        {
            m_unitState = SolidPatternHelper.UnitState.TextEdit;
            SolidPatternHelper.IsUnitMouseDown = false;
            SolidPatternHelper.IsItemMouseDown = false;
            SolidPatternHelper.IsPressEscKeyOnTextBox = false;
            SolidPatternHelper.IsPressEnterKeyOnTextBox = false;

            m_textBox.Text = Text;
            if (m_isAddUnit)
            {
                // The add-unit block shows a different caption, so the editor is seeded with the
                // numeric length instead.
                m_textBox.Text = m_solidPatternLength.ToString();
            }
            m_textBox.SelectionStart = 0;
            m_textBox.SelectionLength = m_textBox.TextLength;
            m_textBox.Visible = true;
            m_textBox.Focus();
            this.Cursor = Cursors.Default;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            m_selected = true;
            // A Tab pressed in another unit's text box moves focus here and opens this unit's
            // editor straight away, so Tab steps from one edit to the next.
            if (SolidPatternHelper.isPressTabKeyOnTextBox)
            {
                SolidPatternHelper.isPressTabKeyOnTextBox = false;
                ShowTextEditer();
            }
            SolidPatternHelper.IsPressTabKeyOnUnit = false;

            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            m_selected = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            e.Graphics.FillRectangle(m_brush, m_rectangleBackground);

            if (m_selected)
            {
                // The highlight is drawn over the gradient. It follows focus, not ItemSelected.
                UIEnvriment.Render.DrawButton(e.Graphics, m_rectangleBackground, ButtonState.Pushed);
            }

            // A new SolidBrush is created on every paint and never disposed.
            e.Graphics.DrawString(Text, m_fontText, new SolidBrush(Color.FromArgb(200, ForeColor)), m_pointFTextLocation);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            switch (m_unitState)
            {
                case SolidPatternHelper.UnitState.Default:
                    this.Cursor = Cursors.Default;

                    if (m_selected)
                    {
                        if (rectangleDragLeft.Contains(e.Location) || rectangleDragRight.Contains(e.Location))
                        {
                            this.Cursor = Cursors.SizeWE;
                        }
                    }
                    break;
                case SolidPatternHelper.UnitState.DragLeft:
                    if (e.Button == MouseButtons.Left)
                    {
                        // Holds the block at least MIN_LENGTH * ZOOMSCALE wide. When the drag
                        // would shrink it below that, the left edge is pinned so that the right
                        // edge stays put.
                        if (Width - e.X - 1 >= SolidPatternHelper.MIN_LENGTH * SolidPatternHelper.ZOOMSCALE - 1)
                        {
                            // e.X is relative to the control's current left edge, so shifting
                            // Location by e.X and shrinking Width by e.X keeps the right edge
                            // fixed.
                            Location = new Point(Location.X + e.X, Location.Y);
                            Width -= e.X;
                        }
                        else
                        {
                            Location = new Point(Location.X + Width - SolidPatternHelper.MIN_LENGTH * SolidPatternHelper.ZOOMSCALE, Location.Y);
                            Width = SolidPatternHelper.MIN_LENGTH * SolidPatternHelper.ZOOMSCALE;
                        }
                        // Width here is not snapped to ZOOMSCALE, so integer division rounds the
                        // length down. OnMouseUp snaps Width back to the rounded length.
                        ChangeLineLengthFromControlWidth();
                        OnUnitChanged();
                        OnSolidPatternChanged();
                    }
                    break;
                case SolidPatternHelper.UnitState.DragRight:
                    if (e.Button == MouseButtons.Left)
                    {
                        if (e.X >= SolidPatternHelper.MIN_LENGTH * SolidPatternHelper.ZOOMSCALE - 1)
                        {
                            // The right edge follows the pointer. Adding 1 makes the column under
                            // the pointer the last column inside the block.
                            Width = e.X + 1;
                        }
                        else
                        {
                            Width = SolidPatternHelper.MIN_LENGTH * SolidPatternHelper.ZOOMSCALE;
                        }
                        ChangeLineLengthFromControlWidth();
                        OnUnitChanged();
                        OnSolidPatternChanged();
                    }
                    break;
                case SolidPatternHelper.UnitState.Move:
                    // The Hand cursor is set only by OnMouseDown for a body press, so this check
                    // ignores Move state reached any other way.
                    if (this.Cursor == Cursors.Hand && e.Button == MouseButtons.Left)
                    {
                        int moveWidth = e.X - _startMovePoint.X;
                        // Movement in either direction is allowed only while the matching CanMove
                        // flag is set. The editor sets these flags to stop a block passing its
                        // neighbours.
                        if ((moveWidth >= 0 || m_canMoveLeft) && (moveWidth <= 0 || m_canMoveRight))
                        {
                            // _startMovePoint is never updated. Because the control itself moves,
                            // the pointer stays at the same client offset, so each step reads as a
                            // delta.
                            Location = new Point(this.Location.X + moveWidth, this.Location.Y);
                            OnUnitChanged();
                        }
                    }
                    break;
                default:
                    break;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A shared flag telling the editor that the press landed on a unit and not on the
            // empty area around the units.
            SolidPatternHelper.IsUnitMouseDown = true;

            Focus();

            if (e.Button == MouseButtons.Left)
            {
                // The first press on an unfocused block still has the Default cursor, because
                // OnMouseMove only shows SizeWE when the block is selected. The hit test is
                // repeated here so an edge press still starts a resize.
                if (this.Cursor == Cursors.Default && m_unitState != SolidPatternHelper.UnitState.TextEdit)
                {
                    if (rectangleDragLeft.Contains(e.Location) || rectangleDragRight.Contains(e.Location))
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        this.Cursor = Cursors.Hand;
                        m_unitState = SolidPatternHelper.UnitState.Move;
                        _startMovePoint = e.Location;
                    }
                }

                if (this.Cursor == Cursors.SizeWE)
                {
                    if (rectangleDragLeft.Contains(e.Location))
                    {
                        m_unitState = SolidPatternHelper.UnitState.DragLeft;
                    }
                    else
                    {
                        m_unitState = SolidPatternHelper.UnitState.DragRight;
                    }
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_unitState == SolidPatternHelper.UnitState.DragLeft)
            {
                // Snaps Width back to the formula after a free-pixel drag. Without this, Width and
                // the stored length would disagree by up to ZOOMSCALE - 1 pixels.
                ChangeControlWidthFromLineLength();
                OnUnitChanged(UnitChangedEventArgs.MouseEventType.MouseUp);
            }

            if (m_unitState == SolidPatternHelper.UnitState.DragRight)
            {
                ChangeControlWidthFromLineLength();
                OnUnitChanged(UnitChangedEventArgs.MouseEventType.MouseUp);
            }

            if (m_unitState == SolidPatternHelper.UnitState.Move)
            {
                OnUnitChanged(UnitChangedEventArgs.MouseEventType.MouseUp);
            }

            // TextEdit survives the mouse release so that a double-click that opens the editor
            // does not close it again.
            if (m_unitState != SolidPatternHelper.UnitState.TextEdit)
            {
                m_unitState = SolidPatternHelper.UnitState.Default;
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (m_rectangleText.Contains(e.Location))
            {
                ShowTextEditer();
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Tab)
            {
                SolidPatternHelper.IsPressTabKeyOnUnit = true;
            }
            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Return:
                    // While the context menu is open, an Enter key-up belongs to the menu, so it
                    // is skipped and the flag is cleared below.
                    if (!SolidPatternHelper.IsContextMenuStripOpening)
                    {
                        if (m_unitState != SolidPatternHelper.UnitState.TextEdit)
                        {
                            // An Enter that was pressed in the text box also ends up here once the
                            // editor closes. The flag makes sure it is not taken as a request to
                            // reopen the editor.
                            if (!SolidPatternHelper.IsPressEnterKeyOnTextBox)
                            {
                                ShowTextEditer();
                            }
                            SolidPatternHelper.IsPressEnterKeyOnTextBox = false;
                        }
                        else
                        {
                            if (m_textBox.Visible)
                            {
                                if (!string.IsNullOrEmpty(m_textBox.Text))
                                {
                                    // The text box accepts integers only and MaxLength is 3, so
                                    // int.Parse is expected to succeed here.
                                    int textValue = int.Parse(m_textBox.Text);
                                    if (textValue < m_textBox.MinInt32Value)
                                    {
                                        // Typing 0 does not set a length. It raises TextEditEnter,
                                        // and the editor is left open for the listener to handle.
                                        if (textValue == 0)
                                        {
                                            this.OnTextEditEnter();
                                            return;
                                        }
                                        else
                                        {
                                            // Any other value below the minimum is raised to
                                            // MIN_LENGTH before it is committed.
                                            m_textBox.IntValue = m_textBox.MinInt32Value;
                                        }
                                    }
                                    m_solidPatternLength = m_textBox.IntValue;
                                    ChangeControlWidthFromLineLength();
                                    OnUnitChanged();
                                    OnSolidPatternChanged();
                                    Text = m_solidPatternLength.ToString();
                                    Invalidate();
                                }
                                SetUnitActionStateToDefault();
                            }
                        }

                    }
                    SolidPatternHelper.IsContextMenuStripOpening = false;
                    break;
                case Keys.Escape:
                    SetUnitActionStateToDefault();
                    break;
                default:
                    break;
            }
            base.OnKeyUp(e);
        }

        #region 初始化和UI刷新

        private void Initialize()
        {
            m_textBox = new NumericOnlyTextBox();
            this.SuspendLayout();
            // m_textBox
            this.m_textBox.AutoSize = false;
            this.m_textBox.Name = "m_textBox";
            this.m_textBox.Size = SolidPatternHelper.TEXT_SIZE;
            this.m_textBox.TabIndex = 1;
            this.m_textBox.Text = string.Empty;
            this.m_textBox.TextAlign = HorizontalAlignment.Center;
            this.m_textBox.AllowSpace = false;
            this.m_textBox.ShowErrorTip = false;
            this.m_textBox.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_textBox.MaxInt32Value = 999;
            this.m_textBox.MinInt32Value = SolidPatternHelper.MIN_LENGTH;
            this.m_textBox.MaxLength = 3;
            this.m_textBox.Visible = false;
            this.m_textBox.KeyUp += new KeyEventHandler(m_textBox_KeyUp);
            this.m_textBox.LostFocus += new EventHandler(m_textBox_LostFocus);
            this.m_textBox.PreviewKeyDown += new PreviewKeyDownEventHandler(m_textBox_PreviewKeyDown);
            this.Controls.Add(m_textBox);

            // The first size is set before the rectangles are built, because
            // RefreshRectanglePoints reads ClientRectangle.
            this.ClientSize = new Size(SolidPatternHelper.UNIT_DEFAULT_WIDTH, SolidPatternHelper.UNIT_DEFAULT_HEIGHT);

            RefreshRectanglePoints();
            // The gradient is fixed to the first background rectangle. Later resizes only change
            // m_rectangleBackground, and the brush repeats its gradient over a taller area.
            m_brush = new LinearGradientBrush(m_rectangleBackground, Color.White, Color.Black, LinearGradientMode.Vertical);
            m_penStart = new Pen(Color.White);
            m_penEnd = new Pen(Color.Black);
            m_isSolid = true;
            m_isAddUnit = false;
            m_selected = false;
            m_ItemSelected = false;

            m_canMoveLeft = true;
            m_canMoveRight = true;
            this.Font = SolidPatternHelper.TEXT_FONT;
            m_fontText = this.Font;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void RefreshRectanglePoints()
        {
            m_rectangleBackground = this.ClientRectangle;
            rectangleDragLeft = new Rectangle(0, 0, SolidPatternHelper.DRAG_WIDTH, this.ClientRectangle.Height);
            // The right grip ends one pixel inside the client area, to match DragRight treating
            // e.X + 1 as the width.
            rectangleDragRight = new Rectangle(this.ClientRectangle.Width - SolidPatternHelper.DRAG_WIDTH - 1, 0, SolidPatternHelper.DRAG_WIDTH, this.ClientRectangle.Height);

            m_rectangleText = new Rectangle(
                (this.ClientSize.Width - SolidPatternHelper.TEXT_SIZE.Width) / 2,
                (this.ClientSize.Height - SolidPatternHelper.TEXT_SIZE.Height) / 2,
                SolidPatternHelper.TEXT_SIZE.Width,
                SolidPatternHelper.TEXT_SIZE.Height
                );
            m_textBox.Location = m_rectangleText.Location;

            MeasureTextFontSize();
        }

        private void RefreshBrushPen()
        {
            Color brushStartColor = Color.White;
            Color brushEndColor = Color.Black;
            Color penStartColor = Color.White;
            Color penEndColor = Color.Black;

            if (m_isSolid)
            {
                brushStartColor = SolidPatternHelper.SOLID_BRUSH_START;
                brushEndColor = SolidPatternHelper.SOLID_BRUSH_END;
                penStartColor = SolidPatternHelper.SOLID_PEN_START;
                penEndColor = SolidPatternHelper.SOLID_PEN_END;
                ForeColor = Color.White;
            }
            else
            {
                brushStartColor = SolidPatternHelper.PATTERN_BRUSH_START;
                brushEndColor = SolidPatternHelper.PATTERN_BRUSH_END;
                penStartColor = SolidPatternHelper.PATTERN_PEN_START;
                penEndColor = SolidPatternHelper.PATTERN_PEN_END;
                ForeColor = Color.Black;
            }

            // Replacing LinearColors keeps the brush's rectangle and only swaps the end colours.
            m_brush.LinearColors = new Color[] { brushStartColor, brushEndColor };
            m_penStart.Color = penStartColor;
            m_penEnd.Color = penEndColor;
        }

        private void RefreshTextFont()
        {
            m_fontText = this.Font;
            if (m_isAddUnit)
            {
                // A new Font is created on each call, and the old one is not disposed.
                m_fontText = new Font(Font.Name, SolidPatternHelper.ADDUNIT_TEXT_FONT_SIZE);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The grips, the text box position and the text position all depend on the size, so
            // they are rebuilt on every resize.
            RefreshRectanglePoints();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            MeasureTextFontSize();
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            RefreshTextFont();
            MeasureTextFontSize();
            base.OnFontChanged(e);
        }

        private void ChangeControlWidthFromLineLength()
        {
            this.Width = m_solidPatternLength * SolidPatternHelper.ZOOMSCALE + SolidPatternHelper.MIN_WIDTH;
        }

        private void ChangeLineLengthFromControlWidth()
        {
            // Inverse of ChangeControlWidthFromLineLength, using integer division. With ZOOMSCALE
            // 2 and MIN_WIDTH 4, a width of 25 gives (25 - 4) / 2 = 10.
            m_solidPatternLength = (Width - SolidPatternHelper.MIN_WIDTH) / SolidPatternHelper.ZOOMSCALE;
            Text = m_solidPatternLength.ToString();
        }

        private void MeasureTextFontSize()
        {
            // A throwaway 1x1 bitmap is used so the text can be measured without a window handle.
            // Neither the bitmap nor the Graphics is disposed.
            Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
            SizeF size = graphics.MeasureString(Text, m_fontText);

            m_pointFTextLocation = new PointF(
                (m_rectangleBackground.Width - size.Width) / 2,
                (m_rectangleBackground.Height - size.Height) / 2
                );
            Invalidate();
        }

        #endregion

        #region Textbox相应事件

        /// <summary>
        /// Commits the typed length with the same rules as OnKeyUp. Enter and Esc are caught here
        /// because the text box, not the unit, has focus while editing.
        /// </summary>
        void m_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Return:
                    {
                        if (m_textBox.Visible)
                        {
                            if (!string.IsNullOrEmpty(m_textBox.Text))
                            {
                                int textValue = int.Parse(m_textBox.Text);
                                if (textValue < m_textBox.MinInt32Value)
                                {
                                    if (textValue == 0)
                                    {
                                        this.OnTextEditEnter();
                                        return;
                                    }
                                    else
                                    {
                                        m_textBox.IntValue = m_textBox.MinInt32Value;
                                    }
                                }
                                m_solidPatternLength = m_textBox.IntValue;
                                ChangeControlWidthFromLineLength();
                                OnUnitChanged();
                                OnSolidPatternChanged();
                                Text = m_solidPatternLength.ToString();
                                Invalidate();
                            }
                            SetUnitActionStateToDefault();
                        }
                    }
                    break;
                case Keys.Escape:
                    SetUnitActionStateToDefault();
                    break;
                default:
                    break;
            }
        }

        void m_textBox_LostFocus(object sender, EventArgs e)
        {
            // Enter and Esc are already handled by the key handlers. Returning here stops the loss
            // of focus that follows from committing or cancelling a second time.
            if (SolidPatternHelper.IsPressEscKeyOnTextBox)
            {
                return;
            }
            if (SolidPatternHelper.IsPressEnterKeyOnTextBox)
            {
                return;
            }

            // A shared setting decides whether clicking away commits the typed value or drops it.
            // Tab always commits.
            bool textboxLostFocusAction = SolidPatternHelper.UnitTextBoxLostFoucsAction;
            if (SolidPatternHelper.isPressTabKeyOnTextBox)
            {
                textboxLostFocusAction = true;
            }

            if (textboxLostFocusAction)
            {
                if (m_textBox.Visible)
                {
                    if (!string.IsNullOrEmpty(m_textBox.Text))
                    {
                        int textValue = int.Parse(m_textBox.Text);
                        if (textValue < m_textBox.MinInt32Value)
                        {
                            if (textValue == 0)
                            {
                                this.OnTextEditEnter();
                                return;
                            }
                            else
                            {
                                m_textBox.IntValue = m_textBox.MinInt32Value;
                            }
                        }
                        m_solidPatternLength = m_textBox.IntValue;
                        ChangeControlWidthFromLineLength();
                        OnUnitChanged();
                        OnSolidPatternChanged();
                        Text = m_solidPatternLength.ToString();
                        Invalidate();
                    }
                }
            }

            // Ends the edit whether the value was committed or dropped. The 0 path returns earlier
            // and leaves the state unchanged.
            m_textBox.Visible = false;
            m_unitState = SolidPatternHelper.UnitState.Default;
            m_selected = false;
        }

        /// <summary>
        /// KeyUp arrives after focus has already moved, so this records the key before LostFocus
        /// and the unit's KeyUp read the shared flags.
        /// </summary>
        void m_textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Tab)
            {
                SolidPatternHelper.isPressTabKeyOnTextBox = true;
            }
            if (e.KeyData == Keys.Escape)
            {
                SolidPatternHelper.IsPressEscKeyOnTextBox = true;
            }
            if (e.KeyData == Keys.Return)
            {
                SolidPatternHelper.IsPressEnterKeyOnTextBox = true;
            }
        }

        #endregion

        #region Unit改变的event事件和通知

        /// <summary>
        /// A plain class, not derived from EventArgs. It carries the unit's state when the event is
        /// raised and, for the end of a gesture, MouseUp.
        /// </summary>
        public class UnitChangedEventArgs
        {
            public enum MouseEventType
            {
                MouseDown, MouseMove, MouseUp, None
            }

            private SolidPatternHelper.UnitState m_actionState;
            internal SolidPatternHelper.UnitState UnitState
            {
                get
                {
                    return m_actionState;
                }
            }

            private MouseEventType m_currentMouseEventType;

            internal MouseEventType CurrentMouseEventType
            {
                get { return m_currentMouseEventType; }
                set { m_currentMouseEventType = value; }
            }

            public UnitChangedEventArgs(SolidPatternHelper.UnitState actionState)
            {
                this.m_actionState = actionState;
                this.m_currentMouseEventType = MouseEventType.None;
            }
            public UnitChangedEventArgs(SolidPatternHelper.UnitState actionState, MouseEventType currentMouseEventType)
            {
                this.m_actionState = actionState;
                this.m_currentMouseEventType = currentMouseEventType;
            }
        }

        public delegate void UnitChangedEventHandle(object sender, UnitChangedEventArgs e);

        #endregion
    }
}
