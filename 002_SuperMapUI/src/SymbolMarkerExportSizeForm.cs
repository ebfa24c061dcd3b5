/*
 * A modal dialog that asks for an icon export size: one of four fixed squares or a custom width
 * and height, plus a background-transparency option. The caller may set Transparent before showing
 * it, and only that setter enables the check box. After a DialogResult of OK, the caller reads
 * ExportSize and Transparent. OK closes the dialog only when a size was resolved; otherwise it
 * stays open.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class SymbolMarkerExportSizeForm : Form
    {
        /// <summary>
        /// Only the OK handler fills this size; before that it is 0 x 0.
        /// </summary>
        private System.Drawing.Size m_exportSize;

        private System.ComponentModel.IContainer components = null;
        private RadioButton m_radioButton16;
        private RadioButton m_radioButton32;
        private RadioButton m_radioButton64;
        private RadioButton m_radioButton128;
        private RadioButton m_radioButtonCustom;
        private Button m_buttonOK;
        private Button m_buttonCancel;
        private Label label1;
        private Label label2;
        private NumericOnlyTextBox m_numericOnlyTextBoxWidth;
        private NumericOnlyTextBox m_numericOnlyTextBoxHeight;
        private CheckBox m_checkBoxTransparent;
        private Panel panel1;

        public SymbolMarkerExportSizeForm()
        {
            InitializeComponent();

            this.m_radioButton16.Checked = false;
            this.m_radioButton32.Checked = true;
            this.m_radioButton64.Checked = false;
            this.m_radioButton128.Checked = false;
            this.m_radioButtonCustom.Checked = false;
            this.m_numericOnlyTextBoxWidth.Enabled = false;
            this.m_numericOnlyTextBoxHeight.Enabled = false;
            this.m_checkBoxTransparent.Checked = false;
            // Transparency starts unchecked and disabled; only the Transparent setter enables it.
            this.m_checkBoxTransparent.Enabled = false;

            this.m_exportSize = new System.Drawing.Size();
        }

        public System.Drawing.Size ExportSize
        {
            get { return this.m_exportSize; }
        }

        public bool Transparent
        {
            get { return this.m_checkBoxTransparent.Checked; }
            set 
            
            {
                // Setting either true or false enables the box, so the user can change the value
                // afterwards.
                this.m_checkBoxTransparent.Enabled = true;
                this.m_checkBoxTransparent.Checked = value; 
            }
        }
        
        /// <summary>
        /// The width and height boxes can be edited only while custom is checked; their text is
        /// kept when it is unchecked.
        /// </summary>
        private void m_radioButtonCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_radioButtonCustom.Checked)
            {
                this.m_numericOnlyTextBoxWidth.Enabled = true;
                this.m_numericOnlyTextBoxHeight.Enabled = true;
            }
            else
            {
                this.m_numericOnlyTextBoxWidth.Enabled = false;
                this.m_numericOnlyTextBoxHeight.Enabled = false;
            }
            
        }
        
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            bool isSetSize = true;
            if (this.m_radioButton16.Checked)
            {
                this.m_exportSize.Width = 16;
                this.m_exportSize.Height = 16;
            }
            else if (this.m_radioButton32.Checked)
            {
                this.m_exportSize.Width = 32;
                this.m_exportSize.Height = 32;
            }
            else if (this.m_radioButton64.Checked)
            {
                this.m_exportSize.Width = 64;
                this.m_exportSize.Height = 64;
            }
            else if (this.m_radioButton128.Checked)
            {
                this.m_exportSize.Width = 128;
                this.m_exportSize.Height = 128;
            }
            else if (this.m_radioButtonCustom.Checked)
            {
                int width = 0;
                int height = 0;
                // Both boxes must parse as int, and signs are dropped, so -20 and 30 give 20 x 30.
                // No 1..1024 range is applied here, so 0 is accepted.
                if (int.TryParse(this.m_numericOnlyTextBoxWidth.Text, out width) && int.TryParse(this.m_numericOnlyTextBoxHeight.Text, out height))
                {
                    this.m_exportSize.Width = Math.Abs(width);
                    this.m_exportSize.Height = Math.Abs(height);
                }
                else
                {
                    // A failed parse leaves DialogResult unset, so the dialog stays open with
                    // m_exportSize unchanged.
                    isSetSize = false;
                }
            }
            else
            {
                isSetSize = false;
            }
            if (isSetSize == true)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult and the form's CancelButton give the same result, so
            // Esc closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_radioButton16 = new RadioButton();
            this.m_radioButton32 = new RadioButton();
            this.m_radioButton64 = new RadioButton();
            this.m_radioButton128 = new RadioButton();
            this.m_radioButtonCustom = new RadioButton();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.m_checkBoxTransparent = new CheckBox();
            this.m_numericOnlyTextBoxHeight = new NumericOnlyTextBox();
            this.m_numericOnlyTextBoxWidth = new NumericOnlyTextBox();
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // m_radioButton16
            // 
            this.m_radioButton16.AutoSize = true;
            this.m_radioButton16.Location = new System.Drawing.Point(13, 13);
            this.m_radioButton16.Name = "m_radioButton16";
            this.m_radioButton16.Size = new System.Drawing.Size(65, 16);
            this.m_radioButton16.TabIndex = 1;
            this.m_radioButton16.TabStop = true;
            this.m_radioButton16.Text = Properties.StringResources.String_Number16;
            this.m_radioButton16.UseVisualStyleBackColor = true;
            // 
            // m_radioButton32
            // 
            this.m_radioButton32.AutoSize = true;
            this.m_radioButton32.Location = new System.Drawing.Point(103, 13);
            this.m_radioButton32.Name = "m_radioButton32";
            this.m_radioButton32.Size = new System.Drawing.Size(65, 16);
            this.m_radioButton32.TabIndex = 2;
            this.m_radioButton32.TabStop = true;
            this.m_radioButton32.Text = Properties.StringResources.String_Number32;
            this.m_radioButton32.UseVisualStyleBackColor = true;
            // 
            // m_radioButton64
            // 
            this.m_radioButton64.AutoSize = true;
            this.m_radioButton64.Location = new System.Drawing.Point(13, 45);
            this.m_radioButton64.Name = "m_radioButton64";
            this.m_radioButton64.Size = new System.Drawing.Size(65, 16);
            this.m_radioButton64.TabIndex = 3;
            this.m_radioButton64.TabStop = true;
            this.m_radioButton64.Text = Properties.StringResources.String_Number64;
            this.m_radioButton64.UseVisualStyleBackColor = true;
            // 
            // m_radioButton128
            // 
            this.m_radioButton128.AutoSize = true;
            this.m_radioButton128.Location = new System.Drawing.Point(103, 45);
            this.m_radioButton128.Name = "m_radioButton128";
            this.m_radioButton128.Size = new System.Drawing.Size(77, 16);
            this.m_radioButton128.TabIndex = 4;
            this.m_radioButton128.TabStop = true;
            this.m_radioButton128.Text = Properties.StringResources.String_Number128;
            this.m_radioButton128.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonCustom
            // 
            this.m_radioButtonCustom.AutoSize = true;
            this.m_radioButtonCustom.Location = new System.Drawing.Point(13, 78);
            this.m_radioButtonCustom.Name = "m_radioButtonCustom";
            this.m_radioButtonCustom.Size = new System.Drawing.Size(14, 13);
            this.m_radioButtonCustom.TabIndex = 5;
            this.m_radioButtonCustom.TabStop = true;
            this.m_radioButtonCustom.UseVisualStyleBackColor = true;
            this.m_radioButtonCustom.CheckedChanged += new EventHandler(this.m_radioButtonCustom_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(12, 141);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = Properties.StringResources.String_Button_OK;
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(99, 141);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = Properties.StringResources.String_Width;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = Properties.StringResources.String_Height;
            // 
            // m_checkBoxTransparent
            // 
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(13, 108);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxTransparent.TabIndex = 15;
            this.m_checkBoxTransparent.Text = Properties.StringResources.String_SymbolMarkerExportUseControl_CheckBoxBackTransparent;
            this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
            // 
            // m_numericOnlyTextBoxHeight
            // 
            this.m_numericOnlyTextBoxHeight.AllowSpace = false;
            this.m_numericOnlyTextBoxHeight.DoubleValue = 0D;
            this.m_numericOnlyTextBoxHeight.IntValue = 0;
            this.m_numericOnlyTextBoxHeight.Location = new System.Drawing.Point(127, 76);
            this.m_numericOnlyTextBoxHeight.Name = "m_numericOnlyTextBoxHeight";
            this.m_numericOnlyTextBoxHeight.ShowErrorTip = true;
            this.m_numericOnlyTextBoxHeight.Size = new System.Drawing.Size(40, 21);
            this.m_numericOnlyTextBoxHeight.TabIndex = 13;
            this.m_numericOnlyTextBoxHeight.Text = string.Empty;
            this.m_numericOnlyTextBoxHeight.TextAlign = HorizontalAlignment.Left;
            // 
            // m_numericOnlyTextBoxWidth
            // 
            this.m_numericOnlyTextBoxWidth.AllowSpace = false;
            this.m_numericOnlyTextBoxWidth.DoubleValue = 0D;
            this.m_numericOnlyTextBoxWidth.IntValue = 0;
            this.m_numericOnlyTextBoxWidth.Location = new System.Drawing.Point(53, 76);
            this.m_numericOnlyTextBoxWidth.Name = "m_numericOnlyTextBoxWidth";
            this.m_numericOnlyTextBoxWidth.ShowErrorTip = true;
            this.m_numericOnlyTextBoxWidth.Size = new System.Drawing.Size(40, 21);
            this.m_numericOnlyTextBoxWidth.TabIndex = 12;
            this.m_numericOnlyTextBoxWidth.Text = string.Empty;
            this.m_numericOnlyTextBoxWidth.TextAlign = HorizontalAlignment.Left;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Location = new System.Drawing.Point(7, 132);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 1);
            this.panel1.TabIndex = 16;
            // 
            // SymbolMarkerExportSizeForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(187, 176);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_checkBoxTransparent);
            this.Controls.Add(this.m_numericOnlyTextBoxHeight);
            this.Controls.Add(this.m_numericOnlyTextBoxWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_radioButtonCustom);
            this.Controls.Add(this.m_radioButton128);
            this.Controls.Add(this.m_radioButton64);
            this.Controls.Add(this.m_radioButton32);
            this.Controls.Add(this.m_radioButton16);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolMarkerExportSizeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.StringResources.String_IconSize;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
