/*
 * Shows one datasource as a tree node whose children mirror its datasets and dataset groups, and
 * keeps those children in step with the data through event handlers. BulidNode creates the node,
 * subscribes it to the datasource's Datasets events and, when a root group exists, to that group's
 * item and child-group events, then fills the children with UpdateChildNode. UpdateDatasetAndGroup
 * walks the group hierarchy first and records in _datasetName the datasets that sit in non-root
 * groups, so the flat pass after it only adds datasets no group claimed. The created, deleted,
 * renamed and reset handlers add, remove or rename child nodes and move the tree selection. Clear
 * detaches the subscriptions made by BulidNode.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.UI.Properties;

    internal class WorkspaceTreeNodeDatasource : WorkspaceTreeNodeBase
    {
        //建立最初的节点
        //Create the initial node
        private SuperMap.Data.Datasource m_datasource;
        /// <summary>
        /// The base call reads datasource.Workspace before the try block, so a null datasource
        /// throws to the caller instead of reaching TraceMessage. Text and Name are both the alias,
        /// which is what the parent's indexer matches on.
        /// </summary>
        public WorkspaceTreeNodeDatasource(Datasource datasource, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode) :
            base(datasource.Workspace, WorkspaceTreeNodeDataType.Datasource, nodeStatus, parentNode)
        {
            try
            {
                m_datasource = datasource;
                Text = datasource.Alias;
                Name = Text;
                ImageKey = WorkspaceImageList.GetNodeImageKey(this);
                SelectedImageKey = ImageKey;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// ModifyAlias is called only for a non-null, non-empty name that differs from the current
        /// alias. The result is always the alias as read afterwards, so a rejected or failed rename
        /// hands back the old one: renaming "A" to "" returns "A".
        /// </summary>
        internal override string Rename(string newName)
        {
            try
            {
                Datasources datasources = Datasource.Workspace.Datasources;
                if (newName != null && !newName.Equals(string.Empty) && !newName.Equals(Datasource.Alias))
                {
                    datasources.ModifyAlias(Datasource.Alias, newName);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return Datasource.Alias;
        }

        public override object GetData()//标记节点数据源（应该创建的节点）
        {
            return Datasource;
        }


        public Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }

        /// <summary>
        /// A TreeNodeCollection cannot be sorted in place, so the children are copied to a list,
        /// sorted and put back. The foreach cast requires every child to be a
        /// WorkspaceTreeNodeDataset, otherwise it throws InvalidCastException.
        /// </summary>
        public void Sort(IComparer<WorkspaceTreeNodeDataset> comparer)
        {
            List<WorkspaceTreeNodeDataset> list = new List<WorkspaceTreeNodeDataset>();
            foreach (WorkspaceTreeNodeDataset node in this.Nodes)
            {
                list.Add(node);
            }
            list.Sort(comparer);
            // BeginUpdate and EndUpdate suspend repainting while the children are cleared and
            // re-added. Expand then shows them in the new order.
            WorkspaceTree.BeginUpdate();
            this.Nodes.Clear();
            this.Nodes.AddRange(list.ToArray());
            this.Expand();
            WorkspaceTree.EndUpdate();
        }

        /// <summary>
        /// Looks the child up by node Name, which the rename handler keeps equal to the dataset
        /// name. Returns null when no child has that name or the child is not a dataset node.
        /// </summary>
        public WorkspaceTreeNodeDataset this[string name]
        {
            get
            {
                return this.Nodes[name] as WorkspaceTreeNodeDataset;
            }
        }

        /// <summary>
        /// The root-group subscription happens only when RootGroup is not null, which matches the
        /// checks in UpdateChildNode and Clear. If an exception is shown, the node assigned so far
        /// is still returned: null when the constructor threw, otherwise a node that may be only
        /// partly wired.
        /// </summary>
        internal static WorkspaceTreeNodeDatasource BulidNode(Datasource datasource, WorkspaceTreeNodeDatasources parentNode)
        {
            WorkspaceTreeNodeDatasource node = null;
            try
            {
                node = new WorkspaceTreeNodeDatasource(datasource, WorkspaceTreeNodeStatus.Normal, parentNode);//创建一个新实例
                node.UnregisterDatasetEvents(datasource.Datasets);
                node.RegisterDatasetEvents(datasource.Datasets);
                if (datasource.RootGroup != null)
                {
                    node.UnregisterDatasetGroupEvents(datasource.RootGroup);
                    node.RegisterDatasetGroupEvents(datasource.RootGroup);
                }
                node.UpdateChildNode();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        /// <summary>
        /// Example: the root group holds child group G containing "roads", and the datasource holds
        /// "roads" and "rivers". The recursive pass records "roads", so the loop below adds only
        /// "rivers" as a direct child. Datasets held directly in the root group are not recorded,
        /// so they appear as direct children.
        /// </summary>
        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            // A fresh list is needed before UpdateDatasetAndGroup runs, because that method
            // appends to it.
            _datasetName = new List<string>();
            if (Datasource.RootGroup != null)
            {
                UpdateDatasetAndGroup(Datasource.RootGroup, this);
                int count = m_datasource.Datasets.Count;
                for (int i = 0; i < count; i++)
                {
                    Dataset dataset = m_datasource.Datasets[i];
                    if (!_datasetName.Contains(dataset.Name))
                    {
                        this.AddChildNode(WorkspaceTreeNodeDataset.BulidNode(dataset, this));
                    }
                }
            }
            else
            {
                foreach (Dataset dataset in Datasource.Datasets)
                {
                    this.AddChildNode(WorkspaceTreeNodeDataset.BulidNode(dataset, this));
                }
            }

            // Sorting runs only after every child has been added, so the sort sees the complete
            // set.
            if (NodeSortMethod != null)
            {
                this.WorkspaceTree.SortNodes(this, NodeSortMethod);
            }
            // The name list is released so it only holds data while a rebuild is in progress.
            _datasetName.Clear();
            _datasetName = null;
        }

        /// <summary>
        /// After the base cleanup, the dataset handlers and root-group handlers are detached, so
        /// later datasource events no longer change this node.
        /// </summary>
        internal override void Clear()
        {
            base.Clear();
            UnregisterDatasetEvents(Datasource.Datasets);
            if (Datasource.RootGroup != null)
            {
                UnregisterDatasetGroupEvents(Datasource.RootGroup);
            }
        }

        /// <summary>
        /// Works depth first. Each child group gets a node under parentNode, and the method
        /// recurses into that node only when AddChildNode returned one. After that, the group's own
        /// datasets are examined.
        /// </summary>
        private void UpdateDatasetAndGroup(DatasetGroup parentGroup, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeBase childNode;
            foreach (DatasetGroup childGroup in parentGroup.ChildGroups)
            {
                childNode = parentNode.AddChildNode(WorkspaceTreeNodeDatasetGroup.BuildNode(childGroup, parentNode));
                if (childNode != null)
                {
                    UpdateDatasetAndGroup(childGroup, childNode);
                }
            }

            // The loop runs backwards so that Remove(i) on a null entry cannot shift entries still
            // to be visited. Example: with count 3 and entry 1 null, it visits 2, then 1 (removed;
            // the former entry 2 moves to index 1 but was already seen), then 0.
            for (int i = parentGroup.Count - 1; i >= 0; i--)
            {
                Dataset dataset = parentGroup[i];
                // Datasets are recorded only for groups that have a parent, so root group entries
                // never count as grouped. Null entries are removed from the
                // group.
                if (dataset != null && parentGroup.Parent != null)
                {
                    _datasetName.Add(dataset.Name);
                }
                else if (dataset == null)
                {
                    parentGroup.Remove(i);
                }
            }

        }

        /// <summary>
        /// Attaches all eight Datasets handlers. An exception part way through is shown and leaves
        /// only the earlier handlers attached.
        /// </summary>
        internal void RegisterDatasetEvents(Datasets datasets)
        {
            try
            {
                datasets.Created += new DatasetCreatedEventHandler(datasets_Created);
                datasets.Deleted += new DatasetDeletedEventHandler(datasets_Deleted);
                datasets.DeletedAll += new DatasetsDeletedAllEventHandler(datasets_DeletedAll);
                datasets.Deleting += new DatasetDeletingEventHandler(datasets_Deleting);
                datasets.DeletingAll += new DatasetsDeletingAllEventHandler(datasets_DeletingAll);
                datasets.Renamed += new DatasetRenamedEventHandler(datasets_Renamed);
                datasets.Renaming += new DatasetRenamingEventHandler(datasets_Renaming);
                datasets.Reseted += new DatasetsResetedEventHandler(datasets_Reseted);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

        }

        /// <summary>
        /// Detaching a handler that is not attached does nothing in C#, so this can run on a
        /// Datasets object the node never subscribed to.
        /// </summary>
        internal void UnregisterDatasetEvents(Datasets datasets)
        {
            try
            {
                datasets.Created -= new DatasetCreatedEventHandler(datasets_Created);
                datasets.Deleted -= new DatasetDeletedEventHandler(datasets_Deleted);
                datasets.DeletedAll -= new DatasetsDeletedAllEventHandler(datasets_DeletedAll);
                datasets.Deleting -= new DatasetDeletingEventHandler(datasets_Deleting);
                datasets.DeletingAll -= new DatasetsDeletingAllEventHandler(datasets_DeletingAll);
                datasets.Renamed -= new DatasetRenamedEventHandler(datasets_Renamed);
                datasets.Renaming -= new DatasetRenamingEventHandler(datasets_Renaming);
                datasets.Reseted -= new DatasetsResetedEventHandler(datasets_Reseted);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        //注册分组事件
        internal void RegisterDatasetGroupEvents(DatasetGroup datasetGroup)
        {
            datasetGroup.Added += new DatasetGroupItemAddedEventHandler(datasetGroup_Added);
            datasetGroup.Removing += new DatasetGroupItemRemovingEventHandler(datasetGroup_Removing);
            datasetGroup.Removed += new DatasetGroupItemRemovedEventHandler(datasetGroup_Removed);

            datasetGroup.ChildGroups.Created += new DatasetGroupCreatedEventHandler(datasetGroups_Created);
            datasetGroup.ChildGroups.Deleting += new DatasetGroupDeletingEventHandler(datasetGroups_Deleting);
            datasetGroup.ChildGroups.Deleted += new DatasetGroupDeletedEventHandler(datasetGroups_Deleted);
        }

        internal void UnregisterDatasetGroupEvents(DatasetGroup datasetGroup)
        {
            datasetGroup.Added -= new DatasetGroupItemAddedEventHandler(datasetGroup_Added);
            datasetGroup.Removing -= new DatasetGroupItemRemovingEventHandler(datasetGroup_Removing);
            datasetGroup.Removed -= new DatasetGroupItemRemovedEventHandler(datasetGroup_Removed);

            datasetGroup.ChildGroups.Created -= new DatasetGroupCreatedEventHandler(datasetGroups_Created);
            datasetGroup.ChildGroups.Deleting -= new DatasetGroupDeletingEventHandler(datasetGroups_Deleting);
            datasetGroup.ChildGroups.Deleted -= new DatasetGroupDeletedEventHandler(datasetGroups_Deleted);
        }

        /// <summary>
        /// A reset rebuilds every child from the datasource and then selects this datasource node.
        /// </summary>
        void datasets_Reseted(object sender, EventArgs e)
        {
            UpdateChildNode();
            WorkspaceTree.SelectedNodes = new TreeNode[] { this };
        }

        private void datasets_Renaming(object sender, DatasetRenamingEventArgs e)
        {
        }

        /// <summary>
        /// The dataset is looked up by its new name because the rename has already happened. Text
        /// and Name are both updated so the indexer finds the node under the new name, and then the
        /// node is selected. A lookup that finds nothing ends in the catch block.
        /// </summary>
        private void datasets_Renamed(object sender, DatasetRenamedEventArgs e)
        {
            try
            {
                Datasets datasets = sender as Datasets;
                WorkspaceTreeNodeDataset datasetNode = this.WorkspaceTree.FindNodeDataset(datasets[e.NewName]) as WorkspaceTreeNodeDataset;
                datasetNode.Text = e.NewName;
                datasetNode.Name = datasetNode.Text;
                WorkspaceTree.SelectedNodes = new TreeNode[] { datasetNode };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void datasets_DeletingAll(object sender, DatasetsDeletingAllEventArgs e)
        {
        }

        private void datasets_Deleting(object sender, DatasetDeletingEventArgs e)
        {
        }

        /// <summary>
        /// Removes every child, group nodes included, and selects the datasource node.
        /// </summary>
        private void datasets_DeletedAll(object sender, DatasetsDeletedAllEventArgs e)
        {
            try
            {
                Nodes.Clear();
                WorkspaceTree.SelectedNodes = new TreeNode[] { this };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Only the first direct child whose Text equals the deleted name is removed. Its previous
        /// sibling, or failing that its next one, is kept as the node to select. The selection
        /// changes only when the removed node was selected. Example: with children A, B, C and B
        /// selected, deleting B selects A; deleting an only child selects this node.
        /// </summary>
        private void datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {
            try
            {

                TreeNode removingNode = null;
                TreeNode selectNode = null;
                foreach (TreeNode node in this.Nodes)
                {
                    if (node.Text.Equals(e.DatasetName))
                    {
                        removingNode = node;
                        selectNode = node.PrevNode != null ? node.PrevNode : node.NextNode;
                        break;
                    }
                }
                bool selected = false;//判断时候删除的是选中数据集节点，为true时，选Group;
                foreach (TreeNode selectedNode in WorkspaceTree.SelectedNodes)
                {
                    if (selectedNode.Equals(removingNode))
                    {
                        selected = true;
                        break;
                    }
                }
                Nodes.Remove(removingNode);
                if (selected)
                {
                    if (selectNode == null)//如果删除的是Datasource下的最后一个数据集，选 Datasource节点
                    {
                        selectNode = this;
                    }
                    WorkspaceTree.SelectedNodes = new TreeNode[] { selectNode };
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Dataset events may arrive on a thread other than the tree's. In that case Invoke runs
        /// the node building, insertion and selection on the control's thread and waits for it. The
        /// dataset itself is looked up before marshalling.
        /// </summary>
        private void datasets_Created(object sender, DatasetCreatedEventArgs e)
        {
            try
            {
                Datasets datasets = sender as Datasets;
                Dataset dataset = datasets[e.DatasetName];
                if (WorkspaceTree.InvokeRequired)
                {
                    WorkspaceTree.Invoke(new System.Action(() =>
                      {
                          WorkspaceTreeNodeBase childNode = WorkspaceTreeNodeDataset.BulidNode(dataset, this);
                          AddChildNode(childNode);
                          WorkspaceTree.SelectedNodes = new TreeNode[] { childNode };
                      }));
                }
                else
                {
                    //process change Nodes
                    WorkspaceTreeNodeBase childNode = WorkspaceTreeNodeDataset.BulidNode(dataset, this);
                    AddChildNode(childNode);
                    WorkspaceTree.SelectedNodes = new TreeNode[] { childNode };
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// The new group's node is added directly under this datasource node and then selected.
        /// </summary>
        private void datasetGroups_Created(object sender, DatasetGroupCreatedEventArgs e)
        {
            try
            {
                DatasetGroups datasetGroups = sender as DatasetGroups;
                DatasetGroup datasetGroup = datasetGroups[e.DatasetGroupName];
                WorkspaceTreeNodeBase childNode = WorkspaceTreeNodeDatasetGroup.BuildNode(datasetGroup, this);
                AddChildNode(childNode);
                WorkspaceTree.SelectedNodes = new TreeNode[] { childNode };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void datasetGroups_Deleting(object sender, DatasetGroupDeletingEventArgs e)
        {
        }

        /// <summary>
        /// Only group nodes are matched, so a dataset node with the same text stays. The datasource
        /// node is selected afterwards.
        /// </summary>
        private void datasetGroups_Deleted(object sender, DatasetGroupDeletedEventArgs e)
        {
            try
            {
                TreeNode removingNode = null;
                foreach (TreeNode node in this.Nodes)
                {
                    if (node is WorkspaceTreeNodeDatasetGroup && node.Text.Equals(e.DatasetGroupName))
                    {
                        removingNode = node;
                        break;
                    }
                }
                Nodes.Remove(removingNode);
                WorkspaceTree.SelectedNodes = new TreeNode[] { this };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Fetches the added dataset from the sender group through its index and adds its node
        /// directly under this datasource node, then selects it.
        /// </summary>
        private void datasetGroup_Added(object sender, DatasetGroupItemAddedEventArgs e)
        {
            try
            {
                DatasetGroup datasetGroup = sender as DatasetGroup;
                WorkspaceTreeNodeBase childNode = WorkspaceTreeNodeDataset.BulidNode(datasetGroup[datasetGroup.IndexOf(e.DatasetName)], this);
                AddChildNode(childNode);
                WorkspaceTree.SelectedNodes = new TreeNode[] { childNode };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void datasetGroup_Removing(object sender, DatasetGroupItemRemovingEventArgs e)
        {
        }

        /// <summary>
        /// Only dataset nodes are matched by Text; the first match among direct children is removed
        /// and the datasource node is then selected.
        /// </summary>
        private void datasetGroup_Removed(object sender, DatasetGroupItemRemovedEventArgs e)
        {
            try
            {
                TreeNode removingNode = null;
                foreach (TreeNode node in this.Nodes)
                {
                    if (node is WorkspaceTreeNodeDataset && node.Text.Equals(e.DatasetName))
                    {
                        removingNode = node;
                        break;
                    }
                }
                Nodes.Remove(removingNode);
                WorkspaceTree.SelectedNodes = new TreeNode[] { this };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Names of datasets found in non-root groups during UpdateChildNode; it is null outside a
        /// rebuild.
        /// </summary>
        private List<string> _datasetName;
    }
}
