/*
 * Alarm property panel for path detection rules that adds a group of three radio buttons for A to
 * B, B to A, or both directions, with both checked by default. The constructor builds the controls
 * and then localizes their text. SetAlgorithmParam checks the button that matches the rule's
 * ObjectPath before passing the rule to the base class, and GetObjectPath maps the checked button
 * back to a HANVON_PATHAB value. Because the buttons share one GroupBox, checking one clears the
 * others, so only one direction is selected at a time.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HWDefinitions;

namespace RuleManagerOCX
{
    [ComVisible(false)]
    internal class PathDetectionProperties : uc_AlarmProperties
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.RadioButton rdBtnBoth;
        private System.Windows.Forms.RadioButton rdBtnFromBToA;
        private System.Windows.Forms.RadioButton rdBtnFromAToB;
        private System.Windows.Forms.GroupBox gbx_path;

        public PathDetectionProperties()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the buttons and group box it relabels already
            // exist.
            initLanguage();
        }

        private void initLanguage()
        {
            this.rdBtnBoth.Text = HanvonStrings.PathDetectionPropertiesPanelStrings.Both;
            this.rdBtnFromBToA.Text = HanvonStrings.PathDetectionPropertiesPanelStrings.FromBToA;
            this.rdBtnFromAToB.Text = HanvonStrings.PathDetectionPropertiesPanelStrings.FromAToB;
            this.gbx_path.Text = HanvonStrings.PathDetectionPropertiesPanelStrings.ForbiddenDirections;
        }

        #region override方法
        public override void SetAlarmTypeName( string AlarmName,  HANVON_EVENT_TYPE Hanvon_type )
        {
            base.SetAlarmTypeName( AlarmName, Hanvon_type );
        }

        public override void SetAlgorithmParam(HANVON_RULE H_Rule)
        {
            switch (H_Rule.ObjectPath)
            {
                case HANVON_PATHAB.DIRECTION_ATOB:
                    rdBtnFromAToB.Checked = true;
                    break;
                case HANVON_PATHAB.DIRECTION_BTOA:
                    rdBtnFromBToA.Checked = true;
                    break;
                case HANVON_PATHAB.DIRECTION_BOTHAB:
                    rdBtnBoth.Checked = true;
                    break;
                // Any value other than the three listed cases, such as DIRECTION_NONE, is shown as
                // both directions, so GetObjectPath then returns DIRECTION_BOTHAB.
                default:
                    rdBtnBoth.Checked = true;
                    break;
            }

            base.SetAlgorithmParam(H_Rule);
        }

        public override HANVON_ALGORITHMPARAM GetAlgorithmParam()
        {
            return base.GetAlgorithmParam();
        }
        #endregion

        public HANVON_PATHAB GetObjectPath()
        {
            // DIRECTION_NONE is returned only when no button is checked, which the designer's
            // default on rdBtnBoth and the fallback in SetAlgorithmParam both avoid.
            if (rdBtnFromAToB.Checked)
                return HANVON_PATHAB.DIRECTION_ATOB;
            else if (rdBtnFromBToA.Checked)
                return HANVON_PATHAB.DIRECTION_BTOA;
            else if (rdBtnBoth.Checked)
                return HANVON_PATHAB.DIRECTION_BOTHAB;
            else
                return HANVON_PATHAB.DIRECTION_NONE;
        }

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
            this.rdBtnBoth = new System.Windows.Forms.RadioButton();
            this.rdBtnFromBToA = new System.Windows.Forms.RadioButton();
            this.rdBtnFromAToB = new System.Windows.Forms.RadioButton();
            this.gbx_path = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).BeginInit();
            this.gbx_path.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdBtnBoth
            // 
            this.rdBtnBoth.BackColor = System.Drawing.Color.Transparent;
            this.rdBtnBoth.Checked = true;
            this.rdBtnBoth.ForeColor = System.Drawing.Color.Black;
            this.rdBtnBoth.Location = new System.Drawing.Point(21, 108);
            this.rdBtnBoth.Name = "rdBtnBoth";
            this.rdBtnBoth.Size = new System.Drawing.Size(106, 24);
            this.rdBtnBoth.TabIndex = 40;
            this.rdBtnBoth.TabStop = true;
            this.rdBtnBoth.Text = "双向";
            this.rdBtnBoth.UseVisualStyleBackColor = false;
            // 
            // rdBtnFromBToA
            // 
            this.rdBtnFromBToA.BackColor = System.Drawing.Color.Transparent;
            this.rdBtnFromBToA.ForeColor = System.Drawing.Color.Black;
            this.rdBtnFromBToA.Location = new System.Drawing.Point(21, 75);
            this.rdBtnFromBToA.Name = "rdBtnFromBToA";
            this.rdBtnFromBToA.Size = new System.Drawing.Size(106, 27);
            this.rdBtnFromBToA.TabIndex = 39;
            this.rdBtnFromBToA.Text = "从 B 到 A";
            this.rdBtnFromBToA.UseVisualStyleBackColor = false;
            // 
            // rdBtnFromAToB
            // 
            this.rdBtnFromAToB.BackColor = System.Drawing.Color.Transparent;
            this.rdBtnFromAToB.ForeColor = System.Drawing.Color.Black;
            this.rdBtnFromAToB.Location = new System.Drawing.Point(21, 47);
            this.rdBtnFromAToB.Name = "rdBtnFromAToB";
            this.rdBtnFromAToB.Size = new System.Drawing.Size(106, 22);
            this.rdBtnFromAToB.TabIndex = 38;
            this.rdBtnFromAToB.Text = "从 A 到 B";
            this.rdBtnFromAToB.UseVisualStyleBackColor = false;
            // 
            // gbx_path
            // 
            this.gbx_path.Controls.Add(this.rdBtnFromAToB);
            this.gbx_path.Controls.Add(this.rdBtnBoth);
            this.gbx_path.Controls.Add(this.rdBtnFromBToA);
            this.gbx_path.Location = new System.Drawing.Point(526, 16);
            this.gbx_path.Name = "gbx_path";
            this.gbx_path.Size = new System.Drawing.Size(144, 175);
            this.gbx_path.TabIndex = 41;
            this.gbx_path.TabStop = false;
            this.gbx_path.Text = "路径检测方向";
            // 
            // PathDetectionProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbx_path);
            this.Name = "PathDetectionProperties";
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
            this.Controls.SetChildIndex(this.gbx_path, 0);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).EndInit();
            this.gbx_path.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
