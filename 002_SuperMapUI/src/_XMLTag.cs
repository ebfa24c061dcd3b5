/*
 * A central table of XML element, attribute and value names for the desktop configuration and
 * UI-definition files. It also holds relative file and folder paths, and public static fields that
 * carry configuration values with their initial defaults. Three properties derive values: the help
 * folder path is resolved lazily and cached, the online help address is given a trailing
 * separator, and the ribbon font is built from the stored name and height strings. DATASTRUCT is a
 * plain field layout of a pointer, an int and a string.
 */
using System;
using System.Drawing;
using System.IO;

namespace SuperMap.UI
{
    internal class _XMLTag
    {
        /// <summary>
        /// Matches the text of a CDATA section opener without its leading '&lt;'.
        /// </summary>
        public const string g_ScriptCodeFlag = "![CDATA[";
        public const string g_Empty = "";
        /// <summary>
        /// Element names of the UI definition start here. Several literals are shared between
        /// groups, such as "dockbar", "tab", "image", "index", "label", "text" and "checkBox". A
        /// bare string does not tell them apart, so the surrounding element decides the meaning.
        /// </summary>
        public const string g_NodePluginName = "plugin";
        public const string g_NodeDockbar = "dockbar";
        public const string g_NodeToolbox = "toolbox";
        public const string g_NodeTabs = "tabs";
        public const string g_NodeStartMenu = "startMenu";
        public const string g_NodeStatusbar = "statusbar";
        public const string g_NodeStatusbars = "statusbars";
        public const string g_NodeContextMenus = "contextMenus";
        public const string g_NodeContextMenu = "contextMenu";
        public const string g_NodeSubItems = "subItems";
        public const string g_NodeGalleryItems = "galleryItems";
        public const string g_NodeColor = "color";
        public const string g_NodeAutoColor = "autoButton";
        public const string g_NodeMoreColor = "moreColor";
        public const string g_NodeTransparencyColor = "transparency";
        public const string g_NodeContent = "content";
        public const string g_NodeIndex = "index";
        public const string g_NodeControls = "controls";
        public const string g_NodeBottomButtons = "bottomButtons";
        public const string g_OnAction = "onAction";
        public const string g_Runtime = "runtime";
        /// <summary>
        /// "type" names the attribute that says which kind of control an element describes,
        /// alongside the root "uiDefinition" element name.
        /// </summary>
        public const string g_UIDefinitionName = "uiDefinition";
        public const string g_TypeName = "type";
        /// <summary>
        /// Control element names follow, one literal per kind of ribbon or bar control. "item"
        /// belongs to entries inside a combo box.
        /// </summary>
        public const string g_ControlBarName = "bar";
        public const string g_ControlBarGroupName = "barGroup";
        public const string g_ControlBoxItem = "box";
        public const string g_ControlButton = "button";
        public const string g_ControlButtonDropdown = "buttonDropdown";
        public const string g_ControlDockbarName = "dockbar";
        public const string g_ControlRibbonName = "ribbon";
        public const string g_ControlGroup = "group";
        public const string g_ControlRecentFile = "recentFile";
        public const string g_ControlTab = "tab";
        public const string g_ControlComboBox = "comboBox";
        public const string g_ControlEditBox = "textBox";
        public const string g_ControlCheckBox = "checkBox";
        public const string g_ControlLabel = "label";
        public const string g_ControlColorButton = "colorButton";
        public const string g_ControlDialogBoxLauncher = "dialogBoxLauncher";
        public const string g_ControlGallery = "gallery";
        public const string g_ControlButtonGallery = "buttonGallery";
        public const string g_ControlSeparator = "separator";
        public const string g_ControlComboBoxItem = "item";
        public const string g_ControlIntegerUpDown = "integerUpDown";
        public const string g_ControlQuickAccess = "quickAccess";
        /// <summary>
        /// Attribute names, marked by the g_Attribution prefix, run to the end of this run. XML
        /// names are case-sensitive, so each literal must match the file's spelling exactly.
        /// </summary>
        public const string g_AttributionName = "name";
        public const string g_AttributionAuthor = "author";
        public const string g_AttributionURL = "url";
        public const string g_AttributionDescription = "description";
        public const string g_AttributionLoadOrder = "loadOrder";
        public const string g_AttributionClassName = "className";
        public const string g_AttributionAssemblyName = "assemblyName";
        public const string g_AttributionCheckState = "checkState";
        public const string g_AttributionDocksite = "docksite";
        public const string g_AttributionDockstate = "dockstate";
        public const string g_AttributionFloatingLocation = "floatingLocation";
        public const string g_AttributionFormClass = "formClass";
        public const string g_AttributionID = "id";
        public const string g_AttributionIndex = "index";
        public const string g_AttributionImage = "image";
        public const string g_AttributionImagePosition = "imagePosition";
        public const string g_AttributionLabel = "label";
        public const string g_AttributionLayoutStyle = "layoutStyle";
        public const string g_AttributionSize = "size";
        public const string g_AttributionVisible = "visible";
        public const string g_AttributionDropDownStyle = "dropDownStyle";
        public const string g_AttributionGroupStyle = "groupStyle";
        public const string g_AttributionScreenTipe = "screenTip";
        public const string g_AttributionScreenTipImage = "screenTipImage";
        public const string g_AttributionItemsTextAlignment = "itemsTextAlignment";
        public const string g_AttributionIsShowTransparentColor = "isShowTransparentColor";
        public const string g_AttributionWidth = "width";
        public const string g_AttributionAutoHide = "autoHide";
        public const string g_AttributionReadOnly = "readOnly";
        public const string g_AttributionItemSpace = "itemSpace";
        public const string g_AttributionShortcutKey = "shortcutKey";
        public const string g_AttributionMaxValue = "maxValue";
        public const string g_AttributionMinValue = "minValue";
        public const string g_AttributionValue = "value";
        public const string g_AttributionIncrement = "increment";
        public const string g_AttributionGalleryItemWidth = "galleryItemWidth";
        public const string g_AttributionGalleryMaxRows = "galleryMaxRows";
        public const string g_AttributionGalleryMaxColumns = "galleryMaxColumns";
        public const string g_AttributionCheckBoxStyle = "checkBoxStyle";
        public const string g_AttributionControl = "control";
        public const string g_AttributionCodeType = "codeType";
        public const string g_AttributionStyle = "style";
        /// <summary>
        /// Values for how an item shows an image and text: "text", "image" or "imageandtext".
        /// </summary>
        public const string g_ValueText = "text";
        public const string g_ValueImage = "image";
        public const string g_ValueImageAndText = "imageandtext";
        public const string g_AttributionMenuStrip = "menuStrip";
        public const string g_AttributionUpDownStyle = "upDownStyle";
        /// <summary>
        /// Boolean attribute values are written as the lowercase words "true" and "false".
        /// </summary>
        public const string g_ValueFalse = "false";
        public const string g_ValueTrue = "true";
        /// <summary>
        /// Dock state values ("docked", "floating"), followed by layout directions and the "tab"
        /// and "document" placements.
        /// </summary>
        public const string g_ValueDocked = "docked";
        public const string g_ValueFloating = "floating";
        public const string g_ValueVertical = "vertical";
        public const string g_ValueHorizontal = "horizontal";
        public const string g_ValueTab = "tab";
        public const string g_ValueDocument = "document";
        /// <summary>
        /// Four side values for positions such as image placement or dock sites.
        /// </summary>
        public const string g_ValueTop = "top";
        public const string g_ValueBottom = "bottom";
        public const string g_ValueLeft = "left";
        public const string g_ValueRight = "right";
        /// <summary>
        /// Drop-down style values, in the same three forms as a combo box style.
        /// </summary>
        public const string g_ValueSimple = "simple";
        public const string g_ValueDropDown = "dropDown";
        public const string g_ValueDropDownList = "dropDownList";
        /// <summary>
        /// Check state values for the three-state checkState attribute.
        /// </summary>
        public const string g_ValueIndeterminate = "indeterminate";
        public const string g_ValueChecked = "checked";
        public const string g_ValueUnchecked = "unchecked";
        /// <summary>
        /// Size values for controls.
        /// </summary>
        public const string g_ValueNormal = "normal";
        public const string g_ValueLarge = "large";
        /// <summary>
        /// Check box style values: a plain check box or a radio button.
        /// </summary>
        public const string g_ValueCheckBox = "checkBox";
        public const string g_ValueRadioButton = "radioButton";
        /// <summary>
        /// Script language values for the codeType attribute.
        /// </summary>
        public const string g_ValueCodeType_VB = "vb";
        public const string g_ValueCodeType_CS = "cs";
        /// <summary>
        /// Element names for the startup configuration start here: startup script, splash screen
        /// items and their message and image parts.
        /// </summary>
        public const string g_NodeStartup = "startup";
        public const string g_NodeScript = "script";
        public const string g_NodeBackgroundimage = "backgroundimage";
        public const string g_NodeSplashItems = "splashItems";
        public const string g_NodeMessage = "message";
        public const string g_NodeImage = "image";
        public const string g_AttributionLocation = "location";
        public const string g_AttributionBold = "bold";
        public const string g_AttributionTextColor = "textColor";
        public const string g_AttributionEnabled = "enabled";
        public const string g_AttributionTransparentColor = "transparentColor";
        public const string g_AttributionForMessage = "forMessage";
        public const string g_AttributionDefault = "default";
        public const string g_AttributionXMLNamespace = "xmlns";
        public const string g_AttributionHelpURL = "helpURL";
        public const string g_AttributionHelpRootFolder = "helpRootFolder";
        public const string g_AttributionDepth = "depth";
        /// <summary>
        /// Colour channel attributes use single letters for alpha, red, green and blue.
        /// </summary>
        public const string g_AttributionAlaph = "a";
        public const string g_AttributionRed = "r";
        public const string g_AttributionGreed = "g";
        public const string g_AttributionBlue = "b";
        /// <summary>
        /// The configuration paths are relative and use forward slashes. How they resolve depends
        /// on the directory they are combined with.
        /// </summary>
        public const string g_FileStartupXML = "../Configuration/SuperMap.Desktop.Startup.xml";
        public const string g_RescentFileXML = "../Configuration/SuperMap.Desktop.RecentFile.xml";
        public const string g_FileLogoBMP = "Logo.png";
        public const string g_FileScriptConfig = "Default/SuperMap.Desktop.Script.config";
        /// <summary>
        /// A wildcard pattern for listing configuration files, not a file name.
        /// </summary>
        public const string g_FileConfigExt = "*.config";
        public const string g_FolderConfig = "../WorkEnvironment/";
        /// <summary>
        /// The value expected for the xmlns attribute named just above.
        /// </summary>
        public const string g_ValueXMLNamespace = "http://www.gis-vendor.example/desktop";
        public const string g_NodeSplash = "splash";
        /// <summary>
        /// The literal is matched exactly, so configuration files must spell this element the same
        /// way.
        /// </summary>
        public const string g_NodeWorkspace = "worksapce";
        public const string g_AttributionWorkspaceCloseNotify = "closenotify";
        public const string g_AttributionWorkspaceVisonCheck = "visoncheck";
        /// <summary>
        /// Data window settings are stored as attributes of one element, matching the g_bAuto...
        /// and g_bShowCloseInfoForm fields below.
        /// </summary>
        public const string g_NodeDataWindow = "dataWindow";
        public const string g_AttributionAutoNewWindow = "autoNewWindow";
        public const string g_AttributionAutoRemoveEmptyLayer = "autoRemoveEmptyLayer";
        public const string g_AttributionAutoCloseEmptyWindow = "autoCloseEmptyWindow";
        public const string g_AttributionShowCloseInfoForm = "showCloseInfoForm";
        public const string g_NodeOutput = "output";
        public const string g_AttributionAutoPopUp = "autoPopUp";
        public const string g_nodeAddFrameData = "addframedata";
        public const string g_AttributionText = "text";
        /// <summary>
        /// Camera element and attributes describing a saved 3D view position.
        /// </summary>
        public const string g_nodeCamera = "camera";
        public const string g_AttributionAltitudeMode = "altitudeMode";
        public const string g_AttributionAltitude = "altitude";
        public const string g_AttributionLongitude = "longitude";
        public const string g_AttributionLatitude = "latitude";
        public const string g_AttributionHeading = "heading";
        public const string g_AttributionTilt = "tilt";
        /// <summary>
        /// Element names for the work environment, main form text and icon, and the two culture
        /// settings.
        /// </summary>
        public const string g_NodeWorkEnvironment = "workEnvironment";
        public const string g_NodeMainForm = "mainForm";
        public const string g_AttributionIcon = "icon";
        public const string g_NodeCulture = "culture";
        public const string g_AttributionCurrentCulture = "currentCulture";
        public const string g_AttributionCurrentUICulture = "currentUICulture";
        /// <summary>
        /// The log settings pair an extension and folder attribute with the g_bOutputToLog and
        /// g_strFolderLog fields.
        /// </summary>
        public const string g_FileLogExt = ".log";
        public const string g_NodeLog = "log";
        public const string g_AttributionOutputToLog = "outputToLog";
        public const string g_AttributionFolderLog = "logFolder";
        public const string g_FolderHelp = "../Help/";
        public const string g_NodeHelp = "help";
        /// <summary>
        /// Shares the literal "type" with g_TypeName; only the element it appears on distinguishes
        /// the two.
        /// </summary>
        public const string g_AttributeHelpType = "type";
        public const string g_AttributionHelpOnlineAddress = "onlineAddress";
        public const string g_nodeRibbonFont = "ribbonfont";
        /// <summary>
        /// Shares "name" with g_AttributionName, with "height" read as a string into
        /// g_strFontHeight.
        /// </summary>
        public const string g_AttributionFontName = "name";
        public const string g_AttributionFontHeight = "height";
        /// <summary>
        /// Under the edit element, each reback limit has a flag attribute ending in "define" and a
        /// count attribute. They map to the g_bReback... and g_nReback... fields.
        /// </summary>
        public const string g_NodeEdit = "edit";
        public const string g_AttributionRebackItemCountDefine = "rebackitemcountdefine";
        public const string g_AttributionRebackItemCount = "rebackitemcount";
        public const string g_AttributionRebackTimesDefine = "rebacktimesdefine";
        public const string g_AttributionRebackTimes = "rebacktimes";
        public const string g_AttributionPositiveSelect = "positiveselect";
        public const string g_AttributionReverseSelect = "reverseselect";
        public const string g_AttributionDrawType = "drawtype";
        public const string g_NodeTheme = "theme";
        public const string g_AttributionThemeRefresh = "refresh";
        /// <summary>
        /// Unlike the other names, "DecimalPlaces" starts with a capital letter, and case-sensitive
        /// XML matching keeps it distinct from "decimalPlaces".
        /// </summary>
        public const string g_Precision = "precision";
        public const string g_DecimalPlaces = "DecimalPlaces";
        public const string g_AttributionScreenTipShow = "screenTipShow";

