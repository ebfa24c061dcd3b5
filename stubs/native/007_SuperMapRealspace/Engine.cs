// Stands in for the absent native engine: the entries and types of the scene part not written by hand.
// Plain behaviour: objects are zeroed blocks, getters return what setters stored, and the engine's own
// work (reading, rendering, analysis) returns an empty result or its failure code.
#pragma warning disable CS0649, CS0169, CS0108, CS0114, CS0414
internal unsafe partial class Module1
{
    internal static void DeleteTheme3D(global::UGC.UGTheme3D* m_pUGTheme3D) { global::SuperMap.Data.NativeStore.Free(m_pUGTheme3D); }
    internal static double GetBarWidthNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<double>(pThemeGraph, "BarWidth");
    internal static global::UGC.UGTheme3DGraph.UGTheme3DGraduatedMode GetGraduatedMode3DNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<global::UGC.UGTheme3DGraph.UGTheme3DGraduatedMode>(pThemeGraph, "GraduatedMode3D");
    internal static global::UGC.UGTheme3DGraph.UGGraph3DTextFormat GetGraph3DTextFormatNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<global::UGC.UGTheme3DGraph.UGGraph3DTextFormat>(pThemeGraph, "Graph3DTextFormat");
    internal static global::UGC.UGTextStyle* GetGraph3DTextStyleNative(global::UGC.UGTheme3DGraph* m_pUGTheme3D) => global::SuperMap.Data.NativeStore.Child<global::UGC.UGTextStyle>(m_pUGTheme3D, "Graph3DTextStyle");
    internal static global::UGC.UG3DGraph.UGGraphType GetGraph3DTypeNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<global::UGC.UG3DGraph.UGGraphType>(pThemeGraph, "Graph3DType");
    internal static global::UGC.OgdcColorTable* GetLayer3DColorTableNative(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Child<global::UGC.OgdcColorTable>(ugcHandle, "Layer3DColorTable");
    internal static global::UGC.UGStyle* GetLayer3DStyle(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Child<global::UGC.UGStyle>(ugcHandle, "Layer3DStyle");
    internal static int GetLayer3DTransparentColorNative(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Get<int>(ugcHandle, "Layer3DTransparentColor");
    internal static int GetLayer3DTransparentColorToleranceNative(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Get<int>(ugcHandle, "Layer3DTransparentColorTolerance");
    internal static int GetLayer3DVectorFileDataType(global::UGC.UGLayer3DVector* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(pUGLayer3D, "Layer3DVectorFileDataType");
    internal static double GetMaxGraphSizeNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<double>(pThemeGraph, "MaxGraphSize");
    /// <summary>
    /// The count is a key of its own. Storing a value under "MemoryDataValue" plus an index does
    /// not raise it.
    /// </summary>
    internal static int GetMemoryDataCount(void* pMap) => global::SuperMap.Data.NativeStore.Get<int>(pMap, "MemoryDataCount");
    internal static void* GetMemoryDataNative(global::UGC.UGTheme3D* m_pUGTheme3D) => (void*)global::SuperMap.Data.NativeStore.Get<global::System.IntPtr>(m_pUGTheme3D, "MemoryData");
    internal static string GetMemoryDataValue(void* pMap, int i) => global::SuperMap.Data.NativeStore.Get<string>(pMap, "MemoryDataValue" + i);
    internal static void* GetMemoryKeysNative(global::UGC.UGTheme3DGraph* pThemeGraph) => (void*)global::SuperMap.Data.NativeStore.Get<global::System.IntPtr>(pThemeGraph, "MemoryKeys");
    internal static double GetMinGraphSizeNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<double>(pThemeGraph, "MinGraphSize");
    internal static global::UGC.UGModelSymMatchMode GetModelSymMatchMode(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Get<global::UGC.UGModelSymMatchMode>(ugcHandle, "ModelSymMatchMode");
    internal static double GetSpecialGridValueNative(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Get<double>(ugcHandle, "SpecialGridValue");
    internal static int GetSpecialValueColorNative(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Get<int>(ugcHandle, "SpecialValueColor");
    internal static double GetStartAngleNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<double>(pThemeGraph, "StartAngle");
    internal static global::UGC.UGLabelTextStyle3D* GetTheme3DLabelCustomStyle(global::UGC.UGTheme3DLabel* pUGTheme3DLabel) => global::SuperMap.Data.NativeStore.Child<global::UGC.UGLabelTextStyle3D>(pUGTheme3DLabel, "Theme3DLabelCustomStyle");
    internal static string GetTheme3DLabelExpression(global::UGC.UGTheme3DLabel* m_pUGTheme3D) => global::SuperMap.Data.NativeStore.Get<string>(m_pUGTheme3D, "Theme3DLabelExpression");
    internal static global::UGC.UGTextStyle* GetTheme3DLabelUniformStyle(global::UGC.UGTheme3DLabel* pUGTheme3DLabel) => global::SuperMap.Data.NativeStore.Child<global::UGC.UGTextStyle>(pUGTheme3DLabel, "Theme3DLabelUniformStyle");
    internal static string GetTheme3DRangeCaption(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index) => global::SuperMap.Data.NativeStore.Get<string>(GetUGTheme3DRange, "Theme3DRangeCaption" + index);
    /// <summary>
    /// The count is stored apart from the indexed captions. Setting "Theme3DRangeCaption5" leaves
    /// Theme3DRangeCount as it was.
    /// </summary>
    internal static int GetTheme3DRangeCount(global::UGC.UGTheme3DRange* GetUGTheme3DRange) => global::SuperMap.Data.NativeStore.Get<int>(GetUGTheme3DRange, "Theme3DRangeCount");
    internal static global::UGC.UGTheme3D.UGTheme3DType GetTypeNative(global::UGC.UGTheme3D* pUGTheme3D) => global::SuperMap.Data.NativeStore.Get<global::UGC.UGTheme3D.UGTheme3DType>(pUGTheme3D, "Type");
    internal static int IsGraph3DTextDisplayedNative(global::UGC.UGTheme3DGraph* pThemeGraph) => global::SuperMap.Data.NativeStore.Get<int>(pThemeGraph, "Graph3DTextDisplayed");
    internal static int IsLayer3DTransparentNative(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Get<int>(ugcHandle, "Layer3DTransparent");
    internal static int IsSpecialValueTransparentNative(global::UGC.UGLayer3D* ugcHandle) => global::SuperMap.Data.NativeStore.Get<int>(ugcHandle, "SpecialValueTransparent");
    internal static int IsTheme3DRangeModellingStyleEnabled(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index) => global::SuperMap.Data.NativeStore.Get<int>(GetUGTheme3DRange, "Theme3DRangeModellingStyleEnabled" + index);
    internal static void SetBarWidthNative(global::UGC.UGTheme3DGraph* pThemeGraph, double value) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "BarWidth", value); }
    internal static void SetGraduatedMode3DNative(global::UGC.UGTheme3DGraph* pThemeGraph, int ConvertFromGraduatedMode3D) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "GraduatedMode3D", ConvertFromGraduatedMode3D); }
    internal static void SetGraph3DTextDisplayedNative(global::UGC.UGTheme3DGraph* pThemeGraph, byte value) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "Graph3DTextDisplayed", value); }
    internal static void SetGraph3DTextFormatNative(global::UGC.UGTheme3DGraph* pThemeGraph, int ConvertFromTheme3DGraphTextFormat) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "Graph3DTextFormat", ConvertFromTheme3DGraphTextFormat); }
    internal static void SetGraph3DTextStyleNative(global::UGC.UGTheme3DGraph* m_pUGTheme3D, global::UGC.UGTextStyle* ugcHandle) { global::SuperMap.Data.NativeStore.Set(m_pUGTheme3D, "Graph3DTextStyle", (global::System.IntPtr)ugcHandle); }
    internal static void SetGraph3DTypeNative(global::UGC.UGTheme3DGraph* pThemeGraph, int ToUG3DGraphType) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "Graph3DType", ToUG3DGraphType); }
    internal static void SetLayer3DTransparentColorNative(global::UGC.UGLayer3D* ugcHandle, int ToArgb) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "Layer3DTransparentColor", ToArgb); }
    internal static void SetLayer3DTransparentColorToleranceNative(global::UGC.UGLayer3D* ugcHandle, int value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "Layer3DTransparentColorTolerance", value); }
    internal static void SetLayer3DTransparentNative(global::UGC.UGLayer3D* ugcHandle, byte value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "Layer3DTransparent", value); }
    /// <summary>
    /// Ignores every argument and stores nothing, so no getter here returns the volume or names
    /// passed in.
    /// </summary>
    internal static void SetLayer3DVolume(global::UGC.UGLayer3DVector* m_pUGLayer3D, double m_top, double m_bottom, double Left, double Bottom, double Right, double Top, string[] ToArray) { }
    internal static void SetMaxGraphSizeNative(global::UGC.UGTheme3DGraph* pThemeGraph, double value) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "MaxGraphSize", value); }
    internal static void SetMinGraphSizeNative(global::UGC.UGTheme3DGraph* pThemeGraph, double value) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "MinGraphSize", value); }
    internal static void SetModelSymMatchMode(global::UGC.UGLayer3D* ugcHandle, global::UGC.UGModelSymMatchMode ToUGModelSymMatchMode) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "ModelSymMatchMode", ToUGModelSymMatchMode); }
    internal static void SetRenderState1(global::UGC.UGLayer3D* ugcHandle, int p1) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "RenderState1", p1); }
    internal static void SetSpecialGridValueNative(global::UGC.UGLayer3D* ugcHandle, int value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SpecialGridValue", value); }
    internal static void SetSpecialValueColorNative(global::UGC.UGLayer3D* ugcHandle, int ToArgb) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SpecialValueColor", ToArgb); }
    internal static void SetSpecialValueTransparentNative(global::UGC.UGLayer3D* ugcHandle, byte value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SpecialValueTransparent", value); }
    internal static void SetStartAngleNative(global::UGC.UGTheme3DGraph* pThemeGraph, double value) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "StartAngle", value); }
    internal static void SetStyleNative(global::UGC.UGTheme3DGraph* pThemeGraph, int index, global::UGC.UGStyle* ugcHandle) { global::SuperMap.Data.NativeStore.Set(pThemeGraph, "Style" + index, (global::System.IntPtr)ugcHandle); }
    internal static void SetTheme3DLabelExpression(global::UGC.UGTheme3DLabel* m_pUGTheme3D, string value) { global::SuperMap.Data.NativeStore.Set(m_pUGTheme3D, "Theme3DLabelExpression", value); }
    internal static void SetTheme3DRangeCaption(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index, string caption) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DRange, "Theme3DRangeCaption" + index, caption); }
    internal static void SetTheme3DRangeModellingStyleEnabled(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index, byte ToByte) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DRange, "Theme3DRangeModellingStyleEnabled" + index, ToByte); }
    internal static global::UGC.ShadowType GetShadowType(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<global::UGC.ShadowType>(pLayer, "IsShadowEnabled");
    internal static double GetMaxVisibleAltitude(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<double>(pLayer, "MaxVisibleAltitude");
    internal static double GetMinVisibleAltitude(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<double>(pLayer, "MinVisibleAltitude");
    internal static void SetMaxVisibleAltitude(global::UGC.UGLayer3D* pLayer, double value) { global::SuperMap.Data.NativeStore.Set(pLayer, "MaxVisibleAltitude", value); }
    internal static void SetMinVisibleAltitude(global::UGC.UGLayer3D* pLayer, double value) { global::SuperMap.Data.NativeStore.Set(pLayer, "MinVisibleAltitude", value); }
    internal static int GetReceiveSunLight(global::UGC.UGLayer3D* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "ReceiveSunLight");
    internal static void SetReceiveSunLight(global::UGC.UGLayer3D* m_pUGLayer3D, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "ReceiveSunLight", value); }
    internal static int GetIsSelectable(global::UGC.UGLayer3D* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(pUGLayer3D, "IsSelectable");
    internal static int GetIsEditable(global::UGC.UGLayer3D* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(pUGLayer3D, "IsEditable");
    internal static double GetMaxObjectVisibleDistance(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<double>(pLayer, "MaxObjectVisibleDistance");
    internal static double GetMinObjectVisibleDistance(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<double>(pLayer, "MinObjectVisibleDistance");
    internal static int GetChangedToLayerStyle(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<int>(pLayer, "ChangedToLayerStyle");
    internal static int GetFilterPixelSize(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<int>(pLayer, "FilterPixelSize");
    internal static void SetFilterPixelSize(global::UGC.UGLayer3D* pLayer, int value) { global::SuperMap.Data.NativeStore.Set(pLayer, "FilterPixelSize", value); }
    internal static global::UGC.PlaneClipMode GetBoxClipPart(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<global::UGC.PlaneClipMode>(pLayer, "BoxClipPart");
    internal static void SetAlphaReject(global::UGC.UGLayer3D* pLayer, float value) { global::SuperMap.Data.NativeStore.Set(pLayer, "AlphaReject", value); }
    internal static double GetAlphaReject(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<double>(pLayer, "AlphaReject");
    internal static void SetMixColorType(global::UGC.UGLayer3D* pLayer, global::UGC.LayerBlendOperation eBlend) { global::SuperMap.Data.NativeStore.Set(pLayer, "MixColorType", eBlend); }
    internal static global::UGC.LayerBlendOperation GetMixColorType(global::UGC.UGLayer3D* pLayer) => global::SuperMap.Data.NativeStore.Get<global::UGC.LayerBlendOperation>(pLayer, "MixColorType");
    /// <summary>
    /// The collection argument is ignored. The flag is stored on the layer alone, widened to int,
    /// which is what GetIsEditable reads back.
    /// </summary>
    internal static void SetIsEditable(global::UGC.UGLayer3Ds* GetUGLayer3Ds, global::UGC.UGLayer3D* pLayer, byte value) { global::SuperMap.Data.NativeStore.Set(pLayer, "IsEditable", (int)value); }
    internal static void ClearObjectsColor(global::UGC.UGLayer3DOSGBFile* ugcHandle) { }
    internal static double GetSelectionFiltrateByTransparency(global::UGC.UGLayer3DOSGBFile* ugcHandle) => global::SuperMap.Data.NativeStore.Get<double>(ugcHandle, "SelectionFiltrateByTransparency");
    internal static void SetSelectionFiltrateByTransparency(global::UGC.UGLayer3DOSGBFile* ugcHandle, double value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SelectionFiltrateByTransparency", value); }
    internal static int GetIsQuickRender(global::UGC.UGLayer3DVector* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(pUGLayer3D, "IsQuickRender");
    internal static void SetBestLOD(global::UGC.UGLayer3DVector* m_pUGLayer3D, double low) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "BestLOD", low); }
    internal static double GetBestLOD(global::UGC.UGLayer3DVector* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGLayer3D, "BestLOD");
    internal static void SetLODDistance(global::UGC.UGLayer3DVector* pUGLayer3D, double value) { global::SuperMap.Data.NativeStore.Set(pUGLayer3D, "LODDistance", value); }
    internal static double GetLODDistance(global::UGC.UGLayer3DVector* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(pUGLayer3D, "LODDistance");
    internal static void SetPreloadRange(global::UGC.UGLayer3DVector* pUGLayer3D, double value) { global::SuperMap.Data.NativeStore.Set(pUGLayer3D, "PreloadRange", value); }
    internal static double GetPreloadRange(global::UGC.UGLayer3DVector* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(pUGLayer3D, "PreloadRange");
    internal static int GetIsLOD(global::UGC.UGLayer3DVector* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(pUGLayer3D, "IsLOD");
    internal static double GetTileWidth(global::UGC.UGLayer3DVector* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(pUGLayer3D, "TileWidth");
    internal static void SetScene(global::UGC.UGFlyRoute* m_pUGFlyRoute, global::UGC.UGScene3D* pScene) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyRoute, "Scene", (global::System.IntPtr)pScene); }
    internal static int GetIsStopsVisible(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<int>(handle, "IsStopsVisible");
    internal static void SetIsStopsVisible(global::UGC.UGFlyRoute* handle, byte value) { global::SuperMap.Data.NativeStore.Set(handle, "IsStopsVisible", value); }
    internal static int GetIsLinesVisible(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<int>(handle, "IsLinesVisible");
    internal static void SetIsLinesVisible(global::UGC.UGFlyRoute* handle, byte value) { global::SuperMap.Data.NativeStore.Set(handle, "IsLinesVisible", value); }
    internal static int GetIsAltitudeFixed(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<int>(handle, "IsAltitudeFixed");
    internal static void SetIsAltitudeFixed(global::UGC.UGFlyRoute* handle, byte value) { global::SuperMap.Data.NativeStore.Set(handle, "IsAltitudeFixed", value); }
    internal static int GetIsHeadingFixed(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<int>(handle, "IsHeadingFixed");
    internal static void SetIsHeadingFixed(global::UGC.UGFlyRoute* handle, byte value) { global::SuperMap.Data.NativeStore.Set(handle, "IsHeadingFixed", value); }
    internal static int GetIsTiltFixed(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<int>(handle, "IsTiltFixed");
    internal static void SetIsTiltFixed(global::UGC.UGFlyRoute* handle, byte value) { global::SuperMap.Data.NativeStore.Set(handle, "IsTiltFixed", value); }
    internal static void SetSpeed(global::UGC.UGFlyRoute* handle, double value) { global::SuperMap.Data.NativeStore.Set(handle, "Speed", value); }
    internal static double GetSpeed(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<double>(handle, "Speed");
    internal static void SetDefaultStyle(global::UGC.UGFlyRoute* m_pUGFlyRoute, global::UGC.UGStyle* ugcHandle) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyRoute, "DefaultStyle", (global::System.IntPtr)ugcHandle); }
    internal static void SetIsFlyingLoop(global::UGC.UGFlyRoute* handle, byte value) { global::SuperMap.Data.NativeStore.Set(handle, "IsFlyingLoop", value); }
    internal static int GetIsFlyingLoop(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<int>(handle, "IsFlyingLoop");
    internal static void SetIsFlyAlongTheRoute(global::UGC.UGFlyRoute* handle, byte value) { global::SuperMap.Data.NativeStore.Set(handle, "IsFlyAlongTheRoute", value); }
    internal static int GetIsFlyAlongTheRoute(global::UGC.UGFlyRoute* handle) => global::SuperMap.Data.NativeStore.Get<int>(handle, "IsFlyAlongTheRoute");
    /// <summary>
    /// Returns null instead of the memory passed in, unlike UGC_UGLabelTextStyle3DConstruct, which
    /// hands its memory back.
    /// </summary>
    internal static global::UGC.UGSceneOverlapDisplayedOptions* ConstructSceneOverlapDisplayedOptions(global::UGC.UGSceneOverlapDisplayedOptions* pSceneOverlapDisplayedOptions) => default;
    /// <summary>
    /// Does nothing. The options block is neither cleared nor freed.
    /// </summary>
    internal static void DestructSceneOverlapDisplayedOptions(global::UGC.UGSceneOverlapDisplayedOptions* pThis) { }
    /// <summary>
    /// Copies nothing between the two sliders, unlike UGC.Splitter.Reset, which copies stored
    /// values.
    /// </summary>
    internal static void Reset(global::UGC.UGSlider* m_pUGSlider, global::UGC.UGSlider* m_pUGSlider1) { }
    internal static byte GetIsTextVisible(global::UGC.UGSlider* pSlider) => global::SuperMap.Data.NativeStore.Get<byte>(pSlider, "IsTextVisible");
    internal static void SetIsTextVisible(global::UGC.UGSlider* pSlider, byte ToByte) { global::SuperMap.Data.NativeStore.Set(pSlider, "IsTextVisible", ToByte); }
    /// <summary>
    /// The four channels are dropped, and nothing is stored on toColor.
    /// </summary>
    internal static void SetColorValue3D(global::UGC.UGColorValue3D* toColor, byte R, byte G, byte B, byte A) { }
    /// <summary>
    /// Stores nothing. Starts, styles and visibility set by index stay readable afterwards.
    /// </summary>
    internal static void Clear(global::UGC.UGTheme3DRange* GetUGTheme3DRange) { }
    internal static void SetStyle(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index, global::UGC.UGStyle* ugcHandle) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DRange, "Style" + index, (global::System.IntPtr)ugcHandle); }
    internal static void SetVisible(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index, byte ToByte) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DRange, "Visible" + index, ToByte); }
    internal static void SetStart(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index, double value) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DRange, "Start" + index, value); }
    internal static double GetStart(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index) => global::SuperMap.Data.NativeStore.Get<double>(GetUGTheme3DRange, "Start" + index);
    internal static byte GetVisible(global::UGC.UGTheme3DRange* GetUGTheme3DRange, int index) => global::SuperMap.Data.NativeStore.Get<byte>(GetUGTheme3DRange, "Visible" + index);
}
internal static unsafe partial class ModuleRE
{
    /// <summary>
    /// Does nothing. GetRotationItemCount and the indexed rotation values keep what was stored.
    /// </summary>
    internal static void ClearRotationItems(global::UGC.UGFlyRouteStop* m_pUGRouteStop) { }
    /// <summary>
    /// Passes the second pointer where UGFog.Copy passes its argument and the first where it passes
    /// itself. The copy helpers below follow the same order.
    /// </summary>
    internal static void CopySkyDome(global::UGC.UGSkyDome* pUGSky, global::UGC.UGSkyDome* pUGSkyDome) { global::SuperMap.Data.NativeStore.CopyValues(pUGSkyDome, pUGSky); }
    internal static void CopySunLight(global::UGC.UGSunLight* m_pUGSunLight, global::UGC.UGSunLight* m_pUGSunLight1) { global::SuperMap.Data.NativeStore.CopyValues(m_pUGSunLight1, m_pUGSunLight); }
    internal static void CopyTrueSky(global::UGC.UGTrueSky* pUGtruesky, global::UGC.UGTrueSky* pUGTrueSky) { global::SuperMap.Data.NativeStore.CopyValues(pUGTrueSky, pUGtruesky); }
    internal static void CopyUnderground(global::UGC.UGUnderground* m_pUGUnderground, global::UGC.UGUnderground* m_pUGUnderground1) { global::SuperMap.Data.NativeStore.CopyValues(m_pUGUnderground1, m_pUGUnderground); }
    internal static int GetCloudCondition(global::UGC.UGTrueSky* pUGTrueSky) => global::SuperMap.Data.NativeStore.Get<int>(pUGTrueSky, "CloudCondition");
    internal static double GetPrecipitationRate(global::UGC.UGTrueSky* pUGTrueSky) => global::SuperMap.Data.NativeStore.Get<double>(pUGTrueSky, "PrecipitationRate");
    internal static int GetPrecipitationType(global::UGC.UGTrueSky* pUGTrueSky) => global::SuperMap.Data.NativeStore.Get<int>(pUGTrueSky, "PrecipitationType");
    internal static double GetRotationItemAltitude(global::UGC.UGFlyRouteStop* m_pUGRouteStop, int i) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGRouteStop, "RotationItemAltitude" + i);
    /// <summary>
    /// The count is independent of the indexed keys. Storing "RotationItemHeading3" does not change
    /// it.
    /// </summary>
    internal static int GetRotationItemCount(global::UGC.UGFlyRouteStop* pUGRouteStop) => global::SuperMap.Data.NativeStore.Get<int>(pUGRouteStop, "RotationItemCount");
    internal static double GetRotationItemHeading(global::UGC.UGFlyRouteStop* m_pUGRouteStop, int i) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGRouteStop, "RotationItemHeading" + i);
    internal static double GetRotationItemTilt(global::UGC.UGFlyRouteStop* m_pUGRouteStop, int i) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGRouteStop, "RotationItemTilt" + i);
    internal static string GetTerrainAccessorCaption(global::UGC.UGTerrainAccessor* m_pTerrainAccessor) => global::SuperMap.Data.NativeStore.Get<string>(m_pTerrainAccessor, "TerrainAccessorCaption");
    internal static string GetTerrainAccessorDataName(global::UGC.UGTerrainAccessor* m_pTerrainAccessor) => global::SuperMap.Data.NativeStore.Get<string>(m_pTerrainAccessor, "TerrainAccessorDataName");
    internal static string GetTerrainAccessorName(global::UGC.UGTerrainAccessor* m_pTerrainAccessor) => global::SuperMap.Data.NativeStore.Get<string>(m_pTerrainAccessor, "TerrainAccessorName");
    // A terrain's extent is read from its data by the engine: empty here.
    internal static void GetTerrainAccessorBounds(global::UGC.UGTerrainAccessor* pTerrainAccessor, out double left, out double bottom, out double right, out double top) { left = bottom = right = top = 0; }
    internal static int GetTerrainAccessorVisible(global::UGC.UGTerrainAccessor* pTerrainAccessor) => global::SuperMap.Data.NativeStore.Get<int>(pTerrainAccessor, "TerrainAccessorVisible");
    internal static int GetTimeSliderVisible(global::UGC.UGSunLight* pUGSunLight) => global::SuperMap.Data.NativeStore.Get<int>(pUGSunLight, "TimeSliderVisible");
    internal static int GetTrueSkyVisible(global::UGC.UGTrueSky* pUGTrueSky) => global::SuperMap.Data.NativeStore.Get<int>(pUGTrueSky, "TrueSkyVisible");
    internal static double GetUndergroundDepth(global::UGC.UGUnderground* pUGUnderground) => global::SuperMap.Data.NativeStore.Get<double>(pUGUnderground, "UndergroundDepth");
    internal static double GetWindDirection(global::UGC.UGTrueSky* pUGTrueSky) => global::SuperMap.Data.NativeStore.Get<double>(pUGTrueSky, "WindDirection");
    internal static double GetWindSpeed(global::UGC.UGTrueSky* pUGTrueSky) => global::SuperMap.Data.NativeStore.Get<double>(pUGTrueSky, "WindSpeed");
    internal static int IsRotationItemClockWise(global::UGC.UGFlyRouteStop* m_pUGRouteStop, int i) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGRouteStop, "RotationItemClockWise" + i);
    /// <summary>
    /// Does nothing. The item at index stays, and the count is unchanged.
    /// </summary>
    internal static void RemoveRotationItem(global::UGC.UGFlyRouteStop* m_pUGRouteStop, int index) { }
    internal static void SetCloudCondition(global::UGC.UGTrueSky* pUGTrueSky, global::UGC.UGConditionPresets value) { global::SuperMap.Data.NativeStore.Set(pUGTrueSky, "CloudCondition", value); }
    internal static void SetPrecipitationRate(global::UGC.UGTrueSky* pUGTrueSky, double value) { global::SuperMap.Data.NativeStore.Set(pUGTrueSky, "PrecipitationRate", value); }
    internal static void SetPrecipitationType(global::UGC.UGTrueSky* pUGTrueSky, global::UGC.UGPrecipitationTypes value) { global::SuperMap.Data.NativeStore.Set(pUGTrueSky, "PrecipitationType", value); }
    internal static void SetTerrainAccessorCaption(global::UGC.UGTerrainAccessor* m_pTerrainAccessor, string value) { global::SuperMap.Data.NativeStore.Set(m_pTerrainAccessor, "TerrainAccessorCaption", value); }
    internal static void SetTerrainAccessorVisible(global::UGC.UGTerrainAccessor* pTerrainAccessor, byte value) { global::SuperMap.Data.NativeStore.Set(pTerrainAccessor, "TerrainAccessorVisible", value); }
    internal static void SetTimeSliderVisible(global::UGC.UGSunLight* pUGSunLight, byte value) { global::SuperMap.Data.NativeStore.Set(pUGSunLight, "TimeSliderVisible", value); }
    internal static void SetTrueSkyVisible(global::UGC.UGTrueSky* pUGTrueSky, byte value) { global::SuperMap.Data.NativeStore.Set(pUGTrueSky, "TrueSkyVisible", value); }
    internal static void SetUndergroundDepth(global::UGC.UGUnderground* pUGUnderground, double value) { global::SuperMap.Data.NativeStore.Set(pUGUnderground, "UndergroundDepth", value); }
    internal static void SetWindDirection(global::UGC.UGTrueSky* pUGTrueSky, double value) { global::SuperMap.Data.NativeStore.Set(pUGTrueSky, "WindDirection", value); }
    internal static void SetWindSpeed(global::UGC.UGTrueSky* pUGTrueSky, double value) { global::SuperMap.Data.NativeStore.Set(pUGTrueSky, "WindSpeed", value); }
}
internal static unsafe partial class SMPInvoker
{
    internal static double UGFlyRouteStop_GetAngularSpeed(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<double>(p, "AngularSpeed");
    internal static double UGFlyRouteStop_GetDuration(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<double>(p, "Duration");
    internal static int UGFlyRouteStop_GetExcluded(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<int>(p, "Excluded");
    internal static global::UGC.UGStopMode UGFlyRouteStop_GetMode(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<global::UGC.UGStopMode>(p, "Mode");
    internal static double UGFlyRouteStop_GetRotationDuration(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<double>(p, "RotationDuration");
    internal static int UGFlyRouteStop_GetSlowTurning(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<int>(p, "SlowTurning");
    internal static double UGFlyRouteStop_GetSpeed(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<double>(p, "Speed");
    internal static double UGFlyRouteStop_GetTurnTime(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<double>(p, "TurnTime");
    internal static double UGFlyRouteStop_GetWaitTime(global::UGC.UGFlyRouteStop* p) => global::SuperMap.Data.NativeStore.Get<double>(p, "WaitTime");
    internal static void UGFlyRouteStop_SetAngularSpeed(global::UGC.UGFlyRouteStop* p, double value) { global::SuperMap.Data.NativeStore.Set(p, "AngularSpeed", value); }
    internal static void UGFlyRouteStop_SetDuration(global::UGC.UGFlyRouteStop* p, double value) { global::SuperMap.Data.NativeStore.Set(p, "Duration", value); }
    internal static void UGFlyRouteStop_SetExcluded(global::UGC.UGFlyRouteStop* p, byte value) { global::SuperMap.Data.NativeStore.Set(p, "Excluded", value); }
    internal static void UGFlyRouteStop_SetMode(global::UGC.UGFlyRouteStop* m_pUGFlyRouteStop, global::UGC.UGStopMode ToUGStopMode) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyRouteStop, "Mode", ToUGStopMode); }
    internal static void UGFlyRouteStop_SetSlowTurning(global::UGC.UGFlyRouteStop* p, byte value) { global::SuperMap.Data.NativeStore.Set(p, "SlowTurning", value); }
    internal static void UGFlyRouteStop_SetSpeed(global::UGC.UGFlyRouteStop* p, double value) { global::SuperMap.Data.NativeStore.Set(p, "Speed", value); }
    internal static void UGFlyRouteStop_SetStyle(global::UGC.UGFlyRouteStop* m_pUGFlyRouteStop, global::UGC.UGStyle* ugcHandle) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyRouteStop, "Style", (global::System.IntPtr)ugcHandle); }
    internal static void UGFlyRouteStop_SetTurnTime(global::UGC.UGFlyRouteStop* p, double value) { global::SuperMap.Data.NativeStore.Set(p, "TurnTime", value); }
    internal static void UGFlyRouteStop_SetWaitTime(global::UGC.UGFlyRouteStop* p, double value) { global::SuperMap.Data.NativeStore.Set(p, "WaitTime", value); }
    internal static int UGFlyRouteStops_GetStartIndex(global::UGC.UGFlyRouteStops* p) => global::SuperMap.Data.NativeStore.Get<int>(p, "StartIndex");
    internal static void UGFlyRouteStops_SetStartIndex(global::UGC.UGFlyRouteStops* m_pUGFlyRouteStops, int value) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyRouteStops, "StartIndex", value); }
}
internal static unsafe partial class UGCOMAPI
{
    internal static void SetAutoLockTarget(global::UGC.UGScene3D* m_pUGScene, global::UGC.UGGeometry3D* Handle) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "AutoLockTarget", (global::System.IntPtr)Handle); }
    internal static void cqoi(global::UGC.UGSceneEditorWnd* ugcHandle) { }
    internal static int GetIsDynamicProjection(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "IsDynamicProjection");
    internal static void SetIsDynamicProjection(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "IsDynamicProjection", value); }
    internal static void SetPrjCoordSys(global::UGC.UGScene3D* m_pUGScene, global::UGC.UGPrjCoordSys* ugcHandle) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "PrjCoordSys", (global::System.IntPtr)ugcHandle); }
    internal static void SetFogVisibleAltitude(global::UGC.UGScene3D* m_pUGScene, double value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "FogVisibleAltitude", value); }
    internal static double GetFogVisibleAltitude(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGScene, "FogVisibleAltitude");
    /// <summary>
    /// Draws nothing. The draw mode is ignored.
    /// </summary>
    internal static void RefreshScene(global::UGC.UGScene3D* m_pUGScene, global::UGC.DrawMode m_Default) { }
    internal static double GetFPS(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGScene, "FPS");
    internal static void SetIsOverlapDisplayed(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "IsOverlapDisplayed", value); }
    internal static int GetIsOverlapDisplayed(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "IsOverlapDisplayed");
    internal static void SetIsFullScreen(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "IsFullScreen", value); }
    internal static int GetIsFullScreen(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "IsFullScreen");
    internal static void SetIsStereoEnabled(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "IsStereoEnabled", value); }
    internal static int GetIsStereoEnabled(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "IsStereoEnabled");
    internal static void SetStereoMode(global::UGC.UGScene3D* m_pUGScene, global::UGC.StereoMode ToUGStereoMode) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "StereoMode", ToUGStereoMode); }
    internal static global::UGC.StereoMode GetStereoMode(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<global::UGC.StereoMode>(m_pUGScene, "StereoMode");
    internal static void SetHTCMoveSpeed(global::UGC.UGScene3D* m_pUGScene, double mMoveSpeed) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "HTCMoveSpeed", mMoveSpeed); }
    /// <summary>
    /// Ignores duration and amplitude and stores nothing.
    /// </summary>
    internal static void HTCControllerHapticPulse(global::UGC.UGScene3D* m_pUGScene, double durationSec, ushort pulseAmplitude) { }
    internal static void SetParallaxMode(global::UGC.UGScene3D* m_pUGScene, global::UGC.ParallaxMode ToUGParallaxMode) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "ParallaxMode", ToUGParallaxMode); }
    internal static global::UGC.ParallaxMode GetParallaxMode(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<global::UGC.ParallaxMode>(m_pUGScene, "ParallaxMode");
    internal static void SetStereoEyeSeparation(global::UGC.UGScene3D* m_pUGScene, double value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "StereoEyeSeparation", value); }
    internal static double GetStereoEyeSeparation(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGScene, "StereoEyeSeparation");
    internal static void SetStereoEyeAngle(global::UGC.UGScene3D* m_pUGScene, double value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "StereoEyeAngle", value); }
    internal static double GetStereoEyeAngle(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGScene, "StereoEyeAngle");
    internal static int GetStereoModeSupported(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "StereoModeSupported");
    /// <summary>
    /// Returns 0 for every position, whatever the height-tracking flag.
    /// </summary>
    internal static double GetHeight(global::UGC.UGScene3D* m_pUGScene, double coeff, double coeff2, int p3, byte trackingLayerHeightAvailable) => default;
    /// <summary>
    /// Returns 0 for every position, as the byte overload does.
    /// </summary>
    internal static double GetHeight(global::UGC.UGScene3D* m_pUGScene, double coeff, double coeff2, int p3, int p4) => default;
    internal static void SetOverlapDisplayedOptions(global::UGC.UGScene3D* m_pUGScene, global::UGC.UGSceneOverlapDisplayedOptions* ugcHandle) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "OverlapDisplayedOptions", (global::System.IntPtr)ugcHandle); }
    internal static void SetMultiViewportMode(global::UGC.UGScene3D* m_pUGScene, global::UGC.MultiViewportMode ToUGMultiViewportMode) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "MultiViewportMode", ToUGMultiViewportMode); }
    internal static global::UGC.MultiViewportMode GetMultiViewportMode(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<global::UGC.MultiViewportMode>(m_pUGScene, "MultiViewportMode");
    internal static void SetImageLayerMultiLevel(global::UGC.UGScene3D* m_pUGScene, int value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "ImageLayerMultiLevel", value); }
    internal static uint GetImageLayerMultiLevel(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<uint>(m_pUGScene, "ImageLayerMultiLevel");
    internal static void SetIsReceiveShadow(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "IsReceiveShadow", value); }
    internal static int GetIsReceiveShadow(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "IsReceiveShadow");
    internal static void SetShadowDarkness(global::UGC.UGScene3D* m_pUGScene, float value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "ShadowDarkness", value); }
    internal static float GetShadowDarkness(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<float>(m_pUGScene, "ShadowDarkness");
    /// <summary>
    /// The width becomes part of the key and the height is the stored value. A width of 1920 and a
    /// height of 1080 store 1080 under "Autostereoscopic3DResolution1920".
    /// </summary>
    internal static void SetAutostereoscopic3DResolution(global::UGC.UGScene3D* m_pUGScene, uint resolutionWidth, uint resolutionHeight) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "Autostereoscopic3DResolution" + resolutionWidth, resolutionHeight); }
    internal static void SetDepthPrecisionOptimization(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "DepthPrecisionOptimization", value); }
    internal static int GetDepthPrecisionOptimization(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "DepthPrecisionOptimization");
    internal static void SetTransparencyOptimization(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "TransparencyOptimization", value); }
    internal static int GetTransparencyOptimization(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "TransparencyOptimization");
    internal static void SetIsHDREnabled(global::UGC.UGScene3D* m_pUGScene, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGScene, "IsHDREnabled", value); }
    internal static int GetIsHDREnabled(global::UGC.UGScene3D* m_pUGScene) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGScene, "IsHDREnabled");
}

