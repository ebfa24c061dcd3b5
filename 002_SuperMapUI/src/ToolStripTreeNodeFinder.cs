/*
 * Adds a find bar to a tree view. Text typed in the box is searched 500 ms after the last change.
 * Every matching node is collected depth first together with its original back color, the current
 * match is shown in yellow, and a gray label inside the box shows its position and the total. The
 * up and down buttons, and Enter, step through the matches with wrap-around, restoring the
 * previous node's color first. The search resets when TreeView is assigned and whenever a
 * multi-selectable or workspace tree reports that its nodes were refreshed.
 */
using System.Windows.Forms;
using SuperMap.Mapping;
using System.Collections.Generic;
using System;
using System.Drawing;
namespace SuperMap.UI
{
    internal class ToolStripTreeNodeFinder : ToolStrip
    {
        private TreeView m_tree;
        private Timer m_timer;
        /// <summary>
        /// Matches in the order SearchChildNodes found them, parents before children; it is empty
        /// when there is no active search.
        /// </summary>
        private List<TreeNode> m_searchedList;
        /// <summary>
        /// Index in m_searchedList of the highlighted match. A reset sets it to 0, and GetNextNode
        /// and GetPrevNode move it with wrap-around.
        /// </summary>
        private int m_displayIndex;
        /// <summary>
        /// Original back color of each match, recorded before highlighting. ResumeNodeColor reads
        /// it, so every node passed there must have an entry.
        /// </summary>
        private Dictionary<TreeNode, Color> m_nodeDefaultColorDic;
        /// <summary>
        /// Gray label added inside the box's own TextBox control, so it draws over the right end of
        /// the typed text.
        /// </summary>
        private Label m_countLabel;

        private bool m_isLayersTree = false;

        private ToolStripTextBox m_toolStripTextBox;
        private ToolStripButton toolStripButtonFindDown;
        private ToolStripButton toolStripButtonFindUp;
        private ToolStripDropDownButton toolStripDropDownButtonOption;
        private ToolStripMenuItem toolStripMenuItemWholeWords;
        private ToolStripMenuItem toolStripMenuItemCase;
        private ToolStripMenuItem toolStripMenuItemSearchLayerName;

        public TreeView TreeView
        {
            get { return m_tree; }
            set
            {
                // Detaches from the old tree before the field is replaced; otherwise refreshes of
                // the old tree would keep resetting this finder. The layer-name option is then
                // shown or hidden to suit the new tree.
                UnRegisterEvent();
                m_isLayersTree = false;
                m_tree = value;
                RegisterEvent();
                AddSearchLayerNameDropDownItem();
                ResetSearch();
            }
        }

        private void RegisterEvent()
        {
            // m_isLayersTree becomes true only for a tree that is both a MultiSelectableTree and a
            // LayersTree. A WorkspaceTree only gets the refresh subscription.
            if (m_tree != null && (m_tree as MultiSelectableTree)!=null)
            {
                m_isLayersTree = (m_tree as LayersTree) != null;
                (m_tree as MultiSelectableTree).NodesRefreshed += new EventHandler(ToolStripTreeNodeFinder_NodesRefreshed);
            }
            else if(m_tree != null && (m_tree as WorkspaceTree)!=null)
            {
                (m_tree as WorkspaceTree).NodesRefreshed += new EventHandler(ToolStripTreeNodeFinder_NodesRefreshed);
            }
        }
        private void UnRegisterEvent()
        {
            if (m_tree != null && (m_tree as MultiSelectableTree) != null )
            {
                (m_tree as MultiSelectableTree).NodesRefreshed -= new EventHandler(ToolStripTreeNodeFinder_NodesRefreshed);
            }
            else if (m_tree != null && (m_tree as WorkspaceTree) != null)
            {
                (m_tree as WorkspaceTree).NodesRefreshed -= new EventHandler(ToolStripTreeNodeFinder_NodesRefreshed);
            }
        }

        /// <summary>
        /// The layer-name option appears in the options drop-down only for layers trees;
        /// InitializeComponent does not add it.
        /// </summary>
        private void AddSearchLayerNameDropDownItem()
        {
            if (m_isLayersTree)
            {
                toolStripDropDownButtonOption.DropDownItems.Add(toolStripMenuItemSearchLayerName);
            }
            else
            {
                toolStripDropDownButtonOption.DropDownItems.Remove(toolStripMenuItemSearchLayerName);
            }
        }

