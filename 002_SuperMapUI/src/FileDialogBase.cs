using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal delegate void FilterChangedEventHandler(IWin32Window sender, int index);

    /// <summary>
    /// An open or save file dialog with the options of a derived control: ShowDialog shows
    /// <see cref="MSDialog"/> (made from FileDialogType when none is given) with the filter, title
    /// and file check set here, then keeps the chosen file name and filter index.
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

        public event FilterChangedEventHandler EventFilterChanged;

        public FileDialogBase()
        {
            this.m_fileDialogType = FileDialogType.OpenFileDlg;
            this.m_checkFileExists = true;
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

        public FileDialog MSDialog
        {
            get { return this.m_dialog; }
            set { this.m_dialog = value; }
        }

        public DialogResult ShowDialog()
        {
            if (this.m_dialog == null)
            {
                this.m_dialog = this.m_fileDialogType == FileDialogType.SaveFileDlg ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
            }
            this.m_dialog.Filter = this.m_filter;
            this.m_dialog.FilterIndex = this.m_filterIndex;
            this.m_dialog.Title = this.m_title;
            this.m_dialog.FileName = this.m_fileName;
            this.m_dialog.CheckFileExists = this.m_checkFileExists;
            this.OnFilterChanged(this.m_filterIndex);
            DialogResult result = this.m_dialog.ShowDialog(this.ParentForm);
            if (result == DialogResult.OK)
            {
                this.m_fileName = this.m_dialog.FileName;
                if (this.m_filterIndex != this.m_dialog.FilterIndex)
                {
                    this.m_filterIndex = this.m_dialog.FilterIndex;
                    this.OnFilterChanged(this.m_filterIndex);
                }
            }
            return result;
        }

        protected virtual void OnFilterChanged(int index)
        {
            if (this.EventFilterChanged != null)
            {
                this.EventFilterChanged(this, index);
            }
        }
    }
}
