using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// sender is the control that raised the event; index is the one-based filter index.
    /// </summary>
    internal delegate void FilterChangedEventHandler(IWin32Window sender, int index);

    /// <summary>
    /// An open or save file dialog with the options of a derived control: ShowDialog shows
    /// <see cref="MSDialog"/> (made from FileDialogType when none is given) with the filter, title
    /// and file check set here, then keeps the chosen file name and filter index; a derived
    /// control with options of its own is then shown for them, with <see cref="Message"/> below.
    /// </summary>
    internal class FileDialogBase : UserControl
    {
        private FileDialogType m_fileDialogType;
        private FileDialog m_dialog;
        private bool m_checkFileExists;
        private int m_filterIndex;
        private string m_fileName;
        private string m_filter;
        private string m_title;
        private Label m_labelMessage;

        public event FilterChangedEventHandler EventFilterChanged;

        public FileDialogBase()
        {
            this.m_fileDialogType = FileDialogType.OpenFileDlg;
            this.m_checkFileExists = true;
            // FileDialog.FilterIndex is one-based, so 1 starts on the first filter of Filter.
            this.m_filterIndex = 1;
            this.m_fileName = string.Empty;
            this.m_filter = string.Empty;
            this.m_title = string.Empty;
        }

        public FileDialogType FileDialogType
        {
            get { return this.m_fileDialogType; }
            set { this.m_fileDialogType = value; }
        }

        public bool FileDlgCheckFileExists
        {
            get { return this.m_checkFileExists; }
            set { this.m_checkFileExists = value; }
        }

        /// <summary>
        /// The one-based index of the chosen filter.
        /// </summary>
        public int FileDlgFilterIndex
        {
            get { return this.m_filterIndex; }
            set { this.m_filterIndex = value; }
        }

        public string FileName
        {
            get { return this.m_fileName; }
            set { this.m_fileName = value; }
        }

        public string Filter
        {
            get { return this.m_filter; }
            set { this.m_filter = value; }
        }

        public string Title
        {
            get { return this.m_title; }
            set { this.m_title = value; }
        }

        /// <summary>
        /// A hint shown under the options, such as what is still to be filled in.
        /// </summary>
        public string Message
        {
            // Until Message is first set there is no label, so the options dialog gets no message
            // row.
            get { return this.m_labelMessage == null ? string.Empty : this.m_labelMessage.Text; }
            set
            {
                if (this.m_labelMessage == null)
                {
                    this.m_labelMessage = new Label();
                    this.m_labelMessage.AutoSize = true;
                    this.m_labelMessage.ForeColor = System.Drawing.Color.Red;
                }
                this.m_labelMessage.Text = value;
            }
        }

        public FileDialog MSDialog
        {
            get { return this.m_dialog; }
            set { this.m_dialog = value; }
        }

        public DialogResult ShowDialog()
        {
            if (this.m_dialog == null)
            {
                // A dialog is made only when none was given, and it is then kept. After the first
                // ShowDialog, changing FileDialogType no longer changes the kind of dialog.
                this.m_dialog = this.m_fileDialogType == FileDialogType.SaveFileDlg ? new SaveFileDialog() : new OpenFileDialog();
            }
            this.m_dialog.Filter = this.m_filter;
            this.m_dialog.FilterIndex = this.m_filterIndex;
            this.m_dialog.Title = this.m_title;
            this.m_dialog.FileName = this.m_fileName;
            this.m_dialog.CheckFileExists = this.m_checkFileExists;
            // Raised before the dialog opens, so listeners can set up the derived control's
            // options for the starting filter.
            this.OnFilterChanged(this.m_filterIndex);
            DialogResult result = this.m_dialog.ShowDialog(this.ParentForm);
            if (result == DialogResult.OK)
            {
                // The file name and filter index are kept only on OK. On Cancel the earlier values
                // stay.
                this.m_fileName = this.m_dialog.FileName;
                // Raised again only when the user picked a different filter from the one shown at
                // the start.
                if (this.m_filterIndex != this.m_dialog.FilterIndex)
                {
                    this.m_filterIndex = this.m_dialog.FilterIndex;
                    this.OnFilterChanged(this.m_filterIndex);
                }
                // Options are shown only when the derived control has child controls. Its result
                // then replaces OK, so Cancel there makes the whole call return Cancel even though
                // FileName has already changed.
                if (this.Controls.Count > 0)
                {
                    result = this.ShowOptions();
                }
            }
            return result;
        }

        /// <summary>
        /// Shows the derived control's options in a small dialog of their own.
        /// </summary>
        private DialogResult ShowOptions()
        {
            using (Form form = new Form())
            {
                Button buttonOK = new Button();
                Button buttonCancel = new Button();
                buttonOK.Text = Properties.StringResources.String_Button_OK;
                buttonOK.DialogResult = DialogResult.OK;
                buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
                buttonCancel.DialogResult = DialogResult.Cancel;
                // The control fills the top-left of the form; the message and buttons go below it,
                // 4 pixels under its bottom edge.
                this.Location = new System.Drawing.Point(0, 0);
                form.Controls.Add(this);
                int top = this.Height + 4;
                if (this.m_labelMessage != null)
                {
                    this.m_labelMessage.Location = new System.Drawing.Point(8, top);
                    form.Controls.Add(this.m_labelMessage);
                    top += 20;
                }
                // The width is at least 180 so both buttons fit. For a control 100 wide, the
                // client width is 180 and Cancel's left edge is 180 - 75 - 8 = 97 with the default
                // button width of 75.
                buttonCancel.Location = new System.Drawing.Point(Math.Max(this.Width, 180) - buttonCancel.Width - 8, top);
                buttonOK.Location = new System.Drawing.Point(buttonCancel.Left - buttonOK.Width - 6, top);
                form.Controls.Add(buttonOK);
                form.Controls.Add(buttonCancel);
                form.AcceptButton = buttonOK;
                form.CancelButton = buttonCancel;
                form.Text = this.m_title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                // For example, a control 200 high with a message gives top = 224 and a client
                // height of 224 + 23 + 8 = 255.
                form.ClientSize = new System.Drawing.Size(Math.Max(this.Width, 180), top + buttonOK.Height + 8);
                DialogResult result = form.ShowDialog();
                // The control and its message belong to the caller, not to the dialog.
                form.Controls.Remove(this);
                if (this.m_labelMessage != null)
                {
                    form.Controls.Remove(this.m_labelMessage);
                }
                // The using block disposes the form here. This control and its label were removed
                // first, so they survive for the next ShowDialog.
                return result;
            }
        }

        /// <summary>
        /// index is one-based, as in FileDlgFilterIndex.
        /// </summary>
        protected virtual void OnFilterChanged(int index)
        {
            if (this.EventFilterChanged != null)
            {
                this.EventFilterChanged(this, index);
            }
        }
    }
}
