namespace SuperMap.UI.Properties {
    internal partial class StringResources {
        
        internal static string String_SymbolLibray_LoadDefault {
            get {
                return ResourceManager.GetString("String_SymbolLibray_LoadDefault", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibray_OpenErrorCaption {
            get {
                return ResourceManager.GetString("String_SymbolLibray_OpenErrorCaption", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibray_OpenLibraryFile {
            get {
                return ResourceManager.GetString("String_SymbolLibray_OpenLibraryFile", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibray_SFCVersionWarning {
            get {
                return ResourceManager.GetString("String_SymbolLibray_SFCVersionWarning", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibray_Title_LoadDefault {
            get {
                return ResourceManager.GetString("String_SymbolLibray_Title_LoadDefault", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibray_Title_OpenLibraryFile {
            get {
                return ResourceManager.GetString("String_SymbolLibray_Title_OpenLibraryFile", resourceCulture);
            }
        }
        
        internal static string String_SymbolLibrayControl_CombineGroup {
            get {
                return ResourceManager.GetString("String_SymbolLibrayControl_CombineGroup", resourceCulture);
            }
        }
        
        internal static string String_SymbolLine3D_Clear {
            get {
                return ResourceManager.GetString("String_SymbolLine3D_Clear", resourceCulture);
            }
        }
        
        internal static string String_SymbolLine3D_TextureFile {
            get {
                return ResourceManager.GetString("String_SymbolLine3D_TextureFile", resourceCulture);
            }
        }
        
        internal static string String_SymbolLine3D_TilingU {
            get {
                return ResourceManager.GetString("String_SymbolLine3D_TilingU", resourceCulture);
            }
        }
        
        internal static string String_SymbolLine3D_TilingV {
            get {
                return ResourceManager.GetString("String_SymbolLine3D_TilingV", resourceCulture);
            }
        }
        
        internal static string String_SymbolLine3DEditor {
            get {
                return ResourceManager.GetString("String_SymbolLine3DEditor", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBase_LineType {
            get {
                return ResourceManager.GetString("String_SymbolLineBase_LineType", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseEditorControl_BaseSet {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseEditorControl_BaseSet", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseEditorControl_CharTypeSet {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseEditorControl_CharTypeSet", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_AlignmentCenter {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_AlignmentCenter", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_AlignmentDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_AlignmentDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_AlignmentUp {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_AlignmentUp", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ArcDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ArcDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ArcUp {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ArcUp", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ArrowLeft {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ArrowLeft", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ArrowRight {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ArrowRight", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_Backlash {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_Backlash", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_Box {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_Box", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CharacterFixedAngle {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CharacterFixedAngle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CharacterFreeAngle {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CharacterFreeAngle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CharacterHorizon {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CharacterHorizon", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CharacterReserveHorizon {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CharacterReserveHorizon", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CharacterReserveVertical {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CharacterReserveVertical", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CharacterVertical {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CharacterVertical", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_Circle {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_Circle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CircleUpDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CircleUpDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossArcUpDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossArcUpDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossBiasUpDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossBiasUpDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossHorizonVertical {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossHorizonVertical", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossShortLongDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossShortLongDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossShortLongDownUp {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossShortLongDownUp", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossShortLongUp {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossShortLongUp", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossShortLongUpDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossShortLongUpDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossUpDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossUpDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossXDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossXDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossXUp {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossXUp", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossXUpDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossXUpDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CrossXWHole {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CrossXWHole", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CustomizationFixedAngle {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CustomizationFixedAngle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_CustomizationFreeAngle {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_CustomizationFreeAngle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_DashWithDoubleArrow {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_DashWithDoubleArrow", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_DashWithLeftArrow {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_DashWithLeftArrow", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_DashWithMiddleArrow {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_DashWithMiddleArrow", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_DashWithMiddleReserverArrow {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_DashWithMiddleReserverArrow", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_DashWithRightArrow {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_DashWithRightArrow", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_Default {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_Default", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ElectricCircle {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ElectricCircle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ElectricLine {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ElectricLine", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ElectricSpecial {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ElectricSpecial", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ElectricWithLine {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ElectricWithLine", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_Gradient {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_Gradient", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_GreatWall {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_GreatWall", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ParellelLineCenter {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ParellelLineCenter", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ParellelLineDown {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ParellelLineDown", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_ParellelLineUp {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_ParellelLineUp", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_Slash {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_Slash", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_SolidCircle {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_SolidCircle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineBaseType_Wave {
            get {
                return ResourceManager.GetString("String_SymbolLineBaseType_Wave", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_Arrow {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_Arrow", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_ArrowSolid {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_ArrowSolid", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_ArrowSolid40 {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_ArrowSolid40", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_ArrowSolid60 {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_ArrowSolid60", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CapFlat {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CapFlat", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CapRound {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CapRound", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CapSquare {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CapSquare", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CapTypeLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CapTypeLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CenterPoint {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CenterPoint", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CharactersLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CharactersLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_ChildrenLineProperty {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_ChildrenLineProperty", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CustomizationLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CustomizationLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_CustomizationRotationLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_CustomizationRotationLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_Ellipse {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_Ellipse", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_EllipseSolid {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_EllipseSolid", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_FixedColor {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_FixedColor", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_FixedColorLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_FixedColorLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_FixedWidthLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_FixedWidthLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_HorizonOffsetLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_HorizonOffsetLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_JoinBevel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_JoinBevel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_JoinMiter {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_JoinMiter", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_JoinRound {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_JoinRound", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_JoinTypeLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_JoinTypeLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_KnotSymbol {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_KnotSymbol", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_LineBaseSetting {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_LineBaseSetting", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_LineBaseTree {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_LineBaseTree", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_Null {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_Null", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_PollyLineCenter {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_PollyLineCenter", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_PollyLineEnd {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_PollyLineEnd", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_PollyLineStart {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_PollyLineStart", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_PropertySet {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_PropertySet", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_Rectangle {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_Rectangle", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_RectangleSolid {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_RectangleSolid", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_Rhombic {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_Rhombic", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_RotationLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_RotationLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_SegmentCenter {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_SegmentCenter", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_SelectSymbol {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_SelectSymbol", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_Shape {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_Shape", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_SolidParttern {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_SolidParttern", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_VerticalLengthLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_VerticalLengthLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineEditor_VerticalOffsetLabel {
            get {
                return ResourceManager.GetString("String_SymbolLineEditor_VerticalOffsetLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolLineLibray_SFCVersionWarning {
            get {
                return ResourceManager.GetString("String_SymbolLineLibray_SFCVersionWarning", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker_mm {
            get {
                return ResourceManager.GetString("String_SymbolMarker_mm", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker_NULL {
            get {
                return ResourceManager.GetString("String_SymbolMarker_NULL", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker_System {
            get {
                return ResourceManager.GetString("String_SymbolMarker_System", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker_System0 {
            get {
                return ResourceManager.GetString("String_SymbolMarker_System0", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker3DEditor {
            get {
                return ResourceManager.GetString("String_SymbolMarker3DEditor", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker3DEditor_ClearThumbnail {
            get {
                return ResourceManager.GetString("String_SymbolMarker3DEditor_ClearThumbnail", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker3DEditor_SetThumbnail {
            get {
                return ResourceManager.GetString("String_SymbolMarker3DEditor_SetThumbnail", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarker3DEditor_ThumbnailSettings {
            get {
                return ResourceManager.GetString("String_SymbolMarker3DEditor_ThumbnailSettings", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerEditor {
            get {
                return ResourceManager.GetString("String_SymbolMarkerEditor", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError {
            get {
                return ResourceManager.GetString("String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 {
            get {
                return ResourceManager.GetString("String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2 {
            get {
                return ResourceManager.GetString("String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerExportUseControl_CheckBoxBackTransparent {
            get {
                return ResourceManager.GetString("String_SymbolMarkerExportUseControl_CheckBoxBackTransparent", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerExportUseControl_Height {
            get {
                return ResourceManager.GetString("String_SymbolMarkerExportUseControl_Height", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerExportUseControl_PictureSetting {
            get {
                return ResourceManager.GetString("String_SymbolMarkerExportUseControl_PictureSetting", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerExportUseControl_SetWidthAndHeight {
            get {
                return ResourceManager.GetString("String_SymbolMarkerExportUseControl_SetWidthAndHeight", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerExportUseControl_Width {
            get {
                return ResourceManager.GetString("String_SymbolMarkerExportUseControl_Width", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerList {
            get {
                return ResourceManager.GetString("String_SymbolMarkerList", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerListView_ToolTipTextOfSource_InlineMarker {
            get {
                return ResourceManager.GetString("String_SymbolMarkerListView_ToolTipTextOfSource_InlineMarker", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerListView_ToolTipTextOfSource_MarkerLibrary {
            get {
                return ResourceManager.GetString("String_SymbolMarkerListView_ToolTipTextOfSource_MarkerLibrary", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerListView_ToolTipTextOfSource_OutFile {
            get {
                return ResourceManager.GetString("String_SymbolMarkerListView_ToolTipTextOfSource_OutFile", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerType_3D {
            get {
                return ResourceManager.GetString("String_SymbolMarkerType_3D", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerType_Mix {
            get {
                return ResourceManager.GetString("String_SymbolMarkerType_Mix", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerType_Raster {
            get {
                return ResourceManager.GetString("String_SymbolMarkerType_Raster", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerType_SVG {
            get {
                return ResourceManager.GetString("String_SymbolMarkerType_SVG", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerType_System {
            get {
                return ResourceManager.GetString("String_SymbolMarkerType_System", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerType_Text {
            get {
                return ResourceManager.GetString("String_SymbolMarkerType_Text", resourceCulture);
            }
        }
        
        internal static string String_SymbolMarkerType_Vector {
            get {
                return ResourceManager.GetString("String_SymbolMarkerType_Vector", resourceCulture);
            }
        }
        
        internal static string String_SymbolMoveTo {
            get {
                return ResourceManager.GetString("String_SymbolMoveTo", resourceCulture);
            }
        }
        
        internal static string String_SymbolName {
            get {
                return ResourceManager.GetString("String_SymbolName", resourceCulture);
            }
        }
        
        internal static string String_SymbolNumber {
            get {
                return ResourceManager.GetString("String_SymbolNumber", resourceCulture);
            }
        }
        
        internal static string String_SymbolOrigin {
            get {
                return ResourceManager.GetString("String_SymbolOrigin", resourceCulture);
            }
        }
        
        internal static string String_SymbolPipeNodeCoverLength {
            get {
                return ResourceManager.GetString("String_SymbolPipeNodeCoverLength", resourceCulture);
            }
        }
        
        internal static string String_SymbolPipeNodeEditorForm {
            get {
                return ResourceManager.GetString("String_SymbolPipeNodeEditorForm", resourceCulture);
            }
        }
        
        internal static string String_SymbolPipeNodeSliceNum {
            get {
                return ResourceManager.GetString("String_SymbolPipeNodeSliceNum", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_EqualScale {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_EqualScale", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_NoStraightLine {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_NoStraightLine", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_StraightLine {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_StraightLine", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_Zoom100 {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_Zoom100", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_Zoom200 {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_Zoom200", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_Zoom400 {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_Zoom400", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_Zoom50 {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_Zoom50", resourceCulture);
            }
        }
        
        internal static string String_SymbolPreviewPanel_Zoom75 {
            get {
                return ResourceManager.GetString("String_SymbolPreviewPanel_Zoom75", resourceCulture);
            }
        }
        
        internal static string String_SymbolRibbonTrailEditorForm {
            get {
                return ResourceManager.GetString("String_SymbolRibbonTrailEditorForm", resourceCulture);
            }
        }
        
        internal static string String_SymbolSearch_ExpressionLabel {
            get {
                return ResourceManager.GetString("String_SymbolSearch_ExpressionLabel", resourceCulture);
            }
        }
        
        internal static string String_SymbolUnit_01Degree {
            get {
                return ResourceManager.GetString("String_SymbolUnit_01Degree", resourceCulture);
            }
        }
        
        internal static string String_SystemDefaultFontName {
            get {
                return ResourceManager.GetString("String_SystemDefaultFontName", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_LeftBaseline {
            get {
                return ResourceManager.GetString("String_TextAlignment_LeftBaseline", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_LeftBottom {
            get {
                return ResourceManager.GetString("String_TextAlignment_LeftBottom", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_LeftMid {
            get {
                return ResourceManager.GetString("String_TextAlignment_LeftMid", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_LeftTop {
            get {
                return ResourceManager.GetString("String_TextAlignment_LeftTop", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_MidBaseline {
            get {
                return ResourceManager.GetString("String_TextAlignment_MidBaseline", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_MidBottom {
            get {
                return ResourceManager.GetString("String_TextAlignment_MidBottom", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_MidMid {
            get {
                return ResourceManager.GetString("String_TextAlignment_MidMid", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_MidTop {
            get {
                return ResourceManager.GetString("String_TextAlignment_MidTop", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_RightBaseline {
            get {
                return ResourceManager.GetString("String_TextAlignment_RightBaseline", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_RightBottom {
            get {
                return ResourceManager.GetString("String_TextAlignment_RightBottom", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_RightMid {
            get {
                return ResourceManager.GetString("String_TextAlignment_RightMid", resourceCulture);
            }
        }
        
        internal static string String_TextAlignment_RightTop {
            get {
                return ResourceManager.GetString("String_TextAlignment_RightTop", resourceCulture);
            }
        }
        
        internal static string String_TextBoxButtonForDouble_ToolTipText {
            get {
                return ResourceManager.GetString("String_TextBoxButtonForDouble_ToolTipText", resourceCulture);
            }
        }
        
        internal static string String_TextBoxButtonForDouble_ToolTipTextTwo {
            get {
                return ResourceManager.GetString("String_TextBoxButtonForDouble_ToolTipTextTwo", resourceCulture);
            }
        }
        
        internal static string String_TextBoxButtonForDouble_ToolTipTitleInputError {
            get {
                return ResourceManager.GetString("String_TextBoxButtonForDouble_ToolTipTitleInputError", resourceCulture);
            }
        }
        
        internal static string String_TextBoxButtonForDouble_ToolTipTitleMaxError {
            get {
                return ResourceManager.GetString("String_TextBoxButtonForDouble_ToolTipTitleMaxError", resourceCulture);
            }
        }
    }
}
