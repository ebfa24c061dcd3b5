/*
 * Lets the user pick a symbol from a symbol library for a 2D GeoStyle or a 3D GeoStyle3D, tune its
 * parameters and see a preview. The control keeps a working copy of the style, which edits change,
 * and an initial copy that it keeps for reference. When a symbol ID is chosen, DoSymbolIDChanged
 * writes that ID into the working style and can copy colours and size from the symbol. It then
 * refreshes the preview panel and the setting panel. CreateParamSettingPanel rebuilds the setting
 * panel for each SymbolType, and the panel's change events write back into the working style. A
 * style that carries its own inner symbol gets an extra tree node and a second list view, and
 * RefreshListAndGroupTree switches between that view and the library list; GeoStyle or GeoStyle3D
 * should be set before Initialize runs, because Initialize reads them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using WinformsImage = System.Drawing.Image;
using System.Diagnostics;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号控件。
    /// </summary>
    internal class SymbolControl : SymbolLibraryControl//控件要显示树形节点视图和列表视图。
    {
        /// <summary>
        /// 地图渲染样式内部符号的ListViewItem Tag,树形节点的Tag,只有当选择规则对象状态的内部符号时，才不为空
        /// </summary>
        internal static string INER_SYMBOL_TAG = "InterStyle";
        /// <summary>
        /// 地图渲染样式内部符号名称，只有当选择规则对象状态的内部符号时，才不为空
        /// </summary>
        internal static string INER_SYMBOL_NAME = SuperMap.UI.Properties.StringResources.String_SymbolControl_SymbolInStyle;

        /// <summary>
        /// Backing delegate for GeoStyleChanged. It is null while nobody has subscribed, and the
        /// GeoStyle setter uses that null check to decide whether to raise the event at all.
        /// </summary>
        private GeoStyleChangedEventHandler m_geoStyleChanged;
        /// <summary>
        /// Backing delegate for GeoStyle3DChanged. It stays null until a handler is added, and the
        /// GeoStyle3D setter raises the event only when it is non-null.
        /// </summary>
        private GeoStyle3DChangedEventHandler m_geoStyle3DChanged;

        #region 事件
        /// <summary>
        /// 地图渲染样式（GeoStyle）发生变化时触发该事件。
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged
        {
            // Lock-free add. It takes a snapshot of the field and builds the combined delegate
            // from that snapshot. CompareExchange installs the new delegate only if the field
            // still equals the snapshot. If another thread changed the field in between, the loop
            // retries with the value CompareExchange returned, so concurrent subscriptions are not
            // lost.
            add
            {
                GeoStyleChangedEventHandler changed = m_geoStyleChanged;
                GeoStyleChangedEventHandler comparand;
                do
                {
                    comparand = changed;
                    GeoStyleChangedEventHandler handler3 = (GeoStyleChangedEventHandler)Delegate.Combine(comparand, value);
                    changed = System.Threading.Interlocked.CompareExchange<GeoStyleChangedEventHandler>(ref m_geoStyleChanged, handler3, comparand);
                }
                while (changed != comparand);
            }
            // Mirror of add using Delegate.Remove. When the last handler is removed, the field
            // goes back to null, and the style setters then stop raising the event.
            remove
            {
                GeoStyleChangedEventHandler changed = m_geoStyleChanged;
                GeoStyleChangedEventHandler comparand;
                do
                {
                    comparand = changed;
                    GeoStyleChangedEventHandler handler3 = (GeoStyleChangedEventHandler)Delegate.Remove(comparand, value);
                    changed = System.Threading.Interlocked.CompareExchange<GeoStyleChangedEventHandler>(ref m_geoStyleChanged, handler3, comparand);
                }
                while (changed != comparand);
            }
        }
        /// <summary>
        /// 地图渲染样式（GeoStyle3D）发生变化时触发该事件。
        /// </summary>
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged
        {
            // Same compare-exchange retry loop as GeoStyleChanged, applied to the 3D delegate
            // field.
            add
            {
                GeoStyle3DChangedEventHandler changed = m_geoStyle3DChanged;
                GeoStyle3DChangedEventHandler comparand;
                do
                {
                    comparand = changed;
                    GeoStyle3DChangedEventHandler handler3 = (GeoStyle3DChangedEventHandler)Delegate.Combine(comparand, value);
                    changed = System.Threading.Interlocked.CompareExchange<GeoStyle3DChangedEventHandler>(ref m_geoStyle3DChanged, handler3, comparand);
                }
                while (changed != comparand);
            }
            // Removes the handler with the same retry loop. Removing the last handler leaves the
            // field null.
            remove
            {
                GeoStyle3DChangedEventHandler changed = m_geoStyle3DChanged;
                GeoStyle3DChangedEventHandler comparand;
                do
                {
                    comparand = changed;
                    GeoStyle3DChangedEventHandler handler3 = (GeoStyle3DChangedEventHandler)Delegate.Remove(comparand, value);
                    changed = System.Threading.Interlocked.CompareExchange<GeoStyle3DChangedEventHandler>(ref m_geoStyle3DChanged, handler3, comparand);
                }
                while (changed != comparand);
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// 符号参数设置面板的容器。
        /// </summary>
        private System.Windows.Forms.Panel m_panelSetting;
        /// <summary>
        /// 用于显示当前符号效果的预览面板。
        /// </summary>
        private SymbolPreviewPanel m_panelPreview;
        /// <summary>
        /// 预览效果的容器面板。
        /// </summary>
        private System.Windows.Forms.GroupBox m_preViewGroupBox;
        /// <summary>
        /// 部署控件（SymbolControl）布局的 Panel 控件。
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// 显示控件（SymbolControl）中内部符号对象的视图。
        /// </summary>
        private System.Windows.Forms.ListView m_inerSymbolListView;
        /// <summary>
        /// 地图渲染样式内部符号菜单（符号保存到符号库）
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menuStripSymbolInStyle;
        /// <summary>
        /// 地图渲染样式内部符号菜单，子菜单（符号保存到符号库）
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_inerSymbolListViewMenuItemSave;
        /// <summary>
        /// ImageList控件
        /// </summary>
        private System.Windows.Forms.ImageList m_imageListLarge;
        /// <summary>
        /// The setting panel currently hosted in m_panelSetting. CreateParamSettingPanel checks its
        /// concrete type to decide whether to rebuild. It is null before the first build and for
        /// the MarkerFlow, LineExtend and FillGradient types, which get no panel.
        /// </summary>
        private ISymbolSetting m_currentSetting = null;
        /// <summary>
        /// 从符号库中选择的或编辑后得到的用于在面板上显示的符号
        /// </summary>
        Symbol m_editSymbol;
        /// <summary>
        /// 符号控件当前显示的符号类型，值为StyleType.GeoStyle  、StyleType.GeoStyle3D
        /// </summary>
        StyleType m_curStyleType;//外部符号都是GeoStyle类型
        /// <summary>
        /// 内部符号类型的地图渲染样式，可创建该属性时赋值，也可由当前符号类型SymbolType和GeoStyle转换得到
        /// </summary>
        GeoStyle m_inerSymbolGeoStyle;

        /// <summary>
        /// Clone of the 2D style as it was assigned. DoSymbolIDChanged reads it to restore
        /// MarkerSize when default sizing is on and the marker ID is zero or negative.
        /// </summary>
        SuperMap.Data.GeoStyle m_symbolInitStyle;
        /// <summary>
        /// Working 2D style. Symbol picks, inner symbols and setting-panel edits all change or
        /// replace this object, and the GeoStyle getter returns it as it is.
        /// </summary>
        SuperMap.Data.GeoStyle m_symbolGeoStyle;
        /// <summary>
        /// Clone of the assigned 3D style. It supplies MarkerSize in the same default-size fallback
        /// as the 2D initial style.
        /// </summary>
        SuperMap.Data.GeoStyle3D m_symbolInitStyle3D;
        /// <summary>
        /// Working 3D style. It is replaced whenever the setting panel raises GeoStyle3DChanged.
        /// </summary>
        SuperMap.Data.GeoStyle3D m_symbolGeoStyle3D;

        /// <summary>
        /// When true, GetParametersFromSymbol overwrites the fill colours, gradient mode, marker
        /// colours, size and 3D transforms with values from the picked symbol. When false, it
        /// changes nothing. SymbolControl_HandleDestroyed resets it to false.
        /// </summary>
        bool m_isUpdateStyle;
        /// <summary>
        /// 控制使用默认大小。
        /// </summary>
        private static bool g_usingDefaultSize = false;
        /// <summary>
        /// 控制默认颜色
        /// </summary>
        private static bool g_usingDefaultColor = true;
        /// <summary>
        /// Set to true whenever a symbol ID changes or a setting panel reports an edit. Apart from
        /// the constructor, it is cleared only through the IsModified setter.
        /// </summary>
        bool m_isModified;
        #endregion

        #region 属性
        /// <summary>
        /// 初始化时的地图渲染样式（值为StyleType.GeoStyle的外部符号或内部符号）。如果创建控件（SymbolControl）时或地图渲染样式（GeoStyle）发生变化，
        /// 后，该属性是初始值。
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                return this.m_symbolGeoStyle;
            }
            // A null value leaves every stored style untouched. The event is still raised with the
            // null value if anyone has subscribed.
            set
            {
                if (value != null)
                {
                    // Switching to the 2D style type is also pushed to the library list view, so
                    // the style type of both stays in step.
                    m_curStyleType = StyleType.Style;
                    m_listViewSymbol.StyleType = m_curStyleType;
                    // Two separate clones are kept: the working style is edited in place and can
                    // be replaced, while the initial clone is left as it was. Neither shares state
                    // with the caller's object.
                    m_symbolGeoStyle = value.Clone();
                    m_symbolInitStyle = value.Clone();
                }
                // No subscriber is present while the value is first assigned, so this raises
                // nothing then. Later assignments, null included, notify listeners.
                if (m_geoStyleChanged != null)//非初始化时在赋值为空值
                    this.OnGeoStyleChanged(new GeoStyleChangedEventArgs(value));
            }
        }
        /// <summary>
        ///初始化时的地图渲染样式（值为StyleType.GeoStyle3D的外部符号或内部符号）。如果创建控件（SymbolControl）时或地图渲染样式（GeoStyle）发生变化，该属性是初始值。
        /// </summary>
        public GeoStyle3D GeoStyle3D
        {
            get
            {
                return m_symbolGeoStyle3D;
            }
            // Same flow as the GeoStyle setter, but for 3D. A non-null value switches the control
            // and the list view to Style3D and stores two clones.
            set
            {
                if (value != null)
                {
                    // From now on, DoSymbolIDChanged, SetOriginSelID and the panel refreshes all
                    // work on the 3D fields.
                    m_curStyleType = StyleType.Style3D;
                    m_listViewSymbol.StyleType = m_curStyleType;
                    m_symbolGeoStyle3D = value.Clone();
                    m_symbolInitStyle3D = value.Clone();
                }
                if (m_geoStyle3DChanged != null)
                    this.OnGeoStyle3DChanged(new GeoStyle3DChangedEventArgs(value));
            }
        }
        /// <summary>
        /// 获取或设置使用默认地图渲染样式对当前符号库对象进行更新。
        /// </summary>
        internal bool IsUpdateStyle
        {
            get
            {
                return this.m_isUpdateStyle;
            }
            set
            {
                this.m_isUpdateStyle = value;
            }
        }

        /// <summary>
        /// Static, so the value is shared by every SymbolControl. When true, picking a marker sets
        /// the 2D MarkerSize from the symbol, and a marker ID of zero or less falls back to the
        /// initial style's size.
        /// </summary>
        internal static bool UsingDefaultSize
        {
            get
            {
                return g_usingDefaultSize;
            }
            set
            {
                g_usingDefaultSize = value;
            }
        }

        /// <summary>
        /// Static and shared by all instances. CreateParamSettingPanel overwrites it with
        /// SymbolSettingEnable on every call, so a value set here lasts only until the next panel
        /// refresh.
        /// </summary>
        internal static bool UsingDefaultColor
        {
            get
            {
                return g_usingDefaultColor;
            }
            set
            {
                g_usingDefaultColor = value;
            }
        }

        /// <summary>
        /// 符号库文件集
        /// </summary>
        public override Resources Resources
        {
            get
            {
                return base.Resources;
            }
            // The new Resources go to the base first. They are pushed on to the setting panel and
            // the preview workspace only when a panel exists and it still holds different
            // Resources.
            set
            {
                base.Resources = value;
                if (m_currentSetting != null && m_currentSetting.Resources != this.Resources)
                {
                    m_currentSetting.Resources = this.Resources;
                    m_panelPreview.Workspace = this.Resources.Workspace;
                }
            }
        }

        /// <summary>
        /// 获取或设置符号库组类型
        /// </summary>
        public override SymbolType SymbolType
        {
            get
            {
                return base.SymbolType;
            }
            // The base value changes first. Then DisplaySymbolType is assigned its own value so
            // that its setter runs again and shows or hides the create-2D and create-3D menu
            // items.
            set
            {
                base.SymbolType = value;
                DisplaySymbolType = DisplaySymbolType;
            }
        }

        /// <summary>
        /// 获取或设置是否启用Alpha滑动条
        /// </summary>
        public bool AlphaEnabled
        {
            // Read only in Initialize, where it is copied to the setting panel. A panel that
            // CreateParamSettingPanel builds later does not receive it.
            get;
            set;
        }

        /// <summary>
        /// 获取或设置符号对象设置面板是否可用。
        /// </summary>
        internal bool SymbolSettingEnable
        {
            // Becomes the Enabled state of each setting panel created afterwards.
            // CreateParamSettingPanel also copies it into the static default-colour flag.
            get;
            set;
        }

        /// <summary>
        /// 获取或设置填充符号设置面板中的不透明度控件是否可用。
        /// </summary>
        internal bool FillSettingOpaqueControlEnabled
        {
            // Used only when a fill setting panel is created, where it becomes that panel's
            // OpaqueControlUserEnabled.
            get;
            set;
        }

        /// <summary>
        /// 确定显示的符号类型，如标注符号（注记符号、点符号和线形点符号）、点符号（点符号、线形点符号和注记符号）、2 维符号或 3 维符号。
        /// </summary>
        internal DisplaySymbolType DisplaySymbolType
        {
            get
            {
                return m_listViewSymbol.DisplaySymbolType;
            }
            // The value is stored on the list view, which owns it; the getter reads it back from
            // there.
            set
            {
                m_listViewSymbol.DisplaySymbolType = value;
                // DisplaySymbolType is tested as a set of bit flags. For example, a value of only
                // Symbol2D shows the create-2D menu item and hides the create-3D one.
                this.m_toolBarMenuItemCreateSymbol2D.Visible = (value & DisplaySymbolType.Symbol2D) == DisplaySymbolType.Symbol2D;
                this.m_toolBarMenuItemCreateSymbol3D.Visible = (value & DisplaySymbolType.Symbol3D) == DisplaySymbolType.Symbol3D;
            }
        }
       
        /// <summary>
        /// 获取或设置符号样式是否已被修改
        /// </summary>
        internal bool IsModified
        {
            get
            {
                return m_isModified;
            }
            set
            {
                m_isModified = value;
            }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// Default styles are read once as field initializers, before the constructor body runs.
        /// GetParametersFromSymbol uses them to reset fill colours and the gradient mode before
        /// copying values from a symbol.
        /// </summary>
        SuperMap.Data.GeoStyle _defaultGeoStyle = ObjectsToolkit.DefaultGeoStyle;
        SuperMap.Data.GeoStyle3D _defaultGeoStyle3D = ObjectsToolkit.DefaultGeoStyle3D;
        /// <summary>
        /// 初始化符号控件（SymbolControl）的新实例。
        /// </summary>
        public SymbolControl()
        {
            // Must run first, because the following lines use m_panelSetting, the menu items and
            // tableLayoutPanel1's column styles, which it sets up.
            this.InitializeControls();
            this.m_curStyleType = StyleType.Style;
            this.m_isUpdateStyle = false;
            this.m_isModified = false;
            this.m_inerSymbolGeoStyle = null;
            // Runs the DisplaySymbolType setter, so the list view and both create-menu items start
            // out in the state for all symbol types.
            this.DisplaySymbolType = SuperMap.UI.DisplaySymbolType.SymbolAll;
            this.FillSettingOpaqueControlEnabled = true;
            this.SymbolSettingEnable = true;
            m_symbolExternalLibrary.Enabled = true;
            m_symbolExternalLibrary.Visible = true;//符号控件 显示外部符号的菜单可见性，在此处设置，符号控件对话框调用时重新设置
            // Hooks the handle lifetime: creation fills the preview and setting panels, and
            // destruction turns off IsUpdateStyle.
            this.HandleDestroyed += new EventHandler(SymbolControl_HandleDestroyed);
            this.HandleCreated += new EventHandler(SymbolControl_HandleCreated);//预览面板，界面初始化
            // After a symbol is edited, the preview and the setting panel are redrawn from the
            // current working style.
            this.SymbolEdited += new EventHandler(SymbolControl_SymbolEdited);//符号的修改触发    
            // The fixed designer size of the setting panel is scaled for the current screen DPI.
            m_panelSetting.Size = ObjectsToolkit.GetHighDPISize(m_panelSetting.Size);
            this.AlphaEnabled = true;
            // InitializeControls put the preview/setting column into column 1 of
            // tableLayoutPanel1. Its width is set here to 220 scaled for DPI.
            float columnWidth = ObjectsToolkit.GetHighDPIValue(220);
            this.tableLayoutPanel1.ColumnStyles[1].Width = columnWidth;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化设置控件的方法，主要是业务逻辑的设置
        /// </summary>
        protected override void Initialize()
        {
            // Does nothing until the base reports that the window handle exists. Set GeoStyle or
            // GeoStyle3D first, because every step below reads the working style.
            if (m_HandleIsCreated)
            {
                _isNewFillForm = false;
                // The original selection ID is given to the list view before base.Initialize, so
                // the library view opens on the style's current symbol.
                SetOriginSelID();
                base.Initialize();
                if (Resources != null)
                {
                    // The setting panel is built for the current SymbolType before AlphaEnabled is
                    // copied onto it; otherwise there would be no panel to receive the value.
                    CreateParamSettingPanel(SymbolType);
                    if (m_currentSetting != null)
                    {
                        m_currentSetting.AlphaEnabled = this.AlphaEnabled;
                    }
                    if (m_panelPreview != null)
                    {
                        m_panelPreview.Workspace = m_resources.Workspace;
                    }
                    // If the 2D style carries an inner symbol, this adds the inner-symbol tree
                    // node and selects it. If it carries none, any such node is removed.
                    RefreshControlByInerSymbol(GeoStyle, true);
                }
            }
        }
        /// <summary>
        /// 控件显示外部符号的选择状态，ID改变后进行事件的触发
        /// </summary>
        /// <param name="id"></param>
        protected override void DoSymbolIDChanged(int id)
        {
            // Becomes true only when a working style actually took the new ID. Only then are the
            // preview and setting panels refreshed.
            bool flag = false;
            base.DoSymbolIDChanged(id);
            switch (this.SymbolType)
            {
                // Marker, Marker3D and MarkerFlow all write into MarkerSymbolID. The branch
                // applies only when the open library is a marker library.
                case SymbolType.Marker://设计器6.0中的符号不可以修改，可以应用，能进入到这个裁断里
                case SymbolType.Marker3D:
                case SymbolType.MarkerFlow:
                    if (SymbolLibrary is SymbolMarkerLibrary)
                    {
                        // The ID may be missing from the library. In that case the symbol type
                        // falls back to plain Marker, and GetParametersFromSymbol does nothing
                        // because sym is null.
                        Symbol sym = SymbolLibrary.FindSymbol(id);
                        if (sym != null) { m_symbolType = sym.Type; }
                        else { m_symbolType = SuperMap.Data.SymbolType.Marker; }
                        if (m_curStyleType == StyleType.Style && m_symbolGeoStyle != null)
                        {
                            m_symbolGeoStyle.MarkerSymbolID = id;
                            GetParametersFromSymbol(sym, m_symbolGeoStyle, null);
                            // Default sizing: GetParametersFromSymbol has already set the size
                            // from the symbol. An ID of zero or less, which selects no library
                            // marker, instead takes the size of the initially assigned style.
                            if (g_usingDefaultSize)
                            {
                                if (m_symbolGeoStyle.MarkerSymbolID <= 0)
                                {
                                    m_symbolGeoStyle.MarkerSize = m_symbolInitStyle.MarkerSize;
                                }
                            }
                            flag = true;
                        }
                        else if (m_curStyleType == StyleType.Style3D && m_symbolGeoStyle3D != null)
                        {
                            m_symbolGeoStyle3D.MarkerSymbolID = id;
                            // The 3D style is flagged as a 3D marker only for the Marker3D and
                            // MarkerFlow symbol types, and the flag is cleared for every other
                            // marker type.
                            if (m_symbolType == SymbolType.Marker3D || m_symbolType == SymbolType.MarkerFlow)
                            {
                                m_symbolGeoStyle3D.IsMarker3D = true;
                            }
                            else
                            {
                                m_symbolGeoStyle3D.IsMarker3D = false;

                            }
                            GetParametersFromSymbol(sym, null, m_symbolGeoStyle3D);
                            if (g_usingDefaultSize)
                            {
                                if (m_symbolGeoStyle3D.MarkerSymbolID <= 0)
                                {
                                    m_symbolGeoStyle3D.MarkerSize = m_symbolInitStyle3D.MarkerSize;
                                }
                            }
                            flag = true;
                        }
                    }
                    break;

                // Line types only store LineSymbolID. Unlike markers, no colour or size is copied
                // from the symbol.
                case SymbolType.Line:
                case SymbolType.LinePoint:
                case SymbolType.LineExtend:
                    if (SymbolLibrary is SymbolLineLibrary)
                    {
                        Symbol sym = SymbolLibrary.FindSymbol(id);
                        if (sym != null) { m_symbolType = sym.Type; }
                        else { m_symbolType = SuperMap.Data.SymbolType.Line; }
                        if (m_curStyleType == StyleType.Style && m_symbolGeoStyle != null)
                        {
                            m_symbolGeoStyle.LineSymbolID = id;
                            flag = true;
                        }
                        else if (m_curStyleType == StyleType.Style3D && m_symbolGeoStyle3D != null)
                        {
                            m_symbolGeoStyle3D.LineSymbolID = id;
                            flag = true;
                        }
                    }
                    break;

                // Fill types only store FillSymbolID in whichever style is active, with no
                // parameters copied.
                case SymbolType.Fill:
                case SymbolType.FillGradient:
                    if (SymbolLibrary is SymbolFillLibrary)
                    {
                        Symbol sym = SymbolLibrary.FindSymbol(id);//符号库中的符号为空
                        if (sym != null) { m_symbolType = sym.Type; }
                        else { m_symbolType = SuperMap.Data.SymbolType.Fill; }
                        if (m_curStyleType == StyleType.Style && m_symbolGeoStyle != null)
                        {
                            m_symbolGeoStyle.FillSymbolID = id;
                            flag = true;
                        }
                        else if (m_curStyleType == StyleType.Style3D && m_symbolGeoStyle3D != null)
                        {
                            m_symbolGeoStyle3D.FillSymbolID = id;
                            flag = true;
                        }
                    }
                    break;

            }
            // Refresh order: the preview first, then the setting panel, which
            // CreateParamSettingPanel may rebuild for the new SymbolType.
            if (flag)
            {
                this.UpdatePreviewPanel();
                this.UpdateSettingPanel();
            }
            // The control is marked modified even when no style took the ID, for example when the
            // library kind did not match SymbolType.
            m_isModified = true;
        }
        /// <summary>
        /// 在选择规则对象状态的内部符号时，树形节点显示的是内部符号节点，列表视图显示的是内部符号，其它情况都显示外部符号
        /// </summary>
        protected override void RefreshListAndGroupTree()
        {
            // The inner-symbol list view is placed in the same parent container as the library
            // list view, so the two can take turns in the same area.
            ControlCollection controls = m_listViewSymbol.Parent.Controls;
            // The inner-symbol node is recognised by both its name and its string Tag;
            // RefreshControlByInerSymbol gives the node both.
            if (m_treeNodeCurSel.Name.Contains(INER_SYMBOL_NAME)
                && (m_treeNodeCurSel.Tag is string))//选择到规则对象状态的内部符号节点，列表视图显示内部符号
            {
                // The inner list view is added to the container lazily the first time it is
                // needed. Later visits only make it visible again.
                if (!controls.Contains(m_inerSymbolListView))
                {
                    controls.Add(m_inerSymbolListView);
                }
                m_inerSymbolListView.Visible = true;
                m_inerSymbolListView.BringToFront();
                m_listViewSymbol.Visible = false;
                // The inner symbol being edited is written back into the 2D style before
                // GetParametersFromSymbol reads values from it.
                SetSymbolToStyle(m_symbolGeoStyle, m_editSymbol);
                GetParametersFromSymbol(m_editSymbol, m_symbolGeoStyle, null);
                // Listeners are told that the inner-symbol node was chosen, after both views have
                // been switched.
                if (InerSymbolTreeNodeSelected != null)
                {
                    InerSymbolTreeNodeSelected(this, new System.EventArgs());
                }
            }
            else
            {
                // Any library group: the base fills the normal list. SetSymbolToStyle with null
                // removes the inner marker, line and fill symbols from the 2D style.
                base.RefreshListAndGroupTree();
                m_inerSymbolListView.Visible = false;
                m_listViewSymbol.Visible = true;
                SetSymbolToStyle(m_symbolGeoStyle, null);
                // Only marker libraries pull colour and size from the selected symbol here; for
                // line and fill libraries the style is left as it is.
                if (m_listViewSymbol.SymbolLibrary is SymbolMarkerLibrary)
                {
                    Symbol sym = m_listViewSymbol.SymbolLibrary.FindSymbol(m_listViewSymbol.SymbolID);
                    GetParametersFromSymbol(sym, m_symbolGeoStyle, null);
                }
            }
            // Runs after either branch, so the setting panel and the preview always reflect the
            // style as it was just changed.
            UpdateSettingPanel();
            UpdatePreviewPanel();
        }
        /// <summary>
        /// 编辑当前符号。
        /// </summary>
        internal void EditSelectedSymbol()
        {
            try
            {
                // When the inner list view is showing, the inner symbol is edited (EditStyle);
                // otherwise the selected library symbol is edited.
                EditAction action = m_inerSymbolListView.Visible ? EditAction.EditStyle : EditAction.Edit;
                ShowSymbolBuilder(action, this.SymbolType, true);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 显示符号编辑窗口。
        /// </summary>
        /// <param name="action">符号编辑动作枚举值。</param>
        /// <param name="newSymbolType">符号编辑窗体的形式。</param>
        /// <param name="isInnerStyleSymbol">如果为 true，则为在 Style 中选择的符号</param>
        private new void ShowSymbolBuilder(EditAction action, SymbolType newSymbolType, bool isInnerStyleSymbol)
        {
            // Declared with new, which hides the base method. The EditAction decides which symbol
            // is loaded into SymbolEditDialog. Any exception is reported through TraceMessage, not
            // passed on to the caller.
            try
            {
                Symbol oldSymbol = null;

                SymbolEditDialog dlgEdit = new SymbolEditDialog();
                int oldID = 0;
                switch (action)
                {
                    case EditAction.Edit:
                        // In the normal list view, the symbol is found by its position in the
                        // current group. A failed lookup is ignored here.
                        if (!m_searchedSymbolListView.Visible)
                        {
                            try
                            {
                                oldSymbol = m_listViewSymbol.SymbolGroup[m_listViewSymbol.SymbolGroup.IndexOf(m_listViewSymbol.SymbolID)];
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // In the search results view, the library ID is stored in the Tag of
                            // the first selected virtual item.
                            oldSymbol = SymbolLibrary.FindSymbol((int)m_searchedVirtualItems[m_searchedSymbolListView.SelectedIndices[0]].Tag);
                        }
                        oldID = oldSymbol.ID;
                        dlgEdit.Resources = this.Resources;
                        dlgEdit.Symbol = oldSymbol;
                        // Only an OK result saves anything. Cancelling leaves the style and the
                        // library unchanged.
                        if (dlgEdit.ShowDialog(isInnerStyleSymbol, this.ParentForm) == DialogResult.OK)
                        {
                            this.AddOrEditSymbol(action, dlgEdit.Symbol, oldID, dlgEdit.IsOverride);
                        }
                        break;
                    case EditAction.EditStyle:
                        // The inner symbol is rebuilt from the working 2D style and the current
                        // symbol type, not taken from the library.
                        oldSymbol = GetInerSymbolFromStyle();
                        oldID = oldSymbol.ID;
                        dlgEdit.Resources = this.Resources;
                        dlgEdit.Symbol = oldSymbol;
                        if (dlgEdit.ShowDialog(isInnerStyleSymbol, this.ParentForm) == DialogResult.OK)
                        {
                            this.AddOrEditSymbol(action, dlgEdit.Symbol, oldID, dlgEdit.IsOverride);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 已知原始符号进行新增符号和编辑符号时做的操作，显示面板、更新图
        /// </summary>
        /// <param name="action">符号编辑动作枚举值。</param>
        /// <param name="editSymbol">编辑后的符号</param> 
        /// <param name="oldID">原始符号ID，或内部符号ID</param>  
        /// <param name="isOverride">是否覆盖</param>
        private new void AddOrEditSymbol(EditAction action, Symbol editSymbol, int oldID, bool isOverride)
        {
            // Does nothing without a 2D working style. Otherwise the edited symbol becomes the
            // style's inner symbol and the preview is redrawn at once.
            if (m_symbolGeoStyle != null)
            {
                m_editSymbol = editSymbol;
                SetSymbolToStyle(m_symbolGeoStyle, m_editSymbol);
                m_panelPreview.RefreshPreview(m_symbolGeoStyle, SymbolType);//更新图形
                // GeoStyle returns this same working style, so the inner list item and the tree
                // node are rebuilt from the symbol that was just set, and the node is selected.
                RefreshControlByInerSymbol(GeoStyle, true);
            }
        }
        /// <summary>
        /// 已知当前地图渲染样式和当前符号类型，获取符号对象
        /// </summary>
        /// <returns></returns>
        protected override Symbol GetInerSymbolFromStyle()
        {
            // The symbol type picks which inner symbol (marker, line or fill) is taken from the 2D
            // style.
            return ObjectsToolkit.GetSymbolInStyle(m_symbolGeoStyle, m_symbolType);
        }
        /// <summary>
        /// 检查当前选中的符号是否可以进行编辑
        /// </summary>
        /// <returns></returns>
        internal bool CheckSelectedSymbolIsEditable()
        {
            // The base decision comes first. These checks can only narrow a true result to false,
            // never widen a false one.
            bool result = base.CheckSelectedSymbolIsEditable();
            if (result)
            {
                switch (m_symbolType)
                {
                    case SymbolType.Marker:
                        // A 2D marker is editable only if it is a vector marker. The symbol
                        // embedded in the style is checked first, then the library symbol with the
                        // style's MarkerSymbolID.
                        if (m_curStyleType == StyleType.Style && m_symbolGeoStyle != null)
                        {
                            Symbol inSymbol = ObjectsToolkit.GetSymbolInStyle(m_symbolGeoStyle, SymbolType.Marker);
                            if (inSymbol == null)
                            {
                                inSymbol = m_resources.MarkerLibrary.FindSymbol(m_symbolGeoStyle.MarkerSymbolID);
                            }
                            result = inSymbol != null
                                && inSymbol.Type == SymbolType.Marker
                                && ObjectsToolkit.GetSymbolMarkerType(inSymbol as SymbolMarker) == SymbolMarkerType.Vector;
                        }
                        break;
                    case SymbolType.Line:
                        // Lines use the same order, embedded symbol first and then the line
                        // library. Only the plain Line type qualifies.
                        if (m_curStyleType == StyleType.Style && m_symbolGeoStyle != null)
                        {
                            Symbol inSymbol = ObjectsToolkit.GetSymbolInStyle(m_symbolGeoStyle, SymbolType.Line);
                            if (inSymbol == null)
                            {
                                inSymbol = m_resources.LineLibrary.FindSymbol(m_symbolGeoStyle.LineSymbolID);
                            }
                            result = inSymbol != null
                                && inSymbol.Type == SymbolType.Line;
                        }
                        break;
                    case SymbolType.Fill:
                        // Fills use the embedded symbol first, then the fill library by
                        // FillSymbolID. Gradient fills do not qualify.
                        if (m_curStyleType == StyleType.Style && m_symbolGeoStyle != null)
                        {
                            Symbol inSymbol = ObjectsToolkit.GetSymbolInStyle(m_symbolGeoStyle, SymbolType.Fill);
                            if (inSymbol == null)
                            {
                                inSymbol = m_resources.FillLibrary.FindSymbol(m_symbolGeoStyle.FillSymbolID);
                            }
                            result = inSymbol != null
                                && inSymbol.Type == SymbolType.Fill;
                        }
                        break;
                    // Marker3D, LinePoint, FillGradient, MarkerFlow and LineExtend symbols are
                    // never editable here, whatever the style type.
                    case SymbolType.Marker3D:
                        result = false;
                        break;
                    case SymbolType.LinePoint:
                        result = false;
                        break;
                    case SymbolType.FillGradient:
                        result = false;
                        break;
                    case SymbolType.MarkerFlow:
                        result = false;
                        break;
                    case SymbolType.LineExtend:
                        result = false;
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// 按钮是否可以点击的条件
        /// </summary>
        /// <returns></returns>
        internal override bool ButtonOKIsEnable()
        {
            // For 2D styles, LinePoint, LineExtend and FillGradient symbols disable OK. For 3D
            // styles, OK is always enabled.
            bool result = true;
            if (m_curStyleType == StyleType.Style)
            {
                if (m_symbolType == SymbolType.LinePoint || m_symbolType == SymbolType.LineExtend || m_symbolType == SymbolType.FillGradient)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 处理 FontChanged 事件。
        /// </summary>
        /// <param name="e">一个包含事件数据的 System.EventArgs。</param>
        protected override void OnFontChanged(EventArgs e)
        {
            // The base font change does not reach these child controls, so the new font is passed
            // to the setting panel and the inner list view here.
            base.OnFontChanged(e);
            m_panelSetting.Font = this.Font;
            m_inerSymbolListView.Font = this.Font;
        }
        /// <summary>
        /// 更新视图
        /// </summary>
        /// <param name="selectedID"></param>
        /// <param name="selectedNearestItemID"></param>
        internal void RefreshData(int selectedID, int selectedNearestItemID)
        {
            try
            {
                // Picks the ID to show after the library changed. For example, if ID 12 was
                // deleted and the nearest ID 11 still exists, 11 is used. If selectedID is
                // negative, or the nearest ID is also missing, 0 is used.
                if (!SymbolLibrary.Contains(selectedID))
                {
                    if (selectedID >= 0 && SymbolLibrary.Contains(selectedNearestItemID))
                    {
                        selectedID = selectedNearestItemID;//当前符号不在符号库中，就在当前符号库中删除的符号的最近的符号ID
                    }
                    else
                    {
                        selectedID = 0;
                    }
                }
                // The library is closed and the selection is reset before the tree is rebuilt, so
                // the views reload with the chosen ID.
                CloseSymbolLibrary();
                SetSelectedID(selectedID);
                m_listViewSymbol.SelectedSymbolIDs.Clear();
                m_listViewSymbol.SelectedSymbolIDs.Add(selectedID);

                RefreshGroupTreeView();
                DisableEdit();
                // Passing the stored inner style with false re-adds the inner node without
                // selecting it. Passing the same reference also avoids making another copy.
                RefreshControlByInerSymbol(m_inerSymbolGeoStyle, false);
                this.RefreshListAndGroupTree();
                // Only a non-negative ID is pushed back into the style. That call also marks the
                // control modified.
                if (selectedID >= 0)
                {
                    DoSymbolIDChanged(selectedID);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 设置最初选择的符号的ID
        /// </summary>
        private void SetOriginSelID()
        {
            // Chooses which style ID field the list view treats as the original selection, based
            // on the symbol family. For example, LinePoint reads LineSymbolID.
            if (m_curStyleType == StyleType.Style && m_symbolGeoStyle != null)
            {
                switch (this.SymbolType)
                {
                    case SuperMap.Data.SymbolType.Marker:
                    case SuperMap.Data.SymbolType.Marker3D:
                    case SuperMap.Data.SymbolType.MarkerFlow:
                        m_listViewSymbol.OriginSelID = m_symbolGeoStyle.MarkerSymbolID;
                        break;
                    case SymbolType.Line:
                    case SymbolType.LinePoint:
                    case SymbolType.LineExtend:
                        m_listViewSymbol.OriginSelID = m_symbolGeoStyle.LineSymbolID;
                        break;
                    case SymbolType.Fill:
                    case SymbolType.FillGradient:
                        m_listViewSymbol.OriginSelID = m_symbolGeoStyle.FillSymbolID;
                        break;
                }
            }
            else if (m_curStyleType == StyleType.Style3D && m_symbolGeoStyle3D != null)
            {
                switch (this.SymbolType)
                {
                    case SuperMap.Data.SymbolType.Marker:
                    case SuperMap.Data.SymbolType.Marker3D:
                    case SuperMap.Data.SymbolType.MarkerFlow:
                        m_listViewSymbol.OriginSelID = m_symbolGeoStyle3D.MarkerSymbolID;
                        break;
                    case SymbolType.Line:
                    case SymbolType.LinePoint:
                    case SymbolType.LineExtend:
                        m_listViewSymbol.OriginSelID = m_symbolGeoStyle3D.LineSymbolID;
                        break;
                    case SymbolType.Fill:
                    case SymbolType.FillGradient:
                        m_listViewSymbol.OriginSelID = m_symbolGeoStyle3D.FillSymbolID;
                        break;
                }
            }
        }

        /// <summary>
        /// 从外部选择的符号中取得风格参数
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="style"></param>
        /// <param name="style3D"></param>
        /// <returns></returns>
        private void GetParametersFromSymbol(Symbol symbol, GeoStyle style, GeoStyle3D style3D)
        {
            // Changes nothing unless IsUpdateStyle is on and a symbol was found. When both styles
            // are given, the 2D style takes priority.
            if (m_isUpdateStyle && symbol != null)
            {
                if (style != null)
                {
                    // Fill colours and the gradient mode are reset to the defaults first. Values
                    // copied later from gradient strokes can overwrite them.
                    style.FillForeColor = _defaultGeoStyle.FillForeColor;
                    style.FillBackColor = _defaultGeoStyle.FillBackColor;
                    style.FillGradientMode = _defaultGeoStyle.FillGradientMode;
                }
                else if (style3D != null)
                {
                    style3D.FillForeColor = _defaultGeoStyle3D.FillForeColor;
                    style3D.FillBackColor = _defaultGeoStyle3D.FillBackColor;
                    style3D.FillGradientMode = _defaultGeoStyle3D.FillGradientMode;
                }
                switch (symbol.Type)
                {
                    case SymbolType.Marker:
                        SymbolMarker symbolMarker = symbol as SymbolMarker;

                        // Each flag lets one kind of stroke set the colour only once: the first
                        // stroke of that kind whose colour is not fixed wins. Different kinds can
                        // still overwrite each other as the loop goes on. For example, a red
                        // vector stroke followed by a filled blue ellipse stroke leaves LineColor
                        // blue.
                        if (g_usingDefaultColor)//符号库界面设置默认色改动
                        {
                            SymbolMarkerStroke symbolMarkerStroke = null;
                            bool isLineColorFloor = false;
                            bool isLineColorAtmSymbol = false;
                            bool isLineColorVectorText = false;
                            bool isFillColorGeometry = false;
                            bool isLineColorGeoText = false;
                            for (int i = 0; i < symbolMarker.Count; i++)
                            {
                                symbolMarkerStroke = symbolMarker[i];
                                if (symbolMarkerStroke.Type == StrokeType.Vector)
                                {
                                    // Vector strokes stop setting the colour once a transform
                                    // stroke has done so. A later transform stroke can still
                                    // replace a colour set by a vector stroke.
                                    if (!symbolMarkerStroke.IsLineColorFixed && !isLineColorFloor && !isLineColorAtmSymbol)
                                    {
                                        if (style != null)//GeoStyle
                                            style.LineColor = symbolMarkerStroke.LineColor;
                                        else if (style3D != null)//GeoStyle3D
                                            style3D.MarkerColor = symbolMarkerStroke.LineColor;
                                        isLineColorFloor = true;
                                    }
                                }
                                else if (symbolMarkerStroke.Type == StrokeType.ParallelTransform
                                    || symbolMarkerStroke.Type == StrokeType.BevelTransform
                                    || symbolMarkerStroke.Type == StrokeType.AcuteTransform
                                    || symbolMarkerStroke.Type == StrokeType.ObtuseTransform)
                                {
                                    if (!symbolMarkerStroke.IsLineColorFixed && !isLineColorAtmSymbol)
                                    {
                                        if (style != null)//GeoStyle
                                            style.LineColor = symbolMarkerStroke.LineColor;
                                        else if (style3D != null)//GeoStyle3D
                                            style3D.MarkerColor = symbolMarkerStroke.LineColor;
                                        isLineColorAtmSymbol = true;
                                    }
                                }
                                else if (symbolMarkerStroke.Type == SuperMap.Data.StrokeType.Raster
                                    || symbolMarkerStroke.Type == SuperMap.Data.StrokeType.Rectangle
                                    || symbolMarkerStroke.Type == SuperMap.Data.StrokeType.Diamond
                                    || symbolMarkerStroke.Type == SuperMap.Data.StrokeType.Triangle
                                    || symbolMarkerStroke.Type == SuperMap.Data.StrokeType.Ellipse
                                    || symbolMarkerStroke.Type == SuperMap.Data.StrokeType.Cross)
                                {
                                    // Shape and raster strokes are used only if their fill colour
                                    // is not fixed. A stroke with a non-null brush sets LineColor
                                    // once, across all shape strokes.
                                    if (!symbolMarkerStroke.IsFillColorFixed && !isFillColorGeometry)
                                    {
                                        if (!isLineColorVectorText && symbolMarkerStroke.BrushStyle != BrushType.Null)
                                        {
                                            if (style != null)//GeoStyle
                                                style.LineColor = symbolMarkerStroke.LineColor;
                                            else if (style3D != null)//GeoStyle3D
                                                style3D.MarkerColor = symbolMarkerStroke.LineColor;

                                            isLineColorVectorText = true;
                                        }
                                        // A gradient shape stroke also copies its fore colour,
                                        // back colour and gradient mode into the style. After
                                        // that, no further shape stroke is considered, because
                                        // isFillColorGeometry is set.
                                        if (symbolMarkerStroke.GradientMode != SuperMap.Data.FillGradientMode.None)
                                        {
                                            if (style != null)
                                            {
                                                style.LineColor = symbolMarkerStroke.FillColor;
                                                style.FillForeColor = symbolMarkerStroke.FillColor;
                                                style.FillBackColor = symbolMarkerStroke.GradientBackColor;
                                                style.FillGradientMode = symbolMarkerStroke.GradientMode;
                                            }
                                            else if (style3D != null)
                                            {
                                                style3D.MarkerColor = symbolMarkerStroke.FillColor;
                                                style3D.FillForeColor = symbolMarkerStroke.FillColor;
                                                style3D.FillBackColor = symbolMarkerStroke.GradientBackColor;
                                                style3D.FillGradientMode = symbolMarkerStroke.GradientMode;
                                            }
                                            isFillColorGeometry = true;
                                        }
                                    }
                                }
                                else if (symbolMarkerStroke.Type == StrokeType.BitmapText)
                                {
                                    // Bitmap text strokes use TextColor rather than LineColor, and
                                    // only the first one whose text colour is not fixed counts.
                                    if (!symbolMarkerStroke.IsTextColorFixed && !isLineColorGeoText)
                                    {
                                        if (style != null)//GeoStyle
                                        {
                                            style.LineColor = symbolMarkerStroke.TextColor;
                                        }
                                        else if (style3D != null)//GeoStyle3D
                                        {
                                            style3D.MarkerColor = symbolMarkerStroke.TextColor;
                                        }
                                        isLineColorGeoText = true;
                                    }
                                }
                            }
                        }
                        // Default sizing applies only to the 2D style. Raster markers get size
                        // 0×0. Other markers use a tenth of the symbol size, so a size of 50 gives
                        // 5×5.
                        if (g_usingDefaultSize)
                        {
                            SymbolMarkerType markerType = ObjectsToolkit.GetSymbolMarkerType(symbolMarker);
                            if (markerType == SymbolMarkerType.Raster)
                            {
                                if (style != null)
                                {
                                    style.MarkerSize = new Size2D(0, 0);
                                }
                            }
                            else
                            {
                                int markerSize = symbolMarker.Size;
                                if (style != null)
                                {
                                    style.MarkerSize = new Size2D((double)markerSize / 10, (double)markerSize / 10);
                                }
                            }
                        }
                        break;
                    case SymbolType.Marker3D:
                        // 3D marker symbols copy the model's rotation and scale on all three axes
                        // into the 3D style. This happens only if a 3D style was given and the
                        // model exists.
                        if (style3D != null)
                        {
                            SymbolMarker3D symbolMarker3D = symbol as SymbolMarker3D;
                            GeoModel geoModel = symbolMarker3D.GetGeoModel();
                            if (geoModel != null)
                            {
                              
                                style3D.Marker3DRotateX = geoModel.RotationX;
                                style3D.Marker3DRotateY = geoModel.RotationY;
                                style3D.Marker3DRotateZ = geoModel.RotationZ;             
                                style3D.Marker3DScaleX = geoModel.ScaleX;
                                style3D.Marker3DScaleY = geoModel.ScaleY;
                                style3D.Marker3DScaleZ = geoModel.ScaleZ;

                              
                        
                            }
                           
                        }
                        break;
                    case SymbolType.MarkerFlow:
                        break;

                }
            }
        }
        /// <summary>
        /// 预览窗口和地图渲染效果的初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SymbolControl_HandleCreated(object sender, EventArgs e)
        {
            // First moment the handle exists, so the preview and the setting panel can be filled
            // from the styles assigned before it.
            UpdatePreviewPanel();
            UpdateSettingPanel();
        }
        /// <summary>
        /// 处理是否使用默认地图渲染样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SymbolControl_HandleDestroyed(object sender, EventArgs e)
        {
            // After the handle is destroyed, GetParametersFromSymbol stops overwriting style
            // values until IsUpdateStyle is set to true again.
            m_isUpdateStyle = false;
        }


        private void SymbolControl_SymbolEdited(object sender, EventArgs e)
        {
            // After the base raises SymbolEdited, the preview and the setting panel are redrawn in
            // the same order as everywhere else.
            UpdatePreviewPanel();
            UpdateSettingPanel();
        }
        /// <summary>
        /// 集成控件的布局
        /// </summary>
        private void InitializeControls()
        {
            // Both base list views are set to single selection, because the style holds only one
            // symbol ID per kind.
            m_listViewSymbol.SystemSymbolShown = true;
            m_listViewSymbol.MultiSelect = false;
            m_searchedSymbolListView.MultiSelect = false;
            this.m_panelSetting = new System.Windows.Forms.Panel();
            this.m_preViewGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_panelPreview = new SymbolPreviewPanel();
            this.m_inerSymbolListView = new System.Windows.Forms.ListView();
            this.m_menuStripSymbolInStyle = new System.Windows.Forms.ContextMenuStrip();
            this.m_inerSymbolListViewMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            // Layout is suspended while the child controls are built and resumed at the end, so
            // the layout is computed once.
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.m_menuStripSymbolInStyle.SuspendLayout();
            this.SuspendLayout();
            this.m_panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSetting.AutoScroll = true;
            this.m_panelSetting.BackColor = System.Drawing.SystemColors.Control;
            this.m_panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelSetting.Location = new System.Drawing.Point(3, 183);
            this.m_panelSetting.Name = "m_panelSetting";
            this.m_panelSetting.Size = new System.Drawing.Size(208, 221);
            this.m_panelSetting.TabIndex = 1;
            this.m_panelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelPreview.Location = new System.Drawing.Point(3, 17);
            this.m_panelPreview.Name = "m_panelPreview";
            this.m_panelPreview.Size = new System.Drawing.Size(202, 154);
            this.m_panelPreview.TabIndex = 0;
            this.m_panelPreview.TabStop = false;
            this.m_preViewGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_preViewGroupBox.Location = new System.Drawing.Point(3, 3);
            this.m_preViewGroupBox.Controls.Add(this.m_panelPreview);
            this.m_preViewGroupBox.Name = "m_preViewGroupBox";
            this.m_preViewGroupBox.Size = new System.Drawing.Size(208, 174);
            this.m_preViewGroupBox.TabIndex = 0;
            this.m_preViewGroupBox.TabStop = false;
            this.m_preViewGroupBox.Text = SuperMap.UI.Properties.StringResources.String_Preview; 
            // One column with two rows: the preview group box gets a fixed height of 180 pixels,
            // and the setting panel fills the rest.
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.m_preViewGroupBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_panelSetting, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(506, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(214, 407);
            this.tableLayoutPanel2.TabIndex = 1;
            // The image list holds the inner-symbol bitmaps at the list view's large image size,
            // with 24-bit colour.
            this.m_imageListLarge = new System.Windows.Forms.ImageList();
            this.m_imageListLarge.ImageSize = new System.Drawing.Size(SymbolListView.LARGE_IMAGE_SIZE, SymbolListView.LARGE_IMAGE_SIZE);
            this.m_imageListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit; 
            this.m_inerSymbolListView.SmallImageList = m_imageListLarge;
            this.m_inerSymbolListView.LargeImageList = m_imageListLarge;
            this.m_inerSymbolListView.MultiSelect = false;
            this.m_inerSymbolListView.LabelEdit = false;
            this.m_inerSymbolListView.Alignment = System.Windows.Forms.ListViewAlignment.Top;
            this.m_inerSymbolListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_inerSymbolListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_inerSymbolListView.View = System.Windows.Forms.View.LargeIcon;
            this.m_inerSymbolListView.Visible = false;
            this.m_inerSymbolListView.HideSelection = false;
            // The context menu gives the single "save to" item. MouseUp rebuilds its submenu of
            // target groups before the menu opens.
            this.m_inerSymbolListView.ContextMenuStrip = this.m_menuStripSymbolInStyle;
            this.m_inerSymbolListView.MouseUp += new System.Windows.Forms.MouseEventHandler(m_inerSymbolListView_MouseUp);
            this.m_menuStripSymbolInStyle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_inerSymbolListViewMenuItemSave});
            this.m_menuStripSymbolInStyle.Name = "m_menuStripSymbolInStyle";
            this.m_menuStripSymbolInStyle.Size = new System.Drawing.Size(197, 208);
            this.m_inerSymbolListViewMenuItemSave.Name = "m_inerSymbolListViewMenuItemSave";
            this.m_inerSymbolListViewMenuItemSave.Size = new System.Drawing.Size(196, 22);
            this.m_inerSymbolListViewMenuItemSave.Text = SuperMap.UI.Properties.StringResources.String_SaveTo;
            // tableLayoutPanel1 comes from the base. It gets a second column, 220 pixels wide,
            // that holds the preview and setting stack.
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.m_menuStripSymbolInStyle.ResumeLayout(false);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// 符号控件的符号保存到符号库中的菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_inerSymbolListView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only a right click rebuilds the menu. The save item is shown and enabled only
                // while an inner-symbol item is selected.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    bool enable = m_inerSymbolListView.SelectedIndices.Count > 0;
                    m_inerSymbolListViewMenuItemSave.Visible = enable;
                    m_inerSymbolListViewMenuItemSave.Enabled = enable;
                    SymbolSaveToLibrary(m_inerSymbolListViewMenuItemSave, new System.EventHandler(SaveToEventCallBack));
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Rebuilds the drop-down each time. The root group comes first; a separator and the
        /// child-group items follow only if the root has child groups. Each item's Tag holds its
        /// SymbolGroup.
        /// </summary>
        private void SymbolSaveToLibrary(System.Windows.Forms.ToolStripMenuItem listViewMenuItemParent, System.MulticastDelegate callBack)
        {
            try
            {
                if (listViewMenuItemParent.Enabled)
                {
                    listViewMenuItemParent.DropDownItems.Clear();
                    #region 根节点
                    System.Windows.Forms.ToolStripMenuItem rootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                    rootToolStripMenuItem.Text = SymbolLibrary.RootGroup.Name;
                    rootToolStripMenuItem.Tag = SymbolLibrary.RootGroup;
                    // The click handler calls the callback with the menu item itself as sender,
                    // because the callback reads the target group from that item's Tag.
                    rootToolStripMenuItem.Click += (o, e) =>
                    {
                        callBack.DynamicInvoke(new object[] { rootToolStripMenuItem, new System.EventArgs() });
                    };
                    listViewMenuItemParent.DropDownItems.Add(rootToolStripMenuItem);
                    #endregion 根节点
                    if (SymbolLibrary.RootGroup.ChildGroups.Count > 0)
                    {
                        listViewMenuItemParent.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                        // The child groups of the root are added below the separator through
                        // OverViewSymbolGroup, using the same callback.
                        OverViewSymbolGroup(SymbolLibrary.RootGroup, null, listViewMenuItemParent, callBack);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// Saves the style's inner symbol of the current type into the group stored in the clicked
        /// item's Tag. If the symbol or the group is missing, nothing is added, and the menu is
        /// closed either way.
        /// </summary>
        private void SaveToEventCallBack(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem menuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                Symbol symbol = ObjectsToolkit.GetSymbolInStyle(m_symbolGeoStyle, m_symbolType);
                SymbolGroup group = menuItem.Tag as SymbolGroup;
                if (symbol != null && group != null)
                {
                    SymbolLibrary.Add(symbol, group);
                }
                m_menuStripSymbolInStyle.Close();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Raises GeoStyleChanged only when there is a subscriber. The GeoStyle setter is its only
        /// caller here.
        /// </summary>
        private void OnGeoStyleChanged(GeoStyleChangedEventArgs args)
        {
            if (m_geoStyleChanged != null)
            {
                m_geoStyleChanged(this, args);
            }
        }

        /// <summary>
        /// Raises GeoStyle3DChanged when there is a subscriber. The GeoStyle3D setter is its only
        /// caller.
        /// </summary>
        private void OnGeoStyle3DChanged(GeoStyle3DChangedEventArgs args)
        {
            if (m_geoStyle3DChanged != null)
            {
                m_geoStyle3DChanged(this, args);
            }
        }

        /// <summary>
        /// A null style changes nothing. A style with an inner symbol of the current type gets the
        /// inner list item and tree node. A style without one has that node removed.
        /// </summary>
        private void RefreshControlByInerSymbol(GeoStyle style, bool isSelectInerSymbol)
        {
            if (style != null)
            {
                Symbol symbol = ObjectsToolkit.GetSymbolInStyle(style, m_symbolType);
                if (symbol != null)
                {
                    // A copy is made only when a different style object is passed. RefreshData
                    // passes the stored copy itself, so no new copy is made then.
                    if (style != m_inerSymbolGeoStyle)
                    {
                        m_inerSymbolGeoStyle = new GeoStyle(style);
                    }
                    this.RefreshInterSymbolListView(symbol, isSelectInerSymbol);
#region 初始化Tree节点样式
                    TreeNodeCollection nodes = this.m_treeViewSymbolGroup.Nodes;
                    // The node is keyed by INER_SYMBOL_NAME, so there is at most one inner node.
                    // Later calls reuse it and only select it when asked.
                    int nodeIndex = nodes.IndexOfKey(INER_SYMBOL_NAME);
                    if (nodeIndex < 0)
                    {
                        TreeNode node = nodes.Add(INER_SYMBOL_NAME, INER_SYMBOL_NAME);//树形节点
                        // RefreshListAndGroupTree needs this string Tag to recognise the inner
                        // node.
                        node.Tag = INER_SYMBOL_TAG;//树形节点的TAG，根据这个判断是否属于地图渲染样式的符号
                        node.ImageIndex = 0;
                        if (isSelectInerSymbol)
                        {
                            this.m_treeViewSymbolGroup_DoSelect(node);
                        }
                    }
                    else
                    {
                        TreeNode node = nodes[nodeIndex];
                        if (node != null)
                        {
                            if (isSelectInerSymbol)
                            {
                                this.m_treeViewSymbolGroup_DoSelect(node);
                            }
                        }
                    }
                    #endregion 初始化Tree节点样式
                }
                else
                {
                    // Without an inner symbol, the inner view is hidden. If the node existed, it
                    // is removed and the tree selects its first node.
                    if (m_inerSymbolListView != null)
                    {
                        m_inerSymbolListView.Visible = false;
                    }
                    TreeNodeCollection nodes = this.m_treeViewSymbolGroup.Nodes;
                    if (nodes.ContainsKey(INER_SYMBOL_NAME))
                    {
                        nodes.RemoveByKey(INER_SYMBOL_NAME);
                        this.m_treeViewSymbolGroup.SelectedNode = nodes[0];
                    }
                }
            }
        }

        private void RefreshInterSymbolListView(Symbol symbol, bool isSelectInerSymbol)
        {
            try
            {
                // The displayed symbol also becomes m_editSymbol, which RefreshListAndGroupTree
                // writes back into the style.
                m_editSymbol = symbol;
                // The symbol is drawn with the default style, not the working style, so the
                // preview reflects the symbol alone.
                Bitmap bitmap = SymbolListView.SymbolToBitmapEx(symbol, ObjectsToolkit.DefaultGeoStyle, SymbolListView.ImageType.LargeImage, m_resources);
                m_imageListLarge.Images.Add(bitmap);
                // The item points at the bitmap just appended. For example, if the list already
                // held 2 images, the new one has index 2.
                int index = m_imageListLarge.Images.Count - 1;
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                if (item != null)
                {
                    item.ImageIndex = index;
                    item.Tag = INER_SYMBOL_NAME;
                    item.Text = INER_SYMBOL_NAME;
                    item.ToolTipText = INER_SYMBOL_NAME;
                    item.SubItems.Add(INER_SYMBOL_NAME);
                    item.SubItems.Add(INER_SYMBOL_TAG);
                    // The inner list is cleared first, so it always holds exactly one item after a
                    // successful call.
                    m_inerSymbolListView.Items.Clear();
                    item = m_inerSymbolListView.Items.Add(item);
                    if (item != null)
                    {
                        if (isSelectInerSymbol)
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 符号编辑器控制必要属性
        /// </summary>
        /// <param name="symbolType"></param>
        private void CreateParamSettingPanel(SymbolType symbolType)
        {
            // The panel is rebuilt only when the current panel's type does not suit the symbol
            // type and style type. A rebuild disposes the old panel, clears the container, and
            // creates, wires, docks and stores the new one.
            switch (symbolType)
            {
                case SymbolType.Marker:
                    // For 2D marker styles, the 2D marker panel is used. Its GeoStyleChanged event
                    // replaces the working 2D style.
                    if (m_curStyleType == StyleType.Style && !(m_currentSetting is SymbolMarkerSetting))
                    {
                        DisposeCurrentSymbolSetting(m_currentSetting);

                        m_panelSetting.Controls.Clear();
                        //重新创建符号设置控件
                        SymbolMarkerSetting symbolSetting = new SymbolMarkerSetting();
                        symbolSetting.AutoScroll = true;
                        symbolSetting.Resources = this.m_resources;
                        symbolSetting.GeoStyle = this.m_symbolGeoStyle;
                        symbolSetting.Enabled = SymbolSettingEnable;
                        symbolSetting.GeoStyleChanged += ControlsSetting_GeoStyleChanged;
                        m_panelSetting.Controls.Add(symbolSetting);
                        symbolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_currentSetting = symbolSetting;
                    }
                    else if (m_curStyleType == StyleType.Style3D && !(m_currentSetting is SymbolMarkerSettingForGeoStyle3D))
                    {
                        DisposeCurrentSymbolSetting(m_currentSetting);
                        m_panelSetting.Controls.Clear();
                        //重新创建符号设置控件

                        SymbolMarkerSettingForGeoStyle3D symbolSetting = new SymbolMarkerSettingForGeoStyle3D();
                        symbolSetting.AutoScroll = true;
                        symbolSetting.Resources = this.m_resources;
                        symbolSetting.GeoStyle3D = this.m_symbolGeoStyle3D;
                        symbolSetting.Enabled = SymbolSettingEnable;
                        symbolSetting.GeoStyle3DChanged += ControlsSetting_GeoStyle3DChanged;

                        m_panelSetting.Controls.Add(symbolSetting);
                        symbolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_currentSetting = symbolSetting;
                    }
                    break;
                // Marker3D symbols use the same two marker panels as plain markers, chosen by
                // style type.
                case SymbolType.Marker3D://GeoStyle3D 多对一的关系
                    if (m_curStyleType == StyleType.Style && !(m_currentSetting is SymbolMarkerSetting))
                    {
                        DisposeCurrentSymbolSetting(m_currentSetting);
                        m_panelSetting.Controls.Clear();
                        //重新创建符号设置控件
                        SymbolMarkerSetting symbolSetting = new SymbolMarkerSetting();
                        symbolSetting.AutoScroll = true;
                        symbolSetting.Resources = this.m_resources;
                        symbolSetting.GeoStyle = this.m_symbolGeoStyle;
                        symbolSetting.Enabled = SymbolSettingEnable;
                        symbolSetting.GeoStyleChanged += ControlsSetting_GeoStyleChanged;
                        m_panelSetting.Controls.Add(symbolSetting);
                        symbolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_currentSetting = symbolSetting;
                    }
                    else if (m_curStyleType == StyleType.Style3D && !(m_currentSetting is SymbolMarkerSettingForGeoStyle3D))
                    {
                        DisposeCurrentSymbolSetting(m_currentSetting);
                        m_panelSetting.Controls.Clear();
                        //重新创建符号设置控件
                        SymbolMarkerSettingForGeoStyle3D symbolSetting = new SymbolMarkerSettingForGeoStyle3D();
                        symbolSetting.AutoScroll = true;
                        symbolSetting.GeoStyle3D = this.m_symbolGeoStyle3D;
                        symbolSetting.Enabled = SymbolSettingEnable;
                        symbolSetting.GeoStyle3DChanged += ControlsSetting_GeoStyle3DChanged;
                        m_panelSetting.Controls.Add(symbolSetting);
                        symbolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_currentSetting = symbolSetting;
                    }
                    break;
                case SymbolType.Line:
                case SymbolType.LinePoint:
                    // A single line panel serves both style types. It subscribes to both change
                    // events and is bound to whichever style is active when it is created.
                    if (m_currentSetting == null || !(m_currentSetting is SymbolLineSetting))
                    {
                        DisposeCurrentSymbolSetting(m_currentSetting);
                        m_panelSetting.Controls.Clear();
                        //重新创建符号设置控件
                        SymbolLineSetting symbolSetting = new SymbolLineSetting();
                        if (m_curStyleType == StyleType.Style) symbolSetting.GeoStyle = this.m_symbolGeoStyle;
                        else if (m_curStyleType == StyleType.Style3D)
                        {
                            symbolSetting.Resources = this.Resources;
                            symbolSetting.GeoStyle3D = this.m_symbolGeoStyle3D;
                        }
                        symbolSetting.AutoScroll = true;
                        symbolSetting.Enabled = SymbolSettingEnable;
                        symbolSetting.GeoStyleChanged += ControlsSetting_GeoStyleChanged;
                        symbolSetting.GeoStyle3DChanged += ControlsSetting_GeoStyle3DChanged;
                        m_panelSetting.Controls.Add(symbolSetting);
                        symbolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_currentSetting = symbolSetting;
                    }
                    break;
                // Flow markers and extended lines have no parameter panel. The container is
                // emptied and the current panel is dropped.
                case SymbolType.MarkerFlow:
                case SymbolType.LineExtend:
                    m_panelSetting.Controls.Clear();
                    m_currentSetting = null;
                    break;
                case SymbolType.Fill:
                    // Fill panels also carry the opacity switch and the owning library's
                    // Resources, and are bound to the active style type.
                    if (m_currentSetting == null || !(m_currentSetting is SymbolFillSetting))
                    {
                        DisposeCurrentSymbolSetting(m_currentSetting);
                        m_panelSetting.Controls.Clear();
                        //重新创建符号设置控件
                        SymbolFillSetting symbolSetting = new SymbolFillSetting();
                        symbolSetting.AutoScroll = true;
                        symbolSetting.OpaqueControlUserEnabled = this.FillSettingOpaqueControlEnabled;
                        symbolSetting.Resources = this.m_resources;
                        symbolSetting.ResourcesOwner = this.SymbolLibraryOwn.Resources;
                        if (m_curStyleType == StyleType.Style) symbolSetting.GeoStyle = this.m_symbolGeoStyle;
                        else if (m_curStyleType == StyleType.Style3D) symbolSetting.GeoStyle3D = this.m_symbolGeoStyle3D;
                        symbolSetting.Enabled = SymbolSettingEnable;
                        symbolSetting.GeoStyleChanged += ControlsSetting_GeoStyleChanged;
                        symbolSetting.GeoStyle3DChanged += ControlsSetting_GeoStyle3DChanged;
                        m_panelSetting.Controls.Add(symbolSetting);
                        symbolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_currentSetting = symbolSetting;
                    }
                    break;
                // Gradient fills get no parameter panel, like flow markers and extended lines.
                case SymbolType.FillGradient:
                    m_panelSetting.Controls.Clear();
                    m_currentSetting = null;
                    break;
            }
            // On every call, the static default-colour flag is overwritten with this control's
            // SymbolSettingEnable, which affects all instances.
            g_usingDefaultColor = SymbolSettingEnable;
        }

        /// <summary>
        /// Sets exactly one inner symbol according to the runtime type. A null symbol, or any other
        /// type, clears the marker, line and fill inner symbols.
        /// </summary>
        private void SetSymbolToStyle(GeoStyle style, Symbol symbol)
        {
            if (style != null)
            {
                if (symbol is SymbolMarker)
                {
                    style.SetSymbolMarker(symbol as SymbolMarker);
                }
                else if (symbol is SymbolLine)
                {
                    style.SetSymbolLine(symbol as SymbolLine);
                }
                else if (symbol is SymbolFill)
                {
                    style.SetSymbolFill(symbol as SymbolFill);
                }
                else
                {
                    style.SetSymbolMarker(null);
                    style.SetSymbolLine(null);
                    style.SetSymbolFill(null);
                }
            }

        }
        /// <summary>
        /// 当前符号和面板的更新处理
        /// </summary>
        private void UpdatePreviewPanel()
        {
            // Shows the working style of the active type; a missing preview panel is skipped.
            if (m_panelPreview != null)
            {
                if (m_curStyleType == StyleType.Style)
                {
                    m_panelPreview.RefreshPreview(m_symbolGeoStyle, SymbolType);
                }
                else if (m_curStyleType == StyleType.Style3D)
                {
                    m_panelPreview.RefreshPreview(m_symbolGeoStyle3D, SymbolType);
                }
            }
        }

        /// <summary>
        /// 判断是当前是否是设计阶段
        /// </summary>
        /// <returns></returns>
        public static bool IsDesignTime()
        {
            // Design mode is reported when LicenseManager says so or when the process is named
            // devenv. This also covers code running inside the designer host, outside component
            // design mode.
            bool designMode = false;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
                || Process.GetCurrentProcess().ProcessName.ToLower().Equals("devenv"))
            {
                designMode = true;
            }
            return designMode;
        }
        /// <summary>
        /// 当前符号和面板的更新处理
        /// </summary>
        private void UpdateSettingPanel()
        {
            // Makes sure the panel matches the current SymbolType before refreshing it. At design
            // time the panel is built but not filled.
            CreateParamSettingPanel(SymbolType);
            if (IsDesignTime() == false)
            {
                if (m_currentSetting != null)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        m_currentSetting.RefreshPanel(m_symbolGeoStyle);
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        m_currentSetting.RefreshPanel(m_symbolGeoStyle3D);
                    }
                }
            }
        }

        /// <summary>
        /// The panel's style object becomes the working 3D style. The preview is redrawn and the
        /// control marked modified; the outer GeoStyle3DChanged event is not raised.
        /// </summary>
        private void ControlsSetting_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            m_symbolGeoStyle3D = e.GeoStyle3D;

            UpdatePreviewPanel();
            m_isModified = true;
        }

        /// <summary>
        /// The panel's 2D style object replaces the working style, the preview is redrawn and the
        /// control is marked modified. The outer GeoStyleChanged event is not raised.
        /// </summary>
        private void ControlsSetting_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            m_symbolGeoStyle = e.GeoStyle;
            UpdatePreviewPanel();
            m_isModified = true;
        }

        /// <summary>
        /// Disposes the panel through its concrete type. Null is ignored, and the first matching
        /// type returns.
        /// </summary>
        private static void DisposeCurrentSymbolSetting(ISymbolSetting currentSetting)
        {
            if (currentSetting == null)
                return;
            if (currentSetting is SymbolMarkerSetting)
            {
                (currentSetting as SymbolMarkerSetting).Dispose();
                return;
            }
            if (currentSetting is SymbolFillSetting)
            {
                (currentSetting as SymbolFillSetting).Dispose();
                return;
            }
            if (currentSetting is SymbolLineSetting)
            {
                (currentSetting as SymbolLineSetting).Dispose();
                return;
            }
            if (currentSetting is SymbolMarkerSettingForGeoStyle3D)
            {
                (currentSetting as SymbolMarkerSettingForGeoStyle3D).Dispose();
                return;
            }
            if (currentSetting is SymbolMarkerSettingForGeoStyle3D)
            {
                (currentSetting as SymbolMarkerSettingForGeoStyle3D).Dispose();
                return;
            }
        }
        #endregion
        /// <summary>
        /// 内部符号的树形节点被选择后触发的事件。
        /// </summary>
        internal event EventHandler InerSymbolTreeNodeSelected;
        /// <summary>
        /// 释放此实例使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // When disposing, child objects are released and their fields set to null before the
            // base dispose, so later calls skip them.
            if (disposing && m_panelPreview != null)
            {
                m_panelPreview.Dispose();
                m_panelPreview = null;
            }
            if (disposing && m_imageListLarge != null)
            {
                // The images are cleared before the image list is disposed.
                m_imageListLarge.Images.Clear();
                m_imageListLarge.Dispose();
                m_imageListLarge = null;
            }
            if (disposing && m_inerSymbolListView != null)
            {
                m_inerSymbolListView.Dispose();
                m_inerSymbolListView = null;
            }
            if (disposing && m_currentSetting != null)
            {
                (m_currentSetting as System.Windows.Forms.UserControl).Dispose();
                m_currentSetting = null;
            }
            // The base is disposed last, after the fields that belong to this class.
            base.Dispose(disposing);
        }
    }
}