        private void ToolStripTreeNodeFinder_NodesRefreshed(object sender, EventArgs e)
        {
            ResetSearch();
        }

        public ToolStripTreeNodeFinder()
        {
            this.InitializeComponent();
            m_searchedList = new List<TreeNode>();
            m_nodeDefaultColorDic = new Dictionary<TreeNode, Color>();
            m_timer = new Timer();
            // Debounce delay: TextChanged restarts this timer, so a search runs once typing pauses
            // for 500 ms rather than on every keystroke.
            m_timer.Interval = 500;
            m_timer.Tick += new EventHandler(m_timer_Tick);
            m_countLabel = new Label();
            m_countLabel.Font = m_toolStripTextBox.Font;
            m_countLabel.ForeColor = Color.Gray;
            m_countLabel.BackColor = this.m_toolStripTextBox.BackColor;
            m_toolStripTextBox.TextBox.Controls.Add(m_countLabel);
            m_countLabel.Cursor = Cursors.Arrow;
            m_toolStripTextBox.TextChanged += new EventHandler(m_toolStripTextBox_TextChanged);
            m_toolStripTextBox.KeyDown += new KeyEventHandler(m_toolStripTextBox_KeyDown);
            m_toolStripTextBox.Paint += new PaintEventHandler(m_toolStripTextBox_Paint);
            toolStripButtonFindUp.Click += new EventHandler(toolStripButtonFindUp_Click);
            toolStripButtonFindDown.Click += new EventHandler(toolStripButtonFindDown_Click);
        }

        /// <summary>
        /// 清空旧的搜索信息，使节点的颜色恢复，
        /// 清空搜索结果的显示文本
        /// </summary>
        public void ResetSearch()
        {
            ClearLastSearch();
            // When the text was not already empty, this raises TextChanged. That schedules one
            // more search of the empty text, which sets the box background back to white.
            m_toolStripTextBox.Text = string.Empty;
        }

        /// <summary>
        /// 清空上次搜索的搜索结果，存储结构和颜色风格等信息
        /// </summary>
        public void ClearLastSearch()
        {
            // Colors are restored before the dictionary is cleared, because ResumeNodeColor looks
            // each node up in it.
            if (m_searchedList.Count > 0)
            {
                foreach (TreeNode item in m_searchedList)
                {
                    ResumeNodeColor(item);
                }
            }
            m_searchedList.Clear();
            m_nodeDefaultColorDic.Clear();
            m_displayIndex = 0;
            m_countLabel.Visible = false;
            // The tree's selection is cleared as well, for the two tree kinds that expose
            // SelectedNodes.
            if (m_tree is MultiSelectableTree)
            {
                ((MultiSelectableTree)m_tree).SelectedNodes = null;
            }
            else if (m_tree is WorkspaceTree)
            {
                ((WorkspaceTree)m_tree).SelectedNodes = null;
            }

            if (m_tree != null)
            {
                m_tree.Invalidate();
            }
        }

        private void m_toolStripTextBox_Paint(object sender, PaintEventArgs e)
        {
            if (m_searchedList.Count > 0)
            {
                m_countLabel.Visible = true;
                // The format string receives the 1-based position and the total; with 5 matches
                // and m_displayIndex 1 it gets 2 and 5. The label is right-aligned by subtracting
                // its preferred width from the box width, 2 pixels from the top.
                m_countLabel.Text = string.Format(Properties.StringResources.String_NodeFinder_ShowText, m_displayIndex + 1, m_searchedList.Count);
                m_countLabel.Location = new Point(m_toolStripTextBox.Width - m_countLabel.PreferredWidth, 2);
            }
            else
            {
                m_countLabel.Visible = false;
            }
        }

        private void m_toolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            // Stopping and then starting restarts the full 500 ms countdown on each change.
            m_timer.Stop();
            m_timer.Start();
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// 以toolstrip.textbox的内容为匹配串检索搜索树
        /// </summary>
        private void Search()
        {
            if (m_tree != null)
            {
                // Clearing first restores the colors of the previous matches and sets
                // m_displayIndex to 0, so the first match found is the one highlighted.
                ClearLastSearch();
                if (!string.IsNullOrEmpty(m_toolStripTextBox.Text))
                {
                    SearchChildNodes(m_tree.Nodes, m_toolStripTextBox.Text, m_searchedList);
                    if (m_searchedList.Count > 0)
                    {
                        m_toolStripTextBox.BackColor = Color.White;
                        TreeNode node = m_searchedList[m_displayIndex];
                        MarkNodeColor(node);
                    }
                    else
                    {
                        // A light red background means nothing matched; an empty box sets white
                        // without searching.
                        m_toolStripTextBox.BackColor = Color.FromArgb(255, 180, 180);
                    }
                }
                else
                {
                    m_toolStripTextBox.BackColor = Color.White;
                }
                m_toolStripTextBox.Invalidate();
                // Stopping the timer here makes each pause in typing produce a single search.
                m_timer.Stop();
            }
        }

