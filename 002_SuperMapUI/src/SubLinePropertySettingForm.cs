using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 子线属性设置窗口: the properties of the selected parts of a line symbol — their kind, the
    /// character or marker a character or customization part repeats, its rotation and offsets.
    /// Every change is written to all the parts at once and announced through PropertyChanged.
    /// </summary>
    internal class SubLinePropertySettingForm : Form
    {
        private SymbolLineBase[] m_symbolLineBases;
        private Dictionary<int, int> m_recentSelectedIDs;
        private bool m_isInitializing;

        private Label m_labelType;
        private LineBaseComboBox m_comboBoxType;
        private Label m_labelCharacter;
        private TextBox m_textBoxCharacter;
        private Label m_labelCustomization;
        private Button m_buttonCustomization;
        private Label m_labelRotation;
        private NumericUpDown m_numericRotation;
        private Label m_labelHorizonOffset;
        private NumericUpDown m_numericHorizonOffset;
        private Label m_labelVerticalOffset;
        private NumericUpDown m_numericVerticalOffset;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public event EventHandler PropertyChanged;

        public SubLinePropertySettingForm()
        {
            InitializeComponent();
            m_recentSelectedIDs = new Dictionary<int, int>();
        }

        public Resources Resources { get; set; }

        /// <summary>
        /// The markers picked lately for customization parts, offered first next time.
        /// </summary>
        public Dictionary<int, int> RecentSelectedIDs
        {
            get
            {
                return m_recentSelectedIDs;
            }
            set
            {
                // Null becomes an empty dictionary, so the field passed by ref to the picker is
                // never null.
                m_recentSelectedIDs = value ?? new Dictionary<int, int>();
            }
        }

        /// <summary>
        /// The parts edited; the form shows the first one's values.
        /// </summary>
        public SymbolLineBase[] SymbolLineBases
        {
            get
            {
                return m_symbolLineBases;
            }
            set
            {
                // A null or empty array is stored, but the controls keep showing the previous
                // values.
                m_symbolLineBases = value;
                if (m_symbolLineBases != null && m_symbolLineBases.Length > 0)
                {
                    // Keeps the change handlers from writing the first part's values into every
                    // part and raising PropertyChanged while loading.
                    m_isInitializing = true;
                    SymbolLineBase lineBase = m_symbolLineBases[0];
                    // Items are enum names. A type that is not listed gives -1, which clears the
                    // selection.
                    int typeIndex = m_comboBoxType.Items.IndexOf(lineBase.Type.ToString());
                    m_comboBoxType.SelectedIndex = typeIndex;
                    // Codes of 0 or less show as empty text.
                    m_textBoxCharacter.Text = lineBase.Code > 0 ? ((char)lineBase.Code).ToString() : string.Empty;
                    // NumericUpDown.Value throws outside Minimum..Maximum, so stored values are
                    // clamped. A rotation of 400 shows as 360 and is not written back unless it is
                    // edited.
                    m_numericRotation.Value = Math.Max(m_numericRotation.Minimum, Math.Min(m_numericRotation.Maximum, (decimal)lineBase.Rotation));
                    m_numericHorizonOffset.Value = Math.Max(m_numericHorizonOffset.Minimum, Math.Min(m_numericHorizonOffset.Maximum, lineBase.HorizonOffset));
                    m_numericVerticalOffset.Value = Math.Max(m_numericVerticalOffset.Minimum, Math.Min(m_numericVerticalOffset.Maximum, lineBase.VerticalOffset));
                    m_isInitializing = false;
                    RefreshControlsVisible(lineBase.Type);
                }
            }
        }

        private static bool IsCharacterType(SymbolLineBaseType type)
        {
            // Matched by name prefix, so renaming enum members changes which inputs are shown.
            return type.ToString().StartsWith("Character", StringComparison.Ordinal);
        }

        private static bool IsCustomizationType(SymbolLineBaseType type)
        {
            return type.ToString().StartsWith("Customization", StringComparison.Ordinal);
        }

        private void RefreshControlsVisible(SymbolLineBaseType type)
        {
            m_labelCharacter.Visible = m_textBoxCharacter.Visible = IsCharacterType(type);
            m_labelCustomization.Visible = m_buttonCustomization.Visible = IsCustomizationType(type);
        }

        private void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, EventArgs.Empty);
            }
        }

        private void m_comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isInitializing || m_symbolLineBases == null || m_comboBoxType.SelectedIndex < 0)
            {
                return;
            }
            // Turns the listed name back into the enum value, and throws if an item is not a
            // member name.
            SymbolLineBaseType type = (SymbolLineBaseType)Enum.Parse(typeof(SymbolLineBaseType), m_comboBoxType.SelectedItem.ToString());
            foreach (SymbolLineBase lineBase in m_symbolLineBases)
            {
                lineBase.Type = type;
            }
            RefreshControlsVisible(type);
            OnPropertyChanged();
        }

        private void m_textBoxCharacter_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box leaves the codes as they were. MaxLength is 1, so the first UTF-16
            // unit is the whole text.
            if (m_isInitializing || m_symbolLineBases == null || m_textBoxCharacter.Text.Length == 0)
            {
                return;
            }
            int code = m_textBoxCharacter.Text[0];
            foreach (SymbolLineBase lineBase in m_symbolLineBases)
            {
                lineBase.Code = code;
            }
            OnPropertyChanged();
        }

        /// <summary>
        /// Picks the marker a customization part repeats.
        /// </summary>
        private void m_buttonCustomization_Click(object sender, EventArgs e)
        {
            if (m_symbolLineBases == null || m_symbolLineBases.Length == 0)
            {
                return;
            }
            try
            {
                JudgeSymbolType judgeType = new JudgeSymbolType(SymbolMarkerType.Mix, SymbolMarkerType.Vector);
                // Starts from the first part's code. The recent list is passed by ref, so the
                // picker may replace it. A result below 0 means nothing was picked and nothing
                // changes.
                int id = ObjectsToolkit.SelectSymbol(this.Resources, SymbolType.Line, judgeType, m_symbolLineBases[0].Code, ref m_recentSelectedIDs);
                if (id > -1)
                {
                    foreach (SymbolLineBase lineBase in m_symbolLineBases)
                    {
                        lineBase.Code = id;
                    }
                    OnPropertyChanged();
                }
            }
            catch (Exception ex)
            {
                // Failures are shown here instead of escaping the click handler.
                TraceMessage.Show(ex);
            }
        }

        private void m_numeric_ValueChanged(object sender, EventArgs e)
        {
            if (m_isInitializing || m_symbolLineBases == null)
            {
                return;
            }
            foreach (SymbolLineBase lineBase in m_symbolLineBases)
            {
                // Shared by the three inputs: anything that is not the rotation or horizontal
                // offset is taken as the vertical offset.
                if (sender == m_numericRotation)
                {
                    lineBase.Rotation = (double)m_numericRotation.Value;
                }
                else if (sender == m_numericHorizonOffset)
                {
                    // No DecimalPlaces are set, so the value is whole and the cast drops nothing.
                    lineBase.HorizonOffset = (int)m_numericHorizonOffset.Value;
                }
                else
                {
                    lineBase.VerticalOffset = (int)m_numericVerticalOffset.Value;
                }
            }
            OnPropertyChanged();
        }

        private static NumericUpDown NewNumeric(int minimum, int maximum, int y, int tabIndex)
        {
            NumericUpDown numeric = new NumericUpDown();
            numeric.Minimum = minimum;
            numeric.Maximum = maximum;
            numeric.Location = new Point(120, y);
            numeric.Size = new Size(140, 21);
            numeric.TabIndex = tabIndex;
            return numeric;
        }

        private static Label NewLabel(string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, y + 3);
            label.Text = text;
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.m_labelType = NewLabel(StringResources.String_SymbolLineEditor_LineBaseSetting, 12);
            this.m_comboBoxType = new LineBaseComboBox();
            this.m_comboBoxType.Location = new Point(120, 12);
            this.m_comboBoxType.Size = new Size(140, 21);
            this.m_comboBoxType.TabIndex = 0;
            this.m_comboBoxType.SelectedIndexChanged += new EventHandler(this.m_comboBoxType_SelectedIndexChanged);
            this.m_labelCharacter = NewLabel(StringResources.String_SymbolLineEditor_CharactersLabel, 42);
            this.m_textBoxCharacter = new TextBox();
            this.m_textBoxCharacter.Location = new Point(120, 42);
            this.m_textBoxCharacter.Size = new Size(140, 21);
            this.m_textBoxCharacter.MaxLength = 1;
            this.m_textBoxCharacter.TabIndex = 1;
            this.m_textBoxCharacter.TextChanged += new EventHandler(this.m_textBoxCharacter_TextChanged);
            this.m_labelCustomization = NewLabel(StringResources.String_SymbolLineEditor_CustomizationLabel, 42);
            this.m_buttonCustomization = new Button();
            this.m_buttonCustomization.Location = new Point(120, 41);
            this.m_buttonCustomization.Size = new Size(140, 23);
            this.m_buttonCustomization.Text = "...";
            this.m_buttonCustomization.TabIndex = 2;
            this.m_buttonCustomization.Click += new EventHandler(this.m_buttonCustomization_Click);
            this.m_labelRotation = NewLabel(StringResources.String_SymbolLineEditor_RotationLabel, 72);
            this.m_numericRotation = NewNumeric(-360, 360, 72, 3);
            this.m_labelHorizonOffset = NewLabel(StringResources.String_SymbolLineEditor_HorizonOffsetLabel, 102);
            this.m_numericHorizonOffset = NewNumeric(-1000, 1000, 102, 4);
            this.m_labelVerticalOffset = NewLabel(StringResources.String_SymbolLineEditor_VerticalOffsetLabel, 132);
            this.m_numericVerticalOffset = NewNumeric(-1000, 1000, 132, 5);
            this.m_numericRotation.ValueChanged += new EventHandler(this.m_numeric_ValueChanged);
            this.m_numericHorizonOffset.ValueChanged += new EventHandler(this.m_numeric_ValueChanged);
            this.m_numericVerticalOffset.ValueChanged += new EventHandler(this.m_numeric_ValueChanged);
            this.m_buttonOK = new Button();
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonOK.Location = new Point(104, 168);
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = StringResources.String_Button_OK;
            this.m_buttonCancel = new Button();
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(185, 168);
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = StringResources.String_Button_Cancel;
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(272, 203);
            this.Controls.AddRange(new Control[] { this.m_labelType, this.m_comboBoxType, this.m_labelCharacter, this.m_textBoxCharacter,
                this.m_labelCustomization, this.m_buttonCustomization, this.m_labelRotation, this.m_numericRotation,
                this.m_labelHorizonOffset, this.m_numericHorizonOffset, this.m_labelVerticalOffset, this.m_numericVerticalOffset,
                this.m_buttonOK, this.m_buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubLinePropertySettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.String_SymbolLineEditor_ChildrenLineProperty;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
