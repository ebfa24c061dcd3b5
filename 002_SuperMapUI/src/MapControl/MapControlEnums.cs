// The map control's enumerations. The control stands in for the absent engine control; its
// enumerations list the members the callers use, in the order they first use them.
namespace SuperMap.UI
{
    /// <summary>What the mouse does on a map control.</summary>
    public enum Action
    {
        Null,
        Default,
        Select,
        Select2,
        SelectPlus,
        Pan,
        ZoomIn,
        ZoomOut,
        ZoomFree,
        ZoomPan,
        MeasureArea,
        PointInput,
        VertexAdd,
        VertexEdit,
        EditVerticeEdit,
        EditVerticeInsert,
        MarkerEdit,
        FreeLine,
        FreePolygon,
        CreatePoint,
        CreatePolyline,
        CreatePolygon,
        CreateRectangle,
        CreateRoundRectangle,
        CreateCircle,
        CreateEllipse,
        CreateParallelogram,
        CreateCurve,
        CreateText,
        CreateArcbyTowPexpand,
    }

    /// <summary>Whether a tracked geometry only raises Tracked, or is also added to the editable layer.</summary>
    public enum TrackMode
    {
        Default,
        Edit,
        Track,
    }

    public enum SnapMode
    {
        POINT_ON_ENDPOINT,
        POINT_ON_EXTENSION,
        POINT_ON_LINE,
        POINT_ON_MIDPOINT,
        POINT_ON_POINT,
        POINT_WITH_HORIZONTAL_OR_VERTICAL,
        LINE_WITH_FIXEDANGLE,
        LINE_WITH_FIXEDLENGTH,
        LINE_WITH_HORIZONTAL_OR_VERTICAL,
        LINE_WITH_INTERSECTION,
        LINE_WITH_PARALLEL,
        LINE_WITH_PERPENDICULAR,
    }

    public enum SelectionMode
    {
        Default,
        Click,
    }

    public enum InteractionMode
    {
        Default,
        Query,
        All,
        Edit,
        Editing,
    }

    public enum ElementsAlignment
    {
        Left,
        VMiddle,
        Right,
        Top,
        HMiddle,
        Bottom,
    }

    /// <summary>The handle of an edited geometry being dragged.</summary>
    public enum EditHandle
    {
        Rotate,
    }
}