        /// <summary>
        /// Visits nodes depth first, parent before children, and recurses into every node whether
        /// or not it matched. In a layers tree with the layer-name option checked, a layer node is
        /// compared by its layer's Name instead of its text. Each node is visited once, so the
        /// dictionary never receives a duplicate key. A match's parent is expanded so the match can
        /// be seen.
        /// </summary>
        private void SearchChildNodes(TreeNodeCollection collection, string filter, List<TreeNode> searchedList)
        {
            string nodeName = string.Empty;
            Layer layer;
            foreach (TreeNode node in collection)
            {
                if (m_isLayersTree && toolStripMenuItemSearchLayerName.Checked && node is LayersTreeNodeLayer)
                {
                    layer = ((LayersTreeNodeLayer)node).Layer;
                    nodeName = layer.Name;
                }
                else
                {
                    nodeName = node.Text;
                }
                if (MatchFilter(nodeName, filter, toolStripMenuItemWholeWords.Checked, toolStripMenuItemCase.Checked))
                {
                    searchedList.Add(node);
                    m_nodeDefaultColorDic.Add(node, node.BackColor);
                    if (node.Parent != null)
                    {
                        node.Parent.Expand();
                    }
                }
                SearchChildNodes(node.Nodes, filter, searchedList);
            }
        }

        /// <summary>
        /// Without matchCase, both strings are lowercased first. Whole words means the entire text
        /// must equal the filter. For example, text "Roads" and filter "road" match through
        /// Contains when whole words is off, and fail when it is on.
        /// </summary>
        private static bool MatchFilter(string text, string filter, bool matchWholeWords, bool matchCase)
        {
            if (!matchCase)
            {
                text = text.ToLower();
                filter = filter.ToLower();
            }
            if (matchWholeWords)
            {
                return text.Equals(filter, StringComparison.CurrentCulture);
            }
            else
            {
                return text.Contains(filter);
            }
        }

        private void toolStripButtonFindDown_Click(object sender, EventArgs e)
        {
            // The count check is needed because MoveMarkerToNextNode indexes m_searchedList
            // directly.
            if (m_searchedList.Count > 0)
            {
                MoveMarkerToNextNode(new GetNextNodeEnventHandler(GetNextNode));
            }
        }

        private void toolStripButtonFindUp_Click(object sender, EventArgs e)
        {
            if (m_searchedList.Count > 0)
            {

                MoveMarkerToNextNode(new GetNextNodeEnventHandler(GetPrevNode));
            }
        }

        /// <summary>
        /// Advances one place and wraps from the last match to the first; with 3 matches, index 2
        /// goes to 0.
        /// </summary>
        private TreeNode GetNextNode()
        {
            TreeNode result = null;
            if (m_displayIndex < m_searchedList.Count - 1)
            {
                result = m_searchedList[++m_displayIndex];
            }
            else if (m_displayIndex == m_searchedList.Count - 1)
            {
                m_displayIndex = 0;
                result = m_searchedList[m_displayIndex];
            }
            return result;
        }

        /// <summary>
        /// Steps back one place and wraps from the first match to the last; with 3 matches, index 0
        /// goes to 2.
        /// </summary>
        private TreeNode GetPrevNode()
        {
            TreeNode result = null;
            if (m_displayIndex > 0)
            {
                result = m_searchedList[--m_displayIndex];
            }
            else if (m_displayIndex == 0)
            {
                m_displayIndex = m_searchedList.Count - 1;
                result = m_searchedList[m_displayIndex];
            }
            return result;
        }

        /// <summary>
        /// 移动标记到下一个节点
        /// </summary>
        private void MoveMarkerToNextNode(GetNextNodeEnventHandler getNextNodeCallBack)
        {
            // The current node is un-highlighted before the callback moves m_displayIndex.
            // Afterwards the box is repainted so the label shows the new position.
            TreeNode currentDisPlayNode = m_searchedList[m_displayIndex];
            ResumeNodeColor(currentDisPlayNode);
            currentDisPlayNode = getNextNodeCallBack();
            MarkNodeColor(currentDisPlayNode);
            m_toolStripTextBox.Invalidate();
        }

