/*
 * Hosts a SymbolLibraryControl inside a fixed-size dialog and turns the selection the user makes
 * in it into an OK or Cancel result, for marker, line or fill symbols. Most public properties pass
 * straight through to the control. Setting SymbolType relabels the creation menu and resizes the
 * window, while setting SelectingIDOnly switches between a pick mode with an OK button and a
 * browse mode with edit and create buttons. Resources must be set before the form loads, and Title
 * before its handle is created, because each is read at that moment. Each selection change
 * recomputes whether OK is enabled, either from the control or from a system-symbol check plus an
 * optional IJudgeSymbolType filter such as the JudgeSymbolType class at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号对话框的内部窗体类。
    /// </summary>
    internal partial class SymbolLibraryDialogInternalForm : Form
    {
        /// <summary>
        /// Caller-supplied caption; while it is empty, the handle-creation handler falls back to a
        /// caption chosen from SymbolType.
        /// </summary>
        private string m_title = string.Empty;
        /// <summary>
        /// True in pick mode: the OK button is shown and the edit and create buttons are hidden
        /// (see OnSelectingIDOnlyChanged).
        /// </summary>
        private bool m_selectingIDOnly;
        /// <summary>
        /// Chooses the rule for enabling OK on selection change: true uses this form's
        /// system-symbol and judge checks, false asks the control's ButtonOKIsEnable.
        /// </summary>
        private bool m_isSetbuttonOKEnable;
        /// <summary>
        /// Optional filter on the selected symbols; null skips the type check entirely.
        /// </summary>
        private IJudgeSymbolType m_judgeSymbolType;
        /// <summary>
        /// 初始化 SymbolLibraryDialogInternalForm 类的新实例。
        /// </summary>
        public SymbolLibraryDialogInternalForm()
        {
            //初始化控件
            InitializeComponent();

            // Lets the form see key presses before the focused child control does, so the Ctrl+E
            // and Ctrl+F shortcuts work wherever focus is.
            this.KeyPreview = true;
            this.m_isSetbuttonOKEnable = false;
            this.m_judgeSymbolType = null;
            // Both buttons start disabled and only change when the control raises
            // SelectedIndexChanged.
            this.m_buttonSymbolEdit.Enabled = false;
            this.m_buttonOK.Enabled = false;

            this.Load += new EventHandler(FormSymbolLibrary_Load);
            this.Shown += new EventHandler(FormSymbolLibrary_Shown);
            this.HandleCreated += new EventHandler(SymbolDialogInternalForm_HandleCreated);
            this.HandleDestroyed += new EventHandler(FormSymbolLibrary_HandleDestroyed);
            this.KeyDown += new KeyEventHandler(SymbolLibraryDialogInternalForm_KeyDown);

            this.m_symbolLibraryControl.SelectedIndexChanged += new EventHandler(m_symbolLibraryControl_SelectedIndexChanged);
            // A qualifying double-click in the control goes through the same handler as the OK
            // button, so the Enabled check there also guards double-clicks.
            this.m_symbolLibraryControl.DoubleClickActionOK += new EventHandler(m_buttonOK_Click);
            // Reaches into the control's search result list so the create buttons can follow its
            // visibility.
            this.m_symbolLibraryControl.m_searchedSymbolListView.VisibleChanged += new EventHandler(m_searchedSymbolListView_VisibleChanged);
            this.m_buttonSymbolEdit.Click += new EventHandler(m_buttonSymbolEdit_Click);
            this.m_buttonSymbolCreate.Click += new EventHandler(m_buttonSymbolCreate_Click);
            this.m_customizeDropDownButtonCreateNewMarker.Click += new EventHandler(m_customizeDropDownButtonCreateNewMarker_Click);

        }

        #region 重写基类的方法
        /// <summary>
        /// Control 的 Font 属性更改时发生。
        /// </summary>
        /// <param name="e"> 包含事件数据的 EventArgs。</param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Keeps the hosted control's font in step with the dialog's font.
            this.m_symbolLibraryControl.Font = this.Font;
        }
        #endregion

        private void SymbolLibraryDialogInternalForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl combinations are handled; every other key passes through untouched.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.E:
                        // Ctrl+E moves focus to the search box.
                        this.m_symbolLibraryControl.SearchControl.Focus();
                        // Suppressing the key press stops the E or F from also being typed into
                        // whichever control has focus.
                        e.SuppressKeyPress = true;
                        break;

                    case Keys.F:
                        // Ctrl+F first makes the find control visible, because a hidden control
                        // cannot take focus.
                        this.m_symbolLibraryControl.FindControl.Visible = true;
                        this.m_symbolLibraryControl.FindControl.Focus();
                        e.SuppressKeyPress = true;
                        break;
                }
            }
        }

        private void m_searchedSymbolListView_VisibleChanged(object sender, EventArgs e)
        {
            // Creating symbols is disabled while search results are shown and enabled again when
            // the normal list returns.
            this.m_buttonSymbolCreate.Enabled = !this.m_symbolLibraryControl.m_searchedSymbolListView.Visible;
            this.m_customizeDropDownButtonCreateNewMarker.Enabled = !this.m_symbolLibraryControl.m_searchedSymbolListView.Visible;
        }

        private void m_customizeDropDownButtonCreateNewMarker_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.AddSymbol();
        }

        private void m_buttonSymbolCreate_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.AddSymbol();
        }

        private void m_buttonSymbolEdit_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.EditSelectedSymbol();
        }

        private void m_toolStripMenuItemCreateSymbol3D_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.AddSymbol3D();
        }

        private void m_toolStripMenuItemCreateSymbol2D_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.AddSymbol();
        }

        private void m_toolStripMenuItemCreateRibbonTrail_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.AddRibbonTrail();
        }

        private void m_toolStripMenuItemCreatePipeNode_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.AddPipeNode();
        }

        private void m_toolStripMenuItemCreateSolidFill_Click(object sender, EventArgs e)
        {
            this.m_symbolLibraryControl.AddSolidSymbolFill();
        }

        /// <summary>
        /// Recomputes the Edit and OK buttons after every selection change; any exception is
        /// reported through TraceMessage and leaves the buttons as they were at that point.
        /// </summary>
        private void m_symbolLibraryControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bool showSymbolEdit = this.m_symbolLibraryControl.CheckSelectedSymbolIsEditable();
                this.m_buttonSymbolEdit.Enabled = showSymbolEdit;
                if (m_isSetbuttonOKEnable)
                {
                    // OK starts from "not only system symbols"; the judge can only turn it off
                    // from here, never back on.
                    this.m_buttonOK.Enabled = !this.IsAllSystemSymbol();

                    if (null != m_judgeSymbolType)
                    {
                        Symbol seletedSymbol = null;
                        // In single-select mode only the current SymbolID is checked.
                        if(!this.MultiSelect)
                        {
                            seletedSymbol = this.GetSeletedSymbol(this.SymbolID);
                            this.m_buttonOK.Enabled = this.m_buttonOK.Enabled && m_judgeSymbolType.IsEnable(seletedSymbol);
                        }
                        else
                        {
                            // In multi-select mode every selected ID must pass the judge; the loop
                            // stops at the first failure. With an empty selection the loop does
                            // nothing, but IsAllSystemSymbol has already returned true for marker,
                            // line and fill, so OK is off.
                            foreach (int selectedID in this.m_symbolLibraryControl.SelectedSymbolIDs)
                            {
                                seletedSymbol = this.GetSeletedSymbol(selectedID);
                                this.m_buttonOK.Enabled = this.m_buttonOK.Enabled && m_judgeSymbolType.IsEnable(seletedSymbol);

                                if (!this.m_buttonOK.Enabled)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Outside this mode the control alone decides whether OK is enabled.
                    this.m_buttonOK.Enabled = this.m_symbolLibraryControl.ButtonOKIsEnable();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Looks the ID up in the marker, line or fill library that belongs to the current
        /// SymbolType. A null result passed to JudgeSymbolType.IsEnable yields false whenever types
        /// are appointed, which disables OK.
        /// </summary>
        private Symbol GetSeletedSymbol(int selectedID)
        {
            Symbol symbol = null;

            // Types not mapped here find no symbol, and null is returned.
            if (this.SymbolType == SymbolType.Marker
                || this.SymbolType == SymbolType.Symbol3DText
                || this.SymbolType == SymbolType.PipeNode)
            {
                symbol = this.Resources.MarkerLibrary.FindSymbol(selectedID);
            }
            else if (this.SymbolType == SymbolType.Line
                    || this.SymbolType == SymbolType.SolidLine
                    || this.SymbolType == SymbolType.Line3DExtend)
            {
                symbol = this.Resources.LineLibrary.FindSymbol(selectedID);
            }
            else if (this.SymbolType == SymbolType.Fill
                    || this.SymbolType == SymbolType.FillSizable)
            {
                symbol = this.Resources.FillLibrary.FindSymbol(selectedID);
            }

            return symbol;
        }

        /// <summary>
        /// Returns true when the selection holds nothing the caller may pick; types not handled
        /// below, such as SolidLine or PipeNode, always give false. An exception is reported and
        /// also gives false.
        /// </summary>
        private bool IsAllSystemSymbol()
        {
            bool isAllSystemSymbol = false;
            try
            {
                int length = this.m_symbolLibraryControl.SelectedSymbolIDs.Length;

                if (this.SymbolType == SymbolType.Marker || this.SymbolType == SymbolType.Symbol3DText)
                {
                    // For markers and 3D text, an empty selection or a selection of ID 0 alone
                    // counts as system-only.
                    if (length == 0
                        || (length == 1 && this.m_symbolLibraryControl.SelectedSymbolIDs[0] == 0))
                    {
                        isAllSystemSymbol = true;
                    }
                }
                else if (this.SymbolType == SymbolType.Line)
                {
                    // For lines, only selections no larger than the number of IDs from 0 to
                    // SystemSymbolLineMaxID can consist entirely of system IDs, so larger ones are
                    // skipped and stay false.
                    if (this.m_symbolLibraryControl.SelectedSymbolIDs.Length <= SymbolLibrary.SystemSymbolLineMaxID + 1)
                    {
                        int t;
                        for (t = 0; t < length; t++)
                        {
                            if (this.m_symbolLibraryControl.SelectedSymbolIDs[t] > SymbolLibrary.SystemSymbolLineMaxID)
                                break;
                        }
                        // The loop reached the end without breaking, so no ID is above the
                        // maximum. Example: selecting {0, SystemSymbolLineMaxID + 1} breaks at t =
                        // 1, which is less than 2, so the result is false. An empty selection
                        // gives t = 0 >= 0 and so true.
                        if (t >= length)
                        {
                            isAllSystemSymbol = true;
                        }
                    }
                }
                else if (this.SymbolType == SymbolType.Fill)
                {
                    // Same count and range test as for lines, using the fill system maximum.
                    if (this.m_symbolLibraryControl.SelectedSymbolIDs.Length <= SymbolLibrary.SystemSymbolFillMaxID + 1)
                    {
                        int t;
                        for (t = 0; t < length; t++)
                        {
                            if (this.m_symbolLibraryControl.SelectedSymbolIDs[t] > SymbolLibrary.SystemSymbolFillMaxID)
                                break;
                        }
                        if (t >= length)
                        {
                            isAllSystemSymbol = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return isAllSystemSymbol;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Checked here because double-clicks in the control also reach this handler even when
            // the button itself is disabled.
            if (this.m_buttonOK.Enabled)
            {
                // Setting DialogResult on a form shown modally closes it with that result.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 自定义属性
        /// <summary>
        /// 获取或设置窗体标题。
        /// </summary>
        public string Title
        {
            set { m_title = value; }
            get { return m_title; }
        }

        /// <summary>
        /// 获取或设置是否只允许选择符号的ID。
        /// </summary>
        public bool SelectingIDOnly
        {
            set
            {
                m_selectingIDOnly = value;

                // Button visibility is recalculated at once. SymbolType's setter also sets some of
                // the same buttons, so the property set last decides whether a line or fill type
                // shows the plain create button or the drop-down one.
                OnSelectingIDOnlyChanged();
            }
            get
            {
                return m_selectingIDOnly;
            }
        }

        /// <summary>
        /// 获取或设置窗体是否是多选的。
        /// </summary>
        public bool MultiSelect
        {
            set
            {
                // Stored only in the control; the selection-change handler reads it back to choose
                // single or multi checking.
                m_symbolLibraryControl.MultiSelect = value;
            }
            get
            {
                return m_symbolLibraryControl.MultiSelect;
            }
        }

        /// <summary>
        /// 获取或设置符号库管理窗口能否连入新的符号库。
        /// </summary>
        public bool CanConnectNewLib
        {
            set
            {
                m_symbolLibraryControl.CanConnectNewLib = value;
            }
        }
        /// <summary>
        /// 获取或设置资源。
        /// </summary>
        public Resources Resources
        {
            set
            {
                // Must be non-null before the form loads, or the Load handler throws.
                m_symbolLibraryControl.Resources = value;

                this.OnResourcesChanged();
            }
            get { return m_symbolLibraryControl.Resources; }
        }

        /// <summary>
        /// 获取或设置窗体将要显示的符号的类型。
        /// </summary>
        public SymbolType SymbolType
        {
            set
            {
                m_symbolLibraryControl.SymbolType = value;

                // Relabels the creation menu items for the new type, then resets the window size.
                this.InitializeControls();
                this.SetWindowSize();
            }

            get { return m_symbolLibraryControl.SymbolType; }
        }

        /// <summary>
        /// 获取或设置双击搜索到的符号后要执行的动作。
        /// </summary>
        public DoubleClickAction DoubleClickAction
        {
            set { m_symbolLibraryControl.DoubleClickAction = value; }
            get { return m_symbolLibraryControl.DoubleClickAction; }
        }

        /// <summary>
        /// 获取选中的行在SymbolLibrary中对应的ID值。
        /// </summary>
        public int SymbolID
        {
            // Reads the control's SymboID property unchanged.
            get { return m_symbolLibraryControl.SymboID; }
        }

        /// <summary>
        /// 获取符号库控件的工具条控件。
        /// </summary>
        public ToolStrip ToolBar
        {
            get { return m_symbolLibraryControl.ToolBar; }
        }

        /// <summary>
        /// 设置选中项ID
        /// </summary>
        /// <param name="id">符号ID</param>
        internal void SetSelectedID(int id)
        {
            m_symbolLibraryControl.SetSelectedID(id);
        }

        /// <summary>
        /// 符号ID列表
        /// </summary>
        internal int[] SelectedSymbolIDs
        {
            get { return this.m_symbolLibraryControl.SelectedSymbolIDs; }
        }

        /// <summary>
        /// 是否启用确定键
        /// </summary>
        internal bool IsSetButtonOKEnable
        {
            get { return this.m_isSetbuttonOKEnable; }
            set
            {
                this.m_isSetbuttonOKEnable = value;
            }
        }

        /// <summary>
        /// 切換符號庫時，若找不到原選中符號，選中ID號最接近的符號。
        /// 無選中為0。
        /// </summary>
        internal int SelectedNearestItemID
        {
            get
            {
                return m_symbolLibraryControl.SelectedNearestItemID;
            }
        }

        /// <summary>
        /// 用于判定符号库中所选中的符号是否符合要求的接口实例
        /// </summary>
        internal IJudgeSymbolType JudgeSymbolType
        {
            get
            {
                return this.m_judgeSymbolType;
            }
            set
            {
                m_judgeSymbolType = value;
            }
        }
        #endregion

        #region 私有方法

        private void SymbolDialogInternalForm_HandleCreated(object sender, EventArgs e)
        {
            try
            {
                // Runs when the handle is created, so Title changes after that are not shown in
                // the caption.
                if (string.IsNullOrEmpty(this.m_title))
                {
                    // Returns an empty caption for types outside the marker, line and fill groups.
                    this.Text = SymbolLibraryDialogInternalForm.GetTitleByType(this.SymbolType);
                }
                else
                {
                    this.Text = this.m_title;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Groups symbol types the same way as GetSeletedSymbol and InitializeControls: marker, 3D
        /// text and pipe node; line, solid line and 3D extended line; fill and sizable fill.
        /// </summary>
        internal static string GetTitleByType(SymbolType type)
        {
            string strTitle = string.Empty;
            switch (type)
            {
                case SymbolType.Marker:
                case SymbolType.Symbol3DText:
                case SymbolType.PipeNode:
                    {
                        strTitle = StringResources.String_WorkspaceNodeCaptionSymbolMarer;
                    }
                    break;

                case SymbolType.Line:
                case SymbolType.SolidLine:
                case SymbolType.Line3DExtend:
                    {
                        strTitle = StringResources.String_WorkspaceNodeCaptionSymbolLine;
                    }
                    break;

                case SymbolType.Fill:
                case SymbolType.FillSizable:
                    {
                        strTitle = StringResources.String_WorkspaceNodeCaptionSymbolFill;
                    }
                    break;
            }
            return strTitle;
        }

        private void FormSymbolLibrary_Shown(object sender, EventArgs e)
        {
            // The list panel is refreshed once the form is on screen, after Load has set focus and
            // recorded the first history entry.
            this.m_symbolLibraryControl.RefreshSymbolListPanel();
        }

        private void FormSymbolLibrary_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Empty;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void FormSymbolLibrary_Load(object sender, EventArgs e)
        {
            if (this.Resources == null)
            {
                // Showing the form without Resources fails here with an ApplicationException.
                throw new ApplicationException();
            }
            else
            {
                this.m_symbolLibraryControl.SetDefaulFocus();
                // Records the starting state as the first history entry once Resources are known.
                this.m_symbolLibraryControl.MakeFirstHestoryRecord();
            }
        }

        /// <summary>
        /// Each type group gives the shared menu items their group-specific captions and hides the
        /// items that do not apply; other types hide the edit and both create buttons.
        /// </summary>
        private void InitializeControls()
        {
            switch (this.SymbolType)
            {
                case SymbolType.Marker:
                case SymbolType.Symbol3DText:
                case SymbolType.PipeNode:
                    {
                        this.m_buttonSymbolEdit.Visible = !this.m_selectingIDOnly;
                        // In this method the plain create button is hidden for every type; the
                        // drop-down button shows whenever not in pick mode.
                        this.m_buttonSymbolCreate.Visible = false;
                        this.m_customizeDropDownButtonCreateNewMarker.Visible = !this.SelectingIDOnly;

                        this.m_toolStripMenuItemCreateMarker.Text = StringResources.String_SymbolLibary_AddSymbolMarker;
                        this.m_toolStripMenuItemCreateMarker3D.Text = StringResources.String_SymbolLibary_AddSymbolMarker3D;
                        this.m_toolStripMenuItemCreatePipeNode.Text = StringResources.String_SymbolLibary_AddSymbolPipeNode;
                        this.m_toolStripMenuItemCreateRibbonTrail.Visible = false;
                        this.m_toolStripMenuItemCreateSolidFill.Visible = false;
                    }
                    break;

                case SymbolType.Line:
                case SymbolType.SolidLine:
                case SymbolType.Line3DExtend:
                    {
                        this.m_buttonSymbolEdit.Visible = !this.m_selectingIDOnly;
                        this.m_buttonSymbolCreate.Visible = false;
                        this.m_customizeDropDownButtonCreateNewMarker.Visible = !this.SelectingIDOnly;

                        this.m_toolStripMenuItemCreateMarker.Text = StringResources.String_SymbolLibary_AddSymbolLine;
                        this.m_toolStripMenuItemCreateMarker3D.Text = StringResources.String_SymbolLibary_AddSymbolLine3D;
                        this.m_toolStripMenuItemCreateRibbonTrail.Text = StringResources.String_SymbolLibary_AddSymbolRibbonTrail;
                        this.m_toolStripMenuItemCreatePipeNode.Visible = false;
                        this.m_toolStripMenuItemCreateSolidFill.Visible = false;
                    }
                    break;

                case SymbolType.Fill:
                case SymbolType.FillSizable:
                    {
                        this.m_buttonSymbolEdit.Visible = !this.m_selectingIDOnly;
                        this.m_buttonSymbolCreate.Visible = false;
                        this.m_customizeDropDownButtonCreateNewMarker.Visible = !this.SelectingIDOnly;

                        this.m_toolStripMenuItemCreateMarker.Text = StringResources.String_SymbolLibary_AddSymbolFill;
                        this.m_toolStripMenuItemCreateMarker3D.Text = StringResources.String_SymbolLibary_AddSymbolFill3D;
                        this.m_toolStripMenuItemCreateSolidFill.Text = StringResources.String_SymbolLibary_AddSolidSymbolFill;
                        this.m_toolStripMenuItemCreateRibbonTrail.Visible = false;
                        this.m_toolStripMenuItemCreatePipeNode.Visible = false;
                    }
                    break;


                default:
                    {
                        this.m_buttonSymbolEdit.Visible = false;
                        this.m_buttonSymbolCreate.Visible = false;
                        this.m_customizeDropDownButtonCreateNewMarker.Visible = false;
                    }
                    break;
            }
        }

        private void Initialize()
        {
        }

        private void OnResourcesChanged()
        {
            this.Initialize();
        }

        private void OnSelectingIDOnlyChanged()
        {
            this.m_symbolLibraryControl.SelectingIDOnly = this.m_selectingIDOnly;

            // Pick mode swaps the browse buttons for the OK button and renames Cancel from Close
            // to Cancel.
            this.m_buttonSymbolEdit.Visible = !this.m_selectingIDOnly;
            // Here the plain create button is used for line and fill types and the drop-down for
            // marker-like types, unlike InitializeControls, which always hides the plain one.
            this.m_buttonSymbolCreate.Visible = this.SymbolType != SymbolType.Marker && this.SymbolType != SymbolType.Symbol3DText && this.SymbolType != SymbolType.PipeNode && !this.m_selectingIDOnly;
            this.m_customizeDropDownButtonCreateNewMarker.Visible = (this.SymbolType == SymbolType.Marker || this.SymbolType == SymbolType.Symbol3DText || this.SymbolType == SymbolType.PipeNode) && !this.m_selectingIDOnly;
            this.m_buttonOK.Visible = this.m_selectingIDOnly;

            this.m_buttonCancel.Text = m_selectingIDOnly ? StringResources.String_Button_Cancel : StringResources.String_Button_Close;
        }

        private void SetWindowSize()
        {
            this.Initialize();
            // Runs on every SymbolType assignment, so any size set earlier is replaced.
            this.Size = new Size(700, 560);
        }
        #endregion

        #region 重写基类的方法

        protected override void WndProc(ref Message m)
        {
            // A double-click on the non-client area toggles between normal and maximized by hand;
            // the message is not passed to the base class, and a minimized form is left as it is.
            if (m.Msg == (int)Enums.WMessages.WM_NCLBUTTONDBLCLK)          //处理双击标题条消息
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The library control is disposed whether or not disposing is true, and the field is
            // cleared so a second Dispose call skips it.
            if (m_symbolLibraryControl != null)
            {
                m_symbolLibraryControl.Dispose();
                m_symbolLibraryControl = null;
            }
            base.Dispose(disposing);
        }

        #endregion

    }

    /// <summary>
    /// Accepts a symbol when it matches any appointed value: a SymbolType is compared with
    /// symbol.Type, a SymbolMarkerType is compared with the marker type ObjectsToolkit reports for
    /// a SymbolMarker, and values of other types are ignored. A null list accepts everything,
    /// including a null symbol; an empty list or a null symbol with a list gives false.
    /// </summary>
    internal class JudgeSymbolType : IJudgeSymbolType
    {
        private object[] m_appointedTypes;

        public JudgeSymbolType(params object[] appointedTypes)
        {
            m_appointedTypes = appointedTypes;
        }

        public bool IsEnable(Symbol symbol)
        {
            bool isEnable = false;
            if (null != m_appointedTypes && null != symbol)
            {
                for (int i = 0; i < m_appointedTypes.Length; i++)
                {
                    if (m_appointedTypes[i] is SymbolType)
                    {
                        SymbolType symbolTypeTemp = (SymbolType)m_appointedTypes[i];
                        if (symbol.Type != symbolTypeTemp)
                            continue;
                        else
                        {
                            isEnable = true;
                            break;
                        }
                    }
                    else if (m_appointedTypes[i] is SymbolMarkerType)
                    {
                        SymbolMarkerType symbolMarkerType = (SymbolMarkerType)m_appointedTypes[i];
                        // Symbols that are not SymbolMarker never match a SymbolMarkerType entry.
                        if (symbol is SymbolMarker && ObjectsToolkit.GetSymbolMarkerType(symbol as SymbolMarker) == symbolMarkerType)
                        {
                            isEnable = true;
                            break;
                        }
                    }
                }
            }
            else if (null == m_appointedTypes)
            {
                isEnable = true;
            }

            return isEnable;
        }
    }
}
