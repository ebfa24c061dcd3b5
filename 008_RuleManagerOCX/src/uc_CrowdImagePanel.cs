using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    /// <summary>
    /// Crowd-density capture view laid over the video panel: shows the frame captured for the
    /// detector, the density level and head count it found, and the buttons the main form wires
    /// (next frame, obtain parameters, save and close). A captured frame opens it; save and close
    /// hides it again.
    /// </summary>
    [ComVisible(false)]
    internal class uc_CrowdImagePanel : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public PictureBox pictureBox1;
        public Button btn_Next_Frame;
        public Button btn_SetCrowd;
        public Button btn_SaveAndClose;
        public Label lbl_nDensityLevel;
        public Label lbl_nHumanNumber;
        private Label lbl_DensityLevel;
        private Label lbl_HumanNumber;
        private Panel panel1;

        public uc_CrowdImagePanel()
        {
            InitializeComponent();
            initLanguage();
        }

        public void initLanguage()
        {
            lbl_DensityLevel.Text = BrilatorStrings.CrowdDensityPropertiesString.CurrentDensityRank;
            lbl_HumanNumber.Text = BrilatorStrings.CrowdDensityPropertiesString.CurrentPeopleCounting;
            btn_Next_Frame.Text = BrilatorStrings.CrowdDensityPropertiesString.NextFrame;
            btn_SetCrowd.Text = BrilatorStrings.CrowdDensityPropertiesString.Parameter;
            btn_SaveAndClose.Text = BrilatorStrings.CrowdDensityPropertiesString.SaveAndClose;
        }

        /// <summary>
        /// Shows a copy of the frame: the caller's bitmap wraps memory that is released as soon as
        /// this returns.
        /// </summary>
        public void SetBackgroundImage(Bitmap bp)
        {
            // The old image is swapped out before it is disposed, so the picture box never holds a
            // disposed bitmap.
            Image old = pictureBox1.Image;
            pictureBox1.Image = new Bitmap(bp);
            if (old != null)
            {
                old.Dispose();
            }
            // BringToFront puts the captured frame above the video panel it is laid over.
            this.Visible = true;
            this.BringToFront();
        }

        private void btn_SaveAndClose_Click(object sender, EventArgs e)
        {
            // This only hides the panel. The last frame stays in the picture box until the next
            // SetBackgroundImage replaces and disposes it.
            this.Visible = false;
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_DensityLevel = new System.Windows.Forms.Label();
            this.lbl_nDensityLevel = new System.Windows.Forms.Label();
            this.lbl_HumanNumber = new System.Windows.Forms.Label();
            this.lbl_nHumanNumber = new System.Windows.Forms.Label();
            this.btn_Next_Frame = new System.Windows.Forms.Button();
            this.btn_SetCrowd = new System.Windows.Forms.Button();
            this.btn_SaveAndClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.panel1.Controls.Add(this.lbl_DensityLevel);
            this.panel1.Controls.Add(this.lbl_nDensityLevel);
            this.panel1.Controls.Add(this.lbl_HumanNumber);
            this.panel1.Controls.Add(this.lbl_nHumanNumber);
            this.panel1.Controls.Add(this.btn_Next_Frame);
            this.panel1.Controls.Add(this.btn_SetCrowd);
            this.panel1.Controls.Add(this.btn_SaveAndClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(499, 60);
            // 
            // lbl_DensityLevel
            // 
            this.lbl_DensityLevel.Location = new System.Drawing.Point(8, 8);
            this.lbl_DensityLevel.Name = "lbl_DensityLevel";
            this.lbl_DensityLevel.Size = new System.Drawing.Size(120, 20);
            // 
            // lbl_nDensityLevel
            // 
            this.lbl_nDensityLevel.Location = new System.Drawing.Point(130, 8);
            this.lbl_nDensityLevel.Name = "lbl_nDensityLevel";
            this.lbl_nDensityLevel.Size = new System.Drawing.Size(100, 20);
            // 
            // lbl_HumanNumber
            // 
            this.lbl_HumanNumber.Location = new System.Drawing.Point(8, 32);
            this.lbl_HumanNumber.Name = "lbl_HumanNumber";
            this.lbl_HumanNumber.Size = new System.Drawing.Size(120, 20);
            // 
            // lbl_nHumanNumber
            // 
            this.lbl_nHumanNumber.Location = new System.Drawing.Point(130, 32);
            this.lbl_nHumanNumber.Name = "lbl_nHumanNumber";
            this.lbl_nHumanNumber.Size = new System.Drawing.Size(100, 20);
            // 
            // btn_Next_Frame
            // 
            this.btn_Next_Frame.Location = new System.Drawing.Point(240, 16);
            this.btn_Next_Frame.Name = "btn_Next_Frame";
            this.btn_Next_Frame.Size = new System.Drawing.Size(80, 28);
            // 
            // btn_SetCrowd
            // 
            this.btn_SetCrowd.Location = new System.Drawing.Point(326, 16);
            this.btn_SetCrowd.Name = "btn_SetCrowd";
            this.btn_SetCrowd.Size = new System.Drawing.Size(80, 28);
            // 
            // btn_SaveAndClose
            // 
            this.btn_SaveAndClose.Location = new System.Drawing.Point(412, 16);
            this.btn_SaveAndClose.Name = "btn_SaveAndClose";
            this.btn_SaveAndClose.Size = new System.Drawing.Size(80, 28);
            this.btn_SaveAndClose.Click += new System.EventHandler(this.btn_SaveAndClose_Click);
            // 
            // uc_CrowdImagePanel
            // 
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Name = "uc_CrowdImagePanel";
            this.Size = new System.Drawing.Size(499, 407);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
