/*
 * A WinForms user control that edits a rule's algorithm parameters: three three-position sliders
 * for detection sensitivity, track sensitivity and object density, plus an indoor/outdoor choice
 * and a label for the alarm type. The constructor builds the controls, replaces their captions
 * with localized strings and shows the sliders. SetAlgorithmParam loads a BRILATOR_RULE's grades
 * into the controls through SelectSetGrade, and GetAlgorithmParam reads them back into a new
 * BRILATOR_ALGORITHMPARAM through SelectGetGrade, so these two mappings must stay inverse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// 跟踪布控规则参数编辑窗口
    /// </summary>
    [ComVisible(false)]
    class uc_AlarmProperties : UserControl
    {
        public string NameID = "";    //项目的Name属性
        
        private System.ComponentModel.IContainer components;
        private Label lbl_AlarmTypeText;
        public Label lbl_AlarmTypeName;
        public Label lblSensitivityMedium;
        public Label lblSensitivityHigh;
        public Label lblTrackMedium;
        public Label lblTrackLow;
        public Label lblSensitivityLow;
        public Label lblTrackHigh;
        public Label lblTrackSensitivity;
        public Label lblObjMedium;
        public Label lblSensitivity;
        /// <summary>
        /// Slider for the track sensitivity grade; like the other two sliders, InitializeComponent
        /// gives it the range 0 to 2 with the starting value 1, which stands for the normal grade.
        /// </summary>
        public TrackBar trackBarCur;
        public Label lblObjLow;
        public TrackBar trkBrSensitivity;
        public Label lblObjHigh;
        public TrackBar objTrackBar;
        public Label lblObjectDensity;
        private GroupBox gbx_InOutDoor;
        public RadioButton rbn_OutDoor;
        public RadioButton rbn_InDoor;
        /// <summary>
        /// Set only by SetAlarmTypeName, together with the label text, so the shown name and the
        /// stored event type stay paired.
        /// </summary>
        public BRILATOR_EVENT_TYPE    Brilator_Type;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbl_AlarmTypeText = new System.Windows.Forms.Label();
            this.lbl_AlarmTypeName = new System.Windows.Forms.Label();
            this.lblSensitivityMedium = new System.Windows.Forms.Label();
            this.lblSensitivityHigh = new System.Windows.Forms.Label();
            this.lblTrackMedium = new System.Windows.Forms.Label();
            this.lblTrackLow = new System.Windows.Forms.Label();
            this.lblSensitivityLow = new System.Windows.Forms.Label();
            this.lblTrackHigh = new System.Windows.Forms.Label();
            this.lblTrackSensitivity = new System.Windows.Forms.Label();
            this.lblObjMedium = new System.Windows.Forms.Label();
            this.lblSensitivity = new System.Windows.Forms.Label();
            this.trackBarCur = new System.Windows.Forms.TrackBar();
            this.lblObjLow = new System.Windows.Forms.Label();
            this.trkBrSensitivity = new System.Windows.Forms.TrackBar();
            this.lblObjHigh = new System.Windows.Forms.Label();
            this.objTrackBar = new System.Windows.Forms.TrackBar();
            this.lblObjectDensity = new System.Windows.Forms.Label();
            this.gbx_InOutDoor = new System.Windows.Forms.GroupBox();
            this.rbn_OutDoor = new System.Windows.Forms.RadioButton();
            this.rbn_InDoor = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).BeginInit();
            this.gbx_InOutDoor.SuspendLayout();
            this.SuspendLayout();
            //
            // lbl_AlarmTypeText
            //
            this.lbl_AlarmTypeText.AutoSize = true;
            this.lbl_AlarmTypeText.Location = new System.Drawing.Point(15, 14);
            this.lbl_AlarmTypeText.Name = "lbl_AlarmTypeText";
            this.lbl_AlarmTypeText.Size = new System.Drawing.Size(59, 12);
            this.lbl_AlarmTypeText.TabIndex = 0;
            this.lbl_AlarmTypeText.Text = "报警类型:";
            //
            // lbl_AlarmTypeName
            //
            this.lbl_AlarmTypeName.AutoSize = true;
            this.lbl_AlarmTypeName.Location = new System.Drawing.Point(90, 14);
            this.lbl_AlarmTypeName.Name = "lbl_AlarmTypeName";
            this.lbl_AlarmTypeName.Size = new System.Drawing.Size(0, 12);
            this.lbl_AlarmTypeName.TabIndex = 1;
            //
            // lblSensitivityMedium
            //
            this.lblSensitivityMedium.AutoSize = true;
            this.lblSensitivityMedium.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblSensitivityMedium.ForeColor = System.Drawing.Color.Black;
            this.lblSensitivityMedium.Location = new System.Drawing.Point(405, 48);
            this.lblSensitivityMedium.Name = "lblSensitivityMedium";
            this.lblSensitivityMedium.Size = new System.Drawing.Size(17, 12);
            this.lblSensitivityMedium.TabIndex = 34;
            this.lblSensitivityMedium.Text = "中";
            this.lblSensitivityMedium.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblSensitivityHigh
            //
            this.lblSensitivityHigh.AutoSize = true;
            this.lblSensitivityHigh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblSensitivityHigh.ForeColor = System.Drawing.Color.Black;
            this.lblSensitivityHigh.Location = new System.Drawing.Point(477, 48);
            this.lblSensitivityHigh.Name = "lblSensitivityHigh";
            this.lblSensitivityHigh.Size = new System.Drawing.Size(17, 12);
            this.lblSensitivityHigh.TabIndex = 31;
            this.lblSensitivityHigh.Text = "高";
            this.lblSensitivityHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblTrackMedium
            //
            this.lblTrackMedium.AutoSize = true;
            this.lblTrackMedium.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblTrackMedium.ForeColor = System.Drawing.Color.Black;
            this.lblTrackMedium.Location = new System.Drawing.Point(405, 119);
            this.lblTrackMedium.Name = "lblTrackMedium";
            this.lblTrackMedium.Size = new System.Drawing.Size(17, 12);
            this.lblTrackMedium.TabIndex = 35;
            this.lblTrackMedium.Text = "中";
            this.lblTrackMedium.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblTrackLow
            //
            this.lblTrackLow.AutoSize = true;
            this.lblTrackLow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblTrackLow.ForeColor = System.Drawing.Color.Black;
            this.lblTrackLow.Location = new System.Drawing.Point(344, 119);
            this.lblTrackLow.Name = "lblTrackLow";
            this.lblTrackLow.Size = new System.Drawing.Size(17, 12);
            this.lblTrackLow.TabIndex = 25;
            this.lblTrackLow.Text = "低";
            this.lblTrackLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblSensitivityLow
            //
            this.lblSensitivityLow.AutoSize = true;
            this.lblSensitivityLow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblSensitivityLow.ForeColor = System.Drawing.Color.Black;
            this.lblSensitivityLow.Location = new System.Drawing.Point(344, 48);
            this.lblSensitivityLow.Name = "lblSensitivityLow";
            this.lblSensitivityLow.Size = new System.Drawing.Size(17, 12);
            this.lblSensitivityLow.TabIndex = 26;
            this.lblSensitivityLow.Text = "低";
            this.lblSensitivityLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblTrackHigh
            //
            this.lblTrackHigh.AutoSize = true;
            this.lblTrackHigh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblTrackHigh.ForeColor = System.Drawing.Color.Black;
            this.lblTrackHigh.Location = new System.Drawing.Point(477, 119);
            this.lblTrackHigh.Name = "lblTrackHigh";
            this.lblTrackHigh.Size = new System.Drawing.Size(17, 12);
            this.lblTrackHigh.TabIndex = 32;
            this.lblTrackHigh.Text = "高";
            this.lblTrackHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblTrackSensitivity
            //
            this.lblTrackSensitivity.AutoSize = true;
            this.lblTrackSensitivity.BackColor = System.Drawing.Color.Transparent;
            this.lblTrackSensitivity.ForeColor = System.Drawing.Color.Black;
            this.lblTrackSensitivity.Location = new System.Drawing.Point(183, 109);
            this.lblTrackSensitivity.Name = "lblTrackSensitivity";
            this.lblTrackSensitivity.Size = new System.Drawing.Size(71, 12);
            this.lblTrackSensitivity.TabIndex = 30;
            this.lblTrackSensitivity.Text = "跟踪敏感度:";
            //
            // lblObjMedium
            //
            this.lblObjMedium.AutoSize = true;
            this.lblObjMedium.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblObjMedium.ForeColor = System.Drawing.Color.Black;
            this.lblObjMedium.Location = new System.Drawing.Point(405, 180);
            this.lblObjMedium.Name = "lblObjMedium";
            this.lblObjMedium.Size = new System.Drawing.Size(17, 12);
            this.lblObjMedium.TabIndex = 36;
            this.lblObjMedium.Text = "中";
            this.lblObjMedium.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblSensitivity
            //
            this.lblSensitivity.AutoSize = true;
            this.lblSensitivity.BackColor = System.Drawing.Color.Transparent;
            this.lblSensitivity.ForeColor = System.Drawing.Color.Black;
            this.lblSensitivity.Location = new System.Drawing.Point(183, 45);
            this.lblSensitivity.Name = "lblSensitivity";
            this.lblSensitivity.Size = new System.Drawing.Size(71, 12);
            this.lblSensitivity.TabIndex = 28;
            this.lblSensitivity.Text = "目标敏感度:";
            //
            // trackBarCur
            //
            this.trackBarCur.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.trackBarCur.LargeChange = 1;
            this.trackBarCur.Location = new System.Drawing.Point(334, 94);
            this.trackBarCur.Maximum = 2;
            this.trackBarCur.Name = "trackBarCur";
            this.trackBarCur.Size = new System.Drawing.Size(173, 45);
            this.trackBarCur.TabIndex = 22;
            this.trackBarCur.TickFrequency = 3;
            this.trackBarCur.Value = 1;
            //
            // lblObjLow
            //
            this.lblObjLow.AutoSize = true;
            this.lblObjLow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblObjLow.ForeColor = System.Drawing.Color.Black;
            this.lblObjLow.Location = new System.Drawing.Point(344, 180);
            this.lblObjLow.Name = "lblObjLow";
            this.lblObjLow.Size = new System.Drawing.Size(17, 12);
            this.lblObjLow.TabIndex = 27;
            this.lblObjLow.Text = "低";
            this.lblObjLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // trkBrSensitivity
            //
            this.trkBrSensitivity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.trkBrSensitivity.LargeChange = 1;
            this.trkBrSensitivity.Location = new System.Drawing.Point(334, 25);
            this.trkBrSensitivity.Maximum = 2;
            this.trkBrSensitivity.Name = "trkBrSensitivity";
            this.trkBrSensitivity.Size = new System.Drawing.Size(173, 45);
            this.trkBrSensitivity.TabIndex = 24;
            this.trkBrSensitivity.TickFrequency = 3;
            this.trkBrSensitivity.Value = 1;
            //
            // lblObjHigh
            //
            this.lblObjHigh.AutoSize = true;
            this.lblObjHigh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.lblObjHigh.ForeColor = System.Drawing.Color.Black;
            this.lblObjHigh.Location = new System.Drawing.Point(477, 180);
            this.lblObjHigh.Name = "lblObjHigh";
            this.lblObjHigh.Size = new System.Drawing.Size(17, 12);
            this.lblObjHigh.TabIndex = 33;
            this.lblObjHigh.Text = "高";
            this.lblObjHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // objTrackBar
            //
            this.objTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.objTrackBar.LargeChange = 1;
            this.objTrackBar.Location = new System.Drawing.Point(334, 155);
            this.objTrackBar.Maximum = 2;
            this.objTrackBar.Name = "objTrackBar";
            this.objTrackBar.Size = new System.Drawing.Size(173, 45);
            this.objTrackBar.TabIndex = 23;
            this.objTrackBar.TickFrequency = 3;
            this.objTrackBar.Value = 1;
            //
            // lblObjectDensity
            //
            this.lblObjectDensity.AutoSize = true;
            this.lblObjectDensity.BackColor = System.Drawing.Color.Transparent;
            this.lblObjectDensity.ForeColor = System.Drawing.Color.Black;
            this.lblObjectDensity.Location = new System.Drawing.Point(183, 169);
            this.lblObjectDensity.Name = "lblObjectDensity";
            this.lblObjectDensity.Size = new System.Drawing.Size(71, 12);
            this.lblObjectDensity.TabIndex = 29;
            this.lblObjectDensity.Text = "目标密集度:";
            //
            // gbx_InOutDoor
            //
            this.gbx_InOutDoor.Controls.Add(this.rbn_OutDoor);
            this.gbx_InOutDoor.Controls.Add(this.rbn_InDoor);
            this.gbx_InOutDoor.Location = new System.Drawing.Point(17, 85);
            this.gbx_InOutDoor.Name = "gbx_InOutDoor";
            this.gbx_InOutDoor.Size = new System.Drawing.Size(110, 100);
            this.gbx_InOutDoor.TabIndex = 37;
            this.gbx_InOutDoor.TabStop = false;
            this.gbx_InOutDoor.Text = "检测环境";
            //
            // rbn_OutDoor
            //
            this.rbn_OutDoor.AutoSize = true;
            this.rbn_OutDoor.Checked = true;
            this.rbn_OutDoor.Location = new System.Drawing.Point(24, 61);
            this.rbn_OutDoor.Name = "rbn_OutDoor";
            this.rbn_OutDoor.Size = new System.Drawing.Size(47, 16);
            this.rbn_OutDoor.TabIndex = 1;
            this.rbn_OutDoor.TabStop = true;
            this.rbn_OutDoor.Text = "室外";
            this.rbn_OutDoor.UseVisualStyleBackColor = true;
            //
            // rbn_InDoor
            //
            this.rbn_InDoor.AutoSize = true;
            this.rbn_InDoor.Location = new System.Drawing.Point(24, 26);
            this.rbn_InDoor.Name = "rbn_InDoor";
            this.rbn_InDoor.Size = new System.Drawing.Size(47, 16);
            this.rbn_InDoor.TabIndex = 0;
            this.rbn_InDoor.Text = "室内";
            this.rbn_InDoor.UseVisualStyleBackColor = true;
            //
            // uc_AlarmProperties
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.gbx_InOutDoor);
            this.Controls.Add(this.lblSensitivityMedium);
            this.Controls.Add(this.lblSensitivityHigh);
            this.Controls.Add(this.lblTrackMedium);
            this.Controls.Add(this.lblTrackLow);
            this.Controls.Add(this.lblSensitivityLow);
            this.Controls.Add(this.lblTrackHigh);
            this.Controls.Add(this.lblTrackSensitivity);
            this.Controls.Add(this.lblObjMedium);
            this.Controls.Add(this.lblSensitivity);
            this.Controls.Add(this.trackBarCur);
            this.Controls.Add(this.lblObjLow);
            this.Controls.Add(this.trkBrSensitivity);
            this.Controls.Add(this.lblObjHigh);
            this.Controls.Add(this.objTrackBar);
            this.Controls.Add(this.lblObjectDensity);
            this.Controls.Add(this.lbl_AlarmTypeName);
            this.Controls.Add(this.lbl_AlarmTypeText);
            this.Name = "uc_AlarmProperties";
            this.Size = new System.Drawing.Size(690, 211);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTrackBar)).EndInit();
            this.gbx_InOutDoor.ResumeLayout(false);
            this.gbx_InOutDoor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// uc_AlarmProperties 构造函数 :初始化界面
        /// </summary>
        public uc_AlarmProperties()
        {
            // InitializeComponent must run first, because initLanguage writes to the labels it
            // creates and would hit null references otherwise.
            InitializeComponent();
            initLanguage();
            SetPeopleVisible(true);
        }
        /// <summary>
        /// 初始化页面语言
        /// </summary>
        private void initLanguage()
        {
            // Overwrites the designer's captions with localized strings; lbl_AlarmTypeName is left
            // out because SetAlarmTypeName fills it.
            lbl_AlarmTypeText.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Alarm;
            lblSensitivityMedium.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Medium;
            lblSensitivityHigh.Text = BrilatorStrings.AlarmPropertiesPanelStrings.High;
            lblTrackMedium.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Medium;
            lblTrackLow.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Low;
            lblSensitivityLow.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Low;
            lblTrackHigh.Text = BrilatorStrings.AlarmPropertiesPanelStrings.High;
            lblTrackSensitivity.Text = BrilatorStrings.AlarmPropertiesPanelStrings.TrackSensity;
            lblObjMedium.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Medium;
            lblSensitivity.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Sensitivity;
            lblObjLow.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Low;
            lblObjHigh.Text = BrilatorStrings.AlarmPropertiesPanelStrings.High;
            lblObjectDensity.Text = BrilatorStrings.AlarmPropertiesPanelStrings.ObjectSensitivity;
            gbx_InOutDoor.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Environment;
            rbn_OutDoor.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Outdoor;
            rbn_InDoor.Text = BrilatorStrings.AlarmPropertiesPanelStrings.Indoor;
        }
        /// <summary>
        /// 设置报警类型
        /// </summary>
        /// <param name="AlarmName">报警类型名称</param>
        /// <param name="Brilator_type">规则类型</param>
        public virtual void SetAlarmTypeName(string AlarmName, BRILATOR_EVENT_TYPE Brilator_type)
        {
            lbl_AlarmTypeName.Text = AlarmName;
            Brilator_Type = Brilator_type;
        }
        /// <summary>
        /// 设置控件可见性
        /// </summary>
        /// <param name="isVisible">控件可见性</param>
        public virtual void SetPeopleVisible(bool isVisible)
        {
            // Only the three sliders change visibility; their captions, the low/medium/high labels
            // and the environment group stay shown.
            trkBrSensitivity.Visible = isVisible;
            trackBarCur.Visible = isVisible;
            objTrackBar.Visible = isVisible;
        }
        /// <summary>
        /// 根据HANVON_PARAM_GRADE  设置 滑块设置值
        /// </summary>
        /// <param name="HPGrade"></param>
        /// <returns></returns>
        private int SelectSetGrade(BRILATOR_PARAM_GRADE HPGrade)
        {
            // Maps SMALL to 0, NORMAL to 1 and BIG to 2. Any other value falls back to 1, so the
            // result always lies inside the sliders' 0 to 2 range and assigning it to
            // TrackBar.Value cannot throw.
            switch (HPGrade)
            {
                case BRILATOR_PARAM_GRADE.BRILATOR_GRADE_SMALL:
                    return 0;
                case BRILATOR_PARAM_GRADE.BRILATOR_GRADE_NORMAL:
                    return 1;
                case BRILATOR_PARAM_GRADE.BRILATOR_GRADE_BIG:
                    return 2;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// 设置滑块值
        /// </summary>
        /// <param name="H_Rule">规则处理器规则</param>
        public virtual void SetAlgorithmParam(BRILATOR_RULE H_Rule)
        {
            trkBrSensitivity.Value = SelectSetGrade(H_Rule.AlgorithmParam.eDetectSensGrade);
            trackBarCur.Value = SelectSetGrade(H_Rule.AlgorithmParam.eTrackSensGrade);
            objTrackBar.Value = SelectSetGrade(H_Rule.AlgorithmParam.eDensityensGrade);
            // The environment reuses the grade mapping. NORMAL (1) checks outdoor and BIG (2)
            // checks indoor. An unknown grade also maps to 1 and so selects outdoor. SMALL (0)
            // matches neither branch and leaves the previous selection in place.
            if (SelectSetGrade(H_Rule.AlgorithmParam.eEnvirGrade) == 1)
            {
                // Both radio buttons sit in the same group box, so checking one unchecks the
                // other.
                rbn_OutDoor.Checked = true;
            }
            else if (SelectSetGrade(H_Rule.AlgorithmParam.eEnvirGrade) == 2)
            {
                rbn_InDoor.Checked = true;
            }
        }
        /// <summary>
        /// 获取规则的算法参数
        /// </summary>
        /// <returns></returns>
        public virtual BRILATOR_ALGORITHMPARAM GetAlgorithmParam()
        {
            BRILATOR_ALGORITHMPARAM HalgorithmParam = new BRILATOR_ALGORITHMPARAM();
            HalgorithmParam.eDetectSensGrade = SelectGetGrade(trkBrSensitivity.Value);
            HalgorithmParam.eTrackSensGrade = SelectGetGrade(trackBarCur.Value);
            HalgorithmParam.eDensityensGrade = SelectGetGrade(objTrackBar.Value);
            // Mirrors SetAlgorithmParam: indoor is stored as BIG and outdoor as NORMAL. If neither
            // button is checked, eEnvirGrade keeps whatever value the new object starts with.
            if (rbn_InDoor.Checked)
            {
                HalgorithmParam.eEnvirGrade = SelectGetGrade(2);
            }
            else if (rbn_OutDoor.Checked)
            {
                HalgorithmParam.eEnvirGrade = SelectGetGrade(1);
            }

            return HalgorithmParam;
        }
        /// <summary>
        /// 根据滑块值 获取HANVON_PARAM_GRADE
        /// </summary>
        /// <param name="TrackBarValue">滑块的值</param>
        /// <returns></returns>
        private BRILATOR_PARAM_GRADE SelectGetGrade(int TrackBarValue)
        {
            // Values outside 0 to 2 return the enum's zero value. The sliders' range keeps their
            // values inside 0 to 2, and the environment branch passes only 1 or 2.
            BRILATOR_PARAM_GRADE HPGrade = default(BRILATOR_PARAM_GRADE);
            switch (TrackBarValue)
            {
                case 0:
                    HPGrade = BRILATOR_PARAM_GRADE.BRILATOR_GRADE_SMALL;
                    break;
                case 1:
                    HPGrade = BRILATOR_PARAM_GRADE.BRILATOR_GRADE_NORMAL;
                    break;
                case 2:
                    HPGrade = BRILATOR_PARAM_GRADE.BRILATOR_GRADE_BIG;
                    break;
                default:
                    break;
            }
            return HPGrade;
        }
    }
}
