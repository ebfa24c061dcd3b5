/*
 * Adds a visible time-threshold spinner (in seconds) and two labels to the shared
 * uc_AlarmProperties panel. The constructor builds the controls and then replaces their
 * design-time captions with localized strings. SetAlgorithmParam loads the rule's nTimeThreshold
 * into the spinner before passing the rule to the base panel, and GetTimeThreshold reads the
 * edited value back. GetAlgorithmParam only forwards to the base.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    [ComVisible(false)]
    internal class StaticObjectProperties : uc_AlarmProperties
    {
        #region 绑定控件
        System.Windows.Forms.NumericUpDown numUpDnTimeToAlert;
        System.Windows.Forms.Label lblTimeToAlert1;
        System.Windows.Forms.Label lblTimeToAlert3;
        #endregion
        #region 构造函数和析构函数
        private System.ComponentModel.IContainer components = null;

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
            this.numUpDnTimeToAlert.BackColor = System.Drawing.Color.FromArgb(213,228,242);
            this.numUpDnTimeToAlert.ForeColor = System.Drawing.Color.Black;
            this.numUpDnTimeToAlert.Location = new System.Drawing.Point(532, 64);
            this.numUpDnTimeToAlert.Maximum = new decimal(new int[] {
            900,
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
            this.numUpDnTimeToAlert.TabIndex = 64;
            this.numUpDnTimeToAlert.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblTimeToAlert1
            // 
            this.lblTimeToAlert1.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeToAlert1.ForeColor = System.Drawing.Color.Black;
            this.lblTimeToAlert1.Location = new System.Drawing.Point(513, 14);
            this.lblTimeToAlert1.Name = "lblTimeToAlert1";
            this.lblTimeToAlert1.Size = new System.Drawing.Size(142, 29);
            this.lblTimeToAlert1.TabIndex = 63;
            this.lblTimeToAlert1.Text = "滞留时间：";
            // 
            // lblTimeToAlert3
            // 
            this.lblTimeToAlert3.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeToAlert3.ForeColor = System.Drawing.Color.Black;
            this.lblTimeToAlert3.Location = new System.Drawing.Point(607, 66);
            this.lblTimeToAlert3.Name = "lblTimeToAlert3";
            this.lblTimeToAlert3.Size = new System.Drawing.Size(48, 16);
            this.lblTimeToAlert3.TabIndex = 65;
            this.lblTimeToAlert3.Text = "秒";
            //
            // StaticObjectProperties
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numUpDnTimeToAlert);
            this.Controls.Add(this.lblTimeToAlert1);
            this.Controls.Add(this.lblTimeToAlert3);
            this.Name = "StaticObjectProperties";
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
        public StaticObjectProperties()
        {
            this.InitializeComponent();
            // Depends on the labels that InitializeComponent has just created.
            initLanguage();
        }
        private void initLanguage()
        {
            lblTimeToAlert1.Text = BrilatorStrings.StaticObjectPropertiesPanelStrings.AlertWillBeActive;
            lblTimeToAlert3.Text = BrilatorStrings.StaticObjectPropertiesPanelStrings.seconds;
        }
        #endregion
        #region 界面相关的成员-初始化函数、响应函数
        public override void SetAlarmTypeName(string AlarmName, BRILATOR_EVENT_TYPE Brilator_type)
        {
            base.SetAlarmTypeName(AlarmName, Brilator_type);
        }

        public override void SetAlgorithmParam(BRILATOR_RULE H_Rule)
        {
            // A threshold outside 1–900 leaves the spinner at its previous value, which is 30
            // right after construction; a rule holding 0 or 1000, for example, is skipped here.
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
            // The spinner's range of 1–900 fits in ushort, so the cast cannot overflow.
            return (ushort)(this.numUpDnTimeToAlert.Value);
        }
    }
}
