/*
 * Wraps the per-type symbol editor forms in a component that picks a form from the symbol's type,
 * shows it modally and writes the result back. An existing library symbol goes through Edit, which
 * copies the form's symbol into the original object. A symbol with no library, or a fresh one from
 * CreateSymbol, goes through Create, which returns the form's symbol; the new-symbol overloads
 * then place it with AddToLibrary. Instance overloads read and update the Symbol and Resources
 * fields and, for internal callers, the override flag, while the static overloads take everything
 * as arguments.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using System.Globalization;
using System.Drawing;

namespace SuperMap.UI
{

    /// <summary>
    /// 符号编辑对话框，用于显示、编辑符号库中的符号。
    /// <para>
    /// SymbolEditDialog 是 SuperMap GIS UI 中的窗体部件，用于显示、编辑符号库中的符号。
    /// 符号编辑对话框对符号编辑窗体进行了一次封装，支持用户更方便地调用符号编辑窗体。
    /// 符号包括点状符号、线状符号和填充符号。
    /// 在符号编辑对话框中不仅可编辑符号，而且可以新建符号，并将其添加到指定符号库和父节点中。
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// 注意：如果您使用的是非可视化的符号库编辑窗体部件，则在释放该部件的时候，请调用其Dispose()方法，即可回收其拥有的系统资源。
    /// </para>
    /// </remarks>
    [ToolboxBitmap(typeof(SymbolEditDialog))]
    public class SymbolEditDialog : Component
    {
        /// <summary>
        /// Written by Edit through the internal ShowDialog overloads that pass it by reference;
        /// true only when the last edit changed the symbol's ID and SetID accepted it. The public
        /// overloads use a local flag, so they leave this untouched.
        /// </summary>
        bool m_isOverride;
        /// <summary>
        /// Input and output of the instance ShowDialog overloads: they replace it with the edited
        /// symbol, or with null when the form is cancelled, so a second call after a cancel throws
        /// until it is set again.
        /// </summary>
        Symbol m_symbol;
        /// <summary>
        /// Must be non-null before the instance ShowDialog overloads run; the new-symbol overloads
        /// overwrite it with their resources argument.
        /// </summary>
        Resources m_resources;
        /// <summary>
        /// Used only by the public instance ShowDialog; the internal overloads pass an empty title,
        /// and an empty title keeps the form's own caption.
        /// </summary>
        string m_title;
        Icon m_icon;
        bool m_showIcon;//是否显示图标
        Point m_location;//位置
        /// <summary>
        /// Applied to the form only by the public instance ShowDialog, through SetPropertiesOfForm;
        /// the internal overloads ignore it along with Icon, ShowIcon and Location.
        /// </summary>
        FormStartPosition m_startPosition;

        /// <summary>
        /// 获取或设置待编辑的符号。
        /// </summary>
        public Symbol Symbol
        {
            // After ShowDialog this returns the edited symbol, or null if the form was cancelled
            // or no editor form exists for the symbol.
            get
            {
                return m_symbol;
            }
            set
            {
                m_symbol = value;
            }
        }

        /// <summary>
        /// 获取或设置符号库资源文件。
        /// </summary>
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

        #region 属性描述
        /// <summary>
        /// 获取或设置符号编辑窗体的标题。
        /// </summary>
        public string Title
        {
            get
            {
                return m_title;
            }
            set
            {
                m_title = value;
            }
        }

        /// <summary>
        /// 获取或设置大小图标。
        /// </summary>
        public Icon Icon
        {
            // A null Icon leaves the form's own icon in place; only a supplied icon replaces it.
            get
            {
                return m_icon;
            }
            set
            {
                m_icon = value;
            }
        }

        /// <summary>
        /// 获取或设置符号编辑对话框是否显示标题栏上的图标。
        /// </summary>
        public bool ShowIcon
        {
            // Defaults to false, and SetPropertiesOfForm always applies it, so the public instance
            // ShowDialog hides the form's icon unless this is set to true.
            get
            {
                return m_showIcon;
            }
            set
            {
                m_showIcon = value;
            }
        }

        /// <summary>
        /// 获取或设置符号编辑窗体的位置。
        /// </summary>
        public Point Location
        {
            // Windows Forms uses Location for the initial position only when StartPosition is
            // Manual; with the default CenterParent the stored value has no effect.
            get
            {
                return m_location;
            }
            set
            {
                m_location = value;
            }
        }

        /// <summary>
        /// 获取或设置符号编辑对话框的起始位置。
        /// </summary>
        public FormStartPosition StartPosition
        {
            get
            {
                return m_startPosition;
            }
            set
            {
                m_startPosition = value;
            }
        }
        #endregion

        /// <summary>
        /// 符号编辑对话框构造函数。默认构造函数。
        /// </summary>
        public SymbolEditDialog()
        {
            // Defaults leave no symbol or resources, so ShowDialog throws until both are set; the
            // empty title keeps the form's caption and no custom icon is applied.
            m_isOverride = false;
            m_symbol = null;
            m_resources = null;
            m_title = string.Empty;
            m_icon = null;
            m_showIcon = false;
            // Point (0, 0) paired with CenterParent means the form is centred on its owner;
            // Location matters only if StartPosition is changed to Manual.
            m_location = new Point(0, 0);
            m_startPosition = FormStartPosition.CenterParent;
        }
        /// <summary>
        /// 以模态对话框的形式打开符号编辑窗体。
        /// </summary>
        /// <returns>函数返回一个对话框的结果值，枚举类型</returns>
        public DialogResult ShowDialog()
        {
            // Same checks and exceptions as the owner overload; only the owner passed to the form
            // differs.
            return ShowDialog(null);
        }

        /// <summary>
        /// 将窗体显示为一个指定所有者的模式对话框。
        /// </summary>
        /// <param name="owner">任何实现 System.Windows.Forms.IWin32Window(表示将拥有模式窗口的 Windows 资源) 的对象。</param>
        /// <returns>函数返回一个对话框的结果值，枚举类型</returns>
        public DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            // Result becomes OK only when Create or Edit returns a non-null symbol; null from
            // either, whether from Cancel or from no matching form, maps to Cancel.
            DialogResult result = DialogResult.Cancel;
            try
            {
                // Local flag: the override outcome on this public path is discarded, so IsOverride
                // keeps whatever an internal call last stored.
                bool isOverride = false;
                // Both Symbol and Resources must be set; otherwise InvalidOperationException is
                // thrown, and the finally block still forces a collection.
                if ((m_symbol != null) && (m_resources != null))
                {
                    if (m_symbol.Library == null)//符号不属于任何符号库（如只通过静态方式创建的符号），则将其作为拷贝的新符号
                    {
                        // Only this overload applies Title, Icon, ShowIcon, Location and
                        // StartPosition to the form.
                        ISymbolEditorForm symbolEditForm = GetEditForm(m_symbol, m_title, m_icon, m_showIcon, m_location, m_startPosition);
                        // Message display is turned off only on this create path for a symbol
                        // without a library; the library edit path below keeps the form's default.
                        symbolEditForm.IsNeedMessage = false;

                        // Create returns the form's symbol without adding it to any library, so
                        // m_symbol ends up referring to that object rather than the one the caller
                        // assigned; on cancel it becomes null.
                        m_symbol = Create(m_symbol, m_resources, ref isOverride, symbolEditForm, owner);
                        result = (m_symbol == null) ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else if (MatchLibrary(m_symbol, m_resources))//符号属于资源文件中的符号库
                    {
                        // The symbol already lives in the matching library of Resources, so Edit
                        // writes the form's changes back into that same object and returns it;
                        // isInnerStyleSymbol is false here.
                        ISymbolEditorForm symbolEditForm = GetEditForm(m_symbol, m_title, m_icon, m_showIcon, m_location, m_startPosition);
                        m_symbol = Edit(m_symbol, m_resources, ref isOverride, false, symbolEditForm, owner);
                        result = (m_symbol == null) ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else//符号不属于资源文件中的任何符号库
                    {
                        // Raised when the symbol belongs to a library other than the one Resources
                        // holds for its type.
                        throw new InvalidOperationException(Properties.StringResources.String_Exception_SymbolNotInResources);
                    }
                }
                else
                {
                    throw new InvalidOperationException(Properties.StringResources.String_Exception_PropertiesNotNull);
                }
            }
            finally
            {
                // Runs after success, cancel or exception alike.
                GC.Collect();
            }
            return result;
        }

        /// <summary>
        /// 以模态对话框的形式打开符号编辑窗体。
        /// </summary>
        /// <param name="symbol">要编辑的符号，可以是点，线或者填充符号</param>
        /// <param name="resources">符号库对象所属的符号库资源文件</param>
        /// <returns>编辑处理后的符号对象，符号置为 Null，表示取消编辑，编辑窗体未做任何修改</returns>
        public static Symbol ShowDialog(Symbol symbol, Resources resources)
        {
            // An empty title keeps the form's own caption.
            return ShowDialog(symbol, resources, string.Empty);
        }

        /// <summary>
        /// 以模态对话框的形式打开符号编辑窗体。
        /// </summary>
        /// <param name="symbol">要编辑的符号，可以是点，线或者填充符号</param>
        /// <param name="resources">符号库对象所属的符号库资源文件</param>
        /// <param name="title">符号编辑窗体的标题</param>
        /// <returns>编辑处理后的符号对象，符号置为 Null，表示取消编辑，编辑窗体未做任何修改</returns>
        public static Symbol ShowDialog(Symbol symbol, Resources resources, string title)
        {
            // The override outcome is discarded on this static path.
            bool isOverride = false;
            SuperMap.Data.Symbol result = null;
            try
            {
                // Unlike the instance overload, a missing argument raises the ParametersNotNull
                // message rather than PropertiesNotNull.
                if ((symbol != null) && (resources != null))
                {
                    if (symbol.Library == null)
                    {
                        // The static path sets only the title; the form keeps its own icon,
                        // location and start position.
                        ISymbolEditorForm symbolEditForm = GetEditForm(symbol, title);
                        symbolEditForm.IsNeedMessage = false;

                        // No owner is passed on the static path.
                        result = Create(symbol, resources, ref isOverride, symbolEditForm, null);
                    }
                    else if (MatchLibrary(symbol, resources))
                    {
                        ISymbolEditorForm symbolEditForm = GetEditForm(symbol, title);
                        result = Edit(symbol, resources, ref isOverride, false, symbolEditForm, null);
                    }
                    else
                    {
                        throw new InvalidOperationException(Properties.StringResources.String_Exception_SymbolNotInResources);
                    }
                }
                else
                {
                    throw new InvalidOperationException(Properties.StringResources.String_Exception_ParametersNotNull);
                }
            }
            finally
            {
                GC.Collect();
            }
            // Null means the form was cancelled or no form matched the symbol; otherwise it is the
            // edited original, or a new symbol outside any library for the no-library case.
            return result;
        }

        /// <summary>
        /// True only when the last internal Edit call changed the symbol's ID and SetID accepted
        /// the change; see ResetIDAndName.
        /// </summary>
        internal bool IsOverride
        {
            get
            {
                return m_isOverride;
            }
        }

        /// <summary>
        /// Internal edit entry for a symbol already set on the component. With isInnerStyleSymbol
        /// true the library check is skipped, and Edit returns the form's symbol for Marker, Line
        /// and Fill instead of copying into the original. The override outcome is written to
        /// m_isOverride.
        /// </summary>
        internal DialogResult ShowDialog(bool isInnerStyleSymbol, IWin32Window owner)
        {
            // The wait cursor covers form construction; Edit resets it to Default before the form
            // shows, and the finally block resets it again.
            Cursor.Current = Cursors.WaitCursor;
            DialogResult result = DialogResult.Cancel;
            try
            {
                if ((m_symbol != null) && (m_resources != null))
                {
                    // With isInnerStyleSymbol true the symbol may have no library or a foreign
                    // one, because MatchLibrary is skipped by short-circuit evaluation.
                    if (isInnerStyleSymbol || MatchLibrary(m_symbol, m_resources))
                    {
                        // Empty title: the form keeps its caption; the component's Icon, Location
                        // and StartPosition are not applied on this path.
                        ISymbolEditorForm symbolEditForm = GetEditForm(m_symbol, string.Empty);
                        // The field is passed by reference so Edit's ID outcome is kept for
                        // IsOverride; on cancel the field keeps its previous value.
                        m_symbol = Edit(m_symbol, m_resources, ref m_isOverride, isInnerStyleSymbol, symbolEditForm, owner);
                        result = (m_symbol == null) ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else
                    {
                        throw new InvalidOperationException(Properties.StringResources.String_Exception_SymbolNotInResources);
                    }
                }
                else
                {
                    throw new InvalidOperationException(Properties.StringResources.String_Exception_PropertiesNotNull);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                GC.Collect();
            }
            return result;
        }

        /// <summary>
        /// Same as the overload without a font, except GetEditForm also sets the given font on the
        /// created form.
        /// </summary>
        internal DialogResult ShowDialog(bool isInnerStyleSymbol, Font font, IWin32Window owner)
        {
            Cursor.Current = Cursors.WaitCursor;
            DialogResult result = DialogResult.Cancel;
            try
            {
                if ((m_symbol != null) && (m_resources != null))
                {
                    if (isInnerStyleSymbol || MatchLibrary(m_symbol, m_resources))
                    {
                        ISymbolEditorForm symbolEditForm = GetEditForm(m_symbol, string.Empty, font);
                        m_symbol = Edit(m_symbol, m_resources, ref m_isOverride, isInnerStyleSymbol, symbolEditForm, owner);
                        result = (m_symbol == null) ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else
                    {
                        throw new InvalidOperationException(Properties.StringResources.String_Exception_SymbolNotInResources);
                    }
                }
                else
                {
                    throw new InvalidOperationException(Properties.StringResources.String_Exception_PropertiesNotNull);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                GC.Collect();
            }
            return result;
        }

        /// <summary>
        /// Creates a new symbol of newSymbolType, lets the user edit it, then adds it to the
        /// library for that type in resources. On OK, Symbol becomes the symbol found in the
        /// library after insertion; on cancel or a failed add it becomes null.
        /// </summary>
        internal DialogResult ShowDialog(SymbolType newSymbolType, SymbolGroup targetGroup, Resources resources, IWin32Window owner)
        {
            Cursor.Current = Cursors.WaitCursor;
            DialogResult result = DialogResult.Cancel;
            try
            {
                // Assigned before the null check, so a null argument clears the Resources property
                // before the exception is thrown.
                m_resources = resources;
                if (m_resources != null)
                {
                    // CreateSymbol gives the symbol a default content, an ID from
                    // GetAvailableNewID and a name equal to that ID; it returns null for types it
                    // does not list.
                    SuperMap.Data.Symbol symbol = CreateSymbol(newSymbolType, resources);
                    ISymbolEditorForm symbolEditForm = GetEditForm(symbol, string.Empty);
                    // The form is flagged as editing a new symbol before it is shown.
                    symbolEditForm.IsNewSymbol = true;
                    bool isOverride = false;
                    // isOverride here is the form's CanOverride, read after the dialog closes;
                    // AddToLibrary passes it to SetID when it restores the ID chosen in the form.
                    Symbol tempSymbol = Create(symbol, resources, ref isOverride, symbolEditForm, owner);
                    // targetGroup may be null, in which case AddToLibrary uses the library's Add
                    // without a group. A null tempSymbol from a cancel makes AddToLibrary return
                    // null without touching the library.
                    m_symbol = AddToLibrary(tempSymbol, GetLibrary(newSymbolType, resources), targetGroup, isOverride);
                    result = (m_symbol != null) ? DialogResult.OK : DialogResult.Cancel;
                }
                else
                {
                    throw new InvalidOperationException(Properties.StringResources.String_Exception_ResourcesNotNull);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                GC.Collect();
            }
            return result;
        }

        /// <summary>
        /// Font variant of the new-symbol overload; the font is set on the form before it is shown.
        /// </summary>
        internal DialogResult ShowDialog(SymbolType newSymbolType, SymbolGroup targetGroup, Resources resources, System.Drawing.Font font, IWin32Window owner)
        {
            Cursor.Current = Cursors.WaitCursor;
            DialogResult result = DialogResult.Cancel;
            try
            {
                m_resources = resources;
                if (m_resources != null)
                {
                    Symbol symbol = CreateSymbol(newSymbolType, resources);
                    ISymbolEditorForm symbolEditForm = GetEditForm(symbol, string.Empty, font);
                    symbolEditForm.IsNewSymbol = true;
                    bool isOverride = false;
                    Symbol tempSymbol = Create(symbol, resources, ref isOverride, symbolEditForm, owner);
                    m_symbol = AddToLibrary(tempSymbol, GetLibrary(newSymbolType, resources), targetGroup, isOverride);
                    result = (m_symbol != null) ? DialogResult.OK : DialogResult.Cancel;
                }
                else
                {
                    throw new InvalidOperationException(Properties.StringResources.String_Exception_ResourcesNotNull);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                GC.Collect();
            }
            return result;
        }

        /// <summary>
        /// Shows the form for an existing symbol and, on OK, copies the form's symbol into the
        /// original object, so the caller's object is updated in place. Returns the original, the
        /// form's symbol for inner-style Marker, Line and Fill, or null on cancel or when no form
        /// was built. isOverride is written only on the copy branches, and the form is disposed
        /// before returning.
        /// </summary>
        static Symbol Edit(Symbol symbol, Resources rootResouces, ref bool isOverride, bool isInnerStyleSymbol, ISymbolEditorForm symbolEditForm, IWin32Window owner)
        {
            if (symbolEditForm != null)
            {
                //!Underfined的符号类型，不会进入编辑窗体
                int id = symbol.ID;
                DialogResult result = DialogResult.Cancel;
                // Callers set a wait cursor while building the form; it is reset here so the modal
                // form shows a normal cursor.
                Cursor.Current = Cursors.Default;
                // Each case repeats the same sequence: give the form Resources and the symbol,
                // show it, and on OK merge the form's result; only the merge step differs by type.
                switch (symbol.Type)
                {
                    case SymbolType.Marker:
                        symbolEditForm.Resources = rootResouces;
                        symbolEditForm.Symbol = symbol;
                        result = symbolEditForm.FormShowDialog(owner);
                        if (result == DialogResult.OK)
                        {
                            if (!isInnerStyleSymbol)
                            {
                                SymbolMarker symbolMarker = symbol as SymbolMarker;
                                SymbolMarker tempSymbolMarker = symbolEditForm.Symbol as SymbolMarker;

                                // Layers are removed from the last index down so each Remove(i)
                                // leaves lower indices in place; removing upward would shift items
                                // and skip every second one. Example: with 3 layers, indices 2, 1
                                // and 0 are removed in turn.
                                int count = symbolMarker.Count;
                                for (int i = count - 1; i >= 0; i--)
                                {
                                    symbolMarker.Remove(i);
                                }
                                count = tempSymbolMarker.Count;
                                for (int i = 0; i < count; i++)
                                {
                                    symbolMarker.Add(tempSymbolMarker[i]);
                                }
                                // Besides the layers, only Size and BasePoint are copied; other
                                // marker properties on the original stay as they were.
                                symbolMarker.Size = tempSymbolMarker.Size;
                                symbolMarker.BasePoint = tempSymbolMarker.BasePoint;

                                // ID and name are merged last; isOverride reports whether the ID
                                // moved to the form's value.
                                isOverride = ResetIDAndName(symbolMarker, tempSymbolMarker, symbolEditForm.CanOverride);

                            }
                            else
                            {
                                // Inner-style path: the form's symbol is returned as is and the
                                // original is left untouched.
                                symbol = symbolEditForm.Symbol;
                            }
                        }
                        else
                        {
                            // Cancel: null tells every ShowDialog caller to report
                            // DialogResult.Cancel.
                            symbol = null;
                        }
                        break;
                    case SymbolType.Marker3D:
                        {
                            // The concrete form type is needed because the 3D model and thumbnail
                            // are read from the form itself rather than from its Symbol.
                            SymbolMarker3DEditorInternalForm symbolMarker3DEditorInternalForm = symbolEditForm as SymbolMarker3DEditorInternalForm;

                            symbolEditForm.Resources = rootResouces;
                            symbolEditForm.Symbol = symbol;
                            result = symbolEditForm.FormShowDialog(owner);
                            if (result == DialogResult.OK)
                            {
                                if (!isInnerStyleSymbol)
                                {
                                    SymbolMarker3D symbolMarker = symbol as SymbolMarker3D;
                                    // The original receives the form's thumbnail and model; with
                                    // isInnerStyleSymbol true nothing is copied and the original
                                    // symbol is returned.
                                    symbolMarker.SetThumbnail(symbolMarker3DEditorInternalForm.Thumbnail);
                                    symbolMarker.SetGeoModel(symbolMarker3DEditorInternalForm.GeoModel);
                                    isOverride = ResetIDAndName(symbolMarker, symbolEditForm.Symbol, symbolEditForm.CanOverride);
                                }
                            }
                            else
                            {
                                symbol = null;
                            }

                            break;
                        }
                    case SymbolType.PipeNode:
                        symbolEditForm.Resources = rootResouces;
                        symbolEditForm.Symbol = symbol;
                        result = symbolEditForm.FormShowDialog(owner);
                        if (result == DialogResult.OK)
                        {
                            if (!isInnerStyleSymbol)
                            {
                                SymbolPipeNode pipeNode = symbol as SymbolPipeNode;
                                SymbolPipeNode tempPipeNode = symbolEditForm.Symbol as SymbolPipeNode;

                                // Settings are matched by index, so the form's symbol must expose
                                // at least as many settings as the original; each Value is written
                                // into the setting objects that GetSettings returned.
                                SymbolPipeNodeSetting[] settings = pipeNode.GetSettings();
                                SymbolPipeNodeSetting[] tempSettings = tempPipeNode.GetSettings();

                                for (int i = 0; i < settings.Length; i++)
                                {
                                    settings[i].Value = tempSettings[i].Value;
                                }
                                pipeNode.SetThumbnail(tempPipeNode.GetThumbnail());
                                isOverride = ResetIDAndName(pipeNode, tempPipeNode, symbolEditForm.CanOverride);
                            }
                        }
                        else
                        {
                            symbol = null;
                        }
                        break;
                    case SymbolType.Line:

                        symbolEditForm.Resources = rootResouces;
                        symbolEditForm.Symbol = symbol;
                        result = symbolEditForm.FormShowDialog(owner);
                        if (result == DialogResult.OK)
                        {
                            if (!isInnerStyleSymbol)
                            {
                                SymbolLine symbolMarker = symbol as SymbolLine;
                                SymbolLine tempsymbolMarker = symbolEditForm.Symbol as SymbolLine;

                                // Clear empties the line's bases before the form's bases are
                                // appended in their order.
                                symbolMarker.Clear();

                                int count = tempsymbolMarker.Count;
                                for (int i = 0; i < count; i++)
                                {
                                    symbolMarker.Add(tempsymbolMarker[i]);
                                }

                                // Every decoration position is copied one by one from the form's
                                // line, after the bases.
                                symbolMarker.SetDecoration(DecorationPositionType.BegPoint, tempsymbolMarker.GetDecoration(DecorationPositionType.BegPoint));
                                symbolMarker.SetDecoration(DecorationPositionType.MidPointSegmented, tempsymbolMarker.GetDecoration(DecorationPositionType.MidPointSegmented));
                                symbolMarker.SetDecoration(DecorationPositionType.MidPointUnequal, tempsymbolMarker.GetDecoration(DecorationPositionType.MidPointUnequal));
                                symbolMarker.SetDecoration(DecorationPositionType.MidPointEqual, tempsymbolMarker.GetDecoration(DecorationPositionType.MidPointEqual));
                                symbolMarker.SetDecoration(DecorationPositionType.EndPoint, tempsymbolMarker.GetDecoration(DecorationPositionType.EndPoint));

                                isOverride = ResetIDAndName(symbolMarker, tempsymbolMarker, symbolEditForm.CanOverride);
                            }
                            else
                            {
                                symbol = symbolEditForm.Symbol;
                            }
                        }
                        else
                        {
                            symbol = null;
                        }
                        break;
                    case SymbolType.Line3D:

                        symbolEditForm.Resources = rootResouces;
                        symbolEditForm.Symbol = symbol;
                        result = symbolEditForm.FormShowDialog(owner);
                        if (result == DialogResult.OK)
                        {
                            if (!isInnerStyleSymbol)
                            {
                                // The 3D line branch handles the symbol as a SymbolLine and, after
                                // the bases, also copies the thumbnail.
                                SymbolLine symbolLine3D = symbol as SymbolLine;
                                SymbolLine tempSymbolLine3D = symbolEditForm.Symbol as SymbolLine;

                                symbolLine3D.Clear();

                                int count = tempSymbolLine3D.Count;
                                for (int i = 0; i < count; i++)
                                {
                                    symbolLine3D.Add(tempSymbolLine3D[i]);
                                }

                                symbolLine3D.SetThumbnail(tempSymbolLine3D.GetThumbnail());

                                isOverride = ResetIDAndName(symbolLine3D, tempSymbolLine3D, symbolEditForm.CanOverride);
                            }
                        }
                        else
                        {
                            symbol = null;
                        }
                        break;
                    case SymbolType.RibbonTrail:
                        symbolEditForm.Resources = rootResouces;
                        symbolEditForm.Symbol = symbol;
                        result = symbolEditForm.FormShowDialog(owner);
                        if (result == DialogResult.OK)
                        {
                            if (!isInnerStyleSymbol)
                            {
                                SymbolRibbonTrail ribbonTrail = symbol as SymbolRibbonTrail;

                                SymbolRibbonTrail tempRibbonTrail = symbolEditForm.Symbol as SymbolRibbonTrail;

                                // Same index-matched copy as the pipe node branch, over the ribbon
                                // trail's 3D line settings, followed by the thumbnail.
                                SymbolLine3DSetting[] settings = ribbonTrail.GetSymbolLine3DSettings();
                                SymbolLine3DSetting[] tempSettings = tempRibbonTrail.GetSymbolLine3DSettings();

                                for (int i = 0; i < settings.Length; i++)
                                {
                                    settings[i].Value = tempSettings[i].Value;
                                }
                                ribbonTrail.SetThumbnail(tempRibbonTrail.GetThumbnail());
                                isOverride = ResetIDAndName(ribbonTrail, tempRibbonTrail, symbolEditForm.CanOverride);
                            }
                        }
                        else
                        {
                            symbol = null;
                        }

                        break;
                    case SymbolType.Fill:
                        symbolEditForm.Resources = rootResouces;
                        symbolEditForm.Symbol = symbol;
                        result = symbolEditForm.FormShowDialog(owner);
                        if (result == DialogResult.OK)
                        {
                            if (!isInnerStyleSymbol)
                            {
                                SymbolFill symbolMarker = symbol as SymbolFill;

                                SymbolFill tempSymbolMarker = symbolEditForm.Symbol as SymbolFill;

                                // Fill layers are cleared from the end, as in the marker branch,
                                // then refilled from the form's fill; no size or base point is
                                // copied here.
                                int count = symbolMarker.Count;
                                for (int i = count - 1; i >= 0; i--)
                                {
                                    symbolMarker.Remove(i);
                                }
                                count = tempSymbolMarker.Count;
                                for (int i = 0; i < count; i++)
                                {
                                    symbolMarker.Add(tempSymbolMarker[i]);
                                }

                                isOverride = ResetIDAndName(symbolMarker, tempSymbolMarker, symbolEditForm.CanOverride);
                            }
                            else
                            {
                                symbol = symbolEditForm.Symbol;
                            }
                        }
                        else
                        {
                            symbol = null;
                        }
                        break;
                    case SymbolType.Fill3D:
                        symbolEditForm.Resources = rootResouces;
                        symbolEditForm.Symbol = symbol;
                        result = symbolEditForm.FormShowDialog(owner);
                        if (result == DialogResult.OK)
                        {
                            if (!isInnerStyleSymbol)
                            {
                                SymbolFill3D symbolMarker = symbol as SymbolFill3D;

                                SymbolFill3D tempSymbolMarker = symbolEditForm.Symbol as SymbolFill3D;

                                // Same reverse clear and refill as the 2D fill, plus the
                                // thumbnail.
                                int count = symbolMarker.Count;
                                for (int i = count - 1; i >= 0; i--)
                                {
                                    symbolMarker.Remove(i);
                                }
                                count = tempSymbolMarker.Count;
                                for (int i = 0; i < count; i++)
                                {
                                    symbolMarker.Add(tempSymbolMarker[i]);
                                }
                                symbolMarker.SetThumbnail(tempSymbolMarker.GetThumbnail());
                                isOverride = ResetIDAndName(symbolMarker, tempSymbolMarker, symbolEditForm.CanOverride);
                            }
                        }
                        else
                        {
                            symbol = null;
                        }
                        break;
                }
                // The form is disposed on every path through the switch, including cancel.
                if (symbolEditForm != null)
                {
                    symbolEditForm.DisposeForm();
                    symbolEditForm = null;
                }
            }
            else
            {
                // No form means no supported editor for this symbol, for example a Mix marker;
                // null maps to Cancel.
                symbol = null;
            }

            return symbol;
        }

        /// <summary>
        /// Creates the form for the symbol's type and sets its caption; the Form reference is kept
        /// only long enough to style it.
        /// </summary>
        static ISymbolEditorForm GetEditForm(Symbol symbol, string title)
        {
            System.Windows.Forms.Form form = null;
            ISymbolEditorForm iSymbolEditorForm = GetEditForm(symbol, ref form);
            SetTitleOfForm(form, title);
            return iSymbolEditorForm;
        }

        /// <summary>
        /// Font variant used by the internal overloads that receive a font.
        /// </summary>
        static ISymbolEditorForm GetEditForm(Symbol symbol, string title, Font font)
        {
            System.Windows.Forms.Form form = null;
            ISymbolEditorForm iSymbolEditorForm = GetEditForm(symbol, ref form);
            SetTitleOfForm(form, title);
            // The font is applied only when GetEditForm returned a form.
            if (form != null)
            {
                form.Font = font;
            }
            return iSymbolEditorForm;
        }
        /// <summary>
        /// Used only by the public instance ShowDialog: applies the caption plus the component's
        /// Icon, ShowIcon, Location and StartPosition.
        /// </summary>
        static ISymbolEditorForm GetEditForm(Symbol symbol, string title, Icon icon, bool showIcon, Point location, FormStartPosition startPosition)
        {
            System.Windows.Forms.Form form = null;
            ISymbolEditorForm iSymbolEditorForm = GetEditForm(symbol, ref form);
            SetTitleOfForm(form, title);
            SetPropertiesOfForm(form, icon, showIcon, location, startPosition);
            return iSymbolEditorForm;
        }

        /// <summary>
        /// Returns the editor as the interface and hands back the same object as a Form through the
        /// ref parameter, so callers can set Windows Forms properties. Both stay null for a Mix
        /// marker and for types not listed.
        /// </summary>
        static ISymbolEditorForm GetEditForm(Symbol symbol, ref System.Windows.Forms.Form form)
        {
            ISymbolEditorForm iSymbolEditorForm = null;

            switch (symbol.Type)
            {
                case SymbolType.Marker:
                    SymbolMarker symbolMarker = symbol as SymbolMarker;
                    // A Marker-typed symbol that is not a SymbolMarker is treated as type Null,
                    // which is not Mix, so it gets the ordinary marker form. Raster gets the grid
                    // form; Text and every other non-Mix kind share
                    // SymbolMarkerEditorInternalForm; Mix gets none.
                    SymbolMarkerType type = (symbolMarker == null) ? SymbolMarkerType.Null : ObjectsToolkit.GetSymbolMarkerType(symbolMarker);

                    if (SymbolMarkerType.Raster == type)
                    {
                        GridMarkerForm gridMarkerForm = new GridMarkerForm();
                        form = gridMarkerForm;
                        iSymbolEditorForm = gridMarkerForm;
                    }
                    else if (SymbolMarkerType.Text == type)
                    {
                        SymbolMarkerEditorInternalForm textMarkerForm = new SymbolMarkerEditorInternalForm();
                        form = textMarkerForm;
                        iSymbolEditorForm = textMarkerForm;
                    }
                    else if (SymbolMarkerType.Mix != type)
                    {
                        SymbolMarkerEditorInternalForm markerForm = new SymbolMarkerEditorInternalForm();
                        form = markerForm;
                        iSymbolEditorForm = markerForm;
                    }
                    break;
                case SymbolType.Marker3D:
                    {
                        SymbolMarker3DEditorInternalForm marker3DForm = new SymbolMarker3DEditorInternalForm();
                        form = marker3DForm;
                        iSymbolEditorForm = marker3DForm;
                        break;
                    }
                case SymbolType.PipeNode:
                    {
                        SymbolPipeNodeEditorForm pipeNodeForm = new SymbolPipeNodeEditorForm();
                        form = pipeNodeForm;
                        iSymbolEditorForm = pipeNodeForm;
                        break;
                    }
                case SymbolType.Line:
                    {
                        SymbolLineEditorInternalForm lineForm = new SymbolLineEditorInternalForm();
                        form = lineForm;
                        iSymbolEditorForm = lineForm;
                        break;
                    }
                case SymbolType.Line3D:
                    {
                        SymbolLine3DEditorInternalForm line3DForm = new SymbolLine3DEditorInternalForm();
                        form = line3DForm;
                        iSymbolEditorForm = line3DForm;
                        break;
                    }
                case SymbolType.RibbonTrail:
                    {
                        SymbolRibbonTrailEditorForm ribbonTrailForm = new SymbolRibbonTrailEditorForm();
                        form = ribbonTrailForm;
                        iSymbolEditorForm = ribbonTrailForm;
                        break;
                    }
                case SymbolType.Fill:
                    {
                        SymbolFill symbolFill = symbol as SymbolFill;
                        // Solid fills get a dedicated form; any other fill gets the general fill
                        // editor.
                        if (symbolFill.IsSolidFill())
                        {
                            SolidFillSymbolEditForm solidFillForm = new SolidFillSymbolEditForm();
                            form = solidFillForm;
                            iSymbolEditorForm = solidFillForm;
                        }
                        else
                        {
                            SymbolFillEditorInternalForm fillForm = new SymbolFillEditorInternalForm();
                            form = fillForm;
                            iSymbolEditorForm = fillForm;
                        }
                        break;
                    }
                case SymbolType.Fill3D:
                    {
                        SymbolFill3DEditorInternalForm fill3DForm = new SymbolFill3DEditorInternalForm();
                        form = fill3DForm;
                        iSymbolEditorForm = fill3DForm;
                        break;
                    }
                default:
                    break;
            }
            return iSymbolEditorForm;
        }

        static void SetTitleOfForm(System.Windows.Forms.Form form, string title)
        {
            // A null or empty title keeps the caption the form was built with.
            if (form != null && !string.IsNullOrEmpty(title))
            {
                form.Text = title;
            }
        }

        /// <summary>
        /// Icon changes only when one is supplied; ShowIcon, Location and StartPosition are always
        /// overwritten, so the component's defaults (no icon shown, CenterParent) replace the
        /// form's own.
        /// </summary>
        static void SetPropertiesOfForm(System.Windows.Forms.Form form, Icon icon, bool showIcon, Point location, FormStartPosition startPosition)
        {
            if (form != null)
            {
                if (icon != null)
                {
                    form.Icon = icon;
                }

                form.ShowIcon = showIcon;
                form.Location = location;
                form.StartPosition = startPosition;
            }
        }

        /// <summary>
        /// Merges the form's ID and name into the original. Returns true only when the IDs differ
        /// and SetID accepts the new one; equal IDs return false. Example: old 5, new 7, SetID
        /// succeeds, giving ID 7 and true; if it fails the ID stays 5 and false is returned.
        /// </summary>
        static bool ResetIDAndName(Symbol oldSymbol, Symbol newSymbol, bool canOverride)
        {
            bool canAllowSetID = false;
            if (oldSymbol.ID != newSymbol.ID)
            {
                canAllowSetID = oldSymbol.SetID(newSymbol.ID, canOverride);
            }

            // An empty name falls back to the original's ID as text, read after any SetID, so in
            // the example the name becomes 7, or 5 if the change was refused.
            if (string.IsNullOrEmpty(newSymbol.Name))
            {
                oldSymbol.Name = oldSymbol.ID.ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                oldSymbol.Name = newSymbol.Name;
            }
            return canAllowSetID;
        }

        /// <summary>
        /// Picks an ID for a new symbol in library, returning -1 for a null library. An ID from
        /// GetAvailableID(true) at or below the system range of a marker, line or fill library is
        /// raised to one past that range's maximum. Example: a marker library answering 3 while
        /// SystemSymbolMarkerMaxID is 3 or more yields SystemSymbolMarkerMaxID + 1.
        /// </summary>
        internal static int GetAvailableNewID(SymbolLibrary library)
        {
            if (library == null)
            {
                return -1;
            }

            int ID = library.GetAvailableID(true);
            // Checks use the library's runtime type; a library of another type keeps the first ID.
            if ((library is SymbolMarkerLibrary) && (ID <= SymbolLibrary.SystemSymbolMarkerMaxID))
            {
                ID = SymbolLibrary.SystemSymbolMarkerMaxID + 1;
            }
            else if ((library is SymbolLineLibrary) && (ID <= SymbolLibrary.SystemSymbolLineMaxID))
            {
                ID = SymbolLibrary.SystemSymbolLineMaxID + 1;
            }
            else if ((library is SymbolFillLibrary) && (ID <= SymbolLibrary.SystemSymbolFillMaxID))
            {
                ID = SymbolLibrary.SystemSymbolFillMaxID + 1;
            }

            // The limit check also covers a raised ID, so any ID past UIBase.MAX_SYMBOL_ID is
            // replaced by GetAvailableID(false).
            if (ID > UIBase.MAX_SYMBOL_ID)
            {
                ID = library.GetAvailableID(false);
            }
            return ID;
        }

        /// <summary>
        /// Builds a default symbol of the given type for the new-symbol flow. Each gets SetID with
        /// false, an ID from GetAvailableNewID on the matching library, and a name equal to its ID.
        /// Types not listed and not SolidFilled return null.
        /// </summary>
        static Symbol CreateSymbol(SuperMap.Data.SymbolType type, Resources rootResources)
        {
            SuperMap.Data.Symbol symbol = null;

            switch (type)
            {
                case SuperMap.Data.SymbolType.Marker:
                    // A new marker starts with base point (0.5, 0.5) and size 60, with no layers
                    // added.
                    symbol = new SuperMap.Data.SymbolMarker();
                    (symbol as SuperMap.Data.SymbolMarker).BasePoint = new Point2D(0.5, 0.5);
                    (symbol as SuperMap.Data.SymbolMarker).Size = 60;
                    symbol.SetID(GetAvailableNewID(rootResources.MarkerLibrary), false);
                    symbol.Name = symbol.ID.ToString();
                    break;
                case SymbolType.Marker3D:
                    symbol = new SuperMap.Data.SymbolMarker3D();
                    symbol.SetID(GetAvailableNewID(rootResources.MarkerLibrary), false);
                    symbol.Name = symbol.ID.ToString();
                    break;
                case SymbolType.PipeNode:
                    symbol = new SuperMap.Data.SymbolPipeNode();
                    symbol.SetID(GetAvailableNewID(rootResources.MarkerLibrary), false);
                    symbol.Name = symbol.ID.ToString();
                    break;
                case SuperMap.Data.SymbolType.Line:
                    symbol = new SuperMap.Data.SymbolLine();
                    symbol.SetID(GetAvailableNewID(rootResources.LineLibrary), false);
                    symbol.Name = symbol.ID.ToString();
                    break;
                case SuperMap.Data.SymbolType.Line3D:
                    {
                        // The Line3D case builds a SymbolLine holding one horizontal solid base
                        // with pattern {0, 20}, starting solid and with zero vertical length.
                        SuperMap.Data.SymbolLineBase symbolLineBase = new SuperMap.Data.SymbolLineBase();
                        symbolLineBase.IsStartWithSolid = true;
                        symbolLineBase.SolidPattern = new int[] { 0, 20 };
                        symbolLineBase.Type = SuperMap.Data.SymbolLineBaseType.HorSolidLine;
                        symbolLineBase.VerticalLength = 0;
                        symbol = new SuperMap.Data.SymbolLine();
                        (symbol as SuperMap.Data.SymbolLine).Add(symbolLineBase);
                        symbol.SetID(GetAvailableNewID(rootResources.LineLibrary), false);
                        symbol.Name = symbol.ID.ToString();
                    }
                    break;
                case SuperMap.Data.SymbolType.RibbonTrail:
                    symbol = new SuperMap.Data.SymbolRibbonTrail();
                    symbol.SetID(GetAvailableNewID(rootResources.LineLibrary), false);
                    symbol.Name = symbol.ID.ToString();
                    break;
                case SuperMap.Data.SymbolType.Fill:
                    symbol = new SuperMap.Data.SymbolFill();
                    (symbol as SuperMap.Data.SymbolFill).Add(new SuperMap.Data.SymbolFillBase(new SymbolFillMarker()));
                    symbol.SetID(GetAvailableNewID(rootResources.FillLibrary), false);
                    symbol.Name = symbol.ID.ToString();
                    break;
                case SuperMap.Data.SymbolType.Fill3D:
                    {
                        symbol = new SuperMap.Data.SymbolFill3D();
                        // A new 3D fill starts with a single Water material.
                        SymbolFill3DBaseMaterial material = new SymbolFill3DBaseMaterial(SuperMap.Data.MaterialEffectType.Water);
                        (symbol as SuperMap.Data.SymbolFill3D).Add(material);
                        symbol.SetID(GetAvailableNewID(rootResources.FillLibrary), false);
                        symbol.Name = symbol.ID.ToString();
                    }
                    break;
                default:
                    // SolidFilled is handled here: a solid black fill from CreateSolidSymbolFill,
                    // numbered from the fill library.
                    if (type == Data.SymbolType.SolidFilled)
                    {
                        symbol = SymbolFill.CreateSolidSymbolFill(Color.Black);
                        symbol.SetID(GetAvailableNewID(rootResources.FillLibrary), false);
                        symbol.Name = symbol.ID.ToString();
                        type = Data.SymbolType.Fill;
                    }
                    break;
            }
            return symbol;
        }


        /// <summary>
        /// Shows the form for a symbol that is not in a library and returns the form's symbol on
        /// OK, or null on cancel or with no form. Nothing is added to any library here. isOverride
        /// is set from the form's CanOverride after the dialog closes, whatever the result.
        /// </summary>
        static Symbol Create(Symbol symbol, Resources rootResources, ref bool isOverride, ISymbolEditorForm symbolEditForm, IWin32Window owner)
        {
            Symbol result = null;
            if (symbolEditForm != null)
            {
                SymbolLibrary library = null;

                Cursor.Current = Cursors.Default;

                switch (symbol.Type)
                {
                    case SymbolType.Marker:
                    case SymbolType.PipeNode:
                        library = rootResources.MarkerLibrary;
                        symbolEditForm.Resources = rootResources;
                        symbolEditForm.Symbol = symbol;
                        if (symbolEditForm.FormShowDialog(owner) == DialogResult.OK)
                        {
                            result = symbolEditForm.Symbol;
                        }
                        break;
                    case SymbolType.Marker3D:
                        library = rootResources.MarkerLibrary;
                        SymbolMarker3DEditorInternalForm symbolMarker3DEditorInternalForm = symbolEditForm as SymbolMarker3DEditorInternalForm;
                        // The 3D marker form is told it is creating; on OK a new SymbolMarker3D is
                        // built from the form's thumbnail and model, then given the ID (SetID with
                        // false) and name of the form's symbol.
                        symbolMarker3DEditorInternalForm.IsNewSymbol3D = true;
                        symbolEditForm = symbolMarker3DEditorInternalForm;
                        symbolEditForm.Resources = rootResources;
                        symbolEditForm.Symbol = symbol;
                        if (symbolEditForm.FormShowDialog(owner) == DialogResult.OK)
                        {
                            result = new SymbolMarker3D(symbolMarker3DEditorInternalForm.Thumbnail, symbolMarker3DEditorInternalForm.GeoModel);
                            result.SetID(symbolEditForm.Symbol.ID, false);
                            result.Name = symbolEditForm.Symbol.Name;
                        }
                        break;
                    case SymbolType.Line:
                    case SymbolType.Line3D:
                    case SymbolType.RibbonTrail:
                        library = rootResources.LineLibrary;
                        symbolEditForm.Resources = rootResources;
                        symbolEditForm.Symbol = symbol;
                        if (symbolEditForm.FormShowDialog(owner) == DialogResult.OK)
                        {
                            result = symbolEditForm.Symbol;
                        }
                        break;
                    case SymbolType.Fill:
                    case SymbolType.Fill3D:
                        library = rootResources.FillLibrary;
                        symbolEditForm.Resources = rootResources;
                        symbolEditForm.Symbol = symbol;
                        if (symbolEditForm.FormShowDialog(owner) == DialogResult.OK)
                        {
                            result = symbolEditForm.Symbol;
                        }
                        break;
                }
                // Read before the form is disposed; the new-symbol overloads pass it on to
                // AddToLibrary.
                isOverride = symbolEditForm.CanOverride;

                if (symbolEditForm != null)
                {
                    symbolEditForm.DisposeForm();
                    symbolEditForm = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Inserts symbol into library, optionally under targetGroup, and returns the library's
        /// instance found by the new ID, or null if symbol is null or Add returns a negative ID.
        /// The argument is disposed afterwards whether or not the add succeeded, so callers must
        /// use only the return value.
        /// </summary>
        static Symbol AddToLibrary(Symbol symbol, SymbolLibrary library, SymbolGroup targetGroup, bool isOverride)
        {
            Symbol result = null;
            if (symbol != null)
            {
                // The ID chosen in the form is remembered, then replaced by a free ID from
                // GetAvailableNewID before the add.
                int id = symbol.ID;
                int newID = -1;
                symbol.SetID(GetAvailableNewID(library), true);
                if (targetGroup != null)
                {
                    // The code treats a negative return as failure and otherwise as the inserted
                    // symbol's ID.
                    newID = library.Add(symbol, targetGroup);
                }
                else
                {
                    newID = library.Add(symbol);
                }
                if (newID >= 0)
                {
                    result = library.FindSymbol(newID);
                    // The remembered ID is restored if it is not -1 and differs from the assigned
                    // one, with isOverride as SetID's second argument. Example: form chose 120,
                    // library assigned 300; a successful SetID(120) makes newID 120, a refused one
                    // leaves 300.
                    if (id != -1 && id != newID)
                    {
                        bool finded = result.SetID(id, isOverride);
                        if (finded)
                        {
                            newID = id;
                        }
                    }
                    // An empty name becomes the final ID as text, 120 or 300 in that example.
                    if (string.IsNullOrEmpty(result.Name))
                    {
                        result.Name = newID.ToString(CultureInfo.CurrentCulture);
                    }
                }

                // Disposes the caller's temporary object; result, from FindSymbol, is what the
                // caller keeps.
                symbol.Dispose();
                symbol = null;
            }
            return result;
        }

        /// <summary>
        /// Maps a symbol type to its library in resources; SolidFilled goes to the fill library and
        /// unlisted types to null.
        /// </summary>
        static SymbolLibrary GetLibrary(SymbolType type, Resources resources)
        {
            SymbolLibrary result = null;
            switch (type)
            {
                case SymbolType.Marker:
                case SymbolType.Marker3D:
                case SymbolType.PipeNode:
                    result = resources.MarkerLibrary;
                    break;
                case SymbolType.Line:
                case SymbolType.Line3D:
                case SymbolType.RibbonTrail:
                    result = resources.LineLibrary;
                    break;
                case SymbolType.Fill:
                case SymbolType.Fill3D:
                case SymbolType.SolidFilled:
                    result = resources.FillLibrary;
                    break;
            }
            return result;
        }

        /// <summary>
        /// True only when the symbol's library equals the library that resources holds for the
        /// symbol's type. A symbol with no library, or of a type not listed, never matches, and the
        /// ShowDialog overloads turn a mismatch into InvalidOperationException.
        /// </summary>
        static bool MatchLibrary(Symbol symbol, Resources resources)
        {
            bool matchResult = false;
            if (symbol.Library != null)
            {
                switch (symbol.Type)
                {
                    case SymbolType.Marker:
                    case SymbolType.Marker3D:
                    case SymbolType.PipeNode:
                        matchResult = symbol.Library.Equals(resources.MarkerLibrary);
                        break;
                    case SymbolType.Line:
                    case SymbolType.Line3D:
                    case SymbolType.RibbonTrail:
                        matchResult = symbol.Library.Equals(resources.LineLibrary);
                        break;
                    case SymbolType.Fill:
                    case SymbolType.Fill3D:
                        matchResult = symbol.Library.Equals(resources.FillLibrary);
                        break;
                }
            }
            return matchResult;
        }
    }
}
