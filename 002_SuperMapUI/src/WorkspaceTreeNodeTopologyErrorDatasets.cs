/*
 * Child node of a topology dataset that groups its error datasets. It stores the DatasetTopology
 * itself, which GetData returns. BuildChildNodes clears the children and passes the topology's
 * error line, error point and error region datasets, in that order, to AddNodeDatasetVector
 * between BeginUpdate and EndUpdate.
 */
using System;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class WorkspaceTreeNodeTopologyErrorDatasets : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// The whole topology is kept rather than its error datasets, so BuildChildNodes reads the
        /// current error dataset properties each time it runs.
        /// </summary>
        private DatasetTopology m_datasetTopology;

        public WorkspaceTreeNodeTopologyErrorDatasets(DatasetTopology datasetTopology, WorkspaceTreeNodeBase parentNode)
            : base(datasetTopology.Datasource.Workspace, WorkspaceTreeNodeDataType.TopologyErrorDatasets, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            try
            {
                m_datasetTopology = datasetTopology;

                this.Text = StringResources.String_DatasetTopology_Error;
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
            return DatasetTopology;
        }

        public DatasetTopology DatasetTopology
        {
            get
            {
                return m_datasetTopology;
            }
        }

        internal override bool BuildChildNodes()
        {
            // The result is fixed at true; failures are only reported through TraceMessage.
            base.BuildChildNodes();

            bool result = true;

            try
            {
                this.WorkspaceTree.BeginUpdate();
                this.Nodes.Clear();

                // If reading one error dataset throws, the ones after it are skipped, but the
                // finally block still ends the tree update.
                AddNodeDatasetVector(m_datasetTopology.ErrorLineDataset, WorkspaceTreeNodeStatus.Normal);
                AddNodeDatasetVector(m_datasetTopology.ErrorPointDataset, WorkspaceTreeNodeStatus.Normal);
                AddNodeDatasetVector(m_datasetTopology.ErrorRegionDataset, WorkspaceTreeNodeStatus.Normal);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                // Guarded because the node may have no tree; in that case BeginUpdate already
                // threw and was reported.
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

        /// <summary>
        /// Any exception from the base constructor, such as one caused by a null datasetTopology,
        /// is caught here and null is returned.
        /// </summary>
        internal static WorkspaceTreeNodeTopologyErrorDatasets BulidNode(DatasetTopology datasetTopology, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeTopologyErrorDatasets node = null;

            try
            {
                node = new WorkspaceTreeNodeTopologyErrorDatasets(datasetTopology, parentNode);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