        internal const int WM_URLINFO = 1196;
        internal const string g_tempURLFile = "./tempURLFile";
        /// <summary>
        /// A prefix and terminator string that bracket an assembly title in text.
        /// </summary>
        internal const string g_assemblyTitle = "// AssemblyTitle ";
        internal const string g_assemblyEnd = "; ";

        /// <summary>
        /// Backing fields for the RootHelpFolder, OnlineHelpAddress and RibbonFont properties
        /// below.
        /// </summary>
        private static string g_rootHelp;
        private static string g_onlineHelpAddress;
        private static Font m_ribbonFont;

        /// <summary>
        /// Public mutable settings hold their initialiser values until code assigns them. They are
        /// shared process-wide without locking.
        /// </summary>
        public static bool g_bShowSplash = true;
        public static string g_LogoFilePath = "";
        public static bool g_bWorkspaceCloseNotify = true;
        public static bool g_bWorkspaceVisonCheck = true;
        public static bool g_bAutoNewWindow = true;
        public static bool g_bAutoRemoveEmptyLayer = true;
        public static bool g_bAutoCloseEmptyWindow = false;
        public static bool g_bShowCloseInfoForm = true;
        public static bool g_bAutoPopUpOutputWindow = true;
        public static bool m_AddFrameData = false;
        /// <summary>
        /// The default camera is created once at type initialisation, and everything reading this
        /// field sees the same instance.
        /// </summary>
        public static SuperMap.Realspace.Camera g_Camera = new SuperMap.Realspace.Camera(0d, 0d, 6378152d);
        public static string g_strWorkEnvironment = "Default";
        public static string g_strDesktopText = string.Empty;
        public static string g_strDesktopIcon = string.Empty;
        /// <summary>
        /// Empty culture strings are the initial values until a configuration sets them.
        /// </summary>
        public static string g_strCurrentCulture = string.Empty;
        public static string g_strCurrentUICulture = string.Empty;
        public static bool g_bOutputToLog = false;
        public static string g_strFolderLog = "../Log/";
        public static int g_nHelpType = 1;
        public static string g_strFontName = "";
        public static string g_strFontHeight = "";
        /// <summary>
        /// Each reback limit pairs an on/off flag with a count: 1000000 items and 1000 times by
        /// default.
        /// </summary>
        public static bool g_bRebackItemCount = true;
        public static int g_nRebackItemCount = 1000000;
        public static bool g_bRebackTimes = true;
        public static int g_nRebackTimes = 1000;
        public static int g_nPositiveSelect = 0;
        public static int g_nReverseSelect = 1;
        public static int g_nDrawModal = 0;
        public static bool g_bThemeRefresh = true;
        /// <summary>
        /// The default number of decimal places is 4.
        /// </summary>
        public static int g_nDecimalPlaces = 4;
        public static bool g_bScreenTipShow = false;

