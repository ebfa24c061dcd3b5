using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// Asks how a picture becomes a swatch: whether near colours are merged, the channel tolerance
    /// for "near" (0 to 255), and the smallest share of the picture a colour must cover, whose
    /// square over 10000 is the fraction of pixels (10 gives 1%).
    /// </summary>
    internal class ImageToColorSettingForm : Form
    {
        private PictureBox m_pictureBox;
        private CheckBox m_checkBoxFilterNearColor;
        private Label m_labelFilterValue;
        private NumericUpDown m_numericFilterValue;
        private Label m_labelMinArea;
        private NumericUpDown m_numericMinArea;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public ImageToColorSettingForm()
        {
            this.InitializeComponent();
        }

        public Bitmap ImportImage
        {
            // This is null when no image is set or the image is not a Bitmap.
            get { return this.m_pictureBox.Image as Bitmap; }
            set { this.m_pictureBox.Image = value; }
        }

        public bool FilterNearColor
        {
            get { return this.m_checkBoxFilterNearColor.Checked; }
            set { this.m_checkBoxFilterNearColor.Checked = value; }
        }

        public int FilterValue
        {
            get { return (int)this.m_numericFilterValue.Value; }
            // The NumericUpDown allows 0 to 255; a value outside that range throws
            // ArgumentOutOfRangeException.
            set { this.m_numericFilterValue.Value = value; }
        }

        public int MinAreaPrecent
        {
            get { return (int)this.m_numericMinArea.Value; }
            // The range is 0 to 100; outside it the setter throws ArgumentOutOfRangeException.
            set { this.m_numericMinArea.Value = value; }
        }

        private void InitializeComponent()
        {
            this.m_pictureBox = new PictureBox();
            this.m_checkBoxFilterNearColor = new CheckBox();
            this.m_labelFilterValue = new Label();
            this.m_numericFilterValue = new NumericUpDown();
            this.m_labelMinArea = new Label();
            this.m_numericMinArea = new NumericUpDown();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.SuspendLayout();
            this.m_pictureBox.Location = new Point(12, 12);
            this.m_pictureBox.Size = new Size(256, 160);
            this.m_pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.m_pictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.m_checkBoxFilterNearColor.Location = new Point(12, 182);
            this.m_checkBoxFilterNearColor.Size = new Size(256, 20);
            this.m_checkBoxFilterNearColor.Text = Properties.StringResources.String_ColorButton_FilterNearColor;
            this.m_checkBoxFilterNearColor.Checked = true;
            this.m_checkBoxFilterNearColor.CheckedChanged += new EventHandler(this.m_checkBoxFilterNearColor_CheckedChanged);
            this.m_labelFilterValue.Location = new Point(12, 210);
            this.m_labelFilterValue.Size = new Size(150, 20);
            this.m_labelFilterValue.Text = Properties.StringResources.String_ColorButton_FilterValue;
            this.m_numericFilterValue.Location = new Point(168, 208);
            this.m_numericFilterValue.Size = new Size(100, 20);
            this.m_numericFilterValue.Maximum = 255;
            this.m_numericFilterValue.Value = 10;
            this.m_labelMinArea.Location = new Point(12, 238);
            this.m_labelMinArea.Size = new Size(150, 20);
            this.m_labelMinArea.Text = Properties.StringResources.String_ColorButton_MinAreaPercent;
            this.m_numericMinArea.Location = new Point(168, 236);
            this.m_numericMinArea.Size = new Size(100, 20);
            this.m_numericMinArea.Maximum = 100;
            this.m_numericMinArea.Value = 10;
            this.m_buttonOK.Location = new Point(112, 270);
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.Text = Properties.StringResources.String_Button_OK;
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonCancel.Location = new Point(193, 270);
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(280, 305);
            this.Controls.AddRange(new Control[] { this.m_pictureBox, this.m_checkBoxFilterNearColor, this.m_labelFilterValue,
                this.m_numericFilterValue, this.m_labelMinArea, this.m_numericMinArea, this.m_buttonOK, this.m_buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.StringResources.String_ColorButton_SwatchFromImage;
            this.ResumeLayout(false);
        }

        private void m_checkBoxFilterNearColor_CheckedChanged(object sender, EventArgs e)
        {
            // The tolerance can be edited only while near colours are merged. Its value is still
            // kept and read while the box is disabled.
            this.m_numericFilterValue.Enabled = this.m_checkBoxFilterNearColor.Checked;
        }
    }
}
