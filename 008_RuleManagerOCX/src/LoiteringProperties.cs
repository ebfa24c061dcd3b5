/*
 * Alarm property panel for loitering rules that adds one setting to the base panel: a seconds
 * spinner limited to 1..300 and starting at 5. The constructor builds the controls and then
 * localizes their labels. SetAlgorithmParam loads a rule's time threshold into the spinner and
 * then passes the rule to the base class; GetTimeThreshold reads the value back.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HWDefinitions;

namespace RuleManagerOCX
{
    [ComVisible(false)]
    internal class LoiteringProperties : uc_AlarmProperties
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblTimeToAlert;
        private System.Windows.Forms.Label lblTimeToAlert3;
        private System.Windows.Forms.NumericUpDown numUpDnTimeToAlert;

        #region 组件产生的代码
        /// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTimeToAlert = new System.Windows.Forms.Label();
            this.lblTimeToAlert3 = new System.Windows.Forms.Label();
            this.numUpDnTimeToAlert = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnTimeToAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTimeToAlert
            // 
            this.lblTimeToAlert.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeToAlert.ForeColor = System.Drawing.Color.Black;
            this.lblTimeToAlert.Location = new System.Drawing.Point(513, 14);
            this.lblTimeToAlert.Name = "lblTimeToAlert";
            this.lblTimeToAlert.Size = new System.Drawing.Size(148, 39);
            this.lblTimeToAlert.TabIndex = 43;
            this.lblTimeToAlert.Text = "徘徊时间:";
            // 
            // lblTimeToAlert3
            // 
            this.lblTimeToAlert3.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeToAlert3.ForeColor = System.Drawing.Color.Black;
            this.lblTimeToAlert3.Location = new System.Drawing.Point(613, 63);
            this.lblTimeToAlert3.Name = "lblTimeToAlert3";
            this.lblTimeToAlert3.Size = new System.Drawing.Size(48, 16);
            this.lblTimeToAlert3.TabIndex = 42;
            this.lblTimeToAlert3.Text = "秒";
            // 
            // numUpDnTimeToAlert
            // 
            this.numUpDnTimeToAlert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.numUpDnTimeToAlert.ForeColor = System.Drawing.Color.Black;
            this.numUpDnTimeToAlert.Location = new System.Drawing.Point(540, 61);
            this.numUpDnTimeToAlert.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numUpDnTimeToAlert.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDnTimeToAlert.Name = "numUpDnTimeToAlert";
            this.numUpDnTimeToAlert.Size = new System.Drawing.Size(48, 21);
            this.numUpDnTimeToAlert.TabIndex = 41;
            this.numUpDnTimeToAlert.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // LoiteringProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTimeToAlert);
            this.Controls.Add(this.lblTimeToAlert3);
            this.Controls.Add(this.numUpDnTimeToAlert);
            this.Name = "LoiteringProperties";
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
            this.Controls.SetChildIndex(this.numUpDnTimeToAlert, 0);
            this.Controls.SetChildIndex(this.lblTimeToAlert3, 0);
            this.Controls.SetChildIndex(this.lblTimeToAlert, 0);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnTimeToAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public LoiteringProperties()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates the labels this method assigns
            // text to.
            initLanguage();
        }

        private void initLanguage()
        {
            this.lblTimeToAlert.Text = HanvonStrings.LoiteringPropertiesPanelStrings.TimeToAlert;
            this.lblTimeToAlert3.Text = HanvonStrings.LoiteringPropertiesPanelStrings.seconds;
        }

        #region override方法
        public override void SetAlarmTypeName( string AlarmName,  HANVON_EVENT_TYPE Hanvon_type )
        {
            base.SetAlarmTypeName( AlarmName, Hanvon_type );
        }

        public override void SetAlgorithmParam(HANVON_RULE H_Rule)
        {
            // Out-of-range values are skipped because NumericUpDown throws when Value falls
            // outside Minimum..Maximum; e.g. a threshold of 500 leaves the spinner at its previous
            // value, which is 5 on a fresh panel.
            if (H_Rule.nTimeThreshold >= numUpDnTimeToAlert.Minimum && H_Rule.nTimeThreshold <= numUpDnTimeToAlert.Maximum)
            {
                numUpDnTimeToAlert.Value = H_Rule.nTimeThreshold;
            }
            base.SetAlgorithmParam(H_Rule);
        }

        public override HANVON_ALGORITHMPARAM GetAlgorithmParam()
        {
            return base.GetAlgorithmParam();
        }
        #endregion

        #region 方法
        /// <summary>
        /// The cast cannot overflow, since the spinner only holds values from 1 to 300.
        /// </summary>
        public UInt16 GetTimeThreshold()
        {
            return (UInt16)numUpDnTimeToAlert.Value;
        }
        #endregion
    }
}
