/*
 * Wraps an internal symbol-picking form in a DialogBase component. Most instance properties simply
 * read or write the matching property of one owned form, so callers set the symbol library, the 2D
 * or 3D style, the symbol type and options before showing it. The constructor creates that form,
 * gives it to the base Form property and subscribes to its style-changed and apply events,
 * re-raising each with the wrapper as sender. The instance ShowDialog overloads reject a null
 * Resources with a message box and DialogResult.None, scale the form for high DPI and show it
 * modally; results are read afterwards from Style, Style3D or SymbolID. The static ShowDialog
 * overloads instead build a throwaway form per call, return the chosen style on OK and null
 * otherwise, and dispose that form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// SymbolDialog 提供创建、复制、修改、删除符号和查找符号。
    /// </summary>
    /// <remarks>
    /// SymbolDialog 符号对话框提供创建、复制、修改、删除符号和查找符号的功能。
    /// 符号对话框为外部的模态非独立的对话框，即为必须从属于一个父窗口，必须先关闭
    /// 才能执行其他退出此对话框的操作。在使用时建议将该符号对话框设置不可调整大小，
    /// 即不允许用户改变符号对话框的大小。
    /// 符号对话框需要初始化符号库资源，即操作对象必须为有效的符号库资源，否则整个
    /// 符号对话框会出现异常，符号对话框有两个属性 Resources 和 Style 可以传入符
    /// 号库资源，以及传入符号的类风格，具体使用详见属性描述。
    /// </remarks>
    /// <example>
    /// SymbolDialog 符号对话框提供创建、复制、修改、删除符号和查找符号。
    /// <code>
    /// 示例一： 声明 SymbolDialog 对象
    /// SymbolDialog DBSymbolDialog = new SymbolDialog();
    /// DBSymbolDialog.Resources = Resources; // 符号库对象
    /// DBSymbolDialog.Style = GeoStyle.Object; // 符号类风格
    /// </code>
    /// </example>
    /// <seealso cref="SuperMap.UI.StyleDialog">StyleDialog</seealso>
    /// <seealso cref="SuperMap.UI.DataSetModifyDialog">DataSetModifyDialog</seealso>
    /// <seealso cref="SuperMap.UI.LineSegmentDialog">LineSegmentDialog</seealso>
    /// <seealso cref="SuperMap.UI.PolySegmentDialog">PolySegmentDialog</seealso>
    [ToolboxBitmap(typeof(SymbolDialog))]
    public class SymbolDialog : DialogBase
    {
        /// <summary>
        /// The single owned form behind this wrapper. It is created in the constructor and set to
        /// null in Dispose; all instance properties except AlphaEnabled dereference it without a
        /// null check.
        /// </summary>
        internal SymbolDialogInternalForm m_symbolDialogForm = null;

        /// <summary>
        /// 二维符号发生变化时发生。
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;

        /// <summary>
        /// 三维符号发生变化时发生。
        /// </summary>
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;

        /// <summary>
        /// 应用按钮被触发时发生。
        /// </summary>
        public event EventHandler ApplyButtonClicked;

        /// <summary>
        /// 符号对话框标题。
        /// </summary>
        public override string Title
        {
            get
            {
                return m_symbolDialogForm.Title;
            }
            set
            {
                m_symbolDialogForm.Title = value;
            }
        }

        /// <summary>
        /// 用于初始化符号树中的组，同时修改焦点符号树中符号组的位置。
        /// </summary>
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
        /// 符号库对象。
        /// </summary>
        public Resources Resources
        {
            get
            {
                // The library lives only on the owned form. Both instance ShowDialog overloads
                // read it back through this getter, so leaving it null makes them show a message
                // and return DialogResult.None without opening the form.
                return this.m_symbolDialogForm.Resources;
            }
            set
            {
                this.m_symbolDialogForm.Resources = value;
            }
        }

        /// <summary>
        /// 设置二维符号类对象。
        /// </summary>
        public GeoStyle Style
        {
            get
            {
                // Returns whatever style the form currently holds, so after the user confirms,
                // this is the chosen 2D style. The parameterless ShowDialog also reads it to
                // decide whether to apply the default style.
                return this.m_symbolDialogForm.GeoStyle;
            }
            set
            {
                this.m_symbolDialogForm.GeoStyle = value;
            }
        }

        /// <summary>
        /// 设置三维符号类对象。
        /// </summary>
        public GeoStyle3D Style3D
        {
            get
            {
                // The parameterless ShowDialog checks this together with Style. A non-null 3D
                // style alone is enough to skip the 2D default, so Style can stay null when only
                // Style3D was set.
                return this.m_symbolDialogForm.GeoStyle3D;
            }
            set
            {
                this.m_symbolDialogForm.GeoStyle3D = value;
            }
        }

        /// <summary>
        /// 获取或设置符号类型。
        /// </summary>
        public SymbolType Type
        {
            get
            {
                // The static overloads set this from their symbolType argument after assigning
                // Resources and the style, and before the optional font.
                return this.m_symbolDialogForm.SymbolType;
            }
            set
            {
                this.m_symbolDialogForm.SymbolType = value;
            }
        }

        /// <summary>
        /// 符号的 ID 号。
        /// </summary>
        public int SymbolID
        {
            get
            {
                // There is no setter, and the value is fetched from the form on each access. It is
                // meant to be read after ShowDialog returns, alongside Style or Style3D.
                return this.m_symbolDialogForm.SymbolID;
            }
        }

        /// <summary>
        /// 使用应用按钮。
        /// </summary>
        public bool UseApplyButton
        {
            get
            {
                // Clicks on the form's apply button reach callers through ApplyButtonClicked,
                // because the constructor forwards the form's own event.
                return this.m_symbolDialogForm.UseApplyButton;
            }
            set
            {
                this.m_symbolDialogForm.UseApplyButton = value;
            }
        }

        /// <summary>
        /// 符号树中双击符号时的后续操作。
        /// </summary>
        public DoubleClickAction DoubleClickAction
        {
            get
            {
                return this.m_symbolDialogForm.DoubleClickAction;
            }
            set
            {
                this.m_symbolDialogForm.DoubleClickAction = value;
            }
        }

        /// <summary>
        /// 显示查找条。
        /// </summary>
        internal bool ShowSearchBox
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// 开启或关闭符号对话框中符号透明度可调项。
        /// </summary>
        internal bool FillSettingOpaqueControlEnabled
        {
            get
            {
                // The value is kept on the owned form, so it must be set before ShowDialog for the
                // form to use it.
                return this.m_symbolDialogForm.FillSettingOpaqueControlEnabled;
            }
            set
            {
                this.m_symbolDialogForm.FillSettingOpaqueControlEnabled = value;
            }
        }

        /// <summary>
        /// 显示符号类型。
        /// </summary>
        internal SuperMap.UI.DisplaySymbolType DisplaySymbolType
        {
            get
            {
                return this.m_symbolDialogForm.DisplaySymbolType;
            }
            set
            {
                this.m_symbolDialogForm.DisplaySymbolType = value;
            }
        }

        /// <summary>
        /// 符号设置是否启用。
        /// </summary>
        internal Boolean SymbolSettingEnable
        {
            get
            {
                return this.m_symbolDialogForm.SymbolSettingEnable;
            }
            set
            {
                this.m_symbolDialogForm.SymbolSettingEnable = value;
            }
        }

        /// <summary>
        /// 字体。
        /// </summary>
        internal System.Drawing.Font Font
        {
            get
            {
                return this.m_symbolDialogForm.Font;
            }
            set
            {
                this.m_symbolDialogForm.Font = value;
            }
        }

        /// <summary>
        /// 是否允许多选。
        /// </summary>
        internal bool MultiSelect
        {
            get
            {
                return this.m_symbolDialogForm.MultiSelect;
            }
            set
            {
                this.m_symbolDialogForm.MultiSelect = value;
            }
        }

        /// <summary>
        /// 构造 SymbolDialog 实例。
        /// </summary>
        public SymbolDialog()
        {
            // Each wrapper creates exactly one form, and every instance ShowDialog call on this
            // wrapper reuses it rather than building a new one.
            this.m_symbolDialogForm = new SymbolDialogInternalForm();
            // The same form instance is given to the base class's Form property, so the base class
            // and this wrapper work on one form.
            this.Form = this.m_symbolDialogForm;
            // These three subscriptions are the only link from the form's events to this wrapper's
            // public events. Without them, GeoStyleChanged, GeoStyle3DChanged and
            // ApplyButtonClicked would never fire.
            this.m_symbolDialogForm.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolDialogForm_GeoStyleChanged);
            this.m_symbolDialogForm.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(m_symbolDialogForm_GeoStyle3DChanged);
            this.m_symbolDialogForm.ApplyButtonClicked += new EventHandler(m_symbolDialogForm_ApplyButtonClicked);
        }

        /// <summary>
        /// 符号大小及颜色设置不使用默认值时需将 Control 的值设为 false。
        /// </summary>
        internal static bool UsingDefaultSize
        {
            get
            {
                // This is static state and is backed by SymbolControl's static flag. Setting it
                // through any SymbolDialog changes the value seen by every other user of
                // SymbolControl.UsingDefaultSize.
                return SymbolControl.UsingDefaultSize;
            }
            set
            {
                SymbolControl.UsingDefaultSize = value;
            }
        }

        /// <summary>
        /// 符号颜色设置不使用默认值时需将 Control 的值设为 false。
        /// </summary>
        internal static bool UsingDefaultColor
        {
            get
            {
                // This is backed by SymbolControl's static UsingDefaultColor flag, so it is shared
                // state rather than a per-dialog setting.
                return SymbolControl.UsingDefaultColor;
            }
            set
            {
                SymbolControl.UsingDefaultColor = value;
            }
        }

        /// <summary>
        /// 是否显示编辑按钮。
        /// </summary>
        public bool ShowEditButton
        {
            get
            {
                return this.m_symbolDialogForm.ShowEditButton;
            }
            set
            {

            }
        }

        /// <summary>
        /// 是否启用颜色面板中的透明度控制。
        /// </summary>
        public bool AlphaEnabled
        {
            // This is the only property that tolerates a cleared form. The getter yields false
            // once Dispose has nulled the field, instead of dereferencing it.
            get { return m_symbolDialogForm != null && m_symbolDialogForm.AlphaEnabled; }
            set
            {
                // Setting the property after Dispose is silently ignored because of this guard.
                if (m_symbolDialogForm != null)
                {
                    m_symbolDialogForm.AlphaEnabled = value;
                }
            }
        }

        /// <summary>
        /// 以模态方式开启当前符号对话框。
        /// </summary>
        /// <returns>用户如何关闭了对话框。</returns>
        /// <remarks>
        /// 当符号对话框被关闭后，用户可以使用 SymbolID 属性获取选取的符号的 ID 号，
        /// 也可以使用 Style（或Style3D） GeoStyle（或GeoStyle3D）获取符号的类风格。
        /// </remarks>
        /// <example>
        /// 开启符号对话框。
        /// <code>
        /// private void btnDialog_Click(object sender, System.EventArgs e)
        /// {
        ///     SymbolDialog pSymbolDialog = new SymbolDialog();
        ///     pSymbolDialog.Resources = m_mapControl.Map.Resources;
        ///     pSymbolDialog.Style = new GeoStyle();
        ///     pSymbolDialog.Type = SymbolType.MarkerGraphic;
        ///     if(pSymbolDialog.ShowDialog() == DialogResult.OK)
        ///     { 
        ///         GeoStyle pStyle = pSymbolDialog.Style;
        ///         layer.Theme = new ThemeUnique();
        ///         ((ThemeUnique)layer.Theme).Items[0].DefaultStyle = pStyle;
        ///     }
        /// }
        /// </code>
        /// </example>
        public DialogResult ShowDialog()
        {
            // CheckParpertiesRight returns true for the failure case (null Resources) after it has
            // already shown the message. Here true means stop and report DialogResult.None, which
            // is none of the buttons the user could press.
            if (CheckParpertiesRight(this.Resources))
            {
                return DialogResult.None;
            }

            // A default is applied only when neither style is set. If the caller set only Style3D,
            // Style stays null and the form opens on the 3D style.
            if (this.Style == null && this.Style3D == null)
            {
                this.Style = ObjectsToolkit.DefaultGeoStyle;
            }
            // The form's current client size is passed through GetHighDPISize and the result is
            // stored back, immediately before the form is shown.
            this.m_symbolDialogForm.ClientSize = ObjectsToolkit.GetHighDPISize(this.m_symbolDialogForm.ClientSize);
            // The form blocks until the user closes it. Its result is returned as is, and the
            // chosen values remain readable through Style, Style3D and SymbolID.
            return this.m_symbolDialogForm.ShowDialog();
        }

        /// <summary>
        /// 以模态方式开启当前符号对话框。
        /// </summary>
        /// <returns>用户如何关闭了对话框。</returns>
        /// <param name="owner">指定该对话框的所属者。</param>
        /// <remarks>
        /// 当符号对话框被关闭后，可以使用 SymbolID 属性获取选取的符号的 ID 号，
        /// 也可以使用 Style（或Style3D） GeoStyle（或GeoStyle3D）获取符号的类风格。
        /// </remarks>
        /// <example>
        /// 开启符号对话框。
        /// <code>
        /// private void btnDialog_Click(object sender, System.EventArgs e)
        /// {
        ///     SymbolDialog pSymbolDialog = new SymbolDialog();
        ///     pSymbolDialog.Resources = m_mapControl.Map.Resources;
        ///     pSymbolDialog.Style = new GeoStyle();
        ///     pSymbolDialog.Type = SymbolType.MarkerGraphic;
        ///     if(pSymbolDialog.ShowDialog(this) == DialogResult.OK)
        ///     {
        ///         this.Layer.Theme = new ThemeUnique();
        ///         ((ThemeUnique)Layer.Theme).DefaultStyle = pSymbolDialog.Style;
        ///     }
        /// }
        /// </code>
        /// </example>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            // The same null-Resources guard as the parameterless overload applies: a message box
            // is shown, then DialogResult.None is returned.
            if (CheckParpertiesRight(this.Resources))
            {
                return DialogResult.None;
            }
            // This overload scales the form's outer Size rather than ClientSize through
            // GetHighDPISize.
            this.m_symbolDialogForm.Size = ObjectsToolkit.GetHighDPISize(this.m_symbolDialogForm.Size);
            // Passing owner parents the modal form to that window while it is open.
            return this.m_symbolDialogForm.ShowDialog(owner);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle">指定打开符号对话框时的默认符号。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle ShowDialog(Resources resources, GeoStyle geoStyle, SymbolType symbolType)
        {
            // An empty title is passed on, and the three-argument chain ends in the five-argument
            // overload with a null font.
            return ShowDialog(resources, geoStyle, symbolType, string.Empty);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle">指定打开符号对话框时的默认符号。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="font">字体。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle ShowDialog(Resources resources, GeoStyle geoStyle, SymbolType symbolType, Font font)
        {
            // The title defaults to string.Empty while the given font is passed through.
            return ShowDialog(resources, geoStyle, symbolType, string.Empty, font);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle">指定打开符号对话框时的默认符号。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="title">对话框标题。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle ShowDialog(Resources resources, GeoStyle geoStyle, SymbolType symbolType, string title)
        {
            // A null font means the form keeps its own font, because the five-argument overload
            // only assigns a font that is not null.
            return ShowDialog(resources, geoStyle, symbolType, title, null);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle">指定打开符号对话框时的默认符号。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="title">对话框标题。</param>
        /// <param name="font">字体。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle ShowDialog(Resources resources, GeoStyle geoStyle, SymbolType symbolType, string title, Font font)
        {
            // The result stays null unless the user confirms. Cancel, a null resources argument
            // and an exception raised before the style is read all return null.
            GeoStyle geoStyle1 = null;

            try
            {
                if (resources != null)
                {

                    // A fresh form is built for each call, independent of any SymbolDialog
                    // instance. Its events are never subscribed here, so callers of the static
                    // overloads get no change or apply notifications.
                    SymbolDialogInternalForm pSymbolDialogForm = new SymbolDialogInternalForm();
                    pSymbolDialogForm.Title = title;
                    pSymbolDialogForm.Resources = resources;
                    pSymbolDialogForm.GeoStyle = geoStyle;
                    pSymbolDialogForm.SymbolType = symbolType;
                    if (font != null)
                    {
                        pSymbolDialogForm.Font = font;
                    }
                    // For example, pressing OK copies the form's GeoStyle into geoStyle1, while
                    // Cancel or closing the window leaves geoStyle1 null.
                    if (pSymbolDialogForm.ShowDialog() == DialogResult.OK)
                    {
                        geoStyle1 = pSymbolDialogForm.GeoStyle;
                    }
                    // The form is disposed only after its style has been read, so the returned
                    // style is obtained before disposal.
                    pSymbolDialogForm.Dispose();
                }
                else
                {
                    // No form is created on this path; the user sees the invalid-resources message
                    // and the caller receives null.
                    MessageBox.Show(SuperMap.UI.Properties.StringResources.String_MessageBox_ResourcesInviled);
                }
            }
            catch (System.Exception ex)
            {
                // The exception is reported through TraceMessage.Show and not rethrown. The caller
                // gets whatever geoStyle1 held at that point, which is null unless the failure
                // came after the OK result was read.
                TraceMessage.Show(ex);
            }
            return geoStyle1;
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle3D">符号类对象。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle3D ShowDialog(Resources resources, GeoStyle3D geoStyle3D, SymbolType symbolType)
        {
            // This mirrors the 2D chain for GeoStyle3D. The title defaults to empty and the font
            // to null.
            return SymbolDialog.ShowDialog(resources, geoStyle3D, symbolType, string.Empty);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle3D">符号类对象。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="font">字体。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle3D ShowDialog(Resources resources, GeoStyle3D geoStyle3D, SymbolType symbolType, Font font)
        {
            // An empty title is paired with the caller's font, and the call ends in the
            // five-argument 3D overload.
            return SymbolDialog.ShowDialog(resources, geoStyle3D, symbolType, string.Empty, font);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle3D">符号类对象。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="title">对话框标题。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle3D ShowDialog(Resources resources, GeoStyle3D geoStyle3D, SymbolType symbolType, string title)
        {
            // A null font here keeps the form's own font.
            return SymbolDialog.ShowDialog(resources, geoStyle3D, symbolType, title, null);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle3D">符号类对象。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="title">对话框标题。</param>
        /// <param name="font">字体。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        public static GeoStyle3D ShowDialog(Resources resources, GeoStyle3D geoStyle3D, SymbolType symbolType, string title, Font font)
        {
            // As in the 2D version, null is returned on cancel, on a null resources argument and
            // on an exception caught before the style is read.
            GeoStyle3D geoStyle3D1 = null;

            try
            {
                if (resources != null)
                {
                    // Only GeoStyle3D is assigned on this form, so it opens on the 3D style. On OK
                    // the result comes from the form's GeoStyle3D property.
                    SymbolDialogInternalForm pSymbolDialogForm = new SymbolDialogInternalForm();
                    pSymbolDialogForm.Title = title;
                    pSymbolDialogForm.Resources = resources;
                    pSymbolDialogForm.GeoStyle3D = geoStyle3D;
                    pSymbolDialogForm.SymbolType = symbolType;
                    if (font != null)
                    {
                        pSymbolDialogForm.Font = font;
                    }
                    if (pSymbolDialogForm.ShowDialog() == DialogResult.OK)
                    {
                        geoStyle3D1 = pSymbolDialogForm.GeoStyle3D;
                    }
                    // This form is disposed after its style is read, just like the 2D path.
                    pSymbolDialogForm.Dispose();
                }
                else
                {
                    MessageBox.Show(SuperMap.UI.Properties.StringResources.String_MessageBox_ResourcesInviled);
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown through TraceMessage and swallowed, so callers must treat null
                // as cancel or failure.
                TraceMessage.Show(ex);
            }
            return geoStyle3D1;
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle3D">三维符号类对象。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="isGetStyle3D">忽略。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        internal static GeoStyle3D ShowDialog(Resources resources, GeoStyle3D geoStyle3D, SymbolType symbolType, Boolean isGetStyle3D)
        {
            // The font defaults to null, which leaves the form's font unchanged.
            return ShowDialog(resources, geoStyle3D, symbolType, isGetStyle3D, null);
        }

        /// <summary>
        /// 开启符号对话框。
        /// </summary>
        /// <param name="resources">指定要编辑的符号库。</param>
        /// <param name="geoStyle3D">三维符号类对象。</param>
        /// <param name="symbolType">符号类型。</param>
        /// <param name="isGetStyle3D">忽略。</param>
        /// <param name="font">字体。</param>
        /// <returns>符号对话框选择的符号的类，取消时为 null。</returns>
        internal static GeoStyle3D ShowDialog(Resources resources, GeoStyle3D geoStyle3D, SymbolType symbolType, Boolean isGetStyle3D, Font font)
        {
            GeoStyle3D style3D = null;

            // The 3D style is converted to a 2D style first. The dialog then works entirely on
            // that 2D style, and the result is converted back afterwards.
            GeoStyle geoStyle2D = ObjectsToolkit.GeoStyle3DToGeoStyle(geoStyle3D);

            // This runs the 2D static overload with an empty title, so its null-resources message,
            // exception handling and form disposal all apply here.
            geoStyle2D = ShowDialog(resources, geoStyle2D, symbolType, string.Empty, font);

            // A null 2D result (cancel, null resources or a caught error) skips the
            // back-conversion, so the method returns null. Only a confirmed choice is converted
            // into a new GeoStyle3D.
            if (geoStyle2D != null)
            {
                style3D = ObjectsToolkit.GeoStyleToGeoStyle3D(geoStyle2D);
            }

            return style3D;
        }

        private void m_symbolDialogForm_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            // The delegate is null when nobody has subscribed, hence the check. The event is
            // re-raised with this wrapper as sender instead of the internal form, and the form's
            // event arguments are passed unchanged.
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, e);
            }
        }

        private void m_symbolDialogForm_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            // The 3D change is forwarded the same way, with this wrapper as sender and the
            // original arguments.
            if (this.GeoStyle3DChanged != null)
            {
                this.GeoStyle3DChanged(this, e);
            }
        }

        private void m_symbolDialogForm_ApplyButtonClicked(object sender, EventArgs e)
        {
            // The apply click is re-raised on the wrapper so that callers never need access to the
            // internal form.
            if (this.ApplyButtonClicked != null)
            {
                this.ApplyButtonClicked(this, e);
            }
        }

        /// <summary>
        /// This returns true when the check fails, not when it passes. For example, a null
        /// resources argument shows the invalid-resources message and returns true, while any
        /// non-null library returns false with no message.
        /// </summary>
        internal static Boolean CheckParpertiesRight(Resources resources)
        {
            Boolean isError = false;
            if (resources == null)
            {
                MessageBox.Show(SuperMap.UI.Properties.StringResources.String_MessageBox_ResourcesInviled);
                isError = true;
            }
            return isError;
        }

        /// <summary>
        /// When disposing, disposes the owned form and clears the reference. After this, any property
        /// other than AlphaEnabled throws, because it dereferences a null form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The field is nulled after the form is disposed, so a second Dispose call skips this
            // block instead of disposing the form again.
            if (disposing && this.m_symbolDialogForm != null)
            {
                this.m_symbolDialogForm.Dispose();
                this.m_symbolDialogForm = null;
            }
            // The base class is disposed on every call, whether or not a form was still held.
            base.Dispose(disposing);
        }
    }
}
