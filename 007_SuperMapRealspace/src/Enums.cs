/*
 * Declares the int-backed enumerations shared across the Realspace namespace, each member with an
 * explicit number so that casts to and from int give stable values. Most start at 0 and go up by
 * one, but Layer3DVectorFileDataType uses scattered numbers, and Layer3DType and Theme3DType give
 * several names to one value. A few declare no members, so without a cast their only value is the
 * default 0.
 */
namespace SuperMap.Realspace
{
    // The enums the part's files use, with the members they use, in the order of first use; the
    // converters in SpaceConvertor and the wrappers map them to the engine's own numbers.

    public enum BoxClipPart
    {
        /// <summary>
        /// ClipNothing is 0, so a field of this type that was never assigned means no clipping
        /// rather than an error.
        /// </summary>
        ClipNothing = 0,
        ClipOuter = 1,
        ClipInner = 2,
        OnlyKeepLine = 3,
    }

    public enum CacheFileType
    {
        OSGB = 0,
        S3M = 1,
        S3MB = 2,
        S3MBZ = 3,
    }

    public enum CategoryMode
    {
        UniqueValue = 0,
        RangeValue = 1,
    }

    /// <summary>
    /// With no members, default(CloudConditions) is 0 and its ToString gives "0". Any other value
    /// must come from a cast from int. The same holds for CullModeType, PolygonFrontFace,
    /// OceanQuality and PrecipitationTypes.
    /// </summary>
    public enum CloudConditions
    {
    }

    public enum CullModeType
    {
    }

    public enum EffectType
    {
        POLYLINE = 0,
        REGION = 1,
    }

    public enum FlyEventType
    {
        FlyManagerPropertiesChanged = 0,
        StopCountChanged = 1,
        RoutePropertiesChanged = 2,
        StopPropertiesChanged = 3,
        RouteCountChanged = 4,
        CurrentRouteChanged = 5,
    }

    public enum FlyStatus
    {
        Stop = 0,
        Pause = 1,
        Play = 2,
    }

    public enum FlyTurningMode
    {
        Smooth = 0,
        Directly = 1,
    }

    public enum FlyingMode
    {
        ToCenterPoint = 0,
        ToPosition = 1,
    }

    public enum FogMode
    {
        EXP = 0,
        EXP2 = 1,
        LINEAR = 2,
    }

    public enum GraduatedMode3D
    {
        Constant = 0,
        SquareRoot = 1,
        Logarithm = 2,
    }

    public enum Layer3DSettingType
    {
        Volume = 0,
        Grid = 1,
        Image = 2,
        Vector = 3,
    }

    /// <summary>
    /// The numbers are neither contiguous nor in order, so code must not loop over a range or
    /// assume a cast int names a member. Enum.IsDefined checks a raw value against exactly these
    /// seven.
    /// </summary>
    public enum Layer3DVectorFileDataType
    {
        Model = 203,
        Region = 12,
        Point = 2,
        Line = 5,
        Network = 6,
        Text = 13,
        Network3D = 205,
    }

    public enum LightType
    {
        Point = 0,
        Directional = 1,
        Spotlight = 2,
    }

    public enum LoadingMode
    {
        LOD_Loading = 0,
        All_Loading = 1,
    }

    public enum LoadingPriorityEnum
    {
        Root_Priority = 0,
        Child_Priority = 1,
        UsePagedLodInfo = 2,
        Child_Priority_NonLinear = 3,
    }

    public enum MixColorType
    {
        REPLACE = 0,
        MIX = 1,
    }

    public enum ModelSymbolMatchMode
    {
        None = 0,
        AlignPipeLine = 1,
    }

    public enum ModifyRegionMode
    {
        ClipInside = 0,
        ClipOutside = 1,
        Mosaic = 2,
    }

    public enum ObjectsOperationType
    {
        Reset = 0,
        Offset = 1,
        Clip = 2,
    }

    public enum VisibleMode
    {
        Reset = 0,
        OnlyHidden = 1,
        OnlyVisible = 2,
    }

    public enum PolygonFrontFace
    {
    }

    public enum MultiComputerRenderIndex
    {
        /// <summary>
        /// The six members run 0 to 5 with no gaps, so a value can serve directly as an index into
        /// a six-element array.
        /// </summary>
        Front = 0,
        Left = 1,
        Right = 2,
        Back = 3,
        Top = 4,
        Bottom = 5,
    }

