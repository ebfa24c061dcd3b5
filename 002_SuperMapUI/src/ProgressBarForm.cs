/*
 * A borderless, white waiting window that shows a running image and a message, centred on its
 * parent and kept out of the taskbar. Setting Message widens the window to fit the text, never
 * narrower than 194 px.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 等待提示窗体
    /// </summary>
    internal class ProgressBarForm : Form
    {
        /// <summary>
        /// PictureBox
        /// </summary>
        private PictureBox pictureBox;

        /// <summary>
        /// Label
        /// </summary>
        private Label label;

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message
        {
            get
            {
                return this.label.Text;
            }
            set
            {
                // The label sizes itself to the text, and the form widens beyond its 194-pixel
                // client width when the text needs more room.
                this.label.Text = value;
                // A label at x=43 with preferred width 200 gives 43+200+12 = 255, which is more
                // than 194, so the width becomes 255; a shorter message later shrinks it back, but
                // not below 194.
                this.ClientSize = new Size(System.Math.Max(194, this.label.Left + this.label.PreferredWidth + 12), this.ClientSize.Height);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressBarForm"/> class.
        /// </summary>
        public ProgressBarForm()
        {
            InitializeComponent();
            this.pictureBox.Image = Properties.ControlsResources.Image_Running;
            // The placeholder text also goes through the setter, so the initial width is computed
            // the same way.
            this.Message = "...";
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(12, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(20, 20);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(43, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(41, 12);
            this.label.TabIndex = 1;
            this.label.Text = "label1";
            // 
            // ProgressBar
            // 
            this.ClientSize = new System.Drawing.Size(194, 29);
            this.Controls.Add(this.label );
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgressBar";
            this.ShowIcon = false;
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
