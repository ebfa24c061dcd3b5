using System;

namespace SuperMap.UI
{
    /// <summary>
    /// 交互的类型。
    /// </summary>
    public enum InteractionType
    {
        /// <summary>
        /// 通过keyboard上的delete按键操作。
        /// </summary>
        KeyDelete,

        /// <summary>
        /// 通过keyboard上的F2按键操作。
        /// </summary>
        KeyF2,

        /// <summary>
        /// 通过拖拽文件操作。（包含通过窗口外拖拽文件到tree节点上或通过窗口内拖拽文件进行操作）。
        /// </summary>
        FileDrop,

        /// <summary>
        /// 通过拖拽节点操作。
        /// </summary>
        NodeDrop
    }

    /// <summary>
    /// Layer3DsTree节点类型枚举。
    /// </summary>
    public enum Layer3DsTreeNodeDataType
    {
        /// <summary>
        /// 未知类型。
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 场景View对象类型。
        /// </summary>
        ScreenLayer3D,
        /// <summary>
        /// 三维图层集合对象类型。
        /// </summary>
        Layer3Ds,
        /// <summary>
        /// 三维图层对象类型。
        /// </summary>
        Layer3D,
        /// <summary>
        /// 地形图层集合对象类型。
        /// </summary>
        TerrainLayers,
        /// <summary>
        /// 地形图层对象类型。
        /// </summary>
        TerrainLayer,
        /// <summary>
        /// 三维要素类集合对象类型。
        /// </summary>
        Feature3Ds,
        /// <summary>
        /// 三维要素类对象类型。
        /// </summary>
        Feature3D,
        ///<summary>
        ///几何对象类型。
        ///</summary>
        Geometry,
        /// <summary>
        /// 三维独立值专题图图层中对象类型。
        /// </summary>
        Theme3DUniqueItem,
        /// <summary>
        /// 三维分段专题图图层中对象类型。
        /// </summary>
        Theme3DRangeItem,
        /// <summary>
        /// 三维统计专题图图层中对象类型。
        /// </summary>
        Theme3DGraphItem,
        /// <summary>
        /// 图层分组对象类型。
        /// </summary>
        LayerGroup,
    }

    /// <summary>
    /// 图层树图层节点类型枚举。
    /// </summary>
    public enum LayersTreeNodeDataType
    {
        /// <summary>
        /// 末知类型。
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 图层(Layer)类属性类型。
        /// </summary>
        Layer = 1,

        /// <summary>
        /// 独立值专题图(ThemeUniqueMap)中Item类型。
        /// </summary>
        ThemeUniqueItem = 2,

        /// <summary>
        /// 分段专题图(ThemeRangeMap)中的Item类型。
        /// </summary>
        ThemeRangeItem = 3,

        /// <summary>
        /// 标签专题图(ThemeLabelItem)中的Item类型。
        /// </summary>
        [Obsolete]
        ThemeLabelItem = 4,

         /// <summary>
        /// 统计专图(ThemeGraphItem)中的Item类型。
        /// </summary>
        ThemeGraphItem = 5,

        /// <summary>
        ///网格独立值专题图(ThemeGridUnique)中的Item类型。
        /// </summary>
        ThemeGridUniqueItem = 6,

        /// <summary>
        ///网格分段专题图(ThemeGridRange)中的Item类型。
        /// </summary>
        ThemeGridRangeItem = 7,
 
        /// <summary>
        /// WMS图层的子图层类型。
        /// </summary>
        WmsSubLayer = 8,
        
        /// <summary>
        /// 图层树中遥感图层波段索引节点类型
        /// </summary>
        DisplayBandIndex = 9,

        /// <summary>
        /// 图层组节点类型。
        /// </summary>
        LayerGroup = 10,

        /// <summary>
        /// 栅格颜色映射专题图节点类型
        /// </summary>
        RasterColorItem = 11,

        /// <summary>
        /// 分段标签专题图中的Item类型。
        /// </summary>
        ThemeLabelRangeItem = 12,

        /// <summary>
        /// 独立值标签专题图中的Item类型
        /// </summary>
        ThemeLabelUniqueItem = 13,

        /// <summary>
        /// 量测结果类型。
        /// </summary>
        LayerSnapShot = 14,

        /// <summary>
        /// 影像数据集镶嵌图层类型。
        /// </summary>
        LayerMosaic = 15, 

        /// <summary>
        /// 图层缓存类型。
        /// </summary>
        LayerCache = 16,
        /// <summary>
        /// 图层热力图类型。
        /// </summary>
        LayerHeatMap = 17

    }

    /// <summary>
    /// The explicit values 0 and 1 keep the meaning of stored or compared numbers fixed.
    /// </summary>
    internal enum Line3DBaseType
    {
        Marker = 0,
        Model = 1,
        Section = Marker,
    }

