/*
 * Lets the user export one symbol from a symbol library as a raster image or, for markers, as SVG,
 * from a save-file dialog that this control extends. The caller sets Symbol, shows the dialog,
 * then calls SaveSymbol or SaveSVG, and both write to the dialog's FileName. SaveSymbol first
 * calls SetExportSize to turn the radio-button choice into m_exportSize. It then renders the
 * symbol at that size and picks PNG, BMP or JPEG from the filter index. The filter-change handler
 * lets the transparency check box be used only for the PNG entry, and the text box handlers colour
 * custom sizes and clamp them to 1..1024.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SuperMap.Data;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using System.Drawing;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号库导出
    /// </summary>
    internal class SymbolExportUseControl : FileDialogBase
    {
        /// <summary>
        /// 美化图标的尺寸
        /// </summary>
        private Size m_exportSize;
        /// <summary>
        /// 要导出的符号
        /// </summary>
        private Symbol m_symbol;

        private System.ComponentModel.IContainer components = null;
        private RadioButton m_radioButton16;
        private RadioButton m_radioButton32;
        private RadioButton m_radioButton64;
        private RadioButton m_radioButton128;
        private CheckBox m_checkBoxTransparent;
        /// <summary>
        /// Both size boxes are set to integer entry in the constructor and are enabled only while
        /// the custom radio button is checked; SetExportSize reads their text.
        /// </summary>
        private NumericOnlyTextBox m_numericOnlyTextBoxHeight;
        private NumericOnlyTextBox m_numericOnlyTextBoxWidth;
        private Label m_labelHeight;
        private RadioButton m_radioButtonCustom;
        private GroupBox m_groupBox;
        private Label m_labelOptions;
        private Label m_labelWidth;

        /// <summary>
        /// 要导出的符号
        /// </summary>
        public Symbol Symbol
        {
            // The symbol can only be set, never read back. Leaving it null makes SaveSymbol and
            // SaveSVG return without writing anything.
            set { this.m_symbol = value; }
        }

        /// <summary>
        /// 符号库导出
        /// </summary>
        public SymbolExportUseControl()
        {
            // The controls must exist before the lines below touch them, so InitializeComponent
            // has to run first.
            InitializeComponent();
            this.m_exportSize = new Size();
            this.m_symbol = null;
            
            // The size boxes take integers only; the handlers below still re-parse the text with
            // int.TryParse or int.Parse.
            m_numericOnlyTextBoxWidth.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            m_numericOnlyTextBoxHeight.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;

            // The control starts at 32 x 32 with transparency checked and enabled; the
            // filter-change handler may later disable it.
            InitializeControlsState();
            // The base dialog becomes a save dialog, so a file name that does not exist yet is
            // accepted.
            this.FileDialogType = FileDialogType.SaveFileDlg;
            this.FileDlgCheckFileExists = false;

            this.Title = Properties.StringResources.String_Save;
            // Filter changes drive the transparency box, and the LostFocus handlers clamp custom
            // sizes; the TextChanged handlers are attached in InitializeComponent instead.
            this.EventFilterChanged += new FilterChangedEventHandler(SymbolExportUseControl_EventFilterChanged);
            m_numericOnlyTextBoxWidth.LostFocus += new EventHandler(m_numericOnlyTextBoxWidth_LostFocus);
            m_numericOnlyTextBoxHeight.LostFocus += new EventHandler(m_numericOnlyTextBoxHeight_LostFocus);
        }

        /// <summary>
        /// m_numericOnlyTextBoxHeight控件失去焦点时进行判断和处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_numericOnlyTextBoxHeight_LostFocus(object sender, EventArgs e)
        {
            // Clamping happens only when the custom size is active and the text parses. For
            // example, 2000 becomes 1024, and 0 or -5 becomes 1. Text that fails to parse is left
            // unchanged and stays red from the TextChanged handler.
            try
            {
                int temp = 0;
                if (this.m_radioButtonCustom.Checked && int.TryParse(m_numericOnlyTextBoxHeight.Text, out temp))
                {
                    if (temp > 1024)
                    {
                        this.m_numericOnlyTextBoxHeight.Text = "1024";
                        this.m_numericOnlyTextBoxHeight.ForeColor = Color.Black;
                    }
                    else if (temp < 1)
                    {
                        this.m_numericOnlyTextBoxHeight.Text = "1";
                        this.m_numericOnlyTextBoxHeight.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// m_numericOnlyTextBoxWidth控件失去焦点时进行判断和处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_numericOnlyTextBoxWidth_LostFocus(object sender, EventArgs e)
        {
            // This is the same clamping as for the height box: only with custom checked, values
            // above 1024 become 1024 and values below 1 become 1.
            try
            {
                int temp = 0;
                if (this.m_radioButtonCustom.Checked && int.TryParse(m_numericOnlyTextBoxWidth.Text, out temp))
                {
                    if (temp > 1024)
                    {
                        this.m_numericOnlyTextBoxWidth.Text = "1024";
                        this.m_numericOnlyTextBoxWidth.ForeColor = Color.Black;
                    }
                    else if (temp < 1)
                    {
                        this.m_numericOnlyTextBoxWidth.Text = "1";
                        this.m_numericOnlyTextBoxWidth.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 类型过滤中选项发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="index"></param>
        private void SymbolExportUseControl_EventFilterChanged(IWin32Window sender, int index)
        {
            try
            {
                // Transparency is switched off and disabled for every filter, then turned back on
                // only for index 1, so leaving the PNG entry always clears it.
                this.m_checkBoxTransparent.Enabled = false;
                this.m_checkBoxTransparent.Checked = false;
                // With no dialog or no filter set, the box stays disabled and unchecked.
                if (this.MSDialog != null && this.MSDialog.Filter != null)
                {
                    // Index 1 is the same entry that SaveSymbol saves as PNG.
                    if (index == 1)//PNG
                    {
                        this.m_checkBoxTransparent.Enabled = true;
                        this.m_checkBoxTransparent.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        private void InitializeControlsState()
        {
            // Exactly one size choice is checked at start, and 32 x 32 is the default.
            m_radioButton16.Checked = false;
            m_radioButton32.Checked = true;
            m_radioButton64.Checked = false;
            m_radioButton128.Checked = false;
            m_radioButtonCustom.Checked = false;
            // The size boxes stay disabled until the custom radio button's CheckedChanged handler
            // enables them.
            this.m_numericOnlyTextBoxWidth.Enabled = false;
            this.m_numericOnlyTextBoxHeight.Enabled = false;
            m_checkBoxTransparent.Checked = true;
            m_checkBoxTransparent.Enabled = true;
        }

        /// <summary>
        /// 保存符号库的符号
        /// </summary>
        public void SaveSymbol()
        {
            try
            {
                // This runs before the null check. If the custom text does not parse,
                // SetExportSize reports the exception and empties m_exportSize, so nothing is
                // saved.
                this.SetExportSize();
                // Only a set symbol with a non-empty size is rendered; a custom size of 0 x 0 also
                // counts as empty, so nothing is written.
                if (this.m_symbol != null && !this.m_exportSize.IsEmpty)
                {
                    string fileName = this.FileName;

                    // Marker, line and fill symbols are rasterised; any other symbol type falls
                    // through and no file is written.
                    switch (this.m_symbol.Type)
                    {
                        case SymbolType.Marker:
                        case SymbolType.Line:
                        case SymbolType.Fill:
                            {
                                // The bitmap is rendered at m_exportSize, for example 64 x 64 when
                                // the 64 radio button is checked.
                                Bitmap symbolBitmap = ObjectsToolkit.SymbolRasterToBitmap(this.m_exportSize, this.m_symbol);
                                // The filter index picks the format: 1 is PNG, 2 is BMP and 3 is
                                // JPEG; any other index saves nothing.
                                if (this.FileDlgFilterIndex == 1)
                                {
                                    // Transparency is applied only if the box is both enabled and
                                    // checked, which the filter handler allows only for PNG.
                                    if (this.m_checkBoxTransparent.Enabled == true && this.m_checkBoxTransparent.Checked == true)
                                    {
                                        // Every white pixel becomes transparent, so white inside
                                        // the symbol is cleared as well as the background.
                                        symbolBitmap.MakeTransparent(Color.White);
                                    }
                                    symbolBitmap.Save(fileName, ImageFormat.Png);
                                }
                                else if (this.FileDlgFilterIndex == 2)
                                {
                                    symbolBitmap.Save(fileName, ImageFormat.Bmp);
                                }
                                else if (this.FileDlgFilterIndex == 3)
                                {
                                    symbolBitmap.Save(fileName, ImageFormat.Jpeg);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 保存为SVG格式
        /// </summary>
        public void SaveSVG()
        {
            try
            {
                // SVG is written only for marker symbols; other types and a null symbol write
                // nothing.
                if (this.m_symbol != null)
                {
                    SymbolType symbolType = this.m_symbol.Type;
                    switch (symbolType)
                    {
                        case SymbolType.Marker:
                            {
                                // ToSVG writes straight to the dialog's file name and does not use
                                // the size or transparency settings.
                                SymbolMarker symbolMarker = this.m_symbol as SymbolMarker;
                                symbolMarker.ToSVG(this.FileName);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 根据用户选择设置导出符号的大小
        /// </summary>
        private void SetExportSize()
        {
            try
            {
                // The radio buttons are tested in order and the first checked one wins; if none is
                // checked, m_exportSize keeps its previous value.
                if (m_radioButton16.Checked)
                {
                    this.m_exportSize.Width = 16;
                    this.m_exportSize.Height = 16;
                }
                else if (m_radioButton32.Checked)
                {
                    this.m_exportSize.Width = 32;
                    this.m_exportSize.Height = 32;
                }
                else if (m_radioButton64.Checked)
                {
                    this.m_exportSize.Width = 64;
                    this.m_exportSize.Height = 64;
                }
                else if (m_radioButton128.Checked)
                {
                    this.m_exportSize.Width = 128;
                    this.m_exportSize.Height = 128;
                }
                else if (m_radioButtonCustom.Checked)
                {
                    // Custom values go through int.Parse and then Math.Abs, so "-48" gives 48.
                    // Empty or non-numeric text, or int.MinValue in Math.Abs, throws and lands in
                    // the catch below.
                    this.m_exportSize.Width = Math.Abs(int.Parse(m_numericOnlyTextBoxWidth.Text));
                    this.m_exportSize.Height = Math.Abs(int.Parse(m_numericOnlyTextBoxHeight.Text));
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
                // An empty size is the failure signal that SaveSymbol checks before rendering.
                this.m_exportSize = Size.Empty;
            }

        }

        /// <summary>
        /// Selecting custom size enables both boxes and shows a hint asking for width and height.
        /// Leaving custom size disables and clears them, so old custom values never carry over.
        /// </summary>
        private void m_radioButtonCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (m_radioButtonCustom.Checked)
            {
                this.m_numericOnlyTextBoxWidth.Enabled = true;
                this.m_numericOnlyTextBoxHeight.Enabled = true;
                //显示文字提示
                this.Message = Properties.StringResources.String_SymbolMarkerExportUseControl_SetWidthAndHeight;
            }
            else
            {
                this.m_numericOnlyTextBoxWidth.Enabled = false;
                this.m_numericOnlyTextBoxHeight.Enabled = false;
                this.m_numericOnlyTextBoxWidth.Text = string.Empty;
                this.m_numericOnlyTextBoxHeight.Text = string.Empty;
                // This must come after clearing the boxes, because each clear raises TextChanged,
                // which sets the hint again for empty text.
                this.Message = string.Empty;
            }
        }

        /// <summary>
        /// The width box turns red when its text fails to parse or lies outside 1..1024, and black
        /// otherwise. The width-and-height hint is shown while the box is empty.
        /// </summary>
        private void m_numericOnlyTextBoxWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int temp = 0;
                if (int.TryParse(this.m_numericOnlyTextBoxWidth.Text, out temp))
                {
                    m_numericOnlyTextBoxWidth.ForeColor = Color.Black;
                    if (temp > 1024 || temp < 1)
                    {
                        m_numericOnlyTextBoxWidth.ForeColor = Color.Red;
                    }
                }
                else
                {
                    m_numericOnlyTextBoxWidth.ForeColor = Color.Red;
                }
                if (this.m_numericOnlyTextBoxWidth.Text != null && this.m_numericOnlyTextBoxWidth.Text.Length > 0)
                {
                    this.Message = string.Empty;
                }
                else
                {
                    this.Message = Properties.StringResources.String_SymbolMarkerExportUseControl_SetWidthAndHeight;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// This mirrors the width handler for the height box. The hint depends only on the box that
        /// changed last, so a filled height hides it even while the width is empty.
        /// </summary>
        private void m_numericOnlyTextBoxHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int temp = 0;
                if (int.TryParse(this.m_numericOnlyTextBoxHeight.Text, out temp))
                {
                    m_numericOnlyTextBoxHeight.ForeColor = Color.Black;
                    if (temp > 1024 || temp < 1)
                    {
                        m_numericOnlyTextBoxHeight.ForeColor = Color.Red;
                    }
                }
                else
                {
                    m_numericOnlyTextBoxHeight.ForeColor = Color.Red;
                }
                if (this.m_numericOnlyTextBoxHeight.Text != null && this.m_numericOnlyTextBoxHeight.Text.Length > 0)
                {
                    this.Message = string.Empty;
                }
                else
                {
                    this.Message = Properties.StringResources.String_SymbolMarkerExportUseControl_SetWidthAndHeight;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Designer components are released if there are any, then the base dialog disposes its own
        /// resources.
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
        /// Creates and lays out the controls. All five size radio buttons sit directly in this
        /// control, so checking one unchecks the others. The TextChanged and custom CheckedChanged
        /// handlers are also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_radioButton16 = new RadioButton();
            this.m_radioButton32 = new RadioButton();
            this.m_radioButton64 = new RadioButton();
            this.m_radioButton128 = new RadioButton();
            this.m_checkBoxTransparent = new CheckBox();
            this.m_numericOnlyTextBoxHeight = new NumericOnlyTextBox();
            this.m_numericOnlyTextBoxWidth = new NumericOnlyTextBox();
            this.m_labelHeight = new Label();
            this.m_radioButtonCustom = new RadioButton();
            this.m_groupBox = new GroupBox();
            this.m_labelOptions = new Label();
            this.m_labelWidth = new Label();
            this.SuspendLayout();
            // 
            // m_radioButton16
            // 
            this.m_radioButton16.AutoSize = true;
            this.m_radioButton16.Location = new System.Drawing.Point(159, 25);
            this.m_radioButton16.Name = "m_radioButton16";
            this.m_radioButton16.Size = new Size(65, 16);
            this.m_radioButton16.TabIndex = 2;
            this.m_radioButton16.TabStop = true;
            this.m_radioButton16.Text = "16 * 16";
            this.m_radioButton16.UseVisualStyleBackColor = true;
            // 
            // m_radioButton32
            // 
            this.m_radioButton32.AutoSize = true;
            this.m_radioButton32.Location = new System.Drawing.Point(253, 25);
            this.m_radioButton32.Name = "m_radioButton32";
            this.m_radioButton32.Size = new Size(65, 16);
            this.m_radioButton32.TabIndex = 3;
            this.m_radioButton32.TabStop = true;
            this.m_radioButton32.Text = "32 * 32";
            this.m_radioButton32.UseVisualStyleBackColor = true;
            // 
            // m_radioButton64
            // 
            this.m_radioButton64.AutoSize = true;
            this.m_radioButton64.Location = new System.Drawing.Point(349, 25);
            this.m_radioButton64.Name = "m_radioButton64";
            this.m_radioButton64.Size = new Size(65, 16);
            this.m_radioButton64.TabIndex = 4;
            this.m_radioButton64.TabStop = true;
            this.m_radioButton64.Text = "64 * 64";
            this.m_radioButton64.UseVisualStyleBackColor = true;
            // 
            // m_radioButton128
            // 
            this.m_radioButton128.AutoSize = true;
            this.m_radioButton128.Location = new System.Drawing.Point(448, 25);
            this.m_radioButton128.Name = "m_radioButton128";
            this.m_radioButton128.Size = new Size(77, 16);
            this.m_radioButton128.TabIndex = 5;
            this.m_radioButton128.TabStop = true;
            this.m_radioButton128.Text = "128 * 128";
            this.m_radioButton128.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxTransparent
            // 
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(159, 79);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new Size(72, 16);
            this.m_checkBoxTransparent.TabIndex = 10;
            this.m_checkBoxTransparent.Text = Properties.StringResources.String_SymbolMarkerExportUseControl_CheckBoxBackTransparent;
            this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
            // 
            // m_numericOnlyTextBoxHeight
            // 
            this.m_numericOnlyTextBoxHeight.AllowSpace = false;
            this.m_numericOnlyTextBoxHeight.DoubleValue = 0D;
            this.m_numericOnlyTextBoxHeight.IntValue = 0;
            this.m_numericOnlyTextBoxHeight.Location = new System.Drawing.Point(361, 49);
            this.m_numericOnlyTextBoxHeight.Name = "m_numericOnlyTextBoxHeight";
            this.m_numericOnlyTextBoxHeight.ShowErrorTip = true;
            this.m_numericOnlyTextBoxHeight.Size = new Size(60, 21);
            this.m_numericOnlyTextBoxHeight.TabIndex = 9;
            this.m_numericOnlyTextBoxHeight.Text = "";
            this.m_numericOnlyTextBoxHeight.TextAlign = HorizontalAlignment.Left;
            this.m_numericOnlyTextBoxHeight.TextChanged += new EventHandler(this.m_numericOnlyTextBoxHeight_TextChanged);
            // 
            // m_numericOnlyTextBoxWidth
            // 
            this.m_numericOnlyTextBoxWidth.AllowSpace = false;
            this.m_numericOnlyTextBoxWidth.DoubleValue = 0D;
            this.m_numericOnlyTextBoxWidth.IntValue = 0;
            this.m_numericOnlyTextBoxWidth.Location = new System.Drawing.Point(261, 49);
            this.m_numericOnlyTextBoxWidth.Name = "m_numericOnlyTextBoxWidth";
            this.m_numericOnlyTextBoxWidth.ShowErrorTip = true;
            this.m_numericOnlyTextBoxWidth.Size = new Size(60, 21);
            this.m_numericOnlyTextBoxWidth.TabIndex = 9;
            this.m_numericOnlyTextBoxWidth.Text = "";
            this.m_numericOnlyTextBoxWidth.TextAlign = HorizontalAlignment.Left;
            this.m_numericOnlyTextBoxWidth.TextChanged += new EventHandler(this.m_numericOnlyTextBoxWidth_TextChanged);
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(336, 52);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new Size(29, 12);
            this.m_labelHeight.TabIndex = 8;
            this.m_labelHeight.Text = Properties.StringResources.String_SymbolMarkerExportUseControl_Height;
            // 
            // m_radioButtonCustom
            // 
            this.m_radioButtonCustom.AutoSize = true;
            this.m_radioButtonCustom.Location = new System.Drawing.Point(159, 50);
            this.m_radioButtonCustom.Name = "m_radioButtonCustom";
            this.m_radioButtonCustom.Size = new Size(71, 16);
            this.m_radioButtonCustom.TabIndex = 6;
            this.m_radioButtonCustom.TabStop = true;
            this.m_radioButtonCustom.Text = Properties.StringResources.String_Customize;
            this.m_radioButtonCustom.UseVisualStyleBackColor = true;
            this.m_radioButtonCustom.CheckedChanged += new EventHandler(this.m_radioButtonCustom_CheckedChanged);
            // 
            // m_groupBox
            // 
            this.m_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_groupBox.Location = new System.Drawing.Point(114, 9);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new Size(520, 2);
            this.m_groupBox.TabIndex = 1;
            this.m_groupBox.TabStop = false;
            // 
            // m_labelOptions
            // 
            this.m_labelOptions.AutoSize = true;
            this.m_labelOptions.Location = new System.Drawing.Point(101, 4);
            this.m_labelOptions.Name = "m_labelOptions";
            this.m_labelOptions.Size = new Size(53, 12);
            this.m_labelOptions.TabIndex = 0;
            this.m_labelOptions.Text = Properties.StringResources.String_SymbolMarkerExportUseControl_PictureSetting;
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(236, 52);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new Size(29, 12);
            this.m_labelWidth.TabIndex = 8;
            this.m_labelWidth.Text = Properties.StringResources.String_SymbolMarkerExportUseControl_Width;
            // 
            // SymbolExportUseControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_labelOptions);
            this.Controls.Add(this.m_checkBoxTransparent);
            this.Controls.Add(this.m_numericOnlyTextBoxHeight);
            this.Controls.Add(this.m_numericOnlyTextBoxWidth);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_radioButtonCustom);
            this.Controls.Add(this.m_radioButton128);
            this.Controls.Add(this.m_radioButton64);
            this.Controls.Add(this.m_radioButton32);
            this.Controls.Add(this.m_radioButton16);
            this.Controls.Add(this.m_groupBox);
            this.Controls.Add(this.m_labelWidth);
            this.Name = "SymbolExportUseControl";
            this.Size = new Size(647, 107);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
