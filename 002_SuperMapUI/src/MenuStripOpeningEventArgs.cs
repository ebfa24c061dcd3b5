using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 弹出菜单打开前所触发事件的参数。
    /// </summary>
    internal class MenuStripOpeningEventArgs
    {
        /// <summary>
        /// 初始化 MenuStripOpeningEventArgs 类的新实例。
        /// </summary>
        /// <param name="symbolGroup">节点所对应的符号组。</param>
        public MenuStripOpeningEventArgs(SymbolGroup symbolGroup)
        {
            // Only SymbolGroup is set here, so Symbols stays null; handlers must check which
            // constructor built the arguments.
            SymbolGroup = symbolGroup;
        }

        /// <summary>
        /// 初始化 MenuStripOpeningEventArgs 类的新实例。
        /// </summary>
        /// <param name="symbols">选中的符号列表。</param>
        public MenuStripOpeningEventArgs(List<Symbol> symbols)
        {
            // Only Symbols is set here, so SymbolGroup stays null; the list is stored as passed,
            // so later changes to it show through.
            Symbols = symbols;
        }

        /// <summary>
        /// 选中的符号列表。
        /// </summary>
        public List<Symbol> Symbols { set; get; }

        /// <summary>
        /// 节点所对应的符号组。
        /// </summary>
        public SymbolGroup SymbolGroup { set; get; }

        /// <summary>
        /// 标识是否取消这次操作。
        /// </summary>
        public bool Cancel { set; get; }
    }

    /// <summary>
    /// 当符号Group节点，符号节点，色块节点右击时托管函数
    /// </summary>
    internal delegate void SymbolGroupMenuStripOpeningEventHandler(object sender, MenuStripOpeningEventArgs args);

    /// <summary>
    /// 当符号Group节点，符号节点，色块节点右击时托管函数
    /// </summary>
    internal delegate void SymbolMenuStripOpeningEventHandler(object sender, MenuStripOpeningEventArgs args);
}
