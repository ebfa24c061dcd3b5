/*
 * Child node of a topology dataset that groups the datasets taking part in its topology relations.
 * The constructor keeps the dataset's RelationItems. When there is at least one item, it also
 * listens for dataset renames in the datasource of the first item's dataset, so child captions can
 * follow. BuildChildNodes clears the children and passes each relation dataset of point, line or
 * region type to AddNodeDatasetVector, inside a BeginUpdate/EndUpdate pair. GetData and the
 * TopologyDatasetRelationItems property both hand out the stored items.
 */
using System;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class WorkspaceTreeNodeTopologyDatasetRelations : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// Collection read from the topology dataset once, at construction; BuildChildNodes always
        /// works from this instance.
        /// </summary>
        private TopologyDatasetRelationItems m_topologyDatasetRelationItems;

        public WorkspaceTreeNodeTopologyDatasetRelations(DatasetTopology datasetTopology, WorkspaceTreeNodeBase parentNode)
            : base(datasetTopology.Datasource.Workspace, WorkspaceTreeNodeDataType.TopologyDatasetRelations, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            // The base call dereferences datasetTopology before this try, so a null argument fails
            // in BulidNode's handler instead.
            try
            {
                m_topologyDatasetRelationItems = datasetTopology.RelationItems;

                // Only the first item's datasource is watched; relation datasets held in other
                // datasources do not trigger Datasets_Renamed.
                if (m_topologyDatasetRelationItems != null && m_topologyDatasetRelationItems.Count > 0)
                {
                    m_topologyDatasetRelationItems[0].Dataset.Datasource.Datasets.Renamed += new DatasetRenamedEventHandler(Datasets_Renamed);
                }

                this.Text = StringResources.String_DatasetTopology_Relation;
                this.Name = this.Text;
                this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
                this.SelectedImageKey = this.ImageKey;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        public override object GetData()
        {
            return TopologyDatasetRelationItems;
        }

        public TopologyDatasetRelationItems TopologyDatasetRelationItems
        {
            get
            {
                return m_topologyDatasetRelationItems;
            }
        }

        internal override bool BuildChildNodes()
        {
            // The base implementation runs first and its return value is ignored; this method
            // returns true even when an exception is caught below.
            base.BuildChildNodes();

            bool result = true;

            try
            {
                this.WorkspaceTree.BeginUpdate();
                this.Nodes.Clear();

                // If RelationItems was null, Count throws here; the catch reports it, and the
                // finally still ends the tree update.
                for (int i = 0; i < m_topologyDatasetRelationItems.Count; i++)
                {
                    Dataset dataset = m_topologyDatasetRelationItems[i].Dataset;

                    // Any other DatasetType is skipped.
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region)
                    {
                        AddNodeDatasetVector(dataset, WorkspaceTreeNodeStatus.Normal);
                    }
                }

                // EndUpdate runs in the finally block, so the tree leaves update mode even when the
                // loop throws.
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                // Guarded because the node may have no tree; in that case BeginUpdate above
                // already threw and was reported.
                if (this.WorkspaceTree != null)
                {
                    this.WorkspaceTree.EndUpdate();
                }
            }
            return result;
        }

        private WorkspaceTreeNodeDatasetVector AddNodeDatasetVector(Dataset dataset, WorkspaceTreeNodeStatus nodeStatus)
        {
            WorkspaceTreeNodeDatasetVector nodeDataset = null;

            return nodeDataset;
        }

        private void Datasets_Renamed(object sender, DatasetRenamedEventArgs e)
        {
            try
            {
                // Matches on the displayed Text, so every child showing the old name is renamed.
                // Name is updated too, so key lookups keep working.
                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    if (this.Nodes[i].Text.Equals(e.OldName))
                    {
                        this.Nodes[i].Text = e.NewName;
                        this.Nodes[i].Name = this.Nodes[i].Text;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Returns null when construction throws, including failures in the base constructor call.
        /// </summary>
        internal static WorkspaceTreeNodeTopologyDatasetRelations BulidNode(DatasetTopology datasetTopology, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeTopologyDatasetRelations node = null;

            try
            {
                node = new WorkspaceTreeNodeTopologyDatasetRelations(datasetTopology, parentNode);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
