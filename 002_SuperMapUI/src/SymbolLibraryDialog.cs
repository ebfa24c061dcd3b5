/*
 * Wraps one SymbolLibraryDialogInternalForm for instance use, and builds a new form for each
 * static helper call, so that symbols of a chosen type in a Resources object can be browsed,
 * edited or picked. Instance properties read and write straight through to the wrapped form, so
 * Resources and Type must be set before ShowDialog, which will not open the form while Resources
 * is null. The static ShowDialog overloads all lead into the four-argument version, and each
 * ShowDialogSelectingSymbol pair leads into its fuller version. These set up a new form, show it
 * modally, turn the chosen IDs into Symbol objects from the library matching the symbol type, and
 * dispose the form. Every static path catches exceptions and reports them through
 * TraceMessage.Show instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号库对话框
    /// </summary>
    /// <remarks>符号库对话框用于选择某类符号库（点、线、面）中的符号，并可进行符号编辑、导出、导入等操作。</remarks>
    [ToolboxBitmap(typeof(SymbolLibraryDialog))]
    public class SymbolLibraryDialog : DialogBase
    {
        /// <summary>
        /// Created with the wrapper and handed to the base class in the constructor. Every instance
        /// property reads or writes this form, and Dispose releases it and sets the field to null.
        /// </summary>
        private SymbolLibraryDialogInternalForm m_symbolLibraryDialogForm = new SymbolLibraryDialogInternalForm();

        public SymbolLibraryDialog()
        {
            // The base class's Form is pointed at the same instance that the properties below
            // configure.
            Form = m_symbolLibraryDialogForm;
            // Instance dialogs start with a double-click opening the symbol editor. Callers can
            // change this through DoubleClickAction before showing the dialog.
            m_symbolLibraryDialogForm.DoubleClickAction = DoubleClickAction.EditSymbol;
        }

        /// <summary>
        /// 获取或设置对话框的标题
        /// </summary>
        public override string Title
        {
            get
            {
                return this.m_symbolLibraryDialogForm.Title;
            }
            set
            {
                this.m_symbolLibraryDialogForm.Title = value;
            }
        }

        /// <summary>
        /// 符号分组初始状态
        /// </summary>
        /// <remarks>
        /// 符号分组初始状态用于指定打开对话框时所显示的符号类,符号选择框中直接显示该类下的所有符号,
        /// 不能选择其他的符号分组.
        /// <para>
        /// 该属性默认值为null，表示初始符号分组为资源所含符号库中的所有点符号。
        /// </para>
        /// </remarks>
        internal SymbolGroup InitialGroup
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 获取或设置符号库对话框的资源文件夹
        /// </summary>
        public Resources Resources
        {
            get
            {
                return this.m_symbolLibraryDialogForm.Resources;
            }
            set
            {
                this.m_symbolLibraryDialogForm.Resources = value;
            }
        }

        /// <summary>
        /// 获取或设置符号类型值
        /// </summary>
        public SymbolType Type
        {
            get
            {
                return m_symbolLibraryDialogForm.SymbolType;
            }
            set
            {
                m_symbolLibraryDialogForm.SymbolType = value;
            }
        }

        /// <summary>
        /// 获取选中的符号的ID
        /// </summary>
        public int SymbolID
        {
            get
            {
                return m_symbolLibraryDialogForm.SymbolID;
            }
        }

        /// <summary>
        /// 设置或获取符号对话框中双击表格控件的符号后会引发的事件
        /// </summary>
        public DoubleClickAction DoubleClickAction
        {
            get
            {
                return m_symbolLibraryDialogForm.DoubleClickAction;
            }
            set
            {
                m_symbolLibraryDialogForm.DoubleClickAction = value;
            }
        }

        /// <summary>
        /// 获取对话框上面的工具条
        /// </summary>
        public ToolStrip ToolBar
        {
            get
            {
                return this.m_symbolLibraryDialogForm.ToolBar;
            }
        }

        /// <summary>
        /// 打开对话框时是否显示搜索控件
        /// </summary>
        internal bool ShowSearchBox
        {
            get
            {
                return false;
            }
            set
            {}
        }

        /// <summary>
        /// 显示符号库对话框
        /// </summary>
        /// <returns>对话框返回值</returns>
        public new DialogResult ShowDialog()
        {
            // CheckParpertiesRight returns true when Resources is null, after it has already shown
            // a message box. In that case the form is never opened and None is returned.
            if (CheckParpertiesRight(this.Resources))
            {
                return DialogResult.None;
            }
            
            return m_symbolLibraryDialogForm.ShowDialog();
        }

        /// <summary>
        /// 显示符号库对话框
        /// </summary>
        /// <param name="owner">对话框所有者</param>
        /// <returns>对话框返回值</returns>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // This uses the same guard as the parameterless overload, so the owner only matters
            // when Resources is set.
            if (CheckParpertiesRight(this.Resources))
            {
                return DialogResult.None;
            }

            return m_symbolLibraryDialogForm.ShowDialog(owner);
        }

        /// <summary>
        /// 静态方法：显示选择符号的对话框
        /// </summary>
        /// <param name="resources">资源文件夹</param>
        /// <param name="symbolType">符号类型</param>
        /// <remarks>显示选择符号的对话框以操作符号库。调用该方法时，符号对话框中默认不显示搜索控件。</remarks>
        public static DialogResult ShowDialog(Resources resources, SymbolType symbolType)
        {
            // An empty title is passed on, and the three-argument overload then passes a null
            // font, so the form keeps its own font.
            return ShowDialog(resources, symbolType, string.Empty);
        }
    
        /// <summary>
        /// 静态方法：显示选择符号的对话框
        /// </summary>
        /// <param name="resources">资源文件夹</param>
        /// <param name="symbolType">符号类型</param>
        /// <param name="font">符号库对话框中的控件使用的字体</param>
        /// <remarks>显示选择符号的对话框以操作符号库。调用该方法时，符号对话框中默认不显示搜索控件。</remarks>
        public static DialogResult ShowDialog(Resources resources, SymbolType symbolType, Font font)
        {
            return ShowDialog(resources, symbolType, string.Empty, font);
        }

        /// <summary>
        /// 静态方法：显示选择符号的对话框
        /// </summary>
        /// <param name="resources">资源文件夹</param>
        /// <param name="symbolType">符号类型</param>
        /// <param name="title">符号库对话框的标题</param>
        /// <param name="font">符号库对话框中的控件使用的字体</param>
        /// <remarks>显示选择符号的对话框以操作符号库。调用该方法时，符号对话框中默认不显示搜索控件。</remarks>
        public static DialogResult ShowDialog(Resources resources, SymbolType symbolType, string title, Font font)
        {
            // Stays None when resources is null or when an exception is thrown before the form
            // returns.
            DialogResult result = DialogResult.None;
            try
            {
                if (resources == null)
                {
                    MessageBox.Show(UI.Properties.StringResources.String_MessageBox_ResourcesInviled);
                }
                else
                {
                    // A new form is made for each call, so this static path does not depend on any
                    // SymbolLibraryDialog instance.
                    SymbolLibraryDialogInternalForm form = new SymbolLibraryDialogInternalForm();
                    form.Title = title;
                    form.SymbolType = symbolType;
                    form.Resources = resources;
                    form.DoubleClickAction = DoubleClickAction.EditSymbol;
                    // A null font leaves the form's own font in place.
                    if (font != null)
                    {
                        form.Font = font;
                    }
                    
                    // The form is shown without an owner and disposed right after it closes.
                    result = form.ShowDialog();
                    form.Dispose();
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are reported and swallowed. The caller gets whatever result had been
                // set before the failure.
                TraceMessage.Show(e);
            }
            return result;
        }

        /// <summary>
        /// 静态方法：显示选择符号的对话框
        /// </summary>
        /// <param name="resources">资源文件夹 </param>
        /// <param name="symbolType">符号类型</param>
        /// <param name="title">符号库对话框的标题</param>
        /// <remarks>显示选择符号的对话框以操作符号库。调用该方法时，符号对话框中默认不显示搜索控件。</remarks>
        public static DialogResult ShowDialog(Resources resources, SymbolType symbolType, string title)
        {
            return ShowDialog(resources, symbolType, title, null);
        }

        /// <summary>
        /// 静态方法：显示选择符号的对话框 
        /// </summary>
        /// <param name="location">打开对话框时的Location位置</param> 
        /// <param name="resources">资源文件夹</param> 
        /// <param name="symbolType">符号类型</param>
        /// <param name="symbols">选择的符号</param>
        /// <returns>符号的ID</returns>
        internal static List<int> ShowDialogSelectingSymbol(
            Point location, 
            Resources resources, 
            SymbolType symbolType, 
            out List<Symbol> symbols)
        {
            List<int> ids = new List<int>();
            symbols = new List<Symbol>();
            // Forwards with no type judge and with double-click doing nothing.
            ids = ShowDialogSelectingSymbol(location, resources, symbolType, out symbols, null, DoubleClickAction.None);
            return ids;
        }
        /// <summary>
        /// Opens a multi-select picker. It returns the chosen IDs and, in the same order, the
        /// Symbol each ID maps to in the library matching symbolType. Both lists are empty when the
        /// dialog is cancelled, when resources is null, or when symbolType is not one of the
        /// handled cases.
        /// </summary>
        internal static List<int> ShowDialogSelectingSymbol(
            Point location,
            Resources resources,
            SymbolType symbolType,
            out List<Symbol> symbols,
            IJudgeSymbolType judgeSymbolType,
            DoubleClickAction action)
        {
            List<int> ids = new List<int>();
            symbols = new List<Symbol>();
            try
            {
                List<int> tempids = new List<int>();
                
                if (resources != null)
                {
                    SymbolLibraryDialogInternalForm form = new SymbolLibraryDialogInternalForm();
                    form.Title = UI.Properties.StringResources.String_MarkerLibrary_ResourcesTitle;
                    form.StartPosition = FormStartPosition.Manual;
                    // Point is a value type, so the offset moves only this local copy. A caller
                    // location of (200, 300) opens the form at (300, 390).
                    location.Offset(100, 90);
                    form.Location = location;
                    form.Resources = resources;
                    form.DoubleClickAction = DoubleClickAction.None;
                    form.SymbolType = symbolType;
                    // Puts the form into ID-picking mode with several selections allowed. The
                    // OK-button flag and the judge object are passed to the form as given.
                    form.SelectingIDOnly = true;
                    form.MultiSelect = true;
                    form.IsSetButtonOKEnable = true;
                    form.JudgeSymbolType = judgeSymbolType;
                    // This comes after the earlier DoubleClickAction assignment, so the action
                    // argument is the value the form uses.
                    form.DoubleClickAction = action;

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // All selected IDs are gathered first and then filtered below by the
                        // library that matches symbolType.
                        tempids.AddRange(form.SelectedSymbolIDs);
                        switch (symbolType)
                        {
                            case SymbolType.Marker:
                            case SymbolType.ScatteredCompoundPoint:
                            case SymbolType.ScatteredSimplePoint:
                                foreach (int point in tempids)
                                {
                                    // Only positive marker IDs are kept. Each kept ID gets a
                                    // matching entry appended to symbols, so the two lists stay
                                    // aligned by index.
                                    if (point > 0)
                                    {
                                        ids.Add(point);
                                        symbols.Add(resources.MarkerLibrary.FindSymbol(point));
                                    }
                                }
                                break;

                            case SymbolType.Line:
                            case SymbolType.ScatteredCompoundLine:
                            case SymbolType.Pipe:
                                foreach (int i in tempids)
                                {
                                    // Line IDs of 5 and below are dropped from both lists. A
                                    // selection of 3, 8 and 12 gives IDs 8 and 12, each with its
                                    // line symbol.
                                    if (i > 5)
                                    {
                                        ids.Add(i);
                                        symbols.Add(resources.LineLibrary.FindSymbol(i));
                                    }
                                }
                                break;

                            case SymbolType.Fill:
                            case SymbolType.ScatteredCompoundRegion:
                                foreach (int i in tempids)
                                {
                                    // Fill IDs of 7 and below are dropped from both lists in the
                                    // same way.
                                    if (i > 7)
                                    {
                                        ids.Add(i);
                                        symbols.Add(resources.FillLibrary.FindSymbol(i));
                                    }
                                }
                                break;
                            // Any other symbol type returns empty lists, even when the user
                            // confirmed a selection.
                            default:
                                break;
                        }
                    }
                    form.Dispose();
                }
                else
                {
                    MessageBox.Show(UI.Properties.StringResources.String_MessageBox_ResourcesInviled);
                }
            }
            catch (System.Exception e)
            {
                // Reported and swallowed. Any lists already filled before the failure are returned
                // as they stand.
                TraceMessage.Show(e);
            }

            return ids;
        }

        /// <summary>
        /// 静态方法：显示选择符号的对话框 
        /// </summary>
        /// <param name="location">符号库对话框的主窗口的左上角的位置</param> 
        /// <param name="resources">资源文件夹</param> 
        /// <param name="symbolType">符号类型</param>
        /// <param name="selectedID">选择的符号对应的ID</param>
        /// <param name="symbol">选择的符号</param>
        /// <returns>符号的ID</returns>
        internal static int ShowDialogSelectingSymbol(
            Point location, 
            Resources resources, 
            SymbolType symbolType, 
            int selectedID,
            bool canConnectNewLib,
            out Symbol symbol)
        {
            // Forwards with no type judge.
            return ShowDialogSelectingSymbol(location, resources, symbolType, selectedID, null, canConnectNewLib, out symbol);
        }
        /// <summary>
        /// Opens a single-select picker preselected on selectedID and returns the confirmed ID,
        /// with symbol set from the library matching symbolType. It returns -1 and a null symbol
        /// when the dialog is cancelled, when resources is null, or when an exception occurs before
        /// the ID is read.
        /// </summary>
        internal static int ShowDialogSelectingSymbol(
            Point location,
            Resources resources,
            SymbolType symbolType,
            int selectedID,
            IJudgeSymbolType judgeSymbolType,
            bool canConnectNewLib,
            out Symbol symbol)
        {
            int id = -1;
            symbol = null;
            try
            {
                if (resources != null)
                {
                    SymbolLibraryDialogInternalForm form = new SymbolLibraryDialogInternalForm();
                    form.Title = UI.Properties.StringResources.String_MarkerLibrary_ResourcesTitle;
                    // Point.Empty, which is (0, 0), means no position was given, so the form is
                    // centred on screen. Any other point is shifted by (100, 90), so (0, 50) opens
                    // the form at (100, 140).
                    if (location.IsEmpty)
                    {
                        form.StartPosition = FormStartPosition.CenterScreen;
                    }
                    else
                    {
                        form.StartPosition = FormStartPosition.Manual;
                        location.Offset(100, 90);
                        form.Location = location;
                    }
                    form.Resources = resources;
                    form.SymbolType = symbolType;
                    // Hands the incoming ID to the form as its initial selection.
                    form.SetSelectedID(selectedID);
                    form.SelectingIDOnly = true;
                    // Double-clicking a symbol acts as OK, and only one symbol can be selected.
                    form.DoubleClickAction = DoubleClickAction.OK;
                    form.MultiSelect = false;
                    form.IsSetButtonOKEnable = true;
                    form.CanConnectNewLib = canConnectNewLib;
                    form.JudgeSymbolType = judgeSymbolType;

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The ID is returned even when it is at or below the library threshold
                        // used below, and in that case symbol stays null. For example, a line ID
                        // of 3 returns 3 with no symbol.
                        id = form.SymbolID;
                        switch (symbolType)
                        {
                            case SymbolType.Marker:
                            case SymbolType.ScatteredCompoundPoint:
                            case SymbolType.ScatteredSimplePoint:
                                if (id > 0)
                                {
                                    symbol = resources.MarkerLibrary.FindSymbol(id);
                                }
                                break;

                            case SymbolType.Line:
                            case SymbolType.ScatteredCompoundLine:
                            case SymbolType.Pipe:
                                if (id > 5)
                                {
                                    symbol = resources.LineLibrary.FindSymbol(id);
                                }
                                break;

                            case SymbolType.Fill:
                            case SymbolType.ScatteredCompoundRegion:
                                if (id > 7)
                                {
                                    symbol = resources.FillLibrary.FindSymbol(id);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    form.Dispose();
                }
                else
                {
                    MessageBox.Show(UI.Properties.StringResources.String_MessageBox_ResourcesInviled);
                }
            }
            catch (System.Exception e)
            {
                TraceMessage.Show(e);
            }
            return id;
        }
        /// <summary>
        /// Returns true when resources is null, after showing a message box, and false otherwise.
        /// Both instance ShowDialog overloads stop when it returns true.
        /// </summary>
        internal static bool CheckParpertiesRight(Resources resources)
        {
            bool flag = false;
            if (resources == null)
            {
                MessageBox.Show(UI.Properties.StringResources.String_MessageBox_ResourcesInviled);
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Disposes the wrapped form once and clears the field, so a repeated Dispose call skips it
        /// before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m_symbolLibraryDialogForm != null)
            {
                this.m_symbolLibraryDialogForm.Dispose();
                this.m_symbolLibraryDialogForm = null;
            }

            base.Dispose(disposing);
        }
    }
}
