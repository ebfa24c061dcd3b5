/*
 * Provides a panel for editing how a 3D model is placed along a line symbol: X, Y and Z offsets,
 * rotation, and the spacing held in the second entry of SolidPattern. Assigning SymbolLineBase
 * copies the symbol's values into the spin controls. Each control's ValueChanged handler writes
 * its value back into that same object and raises PropertyChanged. The m_isInitialize flag is the
 * shared guard: it stays true while the code itself sets control values, so those changes are
 * neither written back nor reported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class SymbolLine3DModelSetting : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised after a user edit has already been written into the assigned symbol; sender is
        /// this control and the arguments are empty.
        /// </summary>
        public event EventHandler PropertyChanged;

        private Label m_labelVerticalLength;
        private Label m_labelHorizonOffset;
        private Label m_labelVerticalOffset;
        private DoubleUpDownControl m_UpDownVerticalLength;
        private DoubleUpDownControl m_UpDownHorizonOffset;
        private DoubleUpDownControl m_UpDownVerticalOffset;
        private DoubleUpDownControl m_UpDownRotation;
        private Label m_labelRotation;
        private Label m_labelLengthUnit;
        private Label m_labelHorizonOffsetUnit;
        private Label m_labelVerticalOffsetUnit;
        private Label m_labelRotationUnit;
        private GroupBox m_groupBoxProperties;

        /// <summary>
        /// Write-only, with no getter, so the caller keeps its own reference to the object being
        /// edited, which this control changes in place.
        /// </summary>
        public SymbolLineBase SymbolLineBase
        {
            set
            {
                m_symbolLineBase = value;
                SetValueOfControls();
            }
        }

        private SymbolLineBase m_symbolLineBase = null;
        private Label m_labelModelInterval;
        private IntegerUpDownControl m_upDownControlInterval;
        private Label m_labelIntervalUnit;
        /// <summary>
        /// True while code is pushing values into the controls. The constructor leaves it true, so
        /// every ValueChanged handler does nothing until the first SymbolLineBase assignment runs
        /// SetValueOfControls and clears it.
        /// </summary>
        private bool m_isInitialize = false;

        public SymbolLine3DModelSetting()
        {
            InitializeComponent();
            InitializeControls();

            // Set again after InitializeControls cleared it, so the handlers stay off while
            // m_symbolLineBase is still null.
            this.m_isInitialize = true;
        }

        private void InitializeControls()
        {
            try
            {
                this.m_isInitialize = true;

                this.m_groupBoxProperties.Text = StringResources.String_PropertySetting;

                this.m_labelHorizonOffset.Text = StringResources.String_OffsetX;
                this.m_labelVerticalOffset.Text = StringResources.String_OffsetY;
                this.m_labelVerticalLength.Text = StringResources.String_OffsetZ;
                this.m_labelRotation.Text = StringResources.String_LabelModelRotation;
                // The X, Y and Z labels are colored red, green and blue.
                this.m_labelHorizonOffset.ForeColor = Color.Red;
                this.m_labelVerticalOffset.ForeColor = Color.FromArgb(0, 230, 0);
                this.m_labelVerticalLength.ForeColor = Color.Blue;
                this.m_labelVerticalOffsetUnit.Text = StringResources.String_OffsetUnit_m;
                this.m_labelLengthUnit.Text = StringResources.String_OffsetUnit_m;
                this.m_labelHorizonOffsetUnit.Text = StringResources.String_OffsetUnit_m;
                this.m_labelRotationUnit.Text = StringResources.String_SymbolUnit_01Degree;

                this.m_labelModelInterval.Text = StringResources.String_LabelModelInterval;
                this.m_labelIntervalUnit.Text = StringResources.String_OffsetUnit_m;

                // The designer leaves these double controls with zero minimum and maximum. These
                // calls give the offsets -500 to 500 and rotation 0 to 360, all starting at 0. The
                // interval control gets 0 to 1000 starting at 20, which matches its designer
                // values.
                this.m_UpDownVerticalLength.Initialize(-500, 500, 0);
                this.m_UpDownHorizonOffset.Initialize(-500, 500, 0);
                this.m_UpDownVerticalOffset.Initialize(-500, 500, 0);
                this.m_UpDownRotation.Initialize(0, 360, 0);
                this.m_upDownControlInterval.Initialize(0, 1000, 20);

                this.m_isInitialize = false;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void SetValueOfControls()
        {
            this.m_isInitialize = true;

            if (m_symbolLineBase != null)
            {
                this.m_UpDownVerticalLength.Value = m_symbolLineBase.VerticalLength;
                this.m_UpDownHorizonOffset.Value = m_symbolLineBase.HorizonOffset;
                this.m_UpDownVerticalOffset.Value = m_symbolLineBase.VerticalOffset;
                this.m_UpDownRotation.Value = m_symbolLineBase.Rotation;

                // The interval is read from index 1 of SolidPattern; this control keeps index 0 at
                // 0.
                if (m_symbolLineBase.SolidPattern.Length >= 2)
                {
                    this.m_upDownControlInterval.Value = m_symbolLineBase.SolidPattern[1];
                }
                else
                {
                    // A pattern with fewer than two entries is replaced in the symbol itself with
                    // the default {0, 20}; PropertyChanged is not raised for this change.
                    m_symbolLineBase.SolidPattern = new int[] { 0, 20 };
                    this.m_upDownControlInterval.Value = 20;
                }


                SetEnabledOfControls(true);
            }
            else
            {
                // With no symbol, the controls show defaults and are disabled, so the user cannot
                // trigger a handler that would dereference null.
                this.m_UpDownVerticalLength.Value = 0;
                this.m_UpDownHorizonOffset.Value = 0;
                this.m_UpDownVerticalOffset.Value = 0;
                this.m_UpDownRotation.Value = 0;
                this.m_upDownControlInterval.Value = 20;

                SetEnabledOfControls(false);
            }

            this.m_isInitialize = false;

        }

        private void SetEnabledOfControls(bool bEnabled)
        {
            m_UpDownHorizonOffset.Enabled = bEnabled;
            m_UpDownVerticalOffset.Enabled = bEnabled;
            m_UpDownVerticalLength.Enabled = bEnabled;
            m_UpDownRotation.Enabled = bEnabled;
            m_upDownControlInterval.Enabled = bEnabled;
        }

        /// <summary>
        /// 属性设置改变的事件响应函数
        /// </summary>
        private void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new EventArgs());
            }
        }

        private void m_UpDownVerticalLength_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                // The double value is cast to int, which truncates toward zero: 12.7 is stored as
                // 12 and -3.9 as -3. The two offset handlers below do the same.
                m_symbolLineBase.VerticalLength = (int)m_UpDownVerticalLength.Value;
                OnPropertyChanged();
            }
        }

        private void m_UpDownHorizonOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                m_symbolLineBase.HorizonOffset = (int)m_UpDownHorizonOffset.Value;
                OnPropertyChanged();
            }
        }

        private void m_UpDownVerticalOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                m_symbolLineBase.VerticalOffset = (int)m_UpDownVerticalOffset.Value;
                OnPropertyChanged();
            }
        }

        private void m_UpDownRotation_ValueChanged(object sender, EventArgs e)
        {
            if ((!m_isInitialize))
            {
                // Rotation is stored without the int cast, so its fractional part is kept.
                m_symbolLineBase.Rotation = m_UpDownRotation.Value;
                OnPropertyChanged();
            }
        }

        private void m_upDownControlInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                int interval = m_upDownControlInterval.Value;
                // A new two-entry array replaces the pattern; for example, an interval of 35 gives
                // {0, 35}.
                this.m_symbolLineBase.SolidPattern = new int[] { 0, interval };
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only when disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelVerticalLength = new System.Windows.Forms.Label();
            this.m_labelHorizonOffset = new System.Windows.Forms.Label();
            this.m_labelVerticalOffset = new System.Windows.Forms.Label();
            this.m_labelRotation = new System.Windows.Forms.Label();
            this.m_labelLengthUnit = new System.Windows.Forms.Label();
            this.m_labelHorizonOffsetUnit = new System.Windows.Forms.Label();
            this.m_labelVerticalOffsetUnit = new System.Windows.Forms.Label();
            this.m_labelRotationUnit = new System.Windows.Forms.Label();
            this.m_groupBoxProperties = new System.Windows.Forms.GroupBox();
            this.m_labelIntervalUnit = new System.Windows.Forms.Label();
            this.m_upDownControlInterval = new SuperMap.UI.IntegerUpDownControl();
            this.m_labelModelInterval = new System.Windows.Forms.Label();
            this.m_UpDownVerticalOffset = new SuperMap.UI.DoubleUpDownControl();
            this.m_UpDownVerticalLength = new SuperMap.UI.DoubleUpDownControl();
            this.m_UpDownRotation = new SuperMap.UI.DoubleUpDownControl();
            this.m_UpDownHorizonOffset = new SuperMap.UI.DoubleUpDownControl();
            this.m_groupBoxProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelVerticalLength
            // 
            this.m_labelVerticalLength.AutoSize = true;
            this.m_labelVerticalLength.Location = new System.Drawing.Point(20, 82);
            this.m_labelVerticalLength.Name = "m_labelVerticalLength";
            this.m_labelVerticalLength.Size = new System.Drawing.Size(53, 12);
            this.m_labelVerticalLength.TabIndex = 9;
            this.m_labelVerticalLength.Text = "ZOffset:";
            // 
            // m_labelHorizonOffset
            // 
            this.m_labelHorizonOffset.AutoSize = true;
            this.m_labelHorizonOffset.Location = new System.Drawing.Point(20, 26);
            this.m_labelHorizonOffset.Name = "m_labelHorizonOffset";
            this.m_labelHorizonOffset.Size = new System.Drawing.Size(53, 12);
            this.m_labelHorizonOffset.TabIndex = 11;
            this.m_labelHorizonOffset.Text = "XOffset:";
            // 
            // m_labelVerticalOffset
            // 
            this.m_labelVerticalOffset.AutoSize = true;
            this.m_labelVerticalOffset.Location = new System.Drawing.Point(20, 54);
            this.m_labelVerticalOffset.Name = "m_labelVerticalOffset";
            this.m_labelVerticalOffset.Size = new System.Drawing.Size(53, 12);
            this.m_labelVerticalOffset.TabIndex = 13;
            this.m_labelVerticalOffset.Text = "YOffset:";
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.Location = new System.Drawing.Point(261, 54);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 17;
            this.m_labelRotation.Text = "Rotation:";
            // 
            // m_labelLengthUnit
            // 
            this.m_labelLengthUnit.AutoSize = true;
            this.m_labelLengthUnit.Location = new System.Drawing.Point(218, 82);
            this.m_labelLengthUnit.Name = "m_labelLengthUnit";
            this.m_labelLengthUnit.Size = new System.Drawing.Size(11, 12);
            this.m_labelLengthUnit.TabIndex = 20;
            this.m_labelLengthUnit.Text = "m";
            // 
            // m_labelHorizonOffsetUnit
            // 
            this.m_labelHorizonOffsetUnit.AutoSize = true;
            this.m_labelHorizonOffsetUnit.Location = new System.Drawing.Point(218, 26);
            this.m_labelHorizonOffsetUnit.Name = "m_labelHorizonOffsetUnit";
            this.m_labelHorizonOffsetUnit.Size = new System.Drawing.Size(11, 12);
            this.m_labelHorizonOffsetUnit.TabIndex = 21;
            this.m_labelHorizonOffsetUnit.Text = "m";
            // 
            // m_labelVerticalOffsetUnit
            // 
            this.m_labelVerticalOffsetUnit.AutoSize = true;
            this.m_labelVerticalOffsetUnit.Location = new System.Drawing.Point(218, 54);
            this.m_labelVerticalOffsetUnit.Name = "m_labelVerticalOffsetUnit";
            this.m_labelVerticalOffsetUnit.Size = new System.Drawing.Size(11, 12);
            this.m_labelVerticalOffsetUnit.TabIndex = 22;
            this.m_labelVerticalOffsetUnit.Text = "m";
            // 
            // m_labelRotationUnit
            // 
            this.m_labelRotationUnit.AutoSize = true;
            this.m_labelRotationUnit.Location = new System.Drawing.Point(461, 55);
            this.m_labelRotationUnit.Name = "m_labelRotationUnit";
            this.m_labelRotationUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelRotationUnit.TabIndex = 23;
            this.m_labelRotationUnit.Text = "°";
            // 
            // m_groupBoxProperties
            // 
            this.m_groupBoxProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxProperties.Controls.Add(this.m_labelIntervalUnit);
            this.m_groupBoxProperties.Controls.Add(this.m_upDownControlInterval);
            this.m_groupBoxProperties.Controls.Add(this.m_labelModelInterval);
            this.m_groupBoxProperties.Controls.Add(this.m_UpDownVerticalOffset);
            this.m_groupBoxProperties.Controls.Add(this.m_labelRotationUnit);
            this.m_groupBoxProperties.Controls.Add(this.m_labelVerticalOffset);
            this.m_groupBoxProperties.Controls.Add(this.m_labelVerticalOffsetUnit);
            this.m_groupBoxProperties.Controls.Add(this.m_labelHorizonOffset);
            this.m_groupBoxProperties.Controls.Add(this.m_labelHorizonOffsetUnit);
            this.m_groupBoxProperties.Controls.Add(this.m_labelVerticalLength);
            this.m_groupBoxProperties.Controls.Add(this.m_labelLengthUnit);
            this.m_groupBoxProperties.Controls.Add(this.m_UpDownVerticalLength);
            this.m_groupBoxProperties.Controls.Add(this.m_UpDownRotation);
            this.m_groupBoxProperties.Controls.Add(this.m_labelRotation);
            this.m_groupBoxProperties.Controls.Add(this.m_UpDownHorizonOffset);
            this.m_groupBoxProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxProperties.Location = new System.Drawing.Point(0, 3);
            this.m_groupBoxProperties.Name = "m_groupBoxProperties";
            this.m_groupBoxProperties.Size = new System.Drawing.Size(484, 105);
            this.m_groupBoxProperties.TabIndex = 25;
            this.m_groupBoxProperties.TabStop = false;
            this.m_groupBoxProperties.Text = "Properties";
            // 
            // m_labelIntervalUnit
            // 
            this.m_labelIntervalUnit.AutoSize = true;
            this.m_labelIntervalUnit.Location = new System.Drawing.Point(461, 27);
            this.m_labelIntervalUnit.Name = "m_labelIntervalUnit";
            this.m_labelIntervalUnit.Size = new System.Drawing.Size(11, 12);
            this.m_labelIntervalUnit.TabIndex = 26;
            this.m_labelIntervalUnit.Text = "m";
            // 
            // m_upDownControlInterval
            // 
            this.m_upDownControlInterval.Increment = 1;
            this.m_upDownControlInterval.Location = new System.Drawing.Point(338, 22);
            this.m_upDownControlInterval.Margin = new System.Windows.Forms.Padding(0);
            this.m_upDownControlInterval.MaxValue = 1000;
            this.m_upDownControlInterval.MinValue = 0;
            this.m_upDownControlInterval.Name = "m_upDownControlInterval";
            this.m_upDownControlInterval.Size = new System.Drawing.Size(120, 20);
            this.m_upDownControlInterval.TabIndex = 25;
            this.m_upDownControlInterval.Value = 20;
            this.m_upDownControlInterval.ValueChanged += new System.EventHandler(this.m_upDownControlInterval_ValueChanged);
            // 
            // m_labelModelInterval
            // 
            this.m_labelModelInterval.AutoSize = true;
            this.m_labelModelInterval.Location = new System.Drawing.Point(261, 26);
            this.m_labelModelInterval.Name = "m_labelModelInterval";
            this.m_labelModelInterval.Size = new System.Drawing.Size(59, 12);
            this.m_labelModelInterval.TabIndex = 24;
            this.m_labelModelInterval.Text = "Interval:";
            // 
            // m_UpDownVerticalOffset
            // 
            this.m_UpDownVerticalOffset.Digits = 1;
            this.m_UpDownVerticalOffset.Increment = 1D;
            this.m_UpDownVerticalOffset.Location = new System.Drawing.Point(95, 50);
            this.m_UpDownVerticalOffset.Margin = new System.Windows.Forms.Padding(0);
            this.m_UpDownVerticalOffset.MaxValue = 0D;
            this.m_UpDownVerticalOffset.MinValue = 0D;
            this.m_UpDownVerticalOffset.Name = "m_UpDownVerticalOffset";
            this.m_UpDownVerticalOffset.Size = new System.Drawing.Size(120, 20);
            this.m_UpDownVerticalOffset.TabIndex = 14;
            this.m_UpDownVerticalOffset.Value = 0D;
            this.m_UpDownVerticalOffset.ValueChanged += new System.EventHandler(this.m_UpDownVerticalOffset_ValueChanged);
            // 
            // m_UpDownVerticalLength
            // 
            this.m_UpDownVerticalLength.Digits = 1;
            this.m_UpDownVerticalLength.Increment = 1D;
            this.m_UpDownVerticalLength.Location = new System.Drawing.Point(95, 78);
            this.m_UpDownVerticalLength.Margin = new System.Windows.Forms.Padding(0);
            this.m_UpDownVerticalLength.MaxValue = 0D;
            this.m_UpDownVerticalLength.MinValue = 0D;
            this.m_UpDownVerticalLength.Name = "m_UpDownVerticalLength";
            this.m_UpDownVerticalLength.Size = new System.Drawing.Size(120, 20);
            this.m_UpDownVerticalLength.TabIndex = 10;
            this.m_UpDownVerticalLength.Value = 0D;
            this.m_UpDownVerticalLength.ValueChanged += new System.EventHandler(this.m_UpDownVerticalLength_ValueChanged);
            // 
            // m_UpDownRotation
            // 
            this.m_UpDownRotation.Digits = 1;
            this.m_UpDownRotation.Increment = 1D;
            this.m_UpDownRotation.Location = new System.Drawing.Point(338, 50);
            this.m_UpDownRotation.Margin = new System.Windows.Forms.Padding(0);
            this.m_UpDownRotation.MaxValue = 0D;
            this.m_UpDownRotation.MinValue = 0D;
            this.m_UpDownRotation.Name = "m_UpDownRotation";
            this.m_UpDownRotation.Size = new System.Drawing.Size(120, 20);
            this.m_UpDownRotation.TabIndex = 18;
            this.m_UpDownRotation.Value = 0D;
            this.m_UpDownRotation.ValueChanged += new System.EventHandler(this.m_UpDownRotation_ValueChanged);
            // 
            // m_UpDownHorizonOffset
            // 
            this.m_UpDownHorizonOffset.Digits = 1;
            this.m_UpDownHorizonOffset.Increment = 1D;
            this.m_UpDownHorizonOffset.Location = new System.Drawing.Point(95, 22);
            this.m_UpDownHorizonOffset.Margin = new System.Windows.Forms.Padding(0);
            this.m_UpDownHorizonOffset.MaxValue = 0D;
            this.m_UpDownHorizonOffset.MinValue = 0D;
            this.m_UpDownHorizonOffset.Name = "m_UpDownHorizonOffset";
            this.m_UpDownHorizonOffset.Size = new System.Drawing.Size(120, 20);
            this.m_UpDownHorizonOffset.TabIndex = 12;
            this.m_UpDownHorizonOffset.Value = 0D;
            this.m_UpDownHorizonOffset.ValueChanged += new System.EventHandler(this.m_UpDownHorizonOffset_ValueChanged);
            // 
            // SymbolLine3DModelSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxProperties);
            this.Name = "SymbolLine3DModelSetting";
            this.Size = new System.Drawing.Size(484, 108);
            this.m_groupBoxProperties.ResumeLayout(false);
            this.m_groupBoxProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
