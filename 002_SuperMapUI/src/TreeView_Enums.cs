/*
 * Bit-flag kinds for workspace tree nodes, plus a separate edit status for a node. Each kind takes
 * one bit of a 64-bit value, so a set of kinds can be passed as one mask and tested with bitwise
 * AND.
 */
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The long backing type is needed because the map, scene, layout and resource bits start at
    /// 0x100000000, beyond 32 bits.
    /// </summary>
    [Flags]
    public enum WorkspaceTreeNodeDataType : long
    {
        /// <summary>
        /// Union of the listed kinds; Unknown adds nothing since it is zero, and the three
        /// collection-item kinds are left out, so those nodes fail a test against All.
        /// </summary>
        All = Unknown
            | Workspace
            | Datasources | Datasource
            | DatasetUnknown | DatasetTabular | DatasetVector | DatasetVectorCollection
            | DatasetImage | DatasetImageCollection | DatasetGrid | DatasetGridCollection
            | DatasetTopology | DatasetRelationship | TopologyDatasetRelations | TopologyErrorDatasets | DatasetMosaic
            | DatasetGroup | DatasetVolume
            | Resources | SymbolMarker | SymbolLine | SymbolFill
            | Maps | MapName
            | Scenes | SceneName
            | Layouts | LayoutName,
        /// <summary>
        /// Zero, so it never matches a bitwise test and acts as the empty mask.
        /// </summary>
        Unknown = 0x0,
        Workspace = 0x0001,
        Datasources = 0x0002,
        Datasource = 0x0004,
        DatasetUnknown = 0x0008,
        DatasetTabular = 0x0010,
        DatasetVector = 0x0020,
        DatasetImage = 0x0040,
        DatasetGrid = 0x0080,
        DatasetTopology = 0x0100,
        DatasetRelationship = 0x0200,//(SM关系数据集),
        DatasetGroup = 0x0400,//(量算结果数据集标识,二维,三维等所有的量算都通过该标识进行判断),
        DatasetImageCollection = 0x1000,
        DatasetMosaic = 0x8000,
        DatasetVolume = 0x20000,//(数据集-体数据),

        TopologyDatasetRelations = 0x2000,//(拓扑的关联),
        TopologyErrorDatasets = 0x4000,//(拓扑错误集结点),

        DatasetVectorCollection = 0x40000000, //(矢量数据集群),
        /// <summary>
        /// 矢量数据集群下的数据集类型。
        /// </summary>
        DatasetVectorCollectionItem = 0x80000000,//(矢量数据集群中的数据集),
        DatasetGridCollectionItem = 0x1000000,//(栅格数据集群中的数据集),
        DatasetImageCollectionItem = 0x20000000,//(影像数据集群中的数据集),
        DatasetGridCollection = 0x800,//(栅格数据集集),

        Maps = 0x100000000,
        MapName = 0x200000000,

        Scenes = 0x400000000,
        SceneName = 0x800000000,

        Layouts = 0x1000000000,
        LayoutName = 0x2000000000,

        Resources = 0x4000000000,
        SymbolMarker = 0x8000000000,
        SymbolLine = 0x10000000000,
        SymbolFill = 0x20000000000,

        /// <summary>
        /// Mask for any dataset kind: DatasetGrid (0x80) AND Dataset is nonzero, while
        /// DatasetGroup, the topology child nodes and the collection-item kinds give zero.
        /// </summary>
        Dataset = DatasetUnknown
            | DatasetTabular
            | DatasetVector
            | DatasetImage
            | DatasetGrid
            | DatasetTopology
            | DatasetRelationship
            | DatasetVectorCollection
            | DatasetGridCollection
            | DatasetImageCollection
            | DatasetMosaic//影像数据集
            | DatasetVolume
    }

    /// <summary>
    /// Plain values, not flags, for whether a node is unchanged, modified or newly created.
    /// </summary>
    internal enum WorkspaceTreeNodeStatus
    {
        Normal = 0,
        Modified = 1,
        New = 2,
    }
}
