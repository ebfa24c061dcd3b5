using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// Lists the swatches of a colour library being imported, all checked, so the user picks
    /// which of them to import.
    /// </summary>
    internal class ImportLibraryForm : Form
    {
        private CheckedListBox m_checkedListBox;
        private Button m_buttonOK;
        private Button m_buttonCancel;
        private ColorLibrary m_colorLibrary;

        public ImportLibraryForm()
        {
            this.InitializeComponent();
        }

        public ColorLibrary ColorLibrary
        {
            get
            {
                return this.m_colorLibrary;
            }
            set
            {
                this.m_colorLibrary = value;
                // A new library replaces the whole list; null leaves the list empty.
                this.m_checkedListBox.Items.Clear();
                if (value != null)
                {
                    foreach (ColorSwatch colorSwatch in value)
                    {
                        // Swatches are added in library order, so a list index is also a library
                        // index. GetCheckedIndexes relies on this.
                        this.m_checkedListBox.Items.Add(colorSwatch.Name, true);
                    }
                }
            }
        }

        /// <summary>
        /// The indexes in the library of the checked swatches, in library order.
        /// </summary>
        public int[] GetCheckedIndexes()
        {
            List<int> indexes = new List<int>();
            foreach (int index in this.m_checkedListBox.CheckedIndices)
            {
                indexes.Add(index);
            }
            // Sorting gives ascending library order whatever order CheckedIndices enumerates in.
            indexes.Sort();
            return indexes.ToArray();
        }

        private void InitializeComponent()
        {
            this.m_checkedListBox = new CheckedListBox();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.SuspendLayout();
            this.m_checkedListBox.Location = new Point(12, 12);
            this.m_checkedListBox.Size = new Size(256, 200);
            this.m_checkedListBox.CheckOnClick = true;
            this.m_buttonOK.Location = new Point(112, 222);
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.Text = Properties.StringResources.String_Button_OK;
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonCancel.Location = new Point(193, 222);
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(280, 257);
            this.Controls.AddRange(new Control[] { this.m_checkedListBox, this.m_buttonOK, this.m_buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.StringResources.String_ColorButton_ImportColorLibrary;
            this.ResumeLayout(false);
        }
    }
}
