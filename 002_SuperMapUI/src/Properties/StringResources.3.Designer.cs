namespace SuperMap.UI.Properties {
    internal partial class StringResources {
        
        internal static string String_MarkerEditor_Same {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Same", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SameBoth {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SameBoth", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SameHeight {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SameHeight", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SameWidth {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SameWidth", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SanpOnOff {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SanpOnOff", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SetOrigin {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SetOrigin", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Space {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Space", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SpaceBoth {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SpaceBoth", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Split {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Split", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SplitVisibleRegions {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SplitVisibleRegions", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Square {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Square", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_SymbolProperty {
            get {
                return ResourceManager.GetString("String_MarkerEditor_SymbolProperty", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_TextStyle {
            get {
                return ResourceManager.GetString("String_MarkerEditor_TextStyle", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Transform {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Transform", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_TransformHorizontal {
            get {
                return ResourceManager.GetString("String_MarkerEditor_TransformHorizontal", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_TransformVertical {
            get {
                return ResourceManager.GetString("String_MarkerEditor_TransformVertical", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Transparence {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Transparence", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_Trigon {
            get {
                return ResourceManager.GetString("String_MarkerEditor_Trigon", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_UnitRegions {
            get {
                return ResourceManager.GetString("String_MarkerEditor_UnitRegions", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_VCenter {
            get {
                return ResourceManager.GetString("String_MarkerEditor_VCenter", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_VSpace {
            get {
                return ResourceManager.GetString("String_MarkerEditor_VSpace", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditor_WorkspaceBackSetting {
            get {
                return ResourceManager.GetString("String_MarkerEditor_WorkspaceBackSetting", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditorModelExist_AdviceMessage {
            get {
                return ResourceManager.GetString("String_MarkerEditorModelExist_AdviceMessage", resourceCulture);
            }
        }
        
        internal static string String_MarkerEditorModelExist_TranscendMessage {
            get {
                return ResourceManager.GetString("String_MarkerEditorModelExist_TranscendMessage", resourceCulture);
            }
        }
        
        internal static string String_MarkerLibrary_Filter {
            get {
                return ResourceManager.GetString("String_MarkerLibrary_Filter", resourceCulture);
            }
        }
        
        internal static string String_MarkerLibrary_ResourcesTitle {
            get {
                return ResourceManager.GetString("String_MarkerLibrary_ResourcesTitle", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Backslash {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Backslash", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Cross {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Cross", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Dash {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Dash", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_DashDot {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_DashDot", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Designer_Frame {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Designer_Frame", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_DiagonalCross {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_DiagonalCross", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Dot {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Dot", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Horizontal {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Horizontal", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_NoBrash {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_NoBrash", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_slash {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_slash", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Solid {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Solid", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_SolidBrash {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_SolidBrash", resourceCulture);
            }
        }
        
        internal static string String_MarkerPropertySettingControl_Vertical {
            get {
                return ResourceManager.GetString("String_MarkerPropertySettingControl_Vertical", resourceCulture);
            }
        }
        
        internal static string String_MaxValue {
            get {
                return ResourceManager.GetString("String_MaxValue", resourceCulture);
            }
        }
        
        internal static string String_Merge {
            get {
                return ResourceManager.GetString("String_Merge", resourceCulture);
            }
        }
        
        internal static string String_message_Apply {
            get {
                return ResourceManager.GetString("String_message_Apply", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_CloseDatasource {
            get {
                return ResourceManager.GetString("String_MessageBox_CloseDatasource", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_CloseMetaDatabase {
            get {
                return ResourceManager.GetString("String_MessageBox_CloseMetaDatabase", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_CurrentLayerNotEditable {
            get {
                return ResourceManager.GetString("String_MessageBox_CurrentLayerNotEditable", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_Disconnection {
            get {
                return ResourceManager.GetString("String_MessageBox_Disconnection", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_DisconnectionHink {
            get {
                return ResourceManager.GetString("String_MessageBox_DisconnectionHink", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_GeoStyleInviled {
            get {
                return ResourceManager.GetString("String_MessageBox_GeoStyleInviled", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_Hint {
            get {
                return ResourceManager.GetString("String_MessageBox_Hint", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_InvalidValue {
            get {
                return ResourceManager.GetString("String_MessageBox_InvalidValue", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_InvalidValueHint {
            get {
                return ResourceManager.GetString("String_MessageBox_InvalidValueHint", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_ResourcesInviled {
            get {
                return ResourceManager.GetString("String_MessageBox_ResourcesInviled", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_SymbolTypeInviled {
            get {
                return ResourceManager.GetString("String_MessageBox_SymbolTypeInviled", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_Title {
            get {
                return ResourceManager.GetString("String_MessageBox_Title", resourceCulture);
            }
        }
        
        internal static string String_MessageBoxCaption {
            get {
                return ResourceManager.GetString("String_MessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string String_MetadataDelete {
            get {
                return ResourceManager.GetString("String_MetadataDelete", resourceCulture);
            }
        }
        
        internal static string String_MetadataDelete_Confirm {
            get {
                return ResourceManager.GetString("String_MetadataDelete_Confirm", resourceCulture);
            }
        }
        
        internal static string String_MetadataDelete_Confirm_Multi {
            get {
                return ResourceManager.GetString("String_MetadataDelete_Confirm_Multi", resourceCulture);
            }
        }
        
        internal static string String_MetadataDelete_Confirm_One {
            get {
                return ResourceManager.GetString("String_MetadataDelete_Confirm_One", resourceCulture);
            }
        }
        
        internal static string String_MinValue {
            get {
                return ResourceManager.GetString("String_MinValue", resourceCulture);
            }
        }
        
        internal static string String_MirrorAuxiliaryLine {
            get {
                return ResourceManager.GetString("String_MirrorAuxiliaryLine", resourceCulture);
            }
        }
        
        internal static string String_ModelFileFilter {
            get {
                return ResourceManager.GetString("String_ModelFileFilter", resourceCulture);
            }
        }
        
        internal static string String_ModelList {
            get {
                return ResourceManager.GetString("String_ModelList", resourceCulture);
            }
        }
        
        internal static string String_MoreColor {
            get {
                return ResourceManager.GetString("String_MoreColor", resourceCulture);
            }
        }
        
        internal static string String_MoreThanMax {
            get {
                return ResourceManager.GetString("String_MoreThanMax", resourceCulture);
            }
        }
        
        internal static string String_Move_First {
            get {
                return ResourceManager.GetString("String_Move_First", resourceCulture);
            }
        }
        
        internal static string String_Move_Last {
            get {
                return ResourceManager.GetString("String_Move_Last", resourceCulture);
            }
        }
        
        internal static string String_MoveDown {
            get {
                return ResourceManager.GetString("String_MoveDown", resourceCulture);
            }
        }
        
        internal static string String_MoveUp {
            get {
                return ResourceManager.GetString("String_MoveUp", resourceCulture);
            }
        }
        
        internal static string String_MultiLayoutDelete {
            get {
                return ResourceManager.GetString("String_MultiLayoutDelete", resourceCulture);
            }
        }
        
        internal static string String_Name {
            get {
                return ResourceManager.GetString("String_Name", resourceCulture);
            }
        }
        
        internal static string String_NewCreate {
            get {
                return ResourceManager.GetString("String_NewCreate", resourceCulture);
            }
        }
        
        internal static string String_NewCreateFolder {
            get {
                return ResourceManager.GetString("String_NewCreateFolder", resourceCulture);
            }
        }
        
        internal static string String_NewGroup {
            get {
                return ResourceManager.GetString("String_NewGroup", resourceCulture);
            }
        }
        
        internal static string String_NewGroup_ToolTip {
            get {
                return ResourceManager.GetString("String_NewGroup_ToolTip", resourceCulture);
            }
        }
        
        internal static string String_NewGroupNameExist_Rename {
            get {
                return ResourceManager.GetString("String_NewGroupNameExist_Rename", resourceCulture);
            }
        }
        
        internal static string String_NodeFinder_FindDown {
            get {
                return ResourceManager.GetString("String_NodeFinder_FindDown", resourceCulture);
            }
        }
        
        internal static string String_NodeFinder_FindOption {
            get {
                return ResourceManager.GetString("String_NodeFinder_FindOption", resourceCulture);
            }
        }
        
        internal static string String_NodeFinder_FindUp {
            get {
                return ResourceManager.GetString("String_NodeFinder_FindUp", resourceCulture);
            }
        }
        
        internal static string String_NodeFinder_MatchCase {
            get {
                return ResourceManager.GetString("String_NodeFinder_MatchCase", resourceCulture);
            }
        }
        
        internal static string String_NodeFinder_MatchLayerName {
            get {
                return ResourceManager.GetString("String_NodeFinder_MatchLayerName", resourceCulture);
            }
        }
        
        internal static string String_NodeFinder_MatchWholeWords {
            get {
                return ResourceManager.GetString("String_NodeFinder_MatchWholeWords", resourceCulture);
            }
        }
        
        internal static string String_NodeFinder_ShowText {
            get {
                return ResourceManager.GetString("String_NodeFinder_ShowText", resourceCulture);
            }
        }
        
        internal static string String_Normal_Style {
            get {
                return ResourceManager.GetString("String_Normal_Style", resourceCulture);
            }
        }
        
        internal static string String_Not {
            get {
                return ResourceManager.GetString("String_Not", resourceCulture);
            }
        }
        
        internal static string String_NotSave {
            get {
                return ResourceManager.GetString("String_NotSave", resourceCulture);
            }
        }
        
        internal static string String_Number128 {
            get {
                return ResourceManager.GetString("String_Number128", resourceCulture);
            }
        }
        
        internal static string String_Number16 {
            get {
                return ResourceManager.GetString("String_Number16", resourceCulture);
            }
        }
        
        internal static string String_Number32 {
            get {
                return ResourceManager.GetString("String_Number32", resourceCulture);
            }
        }
        
        internal static string String_Number64 {
            get {
                return ResourceManager.GetString("String_Number64", resourceCulture);
            }
        }
        
        internal static string String_NumberType {
            get {
                return ResourceManager.GetString("String_NumberType", resourceCulture);
            }
        }
        
        internal static string String_NumberType_Double {
            get {
                return ResourceManager.GetString("String_NumberType_Double", resourceCulture);
            }
        }
        
        internal static string String_NumberType_Int {
            get {
                return ResourceManager.GetString("String_NumberType_Int", resourceCulture);
            }
        }
        
        internal static string String_NumericTextBox_Format {
            get {
                return ResourceManager.GetString("String_NumericTextBox_Format", resourceCulture);
            }
        }
        
        internal static string String_Object {
            get {
                return ResourceManager.GetString("String_Object", resourceCulture);
            }
        }
        
        internal static string String_ObjectNumber {
            get {
                return ResourceManager.GetString("String_ObjectNumber", resourceCulture);
            }
        }
        
        internal static string String_ObjectsToolKit_DWG {
            get {
                return ResourceManager.GetString("String_ObjectsToolKit_DWG", resourceCulture);
            }
        }
        
        internal static string String_ObjectsToolKit_DXF {
            get {
                return ResourceManager.GetString("String_ObjectsToolKit_DXF", resourceCulture);
            }
        }
        
        internal static string String_OffsetUnit_m {
            get {
                return ResourceManager.GetString("String_OffsetUnit_m", resourceCulture);
            }
        }
        
        internal static string String_OffsetX {
            get {
                return ResourceManager.GetString("String_OffsetX", resourceCulture);
            }
        }
        
        internal static string String_OffsetY {
            get {
                return ResourceManager.GetString("String_OffsetY", resourceCulture);
            }
        }
        
        internal static string String_OffsetZ {
            get {
                return ResourceManager.GetString("String_OffsetZ", resourceCulture);
            }
        }
        
        internal static string String_OneLayoutDelete_Confirm {
            get {
                return ResourceManager.GetString("String_OneLayoutDelete_Confirm", resourceCulture);
            }
        }
        
        internal static string String_OpenSceneMarkerIconFileTitle {
            get {
                return ResourceManager.GetString("String_OpenSceneMarkerIconFileTitle", resourceCulture);
            }
        }
        
        internal static string String_OpenSymbolFillLibrary {
            get {
                return ResourceManager.GetString("String_OpenSymbolFillLibrary", resourceCulture);
            }
        }
        
        internal static string String_OpenSymbolLibrary {
            get {
                return ResourceManager.GetString("String_OpenSymbolLibrary", resourceCulture);
            }
        }
        
        internal static string String_OpenSymbolLineLibrary {
            get {
                return ResourceManager.GetString("String_OpenSymbolLineLibrary", resourceCulture);
            }
        }
        
        internal static string String_OpenSymbolMarkerLibrary {
            get {
                return ResourceManager.GetString("String_OpenSymbolMarkerLibrary", resourceCulture);
            }
        }
        
        internal static string String_OriginalImage {
            get {
                return ResourceManager.GetString("String_OriginalImage", resourceCulture);
            }
        }
        
        internal static string String_Other {
            get {
                return ResourceManager.GetString("String_Other", resourceCulture);
            }
        }
        
        internal static string String_Pan {
            get {
                return ResourceManager.GetString("String_Pan", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_ComboBoxModerate {
            get {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxModerate", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_ComboBoxNarrow {
            get {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxNarrow", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_ComboBoxNomal {
            get {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxNomal", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_ComboBoxSelectPaperMarginType {
            get {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxSelectPaperMarginType", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_ComboBoxWide {
            get {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxWide", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperLandscape {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperLandscape", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperMargin {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperMargin", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperMarginBottom {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperMarginBottom", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperMarginLeft {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperMarginLeft", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperMarginRight {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperMarginRight", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperMarginTop {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperMarginTop", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperMarginType {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperMarginType", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperOrientation {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperOrientation", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPaperPortrait {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperPortrait", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelPreview {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelPreview", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_LabelUnitPaperMargin {
            get {
                return ResourceManager.GetString("String_PaperMargin_LabelUnitPaperMargin", resourceCulture);
            }
        }
        
        internal static string String_PaperMargin_Setting {
            get {
                return ResourceManager.GetString("String_PaperMargin_Setting", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperHeight {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperHeight", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperLandscape {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperLandscape", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperOrientation {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperOrientation", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperPortrait {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperPortrait", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperSize {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperSize", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperType {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperType", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperUnit {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperUnit", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPaperWidth {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPaperWidth", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_LabelPreview {
            get {
                return ResourceManager.GetString("String_PaperSize_LabelPreview", resourceCulture);
            }
        }
        
        internal static string String_PaperSize_UserDefined {
            get {
                return ResourceManager.GetString("String_PaperSize_UserDefined", resourceCulture);
            }
        }
        
        internal static string String_ParameterFormat {
            get {
                return ResourceManager.GetString("String_ParameterFormat", resourceCulture);
            }
        }
        
        internal static string String_ParameterSetting {
            get {
                return ResourceManager.GetString("String_ParameterSetting", resourceCulture);
            }
        }
        
        internal static string String_Password {
            get {
                return ResourceManager.GetString("String_Password", resourceCulture);
            }
        }
        
        internal static string String_Paste {
            get {
                return ResourceManager.GetString("String_Paste", resourceCulture);
            }
        }
        
        internal static string String_PasteSymbolOrGroup {
            get {
                return ResourceManager.GetString("String_PasteSymbolOrGroup", resourceCulture);
            }
        }
        
        internal static string String_PathErrorMessage {
            get {
                return ResourceManager.GetString("String_PathErrorMessage", resourceCulture);
            }
        }
        
        internal static string String_PenColor {
            get {
                return ResourceManager.GetString("String_PenColor", resourceCulture);
            }
        }
        
        internal static string String_Percent {
            get {
                return ResourceManager.GetString("String_Percent", resourceCulture);
            }
        }
        
        internal static string String_PickColor {
            get {
                return ResourceManager.GetString("String_PickColor", resourceCulture);
            }
        }
        
        internal static string String_Picture {
            get {
                return ResourceManager.GetString("String_Picture", resourceCulture);
            }
        }
        
        internal static string String_PictureFileFilter {
            get {
                return ResourceManager.GetString("String_PictureFileFilter", resourceCulture);
            }
        }
        
        internal static string String_PlacemarkSpacialInfo_labelWidth {
            get {
                return ResourceManager.GetString("String_PlacemarkSpacialInfo_labelWidth", resourceCulture);
            }
        }
        
        internal static string String_Preview {
            get {
                return ResourceManager.GetString("String_Preview", resourceCulture);
            }
        }
        
        internal static string String_ProgressBar_ExprotLiabry {
            get {
                return ResourceManager.GetString("String_ProgressBar_ExprotLiabry", resourceCulture);
            }
        }
        
        internal static string String_ProgressBar_ImportCAD {
            get {
                return ResourceManager.GetString("String_ProgressBar_ImportCAD", resourceCulture);
            }
        }
        
        internal static string String_ProgressBar_ImportSymbolLiabry {
            get {
                return ResourceManager.GetString("String_ProgressBar_ImportSymbolLiabry", resourceCulture);
            }
        }
        
        internal static string String_ProgressBar_ImportSymbols {
            get {
                return ResourceManager.GetString("String_ProgressBar_ImportSymbols", resourceCulture);
            }
        }
        
        internal static string String_ProgressBar_OpenLiabry {
            get {
                return ResourceManager.GetString("String_ProgressBar_OpenLiabry", resourceCulture);
            }
        }
        
        internal static string String_Property {
            get {
                return ResourceManager.GetString("String_Property", resourceCulture);
            }
        }
        
        internal static string String_Property_DatasetVectorStructsInfo {
            get {
                return ResourceManager.GetString("String_Property_DatasetVectorStructsInfo", resourceCulture);
            }
        }
        
        internal static string String_Property_ProjectionInfo {
            get {
                return ResourceManager.GetString("String_Property_ProjectionInfo", resourceCulture);
            }
        }
        
        internal static string String_Property_PropertyInfo {
            get {
                return ResourceManager.GetString("String_Property_PropertyInfo", resourceCulture);
            }
        }
        
        internal static string String_PropertyInfo_Modifyed_Notify {
            get {
                return ResourceManager.GetString("String_PropertyInfo_Modifyed_Notify", resourceCulture);
            }
        }
        
        internal static string String_PropertySetting {
            get {
                return ResourceManager.GetString("String_PropertySetting", resourceCulture);
            }
        }
        
        internal static string String_QuotationMarkEnd {
            get {
                return ResourceManager.GetString("String_QuotationMarkEnd", resourceCulture);
            }
        }
        
        internal static string String_QuotationMarkHead {
            get {
                return ResourceManager.GetString("String_QuotationMarkHead", resourceCulture);
            }
        }
        
        internal static string String_RasterSymbolEditForm {
            get {
                return ResourceManager.GetString("String_RasterSymbolEditForm", resourceCulture);
            }
        }
        
        internal static string String_RecentColor {
            get {
                return ResourceManager.GetString("String_RecentColor", resourceCulture);
            }
        }
        
        internal static string String_RecentDatasource {
            get {
                return ResourceManager.GetString("String_RecentDatasource", resourceCulture);
            }
        }
        
        internal static string String_RecentlyUsedSymbol {
            get {
                return ResourceManager.GetString("String_RecentlyUsedSymbol", resourceCulture);
            }
        }
        
        internal static string String_RecentWorkspace {
            get {
                return ResourceManager.GetString("String_RecentWorkspace", resourceCulture);
            }
        }
        
        internal static string String_Redo {
            get {
                return ResourceManager.GetString("String_Redo", resourceCulture);
            }
        }
        
        internal static string String_Refresh {
            get {
                return ResourceManager.GetString("String_Refresh", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_CircleLocation {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_CircleLocation", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_Circumcircle {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_Circumcircle", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_DrawAsLine {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_DrawAsLine", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_DrawAsPolygon {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_DrawAsPolygon", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_DrawType {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_DrawType", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_FormTitle {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_FormTitle", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_HodeCircle {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_HodeCircle", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_Inscribed {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_Inscribed", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_SidelineCount {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_SidelineCount", resourceCulture);
            }
        }
        
        internal static string String_RegularPolygonForm_tersely {
            get {
                return ResourceManager.GetString("String_RegularPolygonForm_tersely", resourceCulture);
            }
        }
        
        internal static string String_Remove {
            get {
                return ResourceManager.GetString("String_Remove", resourceCulture);
            }
        }
        
        internal static string String_RemoveAction_Warning {
            get {
                return ResourceManager.GetString("String_RemoveAction_Warning", resourceCulture);
            }
        }
        
        internal static string String_RemoveGroup_Confirm {
            get {
                return ResourceManager.GetString("String_RemoveGroup_Confirm", resourceCulture);
            }
        }
        
        internal static string String_RemoveKeyColor {
            get {
                return ResourceManager.GetString("String_RemoveKeyColor", resourceCulture);
            }
        }
        
        internal static string String_RemoveMultiSymbol_Confirm {
            get {
                return ResourceManager.GetString("String_RemoveMultiSymbol_Confirm", resourceCulture);
            }
        }
        
        internal static string String_RemoveSymbol_Confirm {
            get {
                return ResourceManager.GetString("String_RemoveSymbol_Confirm", resourceCulture);
            }
        }
        
        internal static string String_RemoveSymbolGroup {
            get {
                return ResourceManager.GetString("String_RemoveSymbolGroup", resourceCulture);
            }
        }
        
        internal static string String_RemoveSymbolOrGroup {
            get {
                return ResourceManager.GetString("String_RemoveSymbolOrGroup", resourceCulture);
            }
        }
        
        internal static string String_ReName {
            get {
                return ResourceManager.GetString("String_ReName", resourceCulture);
            }
        }
        
        internal static string String_RenameSymbolOrGroup {
            get {
                return ResourceManager.GetString("String_RenameSymbolOrGroup", resourceCulture);
            }
        }
        
        internal static string String_ReverseSelect {
            get {
                return ResourceManager.GetString("String_ReverseSelect", resourceCulture);
            }
        }
        
        internal static string String_Revolve15Degree {
            get {
                return ResourceManager.GetString("String_Revolve15Degree", resourceCulture);
            }
        }
        
        internal static string String_Revolve180Degree {
            get {
                return ResourceManager.GetString("String_Revolve180Degree", resourceCulture);
            }
        }
        
        internal static string String_Revolve30Degree {
            get {
                return ResourceManager.GetString("String_Revolve30Degree", resourceCulture);
            }
        }
        
        internal static string String_Revolve45Degree {
            get {
                return ResourceManager.GetString("String_Revolve45Degree", resourceCulture);
            }
        }
        
        internal static string String_Revolve60Degree {
            get {
                return ResourceManager.GetString("String_Revolve60Degree", resourceCulture);
            }
        }
        
        internal static string String_Revolve90Degree {
            get {
                return ResourceManager.GetString("String_Revolve90Degree", resourceCulture);
            }
        }
        
        internal static string String_RibbonTarilForm_ColorSetting {
            get {
                return ResourceManager.GetString("String_RibbonTarilForm_ColorSetting", resourceCulture);
            }
        }
    }
}
