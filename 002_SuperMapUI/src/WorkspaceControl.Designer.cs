using System;
using System.Drawing;
using System.Windows.Forms;
namespace SuperMap.UI
{
    public partial class WorkspaceControl
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_workspaceTree.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_workspaceToolBar = new System.Windows.Forms.ToolStrip();
            this.m_treeNodeFinderBar = new ToolStripTreeNodeFinder();
            this.m_toolStripButtonNodeFinderVisible = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonNodesViseble = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemDatasourceNodeVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMapNodeVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemScenesNodeVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLayoutsNodeVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemResourcesNodeVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripSplitButtonSortName = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuItemAlphabetical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSplitButtonSortCreateTime = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuItemSortCreateTimeOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemSortCreateTimeReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripButtonCategorized = new System.Windows.Forms.ToolStripButton();
            this.m_workspaceToolBar.SuspendLayout();
            this.SuspendLayout();
            System.Windows.Forms.ImageList.ImageCollection WorkspaceTreeImages = m_workspaceTree.ImageList.Images;
           
            //
            // m_toolStrip
            //
            this.m_workspaceToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_workspaceToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_workspaceToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonNodeFinderVisible,
            this.toolStripDropDownButtonNodesViseble,
            this.m_toolStripSeparator1,
            this.m_toolStripSplitButtonSortName,
            this.m_toolStripSplitButtonSortCreateTime,
            this.m_toolStripButtonCategorized});
            this.m_workspaceToolBar.Location = new System.Drawing.Point(0, 428);
            this.m_workspaceToolBar.Name = "WorkspaceToolBar";
            this.m_workspaceToolBar.Size = new System.Drawing.Size(323, 25);
            this.m_workspaceToolBar.TabIndex = 0;
            //
            // m_treeNodeFinderBar
            //
            this.m_treeNodeFinderBar.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // m_toolStripButtonDatasourceNodeVisible
            //
            this.m_toolStripButtonNodeFinderVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonNodeFinderVisible.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripButtonNodeFinderVisible.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Search;
            this.m_toolStripButtonNodeFinderVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonNodeFinderVisible.Name = "m_toolStripButtonDatasourceNodeVisible";
            this.m_toolStripButtonNodeFinderVisible.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonNodeFinderVisible.Text = global::SuperMap.UI.Properties.StringResources.String_Find;
            this.m_toolStripButtonNodeFinderVisible.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Find;
            this.m_toolStripButtonNodeFinderVisible.Click += new System.EventHandler(this.m_toolStripButtonNodeFinderVisible_Click);
            //
            // toolStripDropDownButtonNodesViseble
            //
            this.toolStripDropDownButtonNodesViseble.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonNodesViseble.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDatasourceNodeVisible,
            this.toolStripMenuItemMapNodeVisible,
            this.toolStripMenuItemLayoutsNodeVisible,
            this.toolStripMenuItemScenesNodeVisible,
            this.toolStripMenuItemResourcesNodeVisible});
            this.toolStripDropDownButtonNodesViseble.Image = global::SuperMap.UI.Properties.ControlsResources.Image_forward;
            this.toolStripDropDownButtonNodesViseble.Name = "toolStripDropDownButtonOption";
            this.toolStripDropDownButtonNodesViseble.Size = new System.Drawing.Size(29, 22);
            //
            // toolStripMenuItemDatasourceNodeVisible
            //
            this.toolStripMenuItemDatasourceNodeVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripMenuItemDatasourceNodeVisible.Image = WorkspaceTreeImages["Image_Datasources_Normal"];
            this.toolStripMenuItemDatasourceNodeVisible.Name = "toolStripMenuItemWholeWords";
            this.toolStripMenuItemDatasourceNodeVisible.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemDatasourceNodeVisible.Text = global::SuperMap.UI.Properties.StringResources.String_WorkspaceTreeDatasourceNodeButton;
            this.toolStripMenuItemDatasourceNodeVisible.Click += new System.EventHandler(this.m_toolStripButtonDatasourceNodeVisible_Click);
            //
            // toolStripMenuItemMapNodeVisible
            //
            this.toolStripMenuItemMapNodeVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripMenuItemMapNodeVisible.Image = WorkspaceTreeImages["Image_Maps_Normal"];
            this.toolStripMenuItemMapNodeVisible.Name = "toolStripMenuItemCase";
            this.toolStripMenuItemMapNodeVisible.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemMapNodeVisible.Text = global::SuperMap.UI.Properties.StringResources.String_WorkspaceTreeMapsNodeButton;
            this.toolStripMenuItemMapNodeVisible.Click += new System.EventHandler(this.m_toolStripButtonMapNodeVisible_Click);
            //
            // m_toolStripMenuItemScenesNodeVisible
            //
            this.toolStripMenuItemScenesNodeVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripMenuItemScenesNodeVisible.Image = WorkspaceTreeImages["Image_Scenes_Normal"];
            this.toolStripMenuItemScenesNodeVisible.Name = "toolStripMenuItemCase";
            this.toolStripMenuItemScenesNodeVisible.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemScenesNodeVisible.Text = global::SuperMap.UI.Properties.StringResources.String_WorkspaceTreeScenesNodeButton;
            this.toolStripMenuItemScenesNodeVisible.Click += new System.EventHandler(this.m_toolStripButtonScenesNodeVisible_Click);
            //
            // m_toolStripMenuItemLayoutsNodeVisible
            //
            this.toolStripMenuItemLayoutsNodeVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripMenuItemLayoutsNodeVisible.Image = WorkspaceTreeImages["Image_Layouts_Normal"];
            this.toolStripMenuItemLayoutsNodeVisible.Name = "toolStripMenuItemCase";
            this.toolStripMenuItemLayoutsNodeVisible.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemLayoutsNodeVisible.Text = global::SuperMap.UI.Properties.StringResources.String_WorkspaceTreeLayoutsNodeButton;
            this.toolStripMenuItemLayoutsNodeVisible.Click += new System.EventHandler(this.m_toolStripButtonLayoutsNodeVisible_Click);
            //
            // toolStripMenuItemResourcesNodeVisible
            //
            this.toolStripMenuItemResourcesNodeVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripMenuItemResourcesNodeVisible.Image = WorkspaceTreeImages["Image_Resources_Normal"];
            this.toolStripMenuItemResourcesNodeVisible.Name = "toolStripMenuItemCase";
            this.toolStripMenuItemResourcesNodeVisible.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemResourcesNodeVisible.Text = global::SuperMap.UI.Properties.StringResources.String_WorkspaceTreeResourcesNodeButton;
            this.toolStripMenuItemResourcesNodeVisible.Click += new System.EventHandler(this.m_toolStripButtonResourcesNodeVisible_Click);
            //
            // m_toolStripSeparator1
            //
            this.m_toolStripSeparator1.Name = "toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripSplitButtonSortName
            // 
            this.m_toolStripSplitButtonSortName.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripSplitButtonSortName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonSortName.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.m_toolStripMenuItemAlphabetical,
                this.m_toolStripMenuItemReverse});
            this.m_toolStripSplitButtonSortName.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripSplitButtonSortName.Image = WorkspaceTreeImages["Image_SortAtoZ"];
            this.m_toolStripSplitButtonSortName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonSortName.Name = "toolStripSplitButtonSortName";
            this.m_toolStripSplitButtonSortName.Size = new System.Drawing.Size(32, 22);
            this.m_toolStripSplitButtonSortName.Text = global::SuperMap.UI.Properties.StringResources.String_SortName;
            this.m_toolStripSplitButtonSortName.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.m_toolStripSplitButtonSortName.ButtonClick += new EventHandler(this.m_toolStripMenuItemAlphabetical_Click);
            // 
            // m_toolStripMenuItemAlphabetical
            // 
            this.m_toolStripMenuItemAlphabetical.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripMenuItemAlphabetical.Image = WorkspaceTreeImages["Image_SortAtoZ"];
            this.m_toolStripMenuItemAlphabetical.Name = "ToolStripMenuItemAlphabetical";
            this.m_toolStripMenuItemAlphabetical.ShowShortcutKeys = false;
            this.m_toolStripMenuItemAlphabetical.Size = new System.Drawing.Size(125, 22);
            this.m_toolStripMenuItemAlphabetical.Text = global::SuperMap.UI.Properties.StringResources.String_SortName_AtoZ;
            this.m_toolStripMenuItemAlphabetical.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_toolStripMenuItemAlphabetical.TextImageRelation = TextImageRelation.ImageAboveText;
            this.m_toolStripMenuItemAlphabetical.Click += new System.EventHandler(this.m_toolStripMenuItemAlphabetical_Click);
            // 
            // m_toolStripMenuItemReverse
            // 
            this.m_toolStripMenuItemReverse.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripMenuItemReverse.Image = WorkspaceTreeImages["Image_SortZtoA"];
            this.m_toolStripMenuItemReverse.Name = "ToolStripMenuItemReverse";
            this.m_toolStripMenuItemReverse.ShowShortcutKeys = false;
            this.m_toolStripMenuItemReverse.Size = new System.Drawing.Size(125, 22);
            this.m_toolStripMenuItemReverse.Text = global::SuperMap.UI.Properties.StringResources.String_SortName_ZtoA;
            this.m_toolStripMenuItemReverse.TextImageRelation = TextImageRelation.ImageAboveText;
            this.m_toolStripMenuItemReverse.Click += new System.EventHandler(this.m_toolStripMenuItemReverse_Click);
            // 
            // m_toolStripSplitButtonSortCreateTime
            // 
            this.m_toolStripSplitButtonSortCreateTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonSortCreateTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.m_toolStripMenuItemSortCreateTimeOrder,
                this.m_toolStripMenuItemSortCreateTimeReverse});
            this.m_toolStripSplitButtonSortCreateTime.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripSplitButtonSortCreateTime.Image = WorkspaceTreeImages["Image_SortCreateTime_Order"];
            this.m_toolStripSplitButtonSortCreateTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonSortCreateTime.Name = "toolStripSplitButtonSortCreateTime";
            this.m_toolStripSplitButtonSortCreateTime.Size = new System.Drawing.Size(32, 22);
            this.m_toolStripSplitButtonSortCreateTime.Text = global::SuperMap.UI.Properties.StringResources.String_SortCreateTime;
            this.m_toolStripSplitButtonSortCreateTime.ButtonClick += new System.EventHandler(this.m_toolStripMenuItemSortCreateTimeOrder_Click);
            // 
            // m_toolStripMenuItemSortCreateTimeOrder
            // 
            this.m_toolStripMenuItemSortCreateTimeOrder.Name = "ToolStripMenuItemSortCreateTimeOrder";
            this.m_toolStripMenuItemSortCreateTimeOrder.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripMenuItemSortCreateTimeOrder.Image = WorkspaceTreeImages["Image_SortCreateTime_Order"];
            this.m_toolStripMenuItemSortCreateTimeOrder.ShowShortcutKeys = false;
            this.m_toolStripMenuItemSortCreateTimeOrder.Size = new System.Drawing.Size(94, 22);
            this.m_toolStripMenuItemSortCreateTimeOrder.Text = global::SuperMap.UI.Properties.StringResources.String_SortCreateTime_Order;
            this.m_toolStripMenuItemSortCreateTimeOrder.Click += new System.EventHandler(this.m_toolStripMenuItemSortCreateTimeOrder_Click);
            // 
            // m_toolStripMenuItemSortCreateTimeReverse
            // 
            this.m_toolStripMenuItemSortCreateTimeReverse.Name = "ToolStripMenuItemSortCreateTimeReverse";
            this.m_toolStripMenuItemSortCreateTimeReverse.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripMenuItemSortCreateTimeReverse.Image = WorkspaceTreeImages["Image_SortCreateTime_Reverse"];
            this.m_toolStripMenuItemSortCreateTimeReverse.ShowShortcutKeys = false;
            this.m_toolStripMenuItemSortCreateTimeReverse.Size = new System.Drawing.Size(94, 22);
            this.m_toolStripMenuItemSortCreateTimeReverse.Text = global::SuperMap.UI.Properties.StringResources.String_SortCreateTime_Reverse;
            this.m_toolStripMenuItemSortCreateTimeReverse.Click += new System.EventHandler(this.m_toolStripMenuItemSortCreateTimeReverse_Click);
            // 
            // m_toolStripButtonCategorized
            // 
            this.m_toolStripButtonCategorized.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCategorized.BackgroundImageLayout = ImageLayout.Zoom;
            this.m_toolStripButtonCategorized.Image = WorkspaceTreeImages["Image_Categorized"];
            this.m_toolStripButtonCategorized.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCategorized.Name = "toolStripButtonCategorized";
            this.m_toolStripButtonCategorized.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonCategorized.Text = global::SuperMap.UI.Properties.StringResources.String_Categorized;
            this.m_toolStripButtonCategorized.Click += new System.EventHandler(this.m_toolStripButtonCategorized_Click);
            // 
            // WorkspaceControl
            // 
            this.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            this.Controls.Add(this.m_treeNodeFinderBar);
            this.Controls.Add(this.m_workspaceToolBar);
            this.Name = "WorkspaceControl";
            this.Size = new System.Drawing.Size(323, 453);
            this.m_workspaceToolBar.ResumeLayout(false);
            this.m_workspaceToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_toolStripButtonNodeFinderVisible_Click(object sender, System.EventArgs e)
        {
            m_treeNodeFinderBar.Visible = !m_treeNodeFinderBar.Visible;
        }

        private void m_toolStripButtonDatasourceNodeVisible_Click(object sender, EventArgs e)
        {
            DatasourcesNodeVisible = !DatasourcesNodeVisible;
        }

        private void m_toolStripButtonMapNodeVisible_Click(object sender, EventArgs e)
        {
            MapsNodeVisible = !MapsNodeVisible;
        }

        private void m_toolStripButtonScenesNodeVisible_Click(object sender, EventArgs e)
        {
            ScenesNodeVisible = !ScenesNodeVisible;
        }

        private void m_toolStripButtonResourcesNodeVisible_Click(object sender, EventArgs e)
        {
            ResourcesNodeVisible = !ResourcesNodeVisible;
        }

        private void m_toolStripButtonLayoutsNodeVisible_Click(object sender, EventArgs e)
        {
            LayoutsNodeVisible = !LayoutsNodeVisible;
        }

        private void m_toolStripButtonCategorized_Click(object sender, EventArgs e)
        {
            WorkspaceTreeNodeBase workspaceTreeNodeBase = SelectedNode as WorkspaceTreeNodeBase;
            if (workspaceTreeNodeBase != null)
                m_workspaceTree.SortNodes(workspaceTreeNodeBase, TreeNodeSortMode.Type, true);
        }

        private void m_toolStripMenuItemSortCreateTimeReverse_Click(object sender, EventArgs e)
        {
            WorkspaceTreeNodeBase workspaceTreeNodeBase = SelectedNode as WorkspaceTreeNodeBase;
            if (workspaceTreeNodeBase != null)
                m_workspaceTree.SortNodes(workspaceTreeNodeBase, TreeNodeSortMode.Index, false);
        }

        private void m_toolStripMenuItemSortCreateTimeOrder_Click(object sender, EventArgs e)
        {
            WorkspaceTreeNodeBase workspaceTreeNodeBase = SelectedNode as WorkspaceTreeNodeBase;
            if (workspaceTreeNodeBase != null)
                m_workspaceTree.SortNodes(workspaceTreeNodeBase, TreeNodeSortMode.Index, true);
        }

        private void m_toolStripMenuItemReverse_Click(object sender, EventArgs e)
        {
            WorkspaceTreeNodeBase workspaceTreeNodeBase = SelectedNode as WorkspaceTreeNodeBase;
            if (workspaceTreeNodeBase != null)
                m_workspaceTree.SortNodes(workspaceTreeNodeBase, TreeNodeSortMode.Name, false);
        }

        private void m_toolStripMenuItemAlphabetical_Click(object sender, EventArgs e)
        {
            WorkspaceTreeNodeBase workspaceTreeNodeBase = SelectedNode as WorkspaceTreeNodeBase;
            if (workspaceTreeNodeBase != null)
                m_workspaceTree.SortNodes(workspaceTreeNodeBase, TreeNodeSortMode.Name, true);
        }

        // 更新ImageList
        private void RefreshImages()
        {
            try
            {
                if (ExternImageEnabled && System.IO.Directory.Exists(m_externImageDirectory))
                {
                    string[] imageFileNames = System.IO.Directory.GetFiles(m_externImageDirectory);
                    foreach (string imageFileName in imageFileNames)
                    {
                        string extension = System.IO.Path.GetExtension(imageFileName).ToLower();
                        if (extension.CompareTo(".bmp") == 0 || extension.CompareTo(".jpg") == 0 || extension.CompareTo(".jpeg") == 0 || extension.CompareTo(".png") == 0)
                        {
                            string imageKeyValue = System.IO.Path.GetFileNameWithoutExtension(imageFileName);
                            if (m_workspaceTree.ImageList.Images.ContainsKey(imageKeyValue))
                            {
                                Image image = Image.FromFile(imageFileName);
                                int index = m_workspaceTree.ImageList.Images.IndexOfKey(imageKeyValue);
                                m_workspaceTree.ImageList.Images[index] = image;
                                // 改变ImageList的标识
                                m_hasModifyImageList = true;
                            }
                        }
                    }
                }
                else if (m_hasModifyImageList)
                {
                    WorkspaceImageList newImageList = new WorkspaceImageList();
                    m_workspaceTree.ImageList = newImageList.ImageList;
                    // 标识已改变
                    m_hasModifyImageList = false;
                }
            }
            catch (System.Exception e)
            {
                TraceMessage.Show(e);
            }
        }
        #endregion
    }
}
