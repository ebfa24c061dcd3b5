/*
 * Edits a copy of a marker symbol whose first stroke is a picture or a vector marker, covering its
 * ID, name, base point and, for pictures, one or more colors made transparent. The SymbolMarker
 * setter copies the symbol, fills the controls, renders a 300×300 preview through
 * InitializePictureBox and overlays a red cross through DrawOrigin. The origin and eraser buttons
 * switch on one of two exclusive modes, which the mouse handlers on the preview use and then
 * clear. The OK handler writes the edited bitmap, name and ID back into the copy and may ask
 * before taking an ID already in the marker library. The handlers dereference m_symbolMarker, so a
 * symbol must be assigned before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using SuperMap.Data;
using SuperMap.UI.Properties;
using Environment = System.Environment;

namespace SuperMap.UI
{
    /// <summary>
    ///  栅格点符号编辑窗体，实现点符号的属性设置。
    /// </summary>
    internal partial class GridMarkerForm : System.Windows.Forms.Form, ISymbolEditorForm
    {
        /// <summary>
        /// Private copy made by the setter; the caller's object is not changed, and edits are read
        /// back through SymbolMarker or Symbol.
        /// </summary>
        private SymbolMarker m_symbolMarker = null;//传入的符号对象
        private Resources resources;//资源类，包括点符号，线符号，面符号库及颜色库
        /// <summary>
        /// Preview pixels per base-point percent, set in the constructor as 300 / 100 = 3 by
        /// integer division.
        /// </summary>
        private int VIEWRATIO = -1;//标注点符号基准点坐标与图形坐标之间的换算比例
        /// <summary>
        /// Base point is stored as a fraction and shown as a percent, so 0.5 appears as 50 in the
        /// up-down controls.
        /// </summary>
        private int HUNDRED = 100;//基准点坐标与图形坐标之间的换算比例
        private int BITMAPWIDTH = 16;//基准点标识图片的宽高像素值数
        /// <summary>
        /// Half of BITMAPWIDTH, so drawing the 16×16 cross at (x - 8, y - 8) centers it on (x, y).
        /// </summary>
        private int MOUSEOFFSET = 8;//点击或移动时鼠标坐标与图形中心的偏移值
        /// <summary>
        /// Preview-sized image without the cross; DrawOrigin always copies it, so the cross is
        /// never baked in.
        /// </summary>
        private Bitmap m_bitmap = null;//显示的图片
        /// <summary>
        /// Image at its stored resolution; only the picture-stroke path sets it, and the eraser
        /// needs it to be non-null.
        /// </summary>
        private Bitmap m_bitmapReal = null;//真实的图片
        private Bitmap m_originMap = null;//标识图形中心的图片
        /// <summary>
        /// Holds the last answer to the duplicate-ID prompt and is exposed through CanOverride.
        /// </summary>
        private bool m_canOverride = false;
        private bool m_isDrawPoint = false;//点击基准点按钮后，变为true，在图片上单击后变为false
        private bool m_isTransparence = false;//点击透明背景按钮后，变为true，之后编辑图片时由鼠标状态编辑图片背影色
        private System.Windows.Forms.ToolTip m_toolTip;//提示
        /// <summary>
        /// When false, OK skips the duplicate-ID check and leaves m_canOverride unchanged.
        /// </summary>
        private bool _isNeedMessage;
        //代表透明色设置是否发生变化
        private bool _isTransParenceModified = false;

        public GridMarkerForm()
        {
            InitializeComponent();

            this.labelID.Text = Properties.StringResources.String_SymbolNumber;
            this.labelName.Text = Properties.StringResources.String_SymbolName;
            this.labelOrigin.Text = Properties.StringResources.String_SymbolOrigin;
            this.Text = Properties.StringResources.String_RasterSymbolEditForm;
            // Must run before any DrawOrigin call, because DrawOrigin draws m_originMap.
            InitializeOriginPath();
            VIEWRATIO = pictureBoxView.Width / HUNDRED;
            m_toolTip = new ToolTip();
            this.m_toolTip.SetToolTip(this.buttonOrigin, Properties.StringResources.String_MarkerEditor_SetOrigin);
            this.m_toolTip.SetToolTip(this.buttonTransParence, Properties.StringResources.String_MarkerEditor_Transparence);
            _isNeedMessage = true;
            _isTransParenceModified = false;
        }
        /// <summary>
        /// 传入类对象
        /// </summary>
        public SymbolMarker SymbolMarker
        {
            get
            {
                return m_symbolMarker;
            }
            set
            {
                if (value != null)
                {
                    // The incoming symbol is copied, so Cancel leaves the caller's symbol as it
                    // was.
                    m_symbolMarker = new SymbolMarker(value);
                }
                else
                {
                    m_symbolMarker = null;
                }
                if (m_symbolMarker != null)
                {
                    //将控件中的内容初始化
                    textBoxID.Text = m_symbolMarker.ID.ToString();
                    textBoxName.Text = m_symbolMarker.Name;
                    Point2D point = m_symbolMarker.BasePoint;
                    // A base point of (0.5, 0.25) gives x = 50 and y = 25.
                    int x = (int)Math.Round(point.X * HUNDRED);
                    int y = (int)Math.Round(point.Y * HUNDRED);
                    // Builds m_bitmap before the up-down values change, because their ValueChanged
                    // handlers call DrawOrigin, which copies m_bitmap.
                    InitializePictureBox();
                    integerUpDownControlOriginX.Value = x;
                    integerUpDownControlOriginY.Value = y;
                    // Drawn here explicitly, since the ValueChanged handlers redraw only when the
                    // value differs from BasePoint, and these values were derived from BasePoint.
                    DrawOrigin(x * VIEWRATIO, y * VIEWRATIO);

                    // A vector marker has no m_bitmapReal to erase, so the eraser is disabled and
                    // the form grows 16 pixels to fit the explanatory label.
                    if (m_symbolMarker.Count > 0 && m_symbolMarker[0].Type == StrokeType.VectorMarker)
                    {
                        //矢量点符号时，按钮不可用
                        this.buttonTransParence.Enabled = false;
                        labelMessage.Text = Properties.StringResources.String_MarkerEditor_IconUnEnabled;
                        this.Size = new Size(this.Size.Width, this.Size.Height + 16);
                    }
                }
            }
        }
        /// <summary>
        /// 利用传入的标志符对象初始化PictureBox中的图片
        /// </summary>
        public void InitializePictureBox()
        {
            try
            {
                // Picture strokes are scaled here by whole-number factors; any other symbol is
                // rasterized by the toolkit in the else branch.
                if (m_symbolMarker.Count > 0 && m_symbolMarker[0].Type == StrokeType.Picture)
                {//位图点符号时
                    GeoPicture picture = m_symbolMarker.ToGeometry(m_symbolMarker.Bounds) as GeoPicture;
                    m_bitmapReal = picture.GetImage();
                    m_bitmap = new Bitmap(pictureBoxView.Width, pictureBoxView.Height);
                    //如果画布大于图片则需要拉伸显示，反之，缩小显示
                    int xRatio = m_bitmap.Width / m_bitmapReal.Width;
                    int yRatio = m_bitmap.Height / m_bitmapReal.Height;
                    // A 32×32 image gives 300 / 32 = 9 on both axes, so the ratio is 9; a 200×100
                    // image gives 1 and 3, so the ratio is 1.
                    int commonRatio = Math.Min(xRatio, yRatio);
                    Bitmap tempBitmap = null;
                    Rectangle rectangle = default(Rectangle);
                    if (commonRatio > 1)
                    {//需要拉伸显示
                        // Each source pixel becomes a ratio×ratio block of the same color, so
                        // small icons enlarge with hard pixel edges; with a ratio of 9, 32×32
                        // becomes 288×288.
                        tempBitmap = new Bitmap(m_bitmapReal.Width * commonRatio, m_bitmapReal.Height * commonRatio);
                        for (int y = 0; y < m_bitmapReal.Height; ++y)
                        {
                            for (int x = 0; x < m_bitmapReal.Width; ++x)
                            {
                                Color color = m_bitmapReal.GetPixel(x, y);
                                for (int k1 = 0; k1 < commonRatio; ++k1)
                                {
                                    for (int k2 = 0; k2 < commonRatio; ++k2)
                                    {
                                        tempBitmap.SetPixel(x * commonRatio + k2, y * commonRatio + k1, color);
                                    }
                                }
                            }
                        }
                        // For 288×288 on a 300×300 canvas, X = (300 - 288) / 2 - 1 = 5.
                        rectangle.X = ((m_bitmap.Width - tempBitmap.Width) / 2) - 1;//少一个像素进行容错
                        rectangle.Y = ((m_bitmap.Height - tempBitmap.Height) / 2) - 1;//容错
                        rectangle.Width = tempBitmap.Width;
                        rectangle.Height = tempBitmap.Height;
                    }
                    else
                    {
                        // With a ratio of 0 or 1 the image is fitted to the canvas with its aspect
                        // kept, and DrawImage does the scaling.
                        tempBitmap = m_bitmapReal;
                        if (tempBitmap.Width >= tempBitmap.Height)
                        {
                            // For a 200×100 image: height = 300 * 100 / 200 = 150, top = 75,
                            // giving rectangle (0, 75, 300, 150).
                            int height = m_bitmap.Width * tempBitmap.Height / tempBitmap.Width;
                            int top = (m_bitmap.Height - height) / 2;
                            rectangle = new Rectangle(0, top, m_bitmap.Width, height);
                        }
                        else
                        {
                            int width = m_bitmap.Height * tempBitmap.Width / tempBitmap.Height;
                            int left = (m_bitmap.Width - width) / 2;
                            rectangle = new Rectangle(left, 0, width, m_bitmap.Height);
                        }
                    }
                    using (Graphics g = Graphics.FromImage(m_bitmap))
                    {
                        g.DrawImage(tempBitmap, rectangle);
                    }
                    this.pictureBoxView.Image = m_bitmap;

                    //位图点符号显示存在背影透明问题，通过显示棋盘格背影，解决问题
                    Bitmap imageParent = new Bitmap(pictureBoxView.Width, pictureBoxView.Height);
                    using (Graphics g = Graphics.FromImage(imageParent))
                    {
                        g.FillRectangle(Brushes.Gray, new Rectangle(0, 0, imageParent.Width, imageParent.Height));
                        Bitmap bmpTemp = ControlsResources.Image_Transparence;
                        Bitmap bitmapChild = new Bitmap(rectangle.Width, rectangle.Height);
                        using (Graphics gChild = Graphics.FromImage(bitmapChild))
                        {
                            for (int i = 0; i < bitmapChild.Height; i += bmpTemp.Height)
                            {
                                for (int j = 0; j < bitmapChild.Width; j += bmpTemp.Width)
                                {
                                    gChild.DrawImage(bmpTemp, new Point(j, i));
                                }
                            }
                        }
                        g.DrawImage(bitmapChild, rectangle);
                    }
                    pictureBoxView.BackgroundImage = imageParent;
                }
                else
                {
                    // Vector markers skip the picture path, so m_bitmapReal stays null and the
                    // eraser cannot be turned on.
                    m_bitmap = ObjectsToolkit.SymbolRasterToBitmap(new Size(pictureBoxView.Width, pictureBoxView.Height), m_symbolMarker);
                    this.pictureBoxView.Image = m_bitmap;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so m_bitmap can stay null if
                // rendering fails.
                TraceMessage.Show(ex);
            }
        }

        internal bool IsInlineMarkerLibrary
        {
            set
            {
                // true narrows the allowed ID range to 10–32767; false leaves the range set in the
                // designer, from 1 to MAX_SYMBOL_ID.
                if (value)
                {
                    //如果是内置库
                    textBoxID.MinInt32Value = 10;
                    textBoxID.MaxInt32Value = 32767;
                }
            }
        }


        #region piturebox点击

        /// <summary>
        /// 响应鼠标移进
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxView_MouseEnter(object sender, System.EventArgs e)
        {
            //规划了两个变量，一个是设置基准点坐标，另一个是透明颜色
            if (m_isDrawPoint)
            {
                // The cursor is set on the form; MouseLeave puts back the arrow when the pointer
                // leaves the preview.
                this.Cursor = MapControl.Cursors.CreatePoint;
            }
            if (m_isTransparence)
            {
                this.Cursor = new Cursor(ControlsResources.Image_Eraser.GetHicon());
            }
        }
        /// <summary>
        /// 响应鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxView_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// 响应鼠标单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {//如果是left点击
                if (m_isDrawPoint)
                {
                    // The mode ends after one click; moves with the left button held (MouseMove)
                    // keep dragging the point.
                    DrawOrigin(e.X, e.Y);
                    m_isDrawPoint = false;
                    this.Cursor = Cursors.Arrow;
                    // Converts preview pixels to a percent, so a click at x = 151 gives 151 / 3 =
                    // 50; the ValueChanged handlers then update BasePoint.
                    integerUpDownControlOriginX.Value = e.X / VIEWRATIO;
                    integerUpDownControlOriginY.Value = e.Y / VIEWRATIO;
                }
                if (m_isTransparence)
                {
                    //在偏移矫正之后.如果坐标在有效图片区域，做出相应的处理
                    int x = e.X - 7;
                    int y = e.Y + 4;
                    if (x >= 0 && x < m_bitmap.Width && y >= 0 && y < m_bitmap.Height)
                    {
                        m_isTransparence = false;
                        Color color = m_bitmap.GetPixel(x, y);
                        // The color is sampled from the scaled preview and cleared in both
                        // bitmaps: the preview updates at once, and m_bitmapReal is what OK saves.
                        m_bitmap.MakeTransparent(color);
                        m_bitmapReal.MakeTransparent(color);
                        _isTransParenceModified = true;
                        // Redraws from the changed m_bitmap so the cleared color shows, keeping
                        // the cross at the current base point.
                        DrawOrigin(integerUpDownControlOriginX.Value * VIEWRATIO, integerUpDownControlOriginY.Value * VIEWRATIO);
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
            else
            {//单击其他键，则认为取消了操作
                // Any button other than the left one cancels whichever mode is active.
                m_isDrawPoint = false;
                m_isTransparence = false;
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// 响应鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {//如果是left移动
                // Unlike a click, dragging keeps the mode on, so the cross follows the pointer
                // while the left button is held.
                if (m_isDrawPoint)
                {
                    DrawOrigin(e.X, e.Y);
                    integerUpDownControlOriginX.Value = e.X / VIEWRATIO;
                    integerUpDownControlOriginY.Value = e.Y / VIEWRATIO;
                }
                // Dragging with the eraser clears each color passed over and leaves the mode on
                // until a left click or another button.
                if (m_isTransparence)
                {
                    //在偏移矫正之后.如果坐标在有效图片区域，做出相应的处理
                    int x = e.X - 7;
                    int y = e.Y + 4;
                    if (x >= 0 && x < m_bitmap.Width && y >= 0 && y < m_bitmap.Height)
                    {
                        Color color = m_bitmap.GetPixel(x, y);
                        m_bitmap.MakeTransparent(color);
                        m_bitmapReal.MakeTransparent(color);
                        _isTransParenceModified = true;
                        DrawOrigin(integerUpDownControlOriginX.Value * VIEWRATIO, integerUpDownControlOriginY.Value * VIEWRATIO);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 绘制基准点表示标识
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void DrawOrigin(int x, int y)
        {
            // Draws on a copy of m_bitmap, so each call replaces the previous cross and leaves
            // m_bitmap unmarked.
            Bitmap bitmap = new Bitmap(m_bitmap);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                //绘制中心点
                g.DrawImage(m_originMap, x - MOUSEOFFSET, y - MOUSEOFFSET);
            }
            pictureBoxView.Image = bitmap;
        }
        /// <summary>
        /// 初始化基准点表示标识
        /// </summary>
        private void InitializeOriginPath()
        {
            // A 16×16 red cross through (8, 8) inside a square from 4 to 12; its center matches
            // MOUSEOFFSET.
            m_originMap = new Bitmap(BITMAPWIDTH, BITMAPWIDTH);
            Graphics g = Graphics.FromImage(m_originMap);
            Pen p = new Pen(Color.Red);
            p.Width = 0.1f;
            g.DrawLine(p, 0, 8, 16, 8);
            g.DrawLine(p, 8, 0, 8, 16);
            g.DrawPolygon(p, new Point[] { new Point(4, 4), new Point(4, 12), new Point(12, 12), new Point(12, 4) });
            //释放资源
            p.Dispose();
            g.Dispose();
        }
        private void buttonOrigin_Click(object sender, EventArgs e)
        {
            // The two modes exclude each other; pressing one button turns the other mode off.
            m_isTransparence = false;
            m_isDrawPoint = true;
        }
        private void buttonTransParence_Click(object sender, EventArgs e)
        {
            m_isDrawPoint = false;
            // Stays off when no picture bitmap exists, as for vector markers.
            m_isTransparence = m_bitmapReal != null;
        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            #region 判断符号图片编辑内容是否发生变化，并做相应处理
            if (_isTransParenceModified)
            {
                if (m_symbolMarker.Count > 0 && m_symbolMarker[0].Type == StrokeType.Picture)
                {
                    // Builds a picture from the edited bitmap in fixed 256×256 bounds, converts it
                    // through a temporary marker, and replaces the first stroke with that marker's
                    // stroke.
                    GeoPicture picture = new GeoPicture(m_bitmapReal, new Rectangle2D(0, 0, 256, 256), 0);

                    SymbolMarker symbolMarker = new SymbolMarker();
                    symbolMarker.FromGeometry(picture, picture.Bounds);
                    m_symbolMarker[0].Reset(symbolMarker[0]);
                }
            }
            #endregion

            //更改SymbolMarker的属性
            m_symbolMarker.Name = textBoxName.Text;
            int iD = -2;
            // iD is replaced by TryParse; the ID is changed only when the text parses and the
            // symbol has at least one stroke.
            if (m_symbolMarker.Count > 0 && int.TryParse(textBoxID.Text, out iD))
            {
                // On a range error a message shows the allowed bounds and the method returns
                // without setting DialogResult, so the dialog stays open.
                if (textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    System.Windows.Forms.MessageBox.Show(
                    string.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError,
                    textBoxID.MinInt32Value,
                    textBoxID.MaxInt32Value),
                    Properties.StringResources.String_MessageBoxCaption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                if (iD != m_symbolMarker.ID)
                {
                    // The prompt appears only for a changed ID that the MarkerLibrary of Resources
                    // already contains and when IsNeedMessage is true.
                    if (this._isNeedMessage && Resources.MarkerLibrary.Contains(iD))
                    {
                        string messageId = StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + Environment.NewLine
                        + StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2;

                        string message = string.Format(messageId, iD);

                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(
                        message,
                        Properties.StringResources.String_MessageBoxCaption,
                        System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                        System.Windows.Forms.MessageBoxIcon.Asterisk,
                        System.Windows.Forms.MessageBoxDefaultButton.Button3);

                        // Yes and No both go on to SetID, and only CanOverride records which was
                        // chosen; Cancel returns and keeps the dialog open.
                        switch (dialogResult)
                        {
                            case System.Windows.Forms.DialogResult.Yes:
                                m_canOverride = true;
                                break;

                            case System.Windows.Forms.DialogResult.No:
                                m_canOverride = false;
                                break;

                            case System.Windows.Forms.DialogResult.Cancel:
                                return;
                        }
                    }

                    // Closes the modal dialog with OK, returned by FormShowDialog.
                    m_symbolMarker.SetID(iD, true);
                }
            }

            //点击OK按钮，将该窗体隐藏
            this.DialogResult = DialogResult.OK;
        }
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void integerUpDownControlOriginX_ValueChanged(object sender, EventArgs e)
        {
            // Changes the stored base point only when the new fraction differs, for example from
            // 50 to 0.5, then writes the point back through BasePoint.
            Point2D point = m_symbolMarker.BasePoint;
            double x = (double)integerUpDownControlOriginX.Value / HUNDRED;
            if (point.X != x)
            {
                DrawOrigin(integerUpDownControlOriginX.Value * VIEWRATIO, integerUpDownControlOriginY.Value * VIEWRATIO);
                point.X = x;
                m_symbolMarker.BasePoint = point;
            }
        }

        private void integerUpDownControlOriginY_ValueChanged(object sender, EventArgs e)
        {
            // Same as the X handler, for the vertical percent.
            Point2D point = m_symbolMarker.BasePoint;
            double y = (double)integerUpDownControlOriginY.Value / HUNDRED;
            if (point.Y != y)
            {
                DrawOrigin(integerUpDownControlOriginX.Value * VIEWRATIO, integerUpDownControlOriginY.Value * VIEWRATIO);
                point.Y = y;
                m_symbolMarker.BasePoint = point;
            }
        }

        public Symbol Symbol
        {
            get
            {
                return this.SymbolMarker;
            }
            set
            {
                // Anything that is not a SymbolMarker becomes null here, which clears the edited
                // symbol.
                this.SymbolMarker = value as SymbolMarker;
            }
        }

        public DialogResult FormShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }

        /// <summary>
        /// This form has no style preview: the getter always returns null and the setter ignores
        /// its value.
        /// </summary>
        public GeoStyle PreviewStyle
        {
            get
            {
                return null;
            }
            set
            {
                //nothing
            }
        }

        public Resources Resources
        {
            get
            {
                return this.resources;
            }
            set
            {
                this.resources = value;
            }
        }

        /// <summary>
        /// Read-only; it reflects the last Yes or No answer and stays false if the prompt never
        /// appeared.
        /// </summary>
        public bool CanOverride
        {
            get
            {
                return m_canOverride;
            }
        }

        public bool IsNeedMessage
        {
            get
            {
                return this._isNeedMessage;
            }
            set
            {
                this._isNeedMessage = value;
            }
        }

        /// <summary>
        /// Empty, like RefreshPreview, since this form has no preview style to update.
        /// </summary>
        public void RefreshEditingPreview()
        {
            //preview的style不需要关联任何东西
        }

        public void RefreshPreview()
        {
        }

        public void DisposeForm()
        {
            // Runs Form.Dispose, which reaches the Dispose(bool) override that disposes the
            // designer components.
            base.Dispose();
        }

        /// <summary>
        /// Stored only; nothing in this form reads it.
        /// </summary>
        public bool IsNewSymbol
        {
            get;
            set;
        }
    }
}
