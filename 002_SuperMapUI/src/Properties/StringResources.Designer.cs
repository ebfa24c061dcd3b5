namespace SuperMap.UI.Properties {
    internal partial class StringResources {

        internal static string String_DisplaySize {
            get {
                return ResourceManager.GetString("String_DisplaySize", resourceCulture);
            }
        }
        
        internal static string String_DisplayWidth {
            get {
                return ResourceManager.GetString("String_DisplayWidth", resourceCulture);
            }
        }
        
        internal static string String_DistanceUnit_Meter {
            get {
                return ResourceManager.GetString("String_DistanceUnit_Meter", resourceCulture);
            }
        }
        
        internal static string String_DMSFormat {
            get {
                return ResourceManager.GetString("String_DMSFormat", resourceCulture);
            }
        }
        
        internal static string String_Dot {
            get {
                return ResourceManager.GetString("String_Dot", resourceCulture);
            }
        }
        
        internal static string String_DragImage {
            get {
                return ResourceManager.GetString("String_DragImage", resourceCulture);
            }
        }
        
        internal static string String_Edit {
            get {
                return ResourceManager.GetString("String_Edit", resourceCulture);
            }
        }
        
        internal static string String_EditControlInfo {
            get {
                return ResourceManager.GetString("String_EditControlInfo", resourceCulture);
            }
        }
        
        internal static string String_EditSymbol_ThreeDot {
            get {
                return ResourceManager.GetString("String_EditSymbol_ThreeDot", resourceCulture);
            }
        }
        
        internal static string String_EntirView {
            get {
                return ResourceManager.GetString("String_EntirView", resourceCulture);
            }
        }
        
        internal static string String_ErrorMessage {
            get {
                return ResourceManager.GetString("String_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string String_ErrorTip_CopyChildSymbolGroup {
            get {
                return ResourceManager.GetString("String_ErrorTip_CopyChildSymbolGroup", resourceCulture);
            }
        }
        
        internal static string String_ErrorTip_CopySameSymbolGroup {
            get {
                return ResourceManager.GetString("String_ErrorTip_CopySameSymbolGroup", resourceCulture);
            }
        }
        
        internal static string String_ErrorTip_MoveChildSymbolGroup {
            get {
                return ResourceManager.GetString("String_ErrorTip_MoveChildSymbolGroup", resourceCulture);
            }
        }
        
        internal static string String_ErrorTip_MoveSameSymbolGroup {
            get {
                return ResourceManager.GetString("String_ErrorTip_MoveSameSymbolGroup", resourceCulture);
            }
        }
        
        internal static string String_ErrorWhenCopySymbolGroup {
            get {
                return ResourceManager.GetString("String_ErrorWhenCopySymbolGroup", resourceCulture);
            }
        }
        
        internal static string String_ErrorWhenMoveSymbolGroup {
            get {
                return ResourceManager.GetString("String_ErrorWhenMoveSymbolGroup", resourceCulture);
            }
        }
        
        internal static string String_ErrorWhenRename {
            get {
                return ResourceManager.GetString("String_ErrorWhenRename", resourceCulture);
            }
        }
        
        internal static string String_Exception_ParametersNotNull {
            get {
                return ResourceManager.GetString("String_Exception_ParametersNotNull", resourceCulture);
            }
        }
        
        internal static string String_Exception_PropertiesNotNull {
            get {
                return ResourceManager.GetString("String_Exception_PropertiesNotNull", resourceCulture);
            }
        }
        
        internal static string String_Exception_ResourcesNotNull {
            get {
                return ResourceManager.GetString("String_Exception_ResourcesNotNull", resourceCulture);
            }
        }
        
        internal static string String_Exception_SymbolNotInResources {
            get {
                return ResourceManager.GetString("String_Exception_SymbolNotInResources", resourceCulture);
            }
        }
        
        internal static string String_Exit {
            get {
                return ResourceManager.GetString("String_Exit", resourceCulture);
            }
        }
        
        internal static string String_Expand {
            get {
                return ResourceManager.GetString("String_Expand", resourceCulture);
            }
        }
        
        internal static string String_Export {
            get {
                return ResourceManager.GetString("String_Export", resourceCulture);
            }
        }
        
        internal static string String_ExportGridSymbolMarker {
            get {
                return ResourceManager.GetString("String_ExportGridSymbolMarker", resourceCulture);
            }
        }
        
        internal static string String_ExportImageSymbolFill {
            get {
                return ResourceManager.GetString("String_ExportImageSymbolFill", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbol {
            get {
                return ResourceManager.GetString("String_ExportSymbol", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolAsLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolAsLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolFillAsLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolFillAsLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolFillLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolFillLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolFillLibraryAsOldFile {
            get {
                return ResourceManager.GetString("String_ExportSymbolFillLibraryAsOldFile", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolLibraryAsV6R {
            get {
                return ResourceManager.GetString("String_ExportSymbolLibraryAsV6R", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolLineAsLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolLineAsLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolLineLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolLineLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolLineLibraryAsOldFile {
            get {
                return ResourceManager.GetString("String_ExportSymbolLineLibraryAsOldFile", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolMarkerAsLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolMarkerAsLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolMarkerLibrary {
            get {
                return ResourceManager.GetString("String_ExportSymbolMarkerLibrary", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolMarkerLibraryAsOldFile {
            get {
                return ResourceManager.GetString("String_ExportSymbolMarkerLibraryAsOldFile", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolToBitmap {
            get {
                return ResourceManager.GetString("String_ExportSymbolToBitmap", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolToBitmapFormCaption {
            get {
                return ResourceManager.GetString("String_ExportSymbolToBitmapFormCaption", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolToSVG {
            get {
                return ResourceManager.GetString("String_ExportSymbolToSVG", resourceCulture);
            }
        }
        
        internal static string String_ExportSymbolToSVGFormCaption {
            get {
                return ResourceManager.GetString("String_ExportSymbolToSVGFormCaption", resourceCulture);
            }
        }
        
        internal static string String_ExternalSymbolLibInfoForm_OpenFormText {
            get {
                return ResourceManager.GetString("String_ExternalSymbolLibInfoForm_OpenFormText", resourceCulture);
            }
        }
        
        internal static string String_ExternalSymbolLibrary_LibraryFileNotFound {
            get {
                return ResourceManager.GetString("String_ExternalSymbolLibrary_LibraryFileNotFound", resourceCulture);
            }
        }
        
        internal static string String_ExternalSymbolLibraryBar_HasOpened {
            get {
                return ResourceManager.GetString("String_ExternalSymbolLibraryBar_HasOpened", resourceCulture);
            }
        }
        
        internal static string String_FalseEasting {
            get {
                return ResourceManager.GetString("String_FalseEasting", resourceCulture);
            }
        }
        
        internal static string String_FalseNorthing {
            get {
                return ResourceManager.GetString("String_FalseNorthing", resourceCulture);
            }
        }
        
        internal static string String_File {
            get {
                return ResourceManager.GetString("String_File", resourceCulture);
            }
        }
        
        internal static string String_FileFilter_GIF {
            get {
                return ResourceManager.GetString("String_FileFilter_GIF", resourceCulture);
            }
        }
        
        internal static string String_FilePath {
            get {
                return ResourceManager.GetString("String_FilePath", resourceCulture);
            }
        }
        
        internal static string String_FillBase {
            get {
                return ResourceManager.GetString("String_FillBase", resourceCulture);
            }
        }
        
        internal static string String_FillBaseCombo_Image {
            get {
                return ResourceManager.GetString("String_FillBaseCombo_Image", resourceCulture);
            }
        }
        
        internal static string String_FillBaseCombo_Null {
            get {
                return ResourceManager.GetString("String_FillBaseCombo_Null", resourceCulture);
            }
        }
        
        internal static string String_FillBaseCombo_Symbol {
            get {
                return ResourceManager.GetString("String_FillBaseCombo_Symbol", resourceCulture);
            }
        }
        
        internal static string String_FillGradientMode_Conical {
            get {
                return ResourceManager.GetString("String_FillGradientMode_Conical", resourceCulture);
            }
        }
        
        internal static string String_FillGradientMode_Linear {
            get {
                return ResourceManager.GetString("String_FillGradientMode_Linear", resourceCulture);
            }
        }
        
        internal static string String_FillGradientMode_None {
            get {
                return ResourceManager.GetString("String_FillGradientMode_None", resourceCulture);
            }
        }
        
        internal static string String_FillGradientMode_Radial {
            get {
                return ResourceManager.GetString("String_FillGradientMode_Radial", resourceCulture);
            }
        }
        
        internal static string String_FillGradientMode_Square {
            get {
                return ResourceManager.GetString("String_FillGradientMode_Square", resourceCulture);
            }
        }
        
        internal static string String_FillLibrary_Filter {
            get {
                return ResourceManager.GetString("String_FillLibrary_Filter", resourceCulture);
            }
        }
        
        internal static string String_FillMode3D_Fill {
            get {
                return ResourceManager.GetString("String_FillMode3D_Fill", resourceCulture);
            }
        }
        
        internal static string String_FillMode3D_Line {
            get {
                return ResourceManager.GetString("String_FillMode3D_Line", resourceCulture);
            }
        }
        
        internal static string String_FillMode3D_LineAndFill {
            get {
                return ResourceManager.GetString("String_FillMode3D_LineAndFill", resourceCulture);
            }
        }
        
        internal static string String_Find {
            get {
                return ResourceManager.GetString("String_Find", resourceCulture);
            }
        }
        
        internal static string String_FixedFillColor {
            get {
                return ResourceManager.GetString("String_FixedFillColor", resourceCulture);
            }
        }
        
        internal static string String_FixedLineColor {
            get {
                return ResourceManager.GetString("String_FixedLineColor", resourceCulture);
            }
        }
        
        internal static string String_FolderName {
            get {
                return ResourceManager.GetString("String_FolderName", resourceCulture);
            }
        }
        
        internal static string String_Font {
            get {
                return ResourceManager.GetString("String_Font", resourceCulture);
            }
        }
        
        internal static string String_FormLayoutSetting_Text {
            get {
                return ResourceManager.GetString("String_FormLayoutSetting_Text", resourceCulture);
            }
        }
        
        internal static string String_FormPaperSetting_FormText {
            get {
                return ResourceManager.GetString("String_FormPaperSetting_FormText", resourceCulture);
            }
        }
        
        internal static string String_FormPaperSetting_MessageBoxMaginInvalid {
            get {
                return ResourceManager.GetString("String_FormPaperSetting_MessageBoxMaginInvalid", resourceCulture);
            }
        }
        
        internal static string String_FormPaperSetting_MessageBoxMaginInvalid1 {
            get {
                return ResourceManager.GetString("String_FormPaperSetting_MessageBoxMaginInvalid1", resourceCulture);
            }
        }
        
        internal static string String_FormPaperSetting_TabPageMargin {
            get {
                return ResourceManager.GetString("String_FormPaperSetting_TabPageMargin", resourceCulture);
            }
        }
        
        internal static string String_FormPaperSetting_TabPagePaper {
            get {
                return ResourceManager.GetString("String_FormPaperSetting_TabPagePaper", resourceCulture);
            }
        }
        
        internal static string String_FormProgressBar_RemainTime {
            get {
                return ResourceManager.GetString("String_FormProgressBar_RemainTime", resourceCulture);
            }
        }
        
        internal static string String_FormTabularUpdataColumn_DataError {
            get {
                return ResourceManager.GetString("String_FormTabularUpdataColumn_DataError", resourceCulture);
            }
        }
        
        internal static string String_FormTabularUpdataColumn_DataErrorTitle {
            get {
                return ResourceManager.GetString("String_FormTabularUpdataColumn_DataErrorTitle", resourceCulture);
            }
        }
        
        internal static string String_FormTabularUpdataColumn_DataLengthError {
            get {
                return ResourceManager.GetString("String_FormTabularUpdataColumn_DataLengthError", resourceCulture);
            }
        }
        
        internal static string String_Forward {
            get {
                return ResourceManager.GetString("String_Forward", resourceCulture);
            }
        }
        
        internal static string String_GeoCircle_Center {
            get {
                return ResourceManager.GetString("String_GeoCircle_Center", resourceCulture);
            }
        }
        
        internal static string String_GeoCircle_Radius {
            get {
                return ResourceManager.GetString("String_GeoCircle_Radius", resourceCulture);
            }
        }
        
        internal static string String_GeoCircleName {
            get {
                return ResourceManager.GetString("String_GeoCircleName", resourceCulture);
            }
        }
        
        internal static string String_GeoEllipse_Center {
            get {
                return ResourceManager.GetString("String_GeoEllipse_Center", resourceCulture);
            }
        }
        
        internal static string String_Geometry_Center {
            get {
                return ResourceManager.GetString("String_Geometry_Center", resourceCulture);
            }
        }
        
        internal static string String_Geometry_Height {
            get {
                return ResourceManager.GetString("String_Geometry_Height", resourceCulture);
            }
        }
        
        internal static string String_Geometry_Rotation {
            get {
                return ResourceManager.GetString("String_Geometry_Rotation", resourceCulture);
            }
        }
        
        internal static string String_Geometry_SemimajorAxis {
            get {
                return ResourceManager.GetString("String_Geometry_SemimajorAxis", resourceCulture);
            }
        }
        
        internal static string String_Geometry_SemiminorAxis {
            get {
                return ResourceManager.GetString("String_Geometry_SemiminorAxis", resourceCulture);
            }
        }
        
        internal static string String_Geometry_Width {
            get {
                return ResourceManager.GetString("String_Geometry_Width", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyStyle3DControl_labelLineWidth {
            get {
                return ResourceManager.GetString("String_GeometryPropertyStyle3DControl_labelLineWidth", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxApplyRotationOnCurrentChildPart {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxApplyRotationOnCurrentChildPart", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxBackTransparent {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxBackTransparent", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxBold {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxBold", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxIsSizeFixed {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxIsSizeFixed", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxItalic {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxItalic", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxOutline {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxOutline", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxShadow {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxShadow", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxStrikeout {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxStrikeout", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_CheckBoxUnderline {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_CheckBoxUnderline", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_GroupBoxChildPart {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_GroupBoxChildPart", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_GroupBoxFontEffect {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_GroupBoxFontEffect", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelAlinement {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelAlinement", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelBackColor {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelBackColor", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelChildPart {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelChildPart", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelFontHeight {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelFontHeight", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelFontName {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelFontName", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelFontSize {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelFontSize", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelFontWidth {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelFontWidth", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelForeColor {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelForeColor", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelRotation {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelRotation", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyTextControl_LabelText {
            get {
                return ResourceManager.GetString("String_GeometryPropertyTextControl_LabelText", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyVertexInfoControl_GroupBoxGeometryInfo {
            get {
                return ResourceManager.GetString("String_GeometryPropertyVertexInfoControl_GroupBoxGeometryInfo", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyVertexInfoControl_GroupBoxNodeInfo {
            get {
                return ResourceManager.GetString("String_GeometryPropertyVertexInfoControl_GroupBoxNodeInfo", resourceCulture);
            }
        }
        
        internal static string String_GeometryPropertyVertexInfoControl_LabelCurrentPart {
            get {
                return ResourceManager.GetString("String_GeometryPropertyVertexInfoControl_LabelCurrentPart", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoArc {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoArc", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoBox {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoBox", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoBSpline {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoBSpline", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoCardinal {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoCardinal", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoChord {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoChord", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoCircle {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoCircle", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoCircle3D {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoCircle3D", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoCompound {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoCompound", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoCone {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoCone", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoCurve {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoCurve", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoCylinder {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoCylinder", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoEllipse {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoEllipse", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoEllipsoid {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoEllipsoid", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoEllipticArc {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoEllipticArc", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoHemiSphere {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoHemiSphere", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoLine {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoLine", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoLine3D {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoLine3D", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoLineM {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoLineM", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoMap {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoMap", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoMapBorder {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoMapBorder", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoMapScale {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoMapScale", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoModel {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoModel", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoNorthArrow {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoNorthArrow", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPicture {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPicture", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPicture3D {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPicture3D", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPie {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPie", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPie3D {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPie3D", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPieCylinder {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPieCylinder", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPlacemark {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPlacemark", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPoint {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPoint", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPoint3D {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPoint3D", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoPyramid {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoPyramid", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoRectangle {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoRectangle", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoRegion {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoRegion", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoRegion3D {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoRegion3D", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoRoundRectangle {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoRoundRectangle", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoSphere {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoSphere", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoText {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoText", resourceCulture);
            }
        }
        
        internal static string String_GeometryType_GeoText3D {
            get {
                return ResourceManager.GetString("String_GeometryType_GeoText3D", resourceCulture);
            }
        }
        
        internal static string String_GeoPrimeMeridian {
            get {
                return ResourceManager.GetString("String_GeoPrimeMeridian", resourceCulture);
            }
        }
        
        internal static string String_GeoRoundRectangle_RadiusX {
            get {
                return ResourceManager.GetString("String_GeoRoundRectangle_RadiusX", resourceCulture);
            }
        }
        
        internal static string String_GeoRoundRectangle_RadiusY {
            get {
                return ResourceManager.GetString("String_GeoRoundRectangle_RadiusY", resourceCulture);
            }
        }
        
        internal static string String_GeoSpheroid {
            get {
                return ResourceManager.GetString("String_GeoSpheroid", resourceCulture);
            }
        }
        
        internal static string String_GeoSpheroid_Axis {
            get {
                return ResourceManager.GetString("String_GeoSpheroid_Axis", resourceCulture);
            }
        }
        
        internal static string String_GeoSpheroid_Flatten {
            get {
                return ResourceManager.GetString("String_GeoSpheroid_Flatten", resourceCulture);
            }
        }
        
        internal static string String_GeoUnit {
            get {
                return ResourceManager.GetString("String_GeoUnit", resourceCulture);
            }
        }
        
        internal static string String_Grid_Property_PropertyInfo {
            get {
                return ResourceManager.GetString("String_Grid_Property_PropertyInfo", resourceCulture);
            }
        }
        
        internal static string String_GridImageSettingForm_ChangeImage {
            get {
                return ResourceManager.GetString("String_GridImageSettingForm_ChangeImage", resourceCulture);
            }
        }
        
        internal static string String_GridSetting {
            get {
                return ResourceManager.GetString("String_GridSetting", resourceCulture);
            }
        }
        
        internal static string String_GridSnap {
            get {
                return ResourceManager.GetString("String_GridSnap", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_MarkerSize {
            get {
                return ResourceManager.GetString("String_GroupBox_MarkerSize", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_Scale {
            get {
                return ResourceManager.GetString("String_GroupBox_Scale", resourceCulture);
            }
        }
        
        internal static string String_GroupBoxSymbolFillBaseProperty {
            get {
                return ResourceManager.GetString("String_GroupBoxSymbolFillBaseProperty", resourceCulture);
            }
        }
        
        internal static string String_GroupBoxSymbolFillBitmapProperty {
            get {
                return ResourceManager.GetString("String_GroupBoxSymbolFillBitmapProperty", resourceCulture);
            }
        }
        
        internal static string String_Header_Color {
            get {
                return ResourceManager.GetString("String_Header_Color", resourceCulture);
            }
        }
        
        internal static string String_Height {
            get {
                return ResourceManager.GetString("String_Height", resourceCulture);
            }
        }
        
        internal static string String_History {
            get {
                return ResourceManager.GetString("String_History", resourceCulture);
            }
        }
        
        internal static string String_Icon {
            get {
                return ResourceManager.GetString("String_Icon", resourceCulture);
            }
        }
        
        internal static string String_IconFileFilter {
            get {
                return ResourceManager.GetString("String_IconFileFilter", resourceCulture);
            }
        }
        
        internal static string String_IconSize {
            get {
                return ResourceManager.GetString("String_IconSize", resourceCulture);
            }
        }
        
        internal static string String_Import {
            get {
                return ResourceManager.GetString("String_Import", resourceCulture);
            }
        }
        
        internal static string String_ImportAutoCADTitle {
            get {
                return ResourceManager.GetString("String_ImportAutoCADTitle", resourceCulture);
            }
        }
        
        internal static string String_ImportGridSymbolMarker {
            get {
                return ResourceManager.GetString("String_ImportGridSymbolMarker", resourceCulture);
            }
        }
        
        internal static string String_ImportGridSymbolMarkerTitle {
            get {
                return ResourceManager.GetString("String_ImportGridSymbolMarkerTitle", resourceCulture);
            }
        }
        
        internal static string String_ImportImageSymbolFill {
            get {
                return ResourceManager.GetString("String_ImportImageSymbolFill", resourceCulture);
            }
        }
        
        internal static string String_ImportLSymbolFillFromFillLibary {
            get {
                return ResourceManager.GetString("String_ImportLSymbolFillFromFillLibary", resourceCulture);
            }
        }
        
        internal static string String_ImportMarker3D {
            get {
                return ResourceManager.GetString("String_ImportMarker3D", resourceCulture);
            }
        }
        
        internal static string String_ImportModel {
            get {
                return ResourceManager.GetString("String_ImportModel", resourceCulture);
            }
        }
        
        internal static string String_ImportModelSymbolMarker {
            get {
                return ResourceManager.GetString("String_ImportModelSymbolMarker", resourceCulture);
            }
        }
        
        internal static string String_ImportProjectionInfo {
            get {
                return ResourceManager.GetString("String_ImportProjectionInfo", resourceCulture);
            }
        }
        
        internal static string String_ImportSVGSymbolMarker {
            get {
                return ResourceManager.GetString("String_ImportSVGSymbolMarker", resourceCulture);
            }
        }
        
        internal static string String_ImportSVGSymbolMarkerTitle {
            get {
                return ResourceManager.GetString("String_ImportSVGSymbolMarkerTitle", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbol {
            get {
                return ResourceManager.GetString("String_ImportSymbol", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolFillFromLibary {
            get {
                return ResourceManager.GetString("String_ImportSymbolFillFromLibary", resourceCulture);
            }
        }
    }
}