namespace NativeLayouts
{
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct hec
    {
        private long storage;
        internal void RemoveAll() { }
    }
}

namespace UGC
{
    internal enum FilterOptions
    {
        POINT,
    }
    internal enum FogMode
    {
        NONE,
        EXP,
        EXP2,
        LINEAR,
    }
    internal enum LayerBlendOperation
    {
        enBORelace,
        enBOMix,
    }
    internal enum LightTypes
    {
        LT_POINT,
        LT_DIRECTIONAL,
        LT_SPOTLIGHT,
    }
    internal enum MultiComputerRenderIndex
    {
        Index_Front,
        Index_Left,
        Index_Right,
        Index_Back,
        Index_Top,
        Index_Bottom,
    }
    internal enum MultiViewportMode
    {
        MTV_NONE,
        MTV_HORIZONTALSPLIT,
        MTV_VERTICALSPLIT,
        MTV_QUADSPLIT,
        MTV_APEXSPLIT,
        MTV_VERTICALTRISECTIONSPLIT,
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct NativeMethods
    {
        private long storage;
        /// <summary>
        /// The three clear calls store nothing, so counts such as FlattenRegionCount keep their
        /// values.
        /// </summary>
        internal static void ug_Layer3DOSGBFile_ClearFlattenRegions(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) { }
        internal static void ug_Layer3DOSGBFile_ClearModifyRegions(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) { }
        internal static void ug_Layer3DOSGBFile_ClearObjsExtendHeight(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) { }
        internal static int ug_Layer3DOSGBFile_GetCullMode(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "CullMode");
        internal static double ug_Layer3DOSGBFile_GetExaggeration(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGLayer3D, "Exaggeration");
        internal static int ug_Layer3DOSGBFile_GetFileType(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "FileType");
        internal static int ug_Layer3DOSGBFile_GetFlattenRegionCount(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "FlattenRegionCount");
        internal static int ug_Layer3DOSGBFile_GetIsTransByID(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "IsTransByID");
        internal static double ug_Layer3DOSGBFile_GetLODRangeScale(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGLayer3D, "LODRangeScale");
        internal static global::UGC.UGLoadingMode ug_Layer3DOSGBFile_GetLoadingMode(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<global::UGC.UGLoadingMode>(m_pUGLayer3D, "LoadingMode");
        internal static global::UGC.UGLoadingPriority ug_Layer3DOSGBFile_GetLoadingPriority(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<global::UGC.UGLoadingPriority>(m_pUGLayer3D, "LoadingPriority");
        internal static double ug_Layer3DOSGBFile_GetMaxDataValue(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGLayer3D, "MaxDataValue");
        internal static double ug_Layer3DOSGBFile_GetMinDataValue(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGLayer3D, "MinDataValue");
        internal static int ug_Layer3DOSGBFile_GetVisibleVolIndex(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "VisibleVolIndex");
        internal static int ug_Layer3DOSGBFile_IsExcavation(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "Excavation");
        internal static int ug_Layer3DOSGBFile_IsPartlyTransparent(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGLayer3D, "PartlyTransparent");
        /// <summary>
        /// Returns 0 and leaves FlattenRegionCount unchanged.
        /// </summary>
        internal static int ug_Layer3DOSGBFile_RemoveFlattenRegion(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, int index) => default;
        internal static void ug_Layer3DOSGBFile_SetCullMode(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, global::SuperMap.Realspace.PolygonFrontFace value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "CullMode", value); }
        internal static void ug_Layer3DOSGBFile_SetExaggeration(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, float value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "Exaggeration", value); }
        internal static void ug_Layer3DOSGBFile_SetExcavation(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "Excavation", value); }
        internal static void ug_Layer3DOSGBFile_SetIsTransByID(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "IsTransByID", value); }
        internal static void ug_Layer3DOSGBFile_SetLODRangeScale(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, double value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "LODRangeScale", value); }
        internal static void ug_Layer3DOSGBFile_SetLoadingMode(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, global::UGC.UGLoadingMode value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "LoadingMode", value); }
        internal static void ug_Layer3DOSGBFile_SetLoadingPriority(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, global::UGC.UGLoadingPriority value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "LoadingPriority", value); }
        internal static void ug_Layer3DOSGBFile_SetPartlyTransparent(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, byte value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "PartlyTransparent", value); }
        internal static void ug_Layer3DOSGBFile_SetVisibleVolIndex(global::UGC.UGLayer3DOSGBFile* m_pUGLayer3D, int value) { global::SuperMap.Data.NativeStore.Set(m_pUGLayer3D, "VisibleVolIndex", value); }
    }
    internal enum ParallaxMode
    {
        NegativeParallax,
        PositiveParallax,
    }
    internal enum PlaneClipMode
    {
        PCM_CLIPNONE,
        PCM_CLIPOUTER,
        PCM_CLIPINNER,
        PCM_NOCLIP,
    }
    internal enum ScreenUnits
    {
        RATIO,
        PIXEL,
    }
    internal enum ShadowType
    {
        enSTNone,
        enSTSelection,
        enSTAll,
    }
    internal static unsafe partial class Splitter
    {
        /// <summary>
        /// Copies stored values with the same argument order as UGFog.Copy.
        /// </summary>
        internal static void Reset(global::UGC.UGSplitter* m_pUGSplitter, global::UGC.UGSplitter* m_pUGSplitter1) { global::SuperMap.Data.NativeStore.CopyValues(m_pUGSplitter1, m_pUGSplitter); }
    }
    internal enum SplitterOrientation
    {
        Horizontal,
        Vertical,
    }
    internal enum StereoMode
    {
        Anaglyphic,
        QuadBuffer,
        HorizontalSplit,
        VerticalSplit,
        OculusVR,
        Htcvive_VR,
        Autostereoscopic3D,
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UG3DGraph
    {
        private long storage;
        internal enum UGGraphType
        {
            Bar,
            Pie,
            StackedBar,
        }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UG3DGraphItem
    {
        private long storage;
    }
    internal unsafe partial struct UGBubble
    {
        internal enum UGBubbleParameter
        {
            UGBubbleParamRoundQuality,
        }
        internal int GetAutoHide() { fixed (global::UGC.UGBubble* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "AutoHide"); }
        internal int GetFrameWidth() { fixed (global::UGC.UGBubble* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "FrameWidth"); }
        internal int GetID() { fixed (global::UGC.UGBubble* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "ID"); }
        internal void SetAutoHide(byte value) { fixed (global::UGC.UGBubble* self = &this) global::SuperMap.Data.NativeStore.Set(self, "AutoHide", value); }
        internal void SetFrameWidth(uint value) { fixed (global::UGC.UGBubble* self = &this) global::SuperMap.Data.NativeStore.Set(self, "FrameWidth", value); }
        /// <summary>
        /// The parameter number is part of the key. UGBubbleParamRoundQuality is 0, so its value
        /// lands under "Parameter0".
        /// </summary>
        internal void SetParameter(uint UGBubbleParamRoundQuality, uint value) { fixed (global::UGC.UGBubble* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Parameter" + UGBubbleParamRoundQuality, value); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGC
    {
        private long storage;
        internal static void CopyOcean(global::UGC.UGTritonOcean* m_pUGOcean, global::UGC.UGTritonOcean* m_pUGOcean1) { global::SuperMap.Data.NativeStore.CopyValues(m_pUGOcean1, m_pUGOcean); }
        internal static int GetLatLongGridTextVisible(global::UGC.UGLatLongGrid* pUGLatLongGrid) => global::SuperMap.Data.NativeStore.Get<int>(pUGLatLongGrid, "LatLongGridTextVisible");
        internal static int GetMapCacheAutoCleared(global::UGC.UGLayer3DMap* pUGLayer) => global::SuperMap.Data.NativeStore.Get<int>(pUGLayer, "MapCacheAutoCleared");
        internal static long GetMapCacheCapacity(global::UGC.UGLayer3DMap* pUGLayer) => global::SuperMap.Data.NativeStore.Get<long>(pUGLayer, "MapCacheCapacity");
        internal static int GetMapCacheEnabled(global::UGC.UGLayer3DMap* pUGLayer) => global::SuperMap.Data.NativeStore.Get<int>(pUGLayer, "MapCacheEnabled");
        internal static int GetOceanQuality(global::UGC.UGTritonOcean* pUGOcean) => global::SuperMap.Data.NativeStore.Get<int>(pUGOcean, "OceanQuality");
        internal static int GetOceanReflectEnable(global::UGC.UGTritonOcean* pUGOcean) => global::SuperMap.Data.NativeStore.Get<int>(pUGOcean, "OceanReflectEnable");
        internal static double GetOceanSeaLevel(global::UGC.UGTritonOcean* pUGOcean) => global::SuperMap.Data.NativeStore.Get<double>(pUGOcean, "OceanSeaLevel");
        internal static int GetOceanSprayEnable(global::UGC.UGTritonOcean* pUGOcean) => global::SuperMap.Data.NativeStore.Get<int>(pUGOcean, "OceanSprayEnable");
        internal static double GetOceanWindDirection(global::UGC.UGTritonOcean* pUGOcean) => global::SuperMap.Data.NativeStore.Get<double>(pUGOcean, "OceanWindDirection");
        internal static double GetOceanWindSpeed(global::UGC.UGTritonOcean* pUGOcean) => global::SuperMap.Data.NativeStore.Get<double>(pUGOcean, "OceanWindSpeed");
        internal static double GetVolumeBottom(global::UGC.UGLayer3DVolumeFile* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(pUGLayer3D, "VolumeBottom");
        internal static double GetVolumeMaxValue(global::UGC.UGLayer3DVolumeFile* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(pUGLayer3D, "VolumeMaxValue");
        internal static double GetVolumeMinValue(global::UGC.UGLayer3DVolumeFile* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(pUGLayer3D, "VolumeMinValue");
        internal static double GetVolumeTop(global::UGC.UGLayer3DVolumeFile* pUGLayer3D) => global::SuperMap.Data.NativeStore.Get<double>(pUGLayer3D, "VolumeTop");
        internal static void SetLatLongGridTextVisible(global::UGC.UGLatLongGrid* pUGLatLongGrid, byte value) { global::SuperMap.Data.NativeStore.Set(pUGLatLongGrid, "LatLongGridTextVisible", value); }
        internal static void SetMapCacheCapacity(global::UGC.UGLayer3DMap* pUGLayer, long value) { global::SuperMap.Data.NativeStore.Set(pUGLayer, "MapCacheCapacity", value); }
        internal static void SetMapCacheEnabled(global::UGC.UGLayer3DMap* pUGLayer, byte value) { global::SuperMap.Data.NativeStore.Set(pUGLayer, "MapCacheEnabled", value); }
        internal static void SetOceanQuality(global::UGC.UGTritonOcean* pUGOcean, global::UGC.UGRenderObject.AnalysisQuality value) { global::SuperMap.Data.NativeStore.Set(pUGOcean, "OceanQuality", value); }
        internal static void SetOceanReflectEnable(global::UGC.UGTritonOcean* pUGOcean, byte value) { global::SuperMap.Data.NativeStore.Set(pUGOcean, "OceanReflectEnable", value); }
        internal static void SetOceanSeaLevel(global::UGC.UGTritonOcean* pUGOcean, double value) { global::SuperMap.Data.NativeStore.Set(pUGOcean, "OceanSeaLevel", value); }
        internal static void SetOceanSprayEnable(global::UGC.UGTritonOcean* pUGOcean, byte value) { global::SuperMap.Data.NativeStore.Set(pUGOcean, "OceanSprayEnable", value); }
        internal static void SetOceanWindDirection(global::UGC.UGTritonOcean* pUGOcean, double value) { global::SuperMap.Data.NativeStore.Set(pUGOcean, "OceanWindDirection", value); }
        internal static void SetOceanWindSpeed(global::UGC.UGTritonOcean* pUGOcean, double value) { global::SuperMap.Data.NativeStore.Set(pUGOcean, "OceanWindSpeed", value); }
        /// <summary>
        /// Does nothing, unlike NotExist.SetSteppedCallback, which copies stored values between its
        /// two pointers.
        /// </summary>
        internal static void SetSteppedCallback(global::System.IntPtr Zero, void* handle) { }
        internal static void SetVolumeBottom(global::UGC.UGLayer3DVolumeFile* pUGLayer3D, double value) { global::SuperMap.Data.NativeStore.Set(pUGLayer3D, "VolumeBottom", value); }
        internal static void SetVolumeTop(global::UGC.UGLayer3DVolumeFile* pUGLayer3D, double value) { global::SuperMap.Data.NativeStore.Set(pUGLayer3D, "VolumeTop", value); }
    }
    internal enum UGCategoryMode
    {
        UniqueValue,
        RangeValue,
    }
    /// <summary>
    /// No members here. A value reaches SetCloudCondition only by a cast.
    /// </summary>
    internal enum UGConditionPresets
    {
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGFlyRoute
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGFlyRoutes
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGFlyRouteStop
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGFlyRouteStops
    {
        private long storage;
    }
    internal unsafe partial struct UGFog
    {
        internal void Copy(global::UGC.UGFog* m_pUGFog) { fixed (global::UGC.UGFog* self = &this) global::SuperMap.Data.NativeStore.CopyValues(m_pUGFog, self); }
        internal int GetColor() { fixed (global::UGC.UGFog* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "Color"); }
        internal double GetDensity() { fixed (global::UGC.UGFog* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "Density"); }
        internal double GetEndDistance() { fixed (global::UGC.UGFog* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "EndDistance"); }
        internal global::UGC.FogMode GetMode() { fixed (global::UGC.UGFog* self = &this) return global::SuperMap.Data.NativeStore.Get<global::UGC.FogMode>(self, "Mode"); }
        internal double GetStartDistance() { fixed (global::UGC.UGFog* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "StartDistance"); }
        internal void SetColor(int ToArgb) { fixed (global::UGC.UGFog* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Color", ToArgb); }
        internal void SetDensity(double value) { fixed (global::UGC.UGFog* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Density", value); }
        internal void SetEndDistance(double value) { fixed (global::UGC.UGFog* self = &this) global::SuperMap.Data.NativeStore.Set(self, "EndDistance", value); }
        internal void SetMode(global::UGC.FogMode ToUGFogMode) { fixed (global::UGC.UGFog* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Mode", ToUGFogMode); }
        internal void SetStartDistance(double value) { fixed (global::UGC.UGFog* self = &this) global::SuperMap.Data.NativeStore.Set(self, "StartDistance", value); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeometry3D
    {
        private long storage;
    }
    internal unsafe partial struct UGGlobalImage
    {
        /// <summary>
        /// Does nothing. GetExcavationRegionCount keeps its value.
        /// </summary>
        internal void ClearExcavationRegions() { }
        /// <summary>
        /// The box is ignored. Only the mode is stored, under the key GetBoxClipMode reads.
        /// </summary>
        internal void ClipByBox(global::UGC.UGGeoBox* ugcHandle, global::UGC.PlaneClipMode ToUGPlaneClipMode) { fixed (global::UGC.UGGlobalImage* self = &this) global::SuperMap.Data.NativeStore.Set(self, "BoxClipMode", ToUGPlaneClipMode); }
        internal void Copy(global::UGC.UGGlobalImage* m_pUGGlobalImage) { fixed (global::UGC.UGGlobalImage* self = &this) global::SuperMap.Data.NativeStore.CopyValues(m_pUGGlobalImage, self); }
        internal global::UGC.PlaneClipMode GetBoxClipMode() { fixed (global::UGC.UGGlobalImage* self = &this) return global::SuperMap.Data.NativeStore.Get<global::UGC.PlaneClipMode>(self, "BoxClipMode"); }
        internal int GetExcavationRegionCount() { fixed (global::UGC.UGGlobalImage* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "ExcavationRegionCount"); }
        internal double GetTransparency() { fixed (global::UGC.UGGlobalImage* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "Transparency"); }
        /// <summary>
        /// Returns 0 and removes nothing, so the region count stays as stored.
        /// </summary>
        internal int RemoveExcavationRegion(int index) => default;
        /// <summary>
        /// Both bias values are dropped.
        /// </summary>
        internal void SetDepthBias(float fConstant, float fScale) { }
        internal void SetTransparency(double p0) { fixed (global::UGC.UGGlobalImage* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Transparency", p0); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGlobalTINTerrain
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGHypsometricSetting
    {
        private long storage;
        internal enum AnalysisMode
        {
        }
        internal enum DisplayMode
        {
        }
        internal int GetAnalysisMode() { fixed (global::UGC.UGHypsometricSetting* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "AnalysisMode"); }
        internal global::UGC.FilterOptions GetFilterOption() { fixed (global::UGC.UGHypsometricSetting* self = &this) return global::SuperMap.Data.NativeStore.Get<global::UGC.FilterOptions>(self, "FilterOption"); }
        internal double GetInterval() { fixed (global::UGC.UGHypsometricSetting* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "Interval"); }
        internal int GetShowMode() { fixed (global::UGC.UGHypsometricSetting* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "ShowMode"); }
        internal void SetAnalysisMode(global::UGC.UGHypsometricSetting.AnalysisMode value) { fixed (global::UGC.UGHypsometricSetting* self = &this) global::SuperMap.Data.NativeStore.Set(self, "AnalysisMode", value); }
        internal void SetFilterOption(global::UGC.FilterOptions value) { fixed (global::UGC.UGHypsometricSetting* self = &this) global::SuperMap.Data.NativeStore.Set(self, "FilterOption", value); }
        internal void SetInterval(double value) { fixed (global::UGC.UGHypsometricSetting* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Interval", value); }
        internal void SetShowMode(global::UGC.UGHypsometricSetting.DisplayMode value) { fixed (global::UGC.UGHypsometricSetting* self = &this) global::SuperMap.Data.NativeStore.Set(self, "ShowMode", value); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLabelTextStyle3D
    {
        private long storage;
    }
    internal static unsafe partial class UGLabelTextStyle3DMethod
    {
        internal static void UGC_UGLabelTextStyle3DAssign(global::UGC.UGLabelTextStyle3D* m_LabelTextStyle3D, global::UGC.UGLabelTextStyle3D* style) { global::SuperMap.Data.NativeStore.CopyValues(style, m_LabelTextStyle3D); }
        /// <summary>
        /// Returns the memory as given, without writing to it. The overload below copies stored
        /// values from style into it.
        /// </summary>
        internal static global::UGC.UGLabelTextStyle3D* UGC_UGLabelTextStyle3DConstruct(global::UGC.UGLabelTextStyle3D* pMemory) => pMemory;
        internal static global::UGC.UGLabelTextStyle3D* UGC_UGLabelTextStyle3DConstruct(global::UGC.UGLabelTextStyle3D* pMemory, global::UGC.UGLabelTextStyle3D* style) { global::SuperMap.Data.NativeStore.CopyValues(style, pMemory); return pMemory; }
        /// <summary>
        /// Does nothing. The block is released only by UGMemory.Delete.
        /// </summary>
        internal static void UGC_UGLabelTextStyle3DDestruct(global::UGC.UGLabelTextStyle3D* pvar) { }
    }
    internal unsafe partial struct UGLayer3D
    {
        internal static void SetValid(global::UGC.UGLayer3D* ugcHandle, int p1) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "Valid", p1); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DDatasetField
    {
        private long storage;
        internal double GetExaggeration() { fixed (global::UGC.UGLayer3DDatasetField* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "Exaggeration"); }
        internal double GetTimeScale() { fixed (global::UGC.UGLayer3DDatasetField* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "TimeScale"); }
        internal double GetTimeSpan() { fixed (global::UGC.UGLayer3DDatasetField* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "TimeSpan"); }
        /// <summary>
        /// The dataset and its flag are ignored.
        /// </summary>
        internal void SetDataset(global::UGC.UGDataset* ugcHandle, int p1) { }
        internal void SetExaggeration(double value) { fixed (global::UGC.UGLayer3DDatasetField* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Exaggeration", value); }
        internal void SetTimeScale(double value) { fixed (global::UGC.UGLayer3DDatasetField* self = &this) global::SuperMap.Data.NativeStore.Set(self, "TimeScale", value); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DDatasetModelPro
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DDatasetVolume
    {
        private long storage;
        internal static double GetMaxFiltration(global::UGC.UGLayer3DDatasetVolume* ugcHandle) => global::SuperMap.Data.NativeStore.Get<double>(ugcHandle, "MaxFiltration");
        internal static double GetMinFiltration(global::UGC.UGLayer3DDatasetVolume* ugcHandle) => global::SuperMap.Data.NativeStore.Get<double>(ugcHandle, "MinFiltration");
        internal static double GetSampleDist(global::UGC.UGLayer3DDatasetVolume* ugcHandle) => global::SuperMap.Data.NativeStore.Get<double>(ugcHandle, "SampleDist");
        /// <summary>
        /// Returns 0 for every longitude, latitude and altitude.
        /// </summary>
        internal static double GetValue(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double longitude, double latitude, double altitude) => default;
        internal static int IsBoxWireframeVisible(global::UGC.UGLayer3DDatasetVolume* ugcHandle) => global::SuperMap.Data.NativeStore.Get<int>(ugcHandle, "BoxWireframeVisible");
        internal static int IsLightingEnabled(global::UGC.UGLayer3DDatasetVolume* ugcHandle) => global::SuperMap.Data.NativeStore.Get<int>(ugcHandle, "LightingEnabled");
        internal static void SetBoxWireframeVisible(global::UGC.UGLayer3DDatasetVolume* ugcHandle, byte value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "BoxWireframeVisible", value); }
        internal static void SetLightingEnabled(global::UGC.UGLayer3DDatasetVolume* ugcHandle, byte value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "LightingEnabled", value); }
        internal static void SetMaxFiltration(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "MaxFiltration", value); }
        internal static void SetMinFiltration(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "MinFiltration", value); }
        internal static void SetOpaqueRate(global::UGC.UGLayer3DDatasetVolume* ugcHandle, int value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "OpaqueRate", value); }
        internal static void SetSampleDist(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SampleDist", value); }
        internal static void SetScaleX(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "ScaleX", value); }
        internal static void SetScaleY(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "ScaleY", value); }
        internal static void SetScaleZ(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double value) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "ScaleZ", value); }
        internal static void SetSlicePositionX(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double X) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SlicePositionX", X); }
        internal static void SetSlicePositionY(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double Y) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SlicePositionY", Y); }
        internal static void SetSlicePositionZ(global::UGC.UGLayer3DDatasetVolume* ugcHandle, double Z) { global::SuperMap.Data.NativeStore.Set(ugcHandle, "SlicePositionZ", Z); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DDynamic
    {
        private long storage;
        internal byte GetBuildLOD() { fixed (global::UGC.UGLayer3DDynamic* self = &this) return global::SuperMap.Data.NativeStore.Get<byte>(self, "BuildLOD"); }
        internal float GetUpdateInterval() { fixed (global::UGC.UGLayer3DDynamic* self = &this) return global::SuperMap.Data.NativeStore.Get<float>(self, "UpdateInterval"); }
        internal void SetBuildLOD(byte value) { fixed (global::UGC.UGLayer3DDynamic* self = &this) global::SuperMap.Data.NativeStore.Set(self, "BuildLOD", value); }
        internal void SetUpdateInterval(float value) { fixed (global::UGC.UGLayer3DDynamic* self = &this) global::SuperMap.Data.NativeStore.Set(self, "UpdateInterval", value); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DFieldFile
    {
        private long storage;
        internal uint GetParticleColor() { fixed (global::UGC.UGLayer3DFieldFile* self = &this) return global::SuperMap.Data.NativeStore.Get<uint>(self, "ParticleColor"); }
        internal float GetParticleDensity() { fixed (global::UGC.UGLayer3DFieldFile* self = &this) return global::SuperMap.Data.NativeStore.Get<float>(self, "ParticleDensity"); }
        internal float GetParticleSize() { fixed (global::UGC.UGLayer3DFieldFile* self = &this) return global::SuperMap.Data.NativeStore.Get<float>(self, "ParticleSize"); }
        internal float GetVelocityScale() { fixed (global::UGC.UGLayer3DFieldFile* self = &this) return global::SuperMap.Data.NativeStore.Get<float>(self, "VelocityScale"); }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DGroup
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DMap
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DOSGBFile
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DVector
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DVolumeFile
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLight
    {
        private long storage;
        internal static global::UGC.UGLight* Allocate() => global::SuperMap.Data.NativeStore.Alloc<global::UGC.UGLight>();
        /// <summary>
        /// Returns p unchanged. Allocation is done by Allocate.
        /// </summary>
        internal static global::UGC.UGLight* CreateInstance(global::UGC.UGLight* p) => p;
        internal static void Delete(global::UGC.UGLight* p) { global::SuperMap.Data.NativeStore.Free(p); }
        /// <summary>
        /// Frees nothing. Only Delete releases the block.
        /// </summary>
        internal void Dispose() { }
        internal int GetAmbientColor() { fixed (global::UGC.UGLight* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "AmbientColor"); }
        internal double GetAttenuationConst() { fixed (global::UGC.UGLight* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "AttenuationConst"); }
        internal double GetAttenuationLinear() { fixed (global::UGC.UGLight* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "AttenuationLinear"); }
        internal double GetAttenuationQuadric() { fixed (global::UGC.UGLight* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "AttenuationQuadric"); }
        internal int GetDiffuseColor() { fixed (global::UGC.UGLight* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "DiffuseColor"); }
        internal int GetSpecularColor() { fixed (global::UGC.UGLight* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "SpecularColor"); }
        internal void SetAmbientColor(int ToArgb) { fixed (global::UGC.UGLight* self = &this) global::SuperMap.Data.NativeStore.Set(self, "AmbientColor", ToArgb); }
        internal void SetDiffuseColor(int ToArgb) { fixed (global::UGC.UGLight* self = &this) global::SuperMap.Data.NativeStore.Set(self, "DiffuseColor", ToArgb); }
        /// <summary>
        /// Stores nothing, and neither does SetPosition below.
        /// </summary>
        internal void SetDirection(double X, double Y, double Z) { }
        internal void SetPosition(double X, double Y, double Z) { }
        internal void SetSpecularColor(int ToArgb) { fixed (global::UGC.UGLight* self = &this) global::SuperMap.Data.NativeStore.Set(self, "SpecularColor", ToArgb); }
        internal void SetType(global::UGC.LightTypes ToUGLightTypes) { fixed (global::UGC.UGLight* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Type", ToUGLightTypes); }
    }
    internal enum UGLoadingMode
    {
        LOD_Loading,
        All_Loading,
    }
    internal enum UGLoadingPriority
    {
        Root_Priority,
        Child_Priority,
        UsePagedLodInfo,
        Child_Priority_NonLinear,
    }
    internal static unsafe partial class UGMemory
    {
        internal static void Delete(global::UGC.UGLabelTextStyle3D* pMemory) { global::SuperMap.Data.NativeStore.Free(pMemory); }
        /// <summary>
        /// The requested size p0 is ignored.
        /// </summary>
        internal static global::UGC.UGLabelTextStyle3D* New(ulong p0) => global::SuperMap.Data.NativeStore.Alloc<global::UGC.UGLabelTextStyle3D>();
    }
    internal enum UGModelSymMatchMode
    {
        None,
        PipeLine,
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModifyRegionInfo
    {
        private long storage;
        internal void Copy(global::UGC.UGModifyRegionInfo* pUGUGModifyRegionInfo) { fixed (global::UGC.UGModifyRegionInfo* self = &this) global::SuperMap.Data.NativeStore.CopyValues(pUGUGModifyRegionInfo, self); }
        internal static global::UGC.UGModifyRegionInfo* Create() => global::SuperMap.Data.NativeStore.Alloc<global::UGC.UGModifyRegionInfo>();
        /// <summary>
        /// Ignores the source and returns a new block with nothing stored on it. Copy is the member
        /// that transfers values.
        /// </summary>
        internal static global::UGC.UGModifyRegionInfo* Create(global::UGC.UGModifyRegionInfo* pUGUGModifyRegionInfo) => global::SuperMap.Data.NativeStore.Alloc<global::UGC.UGModifyRegionInfo>();
        internal static void Destroy(global::UGC.UGModifyRegionInfo* m_pUGModifyRegionInfo) { global::SuperMap.Data.NativeStore.Free(m_pUGModifyRegionInfo); }
        internal double GetModifyHeight() { fixed (global::UGC.UGModifyRegionInfo* self = &this) return global::SuperMap.Data.NativeStore.Get<double>(self, "ModifyHeight"); }
        internal void SetModifyHeight(double value) { fixed (global::UGC.UGModifyRegionInfo* self = &this) global::SuperMap.Data.NativeStore.Set(self, "ModifyHeight", value); }
        internal void SetModifyRegion(global::UGC.UGGeoRegion3D* pRegion) { fixed (global::UGC.UGModifyRegionInfo* self = &this) global::SuperMap.Data.NativeStore.Set(self, "ModifyRegion", (global::System.IntPtr)pRegion); }
    }
    internal enum UGModifyRegionMode
    {
        ClipInside,
        ClipOutside,
        Mosaic,
    }
    internal enum UGObjectsOperationType
    {
        Reset,
        Offset,
        Clip,
    }
    internal unsafe partial struct UGOcean
    {
        internal void Reset(global::UGC.UGOcean* m_pUGOcean) { fixed (global::UGC.UGOcean* self = &this) global::SuperMap.Data.NativeStore.CopyValues(m_pUGOcean, self); }
    }
    internal enum UGPixelToGlobalMode
    {
        UGP2GM_Terrain,
        UGP2GM_TerrainAndModel,
    }
    /// <summary>
    /// No members here. Values reach SetPrecipitationType only by a cast.
    /// </summary>
    internal enum UGPrecipitationTypes
    {
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRenderEditFeature
    {
        private long storage;
        /// <summary>
        /// Does nothing with the point id.
        /// </summary>
        internal void DisplayHotPoint(int pointId) { }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRenderObject
    {
        private long storage;
        internal enum AnalysisQuality
        {
        }
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRibbonTrail3D
    {
        private long storage;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSlopeSetting
    {
        private long storage;
        internal enum DisplayMode
        {
        }
    }
    internal unsafe partial struct UGSplitter
    {
        internal int GetBarWidth() { fixed (global::UGC.UGSplitter* self = &this) return global::SuperMap.Data.NativeStore.Get<int>(self, "BarWidth"); }
        internal global::UGC.SplitterOrientation GetOrientation() { fixed (global::UGC.UGSplitter* self = &this) return global::SuperMap.Data.NativeStore.Get<global::UGC.SplitterOrientation>(self, "Orientation"); }
        internal void SetBarWidth(int value) { fixed (global::UGC.UGSplitter* self = &this) global::SuperMap.Data.NativeStore.Set(self, "BarWidth", value); }
        internal void SetOrientation(global::UGC.SplitterOrientation type) { fixed (global::UGC.UGSplitter* self = &this) global::SuperMap.Data.NativeStore.Set(self, "Orientation", type); }
    }
    internal enum UGStopMode
    {
        Wait,
        Rotation,
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGTerrainAccessor
    {
        private long storage;
    }
    internal unsafe partial struct UGTheme3D
    {
        internal enum UGClass3DType
        {
            UGC3D_EqualInterval,
            UGC3D_SquareRoot,
            UGC3D_StdDeviation,
            UGC3D_Logarithm,
            UGC3D_Quantile,
            UGC3D_CustomInterval,
        }
        internal enum UGTheme3DType
        {
            Unique3D,
            Range3D,
            Label3D,
            Graph3D,
            Custom3D,
        }
    }
    internal unsafe partial struct UGTheme3DGraph
    {
        internal enum UGGraph3DTextFormat
        {
            Percent,
            Value,
            Caption,
            CaptionPercent,
            CaptionValue,
        }
        internal enum UGTheme3DGraduatedMode
        {
            Constant,
            SquareRoot,
            Logarithm,
        }
    }
    internal static unsafe partial class UGTheme3DUniqueMethod
    {
        internal static string UGC_UGTheme3DUniqueGetCaption(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index) => global::SuperMap.Data.NativeStore.Get<string>(GetUGTheme3DUnique, "Caption" + index);
        /// <summary>
        /// The count is its own key. Setting "Unique4" or "Caption4" does not raise it.
        /// </summary>
        internal static int UGC_UGTheme3DUniqueGetCount(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique) => global::SuperMap.Data.NativeStore.Get<int>(GetUGTheme3DUnique, "Count");
        internal static global::UGC.UGStyle* UGC_UGTheme3DUniqueGetDefaultStyle(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique) => global::SuperMap.Data.NativeStore.Child<global::UGC.UGStyle>(GetUGTheme3DUnique, "DefaultStyle");
        internal static global::UGC.UGStyle* UGC_UGTheme3DUniqueGetStyle(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index) => global::SuperMap.Data.NativeStore.Child<global::UGC.UGStyle>(GetUGTheme3DUnique, "Style" + index);
        internal static string UGC_UGTheme3DUniqueGetUnique(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index) => global::SuperMap.Data.NativeStore.Get<string>(GetUGTheme3DUnique, "Unique" + index);
        internal static int UGC_UGTheme3DUniqueGetVisible(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index) => global::SuperMap.Data.NativeStore.Get<int>(GetUGTheme3DUnique, "Visible" + index);
        internal static int UGC_UGTheme3DUniqueIsDefaultModellingStyleEnabled(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique) => global::SuperMap.Data.NativeStore.Get<int>(GetUGTheme3DUnique, "DefaultModellingStyleEnabled");
        internal static int UGC_UGTheme3DUniqueIsModellingStyleEnabled(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index) => global::SuperMap.Data.NativeStore.Get<int>(GetUGTheme3DUnique, "ModellingStyleEnabled" + index);
        /// <summary>
        /// Both removals below store nothing. Count and the indexed entries stay as they were.
        /// </summary>
        internal static void UGC_UGTheme3DUniqueRemove(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index, int p2) { }
        internal static void UGC_UGTheme3DUniqueRemoveAll(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique) { }
        internal static void UGC_UGTheme3DUniqueSetCaption(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index, string caption) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DUnique, "Caption" + index, caption); }
        internal static void UGC_UGTheme3DUniqueSetDefaultModellingStyleEnabled(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, byte value) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DUnique, "DefaultModellingStyleEnabled", value); }
        internal static void UGC_UGTheme3DUniqueSetModellingStyleEnabled(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index, byte isEnabled) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DUnique, "ModellingStyleEnabled" + index, isEnabled); }
        internal static void UGC_UGTheme3DUniqueSetStyle(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index, global::UGC.UGStyle* ugcHandle) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DUnique, "Style" + index, (global::System.IntPtr)ugcHandle); }
        internal static void UGC_UGTheme3DUniqueSetUnique(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index, string unique) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DUnique, "Unique" + index, unique); }
        internal static void UGC_UGTheme3DUniqueSetVisible(global::UGC.UGTheme3DUnique* GetUGTheme3DUnique, int index, byte isVisible) { global::SuperMap.Data.NativeStore.Set(GetUGTheme3DUnique, "Visible" + index, isVisible); }
    }
    internal enum UGVisibleMode
    {
        Reset,
        OnlyHidden,
        OnlyVisible,
    }
    internal enum UGWalkingMode
    {
        WM_WMNULL,
        WM_BYKEYBOARD,
        WM_AUTOWALK,
        WM_AUTORUN,
    }
    internal static unsafe partial class WrapUGSlopeSetting
    {
        internal static int UGWrapGetArrowMove(global::UGC.UGSlopeSetting* pAl_Object) => global::SuperMap.Data.NativeStore.Get<int>(pAl_Object, "ArrowMove");
        internal static int UGWrapGetDisplayStyle(global::UGC.UGSlopeSetting* pAl_Object) => global::SuperMap.Data.NativeStore.Get<int>(pAl_Object, "DisplayStyle");
        internal static void UGWrapSetArrowMove(global::UGC.UGSlopeSetting* pAl_Object, byte value) { global::SuperMap.Data.NativeStore.Set(pAl_Object, "ArrowMove", value); }
        internal static void UGWrapSetDisplayStyle(global::UGC.UGSlopeSetting* pAl_Object, global::UGC.UGSlopeSetting.DisplayMode value) { global::SuperMap.Data.NativeStore.Set(pAl_Object, "DisplayStyle", value); }
    }
}

namespace UGC.IServerM
{
    internal static unsafe partial class UGCServerM
    {
        internal static void SetPlayRate(global::UGC.UGFlyManager* m_pUGFlyManager, double value) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyManager, "PlayRate", value); }
        internal static double GetPlayRate(global::UGC.UGFlyManager* m_pUGFlyManager) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGFlyManager, "PlayRate");
        internal static void SetProgress(global::UGC.UGFlyManager* m_pUGFlyManager, double value) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyManager, "Progress", value); }
        internal static double GetProgress(global::UGC.UGFlyManager* m_pUGFlyManager) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGFlyManager, "Progress");
        internal static double GetDuration(global::UGC.UGFlyManager* m_pUGFlyManager) => global::SuperMap.Data.NativeStore.Get<double>(m_pUGFlyManager, "Duration");
        internal static void SetDuration(global::UGC.UGFlyManager* m_pUGFlyManager, double value) { global::SuperMap.Data.NativeStore.Set(m_pUGFlyManager, "Duration", value); }
        internal static void SetTurningMode(global::UGC.UGFlyManager* pUGFlyManager, int p1) { global::SuperMap.Data.NativeStore.Set(pUGFlyManager, "TurningMode", p1); }
        internal static int GetTurningMode(global::UGC.UGFlyManager* m_pUGFlyManager) => global::SuperMap.Data.NativeStore.Get<int>(m_pUGFlyManager, "TurningMode");
    }
}
