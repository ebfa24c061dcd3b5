using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class ColorSettingControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The cell being edited. While it is null, the Color getter reports Black, and edits
        /// change only the child controls without raising ColorCellChanged.
        /// </summary>
        private ColorCell m_colorCell = null;
        /// <summary>
        /// The colour last pushed in through the Color setter or committed by DoColorChanged. The
        /// picker's live preview never writes it, so a cancelled pick can restore it.
        /// </summary>
        private System.Drawing.Color m_color;
        /// <summary>
        /// Set in PreviewKeyDown and consumed in LostFocus, so that leaving the tag box with Tab
        /// moves focus into the colour setting's text boxes.
        /// </summary>
        private bool _isPreviewKeyDownTab = false;
        private Panel panelSetting;
        private Panel panelSelector;
        private ColorSelector m_colorSelector;
        private ColorSetting m_colorSetting;
        private System.ComponentModel.IContainer components;
        private ColorPicker m_colorPicker = null;
        private TagsTextBox m_textBoxTag;
        private ColorPreview m_colorPreviewOld;
        private ColorPreview m_colorPreviewNow;
        private Label labelTags;
        private ToolStrip toolStripSetting;
        private ToolStripButton toolStripButtonRGB;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonCMYK;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonHSB;
        private ToolStripButton toolStripButtonPicker;

        public ColorSettingControl()
        {
            // The designer images and texts assigned here are overwritten just below by the
            // resource images and localized strings.
            InitializeComponent();

            this.BackColor = ColorParameter.StyleLightBackColor;
            ((toolStripSetting.Renderer as ToolStripProfessionalRenderer)).RoundedEdges = false;
            toolStripSetting.BackColor = ColorParameter.StyleDeepBackColor;
            toolStripSetting.ImageScalingSize = ObjectsToolkit.GetHighDPISize(toolStripSetting.ImageScalingSize);

            this.toolStripButtonRGB.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_RGB;
            this.toolStripButtonCMYK.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_CMYK;
            this.toolStripButtonHSB.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_HSB;
            this.toolStripButtonPicker.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Picker;
            this.toolStripButtonRGB.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ModeRGB;
            this.toolStripButtonCMYK.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ModeCMYK;
            this.toolStripButtonHSB.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ModeHSB;
            this.toolStripButtonPicker.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ColorPicker;

            m_colorPreviewOld.BackgroundImage = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Transparent;
            m_colorPreviewNow.BackgroundImage = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Transparent;

            // m_colorSelector 设置
            m_colorSelector = new ColorSelector();
            m_colorSelector.HeightSelector = 131;
            m_colorSelector.WidthPanel = 131;
            m_colorSelector.WidthRibbon = 11;
            m_colorSelector.RibbonMarkerSide = 4;
            m_colorSelector.ColorStyle = ColorStyle.H;
            this.m_colorSelector.Name = "m_colorSelector";
            m_colorSelector.Dock = DockStyle.Fill;
            // A selector pick keeps the alpha already in m_colorSetting and replaces only the RGB
            // part.
            this.m_colorSelector.ColorSelected += new ColorSelectedEventHandler(m_colorSelector_ColorSelected);
            panelSelector.Controls.Add(m_colorSelector);

            // m_colorSetting 设置
            m_colorSetting = new ColorSetting ();
            this.m_colorSetting.ColorMode = ColorMode.RGB;
            this.m_colorSetting.ItemWidth = 143;
            this.m_colorSetting.Name = "m_colorSetting";
            // Alpha editing starts off and can be turned on only through AlphaEnabled.
            this.m_colorSetting.AlphaEnbaled = false;
            m_colorSetting.ColorChanged += new System.EventHandler(m_colorSetting_ColorChanged);
            m_colorSetting.EndEdit += new EventHandler(m_colorSetting_EndEdit);
            panelSetting.Controls.Add(m_colorSetting);

            // m_textBoxTag 设置
            this.m_textBoxTag.Font = ColorParameter.DefaultTextFont;
            this.m_textBoxTag.TextChanged += new System.EventHandler(this.m_textBoxTag_TextChanged);
            m_textBoxTag.PreviewKeyDown += new PreviewKeyDownEventHandler(m_textBoxTag_PreviewKeyDown);
            m_textBoxTag.LostFocus += new EventHandler(m_textBoxTag_LostFocus);

            // m_colorPicker 设置
            m_colorPicker = new ColorPicker();
            m_colorPicker.Picking += new EventHandler(m_colorPicker_Picking);
            m_colorPicker.Picked += new System.ComponentModel.CancelEventHandler(m_colorPicker_Picked);

            // m_pictureBoxOldColor 设置
            this.m_colorPreviewOld.Click += new EventHandler(m_pictureBoxOldColor_Click);

            // labelTags 设置
            this.labelTags.Font = ColorParameter.DefaultTextFont;
            this.labelTags.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_Tags + ":";
        }

        public event EventHandler ColorCellChanged;

        public event EventHandler ColorSettingEndEdit;

        /// <summary>
        /// Setting a cell first stores it and then writes its Tags into the text box. When that
        /// text changes, TextChanged writes the same tags back into the new cell and raises
        /// ColorCellChanged. Setting null clears the text but leaves the colour controls unchanged.
        /// </summary>
        public ColorCell ColorCell
        {
            get
            {
                return m_colorCell;
            }
            set
            {
                m_colorCell = value;
                if (m_colorCell != null)
                {
                    m_textBoxTag.Text = value.Tags;
                    this.Color = value.Color;
                }
                else
                {
                    m_textBoxTag.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The getter reads the cell rather than m_color. The protected setter resets both
        /// previews, so the "old" preview records the starting colour that a click on it later
        /// restores.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                if (m_colorCell == null)
                {
                    return Color.Black;
                }
                else
                {
                    return m_colorCell.Color;
                }
            }
            protected set
            {
                m_color = value;
                m_colorPreviewOld.ForeColor = value;
                m_colorPreviewNow.ForeColor = value;
                m_colorSelector.Color = value;
                m_colorSetting.Color = value;
            }
        }

        public string Tags
        {
            get
            {
                return m_textBoxTag.Text;
            }
            set
            {
                m_textBoxTag.Text = value;
            }
        }

        public bool AlphaEnabled
        {
            private get
            {
                return m_colorSetting.AlphaEnbaled;
            }
            set
            {
                // When ColorButton.IsAlphaFixed is set, the request is ignored and the current
                // alpha state stays.
                if (ColorButton.IsAlphaFixed == false)
                {
                    m_colorSetting.AlphaEnbaled = value;
                }
            }
        }

        /// <summary>
        /// Forwards the child's end-of-edit notification as this control's ColorSettingEndEdit.
        /// </summary>
        void m_colorSetting_EndEdit(object sender, EventArgs e)
        {
            if (ColorSettingEndEdit != null)
            {
                this.ColorSettingEndEdit(this, new EventArgs());
            }
        }

        /// <summary>
        /// Tab was the last key pressed in the tag box, so the flag is cleared before focus is
        /// handed to the colour setting. This way a later ordinary focus loss does not redirect
        /// focus again.
        /// </summary>
        private void m_textBoxTag_LostFocus(object sender, EventArgs e)
        {
            if (_isPreviewKeyDownTab)
            {
                _isPreviewKeyDownTab = false;
                m_colorSetting.FoucsTextBox();
            }
        }

        private void m_textBoxTag_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any key other than Tab resets the flag, so only a focus loss caused by Tab triggers
            // the redirect.
            _isPreviewKeyDownTab = e.KeyData == Keys.Tab;
        }

        internal void FoucsRTextBox()
        {
            m_colorSetting.FoucsRTextBox();
        }
        /// <summary>
        /// ColorTextBox.NextTabTextBox is set on the type, so it is shared by every instance. The
        /// last handle created wins, and the destruction of any instance's handle sets it back to
        /// null.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ColorTextBox.NextTabTextBox = m_textBoxTag;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            ColorTextBox.NextTabTextBox = null;
        }

        /// <summary>
        /// Tag edits go straight into the current cell, and ColorCellChanged is raised with null
        /// event args.
        /// </summary>
        private void m_textBoxTag_TextChanged(object sender, System.EventArgs e)
        {
            if (this.m_colorCell != null)
            {
                this.m_colorCell.Tags = this.m_textBoxTag.Text;
                if (this.ColorCellChanged != null)
                {
                    this.ColorCellChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Commits whatever colour m_colorSetting currently holds. Only the "now" preview is
        /// updated, so the "old" preview keeps the starting colour. The cell's Color is written and
        /// listeners are notified only when a cell is attached.
        /// </summary>
        private void DoColorChanged()
        {
            m_color = m_colorSetting.Color;

            // 设置新的控质
            this.m_colorPreviewNow.ForeColor = m_color;
            if (this.m_colorCell != null)
            {
                this.m_colorCell.Color = m_color;
                if (this.ColorCellChanged != null)
                {
                    this.ColorCellChanged(this, null);
                }
            }
        }

        private void m_colorSelector_ColorSelected(object sender, ColorSelectingEventArgs e)
        {
            // For example, with alpha 128 in the setting and pure red picked in the selector, the
            // result is ARGB(128, 255, 0, 0).
            m_colorSetting.Color = Color.FromArgb(m_colorSetting.Color.A, e.Color);
            this.DoColorChanged();
        }

        /// <summary>
        /// Keeps the selector in step with the numeric editor before committing the colour.
        /// </summary>
        private void m_colorSetting_ColorChanged(object sender, System.EventArgs e)
        {
            m_colorSelector.Color = m_colorSetting.Color;
            this.DoColorChanged();
        }

        private void toolStripButtonPicker_Click(object sender, EventArgs e)
        {
            // Passes the control's own screen rectangle to the picker as its TransparencyRect
            // before starting it.
            m_colorPicker.TransparencyRect = this.RectangleToScreen(this.ClientRectangle);
            m_colorPicker.Start();
        }

        /// <summary>
        /// Live preview while picking: all three displays follow the cursor colour, but m_color and
        /// the cell are left untouched, so nothing is committed yet.
        /// </summary>
        private void m_colorPicker_Picking(object sender, EventArgs e)
        {
            Color derivedColor = Color.Empty;
            if (this.AlphaEnabled)
            {
                // With alpha enabled, the sampled RGB keeps the current alpha. Otherwise alpha is
                // forced to 255, so a sample becomes fully opaque.
                derivedColor = Color.FromArgb(m_colorSetting.Color.A, m_colorPicker.Color);
            }
            else
            {
                derivedColor = Color.FromArgb(255, m_colorPicker.Color);
            }
            m_colorPreviewNow.ForeColor = derivedColor;
            m_colorSelector.Color = derivedColor;
            m_colorSetting.Color = derivedColor;
        }

        /// <summary>
        /// Ends a pick. On cancel, the displays are reset to m_color and nothing is committed.
        /// Otherwise the sampled colour gets the same alpha rule as in Picking and is committed
        /// through DoColorChanged.
        /// </summary>
        private void m_colorPicker_Picked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Color derivedColor = Color.Empty;
            if (e.Cancel)
            {
                derivedColor = m_color;
            }
            else if (this.AlphaEnabled)
            {
                derivedColor = Color.FromArgb(m_colorSetting.Color.A, m_colorPicker.Color);
            }
            else
            {
                derivedColor = Color.FromArgb(255, m_colorPicker.Color);
            }
            m_colorPreviewNow.ForeColor = derivedColor;
            m_colorSelector.Color = derivedColor;
            m_colorSetting.Color = derivedColor;
            if (e.Cancel == false)
            {
                this.DoColorChanged();
            }
        }

        /// <summary>
        /// Reverts to the colour shown in the "old" preview. The Color setter resets every display,
        /// and DoColorChanged then writes that colour into the cell.
        /// </summary>
        private void m_pictureBoxOldColor_Click(object sender, EventArgs e)
        {
            this.Color = m_colorPreviewOld.ForeColor;
            this.DoColorChanged();
        }

        /// <summary>
        /// The mode buttons only switch how m_colorSetting presents the colour; the colour value
        /// itself is not set here.
        /// </summary>
        private void toolStripButtonRGB_Click(object sender, EventArgs e)
        {
            this.m_colorSetting.ColorMode = ColorMode.RGB;
        }

        private void toolStripButtonCMYK_Click(object sender, EventArgs e)
        {
            this.m_colorSetting.ColorMode = ColorMode.CMYK;
        }

        private void toolStripButtonHSB_Click(object sender, EventArgs e)
        {
            this.m_colorSetting.ColorMode = ColorMode.HSB;
        }

        #region 组件生成
        /// <summary>
        /// Disposes the designer container when it exists, then lets the base class release the
        /// child controls.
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
        /// Builds the fixed layout: toolbar at the top, selector panel below it, old/new previews
        /// side by side at y 157, numeric setting panel, tags label and multiline tag box. The
        /// selector and setting themselves are created in the constructor and added to their panels
        /// there.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSettingControl));
            this.labelTags = new System.Windows.Forms.Label();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelSelector = new System.Windows.Forms.Panel();
            this.toolStripSetting = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRGB = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCMYK = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHSB = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPicker = new System.Windows.Forms.ToolStripButton();
            this.m_colorPreviewNow = new SuperMap.UI.ColorPreview();
            this.m_colorPreviewOld = new SuperMap.UI.ColorPreview();
            this.m_textBoxTag = new SuperMap.UI.TagsTextBox();
            this.toolStripSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPreviewNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPreviewOld)).BeginInit();
            this.SuspendLayout();
            // labelTags
            this.labelTags.AutoSize = true;
            this.labelTags.Location = new System.Drawing.Point(0, 274);
            this.labelTags.Name = "labelTags";
            this.labelTags.Size = new System.Drawing.Size(35, 12);
            this.labelTags.TabIndex = 10;
            this.labelTags.Text = "Tags:";
            // panelSetting
            this.panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelSetting.Location = new System.Drawing.Point(0, 175);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(143, 95);
            this.panelSetting.TabIndex = 12;
            // panelSelector
            this.panelSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelector.Location = new System.Drawing.Point(-1, 24);
            this.panelSelector.Name = "panelSelector";
            this.panelSelector.Size = new System.Drawing.Size(144, 132);
            this.panelSelector.TabIndex = 14;
            // toolStripSetting
            this.toolStripSetting.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRGB,
            this.toolStripSeparator1,
            this.toolStripButtonCMYK,
            this.toolStripSeparator2,
            this.toolStripButtonHSB,
            this.toolStripButtonPicker});
            this.toolStripSetting.Location = new System.Drawing.Point(0, 0);
            this.toolStripSetting.Name = "toolStripSetting";
            this.toolStripSetting.Size = new System.Drawing.Size(143, 25);
            this.toolStripSetting.TabIndex = 15;
            this.toolStripSetting.Text = "toolStrip1";
            // toolStripButtonRGB
            this.toolStripButtonRGB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRGB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRGB.Image")));
            this.toolStripButtonRGB.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonRGB.Name = "toolStripButtonRGB";
            this.toolStripButtonRGB.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRGB.Text = "toolStripButton1";
            this.toolStripButtonRGB.Click += new System.EventHandler(this.toolStripButtonRGB_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // toolStripButtonCMYK
            this.toolStripButtonCMYK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCMYK.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCMYK.Image")));
            this.toolStripButtonCMYK.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonCMYK.Name = "toolStripButtonCMYK";
            this.toolStripButtonCMYK.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCMYK.Text = "toolStripButton2";
            this.toolStripButtonCMYK.Click += new System.EventHandler(this.toolStripButtonCMYK_Click);
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // toolStripButtonHSB
            this.toolStripButtonHSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHSB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHSB.Image")));
            this.toolStripButtonHSB.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonHSB.Name = "toolStripButtonHSB";
            this.toolStripButtonHSB.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHSB.Text = "toolStripButton3";
            this.toolStripButtonHSB.Click += new System.EventHandler(this.toolStripButtonHSB_Click);
            // toolStripButtonPicker
            this.toolStripButtonPicker.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonPicker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPicker.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPicker.Image")));
            this.toolStripButtonPicker.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonPicker.Name = "toolStripButtonPicker";
            this.toolStripButtonPicker.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPicker.Text = "toolStripButton4";
            this.toolStripButtonPicker.Click += new System.EventHandler(this.toolStripButtonPicker_Click);
            // m_colorPreviewNow
            this.m_colorPreviewNow.Location = new System.Drawing.Point(71, 157);
            this.m_colorPreviewNow.Name = "m_colorPreviewNow";
            this.m_colorPreviewNow.Size = new System.Drawing.Size(72, 11);
            this.m_colorPreviewNow.TabIndex = 7;
            this.m_colorPreviewNow.TabStop = false;
            // m_colorPreviewOld
            this.m_colorPreviewOld.Location = new System.Drawing.Point(0, 157);
            this.m_colorPreviewOld.Name = "m_colorPreviewOld";
            this.m_colorPreviewOld.Size = new System.Drawing.Size(71, 11);
            this.m_colorPreviewOld.TabIndex = 6;
            this.m_colorPreviewOld.TabStop = false;
            // m_textBoxTag
            this.m_textBoxTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxTag.Location = new System.Drawing.Point(0, 293);
            this.m_textBoxTag.Multiline = true;
            this.m_textBoxTag.Name = "m_textBoxTag";
            this.m_textBoxTag.Size = new System.Drawing.Size(143, 68);
            this.m_textBoxTag.TabIndex = 5;
            // ColorSettingControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripSetting);
            this.Controls.Add(this.panelSelector);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.labelTags);
            this.Controls.Add(this.m_colorPreviewNow);
            this.Controls.Add(this.m_colorPreviewOld);
            this.Controls.Add(this.m_textBoxTag);
            this.Name = "ColorSettingControl";
            this.Size = new System.Drawing.Size(143, 361);
            this.toolStripSetting.ResumeLayout(false);
            this.toolStripSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPreviewNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPreviewOld)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
