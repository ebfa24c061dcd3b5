namespace SuperMap.UI.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class StringResources {

        internal static string String_ImportSymbolFillLibrary {
            get {
                return ResourceManager.GetString("String_ImportSymbolFillLibrary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolFillLibraryFile {
            get {
                return ResourceManager.GetString("String_ImportSymbolFillLibraryFile", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolFromLibary {
            get {
                return ResourceManager.GetString("String_ImportSymbolFromLibary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolLibrary {
            get {
                return ResourceManager.GetString("String_ImportSymbolLibrary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolLineFromLibary {
            get {
                return ResourceManager.GetString("String_ImportSymbolLineFromLibary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolLineFromLineLibary {
            get {
                return ResourceManager.GetString("String_ImportSymbolLineFromLineLibary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolLineLibrary {
            get {
                return ResourceManager.GetString("String_ImportSymbolLineLibrary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolLineLibraryFile {
            get {
                return ResourceManager.GetString("String_ImportSymbolLineLibraryFile", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolMarkerFromLibary {
            get {
                return ResourceManager.GetString("String_ImportSymbolMarkerFromLibary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolMarkerFromMarkerLibary {
            get {
                return ResourceManager.GetString("String_ImportSymbolMarkerFromMarkerLibary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolMarkerLibrary {
            get {
                return ResourceManager.GetString("String_ImportSymbolMarkerLibrary", resourceCulture);
            }
        }
        
        internal static string String_ImportSymbolMarkerLibraryFile {
            get {
                return ResourceManager.GetString("String_ImportSymbolMarkerLibraryFile", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibrary_FillLibrary {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibrary_FillLibrary", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibrary_LineLibrary {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibrary_LineLibrary", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_AssociatedCount {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_AssociatedCount", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_ContractRearrangeFormatText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_ContractRearrangeFormatText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_EditIDOverrideText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_EditIDOverrideText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_ToolStripButtonContractRearrangeToolTipText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_ToolStripButtonContractRearrangeToolTipText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_ToolStripButtonContractText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_ToolStripButtonContractText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_ToolStripButtonEditText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_ToolStripButtonEditText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_ToolStripButtonEditToolTipText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_ToolStripButtonEditToolTipText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_ToolStripButtonSaveToolTipText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_ToolStripButtonSaveToolTipText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_ToolStripButtonSaveToText {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_ToolStripButtonSaveToText", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_toolStripStatusLabelHelpMessage_Save {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_toolStripStatusLabelHelpMessage_Save", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryControl_TotalCount {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryControl_TotalCount", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryForm_TitleFill {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryForm_TitleFill", resourceCulture);
            }
        }
        
        internal static string String_InlineMarkerLibraryForm_TitleLine {
            get {
                return ResourceManager.GetString("String_InlineMarkerLibraryForm_TitleLine", resourceCulture);
            }
        }
        
        internal static string String_Input_Message {
            get {
                return ResourceManager.GetString("String_Input_Message", resourceCulture);
            }
        }
        
        internal static string String_InputTureType {
            get {
                return ResourceManager.GetString("String_InputTureType", resourceCulture);
            }
        }
        
        internal static string String_InputValue_message {
            get {
                return ResourceManager.GetString("String_InputValue_message", resourceCulture);
            }
        }
        
        internal static string String_Insert {
            get {
                return ResourceManager.GetString("String_Insert", resourceCulture);
            }
        }
        
        internal static string String_InteractiveEditor {
            get {
                return ResourceManager.GetString("String_InteractiveEditor", resourceCulture);
            }
        }
        
        internal static string String_IntervalMark {
            get {
                return ResourceManager.GetString("String_IntervalMark", resourceCulture);
            }
        }
        
        internal static string String_IntervalTime {
            get {
                return ResourceManager.GetString("String_IntervalTime", resourceCulture);
            }
        }
        
        internal static string String_IsFixedFillColor {
            get {
                return ResourceManager.GetString("String_IsFixedFillColor", resourceCulture);
            }
        }
        
        internal static string String_IsFixedLineColor {
            get {
                return ResourceManager.GetString("String_IsFixedLineColor", resourceCulture);
            }
        }
        
        internal static string String_KeepRatioAccordant {
            get {
                return ResourceManager.GetString("String_KeepRatioAccordant", resourceCulture);
            }
        }
        
        internal static string String_Label_BackColor {
            get {
                return ResourceManager.GetString("String_Label_BackColor", resourceCulture);
            }
        }
        
        internal static string String_Label_BackOpaque {
            get {
                return ResourceManager.GetString("String_Label_BackOpaque", resourceCulture);
            }
        }
        
        internal static string String_Label_ColorSettingTip {
            get {
                return ResourceManager.GetString("String_Label_ColorSettingTip", resourceCulture);
            }
        }
        
        internal static string String_Label_ColorSettingTipNoOpaqueRate {
            get {
                return ResourceManager.GetString("String_Label_ColorSettingTipNoOpaqueRate", resourceCulture);
            }
        }
        
        internal static string String_Label_CurrentPart {
            get {
                return ResourceManager.GetString("String_Label_CurrentPart", resourceCulture);
            }
        }
        
        internal static string String_Label_FillGradient {
            get {
                return ResourceManager.GetString("String_Label_FillGradient", resourceCulture);
            }
        }
        
        internal static string String_Label_ForeColor {
            get {
                return ResourceManager.GetString("String_Label_ForeColor", resourceCulture);
            }
        }
        
        internal static string String_Label_GeometryType_Y {
            get {
                return ResourceManager.GetString("String_Label_GeometryType_Y", resourceCulture);
            }
        }
        
        internal static string String_Label_GradientBackColor {
            get {
                return ResourceManager.GetString("String_Label_GradientBackColor", resourceCulture);
            }
        }
        
        internal static string String_Label_GradientMode {
            get {
                return ResourceManager.GetString("String_Label_GradientMode", resourceCulture);
            }
        }
        
        internal static string String_Label_GradientOffsetAngle {
            get {
                return ResourceManager.GetString("String_Label_GradientOffsetAngle", resourceCulture);
            }
        }
        
        internal static string String_Label_GradientType {
            get {
                return ResourceManager.GetString("String_Label_GradientType", resourceCulture);
            }
        }
        
        internal static string String_Label_GradientXOffsetRate {
            get {
                return ResourceManager.GetString("String_Label_GradientXOffsetRate", resourceCulture);
            }
        }
        
        internal static string String_Label_GradientYOffsetRate {
            get {
                return ResourceManager.GetString("String_Label_GradientYOffsetRate", resourceCulture);
            }
        }
        
        internal static string String_Label_IconShowStyle {
            get {
                return ResourceManager.GetString("String_Label_IconShowStyle", resourceCulture);
            }
        }
        
        internal static string String_Label_LayerName_L {
            get {
                return ResourceManager.GetString("String_Label_LayerName_L", resourceCulture);
            }
        }
        
        internal static string String_Label_LineColor {
            get {
                return ResourceManager.GetString("String_Label_LineColor", resourceCulture);
            }
        }
        
        internal static string String_Label_LineColorAndWidthInvalid {
            get {
                return ResourceManager.GetString("String_Label_LineColorAndWidthInvalid", resourceCulture);
            }
        }
        
        internal static string String_Label_LineTypeSelect {
            get {
                return ResourceManager.GetString("String_Label_LineTypeSelect", resourceCulture);
            }
        }
        
        internal static string String_Label_LineWidth {
            get {
                return ResourceManager.GetString("String_Label_LineWidth", resourceCulture);
            }
        }
        
        internal static string String_Label_MapName_N {
            get {
                return ResourceManager.GetString("String_Label_MapName_N", resourceCulture);
            }
        }
        
        internal static string String_Label_MarkerHeight {
            get {
                return ResourceManager.GetString("String_Label_MarkerHeight", resourceCulture);
            }
        }
        
        internal static string String_Label_MarkerWidth {
            get {
                return ResourceManager.GetString("String_Label_MarkerWidth", resourceCulture);
            }
        }
        
        internal static string String_Label_MathsOperation {
            get {
                return ResourceManager.GetString("String_Label_MathsOperation", resourceCulture);
            }
        }
        
        internal static string String_Label_Name {
            get {
                return ResourceManager.GetString("String_Label_Name", resourceCulture);
            }
        }
        
        internal static string String_Label_OffsetAngle {
            get {
                return ResourceManager.GetString("String_Label_OffsetAngle", resourceCulture);
            }
        }
        
        internal static string String_Label_OpaqueRate {
            get {
                return ResourceManager.GetString("String_Label_OpaqueRate", resourceCulture);
            }
        }
        
        internal static string String_Label_PartCount_S {
            get {
                return ResourceManager.GetString("String_Label_PartCount_S", resourceCulture);
            }
        }
        
        internal static string String_Label_SceneName_N {
            get {
                return ResourceManager.GetString("String_Label_SceneName_N", resourceCulture);
            }
        }
        
        internal static string String_Label_StringDealWith {
            get {
                return ResourceManager.GetString("String_Label_StringDealWith", resourceCulture);
            }
        }
        
        internal static string String_Label_SymbolAngle {
            get {
                return ResourceManager.GetString("String_Label_SymbolAngle", resourceCulture);
            }
        }
        
        internal static string String_Label_SymbolColor {
            get {
                return ResourceManager.GetString("String_Label_SymbolColor", resourceCulture);
            }
        }
        
        internal static string String_Label_SymbolFilter {
            get {
                return ResourceManager.GetString("String_Label_SymbolFilter", resourceCulture);
            }
        }
        
        internal static string String_Label_SymbolPath {
            get {
                return ResourceManager.GetString("String_Label_SymbolPath", resourceCulture);
            }
        }
        
        internal static string String_Label_Type {
            get {
                return ResourceManager.GetString("String_Label_Type", resourceCulture);
            }
        }
        
        internal static string String_Label_Unit_m {
            get {
                return ResourceManager.GetString("String_Label_Unit_m", resourceCulture);
            }
        }
        
        internal static string String_Label_WndLayout {
            get {
                return ResourceManager.GetString("String_Label_WndLayout", resourceCulture);
            }
        }
        
        internal static string String_Label_XOffsetRate {
            get {
                return ResourceManager.GetString("String_Label_XOffsetRate", resourceCulture);
            }
        }
        
        internal static string String_Label_YOffsetRate {
            get {
                return ResourceManager.GetString("String_Label_YOffsetRate", resourceCulture);
            }
        }
        
        internal static string String_LabelFind {
            get {
                return ResourceManager.GetString("String_LabelFind", resourceCulture);
            }
        }
        
        internal static string String_LabelModelInterval {
            get {
                return ResourceManager.GetString("String_LabelModelInterval", resourceCulture);
            }
        }
        
        internal static string String_LabelModelRotation {
            get {
                return ResourceManager.GetString("String_LabelModelRotation", resourceCulture);
            }
        }
        
        internal static string String_LabelSectionName {
            get {
                return ResourceManager.GetString("String_LabelSectionName", resourceCulture);
            }
        }
        
        internal static string String_LabelSectionNumber {
            get {
                return ResourceManager.GetString("String_LabelSectionNumber", resourceCulture);
            }
        }
        
        internal static string String_labelSymbolSize {
            get {
                return ResourceManager.GetString("String_labelSymbolSize", resourceCulture);
            }
        }
        
        internal static string String_LabelSymbolType {
            get {
                return ResourceManager.GetString("String_LabelSymbolType", resourceCulture);
            }
        }
        
        internal static string String_LabelX {
            get {
                return ResourceManager.GetString("String_LabelX", resourceCulture);
            }
        }
        
        internal static string String_LabelY {
            get {
                return ResourceManager.GetString("String_LabelY", resourceCulture);
            }
        }
        
        internal static string String_LabelZ {
            get {
                return ResourceManager.GetString("String_LabelZ", resourceCulture);
            }
        }
        
        internal static string String_LargeIcon {
            get {
                return ResourceManager.GetString("String_LargeIcon", resourceCulture);
            }
        }
        
        internal static string String_LargerIcon {
            get {
                return ResourceManager.GetString("String_LargerIcon", resourceCulture);
            }
        }
        
        internal static string String_LayersControl_Selectable {
            get {
                return ResourceManager.GetString("String_LayersControl_Selectable", resourceCulture);
            }
        }
        
        internal static string String_LayersControl_Visible {
            get {
                return ResourceManager.GetString("String_LayersControl_Visible", resourceCulture);
            }
        }
        
        internal static string String_LayersControlGetAnError {
            get {
                return ResourceManager.GetString("String_LayersControlGetAnError", resourceCulture);
            }
        }
        
        internal static string String_LayoutAll {
            get {
                return ResourceManager.GetString("String_LayoutAll", resourceCulture);
            }
        }
        
        internal static string String_LayoutDelete {
            get {
                return ResourceManager.GetString("String_LayoutDelete", resourceCulture);
            }
        }
        
        internal static string String_LayoutDelete_Confirm {
            get {
                return ResourceManager.GetString("String_LayoutDelete_Confirm", resourceCulture);
            }
        }
        
        internal static string String_LayoutDelete_Confirm_Multi {
            get {
                return ResourceManager.GetString("String_LayoutDelete_Confirm_Multi", resourceCulture);
            }
        }
        
        internal static string String_LayoutDelete_Confirm_One {
            get {
                return ResourceManager.GetString("String_LayoutDelete_Confirm_One", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_Antialias {
            get {
                return ResourceManager.GetString("String_LayoutSetting_Antialias", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_GridSetting {
            get {
                return ResourceManager.GetString("String_LayoutSetting_GridSetting", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_GridSnap {
            get {
                return ResourceManager.GetString("String_LayoutSetting_GridSnap", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelCenterPointX {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelCenterPointX", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelCenterPointY {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelCenterPointY", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelDPIUnit {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelDPIUnit", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelHorizontalPageCount {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelHorizontalPageCount", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelOffsetHorizontal {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelOffsetHorizontal", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelOffsetSetting {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelOffsetSetting", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelOffsetVertical {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelOffsetVertical", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelPageCount {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelPageCount", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelPageUnit {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelPageUnit", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelPreview {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelPreview", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LabelVerticalPageCount {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LabelVerticalPageCount", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LayoutBackColor {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LayoutBackColor", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_LayoutPaperColor {
            get {
                return ResourceManager.GetString("String_LayoutSetting_LayoutPaperColor", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_Overlap {
            get {
                return ResourceManager.GetString("String_LayoutSetting_Overlap", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_PaperCount {
            get {
                return ResourceManager.GetString("String_LayoutSetting_PaperCount", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_RadioCenterPoint {
            get {
                return ResourceManager.GetString("String_LayoutSetting_RadioCenterPoint", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_RadioOffsetDistance {
            get {
                return ResourceManager.GetString("String_LayoutSetting_RadioOffsetDistance", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_ShowGrid {
            get {
                return ResourceManager.GetString("String_LayoutSetting_ShowGrid", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_ShowPrintPreview {
            get {
                return ResourceManager.GetString("String_LayoutSetting_ShowPrintPreview", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_ShowRuler {
            get {
                return ResourceManager.GetString("String_LayoutSetting_ShowRuler", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_ShowRulerLines {
            get {
                return ResourceManager.GetString("String_LayoutSetting_ShowRulerLines", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_SpaceH {
            get {
                return ResourceManager.GetString("String_LayoutSetting_SpaceH", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting_SpaceV {
            get {
                return ResourceManager.GetString("String_LayoutSetting_SpaceV", resourceCulture);
            }
        }
        
        internal static string String_LessThanMin {
            get {
                return ResourceManager.GetString("String_LessThanMin", resourceCulture);
            }
        }
        
        internal static string String_Line3DBaseType_Model {
            get {
                return ResourceManager.GetString("String_Line3DBaseType_Model", resourceCulture);
            }
        }
        
        internal static string String_Line3DBaseType_Section {
            get {
                return ResourceManager.GetString("String_Line3DBaseType_Section", resourceCulture);
            }
        }
        
        internal static string String_Line3DEdit_IsKeepGeometry {
            get {
                return ResourceManager.GetString("String_Line3DEdit_IsKeepGeometry", resourceCulture);
            }
        }
        
        internal static string String_Line3DEdit_KeepGeoYesNo {
            get {
                return ResourceManager.GetString("String_Line3DEdit_KeepGeoYesNo", resourceCulture);
            }
        }
        
        internal static string String_LineBase {
            get {
                return ResourceManager.GetString("String_LineBase", resourceCulture);
            }
        }
        
        internal static string String_LineLibrary_Filter {
            get {
                return ResourceManager.GetString("String_LineLibrary_Filter", resourceCulture);
            }
        }
        
        internal static string String_List {
            get {
                return ResourceManager.GetString("String_List", resourceCulture);
            }
        }
        
        internal static string String_LoadDefaultFillLib {
            get {
                return ResourceManager.GetString("String_LoadDefaultFillLib", resourceCulture);
            }
        }
        
        internal static string String_LoadDefaultLineLib {
            get {
                return ResourceManager.GetString("String_LoadDefaultLineLib", resourceCulture);
            }
        }
        
        internal static string String_LoadDefaultMarkerLib {
            get {
                return ResourceManager.GetString("String_LoadDefaultMarkerLib", resourceCulture);
            }
        }
        
        internal static string String_LoadProjectionFile {
            get {
                return ResourceManager.GetString("String_LoadProjectionFile", resourceCulture);
            }
        }
        
        internal static string String_LocationInfos {
            get {
                return ResourceManager.GetString("String_LocationInfos", resourceCulture);
            }
        }
        
        internal static string String_LongitudeValue {
            get {
                return ResourceManager.GetString("String_LongitudeValue", resourceCulture);
            }
        }
        
        internal static string String_LookStyle {
            get {
                return ResourceManager.GetString("String_LookStyle", resourceCulture);
            }
        }
        
        internal static string String_Manger_BookMark {
            get {
                return ResourceManager.GetString("String_Manger_BookMark", resourceCulture);
            }
        }
        
        internal static string String_MapDelete {
            get {
                return ResourceManager.GetString("String_MapDelete", resourceCulture);
            }
        }
        
        internal static string String_MapDelete_Confirm {
            get {
                return ResourceManager.GetString("String_MapDelete_Confirm", resourceCulture);
            }
        }
        
        internal static string String_MapDelete_Confirm_Multi {
            get {
                return ResourceManager.GetString("String_MapDelete_Confirm_Multi", resourceCulture);
            }
        }
        
        internal static string String_MapDelete_Confirm_One {
            get {
                return ResourceManager.GetString("String_MapDelete_Confirm_One", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_ButtonApplyAll {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_ButtonApplyAll", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_ButtonApplyNone {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_ButtonApplyNone", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_ButtonResume {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_ButtonResume", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_LabelFixedAngle {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_LabelFixedAngle", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_LabelFixedLength {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_LabelFixedLength", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_LabelLineBroken {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_LabelLineBroken", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_LabelMaxSnappedCount {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_LabelMaxSnappedCount", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_LabelMinSnappedLength {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_LabelMinSnappedLength", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_LabelTolerance {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_LabelTolerance", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_TabPageParameter {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_TabPageParameter", resourceCulture);
            }
        }
        
        internal static string String_MapSnapSettingUserControl_TabPageType {
            get {
                return ResourceManager.GetString("String_MapSnapSettingUserControl_TabPageType", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_AddNode {
            get {
                return ResourceManager.GetString("String_MarkerEditor_AddNode", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Align {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Align", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_AlignBottom {
            get {
                return ResourceManager.GetString("String_MarkerEditor_AlignBottom", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_AlignHMiddle {
            get {
                return ResourceManager.GetString("String_MarkerEditor_AlignHMiddle", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_AlignLeft {
            get {
                return ResourceManager.GetString("String_MarkerEditor_AlignLeft", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_AlignRight {
            get {
                return ResourceManager.GetString("String_MarkerEditor_AlignRight", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_AlignTop {
            get {
                return ResourceManager.GetString("String_MarkerEditor_AlignTop", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_AlignVMiddle {
            get {
                return ResourceManager.GetString("String_MarkerEditor_AlignVMiddle", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Anticlockwise {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Anticlockwise", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_BothCenter {
            get {
                return ResourceManager.GetString("String_MarkerEditor_BothCenter", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_BreakNodes {
            get {
                return ResourceManager.GetString("String_MarkerEditor_BreakNodes", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Centers {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Centers", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_ChangeToLarge {
            get {
                return ResourceManager.GetString("String_MarkerEditor_ChangeToLarge", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_ChangeToNomal {
            get {
                return ResourceManager.GetString("String_MarkerEditor_ChangeToNomal", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Clip {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Clip", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_ClipVisibleRegions {
            get {
                return ResourceManager.GetString("String_MarkerEditor_ClipVisibleRegions", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Combine {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Combine", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_ConvertToLine {
            get {
                return ResourceManager.GetString("String_MarkerEditor_ConvertToLine", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_ConvertToRegion {
            get {
                return ResourceManager.GetString("String_MarkerEditor_ConvertToRegion", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_CustomAngle {
            get {
                return ResourceManager.GetString("String_MarkerEditor_CustomAngle", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_EditNodes {
            get {
                return ResourceManager.GetString("String_MarkerEditor_EditNodes", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_FillSize {
            get {
                return ResourceManager.GetString("String_MarkerEditor_FillSize", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_FillStyle {
            get {
                return ResourceManager.GetString("String_MarkerEditor_FillStyle", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_FixTransPercent {
            get {
                return ResourceManager.GetString("String_MarkerEditor_FixTransPercent", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_HCenter {
            get {
                return ResourceManager.GetString("String_MarkerEditor_HCenter", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Hexagram {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Hexagram", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_HSpace {
            get {
                return ResourceManager.GetString("String_MarkerEditor_HSpace", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_IconUnEnabled {
            get {
                return ResourceManager.GetString("String_MarkerEditor_IconUnEnabled", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_LineStyle {
            get {
                return ResourceManager.GetString("String_MarkerEditor_LineStyle", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_MarkerSizeRuler {
            get {
                return ResourceManager.GetString("String_MarkerEditor_MarkerSizeRuler", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Mirror {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Mirror", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Parallelogram {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Parallelogram", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Pentagram {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Pentagram", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_PercentRuler {
            get {
                return ResourceManager.GetString("String_MarkerEditor_PercentRuler", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_RegionAdvanced {
            get {
                return ResourceManager.GetString("String_MarkerEditor_RegionAdvanced", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_RegoinTooltip {
            get {
                return ResourceManager.GetString("String_MarkerEditor_RegoinTooltip", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Rotation {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Rotation", resourceCulture);
            }
        }
    }
}
