namespace SuperMap.UI
{
    /// <summary>
    /// 数据类型。
    /// </summary>
    public enum WorkspaceTreeNodeDataType
    {
        /// <summary>
        /// 工作空间。
        /// </summary>
        Workspace,
        /// <summary>
        /// 地图集合。
        /// </summary>
        Maps,
        /// <summary>
        /// 地图名称。
        /// </summary>
        MapName,
        /// <summary>
        /// 场景集合。
        /// </summary>
        Scenes,
        /// <summary>
        /// 场景名称。
        /// </summary>
        SceneName,
        /// <summary>
        /// 布局集合。
        /// </summary>
        Layouts,
        /// <summary>
        /// 布局名称。
        /// </summary>
        LayoutName,
        /// <summary>
        /// 数据源集合。
        /// </summary>
        Datasources,
        /// <summary>
        /// 数据源。
        /// </summary>
        Datasource,
        /// <summary>
        /// 矢量数据集。
        /// </summary>
        DatasetVector,
        /// <summary>
        /// 影像数据集。
        /// </summary>
        DatasetImage,
        /// <summary>
        /// 栅格数据集。
        /// </summary>
        DatasetGrid,
        /// <summary>
        /// WMS数据集。
        /// </summary>
        DatasetWMS,
        /// <summary>
        /// WFS数据集。
        /// </summary>
        DatasetWFS,
        /// <summary>
        /// 数据集集合。
        /// </summary>
        Datasets,
        /// <summary>
        /// 资源管理。
        /// </summary>
        Resources,
        /// <summary>
        /// 创建CAD时修改节点的顺序会造成增加删除节点排列顺序不一致会有内存消耗
        /// WorkspaceTree.Node.Length.ToString()方法
        /// </summary>
        CreateResourcesChildNode,
        /// <summary>
        /// 创建Symbol（）时修改节点的顺序会造成增加删除节点排列顺序不一致会有内存消耗
        /// WorkspaceTree.Node.Length.ToString()方法
        /// </summary>
        CreateCreateSymbol,
        /// <summary>
        /// 填充符号管理。
        /// </summary>
        SymbolFill,
        /// <summary>
        /// 线符号管理。
        /// </summary>
        SymbolLine,
        /// <summary>
        /// 标记符号管理。
        /// </summary>
        SymbolMarker,
        /// <summary>
        /// 图库管理。
        /// </summary>
        Tablets,
        /// <summary>
        /// 创建Dataset时修改节点的顺序会造成增加删除节点排列顺序不一致会有内存消耗
        ///  WorkspaceTree.Node.Length.ToString()方法
        /// </summary>
        CreateDatasetDatasource,
        /// <summary>
        /// 拓扑集关联数据集集合。
        /// </summary>
        TopologyDatasetRelations,
        /// <summary>
        /// 拓扑集错误数据集。
        /// </summary>
        TopologyErrorDatasets,

        /// <summary>
        /// Layout element kinds; these members have no comments of their own.
        /// </summary>
        LayoutPage,
        LayoutPages,
        LayoutLeg,
        LayoutScaleBar,
        LayoutNorthArrow,
        LayoutGridLegendNode,
        LayoutRow,
        LayoutColumn,
        LayoutLayerView,
        LayoutLine,
        LayoutEllipse,
        LayoutPolygon,
        LayoutImage,
        LayoutSymbolComponent,
        LayoutLayoutComponent,
        LayoutText,
        LayoutPageHeader,
        LayoutPageFooter,
    };

    /// <summary>
    /// 节点状态。
    /// </summary>
    public enum WorkspaceTreeNodeStatus
    {
        /// <summary>
        /// 普通。
        /// </summary>
        Normal,
        /// <summary>
        /// 修改。
        /// </summary>
        Modified,
        /// <summary>
        /// 新建。
        /// </summary>
        New,
        /// <summary>
        /// 删除。
        /// </summary>
        Deleted
    };
}
