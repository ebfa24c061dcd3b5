using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 外部符号库信息窗口: the caption, icon and file of an external symbol library on the
    /// external-library bar. Adding a library picks its file first (OpenFile) and commits it
    /// (ClickButtonOK); editing shows the form.
    /// </summary>
    internal class ExternalSymbolLibInfoForm : Form
    {
        private ExternalSymbolLibInfo m_externalSymbolLibInfo;
        private ImageList m_imageList;
        private Label m_labelCaption;
        private TextBox m_textBoxCaption;
        private Label m_labelPath;
        private TextBox m_textBoxPath;
        private Button m_buttonBrowse;
        private Label m_labelIcon;
        private ComboBox m_comboBoxIcon;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public ExternalSymbolLibInfoForm()
        {
            InitializeComponent();
            this.SymbolType = SymbolType.Marker;
        }

        public OpenReason OpenReason { get; set; }

        /// <summary>
        /// The kind of library the file holds: it picks the file filter.
        /// </summary>
        public SymbolType SymbolType { get; set; }

        public ExternalSymbolLibInfo ExternalSymbolLibInfo
        {
            get
            {
                return m_externalSymbolLibInfo;
            }
            set
            {
                m_externalSymbolLibInfo = value;
                if (value != null)
                {
                    m_textBoxCaption.Text = value.Caption;
                    m_textBoxPath.Text = value.ExternalFullPath;
                    if (value.ImageIndex >= 0 && value.ImageIndex < m_comboBoxIcon.Items.Count)
                    {
                        m_comboBoxIcon.SelectedIndex = value.ImageIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Offers the bar's icons to pick from.
        /// </summary>
        public void Initialize(ImageList imageList)
        {
            m_imageList = imageList;
            m_comboBoxIcon.Items.Clear();
            for (int i = 0; i < imageList.Images.Count; i++)
            {
                m_comboBoxIcon.Items.Add(i);
            }
            this.Text = StringResources.String_ExternalSymbolLibInfoForm_OpenFormText;
            m_buttonBrowse.Enabled = this.OpenReason == OpenReason.Add;
            m_textBoxPath.ReadOnly = true;
        }

        /// <summary>
        /// Asks for the library file; a new library takes the file's name as its caption.
        /// </summary>
        public bool OpenFile()
        {
            bool result = false;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                switch (this.SymbolType)
                {
                    case SymbolType.Line:
                    case SymbolType.Line3D:
                        dialog.Filter = StringResources.String_LineLibrary_Filter;
                        break;
                    case SymbolType.Fill:
                    case SymbolType.Fill3D:
                        dialog.Filter = StringResources.String_FillLibrary_Filter;
                        break;
                    default:
                        dialog.Filter = StringResources.String_MarkerLibrary_Filter;
                        break;
                }
                if (dialog.ShowDialog(this.Owner) == DialogResult.OK)
                {
                    m_textBoxPath.Text = dialog.FileName;
                    if (string.IsNullOrEmpty(m_textBoxCaption.Text))
                    {
                        m_textBoxCaption.Text = Path.GetFileNameWithoutExtension(dialog.FileName);
                    }
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the caption, icon and file into the library info and closes with OK.
        /// </summary>
        public void ClickButtonOK()
        {
            if (m_externalSymbolLibInfo != null)
            {
                m_externalSymbolLibInfo.Caption = m_textBoxCaption.Text;
                if (m_comboBoxIcon.SelectedIndex >= 0)
                {
                    m_externalSymbolLibInfo.ImageIndex = m_comboBoxIcon.SelectedIndex;
                }
                if (this.OpenReason == OpenReason.Add)
                {
                    m_externalSymbolLibInfo.ExternalPath = m_textBoxPath.Text;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            ClickButtonOK();
        }

        private void m_buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void m_comboBoxIcon_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && m_imageList != null && e.Index < m_imageList.Images.Count && m_imageList.Images[e.Index] != null)
            {
                e.Graphics.DrawImage(m_imageList.Images[e.Index], e.Bounds.X + 2, e.Bounds.Y + 1, m_imageList.ImageSize.Width, m_imageList.ImageSize.Height);
            }
            e.DrawFocusRectangle();
        }

        private void InitializeComponent()
        {
            this.m_labelCaption = new Label();
            this.m_textBoxCaption = new TextBox();
            this.m_labelPath = new Label();
            this.m_textBoxPath = new TextBox();
            this.m_buttonBrowse = new Button();
            this.m_labelIcon = new Label();
            this.m_comboBoxIcon = new ComboBox();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.AutoSize = true;
            this.m_labelCaption.Location = new Point(12, 15);
            this.m_labelCaption.Text = StringResources.String_Name;
            // 
            // m_textBoxCaption
            // 
            this.m_textBoxCaption.Location = new Point(80, 12);
            this.m_textBoxCaption.Size = new Size(260, 21);
            this.m_textBoxCaption.TabIndex = 0;
            // 
            // m_labelPath
            // 
            this.m_labelPath.AutoSize = true;
            this.m_labelPath.Location = new Point(12, 45);
            this.m_labelPath.Text = StringResources.String_FilePath;
            // 
            // m_textBoxPath
            // 
            this.m_textBoxPath.Location = new Point(80, 42);
            this.m_textBoxPath.Size = new Size(228, 21);
            this.m_textBoxPath.TabIndex = 1;
            // 
            // m_buttonBrowse
            // 
            this.m_buttonBrowse.Location = new Point(312, 41);
            this.m_buttonBrowse.Size = new Size(28, 23);
            this.m_buttonBrowse.TabIndex = 2;
            this.m_buttonBrowse.Text = "...";
            this.m_buttonBrowse.Click += new EventHandler(this.m_buttonBrowse_Click);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.AutoSize = true;
            this.m_labelIcon.Location = new Point(12, 75);
            this.m_labelIcon.Text = StringResources.String_Icon;
            // 
            // m_comboBoxIcon
            // 
            this.m_comboBoxIcon.DrawMode = DrawMode.OwnerDrawFixed;
            this.m_comboBoxIcon.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxIcon.ItemHeight = 18;
            this.m_comboBoxIcon.Location = new Point(80, 72);
            this.m_comboBoxIcon.Size = new Size(80, 24);
            this.m_comboBoxIcon.TabIndex = 3;
            this.m_comboBoxIcon.DrawItem += new DrawItemEventHandler(this.m_comboBoxIcon_DrawItem);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new Point(184, 110);
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = StringResources.String_Button_OK;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(265, 110);
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = StringResources.String_Button_Cancel;
            // 
            // ExternalSymbolLibInfoForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(352, 145);
            this.Controls.AddRange(new Control[] { this.m_labelCaption, this.m_textBoxCaption, this.m_labelPath, this.m_textBoxPath,
                this.m_buttonBrowse, this.m_labelIcon, this.m_comboBoxIcon, this.m_buttonOK, this.m_buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExternalSymbolLibInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
