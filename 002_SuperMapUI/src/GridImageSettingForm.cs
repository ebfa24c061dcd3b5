/*
 * Implements a modal dialog for setting grid visibility, grid snapping and a background image,
 * with a 165 by 165 preview. The public properties copy values into the check boxes and radio
 * buttons. The controls' change events then call RefreshPreview, which redraws the preview from
 * the current control state and the stored image path. Grid snapping only takes effect when the
 * form is built with a true snapping flag. The caller sets the properties, shows the dialog, and
 * reads the same properties back after OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.UI.Properties;


namespace SuperMap.UI
{
    /// <summary>
    /// The image mode is held twice, in m_imageState and in the radio buttons; SetRadioButtonState
    /// keeps the two aligned whenever a radio button changes.
    /// </summary>
    internal class GridImageSettingForm : Form
    {
        //图片显示方式
        public enum ImageSizeMode
        {
            Normal, //原始显示 
            StretchImage, //拉伸以适合
            Zoom //按控件大小缩放

        }

        public GridImageSettingForm()
        {
            InitializeComponent();

            // Must run after InitializeComponent because it touches controls that
            // InitializeComponent creates.
            Initialize();
        }

        public GridImageSettingForm(Boolean mapControlSnapable)
        {
            InitializeComponent();

            Initialize();

            // Set last, so the snap check box and the snap dots in the preview stay inactive
            // during initialization; the parameterless constructor leaves this false.
            this.m_mapControlSnapable = mapControlSnapable;


        }

        private void Initialize()
        {
            m_imageName = string.Empty;

            // A graphics object tied to the form, kept only to read the screen's vertical DPI when
            // scaling an image in Normal mode.
            m_systemGraphics = this.CreateGraphics();

            // The mode buttons and the image button start disabled; m_checkBoxImage_CheckedChanged
            // later enables them together with that check box.
            this.m_radioButtoNoriginal.Enabled =
            this.m_radioButtonOverspread.Enabled =
            this.m_radioButtonAdaptive.Enabled =
            this.m_buttonAddImage.Enabled = false;
        }

        private void GridImageSettingForm_Load(object sender, EventArgs e)
        {
            // If the caller set ImageName before showing the form, the button offers to change the
            // image instead of adding one.
            if (!string.IsNullOrEmpty(this.m_imageName))
            {
                this.m_buttonAddImage.Text = StringResources.String_GridImageSettingForm_ChangeImage;
            }
        }


        #region 数据属性
        /// <summary>
        /// 格网可见性接口参数
        /// </summary>
        public Boolean GridVisible
        {
            get { return m_checkBoxGrid.Checked; }
            set
            {
                this.m_checkBoxGrid.Checked = value;

            }
        }

        /// <summary>
        /// 格网捕获接口参数
        /// </summary>
        public Boolean GridSnap
        {
            get { return m_checkBoxSnap.Checked; }
            set
            {
                // When snapping is not available the value is dropped, so the getter keeps
                // returning the check box's current state.
                if (this.m_mapControlSnapable == true)
                {
                    this.m_checkBoxSnap.Checked = value;
                }

            }
        }

        /// <summary>
        /// 背景图片可见性接口参数
        /// </summary>
        public Boolean ImageVisible
        {
            get { return m_checkBoxImage.Checked; }
            set
            {
                this.m_checkBoxImage.Checked = value;
            }
        }

        /// <summary>
        /// 背景图片显示方式接口参数
        /// </summary>
        public ImageSizeMode ImageState
        {

            get { return this.m_imageState; }

            set
            {

                // Checking a radio button raises its CheckedChanged handler, which runs
                // SetRadioButtonState; that re-derives m_imageState from the buttons and redraws
                // the preview.
                this.m_imageState = value;

                if (this.m_imageState == ImageSizeMode.Normal)
                {
                    this.m_radioButtoNoriginal.Checked = true;

                }

                else if (this.m_imageState == ImageSizeMode.StretchImage)
                {
                    this.m_radioButtonOverspread.Checked = true;
                }
                else
                {
                    this.m_radioButtonAdaptive.Checked = true;
                }
            }
        }

        /// <summary>
        /// 背景图片显示方式类型
        /// </summary>
        public int ImageType
        {
            get
            {
                int type = 0;
                // Maps the buttons to 0 (original), 1 (stretch) or 2 (zoom), the same codes the
                // setter accepts.
                if (this.m_radioButtoNoriginal.Checked == false)
                {
                    type = this.m_radioButtonOverspread.Checked ? 1 : 2;
                }
                return type;
            }
            set
            {
                if (value == 0)
                {
                    this.m_radioButtoNoriginal.Checked = true;
                }
                else if (value == 1)
                {
                    this.m_radioButtonOverspread.Checked = true;
                }
                else
                {
                    // Any value other than 0 or 1 selects zoom.
                    this.m_radioButtonAdaptive.Checked = true;

                }
            }
        }
        /// <summary>
        /// 背景图片 
        /// </summary>
        public string ImageName
        {
            get { return m_imageName; }
            set
            {
                m_imageName = value;

                // Redraws at once so the preview and the path text box show the new image.
                this.RefreshPreview();
            }
        }
        #endregion




        #region 函数

        /// <summary>
        /// 刷新预览区显示
        /// </summary>
        private void RefreshPreview()
        {
            // Clears the current preview image first, then builds a fresh bitmap the size of the
            // box and assigns it at the end.
            this.m_pictureBoxPreview.Image = null;

            Bitmap newBitmap = new System.Drawing.Bitmap(m_pictureBoxPreview.Width, m_pictureBoxPreview.Height);
            Graphics backGraphics = System.Drawing.Graphics.FromImage(newBitmap);
            backGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            Pen gridPen = new Pen(Color.FromArgb(128, Color.LightGray));
            Brush brushPoint = new SolidBrush(Color.FromArgb(128, Color.LightGray));
            // Drawing order is image, then grid lines, then snap dots, so the grid is always drawn
            // over the image.
            if (this.m_checkBoxImage.Checked == true && string.IsNullOrEmpty(this.m_imageName) == false)
            {
                // The file is reopened on every redraw and released once its case has been drawn.
                using (Bitmap image = new Bitmap(m_imageName))
                switch (m_imageState)
                {
                    case ImageSizeMode.Normal:
                        {
                            float imageDpiY = image.VerticalResolution;
                            {
                                // Anchors the image's bottom edge to the preview's bottom. The
                                // height is converted from image DPI to screen DPI; for example, a
                                // 100 pixel image at 72 dpi on a 96 dpi screen is 133 pixels tall
                                // and starts at y = 165 - 133 = 32.
                                backGraphics.DrawImage(image, 0, this.m_pictureBoxPreview.Height - (int)(image.Height * this.m_systemGraphics.DpiY / imageDpiY));
                            }
                        }
                        break;
                    case ImageSizeMode.StretchImage:
                        backGraphics.DrawImage(image, new Rectangle(0, 0, newBitmap.Width, newBitmap.Height));
                        break;
                    case ImageSizeMode.Zoom:
                        {
                            // Fits the whole image inside the preview with its aspect ratio kept,
                            // centred on the shorter axis.
                            Rectangle rect = GetRectangle(new Rectangle(0, 0, newBitmap.Width, newBitmap.Height), new Rectangle(0, 0, image.Width, image.Height));
                            backGraphics.DrawImage(image, rect);
                        }
                        break;
                }

                this.m_buttonAddImage.Text = StringResources.String_GridImageSettingForm_ChangeImage;

            }
            if (this.m_checkBoxGrid.Checked == true)
            {
                // Each pass draws one vertical and one horizontal line at the same offset; the
                // preview is square, so offsets 0, 15, …, 150 (11 of them) cover both axes.
                for (int i = 0; i < newBitmap.Width; i = i + 15)
                {
                    backGraphics.DrawLine(gridPen, i, 0, i, newBitmap.Height);
                    backGraphics.DrawLine(gridPen, 0, i, newBitmap.Width, i);

                }
            }
            // Dots appear only when snapping is available and both the grid and snap boxes are
            // checked; each is a 4 pixel circle centred on a grid crossing.
            if (this.m_mapControlSnapable == true && this.m_checkBoxGrid.Checked == true && this.m_checkBoxSnap.Checked == true)
            {
                for (int i = 0; i < newBitmap.Width; i = i + 15)
                {
                    for (int j = 0; j < newBitmap.Height; j = j + 15)
                    {
                        backGraphics.FillEllipse(brushPoint, i - 2, j - 2, 4, 4);
                    }
                }
            }
            // The path text box is blank whenever the image is hidden, even if a path is stored.
            if (this.m_checkBoxImage.Checked == true)
            {
                this.m_textBoxImageName.Text = this.m_imageName;
            }
            else
            {
                this.m_textBoxImageName.Text = string.Empty;
            }

            this.m_pictureBoxPreview.Image = newBitmap;
            // The pen, brush and drawing surface are released here; the bitmap is left alone
            // because the picture box now displays it.
            gridPen.Dispose();
            brushPoint.Dispose();
            backGraphics.Dispose();
        }

        private void SetRadioButtonState()
        {
            // Unchecking one radio button and checking another raises two events, so this runs
            // twice per switch. It reads the final button states each time, so both runs reach the
            // same mode.
            m_imageState = ImageSizeMode.Normal;
            if (this.m_radioButtoNoriginal.Checked == false)
            {

                if (this.m_radioButtonOverspread.Checked == true)
                {
                    this.m_imageState = ImageSizeMode.StretchImage;

                }
                else
                {
                    this.m_imageState = ImageSizeMode.Zoom;
                }
            }
            this.RefreshPreview();
        }

        /// <summary>
        /// 获取按大小缩放图片的区域
        /// </summary>
        /// <param name="baseRectangle">要填充区域</param>
        /// <param name="changeRectangle">源区域</param>
        /// <returns></returns>
        private Rectangle GetRectangle(Rectangle baseRectangle, Rectangle changeRectangle)
        {
            Rectangle recNew;
            recNew = new Rectangle();

            // Chooses the axis from the source's own shape. A 200 by 100 image in 165 by 165 gives
            // height 165*100/200 = 82 and top (165-82)/2 = 41, so the result is (0, 41, 165, 82).
            if (changeRectangle.Width >= changeRectangle.Height)
            {

                //按宽度填充

                int newHeight = baseRectangle.Width * changeRectangle.Height / changeRectangle.Width;
                int top = (baseRectangle.Height - newHeight) / 2;
                recNew = new Rectangle(0, top, baseRectangle.Width, newHeight);


            }
            else
            {
                //按高度填充
                int newWidth = baseRectangle.Height * changeRectangle.Width / changeRectangle.Height;
                int left = (baseRectangle.Width - newWidth) / 2;
                recNew = new Rectangle(left, 0, newWidth, baseRectangle.Height);


            }

            return recNew;
        }

        #endregion


        #region 事件

        private void m_checkBoxGrid_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshPreview();
        }

        private void m_checkBoxSnap_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshPreview();
        }
        private void m_checkBoxImage_CheckedChanged(object sender, EventArgs e)
        {
            // The image check box enables or disables all three mode buttons and the image button
            // together, and the redraw shows or hides the image.
            this.m_radioButtoNoriginal.Enabled = this.m_radioButtonOverspread.Enabled =
            this.m_radioButtonAdaptive.Enabled = this.m_buttonAddImage.Enabled = this.m_checkBoxImage.Checked;
            this.RefreshPreview();
        }

        private void m_radioButtoNoriginal_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRadioButtonState();
        }

        private void m_radioButtonOverspread_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRadioButtonState();
        }

        private void m_radioButtonAdaptive_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRadioButtonState();
        }
        private void m_buttonAddImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();

            if (string.IsNullOrEmpty(m_imageName) == false)
            {
                // The dialog opens in the folder of the current image, taken as everything before
                // the last backslash; a path with no backslash keeps the default folder.
                int separatorIndex = m_imageName.LastIndexOf(@"\");
                if (separatorIndex >= 0)
                {
                    openDialog.InitialDirectory = m_imageName.Remove(separatorIndex);
                }
            }
            openDialog.Filter = StringResources.String_PictureFileFilter;

            // A cancelled dialog leaves the stored path and the preview unchanged.
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                this.m_imageName = openDialog.FileName;
                this.RefreshPreview();
            }

        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;

        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets this button's DialogResult to Cancel and makes it the
            // CancelButton, so Escape returns the same result.
            this.DialogResult = DialogResult.Cancel;

        }


        #endregion





        #region 非用户修改代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.m_buttonAddImage = new System.Windows.Forms.Button();
            this.m_checkBoxGrid = new System.Windows.Forms.CheckBox();
            this.m_checkBoxSnap = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_checkBoxImage = new System.Windows.Forms.CheckBox();
            this.m_radioButtonAdaptive = new System.Windows.Forms.RadioButton();
            this.m_radioButtonOverspread = new System.Windows.Forms.RadioButton();
            this.m_radioButtoNoriginal = new System.Windows.Forms.RadioButton();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_textBoxImageName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pictureBoxPreview
            // 
            this.m_pictureBoxPreview.BackColor = System.Drawing.Color.White;
            this.m_pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxPreview.Location = new System.Drawing.Point(148, 11);
            this.m_pictureBoxPreview.Name = "m_pictureBoxPreview";
            this.m_pictureBoxPreview.Size = new System.Drawing.Size(165, 165);
            this.m_pictureBoxPreview.TabIndex = 0;
            this.m_pictureBoxPreview.TabStop = false;
            // 
            // m_buttonAddImage
            // 
            this.m_buttonAddImage.Location = new System.Drawing.Point(15, 27);
            this.m_buttonAddImage.Name = "m_buttonAddImage";
            this.m_buttonAddImage.Size = new System.Drawing.Size(91, 23);
            this.m_buttonAddImage.TabIndex = 2;
            this.m_buttonAddImage.Text = StringResources.String_AddImage;
            this.m_buttonAddImage.UseVisualStyleBackColor = true;
            this.m_buttonAddImage.Click += new System.EventHandler(this.m_buttonAddImage_Click);
            // 
            // m_checkBoxGrid
            // 
            this.m_checkBoxGrid.AutoSize = true;
            this.m_checkBoxGrid.Checked = true;
            this.m_checkBoxGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxGrid.Location = new System.Drawing.Point(26, 19);
            this.m_checkBoxGrid.Name = "m_checkBoxGrid";
            this.m_checkBoxGrid.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxGrid.TabIndex = 1;
            this.m_checkBoxGrid.Text = StringResources.String_ShowGrid;
            this.m_checkBoxGrid.UseVisualStyleBackColor = true;
            this.m_checkBoxGrid.CheckedChanged += new System.EventHandler(this.m_checkBoxGrid_CheckedChanged);
            // 
            // m_checkBoxSnap
            // 
            this.m_checkBoxSnap.AutoSize = true;
            this.m_checkBoxSnap.Location = new System.Drawing.Point(26, 42);
            this.m_checkBoxSnap.Name = "m_checkBoxSnap";
            this.m_checkBoxSnap.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxSnap.TabIndex = 2;
            this.m_checkBoxSnap.Text = StringResources.String_GridSnap;
            this.m_checkBoxSnap.UseVisualStyleBackColor = true;
            this.m_checkBoxSnap.CheckedChanged += new System.EventHandler(this.m_checkBoxSnap_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_checkBoxGrid);
            this.groupBox1.Controls.Add(this.m_checkBoxSnap);
            this.groupBox1.Location = new System.Drawing.Point(12, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(125, 68);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringResources.String_GridSetting;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_checkBoxImage);
            this.groupBox2.Controls.Add(this.m_radioButtonAdaptive);
            this.groupBox2.Controls.Add(this.m_radioButtonOverspread);
            this.groupBox2.Controls.Add(this.m_radioButtoNoriginal);
            this.groupBox2.Controls.Add(this.m_buttonAddImage);
            this.groupBox2.Location = new System.Drawing.Point(12, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(125, 128);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // m_checkBoxImage
            // 
            this.m_checkBoxImage.AutoSize = true;
            this.m_checkBoxImage.Location = new System.Drawing.Point(9, 1);
            this.m_checkBoxImage.Name = "m_checkBoxImage";
            this.m_checkBoxImage.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxImage.TabIndex = 1;
            this.m_checkBoxImage.Text = StringResources.String_ShowGridBaseImage;
            this.m_checkBoxImage.UseVisualStyleBackColor = true;
            this.m_checkBoxImage.CheckedChanged += new System.EventHandler(this.m_checkBoxImage_CheckedChanged);
            // 
            // m_radioButtonAdaptive
            // 
            this.m_radioButtonAdaptive.AutoSize = true;
            this.m_radioButtonAdaptive.Location = new System.Drawing.Point(27, 102);
            this.m_radioButtonAdaptive.Name = "m_radioButtonAdaptive";
            this.m_radioButtonAdaptive.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonAdaptive.TabIndex = 5;
            this.m_radioButtonAdaptive.Text = StringResources.String_AdaptFrame;
            this.m_radioButtonAdaptive.UseVisualStyleBackColor = true;
            this.m_radioButtonAdaptive.CheckedChanged += new System.EventHandler(this.m_radioButtonAdaptive_CheckedChanged);
            // 
            // m_radioButtonOverspread
            // 
            this.m_radioButtonOverspread.AutoSize = true;
            this.m_radioButtonOverspread.Location = new System.Drawing.Point(27, 80);
            this.m_radioButtonOverspread.Name = "m_radioButtonOverspread";
            this.m_radioButtonOverspread.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonOverspread.TabIndex = 4;
            this.m_radioButtonOverspread.Text = StringResources.String_DragImage;
            this.m_radioButtonOverspread.UseVisualStyleBackColor = true;
            this.m_radioButtonOverspread.CheckedChanged += new System.EventHandler(this.m_radioButtonOverspread_CheckedChanged);
            // 
            // m_radioButtoNoriginal
            // 
            this.m_radioButtoNoriginal.AutoSize = true;
            this.m_radioButtoNoriginal.Checked = true;
            this.m_radioButtoNoriginal.Location = new System.Drawing.Point(27, 58);
            this.m_radioButtoNoriginal.Name = "m_radioButtoNoriginal";
            this.m_radioButtoNoriginal.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtoNoriginal.TabIndex = 3;
            this.m_radioButtoNoriginal.TabStop = true;
            this.m_radioButtoNoriginal.Text = StringResources.String_OriginalImage;
            this.m_radioButtoNoriginal.UseVisualStyleBackColor = true;
            this.m_radioButtoNoriginal.CheckedChanged += new System.EventHandler(this.m_radioButtoNoriginal_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(129, 217);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = StringResources.String_Button_OK;
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(225, 217);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = StringResources.String_Button_Cancel;
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxImageName
            // 
            this.m_textBoxImageName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxImageName.Location = new System.Drawing.Point(148, 183);
            this.m_textBoxImageName.Name = "m_textBoxImageName";
            this.m_textBoxImageName.ReadOnly = true;
            this.m_textBoxImageName.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxImageName.TabIndex = 5;
            // 
            // GridImageSettingForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(325, 251);
            this.Controls.Add(this.m_textBoxImageName);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_pictureBoxPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridImageSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringResources.String_MarkerEditor_WorkspaceBackSetting;
            this.Load += new System.EventHandler(this.GridImageSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Full path of the background image; empty until one is chosen or set.
        /// </summary>
        private String m_imageName;
        private Graphics m_systemGraphics;
        /// <summary>
        /// Mirrors the radio buttons; read by RefreshPreview to pick how the image is drawn.
        /// </summary>
        private ImageSizeMode m_imageState;
        private bool m_mapControlSnapable;//存储MapControl 格网捕捉是否可用
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox m_pictureBoxPreview;
        private System.Windows.Forms.Button m_buttonAddImage;
        private System.Windows.Forms.CheckBox m_checkBoxGrid;
        private System.Windows.Forms.CheckBox m_checkBoxSnap;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton m_radioButtoNoriginal;
        private System.Windows.Forms.RadioButton m_radioButtonOverspread;
        private System.Windows.Forms.RadioButton m_radioButtonAdaptive;
        private System.Windows.Forms.CheckBox m_checkBoxImage;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.TextBox m_textBoxImageName;


        #endregion



    }
}
