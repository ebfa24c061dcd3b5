/*
 * A dialog for editing a marker symbol's ID, name and origin, with a 300-pixel preview that shows
 * the origin as a red cross. Setting SymbolMarker works on a new instance built from the input. It
 * fills the fields, renders the clean preview into m_bitmap and then draws the cross. Each later
 * redraw works on a copy of m_bitmap, so only one cross is ever visible. The origin exists in
 * three scales: hundredths (0–100) in the two up-down controls, a fraction in BasePoint, and
 * preview pixels through VIEWRATIO. OK validates the ID against Resources.MarkerLibrary before
 * closing.
 */
namespace SuperMap.UI
{
    using System;

    using System.Windows.Forms;
    using System.Drawing;
    using SuperMap.Data;
    using SuperMap.Mapping;
    using System.Drawing.Drawing2D;
    using Environment = System.Environment;

    /// <summary>
    /// trueType符号编辑窗口
    /// </summary>
    internal class TrueTypeMarkerForm : Form, ISymbolEditorForm
    {

        /// <summary>
        /// Only a true value narrows the ID range, to 10..32767. False leaves the
        /// 1..UIBase.MAX_SYMBOL_ID range set in InitializeComponent.
        /// </summary>
        internal bool IsInlineMarkerLibrary
        {
            set
            {
                if (value)
                {
                    this.textBoxID.MinInt32Value = 10;
                    this.textBoxID.MaxInt32Value = Int16.MaxValue;
                }
            }
        }

        /// <summary>
        /// The cross bitmap is 16 pixels square. Offsetting by half its width centres it on the
        /// target point.
        /// </summary>
        private const int BITMAPWIDTH = 16;
        private const int MOUSEOFFSET = BITMAPWIDTH / 2;

        private SymbolMarker m_symbolMarker;
        /// <summary>
        /// Preview pixels per origin unit. It stays -1 until the constructor computes 300 / 100 =
        /// 3; integer division would truncate a width that is not a multiple of 100.
        /// </summary>
        private int VIEWRATIO = -1;
        /// <summary>
        /// Scale between the integer control values and the fractional BasePoint coordinates, for
        /// example 50 ↔ 0.5.
        /// </summary>
        private int HUNDRED = 100;
        private Resources resources;
        /// <summary>
        /// The clean preview with no cross on it. DrawOrigin copies it, so it must exist before any
        /// origin is drawn.
        /// </summary>
        private Bitmap m_bitmap;
        //用于绘制图片的真实大小的一个Bitmap，加快速度。
        private Bitmap m_bitmapReal;
        /// <summary>
        /// The cross image, built once by InitializeOriginPath and stamped onto each preview copy.
        /// </summary>
        private Bitmap m_originMap;
        /// <summary>
        /// Set from the Yes or No answer to the duplicate-ID prompt in the OK handler. Otherwise it
        /// keeps its previous value, which starts as false.
        /// </summary>
        private bool m_canOverride;
        /// <summary>
        /// Armed by the origin button. A left click places the origin and disarms it; any other
        /// button cancels it.
        /// </summary>
        private bool m_isDrawPoint;
        private ToolTip m_toolTip;
        // 是否在出现重复符号库中的符号ID时，弹出提示框询问用户.
        private bool _isNeedMessage;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBoxView;
        private NumericOnlyTextBox textBoxID;
        private TextBox textBoxName;
        private Label labelID;
        private Label labelName;
        private IntegerUpDownControl integerUpDownControlOriginY;
        private IntegerUpDownControl integerUpDownControlOriginX;
        private Label labelOrigin;
        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonOrigin;
        private Label labelMessage;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TrueTypeMarkerForm()
        {
            InitializeComponent();
            this.labelID.Text = SuperMap.UI.Properties.StringResources.String_SymbolNumber;
            this.labelName.Text = SuperMap.UI.Properties.StringResources.String_SymbolName;
            this.labelOrigin.Text = SuperMap.UI.Properties.StringResources.String_SymbolOrigin;
            this.Text = SuperMap.UI.Properties.StringResources.String_TrueTypeSymbolEditForm;
            // This must run before any DrawOrigin call, because the SymbolMarker setter draws the
            // cross straight away.
            InitializeOriginPath();
            // Depends on InitializeComponent having already sized the picture box to 300.
            VIEWRATIO = pictureBoxView.Width / HUNDRED;
            m_toolTip = new System.Windows.Forms.ToolTip();
            m_toolTip.SetToolTip(this.buttonOrigin, SuperMap.UI.Properties.StringResources.String_MarkerEditor_SetOrigin);
            _isNeedMessage = true;
        }


