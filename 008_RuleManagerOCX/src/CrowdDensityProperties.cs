/*
 * Provides the crowd-density page of the rule editor: a head-count spinner and two five-step radio
 * groups, one for the current density level and one for the alert threshold, added to the controls
 * inherited from uc_AlarmProperties. SetAlgorithmParam loads a BRILATOR_RULE into these controls,
 * mapping codes 0 to 4 onto the buttons, then passes the rule to the base class. GetNowCrowdNum,
 * GetHopeParam and GetAlarmParam read the selections back as the same codes.
 */
namespace RuleManagerOCX
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ComVisible(false)]
    internal class CrowdDensityProperties : uc_AlarmProperties
    {
        private IContainer components;
        private NumericUpDown numNowCrowdNum;
        private Panel panel1;
        private Panel panel2;
        private RadioButton rbn_AlarmHigh;
        private RadioButton rbn_AlarmLow;
        private RadioButton rbn_AlarmMiddle;
        private RadioButton rbn_AlarmVHigh;
        private RadioButton rbn_AlarmVLow;
        private RadioButton rbn_high;
        private RadioButton rbn_Low;
        private RadioButton rbn_middle;
        private RadioButton rbn_VHigh;
        private RadioButton rbn_VLow;
        public Button btn_Parmer;
        private Label lbl_NowCrowNum;
        private GroupBox gb_AlarmDensity;
        private GroupBox gb_HopeDensity;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls while layout and the inherited track bars' initialization are
        /// suspended, then resumes them in the same nesting. The very-low button in each group
        /// starts checked, so the getters return 0 before any rule is loaded. Each SetChildIndex(…,
        /// 0) brings its control to the front, so the last call, for numNowCrowdNum, leaves it on
        /// top.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.gb_AlarmDensity = new GroupBox();
            this.rbn_AlarmVHigh = new RadioButton();
            this.rbn_AlarmHigh = new RadioButton();
            this.rbn_AlarmMiddle = new RadioButton();
            this.rbn_AlarmLow = new RadioButton();
            this.rbn_AlarmVLow = new RadioButton();
            this.gb_HopeDensity = new GroupBox();
            this.rbn_VHigh = new RadioButton();
            this.rbn_high = new RadioButton();
            this.rbn_middle = new RadioButton();
            this.rbn_Low = new RadioButton();
            this.rbn_VLow = new RadioButton();
            this.btn_Parmer = new Button();
            this.lbl_NowCrowNum = new Label();
            this.numNowCrowdNum = new NumericUpDown();
            this.trackBarCur.BeginInit();
            this.trkBrSensitivity.BeginInit();
            this.objTrackBar.BeginInit();
            this.panel2.SuspendLayout();
            this.gb_AlarmDensity.SuspendLayout();
            this.gb_HopeDensity.SuspendLayout();
            this.numNowCrowdNum.BeginInit();
            base.SuspendLayout();
            this.panel1.Location = new Point(9, 0x51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x7e, 110);
            this.panel1.TabIndex = 0x26;
            this.panel2.Controls.Add(this.gb_AlarmDensity);
            this.panel2.Controls.Add(this.gb_HopeDensity);
            this.panel2.Location = new Point(0xaf, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x156, 0xc2);
            this.panel2.TabIndex = 0x27;
            this.gb_AlarmDensity.Controls.Add(this.rbn_AlarmVHigh);
            this.gb_AlarmDensity.Controls.Add(this.rbn_AlarmHigh);
            this.gb_AlarmDensity.Controls.Add(this.rbn_AlarmMiddle);
            this.gb_AlarmDensity.Controls.Add(this.rbn_AlarmLow);
            this.gb_AlarmDensity.Controls.Add(this.rbn_AlarmVLow);
            this.gb_AlarmDensity.Location = new Point(0xbc, 3);
            this.gb_AlarmDensity.Name = "gb_AlarmDensity";
            this.gb_AlarmDensity.Size = new Size(130, 0xa6);
            this.gb_AlarmDensity.TabIndex = 1;
            this.gb_AlarmDensity.TabStop = false;
            this.gb_AlarmDensity.Text = "预警密度等级";
            this.rbn_AlarmVHigh.AutoSize = true;
            this.rbn_AlarmVHigh.Location = new Point(0x24, 0x7b);
            this.rbn_AlarmVHigh.Name = "rbn_AlarmVHigh";
            this.rbn_AlarmVHigh.Size = new Size(0x3b, 0x10);
            this.rbn_AlarmVHigh.TabIndex = 9;
            this.rbn_AlarmVHigh.Text = "非常高";
            this.rbn_AlarmVHigh.UseVisualStyleBackColor = true;
            this.rbn_AlarmHigh.AutoSize = true;
            this.rbn_AlarmHigh.Location = new Point(0x24, 100);
            this.rbn_AlarmHigh.Name = "rbn_AlarmHigh";
            this.rbn_AlarmHigh.Size = new Size(0x23, 0x10);
            this.rbn_AlarmHigh.TabIndex = 8;
            this.rbn_AlarmHigh.Text = "高";
            this.rbn_AlarmHigh.UseVisualStyleBackColor = true;
            this.rbn_AlarmMiddle.AutoSize = true;
            this.rbn_AlarmMiddle.Location = new Point(0x24, 0x4c);
            this.rbn_AlarmMiddle.Name = "rbn_AlarmMiddle";
            this.rbn_AlarmMiddle.Size = new Size(0x23, 0x10);
            this.rbn_AlarmMiddle.TabIndex = 7;
            this.rbn_AlarmMiddle.Text = "中";
            this.rbn_AlarmMiddle.UseVisualStyleBackColor = true;
            this.rbn_AlarmLow.AutoSize = true;
            this.rbn_AlarmLow.Location = new Point(0x24, 0x34);
            this.rbn_AlarmLow.Name = "rbn_AlarmLow";
            this.rbn_AlarmLow.Size = new Size(0x23, 0x10);
            this.rbn_AlarmLow.TabIndex = 6;
            this.rbn_AlarmLow.Text = "低";
            this.rbn_AlarmLow.UseVisualStyleBackColor = true;
            this.rbn_AlarmVLow.AutoSize = true;
            this.rbn_AlarmVLow.Checked = true;
            this.rbn_AlarmVLow.Location = new Point(0x24, 0x1c);
            this.rbn_AlarmVLow.Name = "rbn_AlarmVLow";
            this.rbn_AlarmVLow.Size = new Size(0x3b, 0x10);
            this.rbn_AlarmVLow.TabIndex = 5;
            this.rbn_AlarmVLow.TabStop = true;
            this.rbn_AlarmVLow.Text = "非常低";
            this.rbn_AlarmVLow.UseVisualStyleBackColor = true;
            this.gb_HopeDensity.Controls.Add(this.rbn_VHigh);
            this.gb_HopeDensity.Controls.Add(this.rbn_high);
            this.gb_HopeDensity.Controls.Add(this.rbn_middle);
            this.gb_HopeDensity.Controls.Add(this.rbn_Low);
            this.gb_HopeDensity.Controls.Add(this.rbn_VLow);
            this.gb_HopeDensity.Location = new Point(6, 3);
            this.gb_HopeDensity.Name = "gb_HopeDensity";
            this.gb_HopeDensity.Size = new Size(130, 0xa6);
            this.gb_HopeDensity.TabIndex = 0;
            this.gb_HopeDensity.TabStop = false;
            this.gb_HopeDensity.Text = "当前密度等级";
            this.rbn_VHigh.AutoSize = true;
            this.rbn_VHigh.Location = new Point(0x13, 0x7a);
            this.rbn_VHigh.Name = "rbn_VHigh";
            this.rbn_VHigh.Size = new Size(0x3b, 0x10);
            this.rbn_VHigh.TabIndex = 4;
            this.rbn_VHigh.Text = "非常高";
            this.rbn_VHigh.UseVisualStyleBackColor = true;
            this.rbn_high.AutoSize = true;
            this.rbn_high.Location = new Point(0x13, 0x63);
            this.rbn_high.Name = "rbn_high";
            this.rbn_high.Size = new Size(0x23, 0x10);
            this.rbn_high.TabIndex = 3;
            this.rbn_high.Text = "高";
            this.rbn_high.UseVisualStyleBackColor = true;
            this.rbn_middle.AutoSize = true;
            this.rbn_middle.Location = new Point(0x13, 0x4b);
            this.rbn_middle.Name = "rbn_middle";
            this.rbn_middle.Size = new Size(0x23, 0x10);
            this.rbn_middle.TabIndex = 2;
            this.rbn_middle.Text = "中";
            this.rbn_middle.UseVisualStyleBackColor = true;
            this.rbn_Low.AutoSize = true;
            this.rbn_Low.Location = new Point(0x13, 0x33);
            this.rbn_Low.Name = "rbn_Low";
            this.rbn_Low.Size = new Size(0x23, 0x10);
            this.rbn_Low.TabIndex = 1;
            this.rbn_Low.Text = "低";
            this.rbn_Low.UseVisualStyleBackColor = true;
            this.rbn_VLow.AutoSize = true;
            this.rbn_VLow.Checked = true;
            this.rbn_VLow.Location = new Point(0x13, 0x1b);
            this.rbn_VLow.Name = "rbn_VLow";
            this.rbn_VLow.Size = new Size(0x3b, 0x10);
            this.rbn_VLow.TabIndex = 0;
            this.rbn_VLow.TabStop = true;
            this.rbn_VLow.Text = "非常低";
            this.rbn_VLow.UseVisualStyleBackColor = true;
            this.btn_Parmer.Location = new Point(0x228, 0x6c);
            this.btn_Parmer.Name = "btn_Parmer";
            this.btn_Parmer.Size = new Size(0x61, 0x17);
            this.btn_Parmer.TabIndex = 42;
            this.btn_Parmer.Text = "获取参数";
            this.btn_Parmer.UseVisualStyleBackColor = true;
            this.lbl_NowCrowNum.AutoSize = true;
            this.lbl_NowCrowNum.Location = new Point(0x222, 14);
            this.lbl_NowCrowNum.Name = "lbl_NowCrowNum";
            this.lbl_NowCrowNum.Size = new Size(0x3b, 12);
            this.lbl_NowCrowNum.TabIndex = 0x2b;
            this.lbl_NowCrowNum.Text = "当前人数:";
            this.numNowCrowdNum.BackColor = SystemColors.ActiveBorder;
            this.numNowCrowdNum.ForeColor = Color.Black;
            this.numNowCrowdNum.Location = new Point(0x224, 0x25);
            this.numNowCrowdNum.Maximum = new decimal(new int[] { 0x3e8, 0, 0, 0 });
            this.numNowCrowdNum.Name = "numNowCrowdNum";
            this.numNowCrowdNum.Size = new Size(0x32, 0x15);
            this.numNowCrowdNum.TabIndex = 0x41;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.numNowCrowdNum);
            base.Controls.Add(this.lbl_NowCrowNum);
            base.Controls.Add(this.btn_Parmer);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "CrowdDensityProperties";
            base.Controls.SetChildIndex(this.lbl_AlarmTypeName, 0);
            base.Controls.SetChildIndex(this.lblObjectDensity, 0);
            base.Controls.SetChildIndex(this.objTrackBar, 0);
            base.Controls.SetChildIndex(this.lblObjHigh, 0);
            base.Controls.SetChildIndex(this.trkBrSensitivity, 0);
            base.Controls.SetChildIndex(this.lblObjLow, 0);
            base.Controls.SetChildIndex(this.trackBarCur, 0);
            base.Controls.SetChildIndex(this.lblSensitivity, 0);
            base.Controls.SetChildIndex(this.lblObjMedium, 0);
            base.Controls.SetChildIndex(this.lblTrackSensitivity, 0);
            base.Controls.SetChildIndex(this.lblTrackHigh, 0);
            base.Controls.SetChildIndex(this.lblSensitivityLow, 0);
            base.Controls.SetChildIndex(this.lblTrackLow, 0);
            base.Controls.SetChildIndex(this.lblTrackMedium, 0);
            base.Controls.SetChildIndex(this.lblSensitivityHigh, 0);
            base.Controls.SetChildIndex(this.lblSensitivityMedium, 0);
            base.Controls.SetChildIndex(this.panel1, 0);
            base.Controls.SetChildIndex(this.panel2, 0);
            base.Controls.SetChildIndex(this.btn_Parmer, 0);
            base.Controls.SetChildIndex(this.lbl_NowCrowNum, 0);
            base.Controls.SetChildIndex(this.numNowCrowdNum, 0);
            this.trackBarCur.EndInit();
            this.trkBrSensitivity.EndInit();
            this.objTrackBar.EndInit();
            this.panel2.ResumeLayout(false);
            this.gb_AlarmDensity.ResumeLayout(false);
            this.gb_AlarmDensity.PerformLayout();
            this.gb_HopeDensity.ResumeLayout(false);
            this.gb_HopeDensity.PerformLayout();
            this.numNowCrowdNum.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// initLanguage has to run after InitializeComponent because it writes into the controls
        /// that method creates, replacing the designer captions with localized strings.
        /// </summary>
        public CrowdDensityProperties()
        {
            this.InitializeComponent();
            this.initLanguage();
        }

        private void initLanguage()
        {
            this.gb_AlarmDensity.Text = BrilatorStrings.CrowdDensityPropertiesString.AlarmDensityRank;
            this.gb_HopeDensity.Text = BrilatorStrings.CrowdDensityPropertiesString.CurrentDensityRank;
            this.rbn_AlarmVHigh.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelHigher;
            this.rbn_AlarmHigh.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelHigh;
            this.rbn_AlarmMiddle.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelNormal;
            this.rbn_AlarmLow.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelLow;
            this.rbn_AlarmVLow.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelLower;
            this.rbn_VHigh.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelHigher;
            this.rbn_high.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelHigh;
            this.rbn_middle.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelNormal;
            this.rbn_Low.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelLow;
            this.rbn_VLow.Text = BrilatorStrings.CrowdDensityPropertiesString.LevelLower;
            this.btn_Parmer.Text = BrilatorStrings.CrowdDensityPropertiesString.Parameter;
            this.lbl_NowCrowNum.Text = BrilatorStrings.CrowdDensityPropertiesString.CurrentPeopleCounting;
        }

        /// <summary>
        /// The parameter button is enabled only after the base class has applied the alarm name and
        /// type.
        /// </summary>
        public override void SetAlarmTypeName(string AlarmName, BRILATOR_EVENT_TYPE Brilator_type)
        {
            base.SetAlarmTypeName(AlarmName, Brilator_type);
            this.btn_Parmer.Enabled = true;
        }

        public override void SetAlgorithmParam(BRILATOR_RULE H_Rule)
        {
            // NumericUpDown throws ArgumentOutOfRangeException when the assigned value lies
            // outside its range, so the stored head count is clamped to the spinner's range
            // (maximum 1000, 0x3e8) before it is assigned.
            this.numNowCrowdNum.Value = System.Math.Min(this.numNowCrowdNum.Maximum, System.Math.Max(this.numNowCrowdNum.Minimum, H_Rule.nSetHumanNumber));
            // Maps the stored level code onto the current-density group; any code outside 0 to 4
            // falls back to very low, the same as 0. For example, 3 checks rbn_high, and
            // GetHopeParam then returns 3.
            switch (H_Rule.nSetDensityLevel)
            {
                case 0:
                    this.rbn_VLow.Checked = true;
                    break;

                case 1:
                    this.rbn_Low.Checked = true;
                    break;

                case 2:
                    this.rbn_middle.Checked = true;
                    break;

                case 3:
                    this.rbn_high.Checked = true;
                    break;

                case 4:
                    this.rbn_VHigh.Checked = true;
                    break;

                default:
                    this.rbn_VLow.Checked = true;
                    break;
            }
            // Same mapping for the alert threshold. The two groups sit in separate GroupBox
            // containers, so checking a button here does not clear the one chosen above.
            switch (H_Rule.nCrowdAlertThld)
            {
                case 0:
                    this.rbn_AlarmVLow.Checked = true;
                    break;

                case 1:
                    this.rbn_AlarmLow.Checked = true;
                    break;

                case 2:
                    this.rbn_AlarmMiddle.Checked = true;
                    break;

                case 3:
                    this.rbn_AlarmHigh.Checked = true;
                    break;

                case 4:
                    this.rbn_AlarmVHigh.Checked = true;
                    break;

                default:
                    this.rbn_AlarmVLow.Checked = true;
                    break;
            }
            // The inherited controls are loaded from the same rule after this page's own controls.
            base.SetAlgorithmParam(H_Rule);
        }

        /// <summary>
        /// The head count and both density levels are not added to this structure; callers read
        /// them through the getters below.
        /// </summary>
        public override BRILATOR_ALGORITHMPARAM GetAlgorithmParam()
        {
            return base.GetAlgorithmParam();
        }

        /// <summary>
        /// The decimal value is converted to ushort; the spinner's range, 0 to 1000, keeps it
        /// within ushort.
        /// </summary>
        public ushort GetNowCrowdNum()
        {
            return (ushort)this.numNowCrowdNum.Value;
        }

        /// <summary>
        /// Checks from the highest level down and returns the code of the first checked button,
        /// reversing the mapping in SetAlgorithmParam.
        /// </summary>
        public ushort GetAlarmParam()
        {
            if (this.rbn_AlarmVHigh.Checked)
            {
                return 4;
            }
            if (this.rbn_AlarmHigh.Checked)
            {
                return 3;
            }
            if (this.rbn_AlarmMiddle.Checked)
            {
                return 2;
            }
            if (this.rbn_AlarmLow.Checked)
            {
                return 1;
            }
            if (this.rbn_AlarmVLow.Checked)
            {
                return 0;
            }
            // Reached only when no button in the group is checked; it reports very low, matching
            // the fallback used when loading.
            return 0;
        }

        /// <summary>
        /// Same scan over the current-density group, giving the code that SetAlgorithmParam reads
        /// from nSetDensityLevel.
        /// </summary>
        public ushort GetHopeParam()
        {
            if (this.rbn_VHigh.Checked)
            {
                return 4;
            }
            if (this.rbn_high.Checked)
            {
                return 3;
            }
            if (this.rbn_middle.Checked)
            {
                return 2;
            }
            if (this.rbn_Low.Checked)
            {
                return 1;
            }
            if (this.rbn_VLow.Checked)
            {
                return 0;
            }
            return 0;
        }
    }
}
