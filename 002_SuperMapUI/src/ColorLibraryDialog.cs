/*
 * Wraps a single ColorLibraryForm: the Library property and the instance ShowDialog overloads all
 * pass through to the form created in the constructor. The static ShowDialog builds its own
 * separate form for each call and does not return the dialog result.
 */
namespace SuperMap.UI
{
    /// <summary>
    /// 颜色库对话框类。
    /// </summary>
    internal class ColorLibraryDialog : DialogBase
    {
        private ColorLibraryForm m_form;

        /// <summary>
        /// 获取或设置颜色库对象。
        /// </summary>
        public ColorLibrary Library
        {
            get
            {
                return m_form.Library;
            }
            set
            {
                m_form.Library = value;
            }
        }

        /// <summary>
        /// 初始化 <see cref="SuperMap.UI.ColorLibraryDialog"/> 类的新实例。
        /// </summary>
        public ColorLibraryDialog()
        {
            // Created once per dialog, so a Library assigned before ShowDialog is the one the form
            // shows.
            m_form = new ColorLibraryForm();
        }

        /// <summary>
        /// 将颜色库对话框显示为模式对话框。
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return m_form.ShowDialog();
        }

        /// <summary>
        /// 在指定所有者窗口下将颜色库对话框显示为模式对话框。
        /// </summary>
        /// <param name="owner">对话框的主窗口。</param>
        public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            return m_form.ShowDialog(owner);
        }

        /// <summary>
        /// 将颜色库对话框显示为模式对话框。
        /// </summary>
        /// <param name="library">颜色库对象。</param>
        public static void ShowDialog(ColorLibrary library)
        {
            // This form is separate from any instance's form; it is created per call and its
            // DialogResult is discarded.
            ColorLibraryForm form = new ColorLibraryForm();
            form.Library = library;
            form.ShowDialog();
        }
    }
}
