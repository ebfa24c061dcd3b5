/*
 * Walks a symbol group tree and reports the symbols that match a text filter. Callers set the
 * static Filter and SearchingGroup, then call Start. Start searches the group's own symbols first
 * and then recurses into each child group, raising SymbolSearched once per match. When the whole
 * tree is done it raises SymbolSearchingCompleted. Because the state and events are static, every
 * subscriber sees every search.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using System.IO.Compression;

namespace SuperMap.UI
{
    internal partial class SymbolLibraryControl : UserControl
    {
        #region 符号搜索事件
        public delegate void SendToParent();

        internal delegate void SymbolSearchedEventHandler(object sender, SymbolSearchedEventArgs e);

        /// <summary>
        /// Holds the matched symbol together with the group that directly contains it, which may be
        /// a child group rather than SearchingGroup itself.
        /// </summary>
        internal class SymbolSearchedEventArgs : EventArgs
        {
            SymbolGroup m_symbolGroup;
            Symbol m_searchedSymbol;

            public Symbol SearchedSymbol
            {
                get
                {
                    return m_searchedSymbol;
                }
            }

            public SymbolGroup SymbolGroup
            {
                get
                {
                    return m_symbolGroup;
                }
            }

            public SymbolSearchedEventArgs(SymbolGroup symbolGroup, Symbol searchedSymbol)
            {
                m_symbolGroup = symbolGroup;
                m_searchedSymbol = searchedSymbol;
            }
        }

        internal static class SymbolSearcher
        {
            /// <summary>
            /// 要搜索的符号分组。
            /// </summary>
            static private SymbolGroup m_searchingGroup = null;
            /// <summary>
            /// Starts empty, so a Start without a filter reports every symbol in the tree.
            /// </summary>
            static private string m_filter = string.Empty;

            static public string Filter
            {
                get { return m_filter; }
                set { m_filter = value; }
            }

            static public SymbolGroup SearchingGroup
            {
                get { return m_searchingGroup; }
                set { m_searchingGroup = value; }
            }

            static public event SymbolSearchedEventHandler SymbolSearched;

            static public event EventHandler SymbolSearchingCompleted;

            static public void Start()
            {
                // SearchingGroup must be set before this call, because SearchFromGroup reads its
                // Count without a null check.
                SearchFromGroup(m_filter, m_searchingGroup);

                if (SymbolSearchingCompleted != null)
                {
                    // The sender is the SymbolSearcher type and the event args are null, so
                    // handlers should not read them.
                    SymbolSearchingCompleted(typeof(SymbolSearcher), null);
                }
            }

            static void SearchFromGroup(string strFilter, SymbolGroup symbolGroup)
            {
                Symbol symbol = null;
                int intFilter = int.MinValue;

                int.TryParse(strFilter, out intFilter);

                for (int i = 0; i < symbolGroup.Count; i++)
                {
                    symbol = symbolGroup[i];

                    // A null or empty filter matches every symbol.
                    if (strFilter != null && strFilter.Length > 0)
                    {
                        // This is a case-sensitive substring test on the name or on the decimal
                        // ID. For example, filter "12" matches ID 312 as well as a name containing
                        // "12".
                        if (symbol.Name.Contains(strFilter) || symbol.ID.ToString().Contains(strFilter))
                        {
                            OnSymbolSearched(symbolGroup, symbol);
                        }
                    }
                    else
                    {
                        OnSymbolSearched(symbolGroup, symbol);
                    }
                }

                // Child groups are searched after this group's own symbols, so results arrive
                // depth-first with parent symbols first.
                for (int i = 0; i < symbolGroup.ChildGroups.Count; i++)
                {
                    SearchFromGroup(strFilter, symbolGroup.ChildGroups[i]);
                }
            }

            static void OnSymbolSearched(SymbolGroup symbolGroup, Symbol searchedSymbol)
            {
                // With no subscribers, matches are silently dropped.
                if (SymbolSearched != null)
                {
                    SymbolSearched(typeof(SymbolSearcher), new SymbolSearchedEventArgs(symbolGroup, searchedSymbol));
                }
            }
        }
        #endregion
    }
}