        private void m_toolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like the Find Down button.
            if (e.KeyData == Keys.Enter)
            {
                toolStripButtonFindDown_Click(null, null);
            }
        }

        private void MarkNodeColor(TreeNode node)
        {
            // EnsureVisible expands ancestors and scrolls so the highlighted node is on screen.
            node.EnsureVisible();
            node.BackColor = Color.Yellow;
        }

        private void ResumeNodeColor(TreeNode node)
        {
            // Every caller passes a node taken from m_searchedList, and SearchChildNodes recorded
            // a color for each of those.
            node.BackColor = m_nodeDefaultColorDic[node];
        }

        /// <summary>
        /// Toggling an option re-runs the search at once instead of waiting for the timer.
        /// </summary>
        private void ReSearchCallBack(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Builds the bar from the options drop-down, the text box, and the down and up buttons.
        /// The whole-text and case options are checkable and re-run the search when clicked; the
        /// layer-name item is created here but added to the drop-down later.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonFindDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFindUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonOption = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemWholeWords = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSearchLayerName = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // m_toolStripTextBox
            // 
            this.m_toolStripTextBox.Name = "m_toolStripTextBox";
            this.m_toolStripTextBox.Size = new System.Drawing.Size(130, 25);
            // 
            // toolStripButtonFindDown
            // 
            this.toolStripButtonFindDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFindDown.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MoveDown;
            this.toolStripButtonFindDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFindDown.Name = "toolStripButtonFindDown";
            this.toolStripButtonFindDown.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFindDown.Text = Properties.StringResources.String_NodeFinder_FindDown;
            // 
            // toolStripButtonFindUp
            // 
            this.toolStripButtonFindUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFindUp.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MoveUp;
            this.toolStripButtonFindUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFindUp.Name = "toolStripButtonFindUp";
            this.toolStripButtonFindUp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFindUp.Text = Properties.StringResources.String_NodeFinder_FindUp;
            // 
            // toolStripDropDownButtonOption
            // 
            this.toolStripDropDownButtonOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemWholeWords,
            this.toolStripMenuItemCase});
            this.toolStripDropDownButtonOption.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Search;
            this.toolStripDropDownButtonOption.Name = "toolStripDropDownButtonOption";
            this.toolStripDropDownButtonOption.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButtonOption.Text = Properties.StringResources.String_NodeFinder_FindOption;
            // 
            // toolStripMenuItemWholeWords
            // 
            this.toolStripMenuItemWholeWords.CheckOnClick = true;
            this.toolStripMenuItemWholeWords.Name = "toolStripMenuItemWholeWords";
            this.toolStripMenuItemWholeWords.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemWholeWords.Text = Properties.StringResources.String_NodeFinder_MatchWholeWords;
            this.toolStripMenuItemWholeWords.Click += new System.EventHandler(ReSearchCallBack);
            // 
            // toolStripMenuItemCase
            // 
            this.toolStripMenuItemCase.CheckOnClick = true;
            this.toolStripMenuItemCase.Name = "toolStripMenuItemCase";
            this.toolStripMenuItemCase.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemCase.Text = Properties.StringResources.String_NodeFinder_MatchCase;
            this.toolStripMenuItemCase.Click += new System.EventHandler(ReSearchCallBack);
            // 
            // toolStripMenuItemSearchLayerName
            // 
            this.toolStripMenuItemSearchLayerName.CheckOnClick = true;
            this.toolStripMenuItemSearchLayerName.Name = "toolStripMenuItemSearchLayerName";
            this.toolStripMenuItemSearchLayerName.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemSearchLayerName.Text = Properties.StringResources.String_NodeFinder_MatchLayerName;
            this.toolStripMenuItemSearchLayerName.Click += new System.EventHandler(ReSearchCallBack);
            // 
            // ToolStripTreeNodeFinder
            // 
            this.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonOption,
            this.m_toolStripTextBox,
            this.toolStripButtonFindDown,
            this.toolStripButtonFindUp});
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Lets MoveMarkerToNextNode take either GetNextNode or GetPrevNode as the step to apply.
        /// </summary>
        private delegate TreeNode GetNextNodeEnventHandler();
    }
}
