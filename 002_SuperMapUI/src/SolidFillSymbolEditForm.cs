/*
 * A dialog that edits the ID, name and color of a solid fill symbol, used through
 * ISymbolEditorForm. The caller sets Resources and Symbol (or SymbolFill), and optionally
 * IsNewSymbol and IsNeedMessage, then calls FormShowDialog. The Symbol setter loads the ID and
 * name into the controls, plus the color for solid fills. On OK the form validates the ID and asks
 * before reusing an ID already in the fill library. It then writes name, ID and color back to the
 * held symbol and closes with DialogResult.OK, after which the caller reads Symbol and
 * CanOverride.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.UI.Properties;
using System.Drawing.Drawing2D;

namespace SuperMap.UI
{
    internal class SolidFillSymbolEditForm : Form, ISymbolEditorForm
    {
        private SymbolFill m_symbolFill;
        private SuperMap.Data.Resources resources;
        /// <summary>
        /// When false, the OK handler skips the duplicate-ID prompt.
        /// </summary>
        private Boolean _isNeedMessage;
        /// <summary>
        /// Only the duplicate-ID prompt sets this; when no prompt is shown it keeps its previous
        /// value, false by default.
        /// </summary>
        private Boolean m_canOverride;

        private IContainer components;
        private NumericOnlyTextBox textBoxID;
        private TextBox textBoxName;
        private Label labelID;
        private Label labelName;
        private Button buttonCancel;
        private Button buttonOK;
        private ColorButton colorButton;
        private Label m_label;

        public SolidFillSymbolEditForm()
        {
            InitializeComponent();
            this._isNeedMessage = true;
            labelID.Text = StringResources.String_SymbolNumber;
            labelName.Text = StringResources.String_SymbolName;
            this.Text = StringResources.String_SolidFillSymbolEditForm;
            // This runs after InitializeComponent, so it replaces the designer minimum of 1. The
            // text box then rejects IDs up to the system fill maximum.
            this.textBoxID.MinInt32Value = SymbolLibrary.SystemSymbolFillMaxID + 1;
            this.Shown += new EventHandler(SolidFillSymbolEditForm_Shown);
        }

        private void SolidFillSymbolEditForm_Shown(object sender, EventArgs e)
        {
            // This is read on Shown rather than in the constructor because IsNewSymbol is assigned
            // after construction.
            if (this.IsNewSymbol)
            {
                m_label.Text = StringResources.String_SolidFillForm_Warning;
            }
            else
            {
                m_label.Text = String.Empty;
            }
        }

        public SymbolFill SymbolFill
        {
            get
            {
                return m_symbolFill;
            }

            set
            {
                if (value != null)
                {
                    // The form keeps a new SymbolFill built from the one passed in; edits go to
                    // that instance, and the getter returns it.
                    m_symbolFill = new SymbolFill(value);
                }
                else
                    m_symbolFill = null;

                if (m_symbolFill != null)
                {
                    textBoxID.Text = m_symbolFill.ID.ToString();
                    textBoxName.Text = m_symbolFill.Name;

                    // The color button is loaded only for solid fills; otherwise it keeps its
                    // current color, which OK still writes as the solid color.
                    if (m_symbolFill.IsSolidFill())
                    {
                        Color color = m_symbolFill.GetSolidColor();
                        colorButton.Color = color;
                    }
                }
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // An invalid ID shows the allowed range and leaves the dialog open.
            if (textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
            {
                MessageBox.Show(String.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, this.textBoxID.MinInt32Value, this.textBoxID.MaxInt32Value), StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The name is written before the duplicate prompt, so cancelling that prompt still
            // leaves the new name on the held symbol.
            m_symbolFill.Name = textBoxName.Text;
            //执行IDchanged操作
            int newid = textBoxID.IntValue;
            if (newid != m_symbolFill.ID)
            {
                // Resources must be set before OK whenever the ID changes and messages are on,
                // because its FillLibrary is consulted here.
                if (this._isNeedMessage && this.Resources.FillLibrary.Contains(newid))
                {
                    String warning = String.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + System.Environment.NewLine + StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, newid);
                    // Cancel is the default button; choosing it returns with the ID unchanged and
                    // the dialog still open.
                    DialogResult result = MessageBox.Show(warning, StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            m_canOverride = true;
                            break;
                        case DialogResult.No:
                            m_canOverride = false;
                            break;
                        case DialogResult.Cancel:
                            return;
                    }
                }
                // Yes and No both go on to change the ID; they differ only in the CanOverride
                // value the caller reads.
                m_symbolFill.SetID(newid, true);
            }
            m_symbolFill.SetSolidColor(colorButton.Color);

            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region ISymbolEditorForm 成员

        public SuperMap.Data.Symbol Symbol
        {
            get
            {
                return SymbolFill;
            }
            set
            {
                // A symbol that is not a SymbolFill becomes null here, which leaves the controls
                // as they were.
                SymbolFill = value as SymbolFill;
            }
        }

        public DialogResult FormShowDialog(IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }

        public SuperMap.Data.Resources Resources
        {
            get
            {
                return resources;
            }
            set
            {
                resources = value;
            }
        }

        public Boolean CanOverride
        {
            get
            {
                return this.m_canOverride;
            }
        }

        public void RefreshEditingPreview()
        {
        }

        public void RefreshPreview()
        {
        }

        public void DisposeForm()
        {
            // After disposal the form can no longer be shown.
            this.Dispose();
        }

        public bool IsNeedMessage
        {
            get { return _isNeedMessage; }
            set { _isNeedMessage = value; }
        }

        public GeoStyle PreviewStyle
        {
            get;
            set;
        }

        public Boolean IsNewSymbol
        {
            get;
            set;
        }
        #endregion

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
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelID = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.m_label = new System.Windows.Forms.Label();
            this.colorButton = new ColorButton();
            this.textBoxID = new NumericOnlyTextBox();
            this.SuspendLayout();
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(182, 53);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(93, 21);
            this.textBoxName.TabIndex = 2;
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(117, 15);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(23, 12);
            this.labelID.TabIndex = 16;
            this.labelID.Text = "ID:";
            this.labelID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(117, 56);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 12);
            this.labelName.TabIndex = 15;
            this.labelName.Text = "Name:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 89);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = StringResources.String_Button_Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(117, 89);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = StringResources.String_Button_OK;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_label
            // 
            this.m_label.AutoSize = true;
            this.m_label.ForeColor = System.Drawing.Color.Red;
            this.m_label.Location = new System.Drawing.Point(10, 121);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(0, 12);
            this.m_label.TabIndex = 24;
            // 
            // colorButton
            // 
            this.colorButton.AlphaEnabled = true;
            this.colorButton.Color = System.Drawing.Color.Empty;
            this.colorButton.Location = new System.Drawing.Point(12, 12);
            this.colorButton.Name = "colorButton";
            this.colorButton.ShowOtherColor = true;
            this.colorButton.Size = new System.Drawing.Size(99, 101);
            this.colorButton.TabIndex = 23;
            this.colorButton.TabStop = false;
            this.colorButton.Text = "colorButton1";
            this.colorButton.UseVisualStyleBackColor = true;
            // 
            // textBoxID
            // 
            this.textBoxID.AllowSpace = false;
            this.textBoxID.DecimalDigits = 0;
            this.textBoxID.DefaultText = "15";
            this.textBoxID.DoubleValue = 15D;
            this.textBoxID.IntValue = 15;
            this.textBoxID.Location = new System.Drawing.Point(182, 12);
            this.textBoxID.MaxLength = 8;
            this.textBoxID.MinInt32Value = 1;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.textBoxID.ShowErrorTip = true;
            this.textBoxID.Size = new System.Drawing.Size(93, 21);
            this.textBoxID.TabIndex = 1;
            this.textBoxID.Text = "15";
            this.textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // SolidFillSymbolEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 142);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.colorButton);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SolidFillSymbolEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SolidFillSymbolEditForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
