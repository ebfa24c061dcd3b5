using System.Drawing;
using System.Windows.Forms;
namespace SuperMap.UI
{
    /// <summary>
    /// 实心图案设置控件的辅助类。用于保存的一些常量和静态变量
    /// </summary>
    internal class SolidPatternHelper
    {
       
        /// <summary>
        /// Every member here is static, so all editors in the process share one copy of these
        /// settings and flags; a flag left set by one editor is seen by the next.
        /// </summary>
        internal static readonly int ZOOMSCALE = 2; 

        /// <summary>
        /// "图案列表框" 单个单元的默认宽度
        /// </summary>
        internal static readonly int UNIT_DEFAULT_WIDTH = 100;

        /// <summary>
        /// "图案列表框" 单个单元的默认的高度
        /// </summary>
        internal static readonly int UNIT_DEFAULT_HEIGHT = 22;

        /// <summary>
        /// 单个单元的最小宽度
        /// </summary>
        internal static readonly int MIN_WIDTH = 0;

        /// <summary>
        /// 设置的最小长度
        /// </summary>
        internal static readonly int MIN_LENGTH = 5;

        /// <summary>
        /// 拖动单元的宽度
        /// </summary>
        internal static readonly int DRAG_WIDTH = 5;

        /// <summary>
        /// 文本框 的大小
        /// </summary>
        internal static readonly System.Drawing.Size TEXT_SIZE = new Size(34, 20);

        /// <summary>
        /// 添加按钮的字体大小
        /// </summary>
        internal static readonly float ADDUNIT_TEXT_FONT_SIZE = 15;

        /// <summary>
        /// 文本的字体
        /// </summary>
        internal static readonly Font TEXT_FONT = new Font("Arial", 11.0f);

        /// <summary>
        /// 增加单元时候的长度
        /// </summary>
        internal static readonly int ADDUNIT_DEFAULT_LENGTH = 20;

        /// <summary>
        ///  Unit 的默认长度
        /// </summary>
        internal static readonly int UNIT_DEFAULT_LENGTH = 40;

        /// <summary>
        /// 图案名称右侧单元顶部到Item的距离
        /// </summary>
        internal static readonly int ITEM_TOP = 1;
        
        /// <summary>
        /// Item 的距离
        /// </summary>
        internal static readonly int ITEM_MARGIN = 10;

        /// <summary>
        /// 单元之间的距离，即 Top 和 Left 的距离
        /// </summary>
        internal static readonly int UNIT_MARGIN = 0;
        
        /// <summary>
        /// Unit 最上方的坐标
        /// </summary>
        internal static readonly int UNIT_TOP = 0;
        

        /// <summary>
        /// 绘制实心图案的画刷的起始颜色
        /// </summary>
        internal static readonly Color SOLID_BRUSH_START = Color.FromArgb(49, 123, 196);

        /// <summary>
        /// 绘制实心图案的画刷的终结颜色
        /// </summary>
        internal static readonly Color SOLID_BRUSH_END = Color.FromArgb(49, 74, 196);

        /// <summary>
        /// 绘制边框线的画笔的起始颜色
        /// </summary>
        internal static readonly Color SOLID_PEN_START = Color.FromArgb(191, 191, 120);

        /// <summary>
        /// 绘制边框线的画笔的结束颜色
        /// </summary>
        internal static readonly Color SOLID_PEN_END = Color.FromArgb(127, 127, 56);

        /// <summary>
        /// 绘制图案时使用的画刷的起始颜色
        /// </summary>
        internal static readonly Color PATTERN_BRUSH_START = Color.FromArgb(235, 235, 235);

        /// <summary>
        /// 绘制图案时使用的画刷的结束颜色
        /// </summary>
        internal static readonly Color PATTERN_BRUSH_END = Color.FromArgb(190, 190, 190);

        /// <summary>
        /// 绘制图案的边框线的画笔的起始颜色
        /// </summary>
        internal static readonly Color PATTERN_PEN_START = Color.FromArgb(136, 191, 191);

        /// <summary>
        /// 绘制图案的边框线的画笔的终止颜色
        /// </summary>
        internal static readonly Color PATTERN_PEN_END = Color.FromArgb(127, 127, 72);

        /// <summary>
        /// 背景亮显的颜色
        /// </summary>
        internal static readonly Color BACKGROUND_BRIGHT = Color.FromArgb(255, 232, 166);



        /// <summary>
        /// Unit 的状态
        /// </summary>
        internal enum UnitState
        {
            /// <summary>
            /// 默认
            /// </summary>
            Default,

            /// <summary>
            /// 编辑时调整左侧
            /// </summary>
            DragLeft,

            /// <summary>
            /// 编辑时候调整右侧
            /// </summary>
            DragRight,

            /// <summary>
            /// 移动
            /// </summary>
            Move,

            /// <summary>
            /// 文本编辑
            /// </summary>
            TextEdit
        }



        /// <summary>
        /// 标识用于控制添加Unit的条件（当单元的 Text TextBox失去焦点的时候要添加Unit）
        /// </summary>
        private static bool g_unitTextBoxLostFoucsAction = true;

        /// <summary>
        /// 标识用于控制添加Unit的条件（当单元的 Text TextBox失去焦点的时候要添加Unit）
        /// </summary>
        internal static bool UnitTextBoxLostFoucsAction
        {
            // Starts true, so the first time a unit's text box loses focus it adds a unit; whoever
            // sets it false has to set it back, or later focus losses stop adding units.
            get { return g_unitTextBoxLostFoucsAction; }
            set { g_unitTextBoxLostFoucsAction = value; }
        }