    /// <summary>
    /// These are Win32 list view message IDs, offset from LVM_FIRST (0x1000). For example,
    /// GETHEADER is 0x101F, SETITEM is 0x104C and INSERTITEM is 0x104D. The numbers must match the
    /// system values exactly.
    /// </summary>
    internal enum ListViewMsg : uint
    {
        LVM_FIRST = 0x1000,
        LVM_GETHEADER = LVM_FIRST + 31,
        LVM_SETITEM = LVM_FIRST + 76,
        LVM_INSERTITEM = LVM_FIRST + 77
    }

    internal enum MarkerResourceSource
    {
        None,
        InlineMarkerLib,
        MarkerLibrary,
        NewAdd
    }

    /// <summary>
    /// None is 0, so a default value means no measurement.
    /// </summary>
    internal enum MeasureType
    {
        None,
        Distance,
        Area,
        Angle,
        Distance_Angle
    }

    internal enum OpenReason
    {
        Add,
        Edit
    }

    /// <summary>
    /// Office2007 is the only style, and it is also the default value 0.
    /// </summary>
    internal enum RenderStyle
    {
        Office2007
    }

    /// <summary>
    /// 选择状态改变的事件委托。
    /// </summary>
    /// <param name="sender">发送消息的类。</param>
    /// <param name="e">选择状态消息的参数。</param>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    internal enum StyleType
    {
        Style,
        Style3D,
        PointStyle
    }

    /// <summary>
    /// The flags of a window position change (WINDOWPOS.flags).
    /// </summary>
    [Flags]
    internal enum SWP_Flags
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOREDRAW = 0x0008,
        SWP_NOACTIVATE = 0x0010,
        SWP_FRAMECHANGED = 0x0020,
        SWP_SHOWWINDOW = 0x0040,
        SWP_HIDEWINDOW = 0x0080,
        SWP_NOCOPYBITS = 0x0100,
        SWP_NOOWNERZORDER = 0x0200,
        SWP_NOSENDCHANGING = 0x0400,
    }

    internal enum SymbolMarkerPropertyFormStyle
    {
        Null,
        Point,
        Line,
        Fill,
        Text
    }

    internal enum SymbolMarkerType
    {
        Null,

        Vector,

        Raster,

        Mix,

        Text,

        SVG
    }

    /// <summary>
    /// Tree上图标的类型。如可见，可查询等。
    /// </summary>
    [Flags]
    public enum TreeIconTypes
    {
        /// <summary>
        /// 无图标。
        /// </summary>
        None = 0,

        /// <summary>
        /// 是否可见图标。
        /// </summary>
        Visible = 1,

        /// <summary>
        /// 是否可以查询图标。
        /// </summary>
        Selectable = 2,

        /// <summary>
        /// 是否可以编辑。
        /// </summary>
        Editable = 4,

        /// <summary>
        /// 是否可以参与对齐。
        /// </summary>
        Snapable = 8,

        /// <summary>
        /// 是否可以一直渲染（不受所设定的缩放比例的控制）(2003版无效果, 2005版属性名改为Expanded)。
        /// </summary>
        [Obsolete]
        AlwaysRender = 16,

        /// <summary>
        /// 显示该对象的类型的图标。
        /// </summary>
        TypeIcon = 32,

        /// <summary>
        /// 所有图标。
        /// </summary>
        AllIcon = Visible | Selectable | Editable | Snapable | TypeIcon
    }

    /// <summary>
    /// Tree中结点的排序方式。
    /// </summary>
    public enum TreeNodeSortMode
    {
        /// <summary>
        /// 按名称排序。
        /// </summary>
        Name,

        /// <summary>
        /// 按创建顺序排序。
        /// </summary>
        Index,

        /// <summary>
        /// 按类型排序。
        /// </summary>
        Type
    }

    /// <summary>
    /// 子项选中状态改变事件的托管。
    /// </summary>
    internal delegate void MouseSelectChangedHandler(object sender, MouseSelectChangedEventArgs args);

    /// <summary>
    /// items发生多个删除时，执行该委托事件。
    /// </summary>
    /// <param name="sender">发生事件对象。</param>
    /// <param name="args">包含Item信息。</param>
    internal delegate void MultiDeletedEventHandler(object sender, MultiDeletedEventArgs args);

    /// <summary>
    /// Field order and types mirror the native notification header, since the struct is read from a
    /// message pointer. Reordering or resizing a field breaks marshaling.
    /// </summary>
    internal struct NMHDR
    {
        public IntPtr hwndFrom;
        public UIntPtr idFrom;
        public uint code;
    }

    /// <summary>
    /// The header must stay the first field so this struct can be read wherever an NMHDR pointer
    /// arrives.
    /// </summary>
    internal struct OFNOTIFY
    {
        public NMHDR hdr;
        public IntPtr OpenFileName;
        public IntPtr fileNameShareViolation;
    }

    /// <summary>
    /// If this delegate is handed to native code, a managed reference must outlive its use, or the
    /// collector may free it while it can still be called.
    /// </summary>
    internal delegate IntPtr OfnHookProc(IntPtr hWnd, ushort msg, int wParam, IntPtr lParam);
}