    public enum MultiViewportMode
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Quad = 3,
        Triple = 4,
        VerticalTrisection = 5,
    }

    public enum ParallaxMode
    {
        NegativeParallax = 0,
        PositiveParallax = 1,
    }

    public enum SceneType
    {
        Globe = 0,
        NonEarthFlat = 1,
    }

    /// <summary>
    /// RightLeft is 0, so an unset StereoMode reads as RightLeft, not as no stereo.
    /// </summary>
    public enum StereoMode
    {
        RightLeft = 0,
        Anaglyphic = 1,
        QuadBuffer = 2,
        LeftRight = 3,
        LeftRightInverse = 4,
        Autostereoscopic3D = 5,
        HorizontalSplit = 6,
        VerticalSplit = 7,
        OculusVR = 8,
        Htcvive_VR = 9,
    }

    public enum OceanQuality
    {
    }

    public enum PixelToGlobeMode
    {
        Terrain = 0,
        TerrainAndModel = 1,
    }

    public enum ScreenCoordinateUnit
    {
        Ratio = 0,
        Pixel = 1,
    }

    public enum WalkingMode
    {
        None = 0,
        ByKeyboard = 1,
        AutoWalk = 2,
        AutoRun = 3,
    }

    public enum PrecipitationTypes
    {
    }

    public enum RangeMode3D
    {
        EqualInterval = 0,
        SquareRoot = 1,
        StdDeviation = 2,
        Logarithm = 3,
        /// <summary>
        /// CustomInterval is the highest value, 5, and sits after the computed modes in the
        /// numbering.
        /// </summary>
        Quantile = 4,
        CustomInterval = 5,
    }

    public enum ShadowType
    {
        NONE = 0,
        SELECTION = 1,
        ALL = 2,
    }

    public enum SplitterOrientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public enum StopMode
    {
        Wait = 0,
        Smooth = 1,
        Fly = 2,
        Rotation = 3,
    }

    public enum Theme3DGraphTextFormat
    {
        Percent = 0,
        Value = 1,
        Caption = 2,
        CaptionPercent = 3,
        CaptionValue = 4,
    }

    public enum Theme3DGraphType
    {
        Bar = 0,
        Pie = 1,
        StackedBar = 2,
    }

    public enum VolumeRenderMode
    {
        VolumeRendering = 0,
    }

    /// <summary>The layer types. The upper-case names are the spellings the layer tree uses for the same kinds.</summary>
    public enum Layer3DType
    {
        Group3D = 0,
        ImageFile = 1,
        KML = 2,
        Dataset = 3,
        Model = 4,
        Map = 5,
        VectorFile = 6,
        WMS = 7,
        WMTS = 8,
        OSGB = 9,
        DynamicModel = 10,
        VolumeFile = 11,
        Field = 12,
        OSGBGroup = 13,
        GridFile = 14,
        FieldFile = 15,
        FlashPoint = 16,
        /// <summary>
        /// Each alias is defined by naming an earlier member, so it is the same value. For example,
        /// LOCAL == Dataset is true and both are 3, and GRID and GridFile are both 14. Because
        /// names share values, ToString on such a value returns one of the names, and which one is
        /// not guaranteed, so compare values, not strings. Enum.GetValues lists a shared value once
        /// for each of its names.
        /// </summary>
        LOCAL = Dataset,
        IMAGE = ImageFile,
        MODEL = Model,
        MAP_MEMORY = Map,
        VECTORFILE = VectorFile,
        OSGBCACHE = OSGB,
        DYNAMIC_OBJECT = DynamicModel,
        Volume = VolumeFile,
        Group = Group3D,
        GRID = GridFile,
    }

    /// <summary>The 3D theme types. The other spellings are the ones the layer tree uses for the same kinds.</summary>
    public enum Theme3DType
    {
        Unique3D = 0,
        Range3D = 1,
        Label3D = 2,
        Graph3D = 3,
        Custom3D = 4,
        /// <summary>
        /// Unique, UNIQUE and Unique3D are all 0. Label3D and Custom3D have no upper-case alias, so
        /// Enum.Parse with "LABEL" throws unless ignoreCase is true, in which case it matches Label
        /// and yields 2.
        /// </summary>
        Unique = Unique3D,
        Range = Range3D,
        Label = Label3D,
        Graph = Graph3D,
        Custom = Custom3D,
        UNIQUE = Unique3D,
        RANGE = Range3D,
        GRAPH = Graph3D,
    }
}
