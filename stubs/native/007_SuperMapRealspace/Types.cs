// Stands in for the absent native engine: the opaque engine objects the scene part wraps.
using System.Runtime.InteropServices;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGSceneEditorWnd { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGScene3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGScale { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGCross { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGFog { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGAtmosphere { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGSkyDome { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTrueSky { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGOcean { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTritonOcean { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGBloomSetting { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGUnderground { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGGlobalImage { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGSunLight { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGLatLongGrid { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGSceneOverlapDisplayedOptions { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTrackingLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGScreenLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGCoDesignerLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGSlider { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGSplitter { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGLayer3Ds { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGSelection3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTheme3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTheme3DUnique { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTheme3DRange { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTheme3DGraph { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTheme3DLabel { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGTheme3DCustom { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGBubble { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGEffect3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct UGFeature3Ds { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 304)] internal partial struct UGFlyManager { private long storage; }

    // The engine's user actions in the scene window; no member is used yet.
    internal enum UGSceneUserAction { }

    internal enum DrawMode { m_Default }

    // The engine's layer kinds, in the order the part's converters first use them; MODEL, CACHEFILE
    // (an image cache, .sci) and OSGBFILE are the short spellings of three of them.
    internal enum UGLayer3DType { tlUGC3DLayerTypeRaster, tlUGC3DLayerTypeMPKRaster, tlUGC3DLayerTypeImage, tlUGC3DLayerTypeMPKImage, tlUGC3DLayerTypeTif, tlUGC3DLayerTypeKML, tlUGC3DLayerTypePoint, tlUGC3DLayerTypePointLobs, tlUGC3DLayerTypeText, tlUGC3DLayerTypeLine, tlUGC3DLayerTypeLobs, tlUGC3DLayerTypeVoltStation, tlUGC3DLayerTypeShapefile, tlUGC3DLayerTypeModel, tlUGC3DLayerTypeMap, tlUGC3DLayerTypeVector, tlUGC3DLayerTypeWMS, tlUGC3DLayerTypeWMTS, tLUGC3DLayerTypeOSGB, tlUGC3DLayerTypeDymModel, tlUGC3DLayerTypeVolumeFile, tlUGC3DLayerTypeGroup, tlUGC3DLayerTypeField, tLUGC3DLayerTypeOSGBGroup, tLUGC3DLayerTypeGridFile, tLUGC3DLayerTypeFieldFile, tlUGC3DLayerTypeModel3Ds, tlUGC3DLayerTypeSymbolpoint, MODEL = tlUGC3DLayerTypeModel, CACHEFILE = tlUGC3DLayerTypeImage, OSGBFILE = tLUGC3DLayerTypeOSGB }
}
