namespace SuperMap.UI.Properties {
    using System;

    /// <summary>
    /// Strongly typed access to the part's images and files. The art is missing: one blank
    /// placeholder image stands for every image name.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ControlsResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ControlsResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.UI.Properties.ControlsResources", typeof(ControlsResources).Assembly);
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

        internal static byte[] File_ColorPicker {
            get {
                object obj = ResourceManager.GetObject("File_ColorPicker", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] File_Fill3DPerviewModel {
            get {
                object obj = ResourceManager.GetObject("File_Fill3DPerviewModel", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] File_Fill3DPerviewSky {
            get {
                object obj = ResourceManager.GetObject("File_Fill3DPerviewSky", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Add {
            get {
                object obj = ResourceManager.GetObject("Image_Add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_AddMarkerToLine3DBase {
            get {
                object obj = ResourceManager.GetObject("Image_AddMarkerToLine3DBase", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Associated {
            get {
                object obj = ResourceManager.GetObject("Image_Associated", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ButtonDropDown {
            get {
                object obj = ResourceManager.GetObject("Image_ButtonDropDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Categorized {
            get {
                object obj = ResourceManager.GetObject("Image_Categorized", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Clipboard_Copy {
            get {
                object obj = ResourceManager.GetObject("Image_Clipboard_Copy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Clipboard_Cut {
            get {
                object obj = ResourceManager.GetObject("Image_Clipboard_Cut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Clipboard_Delete {
            get {
                object obj = ResourceManager.GetObject("Image_Clipboard_Delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Clipboard_Paste {
            get {
                object obj = ResourceManager.GetObject("Image_Clipboard_Paste", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Clipboard_Redo {
            get {
                object obj = ResourceManager.GetObject("Image_Clipboard_Redo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Clipboard_Undo {
            get {
                object obj = ResourceManager.GetObject("Image_Clipboard_Undo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_AddOtherSwatch {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_AddOtherSwatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_AddPatch {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_AddPatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_AddSwatch {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_AddSwatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_AddSwatchFromCSV {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_AddSwatchFromCSV", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_AddSwatchFromPicture {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_AddSwatchFromPicture", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_CMYK {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_CMYK", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_Collapse {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_Collapse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_ColorSort {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_ColorSort", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_DeletePatch {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_DeletePatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_DeleteRepeat {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_DeleteRepeat", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_DragCursor_Arrow {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_DragCursor_Arrow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_DragCursor_No {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_DragCursor_No", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_ExportLibrary {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_ExportLibrary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_ExportSwatch {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_ExportSwatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_HSB {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_HSB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_ImportLibrary {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_ImportLibrary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_ImportSwatch {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_ImportSwatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_Picker {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_Picker", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_RGB {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_RGB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_Selected_Max {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_Selected_Max", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_Selected_Min {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_Selected_Min", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_Swatch {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_Swatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_Swatch2 {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_Swatch2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ColorButton_Transparent {
            get {
                object obj = ResourceManager.GetObject("Image_ColorButton_Transparent", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_CreateCircle_Line {
            get {
                object obj = ResourceManager.GetObject("Image_CreateCircle_Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_CreateCreatePolygon_Line {
            get {
                object obj = ResourceManager.GetObject("Image_CreateCreatePolygon_Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_CreateEllipse_Line {
            get {
                object obj = ResourceManager.GetObject("Image_CreateEllipse_Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_CreateParallelogram_Line {
            get {
                object obj = ResourceManager.GetObject("Image_CreateParallelogram_Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_CreateRectangle_Line {
            get {
                object obj = ResourceManager.GetObject("Image_CreateRectangle_Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_CreateSymbolMarker3D {
            get {
                object obj = ResourceManager.GetObject("Image_CreateSymbolMarker3D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_CAD_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_CAD_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_GridCollection_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_GridCollection_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Grid_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Grid_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_ImageCollection_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_ImageCollection_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Image_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Image_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Line3D_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Line3D_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_LineM_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_LineM_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Model_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Model_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Mosaic_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Mosaic_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Network3D_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Network3D_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Network_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Network_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Point3D_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Point3D_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Region3D_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Region3D_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Text_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Text_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Topology_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Topology_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Unknown_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Unknown_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_VectorCollection_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_VectorCollection_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_Volume_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_Volume_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_WCS_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_WCS_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Dataset_WMS_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Dataset_WMS_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Datasource_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Datasource_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Datasources_Disable {
            get {
                object obj = ResourceManager.GetObject("Image_Datasources_Disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DefaultCamera {
            get {
                object obj = ResourceManager.GetObject("Image_DefaultCamera", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Down {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Down_Click {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Down_Click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Left {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Left_Click {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Left_Click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Right {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Right_Click {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Right_Click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Up {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DirectionPanel_Up_Click {
            get {
                object obj = ResourceManager.GetObject("Image_DirectionPanel_Up_Click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_AlignBottom {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_AlignBottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_AlignLeft {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_AlignLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_AlignRight {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_AlignRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_AlignTop {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_AlignTop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_Center {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_Center", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_CenterHorizontal {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_CenterHorizontal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_CenterVertical {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_CenterVertical", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_HorizontalMiddles {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_HorizontalMiddles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_HorizontalSpacingEqual {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_HorizontalSpacingEqual", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_SameHeight {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_SameHeight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_SameSize {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_SameSize", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_SameWidth {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_SameWidth", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_SpacingEqual {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_SpacingEqual", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_VerticalMiddles {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_VerticalMiddles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_DisplayLayout_VerticalSpacingEqual {
            get {
                object obj = ResourceManager.GetObject("Image_DisplayLayout_VerticalSpacingEqual", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_EqualScale16 {
            get {
                object obj = ResourceManager.GetObject("Image_EqualScale16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Eraser {
            get {
                object obj = ResourceManager.GetObject("Image_Eraser", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_FillBitmap {
            get {
                object obj = ResourceManager.GetObject("Image_FillBitmap", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_FillSymbol {
            get {
                object obj = ResourceManager.GetObject("Image_FillSymbol", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ImportSymbolMarker3D {
            get {
                object obj = ResourceManager.GetObject("Image_ImportSymbolMarker3D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_3DModel {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_3DModel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_DynamicModel {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_DynamicModel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_Feature3Ds {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_Feature3Ds", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_GeneralLayers {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_GeneralLayers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_GeoPlacemark {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_GeoPlacemark", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_GridCache {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_GridCache", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_ImageCache2D {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_ImageCache2D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_KMLLayer {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_KMLLayer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_LabelUniform {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_LabelUniform", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_Model {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_Model", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_OSGBCache {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_OSGBCache", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_ScreenLayer3D {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_ScreenLayer3D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_Terrain {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_Terrain", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_TerrainCache {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_TerrainCache", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_TerrainLayers {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_TerrainLayers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_VectorCustom {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_VectorCustom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_VectorModelCache {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_VectorModelCache", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_VectorModelCache_Back {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_VectorModelCache_Back", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_VectorRanges {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_VectorRanges", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DManager_VectorUnique {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DManager_VectorUnique", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer3DTree_Theme3DGraph {
            get {
                object obj = ResourceManager.GetObject("Image_Layer3DTree_Theme3DGraph", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_LayerChart_Disable {
            get {
                object obj = ResourceManager.GetObject("Image_LayerChart_Disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Cache {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Cache", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Chart {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Chart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Checked {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Checked", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Editable {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Editable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_GridAggregation {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_GridAggregation", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Heatmap {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Heatmap", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_LayerGroup {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_LayerGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_LayerSnapshot {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_LayerSnapshot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_MosaicGroup {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_MosaicGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_NetPoint {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_NetPoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_NetPoint3D {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_NetPoint3D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Selectable {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Selectable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Snapable {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Snapable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeCustom {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeCustom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeDotdensity {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeDotdensity", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeGraduated {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeGraduated", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeGraph {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeGraph", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeGridRange {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeGridRange", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeGridUnique {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeGridUnique", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeLabelMatrix {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeLabelMatrix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeLabelMixed {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeLabelMixed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeLabelRange {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeLabelRange", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeLabelUniform {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeLabelUniform", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeLabelUnique {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeLabelUnique", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeRange {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeRange", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_ThemeUnique {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_ThemeUnique", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_UnChecked {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_UnChecked", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Uneditable {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Uneditable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Unselectable {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Unselectable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Unsnapable {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Unsnapable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Unvisible {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Unvisible", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layer_Visible {
            get {
                object obj = ResourceManager.GetObject("Image_Layer_Visible", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Layouts_Disable {
            get {
                object obj = ResourceManager.GetObject("Image_Layouts_Disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Line3DBaseMarker2 {
            get {
                object obj = ResourceManager.GetObject("Image_Line3DBaseMarker2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Line3DBaseModle {
            get {
                object obj = ResourceManager.GetObject("Image_Line3DBaseModle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MapBrowse_Entire {
            get {
                object obj = ResourceManager.GetObject("Image_MapBrowse_Entire", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MapBrowse_Pan {
            get {
                object obj = ResourceManager.GetObject("Image_MapBrowse_Pan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MapBrowse_Refresh {
            get {
                object obj = ResourceManager.GetObject("Image_MapBrowse_Refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MapBrowse_Select {
            get {
                object obj = ResourceManager.GetObject("Image_MapBrowse_Select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MapBrowse_ZoomFree {
            get {
                object obj = ResourceManager.GetObject("Image_MapBrowse_ZoomFree", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MapBrowse_ZoomIn {
            get {
                object obj = ResourceManager.GetObject("Image_MapBrowse_ZoomIn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MapBrowse_ZoomOut {
            get {
                object obj = ResourceManager.GetObject("Image_MapBrowse_ZoomOut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Maps_Disable {
            get {
                object obj = ResourceManager.GetObject("Image_Maps_Disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MoveDown {
            get {
                object obj = ResourceManager.GetObject("Image_MoveDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MoveToBottom {
            get {
                object obj = ResourceManager.GetObject("Image_MoveToBottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MoveToTop {
            get {
                object obj = ResourceManager.GetObject("Image_MoveToTop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_MoveUp {
            get {
                object obj = ResourceManager.GetObject("Image_MoveUp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_NoStraightLine16 {
            get {
                object obj = ResourceManager.GetObject("Image_NoStraightLine16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Remove {
            get {
                object obj = ResourceManager.GetObject("Image_Remove", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Resources_Disable {
            get {
                object obj = ResourceManager.GetObject("Image_Resources_Disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Resources_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_Resources_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_RulerPercent {
            get {
                object obj = ResourceManager.GetObject("Image_RulerPercent", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_RulerReal {
            get {
                object obj = ResourceManager.GetObject("Image_RulerReal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Running {
            get {
                object obj = ResourceManager.GetObject("Image_Running", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Save {
            get {
                object obj = ResourceManager.GetObject("Image_Save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Scenes_Disable {
            get {
                object obj = ResourceManager.GetObject("Image_Scenes_Disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Search {
            get {
                object obj = ResourceManager.GetObject("Image_Search", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SearchLibrary {
            get {
                object obj = ResourceManager.GetObject("Image_SearchLibrary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SearchLibrary_Active {
            get {
                object obj = ResourceManager.GetObject("Image_SearchLibrary_Active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_LineWithFixedAngle {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_LineWithFixedAngle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_LineWithFixedLength {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_LineWithFixedLength", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_LineWithHorizontalOrVertical {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_LineWithHorizontalOrVertical", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_LineWithIntersection {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_LineWithIntersection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_LineWithParallel {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_LineWithParallel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_LineWithPerpendicular {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_LineWithPerpendicular", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_PointOnEndpoint {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_PointOnEndpoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_PointOnExtension {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_PointOnExtension", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_PointOnLine {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_PointOnLine", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_PointOnMidpoint {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_PointOnMidpoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_PointOnPoint {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_PointOnPoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SnapMode_PointWithHorizontalOrVertical {
            get {
                object obj = ResourceManager.GetObject("Image_SnapMode_PointWithHorizontalOrVertical", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SortAtoZ {
            get {
                object obj = ResourceManager.GetObject("Image_SortAtoZ", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SortCreateTime_Order {
            get {
                object obj = ResourceManager.GetObject("Image_SortCreateTime_Order", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SortCreateTime_Reverse {
            get {
                object obj = ResourceManager.GetObject("Image_SortCreateTime_Reverse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SortZtoA {
            get {
                object obj = ResourceManager.GetObject("Image_SortZtoA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_StopSearch {
            get {
                object obj = ResourceManager.GetObject("Image_StopSearch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_StopSearch_Active {
            get {
                object obj = ResourceManager.GetObject("Image_StopSearch_Active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_StraightLine16 {
            get {
                object obj = ResourceManager.GetObject("Image_StraightLine16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Symbol3D_32 {
            get {
                object obj = ResourceManager.GetObject("Image_Symbol3D_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Symbol3D_40 {
            get {
                object obj = ResourceManager.GetObject("Image_Symbol3D_40", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Symbol3D_48 {
            get {
                object obj = ResourceManager.GetObject("Image_Symbol3D_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolFillEditor {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolFillEditor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_3Point {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_3Point", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_4Point {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_4Point", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_5Point {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_5Point", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_6Point {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_6Point", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_AddVertex {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_AddVertex", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_BreakVertex {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_BreakVertex", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Combin {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Combin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Combine {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Combine", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreateArc3P {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreateArc3P", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreateCircle {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreateCircle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreateEllipse {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreateEllipse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreateParallelogram {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreateParallelogram", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreatePolygon {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreatePolygon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreatePolyline {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreatePolyline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreateRectangle {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreateRectangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreateRoundRectangle {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreateRoundRectangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_CreateText {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_CreateText", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_FillMarker {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_FillMarker", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Image {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_LargeView {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_LargeView", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_LineStyle {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_LineStyle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_LineToRegion {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_LineToRegion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Mirror {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Mirror", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_ModifyVertex {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_ModifyVertex", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_NomalView {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_NomalView", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Origin {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Origin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_PointButton {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_PointButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_RegionAdvance {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_RegionAdvance", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_RegionStyle {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_RegionStyle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_RegionToLine {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_RegionToLine", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Rotate {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Rotate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Separate {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Separate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_SnapSetting {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_SnapSetting", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Snapable {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Snapable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_SplitByRegion {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_SplitByRegion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_SplitRegionByLine {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_SplitRegionByLine", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_TextStyle {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_TextStyle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarkerEditor_Unit {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarkerEditor_Unit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_SymbolMarker_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_SymbolMarker_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Transparence {
            get {
                object obj = ResourceManager.GetObject("Image_Transparence", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_UndoSysDefault {
            get {
                object obj = ResourceManager.GetObject("Image_UndoSysDefault", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_VertexAdd_Line {
            get {
                object obj = ResourceManager.GetObject("Image_VertexAdd_Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_VertexEdit_Line {
            get {
                object obj = ResourceManager.GetObject("Image_VertexEdit_Line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Zoom {
            get {
                object obj = ResourceManager.GetObject("Image_Zoom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ZoomBar {
            get {
                object obj = ResourceManager.GetObject("Image_ZoomBar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ZoomBar_Active {
            get {
                object obj = ResourceManager.GetObject("Image_ZoomBar_Active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_ZoomBar_Click {
            get {
                object obj = ResourceManager.GetObject("Image_ZoomBar_Click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Zoom_In {
            get {
                object obj = ResourceManager.GetObject("Image_Zoom_In", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Zoom_In_Active {
            get {
                object obj = ResourceManager.GetObject("Image_Zoom_In_Active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Zoom_In_Click {
            get {
                object obj = ResourceManager.GetObject("Image_Zoom_In_Click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Zoom_Out {
            get {
                object obj = ResourceManager.GetObject("Image_Zoom_Out", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Zoom_Out_Active {
            get {
                object obj = ResourceManager.GetObject("Image_Zoom_Out_Active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Zoom_Out_Click {
            get {
                object obj = ResourceManager.GetObject("Image_Zoom_Out_Click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_arrange_Detail {
            get {
                object obj = ResourceManager.GetObject("Image_arrange_Detail", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_arrange_Large {
            get {
                object obj = ResourceManager.GetObject("Image_arrange_Large", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_arrange_List {
            get {
                object obj = ResourceManager.GetObject("Image_arrange_List", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_back {
            get {
                object obj = ResourceManager.GetObject("Image_back", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_forward {
            get {
                object obj = ResourceManager.GetObject("Image_forward", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
