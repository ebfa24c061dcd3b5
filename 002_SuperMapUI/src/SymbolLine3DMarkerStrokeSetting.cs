/*
 * Provides a panel that edits the color, texture picture and U/V tiling of a list of
 * SymbolMarkerStroke objects together. Assigning SymbolMarker or Strokes loads the list and calls
 * ResetControls. ResetControls shows the first stroke's values and compares the rest against them,
 * while m_isSetControlValueOnly keeps the change handlers quiet. Each user edit then writes the
 * new value into the strokes in m_strokes and raises PropertyChanged. Color and texture edits skip
 * strokes without a material. The preview image in pictureBox is disposed whenever it is replaced
 * and on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    internal class SymbolLine3DMarkerStrokeSetting : UserControl
    {
        #region 定义事件

        public event EventHandler PropertyChanged;
        /// <summary>
        /// Strokes being edited. The list passed to Strokes is stored as is, so the change handlers
        /// modify the caller's own stroke objects.
        /// </summary>
        List<SuperMap.Data.SymbolMarkerStroke> m_strokes;
        Label labelTilingV;
        /// <summary>
        /// Marker last assigned through SymbolMarker; a null assignment is ignored, so this keeps
        /// its previous value.
        /// </summary>
        SymbolMarker m_symbolMarker = null;
        /// <summary>
        /// True while ResetControls pushes stroke values into the controls. The ValueChanged and
        /// ColorChanged handlers this triggers then neither write those values back to the strokes
        /// nor raise PropertyChanged.
        /// </summary>
        bool m_isSetControlValueOnly = false;

        ColorButton colorButton;
        Label labelTilingU;
        PictureBox pictureBox;
        Label labelColor;
        GroupBox m_groupBoxProperties;
        Button buttonClear;
        Button buttonSelectPic;
        DoubleUpDownControl doubleUpDownControlTilingV;
        DoubleUpDownControl doubleUpDownControlTilingU;


        #endregion
        #region 构造函数
        public SymbolLine3DMarkerStrokeSetting()
        {
            InitializeComponent();
            this.InitializeResources();
            // The panel starts disabled with an empty list; ResetControls enables it only when at
            // least one stroke is loaded.
            this.SetControlsEnable(false);
            this.m_strokes = new List<SymbolMarkerStroke>();
            // The U/V boxes stay disabled until ResetControls finds a texture image or Browse
            // picks one.
            SetDoubleUpDownControlTilingEnable(false);
            // The preview is reloaded when the window handle is created, replacing whatever image
            // ResetControls set before then.
            this.HandleCreated += new EventHandler(SymbolLine3DMarkerStrokeSetting_HandleCreated);
        }
        private void InitializeComponent()
        {
            this.labelTilingU = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonSelectPic = new System.Windows.Forms.Button();
            this.labelColor = new System.Windows.Forms.Label();
            this.m_groupBoxProperties = new System.Windows.Forms.GroupBox();
            this.doubleUpDownControlTilingV = new SuperMap.UI.DoubleUpDownControl();
            this.colorButton = new SuperMap.UI.ColorButton();
            this.doubleUpDownControlTilingU = new SuperMap.UI.DoubleUpDownControl();
            this.buttonClear = new System.Windows.Forms.Button();
            this.labelTilingV = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.m_groupBoxProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTilingU
            // 
            this.labelTilingU.AutoSize = true;
            this.labelTilingU.Location = new System.Drawing.Point(163, 26);
            this.labelTilingU.Name = "labelTilingU";
            this.labelTilingU.Size = new System.Drawing.Size(53, 12);
            this.labelTilingU.TabIndex = 2;
            this.labelTilingU.Text = "TilingU:";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Location = new System.Drawing.Point(91, 22);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            // 
            // buttonSelectPic
            // 
            this.buttonSelectPic.Location = new System.Drawing.Point(10, 22);
            this.buttonSelectPic.Name = "buttonSelectPic";
            this.buttonSelectPic.Size = new System.Drawing.Size(64, 20);
            this.buttonSelectPic.TabIndex = 5;
            this.buttonSelectPic.Text = "Browse...";
            this.buttonSelectPic.UseVisualStyleBackColor = true;
            this.buttonSelectPic.Click += new System.EventHandler(this.buttonSelectPic_Click);
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new System.Drawing.Point(337, 26);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(41, 12);
            this.labelColor.TabIndex = 2;
            this.labelColor.Text = "Color:";
            // 
            // m_groupBoxProperties
            // 
            this.m_groupBoxProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxProperties.Controls.Add(this.labelColor);
            this.m_groupBoxProperties.Controls.Add(this.doubleUpDownControlTilingV);
            this.m_groupBoxProperties.Controls.Add(this.colorButton);
            this.m_groupBoxProperties.Controls.Add(this.doubleUpDownControlTilingU);
            this.m_groupBoxProperties.Controls.Add(this.buttonClear);
            this.m_groupBoxProperties.Controls.Add(this.buttonSelectPic);
            this.m_groupBoxProperties.Controls.Add(this.labelTilingV);
            this.m_groupBoxProperties.Controls.Add(this.labelTilingU);
            this.m_groupBoxProperties.Controls.Add(this.pictureBox);
            this.m_groupBoxProperties.Location = new System.Drawing.Point(0, 3);
            this.m_groupBoxProperties.Name = "m_groupBoxProperties";
            this.m_groupBoxProperties.Size = new System.Drawing.Size(480, 77);
            this.m_groupBoxProperties.TabIndex = 6;
            this.m_groupBoxProperties.TabStop = false;
            this.m_groupBoxProperties.Text = "Properties";
            // 
            // doubleUpDownControlTilingV
            // 
            this.doubleUpDownControlTilingV.Digits = 1;
            this.doubleUpDownControlTilingV.Increment = 1D;
            this.doubleUpDownControlTilingV.Location = new System.Drawing.Point(248, 51);
            this.doubleUpDownControlTilingV.Margin = new System.Windows.Forms.Padding(0);
            this.doubleUpDownControlTilingV.MaxValue = 100D;
            this.doubleUpDownControlTilingV.MinValue = 1D;
            this.doubleUpDownControlTilingV.Name = "doubleUpDownControlTilingV";
            this.doubleUpDownControlTilingV.Size = new System.Drawing.Size(64, 20);
            this.doubleUpDownControlTilingV.TabIndex = 7;
            this.doubleUpDownControlTilingV.Value = 1D;
            this.doubleUpDownControlTilingV.ValueChanged += new System.EventHandler(this.doubleUpDownControlTilingV_ValueChanged);
            // 
            // colorButton
            // 
            this.colorButton.Color = System.Drawing.SystemColors.Control;
            this.colorButton.Location = new System.Drawing.Point(384, 22);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new System.Drawing.Size(64, 20);
            this.colorButton.TabIndex = 1;
            this.colorButton.UseVisualStyleBackColor = true;
            this.colorButton.ColorChanged += new System.EventHandler(this.colorButton_ColorChanged);
            // 
            // doubleUpDownControlTilingU
            // 
            this.doubleUpDownControlTilingU.Digits = 1;
            this.doubleUpDownControlTilingU.Increment = 1D;
            this.doubleUpDownControlTilingU.Location = new System.Drawing.Point(248, 22);
            this.doubleUpDownControlTilingU.Margin = new System.Windows.Forms.Padding(0);
            this.doubleUpDownControlTilingU.MaxValue = 100D;
            this.doubleUpDownControlTilingU.MinValue = 1D;
            this.doubleUpDownControlTilingU.Name = "doubleUpDownControlTilingU";
            this.doubleUpDownControlTilingU.Size = new System.Drawing.Size(64, 20);
            this.doubleUpDownControlTilingU.TabIndex = 7;
            this.doubleUpDownControlTilingU.Value = 1D;
            this.doubleUpDownControlTilingU.ValueChanged += new System.EventHandler(this.doubleUpDownControlTilingU_ValueChanged);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(10, 51);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(64, 20);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // labelTilingV
            // 
            this.labelTilingV.AutoSize = true;
            this.labelTilingV.Location = new System.Drawing.Point(163, 55);
            this.labelTilingV.Name = "labelTilingV";
            this.labelTilingV.Size = new System.Drawing.Size(53, 12);
            this.labelTilingV.TabIndex = 2;
            this.labelTilingV.Text = "TilingV:";
            // 
            // SymbolLine3DMarkerStrokeSetting
            // 
            this.Controls.Add(this.m_groupBoxProperties);
            this.Name = "SymbolLine3DMarkerStrokeSetting";
            this.Size = new System.Drawing.Size(480, 80);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.m_groupBoxProperties.ResumeLayout(false);
            this.m_groupBoxProperties.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 设置SymbolLine3DMarkerStroke
        /// </summary>
        public List<SymbolMarkerStroke> Strokes
        {
            set
            {
                // The list is not copied. A null or empty list leaves the panel disabled after
                // ResetControls.
                m_strokes = value;
                this.ResetControls();
            }
        }
        /// <summary>
        /// 给Marker赋值
        /// </summary>
        public SymbolMarker SymbolMarker
        {
            get
            {
                return m_symbolMarker;
            }
            set
            {
                // A null marker is ignored, leaving the current strokes and controls unchanged.
                if (value != null)
                {
                    m_symbolMarker = value;
                    // Collects the marker's strokes by index into a new list, which then goes
                    // through the Strokes setter and ResetControls.
                    List<SymbolMarkerStroke> strokes = new List<SymbolMarkerStroke>();
                    for (int i = 0; i < m_symbolMarker.Count; i++)
                    {
                        strokes.Add(m_symbolMarker[i]);
                    }
                    this.Strokes = strokes;
                    // Runs after ResetControls, so the group box and color controls end up
                    // disabled even when strokes were loaded.
                    this.SetControlsEnable(false);
                }
            }
        }
        #region 国际化
        /// <summary>
        /// 国际化资源初始化
        /// </summary>
        private void InitializeResources()
        {
            this.labelColor.Text = Properties.StringResources.String_Label_LineColor;
            this.m_groupBoxProperties.Text = Properties.StringResources.String_PropertySetting;
            this.buttonSelectPic.Text = Properties.StringResources.String_Browse;
            this.buttonClear.Text = Properties.StringResources.String_SymbolLine3D_Clear;

            this.labelTilingU.Text = Properties.StringResources.String_SymbolLine3D_TilingU;
            this.labelTilingV.Text = Properties.StringResources.String_SymbolLine3D_TilingV;
        }
        #endregion

        #region 设置控件值
        /// <summary>
        ///完成界面的显示
        /// </summary>
        private void ResetControls()
        {
            // Set before any control value changes so the handlers ignore the updates below; it is
            // cleared at the end.
            m_isSetControlValueOnly = true;
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
                pictureBox.Image = null;
            }
            if (m_strokes != null && m_strokes.Count > 0)
            {
                SetControlsEnable(true);

                // Only the first stroke's tiling, texture and color are displayed; the loop below
                // compares the other strokes against these values.
                double tilingU = m_strokes[0].TilingU;
                double tilingV = m_strokes[0].TilingV;
                Material material = m_strokes[0].GetMaterial();
                // Without a material there is no texture or color to show, so the color button
                // falls back to the system control color and the preview stays empty.
                if (material == null)
                    colorButton.Color = SystemColors.Control;
                else
                {
                    pictureBox.Image = material.GetTextureData();
                    colorButton.Color = material.Diffuse;
                }
                // The tiling boxes are enabled only when the first stroke has a texture image.
                this.SetDoubleUpDownControlTilingEnable(pictureBox.Image != null);
                doubleUpDownControlTilingV.Value = tilingV;
                doubleUpDownControlTilingU.Value = tilingU;
                bool colorEnabled = true;
                bool tilingUEnable = true;
                bool tilingVEnable = true;
                // Compares each later stroke with the first, skipping strokes without a material.
                // Once a color differs, the button is reset to the system control color and no
                // further colors are compared. A differing TilingU or TilingV enables that box.
                // Example: TilingU values 2, 2, 3 show 2, and at i = 2, 3 ≠ 2 enables the box.
                for (int i = 1, length = m_strokes.Count; i < length; i++)
                {
                    //这里要判断是否为空
                    material = m_strokes[i].GetMaterial();
                    if (material !=null)
                    {
                        if (colorEnabled && material.Diffuse != colorButton.Color)
                        {
                            colorEnabled = false;
                            colorButton.Color = SystemColors.Control;
                        }
                        if (tilingUEnable && m_strokes[i].TilingU != tilingU)
                        {
                            doubleUpDownControlTilingU.Enabled = true;
                            tilingUEnable = false;
                        }
                        if (tilingVEnable && m_strokes[i].TilingV != tilingV)
                        {
                            doubleUpDownControlTilingV.Enabled = true;
                            tilingVEnable = false;
                        }
                    }
                }
            }
            else
                SetControlsEnable(false);

            // Cleared last, so later user edits reach the strokes.
            m_isSetControlValueOnly = false;
        }
        #endregion
        /// <summary>
        /// 控件值改变事件
        /// </summary>
        private void doubleUpDownControlTilingU_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isSetControlValueOnly)
                {
                    // Copies the one displayed value into every stroke, so strokes that had
                    // different TilingU values all take the new one.
                    for (int i = 0; i < m_strokes.Count; i++)
                    {
                        m_strokes[i].TilingU = doubleUpDownControlTilingU.Value;
                    }
                    this.OnPropertyChanged();
                }
            }
            catch(Exception ex)
            {
                // Errors from the stroke setters or from listeners are reported through
                // TraceMessage instead of leaving the event handler.
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 控件值改变事件
        /// </summary>
        private void doubleUpDownControlTilingV_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isSetControlValueOnly)
                {
                    // As with TilingU, every stroke gets the displayed TilingV, then listeners are
                    // notified once.
                    for (int i = 0; i < m_strokes.Count; i++)
                    {
                        m_strokes[i].TilingV = doubleUpDownControlTilingV.Value;
                    }
                    this.OnPropertyChanged();
                }
            }
            catch(Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 控件值改变事件
        /// </summary>
        private void colorButton_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isSetControlValueOnly)
                {
                    Material m = null;
                    for (int i = 0; i < m_strokes.Count; i++)
                    {
                        // Diffuse and Ambient both take the chosen color, and the edited material
                        // is passed back through SetMaterial.
                        m = m_strokes[i].GetMaterial();
                        if (m == null)
                            continue;
                        m.Diffuse = colorButton.Color;
                        m.Ambient = colorButton.Color;
                        m_strokes[i].SetMaterial(m);
                    }
                    this.OnPropertyChanged();
                }
            }
            catch(Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        private void buttonSelectPic_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = Properties.StringResources.String_SelectPicture;
            // Joins two resource filter strings with '|', the separator between OpenFileDialog
            // filter entries.
            dialog.Filter = Properties.StringResources.String_PictureFileFilter + "|" + Properties.StringResources.String_FileFilter_GIF;
            dialog.Multiselect = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The tiling boxes are enabled before the strokes are updated, so they stay
                    // enabled even if a later step throws.
                    SetDoubleUpDownControlTilingEnable(true);
                    Material m = null;
                    for (int i = 0; i < m_strokes.Count; i++)
                    {
                        m = m_strokes[i].GetMaterial();
                        if (m == null)
                            continue;
                        // Every stroke with a material gets the chosen file path as its texture
                        // file.
                        m.TextureFile = dialog.FileName;
                        m_strokes[i].SetMaterial(m);
                    }
                    if (pictureBox.Image != null)
                    {
                        pictureBox.Image.Dispose();
                        pictureBox.Image = null;
                    }
                    // The preview is loaded straight from the chosen file. If that fails,
                    // TraceMessage reports it after the strokes already hold the new path, and
                    // PropertyChanged is not raised.
                    pictureBox.Image = new Bitmap(dialog.FileName);
                    this.OnPropertyChanged();
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing disables the tiling boxes; the tiling values on the strokes are left as
                // they were.
                SetDoubleUpDownControlTilingEnable(false);
                Material m = null;
                for (int i = 0; i < m_strokes.Count; i++)
                {
                    m = m_strokes[i].GetMaterial();
                    if (m == null)
                        continue;
                    m.TextureFile = string.Empty;
                    m_strokes[i].SetMaterial(m);
                    // The preview is released inside the loop, so it is cleared only when at least
                    // one stroke has a material.
                    if (pictureBox.Image != null)
                    {
                        pictureBox.Image.Dispose();
                        pictureBox.Image = null;
                    }
                }
                this.OnPropertyChanged();
            }
            catch(Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        private void SetDoubleUpDownControlTilingEnable(bool enable)
        {
            doubleUpDownControlTilingV.Enabled = enable;
            doubleUpDownControlTilingU.Enabled = enable;
        }
        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        private void SetControlsEnable(bool enable)
        {
            // Disabling the group box also disables every control inside it, including the tiling
            // boxes, whatever their own Enabled values.
            m_groupBoxProperties.Enabled = enable;
            colorButton.Enabled = enable;
            labelColor.Enabled = enable;
        }


        /// <summary>
        /// Replaces any preview image present when the handle is created with the first stroke's texture.
        /// </summary>
        private void SymbolLine3DMarkerStrokeSetting_HandleCreated(object sender, EventArgs e)
        {
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
                pictureBox.Image = null;
            }
            // Only the first stroke's material supplies the preview; with no strokes or no
            // material the preview stays empty.
            if (m_strokes != null && m_strokes.Count > 0)
            {
                Material material = m_strokes[0].GetMaterial();
                if (material != null)
                    pictureBox.Image = material.GetTextureData();
            }
        }
        /// <summary>
        /// 类的属性发生了改变，触发事件。
        /// </summary>
        private void OnPropertyChanged()
        {
            if (this.PropertyChanged != null)
            {
                // Listeners get plain EventArgs, so they have to reread the strokes to learn what
                // changed.
                this.PropertyChanged(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The preview image is disposed before the PictureBox and base disposal. Setting
            // pictureBox to null makes a repeated Dispose skip this block.
            if (pictureBox != null)
            {
                if (pictureBox.Image != null)
                {
                    pictureBox.Image.Dispose();
                    pictureBox.Image = null;
                }
                pictureBox.Dispose();
                pictureBox = null;
            }
            base.Dispose(disposing);
        }

    }
}
