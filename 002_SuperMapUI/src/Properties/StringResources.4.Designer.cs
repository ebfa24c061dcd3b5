namespace SuperMap.UI.Properties {
    internal partial class StringResources {
        
        internal static string String_RibbonTarilForm_MotionSetting {
            get {
                return ResourceManager.GetString("String_RibbonTarilForm_MotionSetting", resourceCulture);
            }
        }
        
        internal static string String_RibbonTarilForm_TailTexture {
            get {
                return ResourceManager.GetString("String_RibbonTarilForm_TailTexture", resourceCulture);
            }
        }
        
        internal static string String_Road {
            get {
                return ResourceManager.GetString("String_Road", resourceCulture);
            }
        }
        
        internal static string String_Rotation {
            get {
                return ResourceManager.GetString("String_Rotation", resourceCulture);
            }
        }
        
        internal static string String_Rule_ScaleLength {
            get {
                return ResourceManager.GetString("String_Rule_ScaleLength", resourceCulture);
            }
        }
        
        internal static string String_Save {
            get {
                return ResourceManager.GetString("String_Save", resourceCulture);
            }
        }
        
        internal static string String_SaveAs_Success {
            get {
                return ResourceManager.GetString("String_SaveAs_Success", resourceCulture);
            }
        }
        
        internal static string String_SaveAsColorScheme {
            get {
                return ResourceManager.GetString("String_SaveAsColorScheme", resourceCulture);
            }
        }
        
        internal static string String_SaveSymbolLibrayDialog_IsCompatible {
            get {
                return ResourceManager.GetString("String_SaveSymbolLibrayDialog_IsCompatible", resourceCulture);
            }
        }
        
        internal static string String_SaveTo {
            get {
                return ResourceManager.GetString("String_SaveTo", resourceCulture);
            }
        }
        
        internal static string String_SaveWorkspace {
            get {
                return ResourceManager.GetString("String_SaveWorkspace", resourceCulture);
            }
        }
        
        internal static string String_SaveWorkspacePrompt {
            get {
                return ResourceManager.GetString("String_SaveWorkspacePrompt", resourceCulture);
            }
        }
        
        internal static string String_ScaleDifference {
            get {
                return ResourceManager.GetString("String_ScaleDifference", resourceCulture);
            }
        }
        
        internal static string String_ScaleFactor {
            get {
                return ResourceManager.GetString("String_ScaleFactor", resourceCulture);
            }
        }
        
        internal static string String_SceneDelete {
            get {
                return ResourceManager.GetString("String_SceneDelete", resourceCulture);
            }
        }
        
        internal static string String_SceneDelete_Confirm {
            get {
                return ResourceManager.GetString("String_SceneDelete_Confirm", resourceCulture);
            }
        }
        
        internal static string String_SceneDelete_Confirm_Multi {
            get {
                return ResourceManager.GetString("String_SceneDelete_Confirm_Multi", resourceCulture);
            }
        }
        
        internal static string String_SceneDelete_Confirm_One {
            get {
                return ResourceManager.GetString("String_SceneDelete_Confirm_One", resourceCulture);
            }
        }
        
        internal static string String_SceneGeneralLayers {
            get {
                return ResourceManager.GetString("String_SceneGeneralLayers", resourceCulture);
            }
        }
        
        internal static string String_SceneImage {
            get {
                return ResourceManager.GetString("String_SceneImage", resourceCulture);
            }
        }
        
        internal static string String_SceneMarkerIconFileFilter {
            get {
                return ResourceManager.GetString("String_SceneMarkerIconFileFilter", resourceCulture);
            }
        }
        
        internal static string String_SceneScreenLayer3D {
            get {
                return ResourceManager.GetString("String_SceneScreenLayer3D", resourceCulture);
            }
        }
        
        internal static string String_SceneScreenPictureFileFilter {
            get {
                return ResourceManager.GetString("String_SceneScreenPictureFileFilter", resourceCulture);
            }
        }
        
        internal static string String_SceneTerrainLayers {
            get {
                return ResourceManager.GetString("String_SceneTerrainLayers", resourceCulture);
            }
        }
        
        internal static string String_SceneTrakcingLayer {
            get {
                return ResourceManager.GetString("String_SceneTrakcingLayer", resourceCulture);
            }
        }
        
        internal static string String_sdd {
            get {
                return ResourceManager.GetString("String_sdd", resourceCulture);
            }
        }
        
        internal static string String_Search {
            get {
                return ResourceManager.GetString("String_Search", resourceCulture);
            }
        }
        
        internal static string String_SearchBoxWatermark {
            get {
                return ResourceManager.GetString("String_SearchBoxWatermark", resourceCulture);
            }
        }
        
        internal static string String_SearchInLib {
            get {
                return ResourceManager.GetString("String_SearchInLib", resourceCulture);
            }
        }
        
        internal static string String_SearchType {
            get {
                return ResourceManager.GetString("String_SearchType", resourceCulture);
            }
        }
        
        internal static string String_SearchType_Group {
            get {
                return ResourceManager.GetString("String_SearchType_Group", resourceCulture);
            }
        }
        
        internal static string String_SearchType_Libraries {
            get {
                return ResourceManager.GetString("String_SearchType_Libraries", resourceCulture);
            }
        }
        
        internal static string String_SearchType_Library {
            get {
                return ResourceManager.GetString("String_SearchType_Library", resourceCulture);
            }
        }
        
        internal static string String_SecondPointLongitude {
            get {
                return ResourceManager.GetString("String_SecondPointLongitude", resourceCulture);
            }
        }
        
        internal static string String_Select {
            get {
                return ResourceManager.GetString("String_Select", resourceCulture);
            }
        }
        
        internal static string String_SelectAll {
            get {
                return ResourceManager.GetString("String_SelectAll", resourceCulture);
            }
        }
        
        internal static string String_SelectPicture {
            get {
                return ResourceManager.GetString("String_SelectPicture", resourceCulture);
            }
        }
        
        internal static string String_Separate {
            get {
                return ResourceManager.GetString("String_Separate", resourceCulture);
            }
        }
        
        internal static string String_SetKnotSymbol {
            get {
                return ResourceManager.GetString("String_SetKnotSymbol", resourceCulture);
            }
        }
        
        internal static string String_SetModel {
            get {
                return ResourceManager.GetString("String_SetModel", resourceCulture);
            }
        }
        
        internal static string String_SetPicture {
            get {
                return ResourceManager.GetString("String_SetPicture", resourceCulture);
            }
        }
        
        internal static string String_Settings {
            get {
                return ResourceManager.GetString("String_Settings", resourceCulture);
            }
        }
        
        internal static string String_SetWaterBottomTexture {
            get {
                return ResourceManager.GetString("String_SetWaterBottomTexture", resourceCulture);
            }
        }
        
        internal static string String_ShowEditForm {
            get {
                return ResourceManager.GetString("String_ShowEditForm", resourceCulture);
            }
        }
        
        internal static string String_ShowGrid {
            get {
                return ResourceManager.GetString("String_ShowGrid", resourceCulture);
            }
        }
        
        internal static string String_ShowGridBaseImage {
            get {
                return ResourceManager.GetString("String_ShowGridBaseImage", resourceCulture);
            }
        }
        
        internal static string String_ShowNewCreateForm {
            get {
                return ResourceManager.GetString("String_ShowNewCreateForm", resourceCulture);
            }
        }
        
        internal static string String_ShowStyle {
            get {
                return ResourceManager.GetString("String_ShowStyle", resourceCulture);
            }
        }
        
        internal static string String_Simsun {
            get {
                return ResourceManager.GetString("String_Simsun", resourceCulture);
            }
        }
        
        internal static string String_SmallIcon {
            get {
                return ResourceManager.GetString("String_SmallIcon", resourceCulture);
            }
        }
        
        internal static string String_SnapDetailsSetting {
            get {
                return ResourceManager.GetString("String_SnapDetailsSetting", resourceCulture);
            }
        }
        
        internal static string String_SnapGeometryType_Line {
            get {
                return ResourceManager.GetString("String_SnapGeometryType_Line", resourceCulture);
            }
        }
        
        internal static string String_SnapGeometryType_Point {
            get {
                return ResourceManager.GetString("String_SnapGeometryType_Point", resourceCulture);
            }
        }
        
        internal static string String_SnapLineWithFixedAngle {
            get {
                return ResourceManager.GetString("String_SnapLineWithFixedAngle", resourceCulture);
            }
        }
        
        internal static string String_SnapLineWithFixedLength {
            get {
                return ResourceManager.GetString("String_SnapLineWithFixedLength", resourceCulture);
            }
        }
        
        internal static string String_SnapLineWithHorizontalOrVertical {
            get {
                return ResourceManager.GetString("String_SnapLineWithHorizontalOrVertical", resourceCulture);
            }
        }
        
        internal static string String_SnapLineWithIntersection {
            get {
                return ResourceManager.GetString("String_SnapLineWithIntersection", resourceCulture);
            }
        }
        
        internal static string String_SnapLineWithParallel {
            get {
                return ResourceManager.GetString("String_SnapLineWithParallel", resourceCulture);
            }
        }
        
        internal static string String_SnapLineWithPerpendicular {
            get {
                return ResourceManager.GetString("String_SnapLineWithPerpendicular", resourceCulture);
            }
        }
        
        internal static string String_SnapPointOnEndpoint {
            get {
                return ResourceManager.GetString("String_SnapPointOnEndpoint", resourceCulture);
            }
        }
        
        internal static string String_SnapPointOnExtension {
            get {
                return ResourceManager.GetString("String_SnapPointOnExtension", resourceCulture);
            }
        }
        
        internal static string String_SnapPointOnLine {
            get {
                return ResourceManager.GetString("String_SnapPointOnLine", resourceCulture);
            }
        }
        
        internal static string String_SnapPointOnMidpoint {
            get {
                return ResourceManager.GetString("String_SnapPointOnMidpoint", resourceCulture);
            }
        }
        
        internal static string String_SnapPointOnPoint {
            get {
                return ResourceManager.GetString("String_SnapPointOnPoint", resourceCulture);
            }
        }
        
        internal static string String_SnapPointWithHorizontalOrVertical {
            get {
                return ResourceManager.GetString("String_SnapPointWithHorizontalOrVertical", resourceCulture);
            }
        }
        
        internal static string String_SolidFillForm_Warning {
            get {
                return ResourceManager.GetString("String_SolidFillForm_Warning", resourceCulture);
            }
        }
        
        internal static string String_SolidFillSymbolEditForm {
            get {
                return ResourceManager.GetString("String_SolidFillSymbolEditForm", resourceCulture);
            }
        }
        
        internal static string String_SolidPatternItem_MenuItemAllAntiText {
            get {
                return ResourceManager.GetString("String_SolidPatternItem_MenuItemAllAntiText", resourceCulture);
            }
        }
        
        internal static string String_SolidPatternItem_MenuItemOnlyAntiText {
            get {
                return ResourceManager.GetString("String_SolidPatternItem_MenuItemOnlyAntiText", resourceCulture);
            }
        }
        
        internal static string String_SolidPatternItem_MessageBox_InsertOrDeleteUnit {
            get {
                return ResourceManager.GetString("String_SolidPatternItem_MessageBox_InsertOrDeleteUnit", resourceCulture);
            }
        }
        
        internal static string String_SolidPatternItem_MessageBoxText_Middle_One {
            get {
                return ResourceManager.GetString("String_SolidPatternItem_MessageBoxText_Middle_One", resourceCulture);
            }
        }
        
        internal static string String_SolidPatternItem_MessageBoxText_Middle_Two {
            get {
                return ResourceManager.GetString("String_SolidPatternItem_MessageBoxText_Middle_Two", resourceCulture);
            }
        }
        
        internal static string String_SolidPatternItem_MessageBoxText_NotMiddle {
            get {
                return ResourceManager.GetString("String_SolidPatternItem_MessageBoxText_NotMiddle", resourceCulture);
            }
        }
        
        internal static string String_SortCreateTime {
            get {
                return ResourceManager.GetString("String_SortCreateTime", resourceCulture);
            }
        }
        
        internal static string String_SortCreateTime_Order {
            get {
                return ResourceManager.GetString("String_SortCreateTime_Order", resourceCulture);
            }
        }
        
        internal static string String_SortCreateTime_Reverse {
            get {
                return ResourceManager.GetString("String_SortCreateTime_Reverse", resourceCulture);
            }
        }
        
        internal static string String_SortName {
            get {
                return ResourceManager.GetString("String_SortName", resourceCulture);
            }
        }
        
        internal static string String_SortName_AtoZ {
            get {
                return ResourceManager.GetString("String_SortName_AtoZ", resourceCulture);
            }
        }
        
        internal static string String_SortName_ZtoA {
            get {
                return ResourceManager.GetString("String_SortName_ZtoA", resourceCulture);
            }
        }
        
        internal static string String_SquareName {
            get {
                return ResourceManager.GetString("String_SquareName", resourceCulture);
            }
        }
        
        internal static string String_Stop {
            get {
                return ResourceManager.GetString("String_Stop", resourceCulture);
            }
        }
        
        internal static string String_String_ExternalSymbolLibraryBar_Expand {
            get {
                return ResourceManager.GetString("String_String_ExternalSymbolLibraryBar_Expand", resourceCulture);
            }
        }
        
        internal static string String_String_ExternalSymbolLibraryBar_Loading {
            get {
                return ResourceManager.GetString("String_String_ExternalSymbolLibraryBar_Loading", resourceCulture);
            }
        }
        
        internal static string String_Stroke {
            get {
                return ResourceManager.GetString("String_Stroke", resourceCulture);
            }
        }
        
        internal static string String_StrokeBrushType {
            get {
                return ResourceManager.GetString("String_StrokeBrushType", resourceCulture);
            }
        }
        
        internal static string String_StrokePenType {
            get {
                return ResourceManager.GetString("String_StrokePenType", resourceCulture);
            }
        }
        
        internal static string String_StrokeProperty {
            get {
                return ResourceManager.GetString("String_StrokeProperty", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Arc {
            get {
                return ResourceManager.GetString("String_StrokeType_Arc", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Bitmap {
            get {
                return ResourceManager.GetString("String_StrokeType_Bitmap", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Chord {
            get {
                return ResourceManager.GetString("String_StrokeType_Chord", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Compound {
            get {
                return ResourceManager.GetString("String_StrokeType_Compound", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Ellipse {
            get {
                return ResourceManager.GetString("String_StrokeType_Ellipse", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Icon {
            get {
                return ResourceManager.GetString("String_StrokeType_Icon", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Pie {
            get {
                return ResourceManager.GetString("String_StrokeType_Pie", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Point {
            get {
                return ResourceManager.GetString("String_StrokeType_Point", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Polygone {
            get {
                return ResourceManager.GetString("String_StrokeType_Polygone", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Polyline {
            get {
                return ResourceManager.GetString("String_StrokeType_Polyline", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Rectangle {
            get {
                return ResourceManager.GetString("String_StrokeType_Rectangle", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_RoundRectangle {
            get {
                return ResourceManager.GetString("String_StrokeType_RoundRectangle", resourceCulture);
            }
        }
        
        internal static string String_StrokeType_Text {
            get {
                return ResourceManager.GetString("String_StrokeType_Text", resourceCulture);
            }
        }
        
        internal static string String_SVGFileFilter {
            get {
                return ResourceManager.GetString("String_SVGFileFilter", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_DeleteStroke {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_DeleteStroke", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_MoveDown {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_MoveDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_MoveToBottom {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_MoveToBottom", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_MoveToTop {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_MoveToTop", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_MoveUp {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_MoveUp", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_Properties {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_Properties", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_SetProperties {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_SetProperties", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_SetType {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_SetType", resourceCulture);
            }
        }
        
        internal static string String_SymbolChildrenControl_SymbolMerge {
            get {
                return ResourceManager.GetString("String_SymbolChildrenControl_SymbolMerge", resourceCulture);
            }
        }
        
        internal static string String_SymbolControl_SymbolInStyle {
            get {
                return ResourceManager.GetString("String_SymbolControl_SymbolInStyle", resourceCulture);
            }
        }
        
        internal static string String_SymbolDialog_Title_Fill {
            get {
                return ResourceManager.GetString("String_SymbolDialog_Title_Fill", resourceCulture);
            }
        }
        
        internal static string String_SymbolDialog_Title_Line {
            get {
                return ResourceManager.GetString("String_SymbolDialog_Title_Line", resourceCulture);
            }
        }
        
        internal static string String_SymbolDialog_Title_Marker {
            get {
                return ResourceManager.GetString("String_SymbolDialog_Title_Marker", resourceCulture);
            }
        }
        
        internal static string String_SymbolEditor_ManageChildren {
            get {
                return ResourceManager.GetString("String_SymbolEditor_ManageChildren", resourceCulture);
            }
        }
        
        internal static string String_SymbolExternalLibrary_Add {
            get {
                return ResourceManager.GetString("String_SymbolExternalLibrary_Add", resourceCulture);
            }
        }
        
        internal static string String_SymbolExternalLibrary_Delete {
            get {
                return ResourceManager.GetString("String_SymbolExternalLibrary_Delete", resourceCulture);
            }
        }
        
        internal static string String_SymbolExternalLibrary_Own {
            get {
                return ResourceManager.GetString("String_SymbolExternalLibrary_Own", resourceCulture);
            }
        }
        
        internal static string String_SymbolFill3DEdito_ReflectionBrightness {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEdito_ReflectionBrightness", resourceCulture);
            }
        }
        
        internal static string String_SymbolFill3DEditor {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEditor", resourceCulture);
            }
        }
        
        internal static string String_SymbolFill3DEditor_WaterBottomTexture {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEditor_WaterBottomTexture", resourceCulture);
            }
        }

        internal static string String_SymbolFill3DEditor_WaveDirection {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEditor_WaveDirection", resourceCulture);
            }
        }
        
        internal static string String_SymbolFill3DEditor_WaveFrequency {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEditor_WaveFrequency", resourceCulture);
            }
        }
        
        internal static string String_SymbolFill3DEditor_WaveSize {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEditor_WaveSize", resourceCulture);
            }
        }
        
        internal static string String_SymbolFill3DEditorInternalForm_ModelDisaible {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEditorInternalForm_ModelDisaible", resourceCulture);
            }
        }
        
        internal static string String_SymbolFill3DEditorInternalForm_ModelVisible {
            get {
                return ResourceManager.GetString("String_SymbolFill3DEditorInternalForm_ModelVisible", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillBaseSetMarkerControlAdd {
            get {
                return ResourceManager.GetString("String_SymbolFillBaseSetMarkerControlAdd", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillBaseSetMarkerControlDelete {
            get {
                return ResourceManager.GetString("String_SymbolFillBaseSetMarkerControlDelete", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillBaseSetMarkerControlEdit {
            get {
                return ResourceManager.GetString("String_SymbolFillBaseSetMarkerControlEdit", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEdit_Code {
            get {
                return ResourceManager.GetString("String_SymbolFillEdit_Code", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEdit_FillHeight {
            get {
                return ResourceManager.GetString("String_SymbolFillEdit_FillHeight", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEdit_FillWidth {
            get {
                return ResourceManager.GetString("String_SymbolFillEdit_FillWidth", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEdit_FixBackColor {
            get {
                return ResourceManager.GetString("String_SymbolFillEdit_FixBackColor", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEdit_FixFrontColor {
            get {
                return ResourceManager.GetString("String_SymbolFillEdit_FixFrontColor", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEdit_Resolution {
            get {
                return ResourceManager.GetString("String_SymbolFillEdit_Resolution", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEdit_SymbolInfo {
            get {
                return ResourceManager.GetString("String_SymbolFillEdit_SymbolInfo", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillEditForm {
            get {
                return ResourceManager.GetString("String_SymbolFillEditForm", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillLibray_SFCVersionWarning {
            get {
                return ResourceManager.GetString("String_SymbolFillLibray_SFCVersionWarning", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_ButtonBack {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_ButtonBack", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_ButtonBuild {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_ButtonBuild", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_CheckBoxCrossDirection {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_CheckBoxCrossDirection", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_CheckBoxEquilateralTriangle {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_CheckBoxEquilateralTriangle", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_DataGridView_ErrorTip {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_DataGridView_ErrorTip", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_DataGridView_InputError {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_DataGridView_InputError", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_LabelHeight_Height {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_LabelHeight_Height", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_LabelHeight_MiddleLength {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_LabelHeight_MiddleLength", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_LabelWidth_Hemline {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_LabelWidth_Hemline", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_LabelWidth_SideLength {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_LabelWidth_SideLength", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_LabelWidth_Width {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_LabelWidth_Width", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_RadioButtonCrossTriangle {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_RadioButtonCrossTriangle", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_RadioButtonCrossWidthHeight {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_RadioButtonCrossWidthHeight", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_RadioButtonParallel {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_RadioButtonParallel", resourceCulture);
            }
        }
        
        internal static string String_SymbolFillMarkerModeBuildForm_Title {
            get {
                return ResourceManager.GetString("String_SymbolFillMarkerModeBuildForm_Title", resourceCulture);
            }
        }
        
        internal static string String_SymbolGroupNameForbiddenCharacter {
            get {
                return ResourceManager.GetString("String_SymbolGroupNameForbiddenCharacter", resourceCulture);
            }
        }
        
        internal static string String_SymbolID {
            get {
                return ResourceManager.GetString("String_SymbolID", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSolidSymbolFill {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSolidSymbolFill", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolFill {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolFill", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolFill3D {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolFill3D", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolLine {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolLine", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolLine3D {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolLine3D", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolMarker {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolMarker", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolMarker3D {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolMarker3D", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolPipeNode {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolPipeNode", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_AddSymbolRibbonTrail {
            get {
                return ResourceManager.GetString("String_SymbolLibary_AddSymbolRibbonTrail", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibary_ExportImageFormat {
            get {
                return ResourceManager.GetString("String_SymbolLibary_ExportImageFormat", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibrary_FillLibraryInlineNarkerLib {
            get {
                return ResourceManager.GetString("String_SymbolLibrary_FillLibraryInlineNarkerLib", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibrary_LineLibraryInlineNarkerLib {
            get {
                return ResourceManager.GetString("String_SymbolLibrary_LineLibraryInlineNarkerLib", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibrary_RootGroupName {
            get {
                return ResourceManager.GetString("String_SymbolLibrary_RootGroupName", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_AutoCADFileFilterForSymbolMarker {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_AutoCADFileFilterForSymbolMarker", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_ImportCADFile {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_ImportCADFile", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_MessageBoxMessage_ImportImage {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_MessageBoxMessage_ImportImage", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_MessageBoxMessage_ImportImageError {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_MessageBoxMessage_ImportImageError", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_MessageBoxMessage_ImportSymbolLibrary {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_MessageBoxMessage_ImportSymbolLibrary", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_MessageBoxMessage_ImportSymbols {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_MessageBoxMessage_ImportSymbols", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_Property {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_Property", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_PropertyCount {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_PropertyCount", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_PropertyLocation {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_PropertyLocation", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_PropertyTip {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_PropertyTip", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_PropertyType {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_PropertyType", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_PropertyVersion {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_PropertyVersion", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryControl_SymbolMoveToNewGroup_AddText {
            get {
                return ResourceManager.GetString("String_SymbolLibraryControl_SymbolMoveToNewGroup_AddText", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibraryTreeView {
            get {
                return ResourceManager.GetString("String_SymbolLibraryTreeView", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibray_ErrorOnOpenLibray {
            get {
                return ResourceManager.GetString("String_SymbolLibray_ErrorOnOpenLibray", resourceCulture);
            }
        }
    }
}