        /// <summary>
        /// 符号编辑对象
        /// </summary>
        public SymbolMarker SymbolMarker
        {
            get
            {
                return this.m_symbolMarker;
            }
            set
            {
                if (value != null)
                {
                    // Edits go to this new instance, and the getter returns it. The instance
                    // passed in is not written to by this form.
                    this.m_symbolMarker = new SymbolMarker(value);
                }
                else
                {
                    this.m_symbolMarker = null;
                }
                if (m_symbolMarker != null)
                {
                    this.textBoxID.Text = m_symbolMarker.ID.ToString();
                    this.textBoxName.Text = m_symbolMarker.Name;
                    Point2D basePoint = m_symbolMarker.BasePoint;
                    // BasePoint 0.5 becomes control value 50, then preview pixel 150 when
                    // VIEWRATIO is 3.
                    int originX = (int)System.Math.Round(basePoint.X * HUNDRED);
                    int originY = (int)System.Math.Round(basePoint.Y * HUNDRED);
                    // The handlers are detached while the values are loaded. On the first
                    // assignment m_bitmap is still null, so a handler's DrawOrigin would fail.
                    // Detaching also stops the rounded values from being written back into
                    // BasePoint.
                    this.integerUpDownControlOriginX.ValueChanged -= new EventHandler(this.integerUpDownControlOriginX_ValueChanged);
                    this.integerUpDownControlOriginY.ValueChanged -= new EventHandler(this.integerUpDownControlOriginY_ValueChanged);
                    this.integerUpDownControlOriginX.Value = originX;
                    this.integerUpDownControlOriginY.Value = originY;
                    this.integerUpDownControlOriginX.ValueChanged += new EventHandler(this.integerUpDownControlOriginX_ValueChanged);
                    this.integerUpDownControlOriginY.ValueChanged += new EventHandler(this.integerUpDownControlOriginY_ValueChanged);
                    InitializePictureBox();
                    // Drawn after InitializePictureBox, because DrawOrigin copies the m_bitmap
                    // that call creates.
                    DrawOrigin(originX * VIEWRATIO, originY * VIEWRATIO);
                }

            }
        }