        /// <summary>
        /// 标识单元是否按下，按下后拖动，否则不做任何处理。
        /// </summary>
        private static bool g_isUnitMouseDown = false;

        /// <summary>
        /// 标识单元是否按下，按下后拖动，否则不做任何处理。
        /// </summary>
        public static bool IsUnitMouseDown
        {
            // Dragging happens only while this is true; a mouse-up that never clears it leaves
            // later mouse moves acting as a drag.
            get { return SolidPatternHelper.g_isUnitMouseDown; }
            set { SolidPatternHelper.g_isUnitMouseDown = value; }
        }

        /// <summary>
        /// 标识Item是否按下
        /// </summary>
        private static bool g_isItemMouseDown = false;
        /// <summary>
        /// 标识Item是否按下
        /// </summary>
        public static bool IsItemMouseDown
        {
            // Kept apart from the unit flag so a press on an item and a press on a unit are
            // tracked separately.
            get { return SolidPatternHelper.g_isItemMouseDown; }
            set { SolidPatternHelper.g_isItemMouseDown = value; }
        }


        /// <summary>
        /// 是否按下键盘的 Tab Key
        /// </summary>
        private static bool g_isPressTabKeyOnUnit = false;

        /// <summary>
        /// 是否按下键盘的 Tab Key
        /// </summary>
        public static bool IsPressTabKeyOnUnit
        {
            // This covers Tab pressed on a unit; Tab pressed in the unit's text box has its own
            // flag below, so the two cases can be told apart.
            get { return SolidPatternHelper.g_isPressTabKeyOnUnit; }
            set { SolidPatternHelper.g_isPressTabKeyOnUnit = value; }
        }


        /// <summary>
        ///  Unit 单元的文本框是否按下 Tab Key
        /// </summary>
        private static bool g_isPressTabKeyOnTextBox = false;

        /// <summary>
        /// Unit 单元的文本框是否按下 Tab Key
        /// </summary>
        public static bool isPressTabKeyOnTextBox
        {
            // The name starts with a lower-case letter, unlike the other flags; callers have to
            // use it exactly as written.
            get { return SolidPatternHelper.g_isPressTabKeyOnTextBox; }
            set { SolidPatternHelper.g_isPressTabKeyOnTextBox = value; }
        }


        /// <summary>
        /// 标识是否按下 Esc 
        /// </summary>
        private static bool g_isPressEscKeyOnTextBox = false;

        /// <summary>
        /// 标识是否按下 Esc
        /// </summary>
        public static bool IsPressEscKeyOnTextBox
        {
            // Esc, Enter and Tab in the text box are kept as three separate flags, so whoever
            // handles one of them should clear it once done, or the next focus change will still
            // see it set.
            get { return SolidPatternHelper.g_isPressEscKeyOnTextBox; }
            set { SolidPatternHelper.g_isPressEscKeyOnTextBox = value; }
        }

         /// <summary>
        /// 标识是否按下 Enter
        /// </summary>
        private static bool g_isPressEnterKeyOnTextBox = false;

        /// <summary>
        /// 标识是否按下 Enter
        /// </summary>
        public static bool IsPressEnterKeyOnTextBox
        {
            get { return SolidPatternHelper.g_isPressEnterKeyOnTextBox; }
            set { SolidPatternHelper.g_isPressEnterKeyOnTextBox = value; }
        }

       
        
        /// <summary>
        /// 显示为亮
        /// </summary>
        private static bool g_isSelectedItemBright = true;

        /// <summary>
        /// 显示为亮
        /// </summary>
        public static bool IsSelectedItemBright
        {
            // Starts true, so the selected item is drawn highlighted from the start until a caller
            // clears it.
            get { return SolidPatternHelper.g_isSelectedItemBright; }
            set { SolidPatternHelper.g_isSelectedItemBright = value; }
        }


         /// <summary>
        /// 当新增一个单元时候，是否要改变下一个 单元的实心填充图案
        /// </summary>
        private static bool g_isChangeNextUnitsSolidPattern = true;

        /// <summary>
        /// 当新增一个单元时候，是否要改变下一个 单元的实心填充图案
        /// </summary>
        public static bool IsChangeNextUnitsSolidPattern
        {
            // Starts true, so adding a unit changes the solid pattern of the unit after it until
            // some caller turns this off.
            get { return SolidPatternHelper.g_isChangeNextUnitsSolidPattern; }
            set { SolidPatternHelper.g_isChangeNextUnitsSolidPattern = value; }
        }


        /// <summary>
        /// 是否 ContextMenu 正在显示，当它消失的时候会触发  TextBoxLostFocus 事件
        /// </summary>
        private static bool g_isContextMenuStripOpening = false;

        /// <summary>
        /// 是否 ContextMenu 正在显示，当它消失的时候会触发  TextBoxLostFocus 事件
        /// </summary>
        public static bool IsContextMenuStripOpening
        {
            // The context menu closing raises the text box's LostFocus event, so this flag tells
            // the focus handler that the focus loss came from the menu and not from the user
            // leaving the text box.
            get { return SolidPatternHelper.g_isContextMenuStripOpening; }
            set { SolidPatternHelper.g_isContextMenuStripOpening = value; }
        }

    }
}
