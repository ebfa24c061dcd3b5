/*
 * Collects the enumerations shared by the UI controls. Some are local choices such as drawing
 * action, color mode, angle format and where exceptions are written. Others copy Win32 constants
 * for button styles, child-window lookup flags, common file dialog control ids, dialog messages
 * and notifications, folder views and non-client hit testing; those values are fixed by the
 * platform and must not be renumbered. DoubleClickAction is the only public type here.
 */
using System;

namespace SuperMap.UI
{
    internal enum ActionType
    {
        Point = 0,
        Line = 1,
        Region = 2,
        Text = 3,
        AlongLineText = 4,
        Icon = 5,
        RegularPolygon = 6,
    }

    internal enum AddonWindowLocation
    {
        BottomRight = 0,
        Right = 1,
        Bottom = 2,
    }

    /// <summary>
    /// These are Win32 BS_* style bits: the low four bits (BS_TYPEMASK, 15) hold the button type
    /// and the higher bits are independent flags. BS_CENTER 768 is BS_LEFT|BS_RIGHT, BS_VCENTER
    /// 3072 is BS_TOP|BS_BOTTOM, and BS_RIGHTBUTTON shares 32 with BS_LEFTTEXT.
    /// </summary>
    internal enum ButtonStyle : uint
    {
        BS_PUSHBUTTON = 0,
        BS_DEFPUSHBUTTON = 1,
        BS_CHECKBOX = 2,
        BS_AUTOCHECKBOX = 3,
        BS_RADIOBUTTON = 4,
        BS_3STATE = 5,
        BS_AUTO3STATE = 6,
        BS_GROUPBOX = 7,
        BS_USERBUTTON = 8,
        BS_AUTORADIOBUTTON = 9,
        BS_PUSHBOX = 10,
        BS_OWNERDRAW = 11,
        BS_TYPEMASK = 15,
        BS_LEFTTEXT = 32,
        BS_TEXT = 0,
        BS_ICON = 64,
        BS_BITMAP = 128,
        BS_LEFT = 256,
        BS_RIGHT = 512,
        BS_CENTER = 768,
        BS_TOP = 1024,
        BS_BOTTOM = 2048,
        BS_VCENTER = 3072,
        BS_PUSHLIKE = 4096,
        BS_MULTILINE = 8192,
        BS_NOTIFY = 16384,
        BS_FLAT = 32768,
        BS_RIGHTBUTTON = 32,
    }

    [Flags]
    internal enum ChildFromPointFlags
    {
        None = 0,
        CWP_SKIPINVISIBLE = 1,
        CWP_SKIPDISABLED = 2,
        CWP_SKIPTRANSPARENT = 4,
    }

    internal enum ColorMode
    {
        RGB = 0,
        HSB = 1,
        CMYK = 2,
        ALL = 3,
    }

    internal enum ColorStyle
    {
        H = 0,
    }

    internal enum ControlsId
    {
        ButtonOk = 1,
        ButtonCancel = 2,
        ButtonHelp = 1038,
        GroupFolder = 1088,
        LabelFileType = 1089,
        LabelFileName = 1090,
        LabelLookIn = 1091,
        DefaultView = 1121,
        LeftToolBar = 1184,
        ComboFileName = 1148,
        ComboFileType = 1136,
        ComboFolder = 1137,
        CheckBoxReadOnly = 1040,
    }

    internal enum Coordinate
    {
        X = 0,
        Y = 1,
        Z = 2,
    }

    /// <summary>
    /// The five values equal the FolderViewMode members with matching names (Icons/Icon,
    /// Tiles/Title and so on), so casting between the two enums keeps them.
    /// </summary>
    internal enum DefaultViewType
    {
        Icons = 28713,
        List = 28715,
        Details = 28716,
        Thumbnails = 28717,
        Tiles = 28718,
    }

    internal enum DegreeFormat
    {
        Degree = 0,
        DDMMSS = 1,
        Radian = 2,
    }

