namespace SuperMap.UI
{
    partial class SymbolRibbonTrailEditorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonResumeDefault = new System.Windows.Forms.ToolStripButton();
            this.m_groupBoxSetThumbnail = new System.Windows.Forms.GroupBox();
            this.mc_pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
            this.mc_buttonClearThumbnail = new System.Windows.Forms.Button();
            this.mc_buttonSetThumbnail = new System.Windows.Forms.Button();
            this.groupBoxBaseSetting = new System.Windows.Forms.GroupBox();
            this.mc_textBoxID = new SuperMap.UI.NumericOnlyTextBox();
            this.mc_textBoxName = new System.Windows.Forms.TextBox();
            this.mc_labelName = new System.Windows.Forms.Label();
            this.mc_labelID = new System.Windows.Forms.Label();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.mc_groupBoxHeadTexture = new System.Windows.Forms.GroupBox();
            this.mc_checkBoxIsNeedHeadTexture = new System.Windows.Forms.CheckBox();
            this.mc_doubleUpDownHeadTextureHeight = new SuperMap.UI.DoubleUpDownControl();
            this.mc_labelHeadTextureHeight = new System.Windows.Forms.Label();
            this.mc_doubleUpDownHeadTextureWidth = new SuperMap.UI.DoubleUpDownControl();
            this.mc_labelHeadTextureWidth = new System.Windows.Forms.Label();
            this.mc_pictureBoxHeadTexture = new System.Windows.Forms.PictureBox();
            this.mc_buttonClearHeadTexture = new System.Windows.Forms.Button();
            this.mc_buttonSetHeadTexture = new System.Windows.Forms.Button();
            this.groupBoxColorSetting = new System.Windows.Forms.GroupBox();
            this.mc_intUpDownColorChangeA = new SuperMap.UI.IntegerUpDownControl();
            this.mc_labelColorChangeA = new System.Windows.Forms.Label();
            this.mc_intUpDownColorChangeB = new SuperMap.UI.IntegerUpDownControl();
            this.mc_labelColorChangeB = new System.Windows.Forms.Label();
            this.mc_intUpDownColorChangeG = new SuperMap.UI.IntegerUpDownControl();
            this.mc_labelColorChangeG = new System.Windows.Forms.Label();
            this.mc_intUpDownColorChangeR = new SuperMap.UI.IntegerUpDownControl();
            this.mc_labelColorChangeR = new System.Windows.Forms.Label();
            this.mc_labelInitColor = new System.Windows.Forms.Label();
            this.mc_colorButtonInitColor = new SuperMap.UI.ColorButton();
            this.mc_groupBoxTailTexture = new System.Windows.Forms.GroupBox();
            this.mc_pictureBoxTailTexture = new System.Windows.Forms.PictureBox();
            this.mc_buttonClearTailTexture = new System.Windows.Forms.Button();
            this.mc_buttonSetTailTexture = new System.Windows.Forms.Button();
            this.groupBoxMotionSetting = new System.Windows.Forms.GroupBox();
            this.mc_checkBoxIsShowBaseLine = new System.Windows.Forms.CheckBox();
            this.mc_checkBoxIsInverse = new System.Windows.Forms.CheckBox();
            this.mc_checkBoxIsLoop = new System.Windows.Forms.CheckBox();
            this.mc_doubleUpDownTimeLength = new SuperMap.UI.DoubleUpDownControl();
            this.mc_labelTimeLength = new System.Windows.Forms.Label();
            this.mc_doubleUpDownWidthChange = new SuperMap.UI.DoubleUpDownControl();
            this.mc_labelWidthChange = new System.Windows.Forms.Label();
            this.mc_doubleUpDownInitWidth = new SuperMap.UI.DoubleUpDownControl();
            this.mc_labelInitWidth = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBoxPreview.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.m_groupBoxSetThumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxThumbnail)).BeginInit();
            this.groupBoxBaseSetting.SuspendLayout();
            this.mc_groupBoxHeadTexture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxHeadTexture)).BeginInit();
            this.groupBoxColorSetting.SuspendLayout();
            this.mc_groupBoxTailTexture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxTailTexture)).BeginInit();
            this.groupBoxMotionSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Controls.Add(this.toolStrip1);
            this.groupBoxPreview.Location = new System.Drawing.Point(3, 2);
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.Size = new System.Drawing.Size(444, 175);
            this.groupBoxPreview.TabIndex = 4;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = "Preview";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonResumeDefault});
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.MinimumSize = new System.Drawing.Size(30, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(438, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonResumeDefault
            // 
            this.m_toolStripButtonResumeDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonResumeDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonResumeDefault.Name = "m_toolStripButtonResumeDefault";
            this.m_toolStripButtonResumeDefault.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonResumeDefault.Text = "DefaultCamera";
            // 
            // m_groupBoxSetThumbnail
            // 
            this.m_groupBoxSetThumbnail.Controls.Add(this.mc_pictureBoxThumbnail);
            this.m_groupBoxSetThumbnail.Controls.Add(this.mc_buttonClearThumbnail);
            this.m_groupBoxSetThumbnail.Controls.Add(this.mc_buttonSetThumbnail);
            this.m_groupBoxSetThumbnail.Location = new System.Drawing.Point(453, 12);
            this.m_groupBoxSetThumbnail.Name = "m_groupBoxSetThumbnail";
            this.m_groupBoxSetThumbnail.Size = new System.Drawing.Size(219, 80);
            this.m_groupBoxSetThumbnail.TabIndex = 6;
            this.m_groupBoxSetThumbnail.TabStop = false;
            this.m_groupBoxSetThumbnail.Text = "SetThumbnail";
            // 
            // mc_pictureBoxThumbnail
            // 
            this.mc_pictureBoxThumbnail.BackColor = System.Drawing.Color.White;
            this.mc_pictureBoxThumbnail.Location = new System.Drawing.Point(140, 19);
            this.mc_pictureBoxThumbnail.Name = "mc_pictureBoxThumbnail";
            this.mc_pictureBoxThumbnail.Size = new System.Drawing.Size(52, 52);
            this.mc_pictureBoxThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mc_pictureBoxThumbnail.TabIndex = 2;
            this.mc_pictureBoxThumbnail.TabStop = false;
            // 
            // mc_buttonClearThumbnail
            // 
            this.mc_buttonClearThumbnail.Location = new System.Drawing.Point(22, 49);
            this.mc_buttonClearThumbnail.Name = "mc_buttonClearThumbnail";
            this.mc_buttonClearThumbnail.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonClearThumbnail.TabIndex = 1;
            this.mc_buttonClearThumbnail.Text = "Clear";
            this.mc_buttonClearThumbnail.UseVisualStyleBackColor = true;
            this.mc_buttonClearThumbnail.Click += new System.EventHandler(this.mc_buttonClearThumbnail_Click);
            // 
            // mc_buttonSetThumbnail
            // 
            this.mc_buttonSetThumbnail.Location = new System.Drawing.Point(22, 20);
            this.mc_buttonSetThumbnail.Name = "mc_buttonSetThumbnail";
            this.mc_buttonSetThumbnail.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonSetThumbnail.TabIndex = 0;
            this.mc_buttonSetThumbnail.Text = "Set";
            this.mc_buttonSetThumbnail.UseVisualStyleBackColor = true;
            this.mc_buttonSetThumbnail.Click += new System.EventHandler(this.mc_buttonSetThumbnail_Click);
            // 
            // groupBoxBaseSetting
            // 
            this.groupBoxBaseSetting.Controls.Add(this.mc_textBoxID);
            this.groupBoxBaseSetting.Controls.Add(this.mc_textBoxName);
            this.groupBoxBaseSetting.Controls.Add(this.mc_labelName);
            this.groupBoxBaseSetting.Controls.Add(this.mc_labelID);
            this.groupBoxBaseSetting.Location = new System.Drawing.Point(453, 99);
            this.groupBoxBaseSetting.Name = "groupBoxBaseSetting";
            this.groupBoxBaseSetting.Size = new System.Drawing.Size(219, 79);
            this.groupBoxBaseSetting.TabIndex = 5;
            this.groupBoxBaseSetting.TabStop = false;
            this.groupBoxBaseSetting.Text = "BaseSetting";
            // 
            // mc_textBoxID
            // 
            this.mc_textBoxID.AllowSpace = false;
            this.mc_textBoxID.DoubleValue = 0;
            this.mc_textBoxID.IntValue = 0;
            this.mc_textBoxID.Location = new System.Drawing.Point(79, 24);
            this.mc_textBoxID.MaxLength = 8;
            this.mc_textBoxID.MinInt32Value = 1;
            this.mc_textBoxID.Name = "mc_textBoxID";
            this.mc_textBoxID.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.mc_textBoxID.ShowErrorTip = true;
            this.mc_textBoxID.Size = new System.Drawing.Size(134, 21);
            this.mc_textBoxID.TabIndex = 3;
            this.mc_textBoxID.Text = "";
            this.mc_textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // mc_textBoxName
            // 
            this.mc_textBoxName.Location = new System.Drawing.Point(79, 51);
            this.mc_textBoxName.Name = "mc_textBoxName";
            this.mc_textBoxName.Size = new System.Drawing.Size(134, 21);
            this.mc_textBoxName.TabIndex = 2;
            // 
            // mc_labelName
            // 
            this.mc_labelName.AutoSize = true;
            this.mc_labelName.Location = new System.Drawing.Point(16, 54);
            this.mc_labelName.Name = "mc_labelName";
            this.mc_labelName.Size = new System.Drawing.Size(35, 12);
            this.mc_labelName.TabIndex = 1;
            this.mc_labelName.Text = "Name:";
            // 
            // mc_labelID
            // 
            this.mc_labelID.AutoSize = true;
            this.mc_labelID.Location = new System.Drawing.Point(16, 27);
            this.mc_labelID.Name = "mc_labelID";
            this.mc_labelID.Size = new System.Drawing.Size(23, 12);
            this.mc_labelID.TabIndex = 0;
            this.mc_labelID.Text = "ID:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(596, 440);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(515, 440);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // mc_groupBoxHeadTexture
            // 
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_checkBoxIsNeedHeadTexture);
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_doubleUpDownHeadTextureHeight);
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_labelHeadTextureHeight);
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_doubleUpDownHeadTextureWidth);
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_labelHeadTextureWidth);
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_pictureBoxHeadTexture);
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_buttonClearHeadTexture);
            this.mc_groupBoxHeadTexture.Controls.Add(this.mc_buttonSetHeadTexture);
            this.mc_groupBoxHeadTexture.Location = new System.Drawing.Point(453, 184);
            this.mc_groupBoxHeadTexture.Name = "mc_groupBoxHeadTexture";
            this.mc_groupBoxHeadTexture.Size = new System.Drawing.Size(219, 135);
            this.mc_groupBoxHeadTexture.TabIndex = 7;
            this.mc_groupBoxHeadTexture.TabStop = false;
            // 
            // mc_checkBoxIsNeedHeadTexture
            // 
            this.mc_checkBoxIsNeedHeadTexture.AutoSize = true;
            this.mc_checkBoxIsNeedHeadTexture.Location = new System.Drawing.Point(6, 0);
            this.mc_checkBoxIsNeedHeadTexture.Name = "mc_checkBoxIsNeedHeadTexture";
            this.mc_checkBoxIsNeedHeadTexture.Size = new System.Drawing.Size(126, 16);
            this.mc_checkBoxIsNeedHeadTexture.TabIndex = 19;
            this.mc_checkBoxIsNeedHeadTexture.Text = "IsNeedHeadTexture";
            this.mc_checkBoxIsNeedHeadTexture.UseVisualStyleBackColor = true;
            this.mc_checkBoxIsNeedHeadTexture.CheckedChanged += new System.EventHandler(this.mc_checkBoxIsNeedHeadTexture_CheckedChanged);
            // 
            // mc_doubleUpDownHeadTextureHeight
            // 
            this.mc_doubleUpDownHeadTextureHeight.Digits = 1;
            this.mc_doubleUpDownHeadTextureHeight.Increment = 1;
            this.mc_doubleUpDownHeadTextureHeight.Location = new System.Drawing.Point(118, 106);
            this.mc_doubleUpDownHeadTextureHeight.Margin = new System.Windows.Forms.Padding(0);
            this.mc_doubleUpDownHeadTextureHeight.MaxValue = 100;
            this.mc_doubleUpDownHeadTextureHeight.MinValue = 1;
            this.mc_doubleUpDownHeadTextureHeight.Name = "mc_doubleUpDownHeadTextureHeight";
            this.mc_doubleUpDownHeadTextureHeight.Size = new System.Drawing.Size(95, 18);
            this.mc_doubleUpDownHeadTextureHeight.TabIndex = 19;
            this.mc_doubleUpDownHeadTextureHeight.Value = 1;
            this.mc_doubleUpDownHeadTextureHeight.ValueChanged += new System.EventHandler(this.mc_doubleUpDownHeadTextureHeight_ValueChanged);
            // 
            // mc_labelHeadTextureHeight
            // 
            this.mc_labelHeadTextureHeight.AutoSize = true;
            this.mc_labelHeadTextureHeight.Location = new System.Drawing.Point(20, 108);
            this.mc_labelHeadTextureHeight.Name = "mc_labelHeadTextureHeight";
            this.mc_labelHeadTextureHeight.Size = new System.Drawing.Size(107, 12);
            this.mc_labelHeadTextureHeight.TabIndex = 18;
            this.mc_labelHeadTextureHeight.Text = "HeadTextureHeight";
            // 
            // mc_doubleUpDownHeadTextureWidth
            // 
            this.mc_doubleUpDownHeadTextureWidth.Digits = 1;
            this.mc_doubleUpDownHeadTextureWidth.Increment = 1;
            this.mc_doubleUpDownHeadTextureWidth.Location = new System.Drawing.Point(118, 80);
            this.mc_doubleUpDownHeadTextureWidth.Margin = new System.Windows.Forms.Padding(0);
            this.mc_doubleUpDownHeadTextureWidth.MaxValue = 100;
            this.mc_doubleUpDownHeadTextureWidth.MinValue = 1;
            this.mc_doubleUpDownHeadTextureWidth.Name = "mc_doubleUpDownHeadTextureWidth";
            this.mc_doubleUpDownHeadTextureWidth.Size = new System.Drawing.Size(95, 18);
            this.mc_doubleUpDownHeadTextureWidth.TabIndex = 17;
            this.mc_doubleUpDownHeadTextureWidth.Value = 1;
            this.mc_doubleUpDownHeadTextureWidth.ValueChanged += new System.EventHandler(this.mc_doubleUpDownHeadTextureWidth_ValueChanged);
            // 
            // mc_labelHeadTextureWidth
            // 
            this.mc_labelHeadTextureWidth.AutoSize = true;
            this.mc_labelHeadTextureWidth.Location = new System.Drawing.Point(20, 81);
            this.mc_labelHeadTextureWidth.Name = "mc_labelHeadTextureWidth";
            this.mc_labelHeadTextureWidth.Size = new System.Drawing.Size(113, 12);
            this.mc_labelHeadTextureWidth.TabIndex = 16;
            this.mc_labelHeadTextureWidth.Text = "HeadTextureWidth：";
            // 
            // mc_pictureBoxHeadTexture
            // 
            this.mc_pictureBoxHeadTexture.BackColor = System.Drawing.Color.White;
            this.mc_pictureBoxHeadTexture.Location = new System.Drawing.Point(140, 19);
            this.mc_pictureBoxHeadTexture.Name = "mc_pictureBoxHeadTexture";
            this.mc_pictureBoxHeadTexture.Size = new System.Drawing.Size(52, 52);
            this.mc_pictureBoxHeadTexture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mc_pictureBoxHeadTexture.TabIndex = 2;
            this.mc_pictureBoxHeadTexture.TabStop = false;
            // 
            // mc_buttonClearHeadTexture
            // 
            this.mc_buttonClearHeadTexture.Location = new System.Drawing.Point(22, 49);
            this.mc_buttonClearHeadTexture.Name = "mc_buttonClearHeadTexture";
            this.mc_buttonClearHeadTexture.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonClearHeadTexture.TabIndex = 1;
            this.mc_buttonClearHeadTexture.Text = "Clear";
            this.mc_buttonClearHeadTexture.UseVisualStyleBackColor = true;
            this.mc_buttonClearHeadTexture.Click += new System.EventHandler(this.mc_buttonClearHeadTexture_Click);
            // 
            // mc_buttonSetHeadTexture
            // 
            this.mc_buttonSetHeadTexture.Location = new System.Drawing.Point(22, 20);
            this.mc_buttonSetHeadTexture.Name = "mc_buttonSetHeadTexture";
            this.mc_buttonSetHeadTexture.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonSetHeadTexture.TabIndex = 0;
            this.mc_buttonSetHeadTexture.Text = "Set";
            this.mc_buttonSetHeadTexture.UseVisualStyleBackColor = true;
            this.mc_buttonSetHeadTexture.Click += new System.EventHandler(this.mc_buttonSetHeadTexture_Click);
            // 
            // groupBoxColorSetting
            // 
            this.groupBoxColorSetting.Controls.Add(this.mc_intUpDownColorChangeA);
            this.groupBoxColorSetting.Controls.Add(this.mc_labelColorChangeA);
            this.groupBoxColorSetting.Controls.Add(this.mc_intUpDownColorChangeB);
            this.groupBoxColorSetting.Controls.Add(this.mc_labelColorChangeB);
            this.groupBoxColorSetting.Controls.Add(this.mc_intUpDownColorChangeG);
            this.groupBoxColorSetting.Controls.Add(this.mc_labelColorChangeG);
            this.groupBoxColorSetting.Controls.Add(this.mc_intUpDownColorChangeR);
            this.groupBoxColorSetting.Controls.Add(this.mc_labelColorChangeR);
            this.groupBoxColorSetting.Controls.Add(this.mc_labelInitColor);
            this.groupBoxColorSetting.Controls.Add(this.mc_colorButtonInitColor);
            this.groupBoxColorSetting.Location = new System.Drawing.Point(3, 184);
            this.groupBoxColorSetting.Name = "groupBoxColorSetting";
            this.groupBoxColorSetting.Size = new System.Drawing.Size(219, 221);
            this.groupBoxColorSetting.TabIndex = 6;
            this.groupBoxColorSetting.TabStop = false;
            this.groupBoxColorSetting.Text = "ColorSetting";
            // 
            // mc_intUpDownColorChangeA
            // 
            this.mc_intUpDownColorChangeA.Increment = 1;
            this.mc_intUpDownColorChangeA.Location = new System.Drawing.Point(92, 183);
            this.mc_intUpDownColorChangeA.Margin = new System.Windows.Forms.Padding(0);
            this.mc_intUpDownColorChangeA.MaxValue = 255;
            this.mc_intUpDownColorChangeA.MinValue = 0;
            this.mc_intUpDownColorChangeA.Name = "mc_intUpDownColorChangeA";
            this.mc_intUpDownColorChangeA.Size = new System.Drawing.Size(117, 27);
            this.mc_intUpDownColorChangeA.TabIndex = 15;
            this.mc_intUpDownColorChangeA.Value = 0;
            this.mc_intUpDownColorChangeA.ValueChanged += new System.EventHandler(this.mc_intUpDownColorChangeA_ValueChanged);
            // 
            // mc_labelColorChangeA
            // 
            this.mc_labelColorChangeA.AutoSize = true;
            this.mc_labelColorChangeA.Location = new System.Drawing.Point(3, 191);
            this.mc_labelColorChangeA.Name = "mc_labelColorChangeA";
            this.mc_labelColorChangeA.Size = new System.Drawing.Size(71, 12);
            this.mc_labelColorChangeA.TabIndex = 14;
            this.mc_labelColorChangeA.Text = "ColorChageA";
            // 
            // mc_intUpDownColorChangeB
            // 
            this.mc_intUpDownColorChangeB.Increment = 1;
            this.mc_intUpDownColorChangeB.Location = new System.Drawing.Point(92, 144);
            this.mc_intUpDownColorChangeB.Margin = new System.Windows.Forms.Padding(0);
            this.mc_intUpDownColorChangeB.MaxValue = 255;
            this.mc_intUpDownColorChangeB.MinValue = 0;
            this.mc_intUpDownColorChangeB.Name = "mc_intUpDownColorChangeB";
            this.mc_intUpDownColorChangeB.Size = new System.Drawing.Size(117, 27);
            this.mc_intUpDownColorChangeB.TabIndex = 13;
            this.mc_intUpDownColorChangeB.Value = 0;
            this.mc_intUpDownColorChangeB.ValueChanged += new System.EventHandler(this.mc_intUpDownColorChangeB_ValueChanged);
            // 
            // mc_labelColorChangeB
            // 
            this.mc_labelColorChangeB.AutoSize = true;
            this.mc_labelColorChangeB.Location = new System.Drawing.Point(3, 152);
            this.mc_labelColorChangeB.Name = "mc_labelColorChangeB";
            this.mc_labelColorChangeB.Size = new System.Drawing.Size(71, 12);
            this.mc_labelColorChangeB.TabIndex = 12;
            this.mc_labelColorChangeB.Text = "ColorChageB";
            // 
            // mc_intUpDownColorChangeG
            // 
            this.mc_intUpDownColorChangeG.Increment = 1;
            this.mc_intUpDownColorChangeG.Location = new System.Drawing.Point(92, 105);
            this.mc_intUpDownColorChangeG.Margin = new System.Windows.Forms.Padding(0);
            this.mc_intUpDownColorChangeG.MaxValue = 255;
            this.mc_intUpDownColorChangeG.MinValue = 0;
            this.mc_intUpDownColorChangeG.Name = "mc_intUpDownColorChangeG";
            this.mc_intUpDownColorChangeG.Size = new System.Drawing.Size(117, 27);
            this.mc_intUpDownColorChangeG.TabIndex = 11;
            this.mc_intUpDownColorChangeG.Value = 0;
            this.mc_intUpDownColorChangeG.ValueChanged += new System.EventHandler(this.mc_intUpDownColorChangeG_ValueChanged);
            // 
            // mc_labelColorChangeG
            // 
            this.mc_labelColorChangeG.AutoSize = true;
            this.mc_labelColorChangeG.Location = new System.Drawing.Point(3, 112);
            this.mc_labelColorChangeG.Name = "mc_labelColorChangeG";
            this.mc_labelColorChangeG.Size = new System.Drawing.Size(71, 12);
            this.mc_labelColorChangeG.TabIndex = 10;
            this.mc_labelColorChangeG.Text = "ColorChageG";
            // 
            // mc_intUpDownColorChangeR
            // 
            this.mc_intUpDownColorChangeR.Increment = 1;
            this.mc_intUpDownColorChangeR.Location = new System.Drawing.Point(92, 66);
            this.mc_intUpDownColorChangeR.Margin = new System.Windows.Forms.Padding(0);
            this.mc_intUpDownColorChangeR.MaxValue = 255;
            this.mc_intUpDownColorChangeR.MinValue = 0;
            this.mc_intUpDownColorChangeR.Name = "mc_intUpDownColorChangeR";
            this.mc_intUpDownColorChangeR.Size = new System.Drawing.Size(117, 27);
            this.mc_intUpDownColorChangeR.TabIndex = 9;
            this.mc_intUpDownColorChangeR.Value = 0;
            this.mc_intUpDownColorChangeR.ValueChanged += new System.EventHandler(this.mc_intUpDownColorChangeR_ValueChanged);
            // 
            // mc_labelColorChangeR
            // 
            this.mc_labelColorChangeR.AutoSize = true;
            this.mc_labelColorChangeR.Location = new System.Drawing.Point(3, 75);
            this.mc_labelColorChangeR.Name = "mc_labelColorChangeR";
            this.mc_labelColorChangeR.Size = new System.Drawing.Size(71, 12);
            this.mc_labelColorChangeR.TabIndex = 8;
            this.mc_labelColorChangeR.Text = "ColorChageR";
            // 
            // mc_labelInitColor
            // 
            this.mc_labelInitColor.AutoSize = true;
            this.mc_labelInitColor.Location = new System.Drawing.Point(3, 31);
            this.mc_labelInitColor.Name = "mc_labelInitColor";
            this.mc_labelInitColor.Size = new System.Drawing.Size(65, 12);
            this.mc_labelInitColor.TabIndex = 5;
            this.mc_labelInitColor.Text = "InitColor:";
            this.mc_labelInitColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mc_colorButtonInitColor
            // 
            this.mc_colorButtonInitColor.AlphaEnabled = false;
            this.mc_colorButtonInitColor.Color = System.Drawing.SystemColors.Control;
            this.mc_colorButtonInitColor.Location = new System.Drawing.Point(92, 20);
            this.mc_colorButtonInitColor.Name = "mc_colorButtonInitColor";
            this.mc_colorButtonInitColor.ShowOtherColor = false;
            this.mc_colorButtonInitColor.Size = new System.Drawing.Size(117, 29);
            this.mc_colorButtonInitColor.TabIndex = 4;
            this.mc_colorButtonInitColor.UseVisualStyleBackColor = true;
            this.mc_colorButtonInitColor.ColorChanged += new System.EventHandler(this.mc_colorButtonInitColor_ColorChanged);
            // 
            // mc_groupBoxTailTexture
            // 
            this.mc_groupBoxTailTexture.Controls.Add(this.mc_pictureBoxTailTexture);
            this.mc_groupBoxTailTexture.Controls.Add(this.mc_buttonClearTailTexture);
            this.mc_groupBoxTailTexture.Controls.Add(this.mc_buttonSetTailTexture);
            this.mc_groupBoxTailTexture.Location = new System.Drawing.Point(453, 325);
            this.mc_groupBoxTailTexture.Name = "mc_groupBoxTailTexture";
            this.mc_groupBoxTailTexture.Size = new System.Drawing.Size(219, 80);
            this.mc_groupBoxTailTexture.TabIndex = 7;
            this.mc_groupBoxTailTexture.TabStop = false;
            this.mc_groupBoxTailTexture.Text = "TailTexture";
            // 
            // mc_pictureBoxTailTexture
            // 
            this.mc_pictureBoxTailTexture.BackColor = System.Drawing.Color.White;
            this.mc_pictureBoxTailTexture.Location = new System.Drawing.Point(140, 19);
            this.mc_pictureBoxTailTexture.Name = "mc_pictureBoxTailTexture";
            this.mc_pictureBoxTailTexture.Size = new System.Drawing.Size(52, 52);
            this.mc_pictureBoxTailTexture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mc_pictureBoxTailTexture.TabIndex = 2;
            this.mc_pictureBoxTailTexture.TabStop = false;
            // 
            // mc_buttonClearTailTexture
            // 
            this.mc_buttonClearTailTexture.Location = new System.Drawing.Point(22, 49);
            this.mc_buttonClearTailTexture.Name = "mc_buttonClearTailTexture";
            this.mc_buttonClearTailTexture.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonClearTailTexture.TabIndex = 1;
            this.mc_buttonClearTailTexture.Text = "Clear";
            this.mc_buttonClearTailTexture.UseVisualStyleBackColor = true;
            this.mc_buttonClearTailTexture.Click += new System.EventHandler(this.mc_buttonClearTailTexture_Click);
            // 
            // mc_buttonSetTailTexture
            // 
            this.mc_buttonSetTailTexture.Location = new System.Drawing.Point(22, 20);
            this.mc_buttonSetTailTexture.Name = "mc_buttonSetTailTexture";
            this.mc_buttonSetTailTexture.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonSetTailTexture.TabIndex = 0;
            this.mc_buttonSetTailTexture.Text = "Set";
            this.mc_buttonSetTailTexture.UseVisualStyleBackColor = true;
            this.mc_buttonSetTailTexture.Click += new System.EventHandler(this.mc_buttonSetTailTexture_Click);
            // 
            // groupBoxMotionSetting
            // 
            this.groupBoxMotionSetting.Controls.Add(this.mc_checkBoxIsShowBaseLine);
            this.groupBoxMotionSetting.Controls.Add(this.mc_checkBoxIsInverse);
            this.groupBoxMotionSetting.Controls.Add(this.mc_checkBoxIsLoop);
            this.groupBoxMotionSetting.Controls.Add(this.mc_doubleUpDownTimeLength);
            this.groupBoxMotionSetting.Controls.Add(this.mc_labelTimeLength);
            this.groupBoxMotionSetting.Controls.Add(this.mc_doubleUpDownWidthChange);
            this.groupBoxMotionSetting.Controls.Add(this.mc_labelWidthChange);
            this.groupBoxMotionSetting.Controls.Add(this.mc_doubleUpDownInitWidth);
            this.groupBoxMotionSetting.Controls.Add(this.mc_labelInitWidth);
            this.groupBoxMotionSetting.Location = new System.Drawing.Point(228, 184);
            this.groupBoxMotionSetting.Name = "groupBoxMotionSetting";
            this.groupBoxMotionSetting.Size = new System.Drawing.Size(219, 221);
            this.groupBoxMotionSetting.TabIndex = 7;
            this.groupBoxMotionSetting.TabStop = false;
            this.groupBoxMotionSetting.Text = "MotionSetting";
            // 
            // mc_checkBoxIsShowBaseLine
            // 
            this.mc_checkBoxIsShowBaseLine.AutoSize = true;
            this.mc_checkBoxIsShowBaseLine.Location = new System.Drawing.Point(10, 190);
            this.mc_checkBoxIsShowBaseLine.Name = "mc_checkBoxIsShowBaseLine";
            this.mc_checkBoxIsShowBaseLine.Size = new System.Drawing.Size(108, 16);
            this.mc_checkBoxIsShowBaseLine.TabIndex = 18;
            this.mc_checkBoxIsShowBaseLine.Text = "IsShowBaseLine";
            this.mc_checkBoxIsShowBaseLine.UseVisualStyleBackColor = true;
            this.mc_checkBoxIsShowBaseLine.CheckedChanged += new System.EventHandler(this.mc_checkBoxIsShowBaseLine_CheckedChanged);
            // 
            // mc_checkBoxIsInverse
            // 
            this.mc_checkBoxIsInverse.AutoSize = true;
            this.mc_checkBoxIsInverse.Location = new System.Drawing.Point(128, 155);
            this.mc_checkBoxIsInverse.Name = "mc_checkBoxIsInverse";
            this.mc_checkBoxIsInverse.Size = new System.Drawing.Size(78, 16);
            this.mc_checkBoxIsInverse.TabIndex = 17;
            this.mc_checkBoxIsInverse.Text = "IsInverse";
            this.mc_checkBoxIsInverse.UseVisualStyleBackColor = true;
            this.mc_checkBoxIsInverse.CheckedChanged += new System.EventHandler(this.mc_checkBoxIsInverse_CheckedChanged);
            // 
            // mc_checkBoxIsLoop
            // 
            this.mc_checkBoxIsLoop.AutoSize = true;
            this.mc_checkBoxIsLoop.Location = new System.Drawing.Point(10, 155);
            this.mc_checkBoxIsLoop.Name = "mc_checkBoxIsLoop";
            this.mc_checkBoxIsLoop.Size = new System.Drawing.Size(60, 16);
            this.mc_checkBoxIsLoop.TabIndex = 16;
            this.mc_checkBoxIsLoop.Text = "IsLoop";
            this.mc_checkBoxIsLoop.UseVisualStyleBackColor = true;
            this.mc_checkBoxIsLoop.CheckedChanged += new System.EventHandler(this.mc_checkBoxIsLoop_CheckedChanged);
            // 
            // mc_doubleUpDownTimeLength
            // 
            this.mc_doubleUpDownTimeLength.Digits = 1;
            this.mc_doubleUpDownTimeLength.Increment = 1;
            this.mc_doubleUpDownTimeLength.Location = new System.Drawing.Point(89, 105);
            this.mc_doubleUpDownTimeLength.Margin = new System.Windows.Forms.Padding(0);
            this.mc_doubleUpDownTimeLength.MaxValue = 100;
            this.mc_doubleUpDownTimeLength.MinValue = 1;
            this.mc_doubleUpDownTimeLength.Name = "mc_doubleUpDownTimeLength";
            this.mc_doubleUpDownTimeLength.Size = new System.Drawing.Size(117, 27);
            this.mc_doubleUpDownTimeLength.TabIndex = 15;
            this.mc_doubleUpDownTimeLength.Value = 1;
            this.mc_doubleUpDownTimeLength.ValueChanged += new System.EventHandler(this.mc_doubleUpDownTimeLength_ValueChanged);
            // 
            // mc_labelTimeLength
            // 
            this.mc_labelTimeLength.AutoSize = true;
            this.mc_labelTimeLength.Location = new System.Drawing.Point(8, 112);
            this.mc_labelTimeLength.Name = "mc_labelTimeLength";
            this.mc_labelTimeLength.Size = new System.Drawing.Size(65, 12);
            this.mc_labelTimeLength.TabIndex = 14;
            this.mc_labelTimeLength.Text = "TimeLength";
            // 
            // mc_doubleUpDownWidthChange
            // 
            this.mc_doubleUpDownWidthChange.Digits = 1;
            this.mc_doubleUpDownWidthChange.Increment = 1;
            this.mc_doubleUpDownWidthChange.Location = new System.Drawing.Point(89, 66);
            this.mc_doubleUpDownWidthChange.Margin = new System.Windows.Forms.Padding(0);
            this.mc_doubleUpDownWidthChange.MaxValue = 100;
            this.mc_doubleUpDownWidthChange.MinValue = 1;
            this.mc_doubleUpDownWidthChange.Name = "mc_doubleUpDownWidthChange";
            this.mc_doubleUpDownWidthChange.Size = new System.Drawing.Size(117, 27);
            this.mc_doubleUpDownWidthChange.TabIndex = 13;
            this.mc_doubleUpDownWidthChange.Value = 1;
            this.mc_doubleUpDownWidthChange.ValueChanged += new System.EventHandler(this.mc_doubleUpDownWidthChange_ValueChanged);
            // 
            // mc_labelWidthChange
            // 
            this.mc_labelWidthChange.AutoSize = true;
            this.mc_labelWidthChange.Location = new System.Drawing.Point(8, 75);
            this.mc_labelWidthChange.Name = "mc_labelWidthChange";
            this.mc_labelWidthChange.Size = new System.Drawing.Size(71, 12);
            this.mc_labelWidthChange.TabIndex = 12;
            this.mc_labelWidthChange.Text = "WidthChange";
            // 
            // mc_doubleUpDownInitWidth
            // 
            this.mc_doubleUpDownInitWidth.Digits = 1;
            this.mc_doubleUpDownInitWidth.Increment = 1;
            this.mc_doubleUpDownInitWidth.Location = new System.Drawing.Point(89, 22);
            this.mc_doubleUpDownInitWidth.Margin = new System.Windows.Forms.Padding(0);
            this.mc_doubleUpDownInitWidth.MaxValue = 100;
            this.mc_doubleUpDownInitWidth.MinValue = 1;
            this.mc_doubleUpDownInitWidth.Name = "mc_doubleUpDownInitWidth";
            this.mc_doubleUpDownInitWidth.Size = new System.Drawing.Size(117, 27);
            this.mc_doubleUpDownInitWidth.TabIndex = 11;
            this.mc_doubleUpDownInitWidth.Value = 1;
            this.mc_doubleUpDownInitWidth.ValueChanged += new System.EventHandler(this.mc_doubleUpDownInitWidth_ValueChanged);
            // 
            // mc_labelInitWidth
            // 
            this.mc_labelInitWidth.AutoSize = true;
            this.mc_labelInitWidth.Location = new System.Drawing.Point(8, 31);
            this.mc_labelInitWidth.Name = "mc_labelInitWidth";
            this.mc_labelInitWidth.Size = new System.Drawing.Size(65, 12);
            this.mc_labelInitWidth.TabIndex = 10;
            this.mc_labelInitWidth.Text = "InitWidth:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox3.Location = new System.Drawing.Point(3, 424);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(673, 1);
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // SymbolRibbonTrailEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 475);
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.groupBoxMotionSetting);
            this.Controls.Add(this.mc_groupBoxTailTexture);
            this.Controls.Add(this.groupBoxColorSetting);
            this.Controls.Add(this.mc_groupBoxHeadTexture);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.groupBoxPreview);
            this.Controls.Add(this.m_groupBoxSetThumbnail);
            this.Controls.Add(this.groupBoxBaseSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SymbolRibbonTrailEditorForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SymbolRibbonTrailEditorForm";
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxPreview.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.m_groupBoxSetThumbnail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxThumbnail)).EndInit();
            this.groupBoxBaseSetting.ResumeLayout(false);
            this.groupBoxBaseSetting.PerformLayout();
            this.mc_groupBoxHeadTexture.ResumeLayout(false);
            this.mc_groupBoxHeadTexture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxHeadTexture)).EndInit();
            this.groupBoxColorSetting.ResumeLayout(false);
            this.groupBoxColorSetting.PerformLayout();
            this.mc_groupBoxTailTexture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxTailTexture)).EndInit();
            this.groupBoxMotionSetting.ResumeLayout(false);
            this.groupBoxMotionSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPreview;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonResumeDefault;
        private System.Windows.Forms.GroupBox m_groupBoxSetThumbnail;
        private System.Windows.Forms.PictureBox mc_pictureBoxThumbnail;
        private System.Windows.Forms.Button mc_buttonClearThumbnail;
        private System.Windows.Forms.Button mc_buttonSetThumbnail;
        private System.Windows.Forms.GroupBox groupBoxBaseSetting;
        private SuperMap.UI.NumericOnlyTextBox mc_textBoxID;
        private System.Windows.Forms.TextBox mc_textBoxName;
        private System.Windows.Forms.Label mc_labelName;
        private System.Windows.Forms.Label mc_labelID;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.GroupBox mc_groupBoxHeadTexture;
        private System.Windows.Forms.PictureBox mc_pictureBoxHeadTexture;
        private System.Windows.Forms.Button mc_buttonClearHeadTexture;
        private System.Windows.Forms.Button mc_buttonSetHeadTexture;
        private System.Windows.Forms.GroupBox groupBoxColorSetting;
        private System.Windows.Forms.GroupBox mc_groupBoxTailTexture;
        private System.Windows.Forms.PictureBox mc_pictureBoxTailTexture;
        private System.Windows.Forms.Button mc_buttonClearTailTexture;
        private System.Windows.Forms.Button mc_buttonSetTailTexture;
        private System.Windows.Forms.GroupBox groupBoxMotionSetting;
        private System.Windows.Forms.Label mc_labelInitColor;
        private SuperMap.UI.ColorButton mc_colorButtonInitColor;
        private SuperMap.UI.DoubleUpDownControl mc_doubleUpDownHeadTextureHeight;
        private System.Windows.Forms.Label mc_labelHeadTextureHeight;
        private SuperMap.UI.DoubleUpDownControl mc_doubleUpDownHeadTextureWidth;
        private System.Windows.Forms.Label mc_labelHeadTextureWidth;
        private SuperMap.UI.IntegerUpDownControl mc_intUpDownColorChangeA;
        private System.Windows.Forms.Label mc_labelColorChangeA;
        private SuperMap.UI.IntegerUpDownControl mc_intUpDownColorChangeB;
        private System.Windows.Forms.Label mc_labelColorChangeB;
        private SuperMap.UI.IntegerUpDownControl mc_intUpDownColorChangeG;
        private System.Windows.Forms.Label mc_labelColorChangeG;
        private SuperMap.UI.IntegerUpDownControl mc_intUpDownColorChangeR;
        private System.Windows.Forms.Label mc_labelColorChangeR;
        private SuperMap.UI.DoubleUpDownControl mc_doubleUpDownTimeLength;
        private System.Windows.Forms.Label mc_labelTimeLength;
        private SuperMap.UI.DoubleUpDownControl mc_doubleUpDownWidthChange;
        private System.Windows.Forms.Label mc_labelWidthChange;
        private SuperMap.UI.DoubleUpDownControl mc_doubleUpDownInitWidth;
        private System.Windows.Forms.Label mc_labelInitWidth;
        private System.Windows.Forms.CheckBox mc_checkBoxIsShowBaseLine;
        private System.Windows.Forms.CheckBox mc_checkBoxIsInverse;
        private System.Windows.Forms.CheckBox mc_checkBoxIsLoop;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox mc_checkBoxIsNeedHeadTexture;
    }
}
