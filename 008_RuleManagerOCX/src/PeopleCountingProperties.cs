/*
 * Adds an in/out direction choice to the shared uc_AlarmProperties panel, using two radio buttons
 * in a bordered panel docked to the right. The constructor builds the controls and then localizes
 * the direction caption and both buttons. SetAlgorithmParam maps the rule's nDirection onto the
 * radio pair before handing the rule to the base panel, and GetDirectionParam maps the selection
 * back to a number. GetAlgorithmParam only forwards to the base.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    [ComVisible(false)]
    class PeopleCountingProperties : uc_AlarmProperties
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdBtnIn;
        private System.Windows.Forms.Label lbl_Direction;
        private System.Windows.Forms.RadioButton rdBtnOut;

        /// <summary>
        /// InitializeComponent creates the mode group and its four radio buttons hidden, with the
        /// first mode checked.
        /// </summary>
        private GroupBox groupBox1;
        private RadioButton rdb_Mode4;
        private RadioButton rdb_Mode3;
        private RadioButton rdb_Mode2;
        private RadioButton rdb_Mode1;
        private Panel panel4;
        #region 构造函数和析构函数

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdBtnOut = new System.Windows.Forms.RadioButton();
            this.rdBtnIn = new System.Windows.Forms.RadioButton();
            this.lbl_Direction = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdb_Mode4 = new System.Windows.Forms.RadioButton();
            this.rdb_Mode3 = new System.Windows.Forms.RadioButton();
            this.rdb_Mode2 = new System.Windows.Forms.RadioButton();
            this.rdb_Mode1 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(178, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 211);
            this.panel1.TabIndex = 38;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.rdBtnOut);
            this.panel2.Controls.Add(this.rdBtnIn);
            this.panel2.Controls.Add(this.lbl_Direction);
            this.panel2.Location = new System.Drawing.Point(26, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(147, 115);
            this.panel2.TabIndex = 39;
            // 
            // rdBtnOut
            // 
            this.rdBtnOut.AutoSize = true;
            this.rdBtnOut.Location = new System.Drawing.Point(55, 72);
            this.rdBtnOut.Name = "rdBtnOut";
            this.rdBtnOut.Size = new System.Drawing.Size(47, 16);
            this.rdBtnOut.TabIndex = 2;
            this.rdBtnOut.Text = "出口";
            this.rdBtnOut.UseVisualStyleBackColor = true;
            // 
            // rdBtnIn
            // 
            this.rdBtnIn.AutoSize = true;
            this.rdBtnIn.Checked = true;
            this.rdBtnIn.Location = new System.Drawing.Point(55, 46);
            this.rdBtnIn.Name = "rdBtnIn";
            this.rdBtnIn.Size = new System.Drawing.Size(47, 16);
            this.rdBtnIn.TabIndex = 1;
            this.rdBtnIn.TabStop = true;
            this.rdBtnIn.Text = "入口";
            this.rdBtnIn.UseVisualStyleBackColor = true;
            // 
            // lbl_Direction
            // 
            this.lbl_Direction.AutoSize = true;
            this.lbl_Direction.Location = new System.Drawing.Point(14, 14);
            this.lbl_Direction.Name = "lbl_Direction";
            this.lbl_Direction.Size = new System.Drawing.Size(71, 12);
            this.lbl_Direction.TabIndex = 0;
            this.lbl_Direction.Text = "出入口方向:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdb_Mode4);
            this.groupBox1.Controls.Add(this.rdb_Mode3);
            this.groupBox1.Controls.Add(this.rdb_Mode2);
            this.groupBox1.Controls.Add(this.rdb_Mode1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(263, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(249, 211);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模式类型";
            this.groupBox1.Visible = false;
            // 
            // rdb_Mode4
            // 
            this.rdb_Mode4.AutoSize = true;
            this.rdb_Mode4.Location = new System.Drawing.Point(74, 121);
            this.rdb_Mode4.Name = "rdb_Mode4";
            this.rdb_Mode4.Size = new System.Drawing.Size(59, 16);
            this.rdb_Mode4.TabIndex = 3;
            this.rdb_Mode4.Text = "模式四";
            this.rdb_Mode4.UseVisualStyleBackColor = true;
            // 
            // rdb_Mode3
            // 
            this.rdb_Mode3.AutoSize = true;
            this.rdb_Mode3.Location = new System.Drawing.Point(74, 90);
            this.rdb_Mode3.Name = "rdb_Mode3";
            this.rdb_Mode3.Size = new System.Drawing.Size(59, 16);
            this.rdb_Mode3.TabIndex = 2;
            this.rdb_Mode3.Text = "模式三";
            this.rdb_Mode3.UseVisualStyleBackColor = true;
            // 
            // rdb_Mode2
            // 
            this.rdb_Mode2.AutoSize = true;
            this.rdb_Mode2.Location = new System.Drawing.Point(74, 60);
            this.rdb_Mode2.Name = "rdb_Mode2";
            this.rdb_Mode2.Size = new System.Drawing.Size(59, 16);
            this.rdb_Mode2.TabIndex = 1;
            this.rdb_Mode2.Text = "模式二";
            this.rdb_Mode2.UseVisualStyleBackColor = true;
            // 
            // rdb_Mode1
            // 
            this.rdb_Mode1.AutoSize = true;
            this.rdb_Mode1.Checked = true;
            this.rdb_Mode1.Location = new System.Drawing.Point(74, 31);
            this.rdb_Mode1.Name = "rdb_Mode1";
            this.rdb_Mode1.Size = new System.Drawing.Size(59, 16);
            this.rdb_Mode1.TabIndex = 0;
            this.rdb_Mode1.TabStop = true;
            this.rdb_Mode1.Text = "模式一";
            this.rdb_Mode1.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(178, 183);
            this.panel4.TabIndex = 40;
            // 
            // PeopleCountingProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "PeopleCountingProperties";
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
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public PeopleCountingProperties()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates the label and buttons it relabels.
            initLanguage();        
        }

        private void initLanguage()
        {
            lbl_Direction.Text = BrilatorStrings.CrowdDensityPropertiesString.Direction;
            rdBtnIn.Text = BrilatorStrings.CrowdDensityPropertiesString.InDirection;
            rdBtnOut.Text = BrilatorStrings.CrowdDensityPropertiesString.OutDirection;
        }
        #endregion

        #region 界面相关的成员-初始化函数、响应函数

        public override void SetAlarmTypeName(string AlarmName, BRILATOR_EVENT_TYPE Brilator_type)
        {
            base.SetAlarmTypeName(AlarmName, Brilator_type);
            // Comes after the base call, so SetPeopleVisible(false) is applied on top of whatever
            // the base set up for this alarm type.
            base.SetPeopleVisible(false);
        }
        public override void SetAlgorithmParam(BRILATOR_RULE H_Rule)
        {
            // Only 1 selects the exit button; any other value, such as 0 or -1, selects the
            // entrance.
            if (H_Rule.nDirection == 1)
            {
                rdBtnOut.Checked = true;
            }
            else
            {
                rdBtnIn.Checked = true;
            }
            base.SetAlgorithmParam(H_Rule);
        }
        public override BRILATOR_ALGORITHMPARAM GetAlgorithmParam()
        {          
            return (base.GetAlgorithmParam());
        }
        #endregion

        public short GetDirectionParam()
        {
            // Exit gives 1 and entrance gives -1, so a rule loaded with nDirection 0 shows
            // entrance and reads back as -1, not 0.
            if (rdBtnOut.Checked)
            {
                return 1;
            }
            else
            {
                return -1;
            }        
        }
    }
}
