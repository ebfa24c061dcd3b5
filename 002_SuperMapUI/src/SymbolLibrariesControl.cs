using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 多符号库控件: several symbol libraries side by side — their groups in a tree, the symbols
    /// of the selected group in a list, and a search over every library by name. Each library is
    /// known by a key of its own, so symbols of the same ID in two libraries stay apart.
    /// </summary>
    internal class SymbolLibrariesControl : UserControl
    {
        private SymbolLibrariesCollection m_symbolLibraries;
        private SymbolLibrariesImageCollection m_images;
        private Resources m_resources;
        private bool m_isSearching;

        protected ToolStrip m_toolStrip;
        protected SymbolLibrariesTreeView m_treeViewSymbolGroup;
        protected SymbolsListView m_listViewSymbol;
        private SymbolSearchControl m_searchControl;
        private SplitContainer m_splitContainer;

        public event EventHandler DoubleClickSymbol;

        public event EventHandler SelectedIndexChanged;

        public SymbolLibrariesControl()
        {
            m_symbolLibraries = new SymbolLibrariesCollection();
            m_images = new SymbolLibrariesImageCollection();
            InitializeComponent();
            m_listViewSymbol.IsUseFindFunction = true;
            // The tree's AfterSelect is not wired here. Until RegisterTreeViewAfterSelect is
            // called, picking a group does not refill the list.
            m_listViewSymbol.SelectedIndexChanged += new EventHandler(m_listViewSymbol_SelectedIndexChanged);
            m_listViewSymbol.DoubleClick += new EventHandler(m_listViewSymbol_DoubleClick);
            m_searchControl.SearchingStart += new EventHandler(m_searchControl_SearchingStart);
            m_searchControl.SearchingStop += new EventHandler(m_searchControl_SearchingStop);
        }

        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        /// <summary>
        /// The libraries shown, each under its root group in the tree.
        /// </summary>
        public List<SymbolLibrary> SymbolLibraries
        {
            get
            {
                return m_symbolLibraries.SymbolLibraries;
            }
            set
            {
                // Cached images belong to the libraries being replaced, so they are dropped before
                // the new list is taken.
                m_images.Clear();
                // A null list is taken as an empty one, so the loop below and the getter have a
                // list to work with.
                m_symbolLibraries.SymbolLibraries = value ?? new List<SymbolLibrary>();
                m_treeViewSymbolGroup.ClearSymbolLibrary();
                foreach (SymbolLibrary library in m_symbolLibraries.SymbolLibraries)
                {
                    m_treeViewSymbolGroup.AddSymbolLibrary(library);
                }
            }
        }

        public bool MultiSelect
        {
            get
            {
                return m_listViewSymbol.MultiSelect;
            }
            set
            {
                m_listViewSymbol.MultiSelect = value;
            }
        }

        /// <summary>
        /// The symbols selected in the list, looked up in their own libraries.
        /// </summary>
        public List<Symbol> SelectedSymbols
        {
            get
            {
                List<Symbol> symbols = new List<Symbol>();
                foreach (SymbolInfo info in m_listViewSymbol.SelectedSymbolInfos)
                {
                    // A key with no library gives null, and such a symbol is left out rather than
                    // added as null.
                    SymbolLibrary library = m_symbolLibraries[info.LibraryKey];
                    Symbol symbol = library == null ? null : library.FindSymbol(info.ID);
                    if (symbol != null)
                    {
                        symbols.Add(symbol);
                    }
                }
                return symbols;
            }
        }

        internal FindControl FindControl
        {
            get
            {
                return m_listViewSymbol.FindControl;
            }
        }

        internal SymbolSearchControl SearchControl
        {
            get
            {
                return m_searchControl;
            }
        }

        public ListView ListView
        {
            get
            {
                return m_listViewSymbol;
            }
        }

        public TreeView TreeView
        {
            get
            {
                return m_treeViewSymbolGroup;
            }
        }

        public ToolStrip ToolStrip
        {
            get
            {
                return m_toolStrip;
            }
        }

        /// <summary>
        /// The symbol to show selected: its group is opened when the list is filled.
        /// </summary>
        public void SetSelectedSymbol(SymbolLibrary symbolLibrary, int id)
        {
            SymbolInfo info = new SymbolInfo();
            info.ID = id;
            // The library is turned into its key, the same key that FillListView gives its items.
            info.LibraryKey = m_symbolLibraries[symbolLibrary];
            // The selection is set before the group node is selected, so a refill raised by that
            // selection already carries it.
            m_listViewSymbol.SelectedSymbolInfos = new List<SymbolInfo>(new SymbolInfo[] { info });
            SymbolGroup group = symbolLibrary == null ? null : symbolLibrary.FindGroup(id);
            TreeNode node = group == null ? null : FindGroupNode(m_treeViewSymbolGroup.Nodes, group);
            if (node != null)
            {
                m_treeViewSymbolGroup.SelectedNode = node;
            }
        }

        /// <summary>
        /// Shows the symbols of the selected group, or of the first library when none is selected.
        /// </summary>
        public void FillListView()
        {
            // With no group selected, the first library's root group is taken.
            if (m_treeViewSymbolGroup.SelectedNode == null && m_treeViewSymbolGroup.Nodes.Count > 0)
            {
                m_treeViewSymbolGroup.SelectedNode = m_treeViewSymbolGroup.Nodes[0];
            }
            SymbolGroupTreeNode node = m_treeViewSymbolGroup.SelectedNode as SymbolGroupTreeNode;
            List<SymbolInfo> infos = new List<SymbolInfo>();
            if (node != null && node.SymbolGroup != null)
            {
                string path = node.FullPath;
                SymbolGroup group = node.SymbolGroup;
                for (int i = 0; i < group.Count; i++)
                {
                    Symbol symbol = group[i];
                    if (symbol != null)
                    {
                        infos.Add(GetSymbolInfo(symbol, node.SymbolLibrary, path));
                    }
                }
            }
            m_listViewSymbol.Refresh(infos);
        }

        /// <summary>
        /// From now on, selecting a group shows its symbols.
        /// </summary>
        public void RegisterTreeViewAfterSelect()
        {
            // Removing before adding keeps a single handler, however often this is called.
            m_treeViewSymbolGroup.AfterSelect -= new TreeViewEventHandler(m_treeViewSymbolGroup_AfterSelect);
            m_treeViewSymbolGroup.AfterSelect += new TreeViewEventHandler(m_treeViewSymbolGroup_AfterSelect);
        }

        private SymbolInfo GetSymbolInfo(Symbol symbol, SymbolLibrary library, string path)
        {
            SymbolInfo info = new SymbolInfo();
            info.ID = symbol.ID;
            info.Name = symbol.Name;
            info.Path = path;
            info.LibraryKey = m_symbolLibraries[library];
            // One image at the large size serves all three views.
            info.ImageLarge = m_images.GetSymbolImage(symbol, info.LibraryKey, new Size(SymbolsListView.LARGE_IMAGE_SIZE, SymbolsListView.LARGE_IMAGE_SIZE));
            info.ImageList = info.ImageLarge;
            info.ImageDetails = info.ImageLarge;
            return info;
        }

        /// <summary>
        /// Depth-first and parent before children. The first node whose group equals the one given
        /// wins.
        /// </summary>
        private static TreeNode FindGroupNode(TreeNodeCollection nodes, SymbolGroup group)
        {
            foreach (TreeNode node in nodes)
            {
                SymbolGroupTreeNode groupNode = node as SymbolGroupTreeNode;
                if (groupNode != null && groupNode.SymbolGroup != null && groupNode.SymbolGroup.Equals(group))
                {
                    return node;
                }
                TreeNode found = FindGroupNode(node.Nodes, group);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void m_treeViewSymbolGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // While a search runs, moving the tree's selection must not replace the search
            // results.
            if (!m_isSearching)
            {
                FillListView();
            }
        }

        private void m_listViewSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        private void m_listViewSymbol_DoubleClick(object sender, EventArgs e)
        {
            if (DoubleClickSymbol != null && m_listViewSymbol.SelectedIndices.Count > 0)
            {
                DoubleClickSymbol(this, e);
            }
        }

        /// <summary>
        /// Lists every symbol of every library whose name holds the search text, case aside.
        /// </summary>
        private void m_searchControl_SearchingStart(object sender, EventArgs e)
        {
            m_isSearching = true;
            try
            {
                // An untrimmed filter of only spaces becomes empty here, and an empty filter lists
                // every symbol.
                string filter = m_searchControl.Filter.Trim();
                List<SymbolInfo> infos = new List<SymbolInfo>();
                // Each root node is one library, so this walks all of them.
                foreach (TreeNode node in m_treeViewSymbolGroup.Nodes)
                {
                    SearchGroup(node as SymbolGroupTreeNode, filter, infos);
                }
                m_listViewSymbol.Refresh(infos);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // Reached after the catch as well, so a search that throws still ends.
            m_searchControl.OnSearchingStop();
        }

        private void SearchGroup(SymbolGroupTreeNode node, string filter, List<SymbolInfo> infos)
        {
            if (node == null || node.SymbolGroup == null)
            {
                return;
            }
            for (int i = 0; i < node.SymbolGroup.Count; i++)
            {
                Symbol symbol = node.SymbolGroup[i];
                // The match is by part of the name, case aside; for example, "ar" matches "Arrow".
                // A symbol with no name matches only the empty filter.
                if (symbol != null && (filter.Length == 0 || (symbol.Name != null && symbol.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)))
                {
                    // Each result keeps the path of the group it was found in.
                    infos.Add(GetSymbolInfo(symbol, node.SymbolLibrary, node.FullPath));
                }
            }
            // A group's own symbols come before those of its subgroups.
            foreach (TreeNode child in node.Nodes)
            {
                SearchGroup(child as SymbolGroupTreeNode, filter, infos);
            }
        }

        private void m_searchControl_SearchingStop(object sender, EventArgs e)
        {
            m_isSearching = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_images.Clear();
                m_symbolLibraries.Clear();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_toolStrip = new ToolStrip();
            this.m_splitContainer = new SplitContainer();
            this.m_treeViewSymbolGroup = new SymbolLibrariesTreeView();
            this.m_listViewSymbol = new SymbolsListView();
            this.m_searchControl = new SymbolSearchControl();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.m_toolStrip.Name = "m_toolStrip";
            // 
            // m_treeViewSymbolGroup
            // 
            this.m_treeViewSymbolGroup.Dock = DockStyle.Fill;
            this.m_treeViewSymbolGroup.HideSelection = false;
            this.m_treeViewSymbolGroup.Name = "m_treeViewSymbolGroup";
            // 
            // m_searchControl
            // 
            this.m_searchControl.Dock = DockStyle.Bottom;
            this.m_searchControl.Name = "m_searchControl";
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Dock = DockStyle.Fill;
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Dock = DockStyle.Fill;
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Panel1.Controls.Add(this.m_treeViewSymbolGroup);
            this.m_splitContainer.Panel1.Controls.Add(this.m_searchControl);
            this.m_splitContainer.Panel2.Controls.Add(this.m_listViewSymbol);
            this.m_splitContainer.SplitterDistance = 180;
            // 
            // SymbolLibrariesControl
            // 
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.m_toolStrip);
            this.Name = "SymbolLibrariesControl";
            this.Size = new Size(600, 400);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
