// Stands in for the absent native engine: the opaque engine objects the scene part wraps.
using System.Runtime.InteropServices;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSceneEditorWnd { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGScene3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGScale { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGCross { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGFog { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGAtmosphere { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSkyDome { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTrueSky { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGOcean { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTritonOcean { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGBloomSetting { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGUnderground { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGGlobalImage { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSunLight { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGLatLongGrid { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSceneOverlapDisplayedOptions { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTrackingLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGScreenLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGCoDesignerLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSlider { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSplitter { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGLayer3Ds { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGLayer3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSelection3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTheme3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTheme3DUnique { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTheme3DRange { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTheme3DGraph { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTheme3DLabel { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTheme3DCustom { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGBubble { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGEffect3D { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGFeature3Ds { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 304)] internal struct UGFlyManager { private long storage; }

    // The engine's user actions in the scene window; no member is used yet.
    internal enum UGSceneUserAction { }

    internal enum DrawMode { m_Default }

    // The engine's layer kinds, in the order the part's converters first use them.
    internal enum UGLayer3DType { tlUGC3DLayerTypeRaster, tlUGC3DLayerTypeMPKRaster, tlUGC3DLayerTypeImage, tlUGC3DLayerTypeMPKImage, tlUGC3DLayerTypeTif, tlUGC3DLayerTypeKML, tlUGC3DLayerTypePoint, tlUGC3DLayerTypePointLobs, tlUGC3DLayerTypeText, tlUGC3DLayerTypeLine, tlUGC3DLayerTypeLobs, tlUGC3DLayerTypeVoltStation, tlUGC3DLayerTypeShapefile, tlUGC3DLayerTypeModel, tlUGC3DLayerTypeMap, tlUGC3DLayerTypeVector, tlUGC3DLayerTypeWMS, tlUGC3DLayerTypeWMTS, tLUGC3DLayerTypeOSGB, tlUGC3DLayerTypeDymModel, tlUGC3DLayerTypeVolumeFile, tlUGC3DLayerTypeGroup, tlUGC3DLayerTypeField, tLUGC3DLayerTypeOSGBGroup, tLUGC3DLayerTypeGridFile, tLUGC3DLayerTypeFieldFile, tlUGC3DLayerTypeModel3Ds, tlUGC3DLayerTypeSymbolpoint, MODEL, CACHEFILE, OSGBFILE }
}
