/*
 * Adds a time-threshold spinner (in seconds) and two labels to the shared uc_AlarmProperties
 * panel, all three created hidden. The constructor builds the controls and then replaces their
 * design-time captions with localized strings. SetAlgorithmParam loads the rule's nTimeThreshold
 * into the spinner before passing the rule on to the base panel. The edited value is read back
 * through GetTimeThreshold, while GetAlgorithmParam only forwards to the base.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    [ComVisible(false)]
    class ObjectAbandonProperties : uc_AlarmProperties
    {
        #region 绑定控件
        System.Windows.Forms.NumericUpDown numUpDnTimeToAlert;
        System.Windows.Forms.Label lblTimeToAlert1;
        System.Windows.Forms.Label lblTimeToAlert3;
        #endregion

        #region 入口方法/构造函数
        private System.ComponentModel.IContainer components = null;
        public ObjectAbandonProperties()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, which creates the labels it writes to.
            initLanguage();
        }
        private void initLanguage()
        {
            lblTimeToAlert1.Text = BrilatorStrings.StaticObjectPropertiesPanelStrings.ObjectAbandonTime;
            lblTimeToAlert3.Text = BrilatorStrings.StaticObjectPropertiesPanelStrings.seconds;
        }
        #endregion

        #region 界面相关的成员-初始化函数、响应函数
        #region 界面赋值相关
        public override void SetAlarmTypeName(string AlarmName, BRILATOR_EVENT_TYPE Brilator_type)
        {
            base.SetAlarmTypeName(AlarmName, Brilator_type);
        }

        public override void SetAlgorithmParam(BRILATOR_RULE H_Rule)
        {
            // A threshold outside the spinner's 1–901 range is skipped and the previous value
            // stays, which is 30 right after construction; a rule holding 901 passes this check
            // and is then clamped to 900 by the ValueChanged handler.
            if (H_Rule.nTimeThreshold >= numUpDnTimeToAlert.Minimum && H_Rule.nTimeThreshold <= numUpDnTimeToAlert.Maximum)
            {
                this.numUpDnTimeToAlert.Value = H_Rule.nTimeThreshold;
            }
            base.SetAlgorithmParam(H_Rule);
        }

        public override BRILATOR_ALGORITHMPARAM GetAlgorithmParam()
        {
            return (base.GetAlgorithmParam());
        }
        #endregion

        public ushort GetTimeThreshold()
        {
            // The spinner is capped at 901, which fits in ushort, so the cast cannot overflow.
            return (ushort)(this.numUpDnTimeToAlert.Value);
        }

        private void numUpDnTimeToAlert_ValueChanged(object sender, EventArgs e)
        {
            if (this.numUpDnTimeToAlert.Value < 1)
            {
                this.numUpDnTimeToAlert.Value = 1;
                MessageBox.Show(BrilatorStrings.StaticObjectPropertiesPanelStrings.TimeToAlertIsBetween1To900SaveAs);
            }
            else if (this.numUpDnTimeToAlert.Value > 900)
            {
                this.numUpDnTimeToAlert.Value = 900;
                MessageBox.Show(BrilatorStrings.StaticObjectPropertiesPanelStrings.TimeToAlertIsBetween1To900SaveAs);
            }
        }
        #endregion
        #region 析构函数
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.numUpDnTimeToAlert = new System.Windows.Forms.NumericUpDown();
            this.lblTimeToAlert1 = new System.Windows.Forms.Label();
            this.lblTimeToAlert3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnTimeToAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // numUpDnTimeToAlert
            // 
            this.numUpDnTimeToAlert.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.numUpDnTimeToAlert.ForeColor = System.Drawing.Color.Black;
            this.numUpDnTimeToAlert.Location = new System.Drawing.Point(532, 63);
            this.numUpDnTimeToAlert.Maximum = new decimal(new int[] {
            901,
            0,
            0,
            0});
            this.numUpDnTimeToAlert.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDnTimeToAlert.Name = "numUpDnTimeToAlert";
            this.numUpDnTimeToAlert.Size = new System.Drawing.Size(50, 21);
            this.numUpDnTimeToAlert.TabIndex = 67;
            this.numUpDnTimeToAlert.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUpDnTimeToAlert.Visible = false;
            this.numUpDnTimeToAlert.ValueChanged += new System.EventHandler(this.numUpDnTimeToAlert_ValueChanged);
            // 
            // lblTimeToAlert1
            // 
            this.lblTimeToAlert1.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeToAlert1.ForeColor = System.Drawing.Color.Black;
            this.lblTimeToAlert1.Location = new System.Drawing.Point(513, 13);
            this.lblTimeToAlert1.Name = "lblTimeToAlert1";
            this.lblTimeToAlert1.Size = new System.Drawing.Size(142, 29);
            this.lblTimeToAlert1.TabIndex = 66;
            this.lblTimeToAlert1.Text = "遗留时间：";
            this.lblTimeToAlert1.Visible = false;
            // 
            // lblTimeToAlert3
            // 
            this.lblTimeToAlert3.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeToAlert3.ForeColor = System.Drawing.Color.Black;
            this.lblTimeToAlert3.Location = new System.Drawing.Point(607, 65);
            this.lblTimeToAlert3.Name = "lblTimeToAlert3";
            this.lblTimeToAlert3.Size = new System.Drawing.Size(48, 16);
            this.lblTimeToAlert3.TabIndex = 68;
            this.lblTimeToAlert3.Text = "秒";
            this.lblTimeToAlert3.Visible = false;
            // 
            // ObjectAbandonProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numUpDnTimeToAlert);
            this.Controls.Add(this.lblTimeToAlert1);
            this.Controls.Add(this.lblTimeToAlert3);
            this.Name = "ObjectAbandonProperties";
            this.Controls.SetChildIndex(this.lbl_AlarmTypeName, 0);
            this.Controls.SetChildIndex(this.lblObjectDensity, 0);
            this.Controls.SetChildIndex(this.objTrackBar, 0);
            this.Controls.SetChildIndex(this.lblObjHigh, 0);
            this.Controls.SetChildIndex(this.trkBrSensitivity, 0);
            this.Controls.SetChildIndex(this.lblObjLow, 0);
            this.Controls.SetChildIndex(this.trackBarCur, 0);
            this.Controls.SetChildIndex(this.lblSensitivity, 0);
            this.Controls.SetChildIndex(this.lblObjMedium, 0);
            this.Controls.SetChildIndex(this.lblTrackSensitivity, 0);
            this.Controls.SetChildIndex(this.lblTrackHigh, 0);
            this.Controls.SetChildIndex(this.lblSensitivityLow, 0);
            this.Controls.SetChildIndex(this.lblTrackLow, 0);
            this.Controls.SetChildIndex(this.lblTrackMedium, 0);
            this.Controls.SetChildIndex(this.lblSensitivityHigh, 0);
            this.Controls.SetChildIndex(this.lblSensitivityMedium, 0);
            this.Controls.SetChildIndex(this.lblTimeToAlert3, 0);
            this.Controls.SetChildIndex(this.lblTimeToAlert1, 0);
            this.Controls.SetChildIndex(this.numUpDnTimeToAlert, 0);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnTimeToAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