    /// <summary>
    /// CDM_FIRST 1124 is WM_USER (1024) plus 100; the later messages count up from it, and
    /// CDM_GETSPEC shares its value.
    /// </summary>
    internal enum DialogChangeProperties : uint
    {
        CDM_FIRST = 1124,
        CDM_GETSPEC = 1124,
        CDM_GETFILEPATH = 1125,
        CDM_GETFOLDERPATH = 1126,
        CDM_GETFOLDERIDLIST = 1127,
        CDM_SETCONTROLTEXT = 1128,
        CDM_HIDECONTROL = 1129,
        CDM_SETDEFEXT = 1130,
    }

    /// <summary>
    /// These are negative notification codes stored as uint: 4294966695 is 2^32 − 601, that is −601
    /// as a signed int, and each later code is one lower. A code read as int must be cast before it
    /// is compared with these.
    /// </summary>
    internal enum DialogChangeStatus : uint
    {
        CDN_FIRST = 4294966695,
        CDN_INITDONE = 4294966695,
        CDN_SELCHANGE = 4294966694,
        CDN_FOLDERCHANGE = 4294966693,
        CDN_SHAREVIOLATION = 4294966692,
        CDN_HELP = 4294966691,
        CDN_FILEOK = 4294966690,
        CDN_TYPECHANGE = 4294966689,
        CDN_INCLUDEITEM = 4294966688,
    }

    /// <summary>
    /// SymbolSystem 3 is SystemZero|SystemUnZero and SymbolAll 15 is all four bits, so a test such
    /// as (value &amp; Symbol2D) != 0 works on combined values.
    /// </summary>
    [Flags]
    internal enum DisplaySymbolType
    {
        SystemZero = 1,
        SystemUnZero = 2,
        Symbol2D = 4,
        Symbol3D = 8,
        SymbolSystem = 3,
        SymbolAll = 15,
    }

    public enum DoubleClickAction
    {
        None = 0,
        OK = 1,
        EditSymbol = 2,
    }

    internal enum EditAction
    {
        New = 0,
        Edit = 1,
        EditStyle = 2,
    }

    internal enum ExceptionOutputType
    {
        Window = 0,
        File = 1,
        Console = 2,
    }

    internal enum FileDialogType
    {
        OpenFileDlg = 0,
        SaveFileDlg = 1,
    }

    internal enum FolderViewMode
    {
        Default = 28712,
        Icon = 28713,
        SmallIcon = 28714,
        List = 28715,
        Details = 28716,
        Thumbnails = 28717,
        Title = 28718,
        Thumbstrip = 28719,
    }

    /// <summary>
    /// Several names share a value: HTGROWBOX/HTSIZE 4, HTREDUCE/HTMINBUTTON 8, HTZOOM/HTMAXBUTTON
    /// 9. HTSIZEFIRST 10 to HTSIZELAST 17 spans the eight edge and corner codes, so a range check
    /// finds any resize border.
    /// </summary>
    internal enum HitTest
    {
        HTERROR = -2,
        HTTRANSPARENT = -1,
        HTNOWHERE = 0,
        HTCLIENT = 1,
        HTCAPTION = 2,
        HTSYSMENU = 3,
        HTGROWBOX = 4,
        HTSIZE = 4,
        HTMENU = 5,
        HTHSCROLL = 6,
        HTVSCROLL = 7,
        HTMINBUTTON = 8,
        HTMAXBUTTON = 9,
        HTLEFT = 10,
        HTRIGHT = 11,
        HTTOP = 12,
        HTTOPLEFT = 13,
        HTTOPRIGHT = 14,
        HTBOTTOM = 15,
        HTBOTTOMLEFT = 16,
        HTBOTTOMRIGHT = 17,
        HTBORDER = 18,
        HTREDUCE = 8,
        HTZOOM = 9,
        HTSIZEFIRST = 10,
        HTSIZELAST = 17,
        HTOBJECT = 19,
        HTCLOSE = 20,
        HTHELP = 21,
    }

    /// <summary>
    /// Window messages the forms look for in WndProc.
    /// </summary>
    internal static class Enums
    {
        internal enum WMessages
        {
            /// <summary>
            /// 0x00A3 is the Win32 message for a left-button double-click outside the client area,
            /// such as on the caption.
            /// </summary>
            WM_NCLBUTTONDBLCLK = 0x00A3,
        }
    }
}
