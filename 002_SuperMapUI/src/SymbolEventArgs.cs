using System;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 添加符号后所触发的响应时间的参数的类。
    /// </summary>
    internal class SymbolAddedEventArgs : EventArgs
    {
        private SymbolLibrary m_symbolLibrary;
        private SymbolGroup m_symbolGroup;
        private Symbol m_symbol;

        /// <summary>
        /// 获取符号库。
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get { return m_symbolLibrary; }
        }

        /// <summary>
        /// 获取符号组。
        /// </summary>
        public SymbolGroup SymbolGroup
        {
            get { return m_symbolGroup; }
        }

        /// <summary>
        /// 获取符号。
        /// </summary>
        public Symbol Symbol
        {
            get { return m_symbol; }
        }

        /// <summary>
        /// 初始化 SymbolAddedEventArgs 类的新实例。
        /// </summary>
        /// <param name="symbolLibrary">符号库。</param>
        /// <param name="symbolGroup">符号组。</param>
        /// <param name="symbol">符号。</param>
        public SymbolAddedEventArgs(SymbolLibrary symbolLibrary, SymbolGroup symbolGroup, Symbol symbol)
        {
            // References are stored as given, with no null checks; any of the three may be null.
            m_symbolLibrary = symbolLibrary;
            m_symbolGroup = symbolGroup;
            m_symbol = symbol;
        }
    }

    /// <summary>
    /// ID修改所引发的事件的相应参数
    /// </summary>
    internal class SymbolIDChangedEventArgs : EventArgs
    {
        private int m_symbolID;

        /// <summary>
        /// 获取需要被搜索的符号的ID
        /// </summary>
        public int SymbolID
        {
            get { return m_symbolID; }
        }

        /// <summary>
        /// 初始化 SymbolIDChangedEventArgs 类的新实例
        /// </summary>
        public SymbolIDChangedEventArgs(int symbolID)
        {
            // The ID is stored unchecked; no range or validity is enforced here.
            m_symbolID = symbolID;
        }
    }
}
