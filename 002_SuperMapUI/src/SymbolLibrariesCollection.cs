/*
 * Keeps an ordered list of symbol libraries, each paired with a string key taken from a running
 * counter, and looks them up by position, by library or by key. Libraries enter only through the
 * SymbolLibraries setter, which clears the list and re-adds every item. The counter is not reset
 * by Clear, so keys are not reused after a refill.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    internal class SymbolLibrariesCollection
    {
        /// <summary>
        /// Supplies the next key. Because Clear does not reset it, refilling twice with two
        /// libraries yields keys "0","1" and then "2","3".
        /// </summary>
        private int m_key;
        private List<SymbolLibraryInfo> m_symbolLibraryInfos;

        public SymbolLibrariesCollection()
        {
            m_symbolLibraryInfos = new List<SymbolLibraryInfo>();
            m_key = 0;
        }

        /// <summary>
        /// Returns null rather than throwing when index is negative or not below Count.
        /// </summary>
        public SymbolLibrary this[int index]
        {
            get
            {
                SymbolLibrary symbolLibrary = null;
                if ((index >= 0) && (index < m_symbolLibraryInfos.Count))
                {
                    symbolLibrary = m_symbolLibraryInfos[index].SymbolLibrary;
                }
                return symbolLibrary;
            }
        }

        /// <summary>
        /// Gives string.Empty when the library is not held. If the library was added more than
        /// once, this returns the key of the last occurrence, because IndexOf scans to the end.
        /// </summary>
        public string this[SymbolLibrary library]
        {
            get
            {
                string key = string.Empty;
                int index = IndexOf(library);
                if (index > -1)
                {
                    key = m_symbolLibraryInfos[index].Key;
                }
                return key;
            }
        }

        /// <summary>
        /// Returns null for an unknown key, including any key issued before the last Clear.
        /// </summary>
        public SymbolLibrary this[string key]
        {
            get
            {
                SymbolLibrary library = null;
                int index = IndexOf(key);
                if (index > -1)
                {
                    library = m_symbolLibraryInfos[index].SymbolLibrary;
                }
                return library;
            }
        }

        public List<SymbolLibrary> SymbolLibraries
        {
            // Builds a new list on every read, so adding to or removing from the result leaves the
            // collection unchanged.
            get
            {
                List<SymbolLibrary> lstLibs = new List<SymbolLibrary>();
                foreach (SymbolLibraryInfo info in m_symbolLibraryInfos)
                {
                    lstLibs.Add(info.SymbolLibrary);
                }
                return lstLibs;
            }
            // This is the only way to add libraries: it empties the collection, then adds each
            // item in order with fresh keys. A null value throws in foreach after the list has
            // already been emptied.
            set 
            {
                Clear();
                foreach (SymbolLibrary item in value)
                {
                    Add(item);
                }
            }
        }

        private void Add(SymbolLibrary library)
        {
            SymbolLibraryInfo info = new SymbolLibraryInfo();
            info.SymbolLibrary = library;
            info.Key = (m_key++).ToString();
            m_symbolLibraryInfos.Add(info);
        }

        public void Clear()
        {
            // Each entry's library reference is set to null before the list is emptied, so any
            // SymbolLibraryInfo obtained earlier through GetEnumerator no longer points at its
            // library.
            foreach (SymbolLibraryInfo info in m_symbolLibraryInfos)
            {
                info.SymbolLibrary = null;
            }
            m_symbolLibraryInfos.Clear();
        }

        /// <summary>
        /// Compares with == and keeps scanning after a match, so the last matching position wins;
        /// -1 means not found.
        /// </summary>
        public int IndexOf(SymbolLibrary library)
        {
            int index = -1;
            for (int i = 0; i < m_symbolLibraryInfos.Count; i++)
            {
                if (m_symbolLibraryInfos[i].SymbolLibrary == library)
                {
                    index = i;
                }
            }
            return index;
        }

        public int IndexOf(string key)
        {
            int index = -1;
            for (int i = 0; i < m_symbolLibraryInfos.Count; i++)
            {
                if (m_symbolLibraryInfos[i].Key == key)
                {
                    index = i;
                }
            }
            return index;
        }

        public int Count
        {
            get { return m_symbolLibraryInfos.Count; }
        }

        /// <summary>
        /// Enumerates SymbolLibraryInfo entries, not SymbolLibrary objects, so foreach loops over
        /// this collection must use the entry type.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_symbolLibraryInfos.GetEnumerator();
        }

        internal class SymbolLibraryInfo
        {
            private SymbolLibrary m_symbolLibrary;
            private string m_key;

            public SymbolLibraryInfo()
            {
                m_symbolLibrary = null;
                m_key = string.Empty;
            }

            public SymbolLibrary SymbolLibrary
            {
                get { return m_symbolLibrary; }
                set { m_symbolLibrary = value; }
            }

            public string Key
            {
                get { return m_key; }
                set { m_key = value; }
            }
        }
    }
}