        #region 初始化窗体
        /// <summary>
        /// Text-stroke symbols are rasterised at their real size and blown up into the preview over
        /// a checker background. Every other symbol, including one with no strokes, is rendered
        /// directly to the preview size. Any exception is reported through TraceMessage rather than
        /// thrown.
        /// </summary>
        public void InitializePictureBox()
        {
            try
            {
                if (m_symbolMarker.Count > 0 && m_symbolMarker[0].Type == StrokeType.UniformText)
                {//为文本时要画得和实际文本一样大
                    GeoPicture geoPicture = this.m_symbolMarker.ToGeometry(this.m_symbolMarker.Bounds) as GeoPicture;
                    m_bitmapReal = geoPicture.GetImage();
                    m_bitmap = new Bitmap(this.pictureBoxView.Width, this.pictureBoxView.Height);
                    //图片进行放大的倍数
                    int xRatio = m_bitmap.Width / m_bitmapReal.Width;
                    // The integer factors truncate. For a 40×25 image in 300×300, xRatio is 7 and
                    // yRatio is 12.
                    int yRatio = m_bitmap.Height / m_bitmapReal.Height;
                    //取x方向与y方向的倍数中的最小值进行图片的缩放，否则有可能定点在外面
                    int commonRatio = Math.Min(xRatio, yRatio);
                    Bitmap bitmap = null;
                    Rectangle rect = new Rectangle();
                    // A factor of 1 or 0, meaning the image is already at least half the preview
                    // size, uses the proportional fit below instead of pixel replication.
                    if (commonRatio > 1)
                    {
                        // Nearest-neighbour enlargement: each source pixel is copied into a
                        // commonRatio × commonRatio block, which keeps the glyph edges sharp.
                        bitmap = new Bitmap(m_bitmapReal.Width * commonRatio, m_bitmapReal.Height * commonRatio);
                        for (int i = 0; i < m_bitmapReal.Height; i++)
                        {
                            for (int j = 0; j < m_bitmapReal.Width; j++)
                            {
                                Color color = m_bitmapReal.GetPixel(j, i);
                                for (int m = 0; m < commonRatio; m++)
                                {
                                    for (int n = 0; n < commonRatio; n++)
                                    {
                                        bitmap.SetPixel(j * commonRatio + n, i * commonRatio + m, color);
                                    }
                                }
                            }
                        }
                        // Centred in the preview and shifted one pixel up and left. For 280×175
                        // the rectangle starts at (9, 61).
                        rect = new Rectangle((m_bitmap.Width - bitmap.Width) / 2 - 1, (m_bitmap.Height - bitmap.Height) / 2 - 1, bitmap.Width, bitmap.Height);
                    }
                    else
                    {
                        // DrawImage scales the real image into rect. The longer side fills the
                        // preview and the shorter side keeps the aspect ratio.
                        bitmap = m_bitmapReal;
                        if (bitmap.Width >= bitmap.Height)
                        {
                            //视图中图片的宽度，视图中图片的高度由大图的高宽比确定
                            int bitmapShowWidth = m_bitmap.Width;
                            // A 600×300 image is shown as 300×150, starting at y = 75.
                            int bitmapShowHeight = m_bitmap.Width * bitmap.Height / bitmap.Width;
                            int startPointX = 0;
                            int startPointY = (m_bitmap.Height - bitmapShowHeight) / 2;
                            rect = new Rectangle(startPointX, startPointY, bitmapShowWidth, bitmapShowHeight);
                        }
                        else
                        {
                            //bitmap.Height大于bitmap.Width
                            int bitmapShowHeight = m_bitmap.Height;
                            int bitmapShowWidth = m_bitmap.Height * bitmap.Width / bitmap.Height;
                            int startPointY = 0;
                            int startPointX = (m_bitmap.Width - bitmapShowWidth) / 2;
                            rect = new Rectangle(startPointX, startPointY, bitmapShowWidth, bitmapShowHeight);
                        }
                    }
                    using (Graphics gs = Graphics.FromImage(m_bitmap))
                    {
                        gs.DrawImage(bitmap, rect);
                    }
                    this.pictureBoxView.Image = m_bitmap;
                    // The background is gray except under the image rectangle, where transparency
                    // tiles show which image pixels are transparent.
                    Bitmap backBitmap = new Bitmap(pictureBoxView.Width, pictureBoxView.Height);
                    using (Graphics gs = Graphics.FromImage(backBitmap))
                    {
                        gs.FillRectangle(Brushes.Gray, new Rectangle(0, 0, backBitmap.Width, backBitmap.Height));
                        Bitmap transparenceBitmap = SuperMap.UI.Properties.ControlsResources.Image_Transparence;
                        //刷选出透明区域显示的位图。
                        Bitmap paintBrushBitmap = new Bitmap(rect.Width, rect.Height);
                        using (Graphics g = Graphics.FromImage(paintBrushBitmap))
                        {
                            // The tile image is repeated at its own size from the top-left corner.
                            // Tiles that overrun the edge are clipped by the bitmap bounds.
                            for (int i = 0; i < paintBrushBitmap.Height; i += transparenceBitmap.Height)
                            {
                                for (int j = 0; j < paintBrushBitmap.Width; j += transparenceBitmap.Width)
                                {
                                    g.DrawImage(transparenceBitmap, new Point(j, i));
                                }
                            }
                        }

                        gs.DrawImage(paintBrushBitmap, rect);
                    }
                    pictureBoxView.BackgroundImage = backBitmap;
                }
                else
                {
                    // Non-text symbols are rendered by the toolkit at the full preview size, with
                    // no extra background.
                    m_bitmap = ObjectsToolkit.SymbolRasterToBitmap(new Size(this.pictureBoxView.Width, this.pictureBoxView.Height), this.m_symbolMarker);
                    this.pictureBoxView.Image = m_bitmap;

                }
            }
            catch (System.Exception e)
            {
                TraceMessage.Show(e);
            }
        }
        #endregion

