using System;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 表达一个数据集的树节点: the node of one dataset; BulidNode picks the node class by the kind
    /// of dataset.
    /// </summary>
    internal class WorkspaceTreeNodeDataset : WorkspaceTreeNodeBase
    {
        private Dataset m_dataset;

        public WorkspaceTreeNodeDataset(Dataset dataset, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(dataset.Datasource.Workspace, GetNodeType(dataset), nodeStatus, parentNode)
        {
            m_dataset = dataset;
            this.Text = dataset.Name;
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        public override object GetData()
        {
            return m_dataset;
        }

        public Dataset Dataset
        {
            get
            {
                return m_dataset;
            }
        }

        /// <summary>
        /// Hands the new name to the dataset and returns the name in force; the datasource node
        /// follows its datasets' Renamed event.
        /// </summary>
        internal override string Rename(string newName)
        {
            m_dataset.Name = newName;
            return m_dataset.Name;
        }

        /// <summary>
        /// The node kind of a dataset, by its type.
        /// </summary>
        internal static WorkspaceTreeNodeDataType GetNodeType(Dataset dataset)
        {
            if (dataset is DatasetRelationship)
            {
                return WorkspaceTreeNodeDataType.DatasetRelationship;
            }
            switch (dataset.Type)
            {
                case DatasetType.Tabular:
                    return WorkspaceTreeNodeDataType.DatasetTabular;
                case DatasetType.Image:
                case DatasetType.WMS:
                case DatasetType.WCS:
                    return WorkspaceTreeNodeDataType.DatasetImage;
                case DatasetType.Grid:
                    return WorkspaceTreeNodeDataType.DatasetGrid;
                case DatasetType.Topology:
                    return WorkspaceTreeNodeDataType.DatasetTopology;
                case DatasetType.GridCollection:
                    return WorkspaceTreeNodeDataType.DatasetGridCollection;
                case DatasetType.ImageCollection:
                    return WorkspaceTreeNodeDataType.DatasetImageCollection;
                case DatasetType.Volume:
                    return WorkspaceTreeNodeDataType.DatasetVolume;
                case DatasetType.Mosaic:
                    return WorkspaceTreeNodeDataType.DatasetMosaic;
                case DatasetType.VectorCollection:
                    return WorkspaceTreeNodeDataType.DatasetVectorCollection;
                case DatasetType.Unknown:
                    return WorkspaceTreeNodeDataType.DatasetUnknown;
                default:
                    return dataset is DatasetVector ? WorkspaceTreeNodeDataType.DatasetVector : WorkspaceTreeNodeDataType.DatasetUnknown;
            }
        }

        /// <summary>
        /// Builds the node of a dataset and its children; returns null when building throws.
        /// </summary>
        internal static WorkspaceTreeNodeDataset BulidNode(Dataset dataset, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeDataset node = null;
            try
            {
                switch (GetNodeType(dataset))
                {
                    case WorkspaceTreeNodeDataType.DatasetTabular:
                        node = new WorkspaceTreeNodeDatasetTabular((DatasetVector)dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        break;
                    case WorkspaceTreeNodeDataType.DatasetVector:
                        node = new WorkspaceTreeNodeDatasetVector((DatasetVector)dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        break;
                    case WorkspaceTreeNodeDataType.DatasetImage:
                        node = new WorkspaceTreeNodeDatasetImage((DatasetImage)dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        break;
                    case WorkspaceTreeNodeDataType.DatasetGrid:
                        node = new WorkspaceTreeNodeDatasetGrid((DatasetGrid)dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        break;
                    case WorkspaceTreeNodeDataType.DatasetVolume:
                        node = new WorkspaceTreeNodeDatasetVolume((DatasetVolume)dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        break;
                    case WorkspaceTreeNodeDataType.DatasetTopology:
                        node = new WorkspaceTreeNodeDatasetTopology((DatasetTopology)dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        node.UpdateChildNode();
                        break;
                    case WorkspaceTreeNodeDataType.DatasetRelationship:
                        node = new WorkspaceTreeNodeDatasetRelationship((DatasetRelationship)dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        break;
                    case WorkspaceTreeNodeDataType.DatasetGridCollection:
                        node = WorkspaceTreeNodeDatasetGridCollection.BuildNode((DatasetGridCollection)dataset, parentNode);
                        break;
                    case WorkspaceTreeNodeDataType.DatasetImageCollection:
                        node = WorkspaceTreeNodeDatasetImageCollection.BuildNode((DatasetImageCollection)dataset, parentNode);
                        break;
                    default:
                        node = new WorkspaceTreeNodeDataset(dataset, WorkspaceTreeNodeStatus.Normal, parentNode);
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }

    /// <summary>
    /// 表达一个矢量数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetVector : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetVector(DatasetVector datasetVector, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetVector, nodeStatus, parentNode)
        {
        }

        public DatasetVector DatasetVector
        {
            get
            {
                return this.Dataset as DatasetVector;
            }
        }
    }

    /// <summary>
    /// 表达一个影像数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetImage : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetImage(DatasetImage datasetImage, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetImage, nodeStatus, parentNode)
        {
        }

        public DatasetImage DatasetImage
        {
            get
            {
                return this.Dataset as DatasetImage;
            }
        }
    }

    /// <summary>
    /// 表达一个栅格数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetGrid : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetGrid(DatasetGrid datasetGrid, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetGrid, nodeStatus, parentNode)
        {
        }

        public DatasetGrid DatasetGrid
        {
            get
            {
                return this.Dataset as DatasetGrid;
            }
        }
    }

    /// <summary>
    /// 表达一个体数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetVolume : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetVolume(DatasetVolume datasetVolume, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetVolume, nodeStatus, parentNode)
        {
        }

        public DatasetVolume DatasetVolume
        {
            get
            {
                return this.Dataset as DatasetVolume;
            }
        }
    }

    /// <summary>
    /// 表达一个拓扑数据集的树节点: its children are the node of the related datasets and the node
    /// of the error datasets.
    /// </summary>
    internal class WorkspaceTreeNodeDatasetTopology : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetTopology(DatasetTopology datasetTopology, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(datasetTopology, nodeStatus, parentNode)
        {
        }

        public DatasetTopology DatasetTopology
        {
            get
            {
                return this.Dataset as DatasetTopology;
            }
        }

        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            AddChildNode(WorkspaceTreeNodeTopologyDatasetRelations.BulidNode(this.DatasetTopology, this));
            AddChildNode(WorkspaceTreeNodeTopologyErrorDatasets.BulidNode(this.DatasetTopology, this));
        }
    }

    /// <summary>
    /// 表达矢量数据集集合中的一个数据集的树节点
    /// </summary>
    internal class WorkspaceTreeNodeDatasetVectorCollectionItem : WorkspaceTreeNodeBase
    {
        private CollectionDatasetInfo m_datasetInfo;

        public WorkspaceTreeNodeDatasetVectorCollectionItem(CollectionDatasetInfo datasetInfo, Workspace workspace, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.DatasetVectorCollectionItem, nodeStatus, parentNode)
        {
            m_datasetInfo = datasetInfo;
            this.Text = datasetInfo.DatasetName;
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        public override object GetData()
        {
            return m_datasetInfo;
        }

        public CollectionDatasetInfo DatasetInfo
        {
            get
            {
                return m_datasetInfo;
            }
        }
    }
}
