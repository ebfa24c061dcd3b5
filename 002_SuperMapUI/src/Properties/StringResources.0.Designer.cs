namespace SuperMap.UI.Properties {
    using System;

    /// <summary>
    /// The head of the strongly typed string resources, and the keys from String_A to String_Di;
    /// the other keys are in the partial files beside this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class StringResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal StringResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.UI.Properties.StringResources", typeof(StringResources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string String_AdaptFrame {
            get {
                return ResourceManager.GetString("String_AdaptFrame", resourceCulture);
            }
        }

        internal static string String_Add {
            get {
                return ResourceManager.GetString("String_Add", resourceCulture);
            }
        }

        internal static string String_AddImage {
            get {
                return ResourceManager.GetString("String_AddImage", resourceCulture);
            }
        }

        internal static string String_Advanced {
            get {
                return ResourceManager.GetString("String_Advanced", resourceCulture);
            }
        }

        internal static string String_AllRasterFileFilterForSymbolMarker {
            get {
                return ResourceManager.GetString("String_AllRasterFileFilterForSymbolMarker", resourceCulture);
            }
        }

        internal static string String_AngleSign_Degree {
            get {
                return ResourceManager.GetString("String_AngleSign_Degree", resourceCulture);
            }
        }

        internal static string String_AngleUnit_Degree {
            get {
                return ResourceManager.GetString("String_AngleUnit_Degree", resourceCulture);
            }
        }

        internal static string String_AngleUnit_Second {
            get {
                return ResourceManager.GetString("String_AngleUnit_Second", resourceCulture);
            }
        }

        internal static string String_AppendDataset {
            get {
                return ResourceManager.GetString("String_AppendDataset", resourceCulture);
            }
        }

        internal static string String_AppendDatasetInfo {
            get {
                return ResourceManager.GetString("String_AppendDatasetInfo", resourceCulture);
            }
        }

        internal static string String_ArrayDetail {
            get {
                return ResourceManager.GetString("String_ArrayDetail", resourceCulture);
            }
        }

        internal static string String_ArrayLargeIcon {
            get {
                return ResourceManager.GetString("String_ArrayLargeIcon", resourceCulture);
            }
        }

        internal static string String_ArrayList {
            get {
                return ResourceManager.GetString("String_ArrayList", resourceCulture);
            }
        }

        internal static string String_Back {
            get {
                return ResourceManager.GetString("String_Back", resourceCulture);
            }
        }

        internal static string String_BallonTip_AddLineBaseMessage {
            get {
                return ResourceManager.GetString("String_BallonTip_AddLineBaseMessage", resourceCulture);
            }
        }

        internal static string String_BallonTip_AddLineBaseTitle {
            get {
                return ResourceManager.GetString("String_BallonTip_AddLineBaseTitle", resourceCulture);
            }
        }

        internal static string String_BasicSetting {
            get {
                return ResourceManager.GetString("String_BasicSetting", resourceCulture);
            }
        }

        internal static string String_BelongToSymbolGroup {
            get {
                return ResourceManager.GetString("String_BelongToSymbolGroup", resourceCulture);
            }
        }

        internal static string String_Bookmark_Name {
            get {
                return ResourceManager.GetString("String_Bookmark_Name", resourceCulture);
            }
        }

        internal static string String_Browse {
            get {
                return ResourceManager.GetString("String_Browse", resourceCulture);
            }
        }

        internal static string String_BrushColor {
            get {
                return ResourceManager.GetString("String_BrushColor", resourceCulture);
            }
        }

        internal static string String_Button_Apply {
            get {
                return ResourceManager.GetString("String_Button_Apply", resourceCulture);
            }
        }

        internal static string String_Button_Cancel {
            get {
                return ResourceManager.GetString("String_Button_Cancel", resourceCulture);
            }
        }

        internal static string String_Button_Close {
            get {
                return ResourceManager.GetString("String_Button_Close", resourceCulture);
            }
        }

        internal static string String_Button_FillLibrary {
            get {
                return ResourceManager.GetString("String_Button_FillLibrary", resourceCulture);
            }
        }

        internal static string String_Button_LineLibrary {
            get {
                return ResourceManager.GetString("String_Button_LineLibrary", resourceCulture);
            }
        }

        internal static string String_Button_MarkerLibrary {
            get {
                return ResourceManager.GetString("String_Button_MarkerLibrary", resourceCulture);
            }
        }

        internal static string String_Button_OK {
            get {
                return ResourceManager.GetString("String_Button_OK", resourceCulture);
            }
        }

        internal static string String_CancelMerge {
            get {
                return ResourceManager.GetString("String_CancelMerge", resourceCulture);
            }
        }

        internal static string String_Categorized {
            get {
                return ResourceManager.GetString("String_Categorized", resourceCulture);
            }
        }

        internal static string String_CharacterPickerForm_FormText {
            get {
                return ResourceManager.GetString("String_CharacterPickerForm_FormText", resourceCulture);
            }
        }

        internal static string String_CheckBoxAutoBreak {
            get {
                return ResourceManager.GetString("String_CheckBoxAutoBreak", resourceCulture);
            }
        }

        internal static string String_CheckBox_ChangeMarkerWidthAndHeight {
            get {
                return ResourceManager.GetString("String_CheckBox_ChangeMarkerWidthAndHeight", resourceCulture);
            }
        }

        internal static string String_ChildSymbolGroup {
            get {
                return ResourceManager.GetString("String_ChildSymbolGroup", resourceCulture);
            }
        }

        internal static string String_ClearPicture {
            get {
                return ResourceManager.GetString("String_ClearPicture", resourceCulture);
            }
        }

        internal static string String_ClearWaterBottomTexture {
            get {
                return ResourceManager.GetString("String_ClearWaterBottomTexture", resourceCulture);
            }
        }

        internal static string String_ColorButton_AddToCurrent {
            get {
                return ResourceManager.GetString("String_ColorButton_AddToCurrent", resourceCulture);
            }
        }

        internal static string String_ColorButton_AddToTheOne {
            get {
                return ResourceManager.GetString("String_ColorButton_AddToTheOne", resourceCulture);
            }
        }

        internal static string String_ColorButton_CollapseEditor {
            get {
                return ResourceManager.GetString("String_ColorButton_CollapseEditor", resourceCulture);
            }
        }

        internal static string String_ColorButton_ColorAutoText {
            get {
                return ResourceManager.GetString("String_ColorButton_ColorAutoText", resourceCulture);
            }
        }

        internal static string String_ColorButton_ColorLibrary {
            get {
                return ResourceManager.GetString("String_ColorButton_ColorLibrary", resourceCulture);
            }
        }

        internal static string String_ColorButton_ColorLibraryFileFilter {
            get {
                return ResourceManager.GetString("String_ColorButton_ColorLibraryFileFilter", resourceCulture);
            }
        }

        internal static string String_ColorButton_ColorLibraryManager {
            get {
                return ResourceManager.GetString("String_ColorButton_ColorLibraryManager", resourceCulture);
            }
        }

        internal static string String_ColorButton_ColorMoreText {
            get {
                return ResourceManager.GetString("String_ColorButton_ColorMoreText", resourceCulture);
            }
        }

        internal static string String_ColorButton_ColorPicker {
            get {
                return ResourceManager.GetString("String_ColorButton_ColorPicker", resourceCulture);
            }
        }

        internal static string String_ColorButton_ColorSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_ColorSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_DeletePatch {
            get {
                return ResourceManager.GetString("String_ColorButton_DeletePatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_DeleteRepeatPatch {
            get {
                return ResourceManager.GetString("String_ColorButton_DeleteRepeatPatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_ExportColorLibrary {
            get {
                return ResourceManager.GetString("String_ColorButton_ExportColorLibrary", resourceCulture);
            }
        }

        internal static string String_ColorButton_ExportSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_ExportSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_FilterNearColor {
            get {
                return ResourceManager.GetString("String_ColorButton_FilterNearColor", resourceCulture);
            }
        }

        internal static string String_ColorButton_FilterValue {
            get {
                return ResourceManager.GetString("String_ColorButton_FilterValue", resourceCulture);
            }
        }

        internal static string String_ColorButton_ImportColorLibrary {
            get {
                return ResourceManager.GetString("String_ColorButton_ImportColorLibrary", resourceCulture);
            }
        }

        internal static string String_ColorButton_ImportSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_ImportSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_LoadSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_LoadSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_MessageBox_DeleteSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_MessageBox_DeleteSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_MessageBox_FormClosing {
            get {
                return ResourceManager.GetString("String_ColorButton_MessageBox_FormClosing", resourceCulture);
            }
        }

        internal static string String_ColorButton_MessageBox_FullOfColorPatch {
            get {
                return ResourceManager.GetString("String_ColorButton_MessageBox_FullOfColorPatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_MessageBox_ImportPictureSizeError {
            get {
                return ResourceManager.GetString("String_ColorButton_MessageBox_ImportPictureSizeError", resourceCulture);
            }
        }

        internal static string String_ColorButton_MessageBox_ImportSCVFileError {
            get {
                return ResourceManager.GetString("String_ColorButton_MessageBox_ImportSCVFileError", resourceCulture);
            }
        }

        internal static string String_ColorButton_MessageBox_NotLibraryFile {
            get {
                return ResourceManager.GetString("String_ColorButton_MessageBox_NotLibraryFile", resourceCulture);
            }
        }

        internal static string String_ColorButton_MinAreaPercent {
            get {
                return ResourceManager.GetString("String_ColorButton_MinAreaPercent", resourceCulture);
            }
        }

        internal static string String_ColorButton_ModeCMYK {
            get {
                return ResourceManager.GetString("String_ColorButton_ModeCMYK", resourceCulture);
            }
        }

        internal static string String_ColorButton_ModeHSB {
            get {
                return ResourceManager.GetString("String_ColorButton_ModeHSB", resourceCulture);
            }
        }

        internal static string String_ColorButton_ModeRGB {
            get {
                return ResourceManager.GetString("String_ColorButton_ModeRGB", resourceCulture);
            }
        }

        internal static string String_ColorButton_NewPatch {
            get {
                return ResourceManager.GetString("String_ColorButton_NewPatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_NewSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_NewSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_NoColorPatch {
            get {
                return ResourceManager.GetString("String_ColorButton_NoColorPatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_NoSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_NoSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_OtherColor {
            get {
                return ResourceManager.GetString("String_ColorButton_OtherColor", resourceCulture);
            }
        }

        internal static string String_ColorButton_SaveSwatch {
            get {
                return ResourceManager.GetString("String_ColorButton_SaveSwatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_SearchTigs {
            get {
                return ResourceManager.GetString("String_ColorButton_SearchTigs", resourceCulture);
            }
        }

        internal static string String_ColorButton_SortPatch {
            get {
                return ResourceManager.GetString("String_ColorButton_SortPatch", resourceCulture);
            }
        }

        internal static string String_ColorButton_StandColor {
            get {
                return ResourceManager.GetString("String_ColorButton_StandColor", resourceCulture);
            }
        }

        internal static string String_ColorButton_SwatchFileFilter {
            get {
                return ResourceManager.GetString("String_ColorButton_SwatchFileFilter", resourceCulture);
            }
        }

        internal static string String_ColorButton_SwatchFromCSV {
            get {
                return ResourceManager.GetString("String_ColorButton_SwatchFromCSV", resourceCulture);
            }
        }

        internal static string String_ColorButton_SwatchFromImage {
            get {
                return ResourceManager.GetString("String_ColorButton_SwatchFromImage", resourceCulture);
            }
        }

        internal static string String_ColorButton_Tags {
            get {
                return ResourceManager.GetString("String_ColorButton_Tags", resourceCulture);
            }
        }

        internal static string String_ColorButton_TextFileFilter {
            get {
                return ResourceManager.GetString("String_ColorButton_TextFileFilter", resourceCulture);
            }
        }

        internal static string String_ColorButton_ThemeColor {
            get {
                return ResourceManager.GetString("String_ColorButton_ThemeColor", resourceCulture);
            }
        }

        internal static string String_ColorButton_UserColor {
            get {
                return ResourceManager.GetString("String_ColorButton_UserColor", resourceCulture);
            }
        }

        internal static string String_ColorChageValueA {
            get {
                return ResourceManager.GetString("String_ColorChageValueA", resourceCulture);
            }
        }

        internal static string String_ColorChageValueB {
            get {
                return ResourceManager.GetString("String_ColorChageValueB", resourceCulture);
            }
        }

        internal static string String_ColorChageValueG {
            get {
                return ResourceManager.GetString("String_ColorChageValueG", resourceCulture);
            }
        }

        internal static string String_ColorChageValueR {
            get {
                return ResourceManager.GetString("String_ColorChageValueR", resourceCulture);
            }
        }

        internal static string String_ColorSearchBox_NoResult {
            get {
                return ResourceManager.GetString("String_ColorSearchBox_NoResult", resourceCulture);
            }
        }

        internal static string String_ConverteToGeometry {
            get {
                return ResourceManager.GetString("String_ConverteToGeometry", resourceCulture);
            }
        }

        internal static string String_Copy {
            get {
                return ResourceManager.GetString("String_Copy", resourceCulture);
            }
        }

        internal static string String_CopyDataset {
            get {
                return ResourceManager.GetString("String_CopyDataset", resourceCulture);
            }
        }

        internal static string String_CopyDatasetToInfo {
            get {
                return ResourceManager.GetString("String_CopyDatasetToInfo", resourceCulture);
            }
        }

        internal static string String_CopySymbolOrGroup {
            get {
                return ResourceManager.GetString("String_CopySymbolOrGroup", resourceCulture);
            }
        }

        internal static string String_CreateSymbol {
            get {
                return ResourceManager.GetString("String_CreateSymbol", resourceCulture);
            }
        }

        internal static string String_CreateSymbol_ThreeDot {
            get {
                return ResourceManager.GetString("String_CreateSymbol_ThreeDot", resourceCulture);
            }
        }

        internal static string String_Customize {
            get {
                return ResourceManager.GetString("String_Customize", resourceCulture);
            }
        }

        internal static string String_Cut {
            get {
                return ResourceManager.GetString("String_Cut", resourceCulture);
            }
        }

        internal static string String_DataType {
            get {
                return ResourceManager.GetString("String_DataType", resourceCulture);
            }
        }

        internal static string String_DatasetCollectionItemDelete {
            get {
                return ResourceManager.GetString("String_DatasetCollectionItemDelete", resourceCulture);
            }
        }

        internal static string String_DatasetCollectionItemDelete_Confirm {
            get {
                return ResourceManager.GetString("String_DatasetCollectionItemDelete_Confirm", resourceCulture);
            }
        }

        internal static string String_DatasetCollectionItemDelete_Confirm_Multi {
            get {
                return ResourceManager.GetString("String_DatasetCollectionItemDelete_Confirm_Multi", resourceCulture);
            }
        }

        internal static string String_DatasetCollectionItemDelete_Confirm_Single {
            get {
                return ResourceManager.GetString("String_DatasetCollectionItemDelete_Confirm_Single", resourceCulture);
            }
        }

        internal static string String_DatasetDelete {
            get {
                return ResourceManager.GetString("String_DatasetDelete", resourceCulture);
            }
        }

        internal static string String_DatasetDelete_Confirm {
            get {
                return ResourceManager.GetString("String_DatasetDelete_Confirm", resourceCulture);
            }
        }

        internal static string String_DatasetDelete_Confirm_Multi {
            get {
                return ResourceManager.GetString("String_DatasetDelete_Confirm_Multi", resourceCulture);
            }
        }

        internal static string String_DatasetDelete_Confirm_One {
            get {
                return ResourceManager.GetString("String_DatasetDelete_Confirm_One", resourceCulture);
            }
        }

        internal static string String_DatasetDelete_ReadOnly {
            get {
                return ResourceManager.GetString("String_DatasetDelete_ReadOnly", resourceCulture);
            }
        }

        internal static string String_DatasetGroupDelete {
            get {
                return ResourceManager.GetString("String_DatasetGroupDelete", resourceCulture);
            }
        }

        internal static string String_DatasetGroupDelete_Confirm {
            get {
                return ResourceManager.GetString("String_DatasetGroupDelete_Confirm", resourceCulture);
            }
        }

        internal static string String_DatasetGroupDelete_Confirm_Multi {
            get {
                return ResourceManager.GetString("String_DatasetGroupDelete_Confirm_Multi", resourceCulture);
            }
        }

        internal static string String_DatasetGroupDelete_Confirm_One {
            get {
                return ResourceManager.GetString("String_DatasetGroupDelete_Confirm_One", resourceCulture);
            }
        }

        internal static string String_DatasetGroupDelete_ReadOnly {
            get {
                return ResourceManager.GetString("String_DatasetGroupDelete_ReadOnly", resourceCulture);
            }
        }

        internal static string String_DatasetTopology_Error {
            get {
                return ResourceManager.GetString("String_DatasetTopology_Error", resourceCulture);
            }
        }

        internal static string String_DatasetTopology_Relation {
            get {
                return ResourceManager.GetString("String_DatasetTopology_Relation", resourceCulture);
            }
        }

        internal static string String_DecimalOverflow {
            get {
                return ResourceManager.GetString("String_DecimalOverflow", resourceCulture);
            }
        }

        internal static string String_DecimalPlaces {
            get {
                return ResourceManager.GetString("String_DecimalPlaces", resourceCulture);
            }
        }

        internal static string String_DefaultCamera {
            get {
                return ResourceManager.GetString("String_DefaultCamera", resourceCulture);
            }
        }

        internal static string String_DefaultLib {
            get {
                return ResourceManager.GetString("String_DefaultLib", resourceCulture);
            }
        }

        internal static string String_DefaultSize {
            get {
                return ResourceManager.GetString("String_DefaultSize", resourceCulture);
            }
        }

        internal static string String_Degree {
            get {
                return ResourceManager.GetString("String_Degree", resourceCulture);
            }
        }

        internal static string String_Degree_Format_Degree {
            get {
                return ResourceManager.GetString("String_Degree_Format_Degree", resourceCulture);
            }
        }

        internal static string String_Delete {
            get {
                return ResourceManager.GetString("String_Delete", resourceCulture);
            }
        }

        internal static string String_DescriptionInfo {
            get {
                return ResourceManager.GetString("String_DescriptionInfo", resourceCulture);
            }
        }

        internal static string String_Details {
            get {
                return ResourceManager.GetString("String_Details", resourceCulture);
            }
        }

        internal static string String_DisplayHeight {
            get {
                return ResourceManager.GetString("String_DisplayHeight", resourceCulture);
            }
        }
    }
}
