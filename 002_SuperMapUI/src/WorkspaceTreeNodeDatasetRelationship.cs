/*
 * Tree node for a dataset relationship in the workspace tree, built on the dataset node base. The
 * constructor labels and keys the node by the relationship's name and picks its icon. GetData
 * hands back the stored dataset cast to DatasetRelationship.
 */
using System;
using SuperMap.Data;


namespace SuperMap.UI
{
    /// <summary>
    /// 表示Workspace Explorer中的状态为DatasetRelationship的节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetRelationship : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetRelationship(DatasetRelationship datasetRelationship, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            :
            base(datasetRelationship, nodeStatus, parentNode)
        {
            this.Text = datasetRelationship.Name;
            // Name mirrors the displayed text, so the node's key in its tree collection is the
            // relationship's name.
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            // The selected icon matches the normal one, so selecting the node does not change its
            // image.
            this.SelectedImageKey = this.ImageKey;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>当前节点中所存储的数据集</returns>
        public override Object GetData()
        {
            return this.DatasetRelationship;
        }

        /// <summary>
        /// 获取DatasetRelationship对象
        /// </summary>
        public DatasetRelationship DatasetRelationship
        {
            get
            {
                DatasetRelationship datasetRelationship = null;
                try
                {
                    // The as cast gives null when the stored dataset is not a DatasetRelationship,
                    // so callers must handle a null result.
                    datasetRelationship = this.Dataset as DatasetRelationship;
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                
                return datasetRelationship;
            }
        }
    }
}