        #region EventHandler ,DrawOrigin InitializeOriginPath
        //MouseEnter事件响应函数
        private void pictureBoxView_MouseEnter(object sender, EventArgs e) 
        {
            // The point cursor appears only while origin placement is armed.
            if (m_isDrawPoint)
            {
                this.Cursor = MapControl.Cursors.CreatePoint;
            }
        }
        //MouseLeave事件响应函数
        private void pictureBoxView_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        //MouseClick事件响应函数
        private void pictureBoxView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (m_isDrawPoint)
                {
                    // The cross is drawn at the exact click, but setting the controls fires their
                    // handlers. Those redraw it at the truncated position: a click at x = 152
                    // gives value 50 and a redraw at 150.
                    DrawOrigin(e.X, e.Y);
                    m_isDrawPoint = false;
                    this.Cursor = Cursors.Arrow;
                    this.integerUpDownControlOriginX.Value = e.X / VIEWRATIO;
                    this.integerUpDownControlOriginY.Value = e.Y / VIEWRATIO;
                }
            }
            else
            {
                // A right or middle click disarms placement without moving the origin.
                m_isDrawPoint = false;
                this.Cursor = Cursors.Arrow;
            }
        }
        //MouseMoved事件响应函数
        private void pictureBoxView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While armed, dragging with the left button held moves the cross and updates both
            // controls continuously.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (m_isDrawPoint)
                {
                    DrawOrigin(e.X, e.Y);
                    this.integerUpDownControlOriginX.Value = e.X / VIEWRATIO;
                    this.integerUpDownControlOriginY.Value = e.Y / VIEWRATIO;

                }
            }
        }

        /// <summary>
        /// Each call draws on a fresh copy of m_bitmap, so the previous cross disappears. x and y
        /// are preview pixels, and the cross is centred on them.
        /// </summary>
        private void DrawOrigin(int x, int y)
        {
            Bitmap bmp = new Bitmap(m_bitmap);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(m_originMap, x - MOUSEOFFSET, y - MOUSEOFFSET);
            }
            this.pictureBoxView.Image = bmp;
        }
        /// <summary>
        /// The cross has horizontal and vertical lines through pixel 8 of the 16-pixel bitmap, plus
        /// a square from 4 to 12 around the centre.
        /// </summary>
        private void InitializeOriginPath()
        {
            m_originMap = new Bitmap(BITMAPWIDTH, BITMAPWIDTH);
            Graphics g = Graphics.FromImage(m_originMap);
            Pen p = new Pen(Color.Red);
            p.Width = 0.1F;
            g.DrawLine(p, 0, MOUSEOFFSET, 2 * MOUSEOFFSET, MOUSEOFFSET);
            g.DrawLine(p, MOUSEOFFSET, 0, MOUSEOFFSET, 2 * MOUSEOFFSET);
            g.DrawPolygon(p, new Point[]{new Point(MOUSEOFFSET / 2, MOUSEOFFSET / 2), new Point(MOUSEOFFSET / 2, MOUSEOFFSET / 2 * 3),
                                     new Point(MOUSEOFFSET / 2 * 3, MOUSEOFFSET / 2 * 3), new Point(MOUSEOFFSET / 2 * 3, MOUSEOFFSET / 2)});
            p.Dispose();
            g.Dispose();
        }


        private void buttonOrigin_Click(object sender, EventArgs e)
        {
            this.m_isDrawPoint = true;
        }

        /// <summary>
        /// The name is always saved. The ID is changed only for a marker with strokes and integer
        /// text, so otherwise the dialog closes with OK and the old ID. Out-of-range input or
        /// Cancel on the duplicate prompt keeps the dialog open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.m_symbolMarker.Name = this.textBoxName.Text;
            // This initial value is always replaced by TryParse before it is read.
            int id = -2;
            if (this.m_symbolMarker.Count>0 && Int32.TryParse(this.textBoxID.Text, out id))
            {
                // The text box reports out-of-range input. The message shows the allowed minimum
                // and maximum, and the dialog stays open.
                if (textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format(Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, textBoxID.MinInt32Value, textBoxID.MaxInt32Value), Properties.StringResources.String_MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                if (id != m_symbolMarker.ID)
                {
                    // The prompt appears only when the ID actually changes, prompting is enabled
                    // and the library already holds that ID. This needs Resources to have been
                    // set. Cancel is the default button and aborts the whole OK. Yes and No both
                    // go on to SetID and differ only in CanOverride.
                    if (_isNeedMessage && Resources.MarkerLibrary.Contains(id))
                    {
                        string message = String.Format(Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + Environment.NewLine + Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, id);
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, Properties.StringResources.String_MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                           System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button3);
                        if (result == DialogResult.Yes)
                        {
                            m_canOverride = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            m_canOverride = false;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    this.m_symbolMarker.SetID(id, true);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Converts hundredths to a fraction, for example 37 → 0.37, and redraws at pixel 111. It
        /// skips work when the value is unchanged. The modified point is assigned back through the
        /// BasePoint setter.
        /// </summary>
        private void integerUpDownControlOriginX_ValueChanged(object sender, EventArgs e)
        {
            Point2D basePoint = m_symbolMarker.BasePoint;
            double v = (double)this.integerUpDownControlOriginX.Value / HUNDRED;
            if (basePoint.X != v)
            {
                this.DrawOrigin(this.integerUpDownControlOriginX.Value * VIEWRATIO, this.integerUpDownControlOriginY.Value * VIEWRATIO);
                basePoint.X = v;
                m_symbolMarker.BasePoint = basePoint;
            }
        }

        /// <summary>
        /// Mirrors the X handler. Both redraws use the current values of both controls.
        /// </summary>
        private void integerUpDownControlOriginY_ValueChanged(object sender, EventArgs e)
        {
            Point2D basePoint = m_symbolMarker.BasePoint;
            double v = (double)this.integerUpDownControlOriginY.Value / HUNDRED;
            if (basePoint.Y != v)
            {
                this.DrawOrigin(this.integerUpDownControlOriginX.Value * VIEWRATIO, this.integerUpDownControlOriginY.Value * VIEWRATIO);
                basePoint.Y = v;
                m_symbolMarker.BasePoint = basePoint;
            }
        }
        #endregion

        #region ISymbolEditorForm 成员
        /// <summary>
        /// Assigning a symbol that is not a marker casts to null, which clears the edited marker
        /// and leaves the fields untouched.
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                return this.SymbolMarker;
            }
            set
            {
                this.SymbolMarker = value as SymbolMarker;
            }
        }

        public DialogResult FormShowDialog(IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }

        /// <summary>
        /// Preview styles are not used by this editor: the getter returns null and the setter
        /// ignores its value.
        /// </summary>
        public Data.GeoStyle PreviewStyle
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public SuperMap.Data.Resources Resources
        {
            get
            {
                return resources;
            }
            set
            {
                resources = value;
            }
        }

        /// <summary>
        /// Meaningful only after OK, and only if the duplicate-ID prompt was answered with Yes or
        /// No.
        /// </summary>
        public bool CanOverride
        {
            get
            {
                return m_canOverride;
            }
        }

        /// <summary>
        /// When false, a duplicate ID is applied without asking, and CanOverride is left as it was.
        /// </summary>
        public bool IsNeedMessage
        {
            set
            {
                _isNeedMessage = value;
            }
            get
            {
                return _isNeedMessage;
            }
        }

        /// <summary>
        /// Both refresh methods do nothing here, because the preview is redrawn directly by the
        /// origin handlers.
        /// </summary>
        public void RefreshEditingPreview()
        {

        }

        public void RefreshPreview()
        {

        }

        public void DisposeForm()
        {
            this.Dispose();
        }


        /// <summary>
        /// Stored for callers; nothing in this form reads it.
        /// </summary>
        public bool IsNewSymbol { get; set; }


        #endregion

        /// <summary>
        /// Releases designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout sets the default ID 15 and the range 1..MAX_SYMBOL_ID. Each origin
        /// control gets its Value of 50 before its ValueChanged handler is attached, so no handler
        /// runs while there is no marker. Only Cancel has a preset DialogResult; OK closes through
        /// its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxView = new System.Windows.Forms.PictureBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelID = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelOrigin = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxID = new NumericOnlyTextBox();
            this.integerUpDownControlOriginY = new IntegerUpDownControl();
            this.integerUpDownControlOriginX = new IntegerUpDownControl();
            this.buttonOrigin = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxView)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxView
            // 
            this.pictureBoxView.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxView.BackgroundImage = SuperMap.UI.Properties.ControlsResources.Image_Transparence;
            this.pictureBoxView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxView.Location = new System.Drawing.Point(22, 87);
            this.pictureBoxView.Name = "pictureBoxView";
            this.pictureBoxView.Size = new System.Drawing.Size(300, 300);
            this.pictureBoxView.TabIndex = 8;
            this.pictureBoxView.TabStop = false;
            this.pictureBoxView.MouseLeave += new System.EventHandler(this.pictureBoxView_MouseLeave);
            this.pictureBoxView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxView_MouseMove);
            this.pictureBoxView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxView_MouseClick);
            this.pictureBoxView.MouseEnter += new System.EventHandler(this.pictureBoxView_MouseEnter);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(236, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(86, 21);
            this.textBoxName.TabIndex = 17;
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(20, 15);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(23, 12);
            this.labelID.TabIndex = 16;
            this.labelID.Text = "ID:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(171, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 12);
            this.labelName.TabIndex = 15;
            this.labelName.Text = "Name:";
            // 
            // labelOrigin
            // 
            this.labelOrigin.AutoSize = true;
            this.labelOrigin.Location = new System.Drawing.Point(20, 50);
            this.labelOrigin.Name = "labelOrigin";
            this.labelOrigin.Size = new System.Drawing.Size(47, 12);
            this.labelOrigin.TabIndex = 12;
            this.labelOrigin.Text = "Origin:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(261, 406);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(167, 406);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 20;
            this.buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // textBoxID
            // 
            this.textBoxID.AllowSpace = false;
            this.textBoxID.DecimalDigits = 0;
            this.textBoxID.DefaultText = "15";
            this.textBoxID.DoubleValue = 15D;
            this.textBoxID.IntValue = 15;
            this.textBoxID.Location = new System.Drawing.Point(92, 11);
            this.textBoxID.MaxInt32Value = UIBase.MAX_SYMBOL_ID;
            this.textBoxID.MaxLength = 8;
            this.textBoxID.MinInt32Value = 1;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.textBoxID.ShowErrorTip = true;
            this.textBoxID.Size = new System.Drawing.Size(61, 21);
            this.textBoxID.TabIndex = 18;
            this.textBoxID.Text = "15";
            this.textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // integerUpDownControlOriginY
            // 
            this.integerUpDownControlOriginY.Increment = 1;
            this.integerUpDownControlOriginY.Location = new System.Drawing.Point(173, 47);
            this.integerUpDownControlOriginY.Margin = new System.Windows.Forms.Padding(0);
            this.integerUpDownControlOriginY.MaxValue = 100;
            this.integerUpDownControlOriginY.MinValue = 0;
            this.integerUpDownControlOriginY.Name = "integerUpDownControlOriginY";
            this.integerUpDownControlOriginY.Size = new System.Drawing.Size(60, 21);
            this.integerUpDownControlOriginY.TabIndex = 14;
            this.integerUpDownControlOriginY.Value = 50;
            this.integerUpDownControlOriginY.ValueChanged += new System.EventHandler(this.integerUpDownControlOriginY_ValueChanged);
            // 
            // integerUpDownControlOriginX
            // 
            this.integerUpDownControlOriginX.Increment = 1;
            this.integerUpDownControlOriginX.Location = new System.Drawing.Point(92, 47);
            this.integerUpDownControlOriginX.Margin = new System.Windows.Forms.Padding(0);
            this.integerUpDownControlOriginX.MaxValue = 100;
            this.integerUpDownControlOriginX.MinValue = 0;
            this.integerUpDownControlOriginX.Name = "integerUpDownControlOriginX";
            this.integerUpDownControlOriginX.Size = new System.Drawing.Size(61, 21);
            this.integerUpDownControlOriginX.TabIndex = 13;
            this.integerUpDownControlOriginX.Value = 50;
            this.integerUpDownControlOriginX.ValueChanged += new System.EventHandler(this.integerUpDownControlOriginX_ValueChanged);
            // 
            // buttonOrigin
            // 
            this.buttonOrigin.Image = SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Origin;
            this.buttonOrigin.Location = new System.Drawing.Point(252, 46);
            this.buttonOrigin.Name = "buttonOrigin";
            this.buttonOrigin.Size = new System.Drawing.Size(23, 23);
            this.buttonOrigin.TabIndex = 22;
            this.buttonOrigin.UseVisualStyleBackColor = true;
            this.buttonOrigin.Click += new System.EventHandler(this.buttonOrigin_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(20, 396);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(0, 12);
            this.labelMessage.TabIndex = 24;
            // 
            // TrueTypeMarkerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 441);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOrigin);
            this.Controls.Add(this.pictureBoxView);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.integerUpDownControlOriginY);
            this.Controls.Add(this.integerUpDownControlOriginX);
            this.Controls.Add(this.labelOrigin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridMarkerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GridMarkerForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