        public static string RootHelpFolder
        {
            get
            {
                // The full path is computed on first use and cached. An empty result is recomputed
                // on the next call.
                if (string.IsNullOrEmpty(g_rootHelp))
                {
                    g_rootHelp = ObjectsToolkit.GetFullPathName(g_FolderHelp);
                }
                // Clone on a string returns the same instance. Strings are immutable, so handing
                // out the cached path cannot alter it.
                return g_rootHelp.Clone() as string;
            }
        }

        public static string OnlineHelpAddress
        {
            get
            {
                return g_onlineHelpAddress;
            }
            set
            {
                g_onlineHelpAddress = value;
                // A non-empty address gets a '/' appended unless it already ends in either
                // separator character, so "docs" becomes "docs/" and "docs/" stays as it is. An
                // empty string is stored unchanged.
                if (g_onlineHelpAddress != "")
                {
                    char lastChar = g_onlineHelpAddress[g_onlineHelpAddress.Length - 1];
                    if (!lastChar.Equals(Path.DirectorySeparatorChar) && !lastChar.Equals(Path.AltDirectorySeparatorChar))
                    {
                        g_onlineHelpAddress += new string(new char[] { Path.AltDirectorySeparatorChar });
                    }
                }
            }
        }

        public static Font RibbonFont
        {
            get
            {
                if (g_strFontName != "")
                {
                    double fontHeight = Convert.ToDouble(g_strFontHeight);
                    m_ribbonFont = new Font(g_strFontName, (float)fontHeight);
                }
                return m_ribbonFont;
            }
        }

        /// <summary>
        /// A sequential struct of a pointer, an int count and a string, with field names as they
        /// stand.
        /// </summary>
        public struct DATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public string lpData;
        }
    }
}
