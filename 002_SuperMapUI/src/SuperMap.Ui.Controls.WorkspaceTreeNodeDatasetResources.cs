/*
 * Tree nodes for the workspace tree that stand for a dataset group, a grid or image dataset
 * collection, each dataset inside such a collection, and a tabular vector dataset. Every static
 * BuildNode/BulidNode wraps construction in try/catch, reports failures through TraceMessage.Show
 * and may return null. The two collection nodes fill their children from the collection's alias
 * names and then subscribe to its events, so later adds, removals, reorders, renames and refresh
 * requests change the child list in place. The group node subscribes to its group's events and
 * adds children as events arrive. Each Clear override unsubscribes after base.Clear, so a node
 * must be cleared before it is dropped to stop its handlers from running.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Layout;

namespace SuperMap.UI
{   /// <summary>
    /// 表达一个栅格数据集集合的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetGridCollection : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetGridCollection(DatasetGridCollection datasetGridCollection, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            :base(datasetGridCollection,nodeStatus,parentNode)
        {
            // The collection's name is both the display text and the Name key, so the node can be
            // found by name in its parent's Nodes collection.
            this.Text = datasetGridCollection.Name;
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        /// <summary>
        /// Returns the collection through the cast property below, so the result is null when the
        /// Dataset held by the base class is not a DatasetGridCollection.
        /// </summary>
        public override object GetData()
        {
            return this.DatasetGridCollection;
        }

        public DatasetGridCollection DatasetGridCollection
        {
            get
            {
                // An as-cast never throws, so a wrong type simply yields null; the catch only
                // covers exceptions raised while reading the inherited Dataset property.
                DatasetGridCollection datasetGridCollection = null;
                try
                {
                    datasetGridCollection = this.Dataset as DatasetGridCollection;
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }

                return datasetGridCollection;
            }
        }

        public DatasetType DatasetType
        {
            get
            {
                // Reading Type requires that this node really wraps a DatasetGridCollection;
                // otherwise a NullReferenceException reaches the caller.
                return this.DatasetGridCollection.Type;
            }
        }

        //建立一个数据集节点
        internal static WorkspaceTreeNodeDatasetGridCollection BuildNode(DatasetGridCollection datasetGridConllection, WorkspaceTreeNodeBase parentNode)
        {
            // Order matters: children are loaded from the current alias names first and events are
            // subscribed afterwards, so the handlers only see later changes to an already-filled
            // list. If the constructor throws the result is null; if subscribing throws partway,
            // the node is still returned with only some handlers attached.
            WorkspaceTreeNodeDatasetGridCollection node = null;
            try
            {
                node = new WorkspaceTreeNodeDatasetGridCollection(datasetGridConllection, WorkspaceTreeNodeStatus.Normal, parentNode);
                node.UpdateChildNode();
                node.RegisterDatasetGroupEvents();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return node;
        }

        //更新子节点
        internal override void UpdateChildNode()
        {
            try
            {
                // Existing children are dropped first, so a second call (as from
                // collection_RequireRefresh) rebuilds the list rather than duplicating it. One
                // item is then added per alias in GetAliasNames order, e.g. aliases {"a","b"} give
                // children a, b; an exception stops the loop and keeps the items already added.
                Nodes.Clear();
                Workspace workspace = this.DatasetGridCollection.Datasource.Workspace;
                string[] aliasNames = this.DatasetGridCollection.GetAliasNames();

                for (int i = 0; i < aliasNames.Length; i++)
                {
                    // Items are created with the constructor directly here, while collection_Added
                    // goes through BulidNode; both give a Normal-status item keyed by its alias.
                    this.AddChildNode(new WorkspaceTreeNodeDatasetGridCollectionItem(aliasNames[i], workspace, WorkspaceTreeNodeStatus.Normal, this));
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override void Clear()
        {
            // Unregistering reads the collection again through the Dataset-based property, so it
            // relies on that property still returning the collection after base.Clear has run.
            base.Clear();
            this.UnregisterDatasetGroupEvents();
        }

        //关联DatasetGroup相关事件
        private void RegisterDatasetGroupEvents()
        {
            // Six handlers are attached. BuildNode calls this once per node; a second call would
            // make each event run its handler twice, because delegates accumulate.
            DatasetGridCollection colletion = this.DatasetGridCollection;
            colletion.Added += new DatasetCollectionEventHandler(this.collection_Added);
            colletion.OrderChanged += new DatasetCollectionChangeOrderEventHandler(this.collection_OrderChanged);
            colletion.Removed += new DatasetCollectionEventHandler(this.collection_Removed);
            colletion.RemovedAll += new EventHandler(this.collection_RemovedAll);
            colletion.RequireRefresh += new EventHandler(this.collection_RequireRefresh);
            colletion.Renamed += new DatasetCollectionRenameEventHandler(this.collection_Renamed);
        }

        //反关联DatasetGroup相关事件
        private void UnregisterDatasetGroupEvents()
        {
            // Removing with new delegate instances works because delegates compare equal when
            // target and method match; this list must mirror RegisterDatasetGroupEvents or a
            // handler stays attached.
            DatasetGridCollection colletion = this.DatasetGridCollection;
            colletion.Added -= new DatasetCollectionEventHandler(this.collection_Added);
            colletion.OrderChanged -= new DatasetCollectionChangeOrderEventHandler(this.collection_OrderChanged);
            colletion.Removed -= new DatasetCollectionEventHandler(this.collection_Removed);
            colletion.RemovedAll -= new EventHandler(this.collection_RemovedAll);
            colletion.RequireRefresh -= new EventHandler(this.collection_RequireRefresh);
            colletion.Renamed -= new DatasetCollectionRenameEventHandler(this.collection_Renamed);
        }

        private void collection_Renamed(object sender, DatasetCollectionRenameEventArgs e)
        {
            // Expects a child whose key equals the old alias. Name is updated together with Text
            // so that later key lookups, such as the one in collection_Removed, use the new alias.
            WorkspaceTreeNodeDatasetGridCollectionItem node = this.Nodes[e.OldAliasName] as WorkspaceTreeNodeDatasetGridCollectionItem;

            node.Text = e.NewAliasName;
            node.Name = node.Text;
        }

        //数据集组是否要求重新刷新
        private void collection_RequireRefresh(object sender, EventArgs e)
        {
            // Rebuilds every child from the collection's current alias names, then expands the
            // node so the refreshed list is visible.
            this.UpdateChildNode();
            this.Expand();
        }

        private void collection_RemovedAll(object sender, EventArgs e)
        {
            // Only the child nodes go; the collection's handlers stay attached, so later Added
            // events still insert here.
            this.Nodes.Clear();
        }

        //数据集组移除一条数据集
        private void collection_Removed(object sender, SuperMap.Data.DatasetCollectionEventArgs e)
        {
            // Matches on the child's Name key, which equals its alias as set by the item
            // constructor or by collection_Renamed.
            this.Nodes.RemoveByKey(e.AliasName);
        }

        //数据集组调整数据集顺序
        private void collection_OrderChanged(object sender, SuperMap.Data.DatasetCollectionChangeOrderEventArgs e)
        {
            // The node is taken out at OldIndex and reinserted at NewIndex, so NewIndex is read as
            // a position in the list after removal: children [a, b, c] with OldIndex 0 and
            // NewIndex 2 become [b, c, a].
            TreeNodeBase node = this.Nodes[e.OldIndex] as TreeNodeBase;
            this.Nodes.RemoveAt(e.OldIndex);
            this.Nodes.Insert(e.NewIndex, node);
        }

        //数据集组添加一条数据集
        private void collection_Added(object sender, SuperMap.Data.DatasetCollectionEventArgs e)
        {
            // Inserting at e.Index instead of appending keeps the tree in the collection's order;
            // the item gets the workspace held by this node's base, and expanding shows it.
            this.Nodes.Insert(e.Index,WorkspaceTreeNodeDatasetGridCollectionItem.BulidNode(e.AliasName, this.Workspace, this));

            this.Expand();
        }
    }

    /// <summary>
    /// 表达一个数据集组的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetGroup : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// The group is kept here because this node derives from WorkspaceTreeNodeBase rather than
        /// from a dataset node; Clear uses it to detach the handlers that BuildNode attached.
        /// </summary>
        private DatasetGroup m_datasetGroup;

        public WorkspaceTreeNodeDatasetGroup(DatasetGroup datasetGroup, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetGroup.Datasource.Workspace, WorkspaceTreeNodeDataType.DatasetGroup, nodeStatus, parentNode)
        {
            // The base class received the workspace of the group's datasource and the DatasetGroup
            // data type; the group name becomes both Text and key.
            this.m_datasetGroup = datasetGroup;

            this.Text = datasetGroup.Name;
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        public DatasetGroup DatasetGroup
        {
            get
            {
                return this.m_datasetGroup;
            }
        }

        public override object GetData()
        {
            // Unlike the collection nodes, no data object is returned; callers reach the group
            // through the DatasetGroup property.
            return null;
        }

        //名字重命名，返回重命名之后的中文名
        internal override string Rename(string newName)
        {
            // The returned value is the group's name after the attempt, not the previous one. It
            // changes only if newName is non-empty, differs from the current name and is reported
            // available among the parent's child groups, so renaming "A" to a taken "B" returns
            // "A". If an exception is thrown before the name is read back, string.Empty is
            // returned.
            string oldName = string.Empty;
            try
            {
                if (newName != null && !"".Equals(newName) && !newName.Equals(this.m_datasetGroup.Name))
                {
                    if (this.m_datasetGroup.Parent.ChildGroups.IsAvailableDatasetGroupName(newName))
                    {
                        this.m_datasetGroup.Name = newName;
                    }
                }
                oldName = this.m_datasetGroup.Name;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return oldName;
        }


        //建立一个GroupNode
        internal static WorkspaceTreeNodeDatasetGroup BuildNode(DatasetGroup datasetGroup, WorkspaceTreeNodeBase parentNode)
        {
            // Returns null if the constructor throws. Unlike the collection nodes, this does not
            // build children; it only wires the group's events.
            WorkspaceTreeNodeDatasetGroup groupNode = null;
            try
            {
                groupNode = new WorkspaceTreeNodeDatasetGroup(datasetGroup, WorkspaceTreeNodeStatus.Normal, parentNode);
                // Handlers go on the same group object the constructor stored, so Clear's
                // unregister through the DatasetGroup property removes exactly these handlers.
                groupNode.RegisterDatasetGroupEvents(datasetGroup);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return groupNode;
        }

        //读取下层节点
        internal override void UpdateChildNode()
        {
        }

        internal override void Clear()
        {
            // The stored group is private to this class, so base.Clear cannot reset it and the
            // unregister after it still reaches the right group.
            base.Clear();
            this.UnregisterDatasetGroupEvents(this.DatasetGroup);
        }

        //关联DatasetGroup相关事件
        private void RegisterDatasetGroupEvents(DatasetGroup datasetGroup)
        {
            // Five handlers go on the group itself for the datasets it holds, and three on its
            // ChildGroups collection for nested groups; UnregisterDatasetGroupEvents must list the
            // same eight.
            datasetGroup.Added += new DatasetGroupItemAddedEventHandler(this.datasetGroup_Added);

            datasetGroup.Renaming += new DatasetGroupRenamingEventHandler(this.datasetGroup_Renaming);
            datasetGroup.Renamed += new DatasetGroupRenamedEventHandler(this.datasetGroup_Renamed);
            datasetGroup.Removing += new DatasetGroupItemRemovingEventHandler(this.datasetGroup_Removing);
            datasetGroup.Removed += new DatasetGroupItemRemovedEventHandler(this.datasetGroup_Removed);

            datasetGroup.ChildGroups.Created += new DatasetGroupCreatedEventHandler(this.ChildGroups_Created);
            datasetGroup.ChildGroups.Deleting += new DatasetGroupDeletingEventHandler(this.ChildGroups_Deleting);
            datasetGroup.ChildGroups.Deleted += new DatasetGroupDeletedEventHandler(this.ChildGroups_Deleted);
        }

        //反关联DatasetGroup相关事件
        private void UnregisterDatasetGroupEvents(DatasetGroup datasetGroup)
        {
            datasetGroup.Added -= new DatasetGroupItemAddedEventHandler(this.datasetGroup_Added);

            datasetGroup.Renaming -= new DatasetGroupRenamingEventHandler(this.datasetGroup_Renaming);
            datasetGroup.Renamed -= new DatasetGroupRenamedEventHandler(this.datasetGroup_Renamed);
            datasetGroup.Removing -= new DatasetGroupItemRemovingEventHandler(this.datasetGroup_Removing);
            datasetGroup.Removed -= new DatasetGroupItemRemovedEventHandler(this.datasetGroup_Removed);

            datasetGroup.ChildGroups.Created -= new DatasetGroupCreatedEventHandler(this.ChildGroups_Created);
            datasetGroup.ChildGroups.Deleting -= new DatasetGroupDeletingEventHandler(this.ChildGroups_Deleting);
            datasetGroup.ChildGroups.Deleted -= new DatasetGroupDeletedEventHandler(this.ChildGroups_Deleted);
        }

        //添加一个数据集
        private void datasetGroup_Added(object sender, SuperMap.Data.DatasetGroupItemAddedEventArgs e)
        {
            try
            {
                SuperMap.Data.DatasetGroup datasetGroup = sender as SuperMap.Data.DatasetGroup;
                // The sender is the group that raised the event. The new dataset is fetched by its
                // position from IndexOf(e.DatasetName) and wrapped by
                // WorkspaceTreeNodeDataset.BulidNode; it is then appended at the end and made the
                // only selected node.
                WorkspaceTreeNodeBase node = WorkspaceTreeNodeDataset.BulidNode(datasetGroup[datasetGroup.IndexOf(e.DatasetName)], this);
                this.AddChildNode(node);
                this.WorkspaceTree.SelectedNodes = new TreeNode[] { node };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void ChildGroups_Created(object sender, SuperMap.Data.DatasetGroupCreatedEventArgs e)
        {
            try
            {
                SuperMap.Data.DatasetGroups groups = sender as SuperMap.Data.DatasetGroups;
                // The sender here is the ChildGroups collection, and the new group is fetched from
                // it by name.
                SuperMap.Data.DatasetGroup datasetGroup = groups[e.DatasetGroupName];
                // BuildNode creates the node and wires its events, so the new child group starts
                // with no children.
                WorkspaceTreeNodeBase node = BuildNode(datasetGroup, this);
                // The new group node is appended last and becomes the only selection, as in
                // datasetGroup_Added.
                this.AddChildNode(node);
                this.WorkspaceTree.SelectedNodes = new TreeNode[] { node };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void datasetGroup_Renaming(object sender, SuperMap.Data.DatasetGroupRenamingEventArgs e)
        {
        }

        private void datasetGroup_Renamed(object sender, SuperMap.Data.DatasetGroupRenamedEventArgs e)
        {
            try
            {
                SuperMap.Data.DatasetGroup datasetGroup = sender as SuperMap.Data.DatasetGroup;
                // The handler sits on this node's own group, but the node to update is looked up
                // through the whole tree by group. A null result makes the next assignment throw,
                // which the catch reports through TraceMessage.Show.
                WorkspaceTreeNodeDatasetGroup node = this.WorkspaceTree.FindNodeDatasetGroup(datasetGroup) as WorkspaceTreeNodeDatasetGroup;
                node.Text = e.NewName;
                node.Name = node.Text;
                this.WorkspaceTree.SelectedNodes = new TreeNode[] { node };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void datasetGroup_Removing(object sender, SuperMap.Data.DatasetGroupItemRemovingEventArgs e)
        {
        }

        private void datasetGroup_Removed(object sender, SuperMap.Data.DatasetGroupItemRemovedEventArgs e)
        {
            try
            {
                TreeNode node = null;
                // A linear scan over direct children only. It takes the first dataset node whose
                // Text equals the removed name, using a case-sensitive ordinal comparison, and
                // matches Text rather than the Name key.
                foreach (TreeNode nodeTemp in this.Nodes)
                {
                    if ((nodeTemp is WorkspaceTreeNodeDataset) &&
                        nodeTemp.Text.Equals(e.DatasetName))
                    {
                        node = nodeTemp;
                        break;
                    }
                }
                this.Nodes.Remove(node);
                // Selection moves to this group node, since the removed dataset's node is gone.
                this.WorkspaceTree.SelectedNodes = new TreeNode[] { this };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void ChildGroups_Deleting(object sender, SuperMap.Data.DatasetGroupDeletingEventArgs e)
        {
        }

        private void ChildGroups_Deleted(object sender, SuperMap.Data.DatasetGroupDeletedEventArgs e)
        {
            try
            {
                TreeNode node = null;
                // The same search as in datasetGroup_Removed, limited to child group nodes and
                // matched on the deleted group's name.
                foreach (TreeNode nodeTemp in this.Nodes)
                {
                    if ((nodeTemp is WorkspaceTreeNodeDatasetGroup) &&
                        nodeTemp.Text.Equals(e.DatasetGroupName))
                    {
                        node = nodeTemp;
                        break;
                    }
                }
                this.Nodes.Remove(node);
                this.WorkspaceTree.SelectedNodes = new TreeNode[] { this };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }


    }

    /// <summary>
    /// 表达一个数据集Image的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetImageCollection : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetImageCollection(DatasetImageCollection datasetRasterCollection, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetRasterCollection, nodeStatus, parentNode)
        {
            // Same setup as the grid collection node: the collection name serves as both display
            // text and key.
            this.Text = datasetRasterCollection.Name;
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        public override object GetData()
        {
            // Null when the wrapped Dataset is not a DatasetImageCollection, because the property
            // below uses an as-cast.
            return this.DatasetImageCollection;
        }

        public DatasetImageCollection DatasetImageCollection
        {
            get
            {
                DatasetImageCollection datasetRasterCollection = null;
                try
                {
                    datasetRasterCollection = this.Dataset as DatasetImageCollection;
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }

                return datasetRasterCollection;
            }
        }

        //建立一个数据集节点
        internal static WorkspaceTreeNodeDatasetImageCollection BuildNode(DatasetImageCollection datasetImageConllection, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeDatasetImageCollection node = null;
            try
            {
                // Children are filled before events are subscribed, as in the grid collection's
                // BuildNode; a constructor failure yields null.
                node = new WorkspaceTreeNodeDatasetImageCollection(datasetImageConllection, WorkspaceTreeNodeStatus.Normal, parentNode);
                node.UpdateChildNode();
                node.RegisterDatasetGroupEvents();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return node;
        }

        //更新子节点
        internal override void UpdateChildNode()
        {
            try
            {
                // Rebuilds from scratch each time. Unlike the grid version, each item goes through
                // BulidNode, which returns null if its constructor throws.
                this.Nodes.Clear();
                Workspace workspace = this.DatasetImageCollection.Datasource.Workspace;
                string[] aliasNames = this.DatasetImageCollection.GetAliasNames();

                for (int i = 0; i < aliasNames.Length; i++)
                {
                    this.AddChildNode(WorkspaceTreeNodeDatasetImageCollectionItem.BulidNode(aliasNames[i], workspace, this));
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override void Clear()
        {
            // As with the grid node, unregistering reads the collection through Dataset after
            // base.Clear, so that property must still yield it.
            base.Clear();
            this.UnregisterDatasetGroupEvents();
        }

        public DatasetType DatasetType
        {
            get
            {
                // Throws NullReferenceException if the node does not wrap a
                // DatasetImageCollection.
                return this.DatasetImageCollection.Type;
            }
        }

        //关联DatasetGroup相关事件
        private void RegisterDatasetGroupEvents()
        {
            // Attaches the same six handlers as the grid collection node; the remove list in
            // UnregisterDatasetGroupEvents must stay in step with this one.
            DatasetImageCollection colletion = this.DatasetImageCollection;
            colletion.Added += new DatasetCollectionEventHandler(this.collection_Added);
            colletion.OrderChanged += new DatasetCollectionChangeOrderEventHandler(this.collection_OrderChanged);
            colletion.Removed += new DatasetCollectionEventHandler(this.collection_Removed);
            colletion.RemovedAll += new EventHandler(this.collection_RemovedAll);
            colletion.RequireRefresh += new EventHandler(this.collection_RequireRefresh);
            colletion.Renamed += new DatasetCollectionRenameEventHandler(this.collection_Renamed);
        }

        //反关联DatasetGroup相关事件
        private void UnregisterDatasetGroupEvents()
        {
            DatasetImageCollection colletion = this.DatasetImageCollection;
            colletion.Added -= new DatasetCollectionEventHandler(this.collection_Added);
            colletion.OrderChanged -= new DatasetCollectionChangeOrderEventHandler(this.collection_OrderChanged);
            colletion.Removed -= new DatasetCollectionEventHandler(this.collection_Removed);
            colletion.RemovedAll -= new EventHandler(this.collection_RemovedAll);
            colletion.RequireRefresh -= new EventHandler(this.collection_RequireRefresh);
            colletion.Renamed -= new DatasetCollectionRenameEventHandler(this.collection_Renamed);

        }

        private void collection_Renamed(object sender, DatasetCollectionRenameEventArgs e)
        {
            // The child is found with the old alias as its key, and both Text and Name change, so
            // later RemoveByKey and IndexOfKey calls use the new alias.
            WorkspaceTreeNodeDatasetImageCollectionItem node = this.Nodes[e.OldAliasName] as WorkspaceTreeNodeDatasetImageCollectionItem;

            node.Text = e.NewAliasName;
            node.Name = node.Text;
        }

        //数据集组是否要求重新刷新
        private void collection_RequireRefresh(object sender, EventArgs e)
        {
            this.UpdateChildNode();
            this.Expand();
        }

        private void collection_RemovedAll(object sender, EventArgs e)
        {
            // Clears only the children; the handlers stay attached.
            this.Nodes.Clear();
        }

        //数据集组移除一条数据集
        private void collection_Removed(object sender, SuperMap.Data.DatasetCollectionEventArgs e)
        {
            this.Nodes.RemoveByKey(e.AliasName);
        }

        //数据集组调整数据集顺序
        private void collection_OrderChanged(object sender, SuperMap.Data.DatasetCollectionChangeOrderEventArgs e)
        {
            // Unlike the grid node, the moving node is located by its alias key instead of
            // e.OldIndex, so the alias must be present as a key. NewIndex then applies after
            // removal: [a, b, c] with alias c and NewIndex 0 become [c, a, b].
            int index = this.Nodes.IndexOfKey(e.AliasName);
            TreeNodeBase node = this.Nodes[index] as TreeNodeBase;
            this.Nodes.RemoveAt(index);
            this.Nodes.Insert(e.NewIndex, node);
        }

        //数据集组添加一条数据集
        private void collection_Added(object sender, SuperMap.Data.DatasetCollectionEventArgs e)
        {
            // Inserted at e.Index to match the collection's order, then the node is expanded so
            // the new item shows.
            this.Nodes.Insert(e.Index, WorkspaceTreeNodeDatasetImageCollectionItem.BulidNode(e.AliasName, this.Workspace, this));

            this.Expand();
        }
    }

    /// <summary>
    /// 表达一个纯属性表数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetTabular : WorkspaceTreeNodeDatasetVector
    {
        public WorkspaceTreeNodeDatasetTabular(DatasetVector datasetVector, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetVector, nodeStatus, parentNode)
        {
        }

        /// <summary>
        /// Declared new static, so it hides the inherited BulidNode and only calls written as
        /// WorkspaceTreeNodeDatasetTabular.BulidNode reach it. It builds no children, subscribes to
        /// no events, and returns null if the constructor throws.
        /// </summary>
        internal new static WorkspaceTreeNodeDatasetTabular BulidNode(DatasetVector datasetVector, WorkspaceTreeNodeDataset parentNode)
        {
            WorkspaceTreeNodeDatasetTabular node = null;
            try
            {
                node = new WorkspaceTreeNodeDatasetTabular(datasetVector, WorkspaceTreeNodeStatus.Normal, parentNode);

            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

    }
    /// <summary>
    /// 表达一个数据集组中的一个数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetGridCollectionItem : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// The alias given at construction; GetData and DatasetAliasName return it.
        /// </summary>
        private string m_datasetAliasName;
        public WorkspaceTreeNodeDatasetGridCollectionItem(string aliasName, Workspace workspace, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.DatasetGridCollectionItem, nodeStatus, parentNode)
        {
            this.m_datasetAliasName = aliasName;
            // Text and Name are both set to the alias, and the parent collection node's Renamed
            // and Removed handlers find this node through that Name key.
            this.Text = aliasName;
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        public override object GetData()
        {
            // The data for this node is its alias string, not a dataset object.
            return this.DatasetAliasName;
        }

        public string DatasetAliasName
        {
            get
            {
                return m_datasetAliasName;
            }
        }

        public DatasetType DatasetType
        {
            get
            {
                // Always Grid, without consulting the parent collection.
                return DatasetType.Grid;
            }
        }

        public DatasetGridCollection GetParentCollection()
        {
            // Requires the parent to be a grid collection node; for any other parent the as-cast
            // gives null and reading its property throws NullReferenceException.
            return (this.ParentNode as WorkspaceTreeNodeDatasetGridCollection).DatasetGridCollection;
        }

        //名字重命名，返回重命名之后的中文名
        internal override string Rename(string newName)
        {
            // The parent collection is asked to rename only when newName is non-empty, differs
            // from the stored alias and is reported available. The tree text is not changed here;
            // the parent's collection_Renamed handler updates Text and Name when the collection
            // raises Renamed. newName is returned in every case, including when no rename took
            // place.
            if (!string.IsNullOrEmpty(newName) && !newName.Equals(this.m_datasetAliasName))
            {
                try
                {
                    DatasetGridCollection parentCollection = this.GetParentCollection();
                    if (parentCollection.IsAvailableAliasName(newName))
                    {
                        parentCollection.Rename(this.m_datasetAliasName, newName);
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }

            return newName;
        }

        /// <summary>
        /// The datasetName parameter carries the alias; the method returns null if the constructor
        /// throws.
        /// </summary>
        internal static WorkspaceTreeNodeDatasetGridCollectionItem BulidNode(string datasetName, Workspace workspace, WorkspaceTreeNodeDataset parentNode)
        {
            WorkspaceTreeNodeDatasetGridCollectionItem node = null;
            try
            {
                node = new WorkspaceTreeNodeDatasetGridCollectionItem(datasetName, workspace, WorkspaceTreeNodeStatus.Normal, parentNode);

            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

    }
    /// <summary>
    /// 表达一个数据集组中的一个数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetImageCollectionItem : WorkspaceTreeNodeBase
    {
        private string m_datasetAliasName;
        public WorkspaceTreeNodeDatasetImageCollectionItem(string datasetAliasName, Workspace workspace, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.DatasetImageCollectionItem, nodeStatus, parentNode)
        {
            m_datasetAliasName = datasetAliasName;
            // As in the grid item, the alias is the display text and also the key that the
            // parent's handlers look up.
            this.Text = datasetAliasName;
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        public override object GetData()
        {
            return this.DatasetAliasName;
        }

        public DatasetImageCollection GetParentCollection()
        {
            // Requires an image collection parent; otherwise the cast gives null and the property
            // read throws.
            return (this.ParentNode as WorkspaceTreeNodeDatasetImageCollection).DatasetImageCollection;
        }

        //名字重命名，返回重命名之后的中文名
        internal override string Rename(string newName)
        {
            // Same rule as the grid item: the rename goes to the parent collection only for a
            // non-empty, different, available alias, and newName is returned whether or not the
            // rename happened.
            if (!string.IsNullOrEmpty(newName) && !newName.Equals(this.m_datasetAliasName))
            {
                try
                {
                    DatasetImageCollection parentCollection = this.GetParentCollection();
                    if (parentCollection.IsAvailableAliasName(newName))
                    {
                        parentCollection.Rename(this.m_datasetAliasName, newName);
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
            return newName;
        }

        public string DatasetAliasName
        {
            get
            {
                return m_datasetAliasName;
            }
        }

        public DatasetType DatasetType
        {
            get
            {
                // Always Image, without consulting the parent collection.
                return DatasetType.Image;
            }
        }

        /// <summary>
        /// Returns null if the constructor throws; the image collection node's UpdateChildNode and
        /// collection_Added both build their items here.
        /// </summary>
        internal static WorkspaceTreeNodeDatasetImageCollectionItem BulidNode(string datasetName, Workspace workspace, WorkspaceTreeNodeDataset parentNode)
        {
            WorkspaceTreeNodeDatasetImageCollectionItem node = null;
            try
            {
                node = new WorkspaceTreeNodeDatasetImageCollectionItem(datasetName, workspace, WorkspaceTreeNodeStatus.Normal, parentNode);

            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
