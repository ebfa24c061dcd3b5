// Stands in for the absent native engine (generated from the calls in this part's code): the types and
// entries it calls. Plain behaviour: objects are zeroed blocks, getters return what setters stored,
// and the engine's own work returns an empty result or its failure code.
#pragma warning disable CS0649, CS0169, CS0108, CS0114, CS0414
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

internal unsafe partial class Module1
{
    internal static void AssignCopyEcImpl(global::NativeLayouts2.ContainerBaseEc* e, global::NativeLayouts2.ContainerBaseEc* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyEfImpl(global::NativeLayouts2.ContainerBaseEf* e, global::NativeLayouts2.ContainerBaseEf* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyEgImpl(global::NativeLayouts2.ContainerBaseEg* e, global::NativeLayouts2.ContainerBaseEg* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyEiImpl(global::NativeLayouts2.ContainerBaseEi* e, global::NativeLayouts2.ContainerBaseEi* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyEoImpl(global::NativeLayouts2.CedarBlock* e, global::NativeLayouts2.CedarBlock* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyImpl(global::NativeLayouts2.HarborChunk* e, global::NativeLayouts2.HarborChunk* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyKImpl(global::NativeLayouts2.DeltaChunk* e, global::NativeLayouts2.DeltaChunk* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyOImpl(global::NativeLayouts2.NovaChunk* e, global::NativeLayouts2.NovaChunk* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyRImpl(global::NativeLayouts2.ContainerBaseR* e, global::NativeLayouts2.ContainerBaseR* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopySImpl(global::NativeLayouts2.ContainerBaseS* e, global::NativeLayouts2.ContainerBaseS* right) { NativeStore.CopyValues(right, e); }
    internal static void AssignCopyVImpl(global::NativeLayouts2.ContainerBaseV* e, global::NativeLayouts2.ContainerBaseV* right) { NativeStore.CopyValues(right, e); }
    internal static void DestructBlock038(global::NativeLayouts2.SizedNativeBlock038* e) { }
    internal static void DestructIaImpl(global::NativeLayouts2.SizedNativeBlock131* e) { }
    internal static void DestructIbImpl(global::NativeLayouts2.SizedNativeBlock061* e) { }
    internal static void DestructIcImpl(global::NativeLayouts2.SizedNativeBlock060* e) { }
    internal static void DestructIdImpl(global::NativeLayouts2.SizedNativeBlock059* e) { }
    internal static void DestructIeImpl(global::NativeLayouts2.SizedNativeBlock031* e) { }
    internal static void DestructIjImpl(global::NativeLayouts2.BlockIj* e) { }
    internal static void DestructImImpl(global::NativeLayouts2.BlockIm* e) { }
    internal static void DestructImpl(global::NativeLayouts2.SizedNativeBlock044* e) { }
    internal static void DestructInImpl(global::NativeLayouts2.BlockIn* e) { }
    internal static void DestructIpImpl(global::NativeLayouts2.SizedNativeBlock045* e) { }
    internal static void DestructIqImpl(global::NativeLayouts2.SizedNativeBlock036* e) { }
    internal static void DestructIrImpl(global::NativeLayouts2.SizedNativeBlock112* e) { }
    internal static void DestructIsImpl(global::NativeLayouts2.SizedNativeBlock120* e) { }
    internal static void DestructItImpl(global::NativeLayouts2.SizedNativeBlock116* e) { }
    internal static void DestructIuImpl(global::NativeLayouts2.SizedNativeBlock114* e) { }
    internal static void DestructIvImpl(global::NativeLayouts2.SizedNativeBlock122* e) { }
    internal static void DestructIwImpl(global::NativeLayouts2.SizedNativeBlock126* e) { }
    internal static void DestructIxImpl(global::NativeLayouts2.SizedNativeBlock128* e) { }
    internal static void DestructIyImpl(global::NativeLayouts2.SizedNativeBlock124* e) { }
    internal static void DestructOgdcImpl(global::NativeLayouts.LayoutBlock074* e) { }
    internal static void DestructSecondImpl(global::NativeLayouts2.NativeBlock062* e) { }
    internal static void DestructTImpl(global::NativeLayouts2.SizedNativeBlock065* e) { }
    internal static void DestructUImpl(global::NativeLayouts2.NativeBlock072* e) { }
    internal static void DestructZImpl(global::NativeLayouts2.BlockZ* e) { }
    internal static int ExtractCacheFile(string sourceFileName, string targetFolderName, string p2) => default;
    internal static void FreeUnicodeString(int wkt) { }
    internal static double GetArtTextAngle(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "ArtTextAngle");
    internal static int GetArtTextFillType(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ArtTextFillType");
    internal static double GetArtTextFontHeight(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "ArtTextFontHeight");
    internal static double GetArtTextFontWidth(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "ArtTextFontWidth");
    internal static int GetArtTextIsHollow(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ArtTextIsHollow");
    internal static int GetArtTextIsOverallScaling(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ArtTextIsOverallScaling");
    internal static int GetArtTextIsShadow(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ArtTextIsShadow");
    internal static int GetArtTextIsVertical(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ArtTextIsVertical");
    internal static int GetArtTextItalic(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ArtTextItalic");
    internal static global::UGC.UGStyle* GetArtTextPatternStyle(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Child<global::UGC.UGStyle>(m_pGeometry, "ArtTextPatternStyle");
    internal static uint GetArtTextPenColor(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<uint>(m_pGeometry, "ArtTextPenColor");
    internal static int GetArtTextPenStyle(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ArtTextPenStyle");
    internal static double GetArtTextPenWidth(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "ArtTextPenWidth");
    internal static uint GetArtTextShadowColor(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<uint>(m_pGeometry, "ArtTextShadowColor");
    internal static double GetArtTextShadowOffsetX(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "ArtTextShadowOffsetX");
    internal static double GetArtTextShadowOffsetY(global::UGC.UGGeoArtText* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "ArtTextShadowOffsetY");
    internal static double GetBendingCylinderAngle(global::UGC.UGGeoBendingCylindrical* mGeometry) => NativeStore.Get<double>(mGeometry, "BendingCylinderAngle");
    internal static double GetBendingCylinderLength(global::UGC.UGGeoBendingCylindrical* mGeometry) => NativeStore.Get<double>(mGeometry, "BendingCylinderLength");
    internal static double GetBendingCylinderRadius(global::UGC.UGGeoBendingCylindrical* mGeometry) => NativeStore.Get<double>(mGeometry, "BendingCylinderRadius");
    internal static int GetBorderType(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<int>(pTempGeometry, "BorderType");
    internal static double GetBoxBottomHeight(global::UGC.UGGeoBox* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "BoxBottomHeight");
    internal static double GetBoxBottomWidth(global::UGC.UGGeoBox* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "BoxBottomWidth");
    internal static double GetBoxHeight(global::UGC.UGGeoBox* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "BoxHeight");
    internal static global::UGC.UGGeoMapDecorateBorder.UGZJRoteBase GetCornerFillStartMode(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<global::UGC.UGGeoMapDecorateBorder.UGZJRoteBase>(pTempGeometry, "CornerFillStartMode");
    internal static global::UGC.UGTextStyle* GetCornerFillTextStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGTextStyle>(pGeometry, "CornerFillTextStyle");
    internal static global::UGC.UGGeoMapDecorateBorder.UGFillType GetCornerFillType(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<global::UGC.UGGeoMapDecorateBorder.UGFillType>(pTempGeometry, "CornerFillType");
    internal static int GetCornerLineExtensionType(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<int>(pTempGeometry, "CornerLineExtensionType");
    internal static global::UGC.UGStyle* GetCornerLineStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "CornerLineStyle");
    internal static int GetDrawCornerLine(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<int>(pTempGeometry, "DrawCornerLine");
    internal static double GetEllipticRingPipeRadius(global::UGC.UGGeoEllipticRing* mGeometry) => NativeStore.Get<double>(mGeometry, "EllipticRingPipeRadius");
    internal static double GetEllipticRingSemiMajorAxis(global::UGC.UGGeoEllipticRing* mGeometry) => NativeStore.Get<double>(mGeometry, "EllipticRingSemiMajorAxis");
    internal static double GetEllipticRingSemiMinorAxis(global::UGC.UGGeoEllipticRing* mGeometry) => NativeStore.Get<double>(mGeometry, "EllipticRingSemiMinorAxis");
    internal static double GetExtrudedBodyLength(global::UGC.UGGeoExtrudedBody* mGeometry) => NativeStore.Get<double>(mGeometry, "ExtrudedBodyLength");
    internal static global::UGC.UGGeoMapDecorateBorder.UGRoteBase GetFillDirection(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<global::UGC.UGGeoMapDecorateBorder.UGRoteBase>(pTempGeometry, "FillDirection");
    internal static global::UGC.UGStyle* GetFillStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "FillStyle");
    internal static global::UGC.UGTextStyle* GetFillTextStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGTextStyle>(pGeometry, "FillTextStyle");
    internal static global::UGC.UGGeoMapDecorateBorder.UGFillType GetFillType(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<global::UGC.UGGeoMapDecorateBorder.UGFillType>(pTempGeometry, "FillType");
    internal static uint GetInFrameColor(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<uint>(pTempGeometry, "InFrameColor");
    internal static int GetInFrameInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<int>(pTempGeometry, "InFrameInterval");
    internal static global::UGC.UGStyle* GetInFrameStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "InFrameStyle");
    internal static double GetInFrameWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<double>(pTempGeometry, "InFrameWidth");
    internal static uint GetInLineColor(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<uint>(pTempGeometry, "InLineColor");
    internal static int GetInLineInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<int>(pTempGeometry, "InLineInterval");
    internal static global::UGC.UGStyle* GetInLineStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "InLineStyle");
    internal static double GetInLineWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<double>(pTempGeometry, "InLineWidth");
    internal static string GetLastErrorMessage(int p0) => default;
    internal static uint GetOutFrameColor(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<uint>(pTempGeometry, "OutFrameColor");
    internal static int GetOutFrameInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<int>(pTempGeometry, "OutFrameInterval");
    internal static global::UGC.UGStyle* GetOutFrameStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "OutFrameStyle");
    internal static double GetOutFrameWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<double>(pTempGeometry, "OutFrameWidth");
    internal static uint GetOutLineColor(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<uint>(pTempGeometry, "OutLineColor");
    internal static int GetOutLineInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<int>(pTempGeometry, "OutLineInterval");
    internal static global::UGC.UGStyle* GetOutLineStyle(global::UGC.UGGeoMapDecorateBorder* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "OutLineStyle");
    internal static double GetOutLineWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry) => NativeStore.Get<double>(pTempGeometry, "OutLineWidth");
    internal static int GetParametricSurfaceMeshHasW(global::UGC.UGGeoParametricSurfaceMesh* mGeometry) => NativeStore.Get<int>(mGeometry, "ParametricSurfaceMeshHasW");
    internal static double GetParametricSurfaceMeshUStep(global::UGC.UGGeoParametricSurfaceMesh* mGeometry) => NativeStore.Get<double>(mGeometry, "ParametricSurfaceMeshUStep");
    internal static double GetParametricSurfaceMeshVStep(global::UGC.UGGeoParametricSurfaceMesh* mGeometry) => NativeStore.Get<double>(mGeometry, "ParametricSurfaceMeshVStep");
    internal static double GetRectangularRingChamferRadius(global::UGC.UGGeoRectangularRing* mGeometry) => NativeStore.Get<double>(mGeometry, "RectangularRingChamferRadius");
    internal static double GetRectangularRingLength(global::UGC.UGGeoRectangularRing* mGeometry) => NativeStore.Get<double>(mGeometry, "RectangularRingLength");
    internal static double GetRectangularRingPipeRadius(global::UGC.UGGeoRectangularRing* mGeometry) => NativeStore.Get<double>(mGeometry, "RectangularRingPipeRadius");
    internal static double GetRectangularRingWidth(global::UGC.UGGeoRectangularRing* mGeometry) => NativeStore.Get<double>(mGeometry, "RectangularRingWidth");
    internal static double GetTable3DDiagonal1(global::UGC.UGGeoTable3D* mGeometry) => NativeStore.Get<double>(mGeometry, "Table3DDiagonal1");
    internal static double GetTable3DDiagonal2(global::UGC.UGGeoTable3D* mGeometry) => NativeStore.Get<double>(mGeometry, "Table3DDiagonal2");
    internal static double GetTable3DHeight(global::UGC.UGGeoTable3D* mGeometry) => NativeStore.Get<double>(mGeometry, "Table3DHeight");
    internal static double GetTable3DRatio(global::UGC.UGGeoTable3D* mGeometry) => NativeStore.Get<double>(mGeometry, "Table3DRatio");
    internal static double GetTorusPipeRadius(global::UGC.UGGeoTorus* mGeometry) => NativeStore.Get<double>(mGeometry, "TorusPipeRadius");
    internal static double GetTorusRingRadius(global::UGC.UGGeoTorus* mGeometry) => NativeStore.Get<double>(mGeometry, "TorusRingRadius");
    internal static void SetArtTextAngle(global::UGC.UGGeoArtText* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "ArtTextAngle", value); }
    internal static void SetArtTextFillType(global::UGC.UGGeoArtText* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "ArtTextFillType", p1); }
    internal static void SetArtTextFontHeight(global::UGC.UGGeoArtText* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "ArtTextFontHeight", value); }
    internal static void SetArtTextFontWidth(global::UGC.UGGeoArtText* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "ArtTextFontWidth", value); }
    internal static void SetArtTextIsHollow(global::UGC.UGGeoArtText* m_pGeometry, byte p1) { NativeStore.Set(m_pGeometry, "ArtTextIsHollow", p1); }
    internal static void SetArtTextIsOverallScaling(global::UGC.UGGeoArtText* m_pGeometry, byte p1) { NativeStore.Set(m_pGeometry, "ArtTextIsOverallScaling", p1); }
    internal static void SetArtTextIsShadow(global::UGC.UGGeoArtText* m_pGeometry, byte p1) { NativeStore.Set(m_pGeometry, "ArtTextIsShadow", p1); }
    internal static void SetArtTextIsVertical(global::UGC.UGGeoArtText* m_pGeometry, byte p1) { NativeStore.Set(m_pGeometry, "ArtTextIsVertical", p1); }
    internal static void SetArtTextItalic(global::UGC.UGGeoArtText* m_pGeometry, byte p1) { NativeStore.Set(m_pGeometry, "ArtTextItalic", p1); }
    internal static void SetArtTextPenColor(global::UGC.UGGeoArtText* m_pGeometry, uint p1) { NativeStore.Set(m_pGeometry, "ArtTextPenColor", p1); }
    internal static void SetArtTextPenStyle(global::UGC.UGGeoArtText* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "ArtTextPenStyle", p1); }
    internal static void SetArtTextPenWidth(global::UGC.UGGeoArtText* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "ArtTextPenWidth", value); }
    internal static void SetArtTextShadowColor(global::UGC.UGGeoArtText* m_pGeometry, uint p1) { NativeStore.Set(m_pGeometry, "ArtTextShadowColor", p1); }
    internal static void SetArtTextShadowOffsetX(global::UGC.UGGeoArtText* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "ArtTextShadowOffsetX", value); }
    internal static void SetArtTextShadowOffsetY(global::UGC.UGGeoArtText* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "ArtTextShadowOffsetY", value); }
    internal static void SetBendingCylinderAngle(global::UGC.UGGeoBendingCylindrical* mGeometry, double value) { NativeStore.Set(mGeometry, "BendingCylinderAngle", value); }
    internal static void SetBendingCylinderLength(global::UGC.UGGeoBendingCylindrical* mGeometry, double value) { NativeStore.Set(mGeometry, "BendingCylinderLength", value); }
    internal static void SetBendingCylinderRadius(global::UGC.UGGeoBendingCylindrical* mGeometry, double value) { NativeStore.Set(mGeometry, "BendingCylinderRadius", value); }
    internal static void SetBorderType(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, global::UGC.UGGeoMapDecorateBorder.UGBorderType p1) { NativeStore.Set(m_pGeometry, "BorderType", p1); }
    internal static void SetBoxBottomHeight(global::UGC.UGGeoBox* m_pGeometry, double Height) { NativeStore.Set(m_pGeometry, "BoxBottomHeight", Height); }
    internal static void SetBoxBottomWidth(global::UGC.UGGeoBox* m_pGeometry, double Width) { NativeStore.Set(m_pGeometry, "BoxBottomWidth", Width); }
    internal static void SetBoxHeight(global::UGC.UGGeoBox* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "BoxHeight", value); }
    internal static void SetCloudLicenseText(string text) { }
    internal static void SetCornerFillStartMode(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, global::UGC.UGGeoMapDecorateBorder.UGZJRoteBase p1) { NativeStore.Set(m_pGeometry, "CornerFillStartMode", p1); }
    internal static void SetCornerFillType(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, global::UGC.UGGeoMapDecorateBorder.UGFillType p1) { NativeStore.Set(m_pGeometry, "CornerFillType", p1); }
    internal static void SetCornerLineExtensionType(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, global::UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType p1) { NativeStore.Set(m_pGeometry, "CornerLineExtensionType", p1); }
    internal static void SetDrawCornerLine(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, byte p1) { NativeStore.Set(pTempGeometry, "DrawCornerLine", p1); }
    internal static void SetEllipticRingPipeRadius(global::UGC.UGGeoEllipticRing* mGeometry, double value) { NativeStore.Set(mGeometry, "EllipticRingPipeRadius", value); }
    internal static void SetEllipticRingSemiMajorAxis(global::UGC.UGGeoEllipticRing* mGeometry, double value) { NativeStore.Set(mGeometry, "EllipticRingSemiMajorAxis", value); }
    internal static void SetEllipticRingSemiMinorAxis(global::UGC.UGGeoEllipticRing* mGeometry, double value) { NativeStore.Set(mGeometry, "EllipticRingSemiMinorAxis", value); }
    internal static void SetFillDirection(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, global::UGC.UGGeoMapDecorateBorder.UGRoteBase p1) { NativeStore.Set(m_pGeometry, "FillDirection", p1); }
    internal static void SetFillType(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, global::UGC.UGGeoMapDecorateBorder.UGFillType p1) { NativeStore.Set(m_pGeometry, "FillType", p1); }
    internal static void SetInFrameColor(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, uint p1) { NativeStore.Set(m_pGeometry, "InFrameColor", p1); }
    internal static void SetInFrameInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, int value) { NativeStore.Set(pTempGeometry, "InFrameInterval", value); }
    internal static void SetInFrameWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, double value) { NativeStore.Set(pTempGeometry, "InFrameWidth", value); }
    internal static void SetInLineColor(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, uint p1) { NativeStore.Set(m_pGeometry, "InLineColor", p1); }
    internal static void SetInLineInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, int value) { NativeStore.Set(pTempGeometry, "InLineInterval", value); }
    internal static void SetInLineWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, double value) { NativeStore.Set(pTempGeometry, "InLineWidth", value); }
    internal static void SetOutFrameColor(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, uint p1) { NativeStore.Set(m_pGeometry, "OutFrameColor", p1); }
    internal static void SetOutFrameInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, int value) { NativeStore.Set(pTempGeometry, "OutFrameInterval", value); }
    internal static void SetOutFrameWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, double value) { NativeStore.Set(pTempGeometry, "OutFrameWidth", value); }
    internal static void SetOutLineColor(global::UGC.UGGeoMapDecorateBorder* m_pGeometry, uint p1) { NativeStore.Set(m_pGeometry, "OutLineColor", p1); }
    internal static void SetOutLineInterval(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, int value) { NativeStore.Set(pTempGeometry, "OutLineInterval", value); }
    internal static void SetOutLineWidth(global::UGC.UGGeoMapDecorateBorder* pTempGeometry, double value) { NativeStore.Set(pTempGeometry, "OutLineWidth", value); }
    internal static void SetParametricSurfaceMeshHasW(global::UGC.UGGeoParametricSurfaceMesh* mGeometry, byte p1) { NativeStore.Set(mGeometry, "ParametricSurfaceMeshHasW", p1); }
    internal static void SetParametricSurfaceMeshUStep(global::UGC.UGGeoParametricSurfaceMesh* mGeometry, double value) { NativeStore.Set(mGeometry, "ParametricSurfaceMeshUStep", value); }
    internal static void SetParametricSurfaceMeshVStep(global::UGC.UGGeoParametricSurfaceMesh* mGeometry, double value) { NativeStore.Set(mGeometry, "ParametricSurfaceMeshVStep", value); }
    internal static void SetRectangularRingChamferRadius(global::UGC.UGGeoRectangularRing* mGeometry, double value) { NativeStore.Set(mGeometry, "RectangularRingChamferRadius", value); }
    internal static void SetRectangularRingLength(global::UGC.UGGeoRectangularRing* mGeometry, double value) { NativeStore.Set(mGeometry, "RectangularRingLength", value); }
    internal static void SetRectangularRingPipeRadius(global::UGC.UGGeoRectangularRing* mGeometry, double value) { NativeStore.Set(mGeometry, "RectangularRingPipeRadius", value); }
    internal static void SetRectangularRingWidth(global::UGC.UGGeoRectangularRing* mGeometry, double value) { NativeStore.Set(mGeometry, "RectangularRingWidth", value); }
    internal static void SetTable3DDiagonal1(global::UGC.UGGeoTable3D* mGeometry, double value) { NativeStore.Set(mGeometry, "Table3DDiagonal1", value); }
    internal static void SetTable3DDiagonal2(global::UGC.UGGeoTable3D* mGeometry, double value) { NativeStore.Set(mGeometry, "Table3DDiagonal2", value); }
    internal static void SetTable3DHeight(global::UGC.UGGeoTable3D* mGeometry, double value) { NativeStore.Set(mGeometry, "Table3DHeight", value); }
    internal static void SetTable3DRatio(global::UGC.UGGeoTable3D* mGeometry, double value) { NativeStore.Set(mGeometry, "Table3DRatio", value); }
    internal static void SetTorusPipeRadius(global::UGC.UGGeoTorus* mGeometry, double value) { NativeStore.Set(mGeometry, "TorusPipeRadius", value); }
    internal static void SetTorusRingRadius(global::UGC.UGGeoTorus* mGeometry, double value) { NativeStore.Set(mGeometry, "TorusRingRadius", value); }
    internal static void blcz(global::NativeLayouts2.ts* pUGJoinItems) { }
    internal static void bldc(global::NativeLayouts2.ts* pJoinItems) { }
    internal static void ReleaseTimeCondition(global::UGC.UGTimeCondition* pTimeCondition, uint p1) { }
    internal static global::UGC.UGTimeCondition* ConstructTimeCondition(global::UGC.UGTimeCondition* ugcHandle) => ugcHandle;
    internal static global::UGC.UGTimeCondition* ConstructTimeCondition(global::UGC.UGTimeCondition* ugcHandle, global::UGC.UGTimeCondition* timecondition) { NativeStore.CopyValues(timecondition, ugcHandle); return ugcHandle; }
    internal static global::UGC.UGTopoResample.UGResampleInformation* ConstructResampleInformation(global::UGC.UGTopoResample.UGResampleInformation* p) => p;
    internal static global::UGC.UGRelRule* ConstructRelRule(global::UGC.UGRelRule* pNewRule) => pNewRule;
    internal static global::UGC.UGRelRule* ConstructRelRule(global::UGC.UGRelRule* pNewRule, global::UGC.UGRelRule* pUGRule) { NativeStore.CopyValues(pUGRule, pNewRule); return pNewRule; }
    internal static global::UGC.UGStyle* ConstructStyle(global::UGC.UGStyle* pMemory) => pMemory;
    internal static void CopyStyle(global::UGC.UGStyle* m_pUGStyle, global::UGC.UGStyle* m_pUGStyle1) { NativeStore.CopyValues(m_pUGStyle1, m_pUGStyle); }
    internal static void DestructStyle(global::UGC.UGStyle* pUGStyle2) { }
    internal static global::NativeLayouts.OGDCCharset.Charset GetCurrentCharset() => NativeStore.Get<global::NativeLayouts.OGDCCharset.Charset>(NativeStore.Engine, "CurrentCharset");
    internal static void SetGraphicsType(int p0) { }
    internal static global::UGC.UGQueryDef* ConstructQueryDef(global::UGC.UGQueryDef* pUGQueryDef) => pUGQueryDef;
    internal static void DestructQueryDef(global::UGC.UGQueryDef* pUGQueryDef) { }
    internal static int DatasetVector_GetSpatialIndexType(global::UGC.UGDatasetVector* pUGDataset) => NativeStore.Get<int>(pUGDataset, "SpatialIndexType");
    internal static int DatasetRaster_GetWidth(global::UGC.UGDatasetRaster* p0) => NativeStore.Get<int>(p0, "Width");
    internal static int DatasetRaster_GetHeight(global::UGC.UGDatasetRaster* p0) => NativeStore.Get<int>(p0, "Height");
    internal static global::UGC.UGDatasetRasterInfo.IBSizeOption DatasetRaster_GetBlockSizeOption(global::UGC.UGDatasetRaster* p0) => NativeStore.Get<global::UGC.UGDatasetRasterInfo.IBSizeOption>(p0, "BlockSizeOption");
    internal static global::UGC.UGMutex* ConstructMutex(global::UGC.UGMutex* pMemory, int p1) => default;
    internal static void DestroyMutex(global::UGC.UGMutex* mutexToFree) { }
    internal static int DatasetRasterCollection_GetCount(global::UGC.UGDatasetRasterCollection* p0) => NativeStore.Get<int>(p0, "Count");
    internal static global::UGC.UGDatasetVector* DatasetRasterCollection_GetAttributeDataset(global::UGC.UGDatasetRasterCollection* p0) => (global::UGC.UGDatasetVector*)NativeStore.Get<IntPtr>(p0, "AttributeDataset");
    internal static global::UGC.RelObjects* CopyConstructRelObjects(global::UGC.RelObjects* pNewObjects, global::UGC.RelObjects* pRelObjecs) { NativeStore.CopyValues(pRelObjecs, pNewObjects); return pNewObjects; }
    internal static void DestructRelObjects(global::UGC.RelObjects* pObjects) { }
    internal static global::UGC.UGIllegalMsg* CopyConstructIllegalMsg(global::UGC.UGIllegalMsg* ugIllMsgPointer2, global::UGC.UGIllegalMsg* pRelMsg) { NativeStore.CopyValues(pRelMsg, ugIllMsgPointer2); return ugIllMsgPointer2; }
    internal static global::UGC.RelationshipClassInfo* ConstructRelationshipClassInfo(global::UGC.RelationshipClassInfo* pNewInfo) => pNewInfo;
    internal static global::UGC.RelationshipClassInfo* ConstructRelationshipClassInfo(global::UGC.RelationshipClassInfo* pNewInfo, global::UGC.RelationshipClassInfo* pSourceInfo) { NativeStore.CopyValues(pSourceInfo, pNewInfo); return pNewInfo; }
    internal static void DestructRelationshipClassInfo(global::UGC.RelationshipClassInfo* pInfo) { }
    internal static void DestructIllegalMsg(global::UGC.UGIllegalMsg* ugIllMsgPointer) { }
    internal static int OgdcFieldInfo_GetIsSystemField(global::NativeLayouts.OgdcFieldInfo* m_pFieldInfo) => NativeStore.Get<int>(m_pFieldInfo, "IsSystemField");
    internal static int GetLogger() => NativeStore.Get<int>(NativeStore.Engine, "IsOneLogFilePerProcess");
    internal static int dfkx(int p0) => default;
    internal static global::UGC.UGCharSet Table_GetCharset(global::UGC.UGTable* pUGDataset) => NativeStore.Get<global::UGC.UGCharSet>(pUGDataset, "Charset");
    internal static int DatasetVector_GetIsToleranceEmpty(global::UGC.UGDatasetVector* m_pUGDataset) => default;
    internal static void DatasetVector_SetToleranceEmpty(global::UGC.UGDatasetVector* m_pUGDataset) { }
    internal static void DatasetVector_SetToleranceSmallPolygon(global::UGC.UGDatasetVector* m_pUGDataset, double value) { NativeStore.Set(m_pUGDataset, "Tolerance", value); }
    internal static double DatasetVector_GetToleranceSmallPolygon(global::UGC.UGDatasetVector* m_pUGDataset) => default;
    internal static void DatasetVector_SetToleranceDangle(global::UGC.UGDatasetVector* m_pUGDataset, double value) { NativeStore.Set(m_pUGDataset, "Tolerance", value); }
    internal static double DatasetVector_GetToleranceDangle(global::UGC.UGDatasetVector* m_pUGDataset) => default;
    internal static void DatasetVector_SetToleranceNodeSnap(global::UGC.UGDatasetVector* m_pUGDataset, double value) { NativeStore.Set(m_pUGDataset, "Tolerance", value); }
    internal static double DatasetVector_GetToleranceNodeSnap(global::UGC.UGDatasetVector* m_pUGDataset) => default;
    internal static void DatasetVector_SetToleranceGrain(global::UGC.UGDatasetVector* m_pUGDataset, double value) { NativeStore.Set(m_pUGDataset, "Tolerance", value); }
    internal static double DatasetVector_GetToleranceGrain(global::UGC.UGDatasetVector* m_pUGDataset) => default;
    internal static void DatasetVector_SetToleranceExtend(global::UGC.UGDatasetVector* m_pUGDataset, double value) { NativeStore.Set(m_pUGDataset, "Tolerance", value); }
    internal static double DatasetVector_GetToleranceExtend(global::UGC.UGDatasetVector* m_pUGDataset) => default;
    internal static int DatasetVector_RemoveLOD(global::UGC.UGDatasetVector* pUGDataset) => default;
    internal static int DatasetVector_GetHasLOD(global::UGC.UGDatasetVector* pUGDataset) => NativeStore.Get<int>(pUGDataset, "HasLOD");
    internal static void GraphicCompound_AddPart(global::UGC.UGGraphicCompound* m_pGeometry, global::UGC.UGGeometry* pCopy, int p2) { }
    internal static void GraphicCompound_SetPart(global::UGC.UGGraphicCompound* m_pGeometry, int index, global::UGC.UGGeometry* pCopy) { }
    internal static void GraphicCompound_InsertPart(global::UGC.UGGraphicCompound* m_pGeometry, int index, global::UGC.UGGeometry* pCopy) { }
    internal static void GraphicCompound_RemoveParts(global::UGC.UGGraphicCompound* m_pGeometry, int index, int p2) { }
    internal static void GraphicCompound_Adjust(global::UGC.UGGraphicCompound* pGeometry, byte p1) { }
    internal static global::UGC.UGGeometry* GraphicCompound_GetPart(global::UGC.UGGraphicCompound* m_pGeometry, int i) => default;
    internal static void GraphicCompound_SetIsVisible(global::UGC.UGGraphicCompound* p0, byte p1) { NativeStore.Set(p0, "IsVisible", p1); }
    internal static int GraphicCompound_GetIsVisible(global::UGC.UGGraphicCompound* p0) => NativeStore.Get<int>(p0, "IsVisible");
    internal static global::UGC.UGGeometriesQuery* ConstructGeometriesQuery(global::UGC.UGGeometriesQuery* pMemory, int p1) => pMemory;
    internal static void DestructGeometriesQuery(global::UGC.UGGeometriesQuery* pQuery) { }
    internal static void GeometriesQuery_SetTolerance(global::UGC.UGGeometriesQuery* pQuery, double value) { NativeStore.Set(pQuery, "Tolerance", value); }
    internal static double GeometriesQuery_GetTolerance(global::UGC.UGGeometriesQuery* pQuery) => NativeStore.Get<double>(pQuery, "Tolerance");
    internal static int GeometriesQuery_InsertSource(global::UGC.UGGeometriesQuery* m_pQuery, global::UGC.UGGeometry* ugcHandle, int value) { NativeStore.List<int>(m_pQuery, "Sources").Add(value); return 1; }
    internal static int GeometriesQuery_IsMatch(global::UGC.UGGeometriesQuery* m_pQuery, global::UGC.UGGeometry* ugcHandle, global::UGC.UGSpatialQuery.UGSpatialQueryMode ugMode, int value) => default;
    internal static int GeometriesQuery_IsMatch(global::UGC.UGGeometriesQuery* m_pQuery, double X, double Y, global::UGC.UGSpatialQuery.UGSpatialQueryMode ugMode, int value) => default;
    internal static int GeometriesQuery_IsModeSupported(global::UGC.UGGeometriesQuery* m_pQuery, global::UGC.UGGeometry* pGeometry, global::UGC.UGSpatialQuery.UGSpatialQueryMode ugMode) => default;
    internal static int GeometriesQuery_GetSourceCount(global::UGC.UGGeometriesQuery* pQuery) => NativeStore.List<int>(pQuery, "Sources").Count;
    internal static int dfqt(global::UGC.UGGeometriesQuery* m_pQuery, global::UGC.UGGeometry* ugcHandle) => default;
    internal static void GeometriesQuery_SetGridding(global::UGC.UGGeometriesQuery* pQuery, global::UGC.UGGeometriesQuery.GriddingLevel ugLevel) { NativeStore.Set(pQuery, "Gridding", ugLevel); }
    internal static global::UGC.UGGeometriesQuery.GriddingLevel GeometriesQuery_GetGridding(global::UGC.UGGeometriesQuery* pQuery) => NativeStore.Get<global::UGC.UGGeometriesQuery.GriddingLevel>(pQuery, "Gridding");
    internal static void DestructSkeletonID(global::UGC.UGCSkeletonID* pSkeletonID) { }
    internal static global::UGC.UGGeoModelPro* GeoTIM_ConvertToModel(global::UGC.UGGeoTIM* m_pGeometry) => default;
    internal static global::NativeLayouts.OgdcUnicodeString* GeoUserSVG_GetSVGXML(global::UGC.UGGeoUserSVG* m_pGeometry) => NativeStore.String(m_pGeometry, "SVGXML");
    internal static global::NativeLayouts.OgdcUnicodeString* GeoUserSVG_GetFilePath(global::UGC.UGGeoUserSVG* m_pGeometry) => NativeStore.String(m_pGeometry, "FilePath");
    internal static global::UGC.UGModelTexture* ConstructModelTexture(global::UGC.UGModelTexture* pMemory) => pMemory;
    internal static global::UGC.UGModelTexture* ConstructModelTexture(global::UGC.UGModelTexture* pMemory, global::UGC.UGModelTexture* pTexture) { NativeStore.CopyValues(pTexture, pMemory); return pMemory; }
    internal static void DestructModelTexture(global::UGC.UGModelTexture* d) { }
    internal static void MemRecordset_SetProjection(global::UGC.UGMemRecordset* m_pRecordset, global::UGC.UGPrjCoordSys* ugcHandle) { NativeStore.Set(m_pRecordset, "Projection", (IntPtr)ugcHandle); }
    internal static global::UGC.UGModelEM* ConstructModelEM(global::UGC.UGModelEM* pEM2, int p1) => default;
    internal static void DestructModelEM(global::UGC.UGModelEM* pEM3) { }
    internal static void dfwc(global::UGC.UGModelEM* pUGModelEM) { }
    internal static void dfwj(global::UGC.UGModelEM* m_pEM) { }
    internal static void dfwm(global::UGC.UGDatasetVector* m_pDT, global::UGC.UGModelEM* m_pEM, int p2) { }
    internal static void dfwn(global::UGC.UGDatasetVector* m_pDT, global::UGC.UGModelEM* m_pEM) { }
    internal static void dfwp(global::UGC.UGDatasetVector* pDT, global::UGC.UGModelEM* pUGModelEM) { }
    internal static int NodeAnimationInfo_GetPlayMode(global::UGC.UGNodeAnimationInfo* pAnimation) => NativeStore.Get<int>(pAnimation, "PlayMode");
    internal static double NodeAnimationInfo_GetTimePostition(global::UGC.UGNodeAnimationInfo* p0) => NativeStore.Get<double>(p0, "TimePostition");
    internal static void NodeAnimationInfo_SetTimePostition(global::UGC.UGNodeAnimationInfo* p0, double value, int p2) { NativeStore.Set(p0, "TimePostition", value); }
    internal static double NodeAnimationInfo_GetLength(global::UGC.UGNodeAnimationInfo* p0) => NativeStore.Get<double>(p0, "Length");
    internal static void NodeAnimationInfo_SetLength(global::UGC.UGNodeAnimationInfo* p0, double value) { NativeStore.Set(p0, "Length", value); }
    internal static int NodeAnimationInfo_GetIsEnabled(global::UGC.UGNodeAnimationInfo* p0) => NativeStore.Get<int>(p0, "IsEnabled");
    internal static void NodeAnimationInfo_SetIsEnabled(global::UGC.UGNodeAnimationInfo* p0, byte p1) { NativeStore.Set(p0, "IsEnabled", p1); }
    internal static void NodeAnimationInfo_SetPlayMode(global::UGC.UGNodeAnimationInfo* pAnimation, int p1) { NativeStore.Set(pAnimation, "PlayMode", p1); }
    internal static int Plane_IsValid(global::UGC.UGPlane* m) => default;
    internal static void Plane_Normalize(global::UGC.UGPlane* m_pPlane) { }
    internal static double Plane_GetDistance(global::UGC.UGPlane* m_pPlane) => NativeStore.Get<double>(m_pPlane, "Distance");
    internal static void Plane_SetDistance(global::UGC.UGPlane* m_pPlane, double value) { NativeStore.Set(m_pPlane, "Distance", value); }
    internal static int Log_GetIsEnabled(int p0) => default;
    internal static void Log_SetIsOneLogFilePerProcess(int p0, byte p1) { NativeStore.Set(NativeStore.Engine, "OneLogFilePerProcess", (int)p1); }
    internal static int Log_GetIsOneLogFilePerProcess(int p0) => NativeStore.Get<int>(NativeStore.Engine, "OneLogFilePerProcess");
    internal static global::UGC.UGCUDARaster.CUDACapability GetCUDACapability() => default;
    internal static double GetSystemDPI() => NativeStore.Get<double>(NativeStore.Engine, "SystemDPI");
    internal static int GetIsCustomMapRatioEnabled() => NativeStore.Get<int>(NativeStore.Engine, "CustomMapRatioEnabled");
    internal static double GetCustomMapRatioY() => NativeStore.Get<double>(NativeStore.Engine, "CustomMapRatioY");
    internal static void SetCurrentCharset(global::NativeLayouts.OGDCCharset.Charset p0, int p1) { NativeStore.Set(NativeStore.Engine, "CurrentCharset", p0); }
    internal static int GetAnalystMemory() => NativeStore.Get<int>(NativeStore.Engine, "AnalystMemorySize");
    internal static long AnalystMemory_GetSize(int p0) => default;
    internal static int AnalystMemory_SetSize(int p0, long value) => default;
    internal static global::UGC.OpenCLCapability GetOpenCLCapability() => default;
    internal static int GetIsUnicodeVersion() => NativeStore.Get<int>(NativeStore.Engine, "IsUnicodeVersion");
    internal static void SetSystemDPI(double value) { NativeStore.Set(NativeStore.Engine, "SystemDPI", value); }
    internal static double GetCustomMapRatioX() => NativeStore.Get<double>(NativeStore.Engine, "CustomMapRatioX");
    internal static int GetIsMapInflated() => NativeStore.Get<int>(NativeStore.Engine, "IsMapInflated");
    internal static void SetIsMapInflated(byte p0) { NativeStore.Set(NativeStore.Engine, "IsMapInflated", p0); }
    internal static int GetIsCUDAComputingEnabled() => NativeStore.Get<int>(NativeStore.Engine, "IsCUDAComputingEnabled");
    internal static void SetIsCUDAComputingEnabled(byte p0) { NativeStore.Set(NativeStore.Engine, "IsCUDAComputingEnabled", p0); }
    internal static int GetIsOpenCLComputingEnabled() => NativeStore.Get<int>(NativeStore.Engine, "IsOpenCLComputingEnabled");
    internal static void SetIsOpenCLComputingEnabled(byte p0) { NativeStore.Set(NativeStore.Engine, "IsOpenCLComputingEnabled", p0); }
    internal static int GetIsHardwareAccelerationEnable() => NativeStore.Get<int>(NativeStore.Engine, "IsHardwareAccelerationEnable");
    internal static void SetIsHardwareAccelerationEnable(byte p0) { NativeStore.Set(NativeStore.Engine, "IsHardwareAccelerationEnable", p0); }
    internal static void SetTileLayerBufferSize(int value) { NativeStore.Set(NativeStore.Engine, "TileLayerBufferSize", value); }
    internal static int GetTileLayerBufferSize() => NativeStore.Get<int>(NativeStore.Engine, "TileLayerBufferSize");
    internal static void SetTileLayerDownLoadThreadCount(int value) { NativeStore.Set(NativeStore.Engine, "TileLayerDownLoadThreadCount", value); }
    internal static int GetTileLayerDownLoadThreadCount() => NativeStore.Get<int>(NativeStore.Engine, "TileLayerDownLoadThreadCount");
    internal static void SetMaxStdIO(int value) { NativeStore.Set(NativeStore.Engine, "MaxStdIO", value); }
    internal static int GetMaxStdIO() => NativeStore.Get<int>(NativeStore.Engine, "MaxStdIO");
    internal static global::NativeLayouts.OgdcUnicodeString* GetCurrentCulture() => NativeStore.String(NativeStore.Engine, "CurrentCulture");
    internal static int GetOMP() => NativeStore.Get<int>(NativeStore.Engine, "OMPNumThreads");
    internal static int OMP_GetNumThreads(int p0) => NativeStore.Get<int>(NativeStore.Engine, "OMPThreads");
    internal static void OMP_SetNumThreads(int p0, int value, int p2) { NativeStore.Set(NativeStore.Engine, "OMPThreads", value); }
    internal static void SetIsCustomMapRatioEnabled(byte p0) { NativeStore.Set(NativeStore.Engine, "CustomMapRatioEnabled", p0); }
    internal static global::NativeLayouts.OgdcUnicodeString* OgdcFieldInfo_GetDefaultValue(global::NativeLayouts.OgdcFieldInfo* m_pFieldInfo) => NativeStore.String(m_pFieldInfo, "DefaultValue");
    internal static global::UGC.UGParticleEffect* GeoParticle_GetParticleSystems(global::UGC.UGGeoParticle* pClone) => (global::UGC.UGParticleEffect*)NativeStore.Get<IntPtr>(pClone, "ParticleSystems");
    internal static void dgyk(global::UGC.UGGeoParticle* hGeometry) { }
    internal static global::UGC.UGNodeAnimationInfo* GeoParticle_GetNodeAnimation(global::UGC.UGGeoParticle* hGeometry) => (global::UGC.UGNodeAnimationInfo*)NativeStore.Get<IntPtr>(hGeometry, "NodeAnimation");
    internal static uint Style_GetFillBackColor(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<uint>(pUGStyle, "FillBackColor");
    internal static void Style_SetFillBackColor(global::UGC.UGStyle* m_pUGStyle, uint p1) { NativeStore.Set(m_pUGStyle, "FillBackColor", p1); }
    internal static uint Style_GetFillForeColor(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<uint>(pUGStyle, "FillForeColor");
    internal static void Style_SetFillForeColor(global::UGC.UGStyle* m_pUGStyle, uint p1) { NativeStore.Set(m_pUGStyle, "FillForeColor", p1); }
    internal static int Style_GetFillSymbolID(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "FillSymbolID");
    internal static void Style_SetFillSymbolID(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "FillSymbolID", p1); }
    internal static uint Style_GetLineColor(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<uint>(pUGStyle, "LineColor");
    internal static void Style_SetLineColor(global::UGC.UGStyle* m_pUGStyle, uint p1) { NativeStore.Set(m_pUGStyle, "LineColor", p1); }
    internal static int Style_GetLineSymbolID(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "LineSymbolID");
    internal static void Style_SetLineSymbolID(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "LineSymbolID", p1); }
    internal static double Style_GetLineWidth(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<double>(pUGStyle, "LineWidth");
    internal static void Style_SetLineWidth(global::UGC.UGStyle* m_pUGStyle, double p1) { NativeStore.Set(m_pUGStyle, "LineWidth", p1); }
    internal static double Style_GetMarkerAngle(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<double>(pUGStyle, "MarkerAngle");
    internal static void Style_SetMarkerAngle(global::UGC.UGStyle* m_pUGStyle, double p1) { NativeStore.Set(m_pUGStyle, "MarkerAngle", p1); }
    internal static double Style_GetMarkerSize(global::UGC.UGStyle* m_pUGStyle) => NativeStore.Get<double>(m_pUGStyle, "MarkerSize");
    internal static void Style_SetMarkerSize(global::UGC.UGStyle* m_pUGStyle, double p1) { NativeStore.Set(m_pUGStyle, "MarkerSize", p1); }
    internal static int Style_GetMarkerSymbolID(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "MarkerSymbolID");
    internal static void Style_SetMarkerSymbolID(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "MarkerSymbolID", p1); }
    internal static int Style_GetFillBackOpaque(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "FillBackOpaque");
    internal static void Style_SetFillBackOpaque(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "FillBackOpaque", p1); }
    internal static int Style_GetFillOpaqueRate(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "FillOpaqueRate");
    internal static void Style_SetFillOpaqueRate(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "FillOpaqueRate", p1); }
    internal static byte Style_GetFillGradientMode(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<byte>(pUGStyle, "FillGradientMode");
    internal static void Style_SetFillGradientMode(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "FillGradientMode", p1); }
    internal static double Style_GetFillGradientAngle(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<double>(pUGStyle, "FillGradientAngle");
    internal static void Style_SetFillGradientAngle(global::UGC.UGStyle* m_pUGStyle, double p1) { NativeStore.Set(m_pUGStyle, "FillGradientAngle", p1); }
    internal static int Style_GetFillGradientOffsetRatioX(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "FillGradientOffsetRatioX");
    internal static void Style_SetFillGradientOffsetRatioX(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "FillGradientOffsetRatioX", p1); }
    internal static int Style_GetFillGradientOffsetRatioY(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "FillGradientOffsetRatioY");
    internal static void Style_SetFillGradientOffsetRatioY(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "FillGradientOffsetRatioY", p1); }
    internal static void Style_SetMarkerWidth(global::UGC.UGStyle* m_pUGStyle, double p1) { NativeStore.Set(m_pUGStyle, "MarkerWidth", p1); }
    internal static double Style_GetMarkerWidth(global::UGC.UGStyle* m_pUGStyle) => NativeStore.Get<double>(m_pUGStyle, "MarkerWidth");
    internal static void Style_SetMarkerHeight(global::UGC.UGStyle* m_pUGStyle, double p1) { NativeStore.Set(m_pUGStyle, "MarkerHeight", p1); }
    internal static double Style_GetMarkerHeight(global::UGC.UGStyle* m_pUGStyle) => NativeStore.Get<double>(m_pUGStyle, "MarkerHeight");
    internal static int Style_GetAcrossLongtitude(global::UGC.UGStyle* pUGStyle) => NativeStore.Get<int>(pUGStyle, "AcrossLongtitude");
    internal static void Style_SetAcrossLongtitude(global::UGC.UGStyle* m_pUGStyle, int p1) { NativeStore.Set(m_pUGStyle, "AcrossLongtitude", p1); }
    internal static void ParticleSystem_SetBillboardType(global::UGC.UGParticleSystem* m_pUGParticleSystem, int p1) { NativeStore.Set(m_pUGParticleSystem, "BillboardType", p1); }
    internal static int ParticleSystem_GetBillboardType(global::UGC.UGParticleSystem* pParticleSystem) => NativeStore.Get<int>(pParticleSystem, "BillboardType");
    internal static void ParticleSystem_AddEmitter(global::UGC.UGParticleSystem* m_pUGParticleSystem, global::UGC.UGEmitter* p1) { }
    internal static int ParticleSystem_GetEmitterCount(global::UGC.UGParticleSystem* m_pUGParticleSystem) => default;
    internal static int ParticleSystem_RemoveEmitter(global::UGC.UGParticleSystem* pParticleSystem, int index) => default;
    internal static int ParticleSystem_RemoveAllEmitters(global::UGC.UGParticleSystem* pParticleSystem) => default;
    internal static int ParticleSystem_GetParticleLifeTime(global::UGC.UGParticleSystem* pParticleSystem) => NativeStore.Get<int>(pParticleSystem, "ParticleLifeTime");
    internal static void ParticleSystem_SetParticleLifeTime(global::UGC.UGParticleSystem* pParticleSystem, int value) { NativeStore.Set(pParticleSystem, "ParticleLifeTime", value); }
    internal static void ParticleSystem_SetParticleCountPerSecond(global::UGC.UGParticleSystem* pParticleSystem, int value) { NativeStore.Set(pParticleSystem, "ParticleCountPerSecond", value); }
    internal static int ParticleSystem_GetParticleCountPerSecond(global::UGC.UGParticleSystem* pParticleSystem) => NativeStore.Get<int>(pParticleSystem, "ParticleCountPerSecond");
    internal static void ParticleSystem_SetParticleWidth(global::UGC.UGParticleSystem* pParticleSystem, float value) { NativeStore.Set(pParticleSystem, "ParticleWidth", value); }
    internal static float ParticleSystem_GetParticleWidth(global::UGC.UGParticleSystem* pParticleSystem) => NativeStore.Get<float>(pParticleSystem, "ParticleWidth");
    internal static void ParticleSystem_SetParticleHeight(global::UGC.UGParticleSystem* pParticleSystem, float value) { NativeStore.Set(pParticleSystem, "ParticleHeight", value); }
    internal static float ParticleSystem_GetParticleHeight(global::UGC.UGParticleSystem* pParticleSystem) => NativeStore.Get<float>(pParticleSystem, "ParticleHeight");
    internal static void ParticleSystem_SetMaxParticleCount(global::UGC.UGParticleSystem* pParticleSystem, int value) { NativeStore.Set(pParticleSystem, "MaxParticleCount", value); }
    internal static int ParticleSystem_GetMaxParticleCount(global::UGC.UGParticleSystem* pParticleSystem) => NativeStore.Get<int>(pParticleSystem, "MaxParticleCount");
    internal static void ParticleSystem_SetIsSorted(global::UGC.UGParticleSystem* pParticleSystem, byte p1) { NativeStore.Set(pParticleSystem, "IsSorted", p1); }
    internal static int ParticleSystem_GetIsSorted(global::UGC.UGParticleSystem* pParticleSystem) => NativeStore.Get<int>(pParticleSystem, "IsSorted");
    internal static void CopyQueryDef(global::UGC.UGQueryDef* m_pQueryDef, global::UGC.UGQueryDef* m_pQueryDef1) { NativeStore.CopyValues(m_pQueryDef1, m_pQueryDef); }
    internal static void Resources_SetIsModified(global::UGC.UGResources* m_pUGResources, byte p1) { NativeStore.Set(m_pUGResources, "IsModified", p1); }
    internal static int Resources_GetIsModified(global::UGC.UGResources* m_pUGResources) => NativeStore.Get<int>(m_pUGResources, "IsModified");
    internal static int SymbolLib_GetMaxID(global::UGC.UGSymbolLib* m_pUGSymbolLib) => global::UGC.SymbolLibrary.GetSymbolMaxID(m_pUGSymbolLib);
    internal static global::UGC.UGSymbolGroup* SymbolGroup_GetChildGroup(global::UGC.UGSymbolGroup* pSymbolGroups, int i) => (global::UGC.UGSymbolGroup*)ChildGroups(pSymbolGroups)[i];
    internal static int SymbolGroup_GetChildGroupCount(global::UGC.UGSymbolGroup* pSymbolGroups) => ChildGroups(pSymbolGroups).Count;
    internal static void SymbolGroup_RemoveChildGroups(global::UGC.UGSymbolGroup* m_pSymbolGroups, int nIndex, int p2)
    {
        System.Collections.Generic.List<IntPtr> children = ChildGroups(m_pSymbolGroups);
        for (int i = nIndex; i < nIndex + p2; i++) NativeStore.Free((void*)children[i]);
        children.RemoveRange(nIndex, p2);
    }
    /// <summary>The child groups of a symbol group, in order: a group holds what is put in it.</summary>
    internal static System.Collections.Generic.List<IntPtr> ChildGroups(global::UGC.UGSymbolGroup* group)
    {
        System.Collections.Generic.List<IntPtr> children = NativeStore.Get<System.Collections.Generic.List<IntPtr>>(group, "ChildGroups");
        if (children == null) NativeStore.Set(group, "ChildGroups", children = new System.Collections.Generic.List<IntPtr>());
        return children;
    }
    internal static global::UGC.UGSymbolGroup* SymbolLib_GetRootGroup(global::UGC.UGSymbolLib* m_pUGSymbolLib) => NativeStore.Child<global::UGC.UGSymbolGroup>(m_pUGSymbolLib, "RootGroup");
    internal static int SymbolLib_GetSymbolCount(global::UGC.UGSymbolLib* m_pUGSymbolLib) => global::UGC.SymbolLibrary.Symbols(m_pUGSymbolLib).Count;
    internal static int SymbolLib_Contains(global::UGC.UGSymbolLib* m_pUGSymbolLib, int id) => global::UGC.SymbolLibrary.FindSymbol(m_pUGSymbolLib, id) == null ? 0 : 1;
    internal static int SymbolLib_GetIDAt(global::UGC.UGSymbolLib* m_pUGSymbolLib, int index) => NativeStore.Get<int>((void*)global::UGC.SymbolLibrary.Symbols(m_pUGSymbolLib)[index], "ID");
    internal static int SymbolLib_GetVersion(global::UGC.UGSymbolLib* m_pUGSymbolLib) => default;
    internal static void SymbolLib_LoadDefault(global::UGC.UGSymbolLib* ptr) { }
    internal static void dioq(byte p0) { }
    internal static int dior() => default;
    internal static void dios(byte p0) { }
    internal static int diot() => default;
    internal static void diou(byte p0) { }
    internal static int diov() => default;
    internal static int dioy(global::UGC.UGDsConnection* ugcHandle) => default;
    internal static int dipb() => default;
    internal static void dipd(int p0) { }
    internal static int dipp(global::UGC.UGDatasetRaster* handle) => default;
    internal static int dipq(global::UGC.UGDatasetRaster* handle) => default;
    internal static void diqa(int id, byte p1) { }
    internal static void diqb(int value) { NativeStore.Set(NativeStore.Engine, "ChartLicenseState", value); }
    internal static int diqc() => NativeStore.Get(NativeStore.Engine, "ChartLicenseState", -1);
    internal static void diqd(int p0) { }
    internal static void diqe(byte p0) { }
    internal static global::NativeLayouts.OGDCCharset.Charset getSystemCharset() => default;
    internal static int getTimeDay(global::NativeLayouts.OgdcTime* time) => default;
    internal static int getTimeHour(global::NativeLayouts.OgdcTime* time) => default;
    internal static int getTimeMinute(global::NativeLayouts.OgdcTime* time) => default;
    internal static int getTimeMonth(global::NativeLayouts.OgdcTime* time) => default;
    internal static int getTimeSecond(global::NativeLayouts.OgdcTime* time) => default;
    internal static int getTimeYear(global::NativeLayouts.OgdcTime* time) => default;
    internal static int getUnicodeStringLength(global::NativeLayouts.OgdcUnicodeString* str) => (NativeStore.Get<string>(str, "Text") ?? string.Empty).Length;
    internal static void* getUnicodeStringPtr(global::NativeLayouts.OgdcUnicodeString* str) => NativeStore.Chars(str);
    internal static void setColorValue3D(global::UGC.UGColorValue3D* ugcolor, double p1, double p2, double p3, double p4) { }
    internal static void setTimeValue(global::NativeLayouts.OgdcTime* ugtime, int Year, int Month, int Day, int Hour, int Minute, int Second) { }
    internal static double temp;
    internal static void ugcMarkerSymStrokeCopy(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, global::UGC.UGMarkerSymStroke* pUGMarkerSymStroke) { NativeStore.CopyValues(pUGMarkerSymStroke, m_pUGMarkerSymStroke); }
    internal static uint ugcMarkerSymStrokeGetFillColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<uint>(m_pUGMarkerSymStroke, "FillColor");
    internal static global::UGC.UGMarkerSymStroke.BrushStyle ugcMarkerSymStrokeGetFillType(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<global::UGC.UGMarkerSymStroke.BrushStyle>(m_pUGMarkerSymStroke, "BrushStyle");
    internal static global::NativeLayouts.OgdcUnicodeString* ugcMarkerSymStrokeGetFontName(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.String(m_pUGMarkerSymStroke, "FontName");
    internal static uint ugcMarkerSymStrokeGetGradientBackColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<uint>(m_pUGMarkerSymStroke, "GradientBackColor");
    internal static int ugcMarkerSymStrokeGetGradientHOffsetCenter(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "GradientHOffsetCenter");
    internal static byte ugcMarkerSymStrokeGetGradientMode(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<byte>(m_pUGMarkerSymStroke, "GradientMode");
    internal static double ugcMarkerSymStrokeGetGradientRadian(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<double>(m_pUGMarkerSymStroke, "GradientRadian");
    internal static int ugcMarkerSymStrokeGetGradientVOffsetCenter(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "GradientVOffsetCenter");
    internal static int ugcMarkerSymStrokeGetIsFillColorFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "IsFillColorFixed");
    internal static int ugcMarkerSymStrokeGetIsLineColorFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "IsLineColorFixed");
    internal static int ugcMarkerSymStrokeGetIsTextColorFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "IsTextColorFixed");
    internal static int ugcMarkerSymStrokeGetIsTransPercentFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "IsTransPercentFixed");
    internal static uint ugcMarkerSymStrokeGetLineColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<uint>(m_pUGMarkerSymStroke, "LineColor");
    internal static global::UGC.UGMarkerSymStroke.PenStyle ugcMarkerSymStrokeGetLineType(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<global::UGC.UGMarkerSymStroke.PenStyle>(m_pUGMarkerSymStroke, "PenStyle");
    internal static int ugcMarkerSymStrokeGetLineWidth(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "LineWidth");
    internal static global::NativeLayouts.OgdcUnicodeString* ugcMarkerSymStrokeGetText(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.String(m_pUGMarkerSymStroke, "Text");
    internal static uint ugcMarkerSymStrokeGetTextColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<uint>(m_pUGMarkerSymStroke, "TextColor");
    internal static double ugcMarkerSymStrokeGetTextureHeight(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<double>(m_pUGMarkerSymStroke, "TilingV");
    internal static double ugcMarkerSymStrokeGetTextureWidth(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<double>(m_pUGMarkerSymStroke, "TilingU");
    internal static int ugcMarkerSymStrokeGetTransPercent(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "TransPercent");
    internal static global::UGC.UGMarkerSymStroke.StorkeType ugcMarkerSymStrokeGetType(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<global::UGC.UGMarkerSymStroke.StorkeType>(m_pUGMarkerSymStroke, "Type");
    internal static global::UGC.UGMarkerSymStroke* ugcMarkerSymStrokeInitialize(global::UGC.UGMarkerSymStroke* pNew) => pNew;
    internal static global::UGC.UGMarkerSymStroke* ugcMarkerSymStrokeInitialize(global::UGC.UGMarkerSymStroke* pNew, global::UGC.UGMarkerSymStroke* pStroke) { NativeStore.CopyValues(pStroke, pNew); return pNew; }
    internal static void ugcMarkerSymStrokeSetFillColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, uint p1) { NativeStore.Set(m_pUGMarkerSymStroke, "FillColor", p1); }
    internal static void ugcMarkerSymStrokeSetFontName(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, string p1) { NativeStore.Set(m_pUGMarkerSymStroke, "FontName", p1); }
    internal static void ugcMarkerSymStrokeSetFillType(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, global::UGC.UGMarkerSymStroke.BrushStyle p1) { NativeStore.Set(m_pUGMarkerSymStroke, "BrushStyle", p1); }
    internal static void ugcMarkerSymStrokeSetGradientBackColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, uint p1) { NativeStore.Set(m_pUGMarkerSymStroke, "GradientBackColor", p1); }
    internal static void ugcMarkerSymStrokeSetGradientHOffsetCenter(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, int value) { NativeStore.Set(m_pUGMarkerSymStroke, "GradientHOffsetCenter", value); }
    internal static void ugcMarkerSymStrokeSetGradientMode(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, byte p1) { NativeStore.Set(m_pUGMarkerSymStroke, "GradientMode", p1); }
    internal static void ugcMarkerSymStrokeSetGradientRadian(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, double value) { NativeStore.Set(m_pUGMarkerSymStroke, "GradientRadian", value); }
    internal static void ugcMarkerSymStrokeSetGradientVOffsetCenter(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, int value) { NativeStore.Set(m_pUGMarkerSymStroke, "GradientVOffsetCenter", value); }
    internal static void ugcMarkerSymStrokeSetIsFillColorFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, byte p1) { NativeStore.Set(m_pUGMarkerSymStroke, "IsFillColorFixed", p1); }
    internal static void ugcMarkerSymStrokeSetIsLineColorFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, byte p1) { NativeStore.Set(m_pUGMarkerSymStroke, "IsLineColorFixed", p1); }
    internal static void ugcMarkerSymStrokeSetIsTextColorFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, byte p1) { NativeStore.Set(m_pUGMarkerSymStroke, "IsTextColorFixed", p1); }
    internal static void ugcMarkerSymStrokeSetIsTransPercentFixed(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, byte p1) { NativeStore.Set(m_pUGMarkerSymStroke, "IsTransPercentFixed", p1); }
    internal static void ugcMarkerSymStrokeSetLineColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, uint p1) { NativeStore.Set(m_pUGMarkerSymStroke, "LineColor", p1); }
    internal static void ugcMarkerSymStrokeSetLineType(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, global::UGC.UGMarkerSymStroke.PenStyle p1) { NativeStore.Set(m_pUGMarkerSymStroke, "PenStyle", p1); }
    internal static void ugcMarkerSymStrokeSetLineWidth(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, byte value) { NativeStore.Set(m_pUGMarkerSymStroke, "LineWidth", value); }
    internal static void ugcMarkerSymStrokeSetSymbolFlag(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, int p1) { }
    internal static void ugcMarkerSymStrokeSetTextColor(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, uint p1) { NativeStore.Set(m_pUGMarkerSymStroke, "TextColor", p1); }
    internal static void ugcMarkerSymStrokeSetTextureHeight(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, float value) { NativeStore.Set(m_pUGMarkerSymStroke, "TilingV", value); }
    internal static void ugcMarkerSymStrokeSetTextureWidth(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, float value) { NativeStore.Set(m_pUGMarkerSymStroke, "TilingU", value); }
    internal static void ugcMarkerSymStrokeSetTransPercent(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, int value) { NativeStore.Set(m_pUGMarkerSymStroke, "TransPercent", value); }
    internal static void ugcMarkerSymStrokeUninitialize(global::UGC.UGMarkerSymStroke* pUGMarkerSymStroke) { }
    internal static void ugcMaterialUninitialize(global::UGC.UGMaterial* ugcMaterial) { }
}


