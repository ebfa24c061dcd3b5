using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维点符号编辑窗口: the number, name, model and thumbnail of a 3D marker symbol. The form
    /// edits a copy; the caller reads the name and number from Symbol and applies GeoModel and
    /// Thumbnail itself.
    /// </summary>
    internal class SymbolMarker3DEditorInternalForm : Form, ISymbolEditorForm
    {
        private SymbolMarker3D m_symbolMarker3D;
        private GeoModel m_geoModel;
        private Bitmap m_thumbnail;
        private Resources m_resources;
        private bool m_isNeedMessage;
        private bool m_canOverride;

        private IContainer components;
        private Label m_labelID;
        private NumericOnlyTextBox m_textBoxID;
        private Label m_labelName;
        private TextBox m_textBoxName;
        private Label m_labelModel;
        private TextBox m_textBoxModel;
        private Button m_buttonSetModel;
        private GroupBox m_groupBoxThumbnail;
        private PictureBox m_pictureBoxThumbnail;
        private Button m_buttonSetThumbnail;
        private Button m_buttonClearThumbnail;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public SymbolMarker3DEditorInternalForm()
        {
            InitializeComponent();
            // Overwrite questions are asked unless the caller turns IsNeedMessage off.
            m_isNeedMessage = true;
            // User IDs lie above the system marker range.
            m_textBoxID.MinInt32Value = SymbolLibrary.SystemSymbolMarkerMaxID + 1;
            m_textBoxID.MaxInt32Value = UIBase.MAX_SYMBOL_ID;
        }

        /// <summary>
        /// The symbol edited; the form works on a copy of it.
        /// </summary>
        public SymbolMarker3D SymbolMarker3D
        {
            get
            {
                return m_symbolMarker3D;
            }
            set
            {
                m_symbolMarker3D = value == null ? null : new SymbolMarker3D(value);
                // A null value leaves the text boxes, the model and the thumbnail as they were.
                if (m_symbolMarker3D != null)
                {
                    m_textBoxID.Text = m_symbolMarker3D.ID.ToString();
                    m_textBoxName.Text = m_symbolMarker3D.Name;
                    m_geoModel = m_symbolMarker3D.GetGeoModel();
                    SetThumbnail(m_symbolMarker3D.GetThumbnail());
                }
            }
        }

        /// <summary>
        /// The model the symbol shows: the symbol's own, or the one loaded from a model file.
        /// </summary>
        public GeoModel GeoModel
        {
            get
            {
                return m_geoModel;
            }
        }

        /// <summary>
        /// The picture shown for the symbol in lists; null once cleared.
        /// </summary>
        public Bitmap Thumbnail
        {
            get
            {
                return m_thumbnail;
            }
        }

        /// <summary>
        /// A new symbol is given its number and name here; its model is loaded before OK.
        /// </summary>
        public bool IsNewSymbol3D { get; set; }

        /// <summary>
        /// An inline marker keeps the number it has in its library.
        /// </summary>
        public bool IsInlineMarkerLibrary
        {
            get
            {
                // The box's Enabled state is the only record of this flag.
                return !m_textBoxID.Enabled;
            }
            set
            {
                m_textBoxID.Enabled = !value;
            }
        }

        private void SetThumbnail(Bitmap thumbnail)
        {
            m_thumbnail = thumbnail;
            // The picture box and Thumbnail share one Bitmap; null clears both.
            m_pictureBoxThumbnail.Image = thumbnail;
        }

        private void m_buttonSetModel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = StringResources.String_ModelFileFilter;
                dialog.Title = StringResources.String_ImportModel;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    GeoModel model = GeoModel.CreateInstanceFromFile(dialog.FileName);
                    if (model != null)
                    {
                        m_geoModel = model;
                        // The box only shows the path; the loaded model is what OK checks and the
                        // caller reads.
                        m_textBoxModel.Text = dialog.FileName;
                    }
                    else
                    {
                        // A failed load keeps the previous model.
                        MessageBox.Show(StringResources.String_Tips_OperationFailed, StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void m_buttonSetThumbnail_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = StringResources.String_PictureFileFilter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        using (Image image = Image.FromFile(dialog.FileName))
                        {
                            // Copying into a new Bitmap lets the Image be disposed, which releases
                            // the file that GDI+ keeps locked while an Image read by FromFile is
                            // alive.
                            SetThumbnail(new Bitmap(image));
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable picture leaves the previous thumbnail in place.
                        TraceMessage.Show(ex);
                    }
                }
            }
        }

        private void m_buttonClearThumbnail_Click(object sender, EventArgs e)
        {
            SetThumbnail(null);
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // An inline marker keeps its number, so range errors are ignored while the box is
            // disabled. The message shows the range set in the constructor.
            if (m_textBoxID.Enabled && m_textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
            {
                MessageBox.Show(String.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, m_textBoxID.MinInt32Value, m_textBoxID.MaxInt32Value), StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Every symbol needs a model, and a new symbol is built from it just below.
            if (m_geoModel == null)
            {
                MessageBox.Show(StringResources.String_SetModel, StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_symbolMarker3D == null)
            {
                // Only a form given no symbol gets here; the thumbnail passed may be null.
                m_symbolMarker3D = new SymbolMarker3D(m_thumbnail, m_geoModel);
            }
            m_symbolMarker3D.Name = m_textBoxName.Text;
            int newID = m_textBoxID.IntValue;
            // SetID runs only when the number may be edited and has changed.
            if (m_textBoxID.Enabled && newID != m_symbolMarker3D.ID)
            {
                // Same rule as the other symbol editors: Yes overwrites the symbol of that number,
                // No keeps both, Cancel keeps the form open.
                if (m_isNeedMessage && m_resources != null && m_resources.MarkerLibrary.Contains(newID))
                {
                    string warning = String.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + System.Environment.NewLine + StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, newID);
                    // Cancel is the default button, so pressing Enter does not overwrite an
                    // existing symbol.
                    DialogResult result = MessageBox.Show(warning, StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    m_canOverride = result == DialogResult.Yes;
                }
                m_symbolMarker3D.SetID(newID, true);
            }
            // The OK button has no DialogResult of its own, so each return above leaves the dialog
            // open; only this line closes it.
            this.DialogResult = DialogResult.OK;
        }

        #region ISymbolEditorForm 成员

        public Symbol Symbol
        {
            get
            {
                return this.SymbolMarker3D;
            }
            set
            {
                this.SymbolMarker3D = value as SymbolMarker3D;
            }
        }

        public GeoStyle PreviewStyle { get; set; }

        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        public bool CanOverride
        {
            get
            {
                return m_canOverride;
            }
        }

        public bool IsNeedMessage
        {
            get
            {
                return m_isNeedMessage;
            }
            set
            {
                m_isNeedMessage = value;
            }
        }

        public bool IsNewSymbol { get; set; }

        /// <summary>
        /// This form draws no preview, so both refresh calls do nothing.
        /// </summary>
        public void RefreshEditingPreview()
        {
        }

        public void RefreshPreview()
        {
        }

        public DialogResult FormShowDialog(IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }

        public void DisposeForm()
        {
            this.Dispose();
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
            this.components = new Container();
            this.m_labelID = new Label();
            this.m_textBoxID = new NumericOnlyTextBox();
            this.m_labelName = new Label();
            this.m_textBoxName = new TextBox();
            this.m_labelModel = new Label();
            this.m_textBoxModel = new TextBox();
            this.m_buttonSetModel = new Button();
            this.m_groupBoxThumbnail = new GroupBox();
            this.m_pictureBoxThumbnail = new PictureBox();
            this.m_buttonSetThumbnail = new Button();
            this.m_buttonClearThumbnail = new Button();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.m_groupBoxThumbnail.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelID
            // 
            this.m_labelID.AutoSize = true;
            this.m_labelID.Location = new Point(12, 15);
            this.m_labelID.Text = StringResources.String_SymbolNumber;
            // 
            // m_textBoxID
            // 
            this.m_textBoxID.Location = new Point(90, 12);
            this.m_textBoxID.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_textBoxID.Size = new Size(200, 21);
            this.m_textBoxID.TabIndex = 0;
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Location = new Point(12, 45);
            this.m_labelName.Text = StringResources.String_SymbolName;
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Location = new Point(90, 42);
            this.m_textBoxName.Size = new Size(200, 21);
            this.m_textBoxName.TabIndex = 1;
            // 
            // m_labelModel
            // 
            this.m_labelModel.AutoSize = true;
            this.m_labelModel.Location = new Point(12, 75);
            this.m_labelModel.Text = StringResources.String_SetModel;
            // 
            // m_textBoxModel
            // 
            this.m_textBoxModel.Location = new Point(90, 72);
            this.m_textBoxModel.ReadOnly = true;
            this.m_textBoxModel.Size = new Size(166, 21);
            this.m_textBoxModel.TabIndex = 2;
            // 
            // m_buttonSetModel
            // 
            this.m_buttonSetModel.Location = new Point(262, 71);
            this.m_buttonSetModel.Size = new Size(28, 23);
            this.m_buttonSetModel.TabIndex = 3;
            this.m_buttonSetModel.Text = "...";
            this.m_buttonSetModel.Click += new EventHandler(this.m_buttonSetModel_Click);
            // 
            // m_pictureBoxThumbnail
            // 
            this.m_pictureBoxThumbnail.BorderStyle = BorderStyle.FixedSingle;
            this.m_pictureBoxThumbnail.Location = new Point(12, 20);
            this.m_pictureBoxThumbnail.Size = new Size(96, 96);
            this.m_pictureBoxThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // m_buttonSetThumbnail
            // 
            this.m_buttonSetThumbnail.Location = new Point(120, 20);
            this.m_buttonSetThumbnail.Size = new Size(146, 23);
            this.m_buttonSetThumbnail.TabIndex = 4;
            this.m_buttonSetThumbnail.Text = StringResources.String_SymbolMarker3DEditor_SetThumbnail;
            this.m_buttonSetThumbnail.Click += new EventHandler(this.m_buttonSetThumbnail_Click);
            // 
            // m_buttonClearThumbnail
            // 
            this.m_buttonClearThumbnail.Location = new Point(120, 50);
            this.m_buttonClearThumbnail.Size = new Size(146, 23);
            this.m_buttonClearThumbnail.TabIndex = 5;
            this.m_buttonClearThumbnail.Text = StringResources.String_SymbolMarker3DEditor_ClearThumbnail;
            this.m_buttonClearThumbnail.Click += new EventHandler(this.m_buttonClearThumbnail_Click);
            // 
            // m_groupBoxThumbnail
            // 
            this.m_groupBoxThumbnail.Controls.Add(this.m_pictureBoxThumbnail);
            this.m_groupBoxThumbnail.Controls.Add(this.m_buttonSetThumbnail);
            this.m_groupBoxThumbnail.Controls.Add(this.m_buttonClearThumbnail);
            this.m_groupBoxThumbnail.Location = new Point(12, 104);
            this.m_groupBoxThumbnail.Size = new Size(278, 128);
            this.m_groupBoxThumbnail.Text = StringResources.String_SymbolMarker3DEditor_ThumbnailSettings;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new Point(134, 244);
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = StringResources.String_Button_OK;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(215, 244);
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = StringResources.String_Button_Cancel;
            // 
            // SymbolMarker3DEditorInternalForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(302, 279);
            this.Controls.AddRange(new Control[] { this.m_labelID, this.m_textBoxID, this.m_labelName, this.m_textBoxName,
                this.m_labelModel, this.m_textBoxModel, this.m_buttonSetModel, this.m_groupBoxThumbnail, this.m_buttonOK, this.m_buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolMarker3DEditorInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.String_SymbolMarker3DEditor;
            this.m_groupBoxThumbnail.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
