// Stands in for the absent native engine (generated from the calls in this part's code): the types and
// entries it calls. Plain behaviour: objects are zeroed blocks, getters return what setters stored,
// and the engine's own work returns an empty result or its failure code.
#pragma warning disable CS0649, CS0169, CS0108, CS0114, CS0414
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace UGC
{
    internal enum AltitudeMode
    {
        ClampToGround,
        RelativeToGround,
        Absolute,
        RelativeToUnderground,
        AbsoluteUnderGround,
        ModifyTerrain,
        ClampToObject,
    }

    internal enum ForceApplication
    {
        Add,
        Average,
    }

    internal enum IndexType
    {
        UGC_IT_NONE,
        UGC_IT_RTREE,
        UGC_IT_ClusterRTree,
        UGC_IT_TILE,
        UGC_IT_MultiLEVELGRID,
        UGC_IT_GEOHASH,
        UGC_IT_PRIMARY,
    }

    internal unsafe partial struct MarkerLibrary
    {
        internal static void AddStroke(global::UGC.UGMarkerSymbol* m_pUGSymbol, global::UGC.UGMarkerSymStroke* pMarkerSymStroke) { }
        internal static int GetID(global::UGC.UGSymbol* m_pUGSymbol) => NativeStore.Get<int>(m_pUGSymbol, "ID");
        internal static int GetStrokeCount(global::UGC.UGMarkerSymbol* pMarkerSymbol) => NativeStore.Get<int>(pMarkerSymbol, "StrokeCount");
        internal static global::UGC.UGMarkerSymStroke.StorkeType GetStrokeType(global::UGC.UGMarkerSymStroke* pUGStroke) => NativeStore.Get<global::UGC.UGMarkerSymStroke.StorkeType>(pUGStroke, "StrokeType");
        internal static void InsertStroke(global::UGC.UGMarkerSymbol* m_pUGSymbol, int index, global::UGC.UGMarkerSymStroke* pMarkerSymStroke) { }
        internal static int MoveStroke(global::UGC.UGMarkerSymbol* MarkerHandle, int index, int targetIndex) => default;
        internal static int RemoveStroke(global::UGC.UGMarkerSymbol* m_pUGSymbol, int index, int p2) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ModelDataInfo
    {
        private long storage;
        internal global::UGC.UGNodeAnimationInfo* GetNodeAnimationInfo() { fixed (global::UGC.ModelDataInfo* self = &this) return NativeStore.Child<global::UGC.UGNodeAnimationInfo>(self, "NodeAnimationInfo"); }
        internal global::UGC.UGAnimation* GetUGAni() { fixed (global::UGC.ModelDataInfo* self = &this) return NativeStore.Child<global::UGC.UGAnimation>(self, "UGAni"); }
        internal void UpdateNodeAnimationInfo() { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct Module1
    {
        private long storage;
        internal static void FreeUnicodeString(global::NativeLayouts.OgdcUnicodeString* wkt) { NativeStore.Free(wkt); }
        internal static void delete(global::UGC.UGSubText* pUGSubText) { NativeStore.Free(pUGSubText); }
        internal static void DestructSkeletonID(global::UGC.UGCSkeletonID* pSkeletonID) { }
    }

    internal enum OpenCLCapability
    {
        Capable,
        NoPlatform,
        NoDevice,
        DriverInsufficient,
    }

    internal unsafe partial struct PInvokeBindMethod
    {
        internal static void UGTextStyle_Destruct(global::UGC.UGTextStyle* tempPtr) { }
        internal static void UGTextStyle_Reset(global::UGC.UGTextStyle* m_pUGTextStyle, global::UGC.UGTextStyle* m_pUGTextStyle1) { NativeStore.CopyValues(m_pUGTextStyle1, m_pUGTextStyle); }
        internal static ushort UGTextStyle_getAlign(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<ushort>(pUGTextStyle, "Alignment");
        internal static uint UGTextStyle_getBackColor(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<uint>(m_pUGTextStyle, "BackColor");
        internal static int UGTextStyle_getBackOpaque(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "BackOpaque");
        internal static int UGTextStyle_getBold(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "Bold");
        internal static int UGTextStyle_getBorderSpacingWidth(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<int>(pUGTextStyle, "BorderSpacingWidth");
        internal static double UGTextStyle_getFontHeight(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<double>(m_pUGTextStyle, "FontHeight");
        internal static double UGTextStyle_getFontScale(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<double>(pUGTextStyle, "FontScale");
        internal static double UGTextStyle_getFontWidth(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<double>(m_pUGTextStyle, "FontWidth");
        internal static uint UGTextStyle_getForeColor(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<uint>(m_pUGTextStyle, "ForeColor");
        internal static int UGTextStyle_getItalic(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "Italic");
        internal static double UGTextStyle_getItalicAngle(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<double>(m_pUGTextStyle, "ItalicAngle");
        internal static int UGTextStyle_getOpaqueRate(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<int>(pUGTextStyle, "OpaqueRate");
        internal static int UGTextStyle_getOutline(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "Outline");
        internal static int UGTextStyle_getOutlineWidth(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<int>(pUGTextStyle, "OutlineWidth");
        internal static double UGTextStyle_getRotation(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<double>(m_pUGTextStyle, "Rotation");
        internal static int UGTextStyle_getShadow(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "Shadow");
        internal static uint UGTextStyle_getShadowColor(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<uint>(pUGTextStyle, "ShadowColor");
        internal static double UGTextStyle_getShadowOffsetX(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<double>(pUGTextStyle, "ShadowOffsetX");
        internal static double UGTextStyle_getShadowOffsetY(global::UGC.UGTextStyle* pUGTextStyle) => NativeStore.Get<double>(pUGTextStyle, "ShadowOffsetY");
        internal static int UGTextStyle_getStrikeout(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "Strikeout");
        internal static ushort UGTextStyle_getStringAlign(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<ushort>(m_pUGTextStyle, "AlignmentString");
        internal static int UGTextStyle_getUnderline(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "Underline");
        internal static int UGTextStyle_getWeight(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "Weight");
        internal static int UGTextStyle_isSizeFixed(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<int>(m_pUGTextStyle, "IsSizeFixed");
        internal static void UGTextStyle_setAlign(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "Alignment", p1); }
        internal static void UGTextStyle_setBackColor(global::UGC.UGTextStyle* m_pUGTextStyle, uint p1) { NativeStore.Set(m_pUGTextStyle, "BackColor", p1); }
        internal static void UGTextStyle_setBackOpaque(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "BackOpaque", p1); }
        internal static void UGTextStyle_setBold(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "Bold", p1); }
        internal static void UGTextStyle_setBorderSpacingWidth(global::UGC.UGTextStyle* pUGTextStyle, int value) { NativeStore.Set(pUGTextStyle, "BorderSpacingWidth", value); }
        internal static void UGTextStyle_setFontHeight(global::UGC.UGTextStyle* pUGTextStyle, double value) { NativeStore.Set(pUGTextStyle, "FontHeight", value); }
        internal static void UGTextStyle_setFontScale(global::UGC.UGTextStyle* pUGTextStyle, double value) { NativeStore.Set(pUGTextStyle, "FontScale", value); }
        internal static void UGTextStyle_setFontWidth(global::UGC.UGTextStyle* pUGTextStyle, double value) { NativeStore.Set(pUGTextStyle, "FontWidth", value); }
        internal static void UGTextStyle_setForeColor(global::UGC.UGTextStyle* m_pUGTextStyle, uint p1) { NativeStore.Set(m_pUGTextStyle, "ForeColor", p1); }
        internal static void UGTextStyle_setItalic(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "Italic", p1); }
        internal static void UGTextStyle_setItalicAngle(global::UGC.UGTextStyle* m_pUGTextStyle, double value) { NativeStore.Set(m_pUGTextStyle, "ItalicAngle", value); }
        internal static void UGTextStyle_setOpaqueRate(global::UGC.UGTextStyle* pUGTextStyle, int value) { NativeStore.Set(pUGTextStyle, "OpaqueRate", value); }
        internal static void UGTextStyle_setOutline(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "Outline", p1); }
        internal static void UGTextStyle_setOutlineWidth(global::UGC.UGTextStyle* pUGTextStyle, int value) { NativeStore.Set(pUGTextStyle, "OutlineWidth", value); }
        internal static void UGTextStyle_setRotation(global::UGC.UGTextStyle* m_pUGTextStyle, double nRotation) { NativeStore.Set(m_pUGTextStyle, "Rotation", nRotation); }
        internal static void UGTextStyle_setShadow(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "Shadow", p1); }
        internal static void UGTextStyle_setShadowColor(global::UGC.UGTextStyle* pUGTextStyle, uint p1) { NativeStore.Set(pUGTextStyle, "ShadowColor", p1); }
        internal static void UGTextStyle_setShadowOffsetX(global::UGC.UGTextStyle* pUGTextStyle, double value) { NativeStore.Set(pUGTextStyle, "ShadowOffsetX", value); }
        internal static void UGTextStyle_setShadowOffsetY(global::UGC.UGTextStyle* pUGTextStyle, double value) { NativeStore.Set(pUGTextStyle, "ShadowOffsetY", value); }
        internal static void UGTextStyle_setSizeFixed(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "IsSizeFixed", p1); }
        internal static void UGTextStyle_setStrikeout(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "Strikeout", p1); }
        internal static void UGTextStyle_setStringAlign(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "AlignmentString", p1); }
        internal static void UGTextStyle_setUnderline(global::UGC.UGTextStyle* m_pUGTextStyle, byte p1) { NativeStore.Set(m_pUGTextStyle, "Underline", p1); }
        internal static void UGTextStyle_setWeight(global::UGC.UGTextStyle* m_pUGTextStyle, int value) { NativeStore.Set(m_pUGTextStyle, "Weight", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct RasterStaticstics
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct RelObjects
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct RelationshipClassInfo
    {
        private long storage;
        internal enum CardinalityType
        {
            rcOneToOne,
            rcOneToMany,
            rcManyToMany,
        }

        internal enum NotifyDirectory
        {
            ndNone,
            ndForward,
            ndBackward,
            ndBoth,
        }

    }

    internal enum SCPSAttributeExtType
    {
        S3MD,
        ATTRIBUTE,
    }

    internal unsafe partial struct SymbolLibrary
    {
        internal static int ChangeID(global::UGC.UGSymbolLib* ugcHandle, int oldID, int newID)
        {
            global::UGC.UGSymbol* symbol = FindSymbol(ugcHandle, oldID);
            if (symbol == null || FindSymbol(ugcHandle, newID) != null) return 0;
            System.Collections.Generic.List<int> ids = IDs(FindGroup(ugcHandle, oldID));
            ids[ids.IndexOf(oldID)] = newID;
            NativeStore.Set(symbol, "ID", newID);
            return 1;
        }
        internal static void Clear(global::UGC.UGSymbolLib* Handle)
        {
            foreach (IntPtr symbol in Symbols(Handle).ToArray()) Remove(Handle, NativeStore.Get<int>((void*)symbol, "ID"));
        }
        internal static void CopyFrom(global::UGC.UGSymbolLib* ugcHandle, global::UGC.UGSymbolLib* ugcHandle1)
        {
            NativeStore.CopyValues(ugcHandle1, ugcHandle);
            NativeStore.Set(ugcHandle, "RootGroup", CopyGroup((IntPtr)global::Module1.SymbolLib_GetRootGroup(ugcHandle1)));
            NativeStore.Set(ugcHandle, "Symbols", Symbols(ugcHandle1).ConvertAll(symbol => (IntPtr)SymbolObj.Clone((global::UGC.UGSymbol*)symbol)));
        }
        internal static global::UGC.UGSymbolGroup* FindGroup(global::UGC.UGSymbolLib* Handle, int id) => GroupOf(global::Module1.SymbolLib_GetRootGroup(Handle), id);
        internal static global::UGC.UGSymbol* FindSymbol(global::UGC.UGSymbolLib* pLib, int id) => (global::UGC.UGSymbol*)Symbols(pLib).Find(symbol => NativeStore.Get<int>((void*)symbol, "ID") == id);
        internal static int FromFile(global::UGC.UGSymbolLib* Handle, string p1) => default;
        internal static string GetLibPath() => default;
        internal static int GetSymbolMaxID(global::UGC.UGSymbolLib* ugcHandle)
        {
            int max = 0;
            foreach (IntPtr symbol in Symbols(ugcHandle)) max = Math.Max(max, NativeStore.Get<int>((void*)symbol, "ID"));
            return max;
        }
        internal static int Remove(global::UGC.UGSymbolLib* Handle, int id)
        {
            global::UGC.UGSymbol* symbol = FindSymbol(Handle, id);
            if (symbol == null) return 0;
            global::UGC.UGSymbolGroup* group = FindGroup(Handle, id);
            if (group != null) IDs(group).Remove(id);
            Symbols(Handle).Remove((IntPtr)symbol);
            NativeStore.Free(symbol);
            return 1;
        }
        internal static int ToFile(global::UGC.UGSymbolLib* Handle, string p1, int version) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SymbolMarker
    {
        private long storage;
        internal static int ComputeDisplaySize(global::UGC.UGMarkerSymbol* m_pUGSymbol, int symbolSize) => default;
        internal static int ComputeSymbolSize(global::UGC.UGMarkerSymbol* pUGSymbol, int displaySize) => default;
        internal static int FromGeoCompound(global::UGC.UGMarkerSymbol* MarkerHandle, global::UGC.UGGeometry* p1, double Left, double Bottom, double Right, double Top, byte p6) => default;
        internal static int FromGeometry(global::UGC.UGMarkerSymbol* MarkerHandle, global::UGC.UGGeometry* p1, double Left, double Bottom, double Right, double Top) => default;
        internal static int FromSVG(global::UGC.UGMarkerSymbol* MarkerHandle, string fileName) => default;
        internal static global::UGC.UGMarkerSymbol* FromTrueType(string fontName, int code) => default;
        internal static void GetBasePoint(global::UGC.UGMarkerSymbol* MarkerHandle, out double x, out double y) { x = NativeStore.Get<double>(MarkerHandle, "BasePointX"); y = NativeStore.Get<double>(MarkerHandle, "BasePointY"); }
        internal static void GetBounds(global::UGC.UGMarkerSymbol* MarkerHandle, out double left, out double bottom, out double right, out double top) { left = default; bottom = default; right = default; top = default; }
        internal static void GetOrigin(global::UGC.UGMarkerSymbol* MarkerHandle, out double x, out double y) { x = NativeStore.Get<double>(MarkerHandle, "OriginX"); y = NativeStore.Get<double>(MarkerHandle, "OriginY"); }
        internal static int GetSize(global::UGC.UGMarkerSymbol* m_pUGSymbol) => NativeStore.Get<int>(m_pUGSymbol, "Size");
        internal static void SetBasePoint(global::UGC.UGMarkerSymbol* MarkerHandle, double X, double Y) { NativeStore.Set(MarkerHandle, "BasePointX", X); NativeStore.Set(MarkerHandle, "BasePointY", Y); }
        internal static void SetOrigin(global::UGC.UGMarkerSymbol* MarkerHandle, double X, double Y) { NativeStore.Set(MarkerHandle, "OriginX", X); NativeStore.Set(MarkerHandle, "OriginY", Y); }
        internal static void SetSize(global::UGC.UGMarkerSymbol* m_pUGSymbol, int value) { NativeStore.Set(m_pUGSymbol, "Size", value); }
        internal static global::UGC.UGGeometry* ToGeometry(global::UGC.UGMarkerSymbol* MarkerHandle, double Left, double Bottom, double Right, double Top, byte p5) => default;
        internal static int ToSVG(global::UGC.UGMarkerSymbol* MarkerHandle, string fileName) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SymbolObj
    {
        private long storage;
        internal static global::UGC.UGSymbol* Clone(global::UGC.UGSymbol* pUGSymbol)
        {
            if (pUGSymbol == null) return null;
            var copy = (global::UGC.UGSymbol*)NativeStore.Alloc(sizeof(global::UGC.UGSymbol));
            NativeStore.CopyValues(pUGSymbol, copy);
            NativeStore.Set(copy, "Bases", new System.Collections.Generic.List<IntPtr>());
            for (int i = 0; i < SymbolLibrary.Bases(pUGSymbol).Count; i++) SymbolLibrary.InsertBase(copy, i, (void*)SymbolLibrary.Bases(pUGSymbol)[i]);
            return copy;
        }
        internal static int Draw(global::UGC.UGGraphics* pUGGraphics, global::UGC.UGSymbol* m_pUGSymbol, global::UGC.UGSymbolLib* p2, global::NativeLayouts.OgdcPoint2D* pPoints, int Count, global::UGC.UGStyle* p5) => default;
        internal static string GetName(global::UGC.UGSymbol* m_pUGSymbol) => NativeStore.Get<string>(m_pUGSymbol, "Name");
        internal static int GetSymbolType(global::UGC.UGSymbol* pUGSymbol) => NativeStore.Get<int>(pUGSymbol, "SymbolType");
        internal static global::UGC.UGImageData* GetThumbnail(global::UGC.UGSymbol* m_pUGSymbol) => NativeStore.Child<global::UGC.UGImageData>(m_pUGSymbol, "Thumbnail");
        internal static int LoadFromBytes(global::UGC.UGSymbol* m_pUGSymbol, byte[] data) => default;
        internal static byte[] SaveToBytes(global::UGC.UGSymbol* m_pUGSymbol) => default;
        internal static void SetID(global::UGC.UGSymbol* m_pUGSymbol, int newID) { NativeStore.Set(m_pUGSymbol, "ID", newID); }
        internal static void SetName(global::UGC.UGSymbol* m_pUGSymbol, string value) { NativeStore.Set(m_pUGSymbol, "Name", value); }
        internal static void SetThumbnail(global::UGC.UGSymbol* m_pUGSymbol, global::UGC.UGImageData* p1) { NativeStore.Set(m_pUGSymbol, "Thumbnail", (IntPtr)p1); }
    }

    internal enum UGAnchorOffsetMode
    {
        FixedScale,
        FixedPixel,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGAnimation
    {
        private long storage;
    }

    internal unsafe partial struct UGAtomicSymbol
    {
        internal enum UGAtomicSymbolType
        {
            FILL3DBASETYPE,
        }

    }

    internal enum UGBillBoardMode
    {
        None,
        FixedZ,
        FixedXYZ,
        FixedRotateAngle,
    }

    internal enum UGBillboardType
    {
        Point,
        OrientedCommon,
        OrientedSelf,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGCObject
    {
        private long storage;
        internal static void UGCDelete(global::UGC.UGModelNode* pNewModeNode) { }
        internal static global::UGC.UGModelNode* UGCNew(global::UGC.UGConstants UGC_TYPE_MODELNODE) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGCUDARaster
    {
        private long storage;
        internal enum CUDACapability
        {
            CudaCapable,
            CudaNoDevice,
            CudaComputeCapabilityInsufficient,
            CudaDriverInsufficient,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGCodeInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGColorFaderInfluence
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGColorValue3D
    {
        private long storage;
    }

    internal enum UGConstants
    {
        UGC_TYPE_MODELNODE,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDDRDynSeg
    {
        private long storage;
        internal enum DynSegDatasetRole
        {
            DSDRNone,
            DSDRRouteDataset,
            DSDREventTable,
            DSDREventResult,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDataCodec
    {
        private long storage;
        internal enum CodecType
        {
            NONE,
            BYTE,
            INT16,
            INT24,
            INT32,
            LONG,
            FLOAT,
            DOUBLE,
            DCT,
            SGL,
            YCBCR,
            LZW,
            PNG,
            COMPOUND,
            DDS,
            PVRTC2,
            PVRTC4,
            ETC1,
            WEBP,
            CRN_DXT5,
            UDCT_BIN = NONE,
            UDCT_PNG = PNG,
            UDCT_DXT = DDS,
            UDCT_PVR = PVRTC4,
            UDCT_ETC = ETC1,
            UDCT_JPG = DCT,
            UDCT_WEBP = WEBP,
            UDCT_CRN_DXT5 = CRN_DXT5,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDataHistory
    {
        private long storage;
        internal enum OptType
        {
            UGOP_NEW,
            UGOP_MODIFY,
            UGOP_DELETE,
            UGOP_CUSTOM,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDataSource
    {
        private long storage;
        internal static int ExecuteSQL(global::UGC.UGDataSource* pDatasource, string sql) => default;
        internal static global::UGC.UGDsConnection* GetConnection(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Child<global::UGC.UGDsConnection>(pUGDatasource, "Connection");
        internal static global::UGC.UGDomainManagerBase* GetDomainManager(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Child<global::UGC.UGDomainManagerBase>(pUGDatasource, "DomainManager");
        internal static global::UGC.UGEngineType GetEngineType(global::UGC.UGDataSource* Handle) => NativeStore.Get<global::UGC.UGEngineType>(Handle, "EngineType");
        internal static global::UGC.UGPrjCoordSys* GetPrjCoordSys(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Child<global::UGC.UGPrjCoordSys>(pUGDatasource, "PrjCoordSys");
        internal static void* GetRelationManager(global::UGC.UGDataSource* m_pUGDatasource) => (void*)NativeStore.Get<IntPtr>(m_pUGDatasource, "RelationManager");
        internal static global::UGC.UGDatasetGroup* GetRootGroup(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Child<global::UGC.UGDatasetGroup>(pUGDatasource, "RootGroup");
        internal static global::UGC.UGVersionManager* GetVersionManager(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Child<global::UGC.UGVersionManager>(pUGDatasource, "VersionManager");
        internal static int IsConnected(global::UGC.UGDataSource* Handle) => NativeStore.Get<int>(Handle, "Connected");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDataset
    {
        private long storage;
        internal static global::UGC.UGDataCodec.CodecType GetCodecType(global::UGC.UGDataset* Handle) => NativeStore.Get<global::UGC.UGDataCodec.CodecType>(Handle, "CodecType");
        internal static int GetDatasetType(global::UGC.UGDataset* Handle) => NativeStore.Get<int>(Handle, "DatasetType");
        internal static string GetName(global::UGC.UGDataset* Handle) => NativeStore.Get<string>(Handle, "Name");
        internal static string GetTableName(global::UGC.UGDataset* Handle) => NativeStore.Get<string>(Handle, "TableName");
        internal static int IsOpen(global::UGC.UGDataset* Handle) => NativeStore.Get<int>(Handle, "Open");
        internal enum GeoStorageType
        {
            GeoStorageTypeSuperMap,
            GeoStorageTypeGeoJSON,
            GeoStorageTypeWKB,
            GeoStorageTypeWKT,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetGroup
    {
        private long storage;
        internal static int GetChildCount(global::UGC.UGDatasetGroup* pDatasetGroups) => NativeStore.Get<int>(pDatasetGroups, "ChildCount");
        internal static global::UGC.UGDatasetGroup* GetChildGroups(global::UGC.UGDatasetGroup* pDatasetGroups, int i) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetMosaic
    {
        private long storage;
        internal static string AddFiles(global::UGC.UGDatasetMosaic* pDataset, string[] directoryPaths, string p2) => default;
        internal static int BuildPyramid(global::UGC.UGDatasetMosaic* Handle, int type, int compressType, byte p3) => default;
        internal static int GetBandCount(global::UGC.UGDatasetMosaic* Handle) => NativeStore.Get<int>(Handle, "BandCount");
        internal static int Rebuild(global::UGC.UGDatasetMosaic* pDataset, bool isRebuildFootprint, bool isRebuildBoundary, global::UGC.UGGeometry* pRegion, bool isRebuildClip, string p5, bool isAutoContour, bool isExactClip, bool isOverwrite, int tolerance, int clipPixelLength) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetRaster
    {
        private long storage;
        internal static int AddBand(global::UGC.UGDatasetRaster* pDataset, global::UGC.UGDatasetRaster* Handle) => default;
        internal static int DeleteBand(global::UGC.UGDatasetRaster* pDataset, int index) => default;
        internal static int GetBandCount(global::UGC.UGDatasetRaster* Handle) => NativeStore.Get<int>(Handle, "BandCount");
        internal static string GetBandName(global::UGC.UGDatasetRaster* Handle, int index) => NativeStore.Get(Handle, "BandName" + index, string.Empty);
        internal global::UGC.UGDatasetRasterInfo.IBSizeOption GetBlockSizeOption() { fixed (global::UGC.UGDatasetRaster* self = &this) return NativeStore.Get<global::UGC.UGDatasetRasterInfo.IBSizeOption>(self, "BlockSizeOption"); }
        internal static global::UGC.OgdcColorTable* GetColorTable(global::UGC.UGDatasetRaster* pUGDtRaster) => NativeStore.Child<global::UGC.OgdcColorTable>(pUGDtRaster, "ColorTable");
        internal int GetHeight() { fixed (global::UGC.UGDatasetRaster* self = &this) return NativeStore.Get<int>(self, "Height"); }
        internal static global::UGC.OgdcColorTable* GetPalette(global::UGC.UGDatasetRaster* pDataset, int bandIndex) => default;
        internal int GetWidth() { fixed (global::UGC.UGDatasetRaster* self = &this) return NativeStore.Get<int>(self, "Width"); }
        internal static int HasPyramid(global::UGC.UGDatasetRaster* Handle) => NativeStore.Get<int>(Handle, "HasPyramid");
        internal enum ResamplingMethod
        {
            AVERAGE,
            NEAR,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetRasterCollection
    {
        private long storage;
        internal static int Add(global::UGC.UGDatasetRasterCollection* pCollection, string p1, string aliasName) => default;
        internal static int Append(global::UGC.UGDatasetRasterCollection* pCollection, global::UGC.UGDatasetRasterCollection* CollectionHandle) => default;
        internal static int ChangeOrder(global::UGC.UGDatasetRasterCollection* pCollection, string aliasName, int targetIndex) => default;
        internal static string[] GetAliasNames(global::UGC.UGDatasetRasterCollection* CollectionHandle) => NativeStore.Get<string[]>(CollectionHandle, "AliasNames");
        internal static global::UGC.OgdcColorTable* GetColorTable(global::UGC.UGDatasetRasterCollection* pUGDtRaster) => NativeStore.Child<global::UGC.OgdcColorTable>(pUGDtRaster, "ColorTable");
        internal static int Remove(global::UGC.UGDatasetRasterCollection* pCollection, string aliasName) => default;
        internal static int RemoveAll(global::UGC.UGDatasetRasterCollection* pCollection) => default;
        internal static int Rename(global::UGC.UGDatasetRasterCollection* pCollection, string oldAliasName, string newAliasName) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetRasterInfo
    {
        private long storage;
        internal static void Delete(global::UGC.UGDatasetRasterInfo* pVolumeInfo) { NativeStore.Free(pVolumeInfo); }
        internal static void Dispose(global::UGC.UGDatasetRasterInfo* pVolumeInfo) { NativeStore.Free(pVolumeInfo); }
        internal static void Finalize(global::UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo) { }
        internal static int GetBandCount(global::UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo) => NativeStore.Get<int>(m_pUGDtRasterInfo, "BandCount");
        internal static global::UGC.UGDatasetRasterInfo.IBSizeOption GetBlockSizeOption(global::UGC.UGDatasetRasterInfo* CheckedHandle) => NativeStore.Get<global::UGC.UGDatasetRasterInfo.IBSizeOption>(CheckedHandle, "BlockSizeOption");
        internal static void GetBounds(global::UGC.UGDatasetRasterInfo* CheckedHandle, out double left, out double bottom, out double right, out double top) { left = default; bottom = default; right = default; top = default; }
        internal static global::UGC.UGDataCodec.CodecType GetCodecType(global::UGC.UGDatasetRasterInfo* CheckedHandle) => NativeStore.Get<global::UGC.UGDataCodec.CodecType>(CheckedHandle, "CodecType");
        internal static int GetHeight(global::UGC.UGDatasetRasterInfo* CheckedHandle) => NativeStore.Get<int>(CheckedHandle, "Height");
        internal static double GetMaxValue(global::UGC.UGDatasetRasterInfo* CheckedHandle, int p1) => default;
        internal static double GetMinValue(global::UGC.UGDatasetRasterInfo* CheckedHandle, int p1) => default;
        internal static global::NativeLayouts.PixelFormat GetPixelFormat(global::UGC.UGDatasetRasterInfo* pUGRasterInfo, int p1) => NativeStore.Get<global::NativeLayouts.PixelFormat>(pUGRasterInfo, "PixelFormat" + p1);
        internal static int GetWidth(global::UGC.UGDatasetRasterInfo* CheckedHandle) => NativeStore.Get<int>(CheckedHandle, "Width");
        internal static void SetPixelFormat(global::UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo, global::NativeLayouts.PixelFormat pixelFormat, int i) { NativeStore.Set(m_pUGDtRasterInfo, "PixelFormat" + i, pixelFormat); }
        internal static void delete(global::UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo) { NativeStore.Free(m_pUGDtRasterInfo); }
        internal enum IBSizeOption
        {
            IB_64,
            IB_128,
            IB_256,
            IB_512,
            IB_1024,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetRelClass
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetTopo
    {
        private long storage;
        internal static global::UGC.UGDatasetVector* GetErrorLineDataset(global::UGC.UGDatasetTopo* Handle) => NativeStore.Child<global::UGC.UGDatasetVector>(Handle, "ErrorLineDataset");
        internal static global::UGC.UGDatasetVector* GetErrorPointDataset(global::UGC.UGDatasetTopo* Handle) => NativeStore.Child<global::UGC.UGDatasetVector>(Handle, "ErrorPointDataset");
        internal static global::UGC.UGDatasetVector* GetErrorRegionDataset(global::UGC.UGDatasetTopo* Handle) => NativeStore.Child<global::UGC.UGDatasetVector>(Handle, "ErrorRegionDataset");
        internal static int GetRelationItemCount(global::UGC.UGDatasetTopo* ugcHandle) => NativeStore.Get<int>(ugcHandle, "RelationItemCount");
        internal enum TopoRuleMode
        {
            TRM_REGIONNOOVERLAP = 1,
            TRM_REGIONNOGAPS,
            TRM_REGIONNOOVERLAPWITH,
            TRM_REGIONCOVEREDBYREGIONCLASS,
            TRM_REGIONCOVEREDBYREGION,
            TRM_REGIONBOUNDARYCOVEREDBYLINE = 7,
            TRM_REGIONBOUNDARYCOVEREDBYREGIONBOUNDARY,
            TRM_REGIONCONTAINPOINT,
            TRM_LINENOINTERSECTION,
            TRM_LINENOOVERLAP,
            TRM_LINENODANGLES,
            TRM_LINENOPSEUDONODES,
            TRM_LINENOOVERLAPWITH,
            TRM_LINENOINTERSECTORINTERIORTOUCH,
            TRM_LINENOSELFOVERLAP,
            TRM_LINENOSELFINTERSECT,
            TRM_LINEBECOVEREDBYLINECLASS,
            TRM_LINECOVEREDBYREGIONBOUNDARY,
            TRM_LINEENDPOINTCOVEREDBYPOINT,
            TRM_POINTCOVEREDBYLINE,
            TRM_POINTCOVEREDBYREGIONBOUNDARY,
            TRM_POINTCONTAINEDBYREGION,
            TRM_POINTBECOVEREDBYLINEENDPOINT,
            TRM_NOMULTIPART,
            TRM_POINTNOIDENTICAL,
            TRM_POINTNOCONTAINEDBYREGION,
            TRM_LINENOINTERSECTWITHREGION,
            TRM_REGIONNOOVERLAPONBOUNDARY,
            TRM_REGIONNOSELFINTERSECTION,
            TRM_LINENOINTERSECT,
            TRM_VERTEXDISTANCEGREATERTHANTOLERANCE,
            TRM_LINEEXISTINTERSECTVERTEX,
            TRM_VERTEXMATCHWITHEACHOTHER,
            TRM_NOREDUNDANTVERTEX,
            TRM_LINENOSHARPANGLE,
            TRM_LINENOSMALLDANGLES,
            TRM_LINENOEXTENDEDDANGLES,
            TRM_REGIONNOACUTEANGLES,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetVector
    {
        private long storage;
        internal static int BuildSpatialIndex(global::UGC.UGDatasetVector* VectorHandle, global::UGC.UGSpatialIndexInfo* pSpatialIndexInfo) => default;
        internal static global::NativeLayouts.OgdcFieldInfos* GetFieldInfos(global::UGC.UGDatasetVector* pDataset) => NativeStore.Child<global::NativeLayouts.OgdcFieldInfos>(pDataset, "FieldInfos");
        internal static global::UGC.UGDataset* GetParentDataset(global::UGC.UGDatasetVector* pDataset) => NativeStore.Child<global::UGC.UGDataset>(pDataset, "ParentDataset");
        internal static int IsSpatialIndexDirty(global::UGC.UGDatasetVector* VectorHandle) => NativeStore.Get<int>(VectorHandle, "SpatialIndexDirty");
        internal static int IsSpatialIndexTypeSupported(global::UGC.UGDatasetVector* VectorHandle, global::UGC.IndexType p1) => default;
        internal static int SetFieldInfo(global::UGC.UGDatasetVector* VectorHandle, string name, global::NativeLayouts.OgdcFieldInfo* ugcHandle) => default;
        internal static void SetToleranceToDefault(global::UGC.UGDatasetVector* VectorHandle) { }
        internal static double Statistic(global::UGC.UGDatasetVector* pDataset, string fieldName, global::UGC.UGStatisticMode p2) => default;
        internal static int UpdateField(global::UGC.UGDatasetVector* pDataset, string fieldName, object value, string p3) => default;
        internal static int UpdateFieldEx(global::UGC.UGDatasetVector* pDataset, string fieldName, string p2, string p3) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDatasetVectorInfo
    {
        private long storage;
        internal static void Delete(global::UGC.UGDatasetVectorInfo* pDatasetVectorInfo) { NativeStore.Free(pDatasetVectorInfo); }
        internal static void Dispose(global::UGC.UGDatasetVectorInfo* pDatasetVectorInfo) { NativeStore.Free(pDatasetVectorInfo); }
        internal static string GetBlobTablespaceName(global::UGC.UGDatasetVectorInfo* Handle) => NativeStore.Get<string>(Handle, "BlobTablespaceName");
        internal static global::UGC.UGDataCodec.CodecType GetCodecType(global::UGC.UGDatasetVectorInfo* Handle) => NativeStore.Get<global::UGC.UGDataCodec.CodecType>(Handle, "CodecType");
        internal static int GetDatasetType(global::UGC.UGDatasetVectorInfo* Handle) => NativeStore.Get<int>(Handle, "DatasetType");
        internal static global::UGC.UGDataset.GeoStorageType GetGeoStoreType(global::UGC.UGDatasetVectorInfo* pDatasetVectorInfo) => NativeStore.Get<global::UGC.UGDataset.GeoStorageType>(pDatasetVectorInfo, "GeoStoreType");
        internal static string GetName(global::UGC.UGDatasetVectorInfo* Handle) => NativeStore.Get<string>(Handle, "Name");
        internal static int IsFileCache(global::UGC.UGDatasetVectorInfo* Handle) => NativeStore.Get<int>(Handle, "FileCache");
        internal static global::UGC.UGDatasetVectorInfo* New() => (global::UGC.UGDatasetVectorInfo*)NativeStore.Alloc(sizeof(global::UGC.UGDatasetVectorInfo));
        internal static void SetBlobTablespaceName(global::UGC.UGDatasetVectorInfo* Handle, string value) { NativeStore.Set(Handle, "BlobTablespaceName", value); }
        internal static void SetCodecType(global::UGC.UGDatasetVectorInfo* Handle, global::UGC.UGDataCodec.CodecType p1) { NativeStore.Set(Handle, "CodecType", p1); }
        internal static void SetDatasetType(global::UGC.UGDatasetVectorInfo* m_pUGDatasetVectorInfo, int type) { NativeStore.Set(m_pUGDatasetVectorInfo, "DatasetType", type); }
        internal static void SetFileCache(global::UGC.UGDatasetVectorInfo* Handle, byte p1) { NativeStore.Set(Handle, "FileCache", p1); }
        internal static void SetName(global::UGC.UGDatasetVectorInfo* m_pUGDatasetVectorInfo, string name) { NativeStore.Set(m_pUGDatasetVectorInfo, "Name", name); }
        internal static void SetStoreType(global::UGC.UGDatasetVectorInfo* pDatasetVectorInfo, global::UGC.UGDataset.GeoStorageType p1) { NativeStore.Set(pDatasetVectorInfo, "GeoStoreType", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDeflectorPlaneInfluence
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDeleteAction
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDirectionRandomiserInfluence
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDomainBase
    {
        private long storage;
        internal static int CheckValue(global::UGC.UGDomainBase* pDomain, object value) => default;
        internal static global::UGC.UGCodeInfo* GetCodeInfoAt(global::UGC.UGDomainBase* pDomain, int i) => default;
        internal static int GetCount(global::UGC.UGDomainBase* pDomain) => NativeStore.Get<int>(pDomain, "Count");
        internal static global::UGC.UGDomainBase.DomainType GetDomainType(global::UGC.UGDomainBase* ugcHandle) => NativeStore.Get<global::UGC.UGDomainBase.DomainType>(ugcHandle, "DomainType");
        internal static global::System.IntPtr GetRangeInfoAt(global::UGC.UGDomainBase* pDomain, int i) => default;
        internal enum DomainType
        {
            RANGE,
            CODE,
            RANGENOT,
            CODENOT,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDomainManagerBase
    {
        private long storage;
        internal static global::UGC.UGDomainBase* GetDomain(global::UGC.UGDomainManagerBase* m_pUGDomainManager, global::UGC.UGDataset* ugcHandle, string fieldName) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDsConnection
    {
        private long storage;
        internal static void Delete(global::UGC.UGDsConnection* m_pUGDsConnection) { NativeStore.Free(m_pUGDsConnection); }
        internal static string GetAlias(global::UGC.UGDsConnection* Handle) => NativeStore.Get<string>(Handle, "Alias");
        internal static string GetDatabase(global::UGC.UGDsConnection* Handle) => NativeStore.Get<string>(Handle, "Database");
        internal static string GetDriver(global::UGC.UGDsConnection* Handle) => NativeStore.Get<string>(Handle, "Driver");
        internal static global::UGC.UGEngineType GetEngineType(global::UGC.UGDsConnection* Handle) => NativeStore.Get<global::UGC.UGEngineType>(Handle, "EngineType");
        internal static string GetPassword(global::UGC.UGDsConnection* Handle) => NativeStore.Get<string>(Handle, "Password");
        internal static string GetServer(global::UGC.UGDsConnection* Handle) => NativeStore.Get<string>(Handle, "Server");
        internal static string GetUser(global::UGC.UGDsConnection* Handle) => NativeStore.Get<string>(Handle, "User");
        internal static int IsReadOnly(global::UGC.UGDsConnection* Handle) => NativeStore.Get<int>(Handle, "ReadOnly");
        internal static global::UGC.UGDsConnection* New() => (global::UGC.UGDsConnection*)NativeStore.Alloc(sizeof(global::UGC.UGDsConnection));
        internal static void SetAlias(global::UGC.UGDsConnection* Handle, string p1) { NativeStore.Set(Handle, "Alias", p1); }
        internal static void SetDatabase(global::UGC.UGDsConnection* Handle, string p1) { NativeStore.Set(Handle, "Database", p1); }
        internal static void SetDriver(global::UGC.UGDsConnection* Handle, string p1) { NativeStore.Set(Handle, "Driver", p1); }
        internal static void SetEngineType(global::UGC.UGDsConnection* Handle, global::UGC.UGEngineType p1) { NativeStore.Set(Handle, "EngineType", p1); }
        internal static void SetPassword(global::UGC.UGDsConnection* Handle, string p1) { NativeStore.Set(Handle, "Password", p1); }
        internal static void SetReadOnly(global::UGC.UGDsConnection* Handle, byte p1) { NativeStore.Set(Handle, "ReadOnly", p1); }
        internal static void SetServer(global::UGC.UGDsConnection* Handle, string p1) { NativeStore.Set(Handle, "Server", p1); }
        internal static void SetUser(global::UGC.UGDsConnection* Handle, string p1) { NativeStore.Set(Handle, "User", p1); }
        internal static string ToXML(global::UGC.UGDsConnection* Handle) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGDynSegInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGEmitter
    {
        private long storage;
        internal static int GetEmissionRate(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<int>(m_pUGEmitter, "EmissionRate");
        internal static double GetMaxEmitterLifeTime(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MaxEmitterLifeTime");
        internal static double GetMaxEmitterRepeatTime(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MaxEmitterRepeatTime");
        internal static double GetMaxParticleLifeTime(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MaxParticleLifeTime");
        internal static double GetMaxParticleSpeed(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MaxParticleSpeed");
        internal static double GetMinEmitterLifeTime(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MinEmitterLifeTime");
        internal static double GetMinEmitterRepeatTime(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MinEmitterRepeatTime");
        internal static double GetMinParticleLifeTime(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MinParticleLifeTime");
        internal static double GetMinParticleSpeed(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "MinParticleSpeed");
        internal static double GetOffsetAngle(global::UGC.UGEmitter* m_pUGEmitter) => NativeStore.Get<double>(m_pUGEmitter, "OffsetAngle");
        internal static void SetEmitterLFTime(global::UGC.UGEmitter* m_pUGEmitter, double value, double maxValue) { NativeStore.Set(m_pUGEmitter, "MinEmitterLifeTime", value); NativeStore.Set(m_pUGEmitter, "MaxEmitterLifeTime", maxValue); }
        internal static void SetEmitterRPTimeRange(global::UGC.UGEmitter* m_pUGEmitter, double value, double maxValue) { NativeStore.Set(m_pUGEmitter, "MinEmitterRepeatTime", value); NativeStore.Set(m_pUGEmitter, "MaxEmitterRepeatTime", maxValue); }
        internal static void SetMaxParticleLifeTime(global::UGC.UGEmitter* m_pUGEmitter, double value) { NativeStore.Set(m_pUGEmitter, "MaxParticleLifeTime", value); }
        internal static void SetMinParticleLifeTime(global::UGC.UGEmitter* m_pUGEmitter, double value) { NativeStore.Set(m_pUGEmitter, "MinParticleLifeTime", value); }
        internal static void SetOffsetAngle(global::UGC.UGEmitter* m_pUGEmitter, float value) { NativeStore.Set(m_pUGEmitter, "OffsetAngle", value); }
        internal static void SetParticleSpeed(global::UGC.UGEmitter* m_pUGEmitter, double value, double maxSpeed) { NativeStore.Set(m_pUGEmitter, "MinParticleSpeed", value); NativeStore.Set(m_pUGEmitter, "MaxParticleSpeed", maxSpeed); }
        internal enum EmitterType
        {
            ET_SPHERE_TYPE,
            ET_LINE_TYPE,
            ET_CIRCLE_TYPE,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGEnvironment
    {
        private long storage;
        internal static int IsSceneAntialias() => NativeStore.Get<int>(NativeStore.Engine, "SceneAntialias");
        internal static void SetSceneAntialias(byte p0) { NativeStore.Set(NativeStore.Engine, "SceneAntialias", (int)p0); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGFeature
    {
        private long storage;
        internal static int GetID(global::UGC.UGFeature* m_pFeature) => NativeStore.Get<int>(m_pFeature, "ID");
    }

    internal enum UGFill3DMode
    {
        Fill,
        Line,
        LineAndFill,
    }

    internal unsafe partial struct UGFillSymbol
    {
        internal static int BringForward(global::UGC.UGFillSymbol* m_pUGSymbol, int index) => default;
        internal static int BringToFront(global::UGC.UGFillSymbol* m_pUGSymbol, int index) => default;
        internal static int GetCount(global::UGC.UGFillSymbol* pFillSymbol) => SymbolLibrary.Bases(pFillSymbol).Count;
        internal static int GetFillSymbolCount(global::UGC.UGFillSymbol* m_pUGSymbol) => SymbolLibrary.Bases(m_pUGSymbol).Count;
        internal static int InsertBase(global::UGC.UGFillSymbol* m_pUGSymbol, int index, global::UGC.UGFillSymbolBase* ugcHandle) => SymbolLibrary.InsertBase(m_pUGSymbol, index, ugcHandle);
        internal static byte IsSolid(global::UGC.UGFillSymbol* pUGSymbol) => NativeStore.Get<byte>(pUGSymbol, "Solid");
        internal static global::UGC.UGFillSymbol* New() => SymbolLibrary.New<global::UGC.UGFillSymbol>(SuperMap.Data.SymbolType.Fill);
        internal static global::UGC.UGSymbol* New3D() => SymbolLibrary.New<global::UGC.UGSymbol>(SuperMap.Data.SymbolType.Fill3D);
        internal static byte Remove(global::UGC.UGFillSymbol* m_pUGSymbol, int index) => SymbolLibrary.RemoveBase(m_pUGSymbol, index);
        internal static int SendBackward(global::UGC.UGFillSymbol* m_pUGSymbol, int index) => default;
        internal static int SendToBack(global::UGC.UGFillSymbol* m_pUGSymbol, int index) => default;
    }

    internal unsafe partial struct UGFillSymbolBase
    {
        internal static global::UGC.UGFillSymbolBase* Clone(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) { if (pUGFillSymbolBase == null) return null; var copy = (global::UGC.UGFillSymbolBase*)NativeStore.Alloc(sizeof(global::UGC.UGFillSymbolBase)); NativeStore.CopyValues(pUGFillSymbolBase, copy); return copy; }
        internal static void CopyTo(global::UGC.UGFillSymbolBase* m_pUGFillSymbolBase, global::UGC.UGFillSymbolBase* m_pUGFillSymbolBase1) { NativeStore.CopyValues(m_pUGFillSymbolBase1, m_pUGFillSymbolBase); }
        internal static uint GetBackColor(global::UGC.UGFillSymbolBase* p0) => NativeStore.Get<uint>(p0, "BackColor");
        internal static int GetBaseType(global::UGC.UGFillSymbolBase* m_pUGFillSymbolBase) => NativeStore.Get<int>(m_pUGFillSymbolBase, "BaseType");
        internal static global::UGC.UGFillSymbolBase* New() => (global::UGC.UGFillSymbolBase*)NativeStore.Alloc(sizeof(global::UGC.UGFillSymbolBase));
        internal static void SetBackColor(global::UGC.UGFillSymbolBase* p0, uint p1) { NativeStore.Set(p0, "BackColor", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGFillSymbolLib
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoAction
    {
        private long storage;
        internal static int GetActionTypeByMAP(global::UGC.UGGeoAction* pGeoAction) => NativeStore.Get<int>(pGeoAction, "ActionTypeByMAP");
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal unsafe partial struct UGDeleteActionTool
        {
            private long storage;
            internal static global::UGC.UGDeleteAction* CreateObject(global::UGC.UGDeleteAction* pGeoAction) => pGeoAction;
        }

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal unsafe partial struct UGGeoActionTool
        {
            private long storage;
            internal static global::UGC.UGGeoAction* CreateObject(global::UGC.UGGeoAction* pGeoAction) => pGeoAction;
            internal static void DeleteObject(global::UGC.UGGeoAction* pAction) { NativeStore.Free(pAction); }
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoArc
    {
        private long storage;
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoArc* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal static double GetRadius(global::UGC.UGGeoArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Radius");
        internal static double GetStartAngle(global::UGC.UGGeoArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "StartAngle");
        internal static double GetSweepAngle(global::UGC.UGGeoArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "SweepAngle");
        internal static void SetCenter(global::UGC.UGGeoArc* pArc, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(pArc, "Center", p1); }
        internal static void SetRadius(global::UGC.UGGeoArc* pArc, double radius) { NativeStore.Set(pArc, "Radius", radius); }
        internal static void SetStartAngle(global::UGC.UGGeoArc* pArc, double startAngle) { NativeStore.Set(pArc, "StartAngle", startAngle); }
        internal static void SetSweepAngle(global::UGC.UGGeoArc* pArc, double sweepAngle) { NativeStore.Set(pArc, "SweepAngle", sweepAngle); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoArtText
    {
        private long storage;
        internal enum FillType
        {
            Style,
            Image,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoBSpline
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoBendingCylindrical
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoBillboard
    {
        private long storage;
        internal enum Quality
        {
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoBox
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoChord
    {
        private long storage;
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoChord* ChordHandle) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(ChordHandle, "Center");
        internal static void SetCenter(global::UGC.UGGeoChord* pChord, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(pChord, "Center", p1); }
        internal static void SetRotation(global::UGC.UGGeoChord* pChord, double rotation) { NativeStore.Set(pChord, "Rotation", rotation); }
        internal static void SetSemimajorAxis(global::UGC.UGGeoChord* pChord, double semimajorAxis) { NativeStore.Set(pChord, "SemimajorAxis", semimajorAxis); }
        internal static void SetSemiminorAxis(global::UGC.UGGeoChord* pChord, double semiminorAxis) { NativeStore.Set(pChord, "SemiminorAxis", semiminorAxis); }
        internal static void SetStartAngle(global::UGC.UGGeoChord* pChord, double startAngle) { NativeStore.Set(pChord, "StartAngle", startAngle); }
        internal static void SetSweepAngle(global::UGC.UGGeoChord* pChord, double sweepAngle) { NativeStore.Set(pChord, "SweepAngle", sweepAngle); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoCircle
    {
        private long storage;
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoCircle* CircleHandle) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(CircleHandle, "Center");
        internal static double GetRadius(global::UGC.UGGeoCircle* CircleHandle) => NativeStore.Get<double>(CircleHandle, "Radius");
        internal static void SetCenter(global::UGC.UGGeoCircle* CircleHandle, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(CircleHandle, "Center", p1); }
        internal static void SetRadius(global::UGC.UGGeoCircle* CircleHandle, double value) { NativeStore.Set(CircleHandle, "Radius", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoCompound
    {
        private long storage;
    }

    internal unsafe partial struct UGGeoCompoundClient
    {
        internal static void Adjust(global::UGC.UGGeoCompound* m_pGeometry, byte p1) { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoCone
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoConeClient
    {
        private long storage;
        internal static double GetBottomRadius(global::UGC.UGGeoCone* tempPointer) => NativeStore.Get<double>(tempPointer, "BottomRadius");
        internal static void SetBottomRadius(global::UGC.UGGeoCone* tempPointer, double value) { NativeStore.Set(tempPointer, "BottomRadius", value); }
        internal static double GetHeight(global::UGC.UGGeoCone* tempPointer) => NativeStore.Get<double>(tempPointer, "Height");
        internal static void SetHeight(global::UGC.UGGeoCone* tempPointer, double value) { NativeStore.Set(tempPointer, "Height", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoCoordSys
    {
        private long storage;
        internal static global::UGC.tagGeoCoordSysType ugcGetType(int p0) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoCoordSysClient
    {
        private long storage;
        internal static void SetCoordSysType(global::UGC.UGGeoCoordSys* m_pUGGeoCoordSys, global::UGC.tagGeoCoordSysType value) { NativeStore.Set(m_pUGGeoCoordSys, "Type", value); }
        internal static global::UGC.tagGeoCoordSysType GetCoordSysType(global::UGC.UGGeoCoordSys* m_pUGGeoCoordSys) => NativeStore.Get<global::UGC.tagGeoCoordSysType>(m_pUGGeoCoordSys, "Type");
        internal static global::UGC.UGHorizonDatum* GetHorizonDatum(global::UGC.UGGeoCoordSys* m_pUGGeoCoordSys) => NativeStore.Child<global::UGC.UGHorizonDatum>(m_pUGGeoCoordSys, "Datum");
        internal static global::UGC.UGPrimeMeridian* GetPrimeMeridian(global::UGC.UGGeoCoordSys* m_pUGGeoCoordSys) => NativeStore.Child<global::UGC.UGPrimeMeridian>(m_pUGGeoCoordSys, "PrimeMeridian");
        internal static global::UGC.tagPJSpatialRefType GetGeoSpatialRefType(global::UGC.UGGeoCoordSys* m_pUGGeoCoordSys) => NativeStore.Get<global::UGC.tagPJSpatialRefType>(m_pUGGeoCoordSys, "GeoSpatialRefType");
    }

    internal unsafe partial struct UGGeoCurve
    {
        internal static void Remove(global::UGC.UGGeoCurve* m_pUGGeoCurve, int index) { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoCylinder
    {
        private long storage;
        internal static double GetBottomRadius(global::UGC.UGGeoCylinder* pGeometry) => NativeStore.Get<double>(pGeometry, "BottomRadius");
        internal static double GetHeight(global::UGC.UGGeoCylinder* pGeometry) => NativeStore.Get<double>(pGeometry, "Height");
        internal static double GetTopRadius(global::UGC.UGGeoCylinder* pGeometry) => NativeStore.Get<double>(pGeometry, "TopRadius");
        internal static void SetBottomRadius(global::UGC.UGGeoCylinder* pGeometry, double value) { NativeStore.Set(pGeometry, "BottomRadius", value); }
        internal static void SetHeight(global::UGC.UGGeoCylinder* pGeometry, double value) { NativeStore.Set(pGeometry, "Height", value); }
        internal static void SetTopRadius(global::UGC.UGGeoCylinder* pGeometry, double value) { NativeStore.Set(pGeometry, "TopRadius", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoDirection
    {
        private long storage;
        internal int GetDirectionType() { fixed (global::UGC.UGGeoDirection* self = &this) return NativeStore.Get<int>(self, "DirectionType"); }
        internal string GetImageFile() { fixed (global::UGC.UGGeoDirection* self = &this) return NativeStore.Get<string>(self, "ImageFile"); }
        internal double GetMagnetAngel() { fixed (global::UGC.UGGeoDirection* self = &this) return NativeStore.Get<double>(self, "MagnetAngel"); }
        internal double GetMeridianAngel() { fixed (global::UGC.UGGeoDirection* self = &this) return NativeStore.Get<double>(self, "MeridianAngel"); }
        internal double GetRotateAngleValue() { fixed (global::UGC.UGGeoDirection* self = &this) return NativeStore.Get<double>(self, "RotateAngleValue"); }
        internal global::UGC.UGStyle* GetStyle() { fixed (global::UGC.UGGeoDirection* self = &this) return NativeStore.Child<global::UGC.UGStyle>(self, "Style"); }
        internal void SetDirectionType(int p0) { fixed (global::UGC.UGGeoDirection* self = &this) NativeStore.Set(self, "DirectionType", p0); }
        internal void SetImageFile(string p0) { fixed (global::UGC.UGGeoDirection* self = &this) NativeStore.Set(self, "ImageFile", p0); }
        internal void SetMagnetAngel(double value) { fixed (global::UGC.UGGeoDirection* self = &this) NativeStore.Set(self, "MagnetAngel", value); }
        internal void SetMeridianAngel(double value) { fixed (global::UGC.UGGeoDirection* self = &this) NativeStore.Set(self, "MeridianAngel", value); }
        internal enum DirectionType
        {
            ArrowWithShadow,
            ArrowInsideCircle,
            ArrowRightFillWithColor,
            ArrowRightFillWithColorInside,
            FourDirection,
            EightDirection,
            FourDirectionWithCircle,
            EightDirectionWithCircle,
            TwoArrowWithCircle,
            ImageFile,
            ThreeNorth,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoEllipse
    {
        private long storage;
        internal static double GetAxisX(global::UGC.UGGeoEllipse* pGeometry) => NativeStore.Get<double>(pGeometry, "AxisX");
        internal static double GetAxisY(global::UGC.UGGeoEllipse* pGeometry) => NativeStore.Get<double>(pGeometry, "AxisY");
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoEllipse* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal static double GetRotation(global::UGC.UGGeoEllipse* pGeometry) => NativeStore.Get<double>(pGeometry, "Rotation");
        internal static void SetAxisX(global::UGC.UGGeoEllipse* pGeometry, double value) { NativeStore.Set(pGeometry, "AxisX", value); }
        internal static void SetAxisY(global::UGC.UGGeoEllipse* pGeometry, double value) { NativeStore.Set(pGeometry, "AxisY", value); }
        internal static void SetCenter(global::UGC.UGGeoEllipse* m_pGeometry, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(m_pGeometry, "Center", p1); }
        internal static void SetRotation(global::UGC.UGGeoEllipse* pGeometry, double value) { NativeStore.Set(pGeometry, "Rotation", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoEllipsoid
    {
        private long storage;
        internal static double GetAxisX(global::UGC.UGGeoEllipsoid* pGeometry) => NativeStore.Get<double>(pGeometry, "AxisX");
        internal static double GetAxisY(global::UGC.UGGeoEllipsoid* pGeometry) => NativeStore.Get<double>(pGeometry, "AxisY");
        internal static double GetAxisZ(global::UGC.UGGeoEllipsoid* pGeometry) => NativeStore.Get<double>(pGeometry, "AxisZ");
        internal static void SetAxisX(global::UGC.UGGeoEllipsoid* pGeometry, double value) { NativeStore.Set(pGeometry, "AxisX", value); }
        internal static void SetAxisY(global::UGC.UGGeoEllipsoid* pGeometry, double value) { NativeStore.Set(pGeometry, "AxisY", value); }
        internal static void SetAxisZ(global::UGC.UGGeoEllipsoid* pGeometry, double value) { NativeStore.Set(pGeometry, "AxisZ", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoEllipticArc
    {
        private long storage;
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoEllipticArc* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal static double GetEndAngle(global::UGC.UGGeoEllipticArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "EndAngle");
        internal static double GetRotation(global::UGC.UGGeoEllipticArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Rotation");
        internal static double GetSemimajorAxis(global::UGC.UGGeoEllipticArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "SemimajorAxis");
        internal static double GetSemiminorAxis(global::UGC.UGGeoEllipticArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "SemiminorAxis");
        internal static double GetStartAngle(global::UGC.UGGeoEllipticArc* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "StartAngle");
        internal static void SetCenter(global::UGC.UGGeoEllipticArc* m_pGeometry, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(m_pGeometry, "Center", p1); }
        internal static void SetEndAngle(global::UGC.UGGeoEllipticArc* m_pGeometry, double p1) { NativeStore.Set(m_pGeometry, "EndAngle", p1); }
        internal static void SetRotation(global::UGC.UGGeoEllipticArc* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Rotation", value); }
        internal static void SetSemimajorAxis(global::UGC.UGGeoEllipticArc* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "SemimajorAxis", value); }
        internal static void SetSemiminorAxis(global::UGC.UGGeoEllipticArc* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "SemiminorAxis", value); }
        internal static void SetStartAngle(global::UGC.UGGeoEllipticArc* m_pGeometry, double m_startAngle) { NativeStore.Set(m_pGeometry, "StartAngle", m_startAngle); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoEllipticRing
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoEntity
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoExtrudedBody
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoGroundOverlay
    {
        private long storage;
        internal double GetHeight() { fixed (global::UGC.UGGeoGroundOverlay* self = &this) return NativeStore.Get<double>(self, "Height"); }
        internal double GetWidth() { fixed (global::UGC.UGGeoGroundOverlay* self = &this) return NativeStore.Get<double>(self, "Width"); }
        internal void SetHeight(double value) { fixed (global::UGC.UGGeoGroundOverlay* self = &this) NativeStore.Set(self, "Height", value); }
        internal static void SetImage(global::UGC.UGGeoGroundOverlay* m_pGeometry, global::UGC.UGImageData* p1) { NativeStore.Set(m_pGeometry, "Image", (IntPtr)p1); }
        internal void SetWidth(double value) { fixed (global::UGC.UGGeoGroundOverlay* self = &this) NativeStore.Set(self, "Width", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoHemiSphere
    {
        private long storage;
        internal static double GetRadius(global::UGC.UGGeoHemiSphere* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Radius");
        internal static void SetRadius(global::UGC.UGGeoHemiSphere* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Radius", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoLegend
    {
        private long storage;
        internal static global::UGC.UGStyle* GetBackGroundStyle(global::UGC.UGGeoLegend* pUGGeoLegend) => NativeStore.Child<global::UGC.UGStyle>(pUGGeoLegend, "BackGroundStyle");
        internal static double GetBottomMargin(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "BottomMargin");
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal static int GetColumnCount(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "ColumnCount");
        internal static double GetLeftMargin(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "LeftMargin");
        internal static int GetNoteVectorCorner(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "NoteVectorCorner");
        internal static double GetRightMargin(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "RightMargin");
        internal static global::UGC.UGTextStyle* GetSubTextStyle(global::UGC.UGGeoLegend* pUGGeoLegend) => NativeStore.Child<global::UGC.UGTextStyle>(pUGGeoLegend, "SubTextStyle");
        internal static global::UGC.UGTextStyle* GetTextStyle(global::UGC.UGGeoLegend* pUGGeoLegend) => NativeStore.Child<global::UGC.UGTextStyle>(pUGGeoLegend, "TextStyle");
        internal static string GetTitle(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<string>(m_pGeometry, "Title");
        internal static global::UGC.UGTextStyle* GetTitleTextStyle(global::UGC.UGGeoLegend* pUGGeoLegend) => NativeStore.Child<global::UGC.UGTextStyle>(pUGGeoLegend, "TitleTextStyle");
        internal static double GetTopMargin(global::UGC.UGGeoLegend* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "TopMargin");
        internal static void SetBottomMargin(global::UGC.UGGeoLegend* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "BottomMargin", value); }
        internal static void SetCenter(global::UGC.UGGeoLegend* m_pGeometry, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(m_pGeometry, "Center", p1); }
        internal static void SetColumnCount(global::UGC.UGGeoLegend* m_pGeometry, int value) { NativeStore.Set(m_pGeometry, "ColumnCount", value); }
        internal static void SetLeftMargin(global::UGC.UGGeoLegend* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "LeftMargin", value); }
        internal static void SetMapName(global::UGC.UGGeoLegend* m_pGeometry, string p1) { NativeStore.Set(m_pGeometry, "MapName", p1); }
        internal static void SetNoteVectorCorner(global::UGC.UGGeoLegend* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "NoteVectorCorner", p1); }
        internal static void SetRightMargin(global::UGC.UGGeoLegend* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "RightMargin", value); }
        internal static void SetTitle(global::UGC.UGGeoLegend* m_pGeometry, string p1) { NativeStore.Set(m_pGeometry, "Title", p1); }
        internal static void SetTopMargin(global::UGC.UGGeoLegend* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "TopMargin", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoLine
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoLineM
    {
        private long storage;
        internal enum UGCalibrateBy
        {
        }

        internal enum UGWhereToComputeM
        {
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoMap
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoMapDecorateBorder
    {
        private long storage;
        internal enum UGBorderType
        {
            None,
            SingleLine,
            Complex,
        }

        internal enum UGCornerLineExtensionType
        {
            OutLine,
            OutFrame,
            SingleLineFrame,
            InLine,
            InFrame,
        }

        internal enum UGFillType
        {
            utNone,
            utImage,
            utText,
            utMarker,
            None = utNone,
            Image = utImage,
            Text = utText,
            Symbol = utMarker,
        }

        internal enum UGRoteBase
        {
            Outer,
            Inner,
        }

        internal enum UGZJRoteBase
        {
            LeftTop,
            LeftBottom,
            RightBottom,
            RightTop,
        }

    }

    internal unsafe partial struct UGGeoMapMargin
    {
        internal static global::UGC.UGStyle* GetBorderLineStyle(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "BorderLineStyle");
        internal static int GetCornerTextOffsetX(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "CornerTextOffsetX");
        internal static int GetCornerTextOffsetY(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "CornerTextOffsetY");
        internal static int GetCornerTextPosType(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "CornerTextPosType");
        internal static global::UGC.UGStyle* GetGridLineStyle(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "GridLineStyle");
        internal static global::UGC.UGTextStyle* GetGridTextStyle(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Child<global::UGC.UGTextStyle>(pGeometry, "GridTextStyle");
        internal static int GetGridType(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "GridType");
        internal static int GetHorizontalTextPosType(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "HorizontalTextPosType");
        internal static int GetLabelTextOffset(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "LabelTextOffset");
        internal static int GetLabelVisibleDirection(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "LabelVisibleDirection");
        internal static global::UGC.UGStyle* GetMajorTickStyle(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "MajorTickStyle");
        internal static int GetMapGridTextType(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "MapGridTextType");
        internal static int GetMarginType(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "MarginType");
        internal static int GetMaxDisplayDecimalLength(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "MaxDisplayDecimalLength");
        internal static int GetMinorTickCount(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "MinorTickCount");
        internal static global::UGC.UGStyle* GetMinorTickStyle(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Child<global::UGC.UGStyle>(pGeometry, "MinorTickStyle");
        internal static int GetNoteMaxLength(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "NoteMaxLength");
        internal static int GetVerticalLabelVisibleDirection(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "VerticalLabelVisibleDirection");
        internal static int GetVerticalTextPosType(global::UGC.UGGeoMapMargin* pGeometry) => NativeStore.Get<int>(pGeometry, "VerticalTextPosType");
        internal static void SetCornerTextOffsetX(global::UGC.UGGeoMapMargin* pGeometry, uint value) { NativeStore.Set(pGeometry, "CornerTextOffsetX", value); }
        internal static void SetCornerTextOffsetY(global::UGC.UGGeoMapMargin* pGeometry, uint value) { NativeStore.Set(pGeometry, "CornerTextOffsetY", value); }
        internal static void SetCornerTextPosType(global::UGC.UGGeoMapMargin* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "CornerTextPosType", p1); }
        internal static void SetGridType(global::UGC.UGGeoMapMargin* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "GridType", p1); }
        internal static void SetHorizontalTextPosType(global::UGC.UGGeoMapMargin* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "HorizontalTextPosType", p1); }
        internal static void SetLabelTextOffset(global::UGC.UGGeoMapMargin* pGeometry, int value) { NativeStore.Set(pGeometry, "LabelTextOffset", value); }
        internal static void SetLabelVisibleDirection(global::UGC.UGGeoMapMargin* pGeometry, int value) { NativeStore.Set(pGeometry, "LabelVisibleDirection", value); }
        internal static void SetMapGridTextType(global::UGC.UGGeoMapMargin* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "MapGridTextType", p1); }
        internal static void SetMarginType(global::UGC.UGGeoMapMargin* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "MarginType", p1); }
        internal static void SetMaxDisplayDecimalLength(global::UGC.UGGeoMapMargin* pGeometry, uint value) { NativeStore.Set(pGeometry, "MaxDisplayDecimalLength", value); }
        internal static void SetMinorTickCount(global::UGC.UGGeoMapMargin* pGeometry, int value) { NativeStore.Set(pGeometry, "MinorTickCount", value); }
        internal static void SetNoteMaxLength(global::UGC.UGGeoMapMargin* pGeometry, int value) { NativeStore.Set(pGeometry, "NoteMaxLength", value); }
        internal static void SetPrjCoordSys(global::UGC.UGGeoMapMargin* m_pGeometry, global::UGC.UGPrjCoordSys* ugcHandle) { NativeStore.Set(m_pGeometry, "PrjCoordSys", (IntPtr)ugcHandle); }
        internal static void SetVerticalLabelVisibleDirection(global::UGC.UGGeoMapMargin* pGeometry, int value) { NativeStore.Set(pGeometry, "VerticalLabelVisibleDirection", value); }
        internal static void SetVerticalTextPosType(global::UGC.UGGeoMapMargin* m_pGeometry, int p1) { NativeStore.Set(m_pGeometry, "VerticalTextPosType", p1); }
        internal enum CornerTextPosType
        {
            Out,
            Middle,
        }

        internal enum GridType
        {
            GRID_NONE,
            GRID_CROSS,
            GRID_LINE,
        }

        internal enum HorizontalTextPosType
        {
            Left,
            Middle,
            Right,
        }

        internal enum MapGridTextType
        {
            AllAround,
            Corner,
            AllAroundAndCorner,
            None,
        }

        internal enum MarginType
        {
            ReferenceGrid,
            MeasuredGrid,
            Graticule,
            // the graticule is the geographic grid, the measured grid the projected one
            geoGrid = Graticule,
            projGrid = MeasuredGrid,
        }

        internal enum VerticalTextPosType
        {
            Top,
            Middle,
            Bottom,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoModel
    {
        private long storage;
        internal static int DrawToImage(global::UGC.UGGeoModel* ModelHandle, global::UGC.UGImageData* pImage, global::UGC.UGStyle* p2) => default;
        internal static int FromModelFile(global::UGC.UGGeoModel* ModelHandle, string p1) => global::System.IO.File.Exists(p1) ? 1 : 0;
        internal static global::UGC.UGMesh* GetMeshAt(global::UGC.UGGeoModel* m_pGeoModel, int i) => default;
        internal static int GetMeshCount(global::UGC.UGGeoModel* m_pGeoModel) => NativeStore.Get<int>(m_pGeoModel, "MeshCount");
        internal static global::UGC.UGMaterial* GetMeshMaterialAt(global::UGC.UGGeoModel* m_pGeoModel, int i) => default;
        internal global::UGC.ModelDataInfo* GetModelData() { fixed (global::UGC.UGGeoModel* self = &this) return NativeStore.Child<global::UGC.ModelDataInfo>(self, "ModelData"); }
        internal static string GetName(global::UGC.UGGeoModel* m_pGeometry) => NativeStore.Get<string>(m_pGeometry, "Name");
        internal static double GetRotationX(global::UGC.UGGeoModel* ModelHandle) => NativeStore.Get<double>(ModelHandle, "RotationX");
        internal static double GetRotationY(global::UGC.UGGeoModel* ModelHandle) => NativeStore.Get<double>(ModelHandle, "RotationY");
        internal static double GetRotationZ(global::UGC.UGGeoModel* ModelHandle) => NativeStore.Get<double>(ModelHandle, "RotationZ");
        internal static double GetScaleX(global::UGC.UGGeoModel* ModelHandle) => NativeStore.Get<double>(ModelHandle, "ScaleX");
        internal static double GetScaleY(global::UGC.UGGeoModel* ModelHandle) => NativeStore.Get<double>(ModelHandle, "ScaleY");
        internal static double GetScaleZ(global::UGC.UGGeoModel* ModelHandle) => NativeStore.Get<double>(ModelHandle, "ScaleZ");
        internal static void InsertMesh(global::UGC.UGGeoModel* m_pGeoModel, int index, global::UGC.UGMesh* ugcHandle) { }
        internal static void RemoveMesh(global::UGC.UGGeoModel* m_pGeoModel, int index) { }
        internal static void SetName(global::UGC.UGGeoModel* m_pGeometry, string p1) { NativeStore.Set(m_pGeometry, "Name", p1); }
        internal static void SetRotationX(global::UGC.UGGeoModel* ModelHandle, double value) { NativeStore.Set(ModelHandle, "RotationX", value); }
        internal static void SetRotationY(global::UGC.UGGeoModel* ModelHandle, double value) { NativeStore.Set(ModelHandle, "RotationY", value); }
        internal static void SetRotationZ(global::UGC.UGGeoModel* ModelHandle, double value) { NativeStore.Set(ModelHandle, "RotationZ", value); }
        internal static void SetScaleX(global::UGC.UGGeoModel* ModelHandle, double value) { NativeStore.Set(ModelHandle, "ScaleX", value); }
        internal static void SetScaleY(global::UGC.UGGeoModel* ModelHandle, double value) { NativeStore.Set(ModelHandle, "ScaleY", value); }
        internal static void SetScaleZ(global::UGC.UGGeoModel* ModelHandle, double value) { NativeStore.Set(ModelHandle, "ScaleZ", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoModelPro
    {
        private long storage;
        internal static double GetArea(global::UGC.UGGeoModelPro* pUGCGeometry, int p1) => default;
        internal static int GetIsLonLat(global::UGC.UGGeoModelPro* pUGCGeometry) => NativeStore.Get<int>(pUGCGeometry, "IsLonLat");
        internal static global::UGC.UGModelNode* GetModelNode(global::UGC.UGGeoModelPro* pGeoModel) => NativeStore.Child<global::UGC.UGModelNode>(pGeoModel, "ModelNode");
        internal static global::UGC.UGNodeAnimationInfo* GetNodeAnimationInfo(global::UGC.UGGeoModelPro* pUGCGeoModel) => NativeStore.Child<global::UGC.UGNodeAnimationInfo>(pUGCGeoModel, "NodeAnimationInfo");
        internal static void InitNodeAnimationInfo(global::UGC.UGGeoModelPro* pUGCGeoModel) { }
        internal static void SetIsLonLat(global::UGC.UGGeoModelPro* pUGCGeometry, byte p1) { NativeStore.Set(pUGCGeometry, "IsLonLat", p1); }
        internal static void SetModel(global::UGC.UGGeoModelPro* m_pGeometry, global::UGC.UGModelNode* pModeNode, int p2) { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoParametricSurfaceMesh
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoParticle
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPicture
    {
        private long storage;
        internal void Clear() { }
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoPicture* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal double GetHeight() { fixed (global::UGC.UGGeoPicture* self = &this) return NativeStore.Get<double>(self, "Height"); }
        internal static global::System.Drawing.Bitmap GetImage(global::UGC.UGGeoPicture* m_pGeometry) => NativeStore.Get<global::System.Drawing.Bitmap>(m_pGeometry, "Image");
        internal double GetRotation() { fixed (global::UGC.UGGeoPicture* self = &this) return NativeStore.Get<double>(self, "Rotation"); }
        internal double GetWidth() { fixed (global::UGC.UGGeoPicture* self = &this) return NativeStore.Get<double>(self, "Width"); }
        internal static void SetCenter(global::UGC.UGGeoPicture* m_pGeometry, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(m_pGeometry, "Center", p1); }
        internal void SetHeight(double value) { fixed (global::UGC.UGGeoPicture* self = &this) NativeStore.Set(self, "Height", value); }
        internal static void SetImage(global::UGC.UGGeoPicture* m_pGeometry, global::System.Drawing.Bitmap p1) { NativeStore.Set(m_pGeometry, "Image", p1); }
        internal void SetRotation(double value) { fixed (global::UGC.UGGeoPicture* self = &this) NativeStore.Set(self, "Rotation", value); }
        internal void SetWidth(double value) { fixed (global::UGC.UGGeoPicture* self = &this) NativeStore.Set(self, "Width", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPie
    {
        private long storage;
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoPie* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal static void SetCenter(global::UGC.UGGeoPie* m_pGeometry, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(m_pGeometry, "Center", p1); }
        internal static void SetStartAngle(global::UGC.UGGeoPie* m_pGeometry, double startAngle) { NativeStore.Set(m_pGeometry, "PieStartAngle", startAngle); }
        internal static void SetSweepAngle(global::UGC.UGGeoPie* m_pGeometry, double sweepAngle) { NativeStore.Set(m_pGeometry, "PieEndAngle", NativeStore.Get<double>(m_pGeometry, "PieStartAngle") + sweepAngle); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPie3D
    {
        private long storage;
        internal double GetEndAngle() { fixed (global::UGC.UGGeoPie3D* self = &this) return NativeStore.Get<double>(self, "EndAngle"); }
        internal double GetSemimajorAxis() { fixed (global::UGC.UGGeoPie3D* self = &this) return NativeStore.Get<double>(self, "SemimajorAxis"); }
        internal double GetSemiminorAxis() { fixed (global::UGC.UGGeoPie3D* self = &this) return NativeStore.Get<double>(self, "SemiminorAxis"); }
        internal double GetStartAngle() { fixed (global::UGC.UGGeoPie3D* self = &this) return NativeStore.Get<double>(self, "StartAngle"); }
        internal void SetEndAngle(double p0) { fixed (global::UGC.UGGeoPie3D* self = &this) NativeStore.Set(self, "EndAngle", p0); }
        internal void SetSemimajorAxis(double value) { fixed (global::UGC.UGGeoPie3D* self = &this) NativeStore.Set(self, "SemimajorAxis", value); }
        internal void SetSemiminorAxis(double value) { fixed (global::UGC.UGGeoPie3D* self = &this) NativeStore.Set(self, "SemiminorAxis", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPieCylinder
    {
        private long storage;
        internal double GetHeight() { fixed (global::UGC.UGGeoPieCylinder* self = &this) return NativeStore.Get<double>(self, "Height"); }
        internal double GetSemimajorAxis() { fixed (global::UGC.UGGeoPieCylinder* self = &this) return NativeStore.Get<double>(self, "SemimajorAxis"); }
        internal double GetSemiminorAxis() { fixed (global::UGC.UGGeoPieCylinder* self = &this) return NativeStore.Get<double>(self, "SemiminorAxis"); }
        internal double GetStartAngle() { fixed (global::UGC.UGGeoPieCylinder* self = &this) return NativeStore.Get<double>(self, "StartAngle"); }
        internal double GetSweepAngle() { fixed (global::UGC.UGGeoPieCylinder* self = &this) return NativeStore.Get<double>(self, "SweepAngle"); }
        internal void SetHeight(double value) { fixed (global::UGC.UGGeoPieCylinder* self = &this) NativeStore.Set(self, "Height", value); }
        internal void SetSemimajorAxis(double value) { fixed (global::UGC.UGGeoPieCylinder* self = &this) NativeStore.Set(self, "SemimajorAxis", value); }
        internal void SetSemiminorAxis(double value) { fixed (global::UGC.UGGeoPieCylinder* self = &this) NativeStore.Set(self, "SemiminorAxis", value); }
        internal void SetStartAngle(double m_startAngle) { fixed (global::UGC.UGGeoPieCylinder* self = &this) NativeStore.Set(self, "StartAngle", m_startAngle); }
        internal void SetSweepAngle(double p0) { fixed (global::UGC.UGGeoPieCylinder* self = &this) NativeStore.Set(self, "SweepAngle", p0); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPlacemark
    {
        private long storage;
        internal static string GetName(global::UGC.UGGeoPlacemark* m_pGeometry) => NativeStore.Get<string>(m_pGeometry, "Name");
        internal static void SetName(global::UGC.UGGeoPlacemark* m_pGeometry, string p1) { NativeStore.Set(m_pGeometry, "Name", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPoint
    {
        private long storage;
        internal static double UGGetX(global::UGC.UGGeoPoint* ptrCurrentGeometry) => NativeStore.Get<double>(ptrCurrentGeometry, "X");
        internal static double UGGetY(global::UGC.UGGeoPoint* ptrCurrentGeometry) => NativeStore.Get<double>(ptrCurrentGeometry, "Y");
        internal static void UGSetX(global::UGC.UGGeoPoint* ptrCurrentGeometry, double value) { NativeStore.Set(ptrCurrentGeometry, "X", value); }
        internal static void UGSetY(global::UGC.UGGeoPoint* ptrCurrentGeometry, double value) { NativeStore.Set(ptrCurrentGeometry, "Y", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPoint3D
    {
        private long storage;
        internal static double GetX(global::UGC.UGGeoPoint3D* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "X");
        internal static double GetY(global::UGC.UGGeoPoint3D* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Y");
        internal static double GetZ(global::UGC.UGGeoPoint3D* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Z");
        internal static void SetX(global::UGC.UGGeoPoint3D* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "X", value); }
        internal static void SetY(global::UGC.UGGeoPoint3D* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Y", value); }
        internal static void SetZ(global::UGC.UGGeoPoint3D* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Z", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoPyramid
    {
        private long storage;
        internal double GetBottomHeight() { fixed (global::UGC.UGGeoPyramid* self = &this) return NativeStore.Get<double>(self, "BottomHeight"); }
        internal double GetBottomWidth() { fixed (global::UGC.UGGeoPyramid* self = &this) return NativeStore.Get<double>(self, "BottomWidth"); }
        internal double GetHeight() { fixed (global::UGC.UGGeoPyramid* self = &this) return NativeStore.Get<double>(self, "Height"); }
        internal void SetBottomHeight(double Height) { fixed (global::UGC.UGGeoPyramid* self = &this) NativeStore.Set(self, "BottomHeight", Height); }
        internal void SetBottomWidth(double Width) { fixed (global::UGC.UGGeoPyramid* self = &this) NativeStore.Set(self, "BottomWidth", Width); }
        internal void SetHeight(double value) { fixed (global::UGC.UGGeoPyramid* self = &this) NativeStore.Set(self, "Height", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoRect
    {
        private long storage;
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoRect* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal static double GetHeight(global::UGC.UGGeoRect* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Height");
        internal double GetHeight() { fixed (global::UGC.UGGeoRect* self = &this) return NativeStore.Get<double>(self, "Height"); }
        internal static double GetRotation(global::UGC.UGGeoRect* pGeometry) => NativeStore.Get<double>(pGeometry, "Rotation");
        internal static double GetWidth(global::UGC.UGGeoRect* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Width");
        internal double GetWidth() { fixed (global::UGC.UGGeoRect* self = &this) return NativeStore.Get<double>(self, "Width"); }
        internal void SetCenter(global::NativeLayouts.OgdcPoint2D p0) { fixed (global::UGC.UGGeoRect* self = &this) NativeStore.Set(self, "Center", p0); }
        internal static void SetCenter(global::UGC.UGGeoRect* m_pGeometry, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(m_pGeometry, "Center", p1); }
        internal static void SetHeight(global::UGC.UGGeoRect* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Height", value); }
        internal void SetHeight(double value) { fixed (global::UGC.UGGeoRect* self = &this) NativeStore.Set(self, "Height", value); }
        internal void SetRotateAngleValue(double value) { fixed (global::UGC.UGGeoRect* self = &this) NativeStore.Set(self, "RotateAngleValue", value); }
        internal static void SetRotation(global::UGC.UGGeoRect* pGeometry, double value) { NativeStore.Set(pGeometry, "Rotation", value); }
        internal static void SetWidth(global::UGC.UGGeoRect* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Width", value); }
        internal void SetWidth(double value) { fixed (global::UGC.UGGeoRect* self = &this) NativeStore.Set(self, "Width", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoRectRound
    {
        private long storage;
        internal static global::NativeLayouts.OgdcPoint2D GetCenter(global::UGC.UGGeoRectRound* m_pGeometry) => NativeStore.Get<global::NativeLayouts.OgdcPoint2D>(m_pGeometry, "Center");
        internal static void SetCenter(global::UGC.UGGeoRectRound* m_pGeometry, global::NativeLayouts.OgdcPoint2D p1) { NativeStore.Set(m_pGeometry, "Center", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoRectangularRing
    {
        private long storage;
    }

    internal unsafe partial struct UGGeoRegion
    {
        internal static double ugcGetPreciseArea(global::UGC.UGGeoRegion* m_pGeometry, global::UGC.UGPrjCoordSys* ugcPrj) => default;
        internal static double ugcGetPreciseArea(global::UGC.UGGeoRegion* m_pGeometry, global::UGC.UGPrjCoordSys* ugcHandle, byte p2, int before, int after) => default;
        internal static int ugcIsCounterClockwise(global::UGC.UGGeoRegion* m_pGeometry, int index) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoScale
    {
        private long storage;
        internal enum ScaleType
        {
            Text,
            Grid,
            Railway,
            RailwayMidSplit,
            Ruler,
            Barrier,
            GreatWall,
            LineCrossRailway,
            Sawtooth,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoSphere
    {
        private long storage;
        internal double GetRadius() { fixed (global::UGC.UGGeoSphere* self = &this) return NativeStore.Get<double>(self, "Radius"); }
        internal void SetRadius(double value) { fixed (global::UGC.UGGeoSphere* self = &this) NativeStore.Set(self, "Radius", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoTIM
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoTable3D
    {
        private long storage;
    }

    internal unsafe partial struct UGGeoText
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoText3D
    {
        private long storage;
        internal global::UGC.UGTextStyle* GetTextStyle() { fixed (global::UGC.UGGeoText3D* self = &this) return NativeStore.Child<global::UGC.UGTextStyle>(self, "TextStyle"); }
        internal int RemovePart(int index) => default;
        internal void SetTextStyle(global::UGC.UGTextStyle* ugcHandle) { fixed (global::UGC.UGGeoText3D* self = &this) NativeStore.Set(self, "TextStyle", (IntPtr)ugcHandle); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoTorus
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoTransParams
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoUser
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoUserSVG
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeometriesQuery
    {
        private long storage;
        internal static int[] MatchGeometry(global::UGC.UGGeometriesQuery* m_pQuery, global::UGC.UGGeometry* ugcHandle, global::UGC.UGSpatialQuery.UGSpatialQueryMode ugMode, int[] candidates) => default;
        internal static int[] MatchPoint(global::UGC.UGGeometriesQuery* m_pQuery, double X, double Y, global::UGC.UGSpatialQuery.UGSpatialQueryMode ugMode, int[] candidates) => default;
        internal enum GriddingLevel
        {
            NONE,
            LOWER,
            MIDDLE,
            NORMAL,
            HIGHER,
        }

    }

    internal unsafe partial struct UGGeometrist
    {
        internal static int HasOverlap(global::UGC.UGGeometry* p0, global::UGC.UGGeometry* p1) => default;
        internal static int HasTouch(global::UGC.UGGeometry* p0, global::UGC.UGGeometry* p1) => default;
        internal static global::UGC.UGGeometry* Overlay(int operation, global::UGC.UGGeometry* p1, global::UGC.UGGeometry* p2, double tolerance) => default;
        internal static global::System.IntPtr[] SplitLine(global::UGC.UGGeometry* p0, global::UGC.UGGeometry* p1, double tolerance) => default;
        internal static int SplitRegion(global::UGC.UGGeometry* p0, global::UGC.UGGeometry* p1, global::UGC.UGGeometry* p2, global::UGC.UGGeometry* p3) => default;
    }

    internal unsafe partial struct UGGeometry
    {
        internal static global::UGC.UGGeoModelPro* ConvertToGeoModel3D(global::UGC.UGGeometry* m_pGeometry, byte p1, int slices) => default;
        internal enum Type
        {
            UGC_POINT,
            UGC_LINE,
            UGC_REGION,
            UGC_TEXT,
            UGC_ROUNDRECT,
            UGC_ROUNDRECT1,
            UGC_CIRCLE,
            UGC_ELLIPSE,
            UGC_PIE,
            UGC_PIE1,
            UGC_ARC,
            UGC_ELLIPTICARC,
            UGC_CARDINAL,
            UGC_CURVE,
            UGC_BSLINE,
            UGC_LINEM,
            UGC_POINT3D,
            UGC_LINE3D,
            UGC_REGION3D,
            UGC_TEXT3D,
            UGC_PLACEMARK,
            UGC_TIM,
            UGC_COMPOUND,
            UGC_MAP,
            UGC_MAPSCALE,
            UGC_NORTHARROW,
            UGC_MAPBORDER,
            UGC_ARTTEXT,
            UGC_LEGEND,
            UGC_PICTURE,
            UGC_MODEL,
            UGC_PICTURE3D,
            UGC_SPHERE,
            UGC_HEMISPHERE,
            UGC_BOX,
            UGC_CYLINDER,
            UGC_CONE,
            UGC_PYRAMID,
            UGC_PIE3D,
            UGC_CIRCLE3D,
            UGC_PIECYLINDER,
            UGC_ELLIPSOID,
            UGC_MODEL3D,
            UGC_BILLBOARD,
            UGC_USERDEFINED,
            UGC_USERDEFINEDSVG,
            UGC_PARAMETRICLINE,
            UGC_PARAMETRICREGION,
            UGC_PARAMETRICTEXT,
            UGC_POINTEPS,
        }

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal unsafe partial struct UGGeoBillboardTool
        {
            private long storage;
            internal static global::UGC.UGGeometry* Clone(global::UGC.UGGeoBillboard* uGGeometryPointer) => default;
            internal static global::UGC.UGGeometry* Get(global::UGC.UGGeoBillboard* m_pGeometry, int index) => default;
            internal static int GetCount(global::UGC.UGGeoBillboard* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "Count");
            internal static double GetHeight(global::UGC.UGGeoBillboard* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Height");
            internal static int GetQuality(global::UGC.UGGeoBillboard* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "Quality");
            internal static double GetWidth(global::UGC.UGGeoBillboard* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "Width");
            internal static int Remove(global::UGC.UGGeoBillboard* m_pGeometry, int index) => default;
            internal static void SetHeight(global::UGC.UGGeoBillboard* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Height", value); }
            internal static void SetQuality(global::UGC.UGGeoBillboard* m_pGeometry, global::UGC.UGGeoBillboard.Quality value) { NativeStore.Set(m_pGeometry, "Quality", value); }
            internal static void SetWidth(global::UGC.UGGeoBillboard* m_pGeometry, double value) { NativeStore.Set(m_pGeometry, "Width", value); }
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeometryPro
    {
        private long storage;
        internal static global::UGC.UGGeometry* Clone(global::UGC.UGGeometry* pGeoModel) { if (pGeoModel == null) return null; var copy = (global::UGC.UGGeometry*)NativeStore.Alloc(sizeof(global::UGC.UGGeometry)); NativeStore.CopyValues(pGeoModel, copy); return copy; }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGraphicCompound
    {
        private long storage;
        internal static int GetPartCount(global::UGC.UGGraphicCompound* m_pGeometry) => NativeStore.Get<int>(m_pGeometry, "PartCount");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGraphics
    {
        private long storage;
        internal static void Delete(global::UGC.UGGraphics* pUGGraphics) { NativeStore.Free(pUGGraphics); }
        internal static int DrawGeometry(global::System.IntPtr hdc, global::UGC.UGGeometry* ugcHandle, global::UGC.UGResources* ugcHandle2, uint p3) => default;
        internal static global::UGC.UGGraphics* FromHDC(global::System.IntPtr hdc) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGHorizonDatum
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGHorizonDatumClient
    {
        private long storage;
        internal static void SetDatumType(global::UGC.UGHorizonDatum* m_pUGDatum, global::UGC.tagDatumType value) { NativeStore.Set(m_pUGDatum, "Type", value); }
        internal static global::UGC.tagDatumType GetDatumType(global::UGC.UGHorizonDatum* m_pUGDatum) => NativeStore.Get<global::UGC.tagDatumType>(m_pUGDatum, "Type");
        internal static global::UGC.UGSpheroid* GetSpheroid(global::UGC.UGHorizonDatum* m_pUGDatum) => NativeStore.Child<global::UGC.UGSpheroid>(m_pUGDatum, "Spheroid");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGIllegalMsg
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGIndexPackage
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGItemInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayoutStorage
    {
        private long storage;
        internal static int GetCount(global::UGC.UGLayoutStorages* m_pLayoutStorages) => NativeStore.Get<int>(m_pLayoutStorages, "Count");
        internal static string GetName(global::UGC.UGLayoutStorages* m_pLayoutStorages, int index) => default;
        internal static string GetXML(global::UGC.UGLayoutStorages* m_pLayoutStorages, int index) => default;
        internal static bool Remove(global::UGC.UGLayoutStorages* m_pLayoutStorages, int index) => default;
        internal static bool Rename(global::UGC.UGLayoutStorages* m_pLayoutStorages, int index, string newName) => default;
        internal static bool SetXML(global::UGC.UGLayoutStorages* m_pLayoutStorages, int index, string xml) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayoutStorages
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLibraryManager
    {
        private long storage;
        internal static void SetModifiedFlag(global::UGC.UGSymbolLib* ugcHandle, global::UGC.UGLibraryManager.WhichLibrary FONT_LIB) { NativeStore.Set(ugcHandle, "ModifiedFlag", FONT_LIB); }
        internal enum WhichLibrary
        {
            FONT_LIB,
            FILL_LIB,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLineSymBaseData
    {
        private long storage;
        internal enum StyleType
        {
            NONE,
            LBS_ALIGNMENT_CENTER_LINE,
            LBS_ALIGNMENT_UP_LINE,
            LBS_ALIGNMENT_DOWN_LINE,
            LBS_CROSS_UPDOWN_LINE,
            LBS_CROSS_SHORTLONG_UP,
            LBS_CROSS_SHORTLONG_DOWN,
            LBS_CROSS_SHORTLONG_UPDOWN,
            LBS_CROSS_SHORTLONG_DOWNUP,
            LBS_CROSS_BACKLASH,
            LBS_CROSS_SLASH,
            LBS_CROSS_BIASUPDOWN_LINE,
            LBS_ARROW_LEFT,
            LBS_ARROW_RIGHT,
            LBS_WAVE_LINE,
            LBS_GREATWALL_LINE,
            LBS_BOX_LINE,
            LBS_CROSS_HORIZONVERTICAL,
            LBS_CROSS_XWHOLE,
            LBS_CROSS_XUP,
            LBS_CROSS_XDOWN,
            LBS_CROSS_XUPDOWN,
            LBS_CROSS_ARCUP_LINE,
            LBS_CROSS_ARCDOWN_LINE,
            LBS_CROSS_ARCUPDOWN_LINE,
            LBS_CIRCLE_SOID_LINE,
            LBS_CIRCLE_LINE,
            LBS_CIRCLE_UPDOWN_LINE,
            LBS_CHARACTER_HORIZON,
            LBS_CHARACTER_RESERVE_HORIZON,
            LBS_CHARACTER_VERTICAL,
            LBS_CHARACTER_RESERVE_VERTICAL,
            LBS_CHARACTER_FIXEDANGLE,
            LBS_CHARACTER_FREEANGLE,
            LBS_DASH_WITH_RIGHTARROW,
            LBS_DASH_WITH_LEFTARROW,
            LBS_DASH_WITH_DOUBLEARROW,
            LBS_DASH_WITH_MIDDLEARROW,
            LBS_DASH_WITH_MIDDLE_REVERSEARROW,
            LBS_ELECTRIC_LINE,
            LBS_ELECTRIC_WITHLINE,
            LBS_ELECTRIC_SPECIAL,
            LBS_ELECTRIC_CIRCLE,
            LBS_PARELLELLINE_CENTER,
            LBS_PARELLELLINE_UP,
            LBS_PARELLELLINE_DOWN,
            LBS_GRADIENT_LINE,
            LBS_CUSTOMIZATION_FREEANGLE,
            LBS_CUSTOMIZATION_FIXEDANGLE,
            LBS_CUSTOMIZATION_3D,
            LBS_TAPER,
            LBS_HORSOLID_LINE,
            LBS_KNOT_3D,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLineSymbol
    {
        private long storage;
        internal static global::UGC.UGLineSymbolBase* GetBase(global::UGC.UGLineSymbol* LineHandle, int i) => (global::UGC.UGLineSymbolBase*)SymbolLibrary.GetBase(LineHandle, i);
        internal static int GetBaseCount(global::UGC.UGLineSymbol* LineHandle) => SymbolLibrary.Bases(LineHandle).Count;
        internal static void GetDecoration(global::UGC.UGLineSymbol* LineHandle, global::UGC.UGLineSymbolExt.TokenPos p1, out int width, out int height, out int rotation, out int markerID, out global::UGC.UGLineSymbolExt.TokenID token)
        {
            var decoration = NativeStore.Get<Tuple<int, int, int, int, global::UGC.UGLineSymbolExt.TokenID>>(LineHandle, "Decoration" + p1);
            width = decoration?.Item1 ?? 0; height = decoration?.Item2 ?? 0; rotation = decoration?.Item3 ?? 0; markerID = decoration?.Item4 ?? 0; token = decoration?.Item5 ?? default;
        }
        internal static int InsertBase(global::UGC.UGLineSymbol* pLine, int index, global::UGC.UGLineSymbolBase* ugcHandle) => SymbolLibrary.InsertBase(pLine, index, ugcHandle);
        internal static byte IsLine3D(global::UGC.UGLineSymbol* m_pUGSymbol) => (byte)(SymbolLibrary.Bases(m_pUGSymbol).Exists(b => NativeStore.Get<global::UGC.UGLineSymBaseData.StyleType>((void*)b, "StyleType") is global::UGC.UGLineSymBaseData.StyleType.LBS_HORSOLID_LINE or global::UGC.UGLineSymBaseData.StyleType.LBS_KNOT_3D) ? 1 : 0);
        internal static int MoveBase(global::UGC.UGLineSymbol* LineHandle, int index, int targetIndex)
        {
            System.Collections.Generic.List<IntPtr> bases = SymbolLibrary.Bases(LineHandle);
            if (index < 0 || index >= bases.Count || targetIndex < 0 || targetIndex >= bases.Count) return 0;
            IntPtr lineBase = bases[index];
            bases.RemoveAt(index);
            bases.Insert(targetIndex, lineBase);
            return 1;
        }
        internal static global::UGC.UGLineSymbol* New() => SymbolLibrary.New<global::UGC.UGLineSymbol>(SuperMap.Data.SymbolType.Line);
        internal static global::UGC.UGSymbol* NewRibbonTrail() => SymbolLibrary.New<global::UGC.UGSymbol>(SuperMap.Data.SymbolType.RibbonTrail);
        internal static int RemoveBase(global::UGC.UGLineSymbol* pLine, int index) => SymbolLibrary.RemoveBase(pLine, index);
        internal static void SetDecoration(global::UGC.UGLineSymbol* LineHandle, global::UGC.UGLineSymbolExt.TokenPos p1, int Width, int Height, int Rotation, int MarkerID, global::UGC.UGLineSymbolExt.TokenID p6) { NativeStore.Set(LineHandle, "Decoration" + p1, Tuple.Create(Width, Height, Rotation, MarkerID, p6)); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLineSymbolBase
    {
        private long storage;
        internal static global::UGC.UGLineSymbolBase* Construct(global::UGC.UGLineSymbolBase* pMemory) => pMemory;
        internal static void CopyTo(global::UGC.UGLineSymbolBase* pUGLineSymbolBase, global::UGC.UGLineSymbolBase* pUGLineSymBase) { NativeStore.CopyValues(pUGLineSymBase, pUGLineSymbolBase); }
        internal static void Destroy(global::UGC.UGLineSymbolBase* pUGLineSymbolBase) { NativeStore.Free(pUGLineSymbolBase); }
        internal static int GetCode(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<int>(Handle, "Code");
        internal static int GetHorizonOffset(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<int>(Handle, "HorizonOffset");
        internal static double GetRotation(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<double>(Handle, "Rotation");
        internal static int[] GetSolidPattern(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<int[]>(Handle, "SolidPattern");
        internal static int GetStartWithSolid(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<int>(Handle, "StartWithSolid");
        internal static global::UGC.UGLineSymBaseData.StyleType GetStyleType(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<global::UGC.UGLineSymBaseData.StyleType>(Handle, "StyleType");
        internal static int GetVerticalLength(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<int>(Handle, "VerticalLength");
        internal static int GetVerticalOffset(global::UGC.UGLineSymbolBase* Handle) => NativeStore.Get<int>(Handle, "VerticalOffset");
        internal static void SetCode(global::UGC.UGLineSymbolBase* Handle, int value) { NativeStore.Set(Handle, "Code", value); }
        internal static void SetHorizonOffset(global::UGC.UGLineSymbolBase* Handle, int value) { NativeStore.Set(Handle, "HorizonOffset", value); }
        internal static void SetRotation(global::UGC.UGLineSymbolBase* Handle, double value) { NativeStore.Set(Handle, "Rotation", value); }
        internal static void SetSolidPattern(global::UGC.UGLineSymbolBase* Handle, int[] p1) { NativeStore.Set(Handle, "SolidPattern", p1); }
        internal static void SetStartWithSolid(global::UGC.UGLineSymbolBase* Handle, byte p1) { NativeStore.Set(Handle, "StartWithSolid", p1); }
        internal static void SetStyleType(global::UGC.UGLineSymbolBase* Handle, global::UGC.UGLineSymBaseData.StyleType p1) { NativeStore.Set(Handle, "StyleType", p1); }
        internal static void SetVerticalLength(global::UGC.UGLineSymbolBase* Handle, int value) { NativeStore.Set(Handle, "VerticalLength", value); }
        internal static void SetVerticalOffset(global::UGC.UGLineSymbolBase* Handle, int value) { NativeStore.Set(Handle, "VerticalOffset", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLineSymbolExt
    {
        private long storage;
        internal enum TokenID
        {
            TID_NONE,
            TID_ARROW,
            TID_SOILDARROW,
            TID_SOILDARROW40,
            TID_SOILDARROW60,
            TID_RHOMBIC,
            TID_ELLIPSE,
            TID_RECTANGLE,
            TID_SOILDELLIPSE,
            TID_SOILDRECTANGLE,
            TID_CUSTOMIZATION,
        }

        internal enum TokenPos
        {
            TP_HEAD,
            TP_TAIL,
            TP_SEGMENTPT,
            TP_SEGMENT1_PERSEGMENT,
            TP_POLYLINE1,
            TP_BEGPOINT,
            TP_MIDPOINT_SEGMENTED,
            TP_MIDPOINT_UNEQUAL,
            TP_MIDPOINT_EQUAL,
            TP_ENDPOINT,
            TP_START,
            TP_MIDDLE,
            TP_END,
            TP_LEFT_VERTICAL,
            TP_RIGHT_VERTICAL,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLineSymbolLib
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLinearForceInfluence
    {
        private long storage;
    }

    internal enum UGLockStateType
    {
        LockNone,
        LockRead,
        LockWrite,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLogFile
    {
        private long storage;
        internal static global::UGC.UGLogFile.LogLevelType GetLevel(global::UGC.UGLogFile* m_pUGLogFile) => NativeStore.Get<global::UGC.UGLogFile.LogLevelType>(m_pUGLogFile, "Level");
        internal static int GetMaxSize(global::UGC.UGLogFile* m_pUGLogFile) => NativeStore.Get<int>(m_pUGLogFile, "MaxSize");
        internal static void SetLevel(global::UGC.UGLogFile* m_pUGLogFile, global::UGC.UGLogFile.LogLevelType p1) { NativeStore.Set(m_pUGLogFile, "Level", p1); }
        internal static void SetMaxSize(global::UGC.UGLogFile* m_pUGLogFile, int value) { NativeStore.Set(m_pUGLogFile, "MaxSize", value); }
        internal static void SetTimeInterval(global::UGC.UGLogFile* m_pUGLogFile, global::UGC.UGLogFile.TimeInterval p1) { NativeStore.Set(m_pUGLogFile, "TimeInterval", p1); }
        internal enum LogLevelType
        {
            LOG_ALL,
            LOG_ERROR,
        }

        internal enum TimeInterval
        {
            TI_NONE,
            TI_HOUR,
            TI_DAY,
            TI_WEEK,
            TI_MONTH,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMapInfo
    {
        private long storage;
        internal static global::UGC.tagPJObjectType ugcGetProjectionType(int p0) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMapStorages
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMarkerSymFill
    {
        private long storage;
        internal static void Assign(global::UGC.UGMarkerSymFill* symFill, global::UGC.UGMarkerSymFill* pUGMarkerSymFill) { NativeStore.CopyValues(pUGMarkerSymFill, symFill); }
        internal static global::UGC.UGMarkerSymFill* Construct(global::UGC.UGMarkerSymFill* memory) => memory;
        internal static void Destruct(global::UGC.UGMarkerSymFill* ptrType) { }
        internal static global::System.Drawing.Point[] GetMarkerPoints(global::UGC.UGMarkerSymFill* m_pUGMarkerSymFill) => NativeStore.Get<global::System.Drawing.Point[]>(m_pUGMarkerSymFill, "MarkerPoints");
        internal static int Height(global::UGC.UGMarkerSymFill* symFill) => NativeStore.Get<int>(symFill, "Height");
        internal static double MarkerAngle(global::UGC.UGMarkerSymFill* symFill) => NativeStore.Get<double>(symFill, "MarkerAngle");
        internal static int MarkerID(global::UGC.UGMarkerSymFill* symFill) => NativeStore.Get<int>(symFill, "MarkerID");
        internal static double MarkerSize(global::UGC.UGMarkerSymFill* symFill) => NativeStore.Get<double>(symFill, "MarkerSize");
        internal static void SetHeight(global::UGC.UGMarkerSymFill* symFill, int value) { NativeStore.Set(symFill, "Height", value); }
        internal static void SetMarkerAngle(global::UGC.UGMarkerSymFill* symFill, double p1) { NativeStore.Set(symFill, "MarkerAngle", p1); }
        internal static void SetMarkerID(global::UGC.UGMarkerSymFill* symFill, int value) { NativeStore.Set(symFill, "MarkerID", value); }
        internal static void SetMarkerPoints(global::UGC.UGMarkerSymFill* m_pUGMarkerSymFill, global::System.Drawing.Point[] p1) { NativeStore.Set(m_pUGMarkerSymFill, "MarkerPoints", p1); }
        internal static void SetMarkerSize(global::UGC.UGMarkerSymFill* symFill, double p1) { NativeStore.Set(symFill, "MarkerSize", p1); }
        internal static void SetWidth(global::UGC.UGMarkerSymFill* symFill, int value) { NativeStore.Set(symFill, "Width", value); }
        internal static int Width(global::UGC.UGMarkerSymFill* symFill) => NativeStore.Get<int>(symFill, "Width");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMarkerSymStroke
    {
        private long storage;
        internal global::UGC.UGMarkerSymStroke* Copy(global::UGC.UGMarkerSymStroke* ugcHandle) => ugcHandle;
        internal static int GetImageHeight(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "ImageHeight");
        internal static int GetImageWidth(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "ImageWidth");
        internal static global::UGC.UGMaterial* GetMaterial(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Child<global::UGC.UGMaterial>(m_pUGMarkerSymStroke, "Material");
        internal static int GetTextHeight(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke) => NativeStore.Get<int>(m_pUGMarkerSymStroke, "TextHeight");
        internal static void SetMaterial(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, global::UGC.UGMaterial* p1) { NativeStore.Set(m_pUGMarkerSymStroke, "Material", (IntPtr)p1); }
        internal static void SetTextHeight(global::UGC.UGMarkerSymStroke* m_pUGMarkerSymStroke, int value) { NativeStore.Set(m_pUGMarkerSymStroke, "TextHeight", value); }
        internal enum BrushStyle
        {
            Solid,
            Null,
            Vertical,
            Horizontal,
            Backslash,
            Slash,
            Cross,
            DiagonalCross,
        }

        internal enum PenStyle
        {
            Solid,
            Dash,
            Dot,
            DashDot,
        }

        internal enum StorkeType
        {
            Point,
            Polyline,
            Arc,
            Polygon,
            Ellipse,
            Rectangle,
            RoundRectangle,
            Text,
            Pie,
            Chord,
            Bitmap,
            Icon,
            Compound,
            Picture,
            SVG,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMarkerSymbol
    {
        private long storage;
        internal void GetBounds(global::NativeLayouts.OgdcRect* pRect) { }
        internal static global::UGC.UGGeometry* GetGeoModel(global::UGC.UGMarkerSymbol* m_pUGSymbol) => NativeStore.Child<global::UGC.UGGeometry>(m_pUGSymbol, "GeoModel");
        internal static global::UGC.UGMarkerSymbol* New() => SymbolLibrary.New<global::UGC.UGMarkerSymbol>(SuperMap.Data.SymbolType.Marker);
        internal static global::UGC.UGSymbol* New3D() => SymbolLibrary.New<global::UGC.UGSymbol>(SuperMap.Data.SymbolType.Marker3D);
        internal static global::UGC.UGSymbol* NewPipeNode() => SymbolLibrary.New<global::UGC.UGSymbol>(SuperMap.Data.SymbolType.PipeNode);
        internal static void SetGeoModel(global::UGC.UGMarkerSymbol* m_pUGSymbol, global::UGC.UGGeometry* p1) { NativeStore.Set(m_pUGSymbol, "GeoModel", (IntPtr)p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMarkerSymbolLib
    {
        private long storage;
    }

    internal unsafe partial struct UGMaterial
    {
        internal static void Assign(global::UGC.UGMaterial* m_pMaterial, global::UGC.UGMaterial* pMaterial) { NativeStore.CopyValues(pMaterial, m_pMaterial); }
        internal static global::UGC.UGMaterial* Copy(global::UGC.UGMaterial* material2, global::UGC.UGMaterial* m_pMaterial) { NativeStore.CopyValues(m_pMaterial, material2); return material2; }
        internal static global::UGC.UGMaterial* Create(global::UGC.UGMaterial* material) => material;
        internal static void Destroy(global::UGC.UGMaterial* material) { NativeStore.Free(material); }
        internal static global::UGC.UGImageData* GetImage(int p0) => default;
        internal static string GetName(global::UGC.UGMaterial* m_pMaterial) => NativeStore.Get<string>(m_pMaterial, "Name");
        internal static double GetShininess(global::UGC.UGMaterial* material) => NativeStore.Get<double>(material, "Shininess");
        internal static string GetTextureFile(global::UGC.UGMaterial* m_pMaterial) => NativeStore.Get<string>(m_pMaterial, "TextureFile");
        internal static global::UGC.UGMaterial* New() => (global::UGC.UGMaterial*)NativeStore.Alloc(sizeof(global::UGC.UGMaterial));
        internal static void SetName(global::UGC.UGMaterial* m_pMaterial, string value) { NativeStore.Set(m_pMaterial, "Name", value); }
        internal static void SetShininess(global::UGC.UGMaterial* material, float value) { NativeStore.Set(material, "Shininess", value); }
        internal static void SetTextureFile(global::UGC.UGMaterial* m_pMaterial, string value) { NativeStore.Set(m_pMaterial, "TextureFile", value); }
    }

    internal enum UGMaterialParamType
    {
        PBRMetallicRough,
        PBRSpecularGlossy,
        Common,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMaterialSymFill
    {
        private long storage;
        internal static int GetParameterCount(global::UGC.UGMaterialSymFill* pMaterialFill) => NativeStore.Get<int>(pMaterialFill, "ParameterCount");
        internal static string GetParameterDescription(global::UGC.UGMaterialSymFill* pMaterialFill, int i) => default;
        internal static string GetParameterLabel(global::UGC.UGMaterialSymFill* pMaterialFill, int i) => default;
        internal static object GetParameterMaxValue(global::UGC.UGMaterialSymFill* pMaterialFill, int i) => default;
        internal static object GetParameterMinValue(global::UGC.UGMaterialSymFill* pMaterialFill, int i) => default;
        internal static string GetParameterName(global::UGC.UGMaterialSymFill* pMaterialFill, int i) => default;
        internal static object GetParameterValue(global::UGC.UGMaterialSymFill* pMaterialFill, int i) => default;
        internal static global::UGC.UGFillSymbolBase* New(int effectType) => (global::UGC.UGFillSymbolBase*)NativeStore.Alloc(sizeof(global::UGC.UGFillSymbolBase));
        internal static void SetParameterValue(global::UGC.UGMaterialSymFill* pMaterialFill, string name, object value) { NativeStore.Set(pMaterialFill, "Parameter" + name, value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMaterialSymbol
    {
        private long storage;
        internal static int GetMaterial(global::UGC.UGFillSymbolBase* ugcHandle) => NativeStore.Get<int>(ugcHandle, "Material");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMatrix4d
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMemRecordset
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMesh
    {
        private long storage;
        internal static global::UGC.UGMesh* Clone(global::UGC.UGMesh* m_pMesh) { if (m_pMesh == null) return null; var copy = (global::UGC.UGMesh*)NativeStore.Alloc(sizeof(global::UGC.UGMesh)); NativeStore.CopyValues(m_pMesh, copy); return copy; }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModelEM
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModelMaterial
    {
        private long storage;
        internal static global::UGC.UGModelMaterial* Clone(global::UGC.UGModelMaterial* m_pMaterial) { if (m_pMaterial == null) return null; var copy = (global::UGC.UGModelMaterial*)NativeStore.Alloc(sizeof(global::UGC.UGModelMaterial)); NativeStore.CopyValues(m_pMaterial, copy); return copy; }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModelNode
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModelNodePro
    {
        private long storage;
        internal static void Clone(global::UGC.UGModelNode* pModeNode, global::UGC.UGModelNode* ugcHandle) { NativeStore.Set(pModeNode, "Model", (IntPtr)ugcHandle); }
        internal static global::UGC.UGModelNode* GetModelNode(global::UGC.UGModelNode* pNewModeNode) => NativeStore.Child<global::UGC.UGModelNode>(pNewModeNode, "ModelNode");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModelSkeleton
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModelTexture
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGMutex
    {
        private long storage;
        internal void Destroy() { }
        internal static global::UGC.UGMutex* New(int p0) => (global::UGC.UGMutex*)NativeStore.Alloc(sizeof(global::UGC.UGMutex));
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGNetCDFDatasetRasterInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGNodeAnimationInfo
    {
        private long storage;
        internal static void SetCallbackHandle(global::UGC.UGNodeAnimationInfo* pUGAnimation, long p1) { NativeStore.Set(pUGAnimation, "CallbackHandle", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGOffsetAction
    {
        private long storage;
        internal static global::UGC.UGGeoAction* Create(global::UGC.UGOffsetAction* action) => default;
        internal static global::UGC.UGGeoAction* Create(global::UGC.UGOffsetAction* action, double dx, double dy) => default;
        internal static global::UGC.UGGeoAction* Create(global::UGC.UGOffsetAction* action, double dx, double dy, double dz) => default;
        internal static global::UGC.UGOffsetAction* New() => (global::UGC.UGOffsetAction*)NativeStore.Alloc(sizeof(global::UGC.UGOffsetAction));
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGParticleEffect
    {
        private long storage;
    }

    internal enum UGParticleEffectType
    {
        Fountain,
        Rain,
        Snow,
        Smoke,
        Traffic,
        Fireworks,
        Galaxy,
        Snake,
        FireE,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGParticleSystem
    {
        private long storage;
        internal static global::UGC.UGParticleSystem* Clone(global::UGC.UGParticleSystem* pUGParticleSystem) { if (pUGParticleSystem == null) return null; var copy = (global::UGC.UGParticleSystem*)NativeStore.Alloc(sizeof(global::UGC.UGParticleSystem)); NativeStore.CopyValues(pUGParticleSystem, copy); return copy; }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGPen
    {
        private long storage;
        internal enum PenStyle
        {
            Solid,
            Dash,
            Dot,
            DashDot,
            DashDotDot,
            Null,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGPipeNodePattern
    {
        private long storage;
        // The engine's parameters of a pipe node: name, description, default value, range.
        private static readonly (string Name, string Description, object Value, object Min, object Max)[] Parameters =
        {
            ("CoverLength", "The length of the cover at each end of the pipe node", 1.0, 0.0, 100.0),
            ("SliceNum", "The number of slices round the pipe node", 16, 3, 255),
        };
        internal static int GetParameterCount(global::UGC.UGPipeNodePattern* pPattern) => Parameters.Length;
        internal static string GetParameterDescription(global::UGC.UGPipeNodePattern* pPattern, int i) => Parameters[i].Description;
        internal static string GetParameterLabel(global::UGC.UGPipeNodePattern* pPattern, int i) => Parameters[i].Name;
        internal static object GetParameterMaxValue(global::UGC.UGPipeNodePattern* pPattern, int i) => Parameters[i].Max;
        internal static object GetParameterMinValue(global::UGC.UGPipeNodePattern* pPattern, int i) => Parameters[i].Min;
        internal static string GetParameterName(global::UGC.UGPipeNodePattern* pPattern, int i) => Parameters[i].Name;
        internal static object GetParameterValue(global::UGC.UGPipeNodePattern* pPattern, int i) => NativeStore.Get(pPattern, Parameters[i].Name, Parameters[i].Value);
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGPlane
    {
        private long storage;
    }

    internal enum UGPostOption
    {
        opTarget,
        opCurrent,
        opCommon,
    }

    internal unsafe partial struct UGPrimeMeridian
    {
        internal static double GetLongitudeValue(global::UGC.UGPrimeMeridian* m_pUGPrimeMeridian) => NativeStore.Get<double>(m_pUGPrimeMeridian, "LongitudeValue");
        internal static void SetLongitudeValue(global::UGC.UGPrimeMeridian* m_pUGPrimeMeridian, double value) { NativeStore.Set(m_pUGPrimeMeridian, "LongitudeValue", value); }
        internal static void SetType(global::UGC.UGPrimeMeridian* m_pUGPrimeMeridian, global::UGC.tagPJPrimeMeridianType value) { NativeStore.Set(m_pUGPrimeMeridian, "Type", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGPrjCoordSys
    {
        private long storage;
        internal static int FromXML(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys, string xml, int version) => default;
        internal static long GetCoordUnit(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys) => NativeStore.Get<long>(m_pUGPrjCoordSys, "CoordUnit", (long)Unit.Meter);
        internal static long GetDistanceUnit(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys) => NativeStore.Get<long>(m_pUGPrjCoordSys, "DistanceUnit", (long)Unit.Meter);
        internal static global::UGC.UGPrjCoordSys* New() => (global::UGC.UGPrjCoordSys*)NativeStore.Alloc(sizeof(global::UGC.UGPrjCoordSys));
        internal static void SetCoordUnit(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys, long value) { NativeStore.Set(m_pUGPrjCoordSys, "CoordUnit", value); }
        internal static void SetDistanceUnit(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys, long value) { NativeStore.Set(m_pUGPrjCoordSys, "DistanceUnit", value); }
        internal static string ToXML(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys, int version) => default;
        internal static int ugcGetGeoCoordSys(global::UGC.UGPrjCoordSys* ugcHandle) => NativeStore.Get<int>(ugcHandle, "GeoCoordSys");
        internal static int ugcGetMapInfo(global::UGC.UGPrjCoordSys* ugcHandle) => NativeStore.Get<int>(ugcHandle, "MapInfo");
        internal enum PrjFileType
        {
            ESRI,
            SUPERMAP,
        }

        internal enum PrjFileVersion
        {
            UGC60,
            SFC60,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGPrjParams
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGPrjTranslator
    {
        private long storage;
        internal static global::UGC.UGDataset* ConvertDataset(global::UGC.UGDataset* ugcHandle, global::UGC.UGPrjCoordSys* ugcHandle1, global::UGC.UGDataSource* ugcHandle2, string targetDatasetName, global::UGC.UGGeoTransParams* p4, int coordSysTransMethod, global::System.IntPtr runnableHandle) => default;
    }

    internal unsafe partial struct UGProjection
    {
        internal static void SetType(global::UGC.UGProjection* m_pUGProjection, global::UGC.tagPJObjectType value) { NativeStore.Set(m_pUGProjection, "Type", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGQueryDef
    {
        private long storage;
        internal static string GetAttributeFilter(global::UGC.UGQueryDef* Handle) => NativeStore.Get<string>(Handle, "AttributeFilter");
        internal static global::NativeLayouts.OgdcQueryDef.CursorType GetCursorType(global::UGC.UGQueryDef* Handle) => NativeStore.Get<global::NativeLayouts.OgdcQueryDef.CursorType>(Handle, "CursorType");
        internal static string GetGroupBy(global::UGC.UGQueryDef* Handle) => NativeStore.Get<string>(Handle, "GroupBy");
        internal static bool GetHasGeometry(global::UGC.UGQueryDef* Handle) => NativeStore.Get<bool>(Handle, "HasGeometry");
        internal static global::NativeLayouts.OgdcJoinItemArray* GetJoinItems(global::UGC.UGQueryDef* m_pQueryDef) => NativeStore.Child<global::NativeLayouts.OgdcJoinItemArray>(m_pQueryDef, "JoinItems");
        internal static global::NativeLayouts.NativeLinkItems* GetLinkItems(global::UGC.UGQueryDef* m_pQueryDef) => NativeStore.Child<global::NativeLayouts.NativeLinkItems>(m_pQueryDef, "LinkItems");
        internal static string GetOrderBy(global::UGC.UGQueryDef* Handle) => NativeStore.Get<string>(Handle, "OrderBy");
        internal static string GetResultFields(global::UGC.UGQueryDef* Handle) => NativeStore.Get<string>(Handle, "ResultFields");
        internal static void SetAttributeFilter(global::UGC.UGQueryDef* Handle, string value) { NativeStore.Set(Handle, "AttributeFilter", value); }
        internal static void SetCursorType(global::UGC.UGQueryDef* Handle, global::NativeLayouts.OgdcQueryDef.CursorType p1) { NativeStore.Set(Handle, "CursorType", p1); }
        internal static void SetGroupBy(global::UGC.UGQueryDef* Handle, string p1) { NativeStore.Set(Handle, "GroupBy", p1); }
        internal static void SetHasGeometry(global::UGC.UGQueryDef* Handle, bool value) { NativeStore.Set(Handle, "HasGeometry", value); }
        internal static void SetOrderBy(global::UGC.UGQueryDef* Handle, string p1) { NativeStore.Set(Handle, "OrderBy", p1); }
        internal static void SetResultFields(global::UGC.UGQueryDef* Handle, string p1) { NativeStore.Set(Handle, "ResultFields", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRangeInfo
    {
        private long storage;
        internal enum RangeType
        {
            CLOSECLOSE,
            OPENCLOSE,
            CLOSEOPEN,
            OPENOPEN,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRasterStatisticsInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRecordset
    {
        private long storage;
        internal static void GetBounds(global::UGC.UGRecordset* Handle, out double left, out double bottom, out double right, out double top) { left = default; bottom = default; right = default; top = default; }
        internal static int IsReadOnly(global::UGC.UGRecordset* Handle) => NativeStore.Get<int>(Handle, "ReadOnly");
        internal static int SetRepresentation(global::UGC.UGRecordset* Handle, string representationField, global::UGC.UGRepresentationElement* pElement, object customValue) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRectify
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRectifyErrors
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRenderParameter
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRepresentationElement
    {
        private long storage;
        internal static global::UGC.UGRepresentationElement* New() => (global::UGC.UGRepresentationElement*)NativeStore.Alloc(sizeof(global::UGC.UGRepresentationElement));
        internal enum UGRepresentationElementType
        {
            UGCRete_Original,
            UGCRete_Style,
            UGCRete_Geometry,
            UGCRete_GeometryAndStyle,
            UGCRete_Invisible,
        }

    }

    internal unsafe partial struct UGRepresentationElementPro
    {
        internal static global::UGC.UGGeometry* GetGeometry(global::UGC.UGRepresentationElement* m_pUGRepresentationElement) => NativeStore.Child<global::UGC.UGGeometry>(m_pUGRepresentationElement, "Geometry");
        internal static void SetGeometry(global::UGC.UGRepresentationElement* m_pUGRepresentationElement, global::UGC.UGGeometry* p1) { NativeStore.Set(m_pUGRepresentationElement, "Geometry", (IntPtr)p1); }
        internal static void SetTypeDynamic(global::UGC.UGRepresentationElement* m_pUGRepresentationElement, int p1) { NativeStore.Set(m_pUGRepresentationElement, "Type", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGResources
    {
        private long storage;
        internal static void CopyFillLibrary(global::UGC.UGResources* m_pUGResources, global::UGC.UGResources* ugcHandle) { NativeStore.CopyValues(ugcHandle, m_pUGResources); }
        internal static void CopyLineLibrary(global::UGC.UGResources* m_pUGResources, global::UGC.UGResources* ugcHandle) { NativeStore.CopyValues(ugcHandle, m_pUGResources); }
        internal static void CopyMarkerLibrary(global::UGC.UGResources* m_pUGResources, global::UGC.UGResources* ugcHandle) { NativeStore.CopyValues(ugcHandle, m_pUGResources); }
        internal static global::UGC.UGFillSymbolLib* GetFillLibrary(global::UGC.UGResources* m_pUGResources) => NativeStore.Child<global::UGC.UGFillSymbolLib>(m_pUGResources, "FillLibrary");
        internal static global::UGC.UGLineSymbolLib* GetLineLibrary(global::UGC.UGResources* m_pUGResources) => NativeStore.Child<global::UGC.UGLineSymbolLib>(m_pUGResources, "LineLibrary");
        internal static global::UGC.UGMarkerSymbolLib* GetMarkerLibrary(global::UGC.UGResources* m_pUGResources) => NativeStore.Child<global::UGC.UGMarkerSymbolLib>(m_pUGResources, "MarkerLibrary");
        internal static global::UGC.UGResources* New() => (global::UGC.UGResources*)NativeStore.Alloc(sizeof(global::UGC.UGResources));
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRibbonTrailSymLine
    {
        private long storage;
        internal static int GetParameterCount(global::UGC.UGRibbonTrailSymLine* pTrailLine) => NativeStore.Get<int>(pTrailLine, "ParameterCount");
        internal static string GetParameterDescription(global::UGC.UGRibbonTrailSymLine* pTrailLine, int i) => default;
        internal static string GetParameterLabel(global::UGC.UGRibbonTrailSymLine* pTrailLine, int i) => default;
        internal static object GetParameterMaxValue(global::UGC.UGRibbonTrailSymLine* pTrailLine, int i) => default;
        internal static object GetParameterMinValue(global::UGC.UGRibbonTrailSymLine* pTrailLine, int i) => default;
        internal static string GetParameterName(global::UGC.UGRibbonTrailSymLine* pTrailLine, int i) => default;
        internal static object GetParameterValue(global::UGC.UGRibbonTrailSymLine* pTrailLine, int i) => default;
        internal static void SetParameterValue(global::UGC.UGRibbonTrailSymLine* pRibbonTrailSymLine, string name, object value) { NativeStore.Set(pRibbonTrailSymLine, "Parameter" + name, value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRoot3D
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRotateAction
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGRotationInfluence
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGScaleInfluence
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGScene3D
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSceneStorage
    {
        private long storage;
        internal static void Clear(global::UGC.UGSceneStorages* m_pUGSceneStorages) { }
        internal static int GetCount(global::UGC.UGSceneStorages* m_pUGSceneStorages) => NativeStore.Get<int>(m_pUGSceneStorages, "Count");
        internal static string GetName(global::UGC.UGSceneStorages* m_pUGSceneStorages, int index) => default;
        internal static string GetXML(global::UGC.UGSceneStorages* m_pUGSceneStorages, int index) => default;
        internal static bool Remove(global::UGC.UGSceneStorages* m_pUGSceneStorages, int index) => default;
        internal static bool Rename(global::UGC.UGSceneStorages* m_pUGSceneStorages, int index, string newName) => default;
        internal static bool SetXML(global::UGC.UGSceneStorages* m_pUGSceneStorages, int index, string xml) => default;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSceneStorages
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSpatialIndexInfo
    {
        private long storage;
        internal static void GetGridCenter(global::UGC.UGSpatialIndexInfo* CheckedHandle, out double x, out double y) { x = default; y = default; }
        internal static double GetGridSize(global::UGC.UGSpatialIndexInfo* CheckedHandle, int p1) => default;
        internal static global::UGC.IndexType GetIndexType(global::UGC.UGSpatialIndexInfo* CheckedHandle) => NativeStore.Get<global::UGC.IndexType>(CheckedHandle, "IndexType");
        internal static int GetLeafObjectCount(global::UGC.UGSpatialIndexInfo* CheckedHandle) => NativeStore.Get<int>(CheckedHandle, "LeafObjectCount");
        internal static string GetTileField(global::UGC.UGSpatialIndexInfo* CheckedHandle) => NativeStore.Get<string>(CheckedHandle, "TileField");
        internal static double GetTileHeight(global::UGC.UGSpatialIndexInfo* CheckedHandle) => NativeStore.Get<double>(CheckedHandle, "TileHeight");
        internal static double GetTileWidth(global::UGC.UGSpatialIndexInfo* CheckedHandle) => NativeStore.Get<double>(CheckedHandle, "TileWidth");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSpatialQuery
    {
        private long storage;
        internal enum UGSpatialQueryMode
        {
            SQM_IDENTITY,
            SQM_DISJOINT,
            SQM_INTERSECT,
            SQM_TOUCH,
            SQM_OVERLAP,
            SQM_CROSS,
            SQM_WITHIN,
            SQM_CONTAIN,
            SQM_INNER_INTERSECT,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSpatialTemporal
    {
        private long storage;
        internal static void Copy(global::UGC.UGSpatialTemporal* m_pUGSpatialTemporal, global::UGC.UGSpatialTemporal* Handle) { NativeStore.CopyValues(Handle, m_pUGSpatialTemporal); }
        internal static string GetName(global::UGC.UGSpatialTemporal* Handle) => NativeStore.Get<string>(Handle, "Name");
        internal static global::UGC.UGSpatialTemporal* New() => (global::UGC.UGSpatialTemporal*)NativeStore.Alloc(sizeof(global::UGC.UGSpatialTemporal));
        internal static void SetName(global::UGC.UGSpatialTemporal* Handle, string value) { NativeStore.Set(Handle, "Name", value); }
    }

    internal unsafe partial struct UGSpheroid
    {
        internal static double GetAxis(global::UGC.UGSpheroid* m_pUGSpheroid) => NativeStore.Get<double>(m_pUGSpheroid, "Axis");
        internal static double GetFlatten(global::UGC.UGSpheroid* m_pUGSpheroid) => NativeStore.Get<double>(m_pUGSpheroid, "Flatten");
        internal static void SetAxis(global::UGC.UGSpheroid* m_pUGSpheroid, double value) { NativeStore.Set(m_pUGSpheroid, "Axis", value); }
        internal static void SetFlatten(global::UGC.UGSpheroid* m_pUGSpheroid, double value) { NativeStore.Set(m_pUGSpheroid, "Flatten", value); }
        internal static void SetType(global::UGC.UGSpheroid* m_pUGSpheroid, global::UGC.tagPJSpheroidType value) { NativeStore.Set(m_pUGSpheroid, "Type", value); }
    }

    internal enum UGStatisticMode
    {
        MAXIMUM,
        MINIMUM,
        AVERAGE,
        SUM,
        STDDEVIATION,
        VARIANCE,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGStyle
    {
        private long storage;
        internal static global::UGC.UGSymbol* GetOwnSymbol(global::UGC.UGStyle* CheckedHandle, string kind) => default;
        internal static void SetOwnSymbol(global::UGC.UGStyle* CheckedHandle, string kind, global::UGC.UGSymbol* p2) { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSubText
    {
        private long storage;
        internal static void Destroy(global::UGC.UGSubText* pUGSubText) { NativeStore.Free(pUGSubText); }
        internal static string GetDynamicText(global::UGC.UGSubText* Handler) => NativeStore.Get<string>(Handler, "DynamicText");
        internal static double GetRotation(global::UGC.UGSubText* Handler) => NativeStore.Get<double>(Handler, "Rotation");
        internal static int GetSign(global::UGC.UGSubText* Handler) => NativeStore.Get<int>(Handler, "Sign");
        internal static string GetText(global::UGC.UGSubText* Handler) => NativeStore.Get<string>(Handler, "Text");
        internal static global::UGC.UGSubText* New() => (global::UGC.UGSubText*)NativeStore.Alloc(sizeof(global::UGC.UGSubText));
        internal static void SetDynamicText(global::UGC.UGSubText* Handler, string p1) { NativeStore.Set(Handler, "DynamicText", p1); }
        internal static void SetRotation(global::UGC.UGSubText* Handler, double value) { NativeStore.Set(Handler, "Rotation", value); }
        internal static void SetText(global::UGC.UGSubText* Handler, string p1) { NativeStore.Set(Handler, "Text", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSubText3D
    {
        private long storage;
        internal static string GetText(global::UGC.UGSubText3D* Handler) => NativeStore.Get<string>(Handler, "Text");
        internal static global::UGC.UGSubText3D* New() => (global::UGC.UGSubText3D*)NativeStore.Alloc(sizeof(global::UGC.UGSubText3D));
        internal static void SetText(global::UGC.UGSubText3D* Handler, string p1) { NativeStore.Set(Handler, "Text", p1); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSymbol
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSymbolGroup
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSymbolLib
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGTable
    {
        private long storage;
    }

    internal unsafe partial struct UGTextStyle
    {
        internal static string GetFaceName(global::UGC.UGTextStyle* m_pUGTextStyle) => NativeStore.Get<string>(m_pUGTextStyle, "FaceName");
        internal static void SetFaceName(global::UGC.UGTextStyle* m_pUGTextStyle, string p1) { NativeStore.Set(m_pUGTextStyle, "FaceName", p1); }
    }

    internal enum UGTextureRepeatMode
    {
        RepeatTimes,
        RealSize,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGTimeCondition
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGTopoResample
    {
        private long storage;
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal unsafe partial struct UGResampleInformation
        {
            private long storage;
        }

        internal enum UGResampleType
        {
            UGNative,
            UGGeneral,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGUpdateAttribute
    {
        private long storage;
        internal enum enumRelType
        {
            UGOne,
            UGTwo,
            UGThree,
        }

        internal enum enumUAStatisticType
        {
            None,
            UGCount,
            UGTotal,
            UGMax,
            UGMin,
            UGFIRST,
            UGLAST,
            UGMAXSIZE,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGVersionInfo
    {
        private long storage;
        internal static global::System.DateTime GetCreatedTime(global::UGC.UGVersionInfo* pUGVersionInfo) => NativeStore.Get<global::System.DateTime>(pUGVersionInfo, "CreatedTime");
        internal static string GetDescription(global::UGC.UGVersionInfo* pUGVersionInfo) => NativeStore.Get<string>(pUGVersionInfo, "Description");
        internal static int GetID(global::UGC.UGVersionInfo* pUGVersionInfo) => NativeStore.Get<int>(pUGVersionInfo, "ID");
        internal static string GetName(global::UGC.UGVersionInfo* pUGVersionInfo) => NativeStore.Get<string>(pUGVersionInfo, "Name");
        internal static int GetParentID(global::UGC.UGVersionInfo* pUGVersionInfo) => NativeStore.Get<int>(pUGVersionInfo, "ParentID");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGVersionManager
    {
        private long storage;
        internal static global::UGC.UGRecordset* GetReconcileCommonRecordsetByMAP(global::UGC.UGVersionManager* m_pUGVersionManager, global::UGC.UGDataset* ugcHandle, global::UGC.UGQueryDef* ugcHandle2) => default;
        internal static global::UGC.UGRecordset* GetReconcileCurrentRecordsetByMAP(global::UGC.UGVersionManager* m_pUGVersionManager, global::UGC.UGDataset* ugcHandle, global::UGC.UGQueryDef* ugcHandle2) => default;
        internal static global::UGC.UGRecordset* GetReconcileTargetRecordsetByMAP(global::UGC.UGVersionManager* m_pUGVersionManager, global::UGC.UGDataset* ugcHandle, global::UGC.UGQueryDef* ugcHandle2) => default;
        internal static int IsSaveNeededByMAP(global::UGC.UGVersionManager* m_pUGVersionManager, global::UGC.UGDataset* ugcHandle) => default;
        internal static int ReconcileByMAP(global::UGC.UGVersionManager* pUGVersionManager, global::UGC.UGDataset* ugcHandle, string targetVersionName, int option, out int[] conflictIds) { conflictIds = default; return default; }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGVertexPackage
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGVertexPackageExact
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGWorkspace
    {
        private long storage;
        internal static void Close(global::UGC.UGWorkspace* pWorkspace) { }
        internal static void Delete(global::UGC.UGWorkspace* m_pUGWorkspace) { NativeStore.Free(m_pUGWorkspace); }
        internal static string GetCaption(global::UGC.UGWorkspace* Handle) => NativeStore.Get(Handle, "Caption", string.Empty);
        internal static global::UGC.UGWorkspaceConnection* GetConnection(global::UGC.UGWorkspace* m_pUGWorkspace) => NativeStore.Child<global::UGC.UGWorkspaceConnection>(m_pUGWorkspace, "Connection");
        internal static string GetDescription(global::UGC.UGWorkspace* Handle) => NativeStore.Get(Handle, "Description", string.Empty);
        internal static global::UGC.UGLayoutStorages* GetLayoutStorages(global::UGC.UGWorkspace* m_pUGWorkspace) => NativeStore.Child<global::UGC.UGLayoutStorages>(m_pUGWorkspace, "LayoutStorages");
        internal static global::UGC.UGMapStorages* GetMapStorages(global::UGC.UGWorkspace* m_pUGWorkspace) => NativeStore.Child<global::UGC.UGMapStorages>(m_pUGWorkspace, "MapStorages");
        internal static global::UGC.UGResources* GetResources(global::UGC.UGWorkspace* m_pUGWorkspace) => NativeStore.Child<global::UGC.UGResources>(m_pUGWorkspace, "Resources");
        internal static global::UGC.UGSceneStorages* GetSceneStorages(global::UGC.UGWorkspace* m_pUGWorkspace) => NativeStore.Child<global::UGC.UGSceneStorages>(m_pUGWorkspace, "SceneStorages");
        internal static global::UGC.UGWorkspace.UGWorkspaceType GetWorkspaceType(global::UGC.UGWorkspace* Handle) => NativeStore.Get<global::UGC.UGWorkspace.UGWorkspaceType>(Handle, "WorkspaceType");
        internal static int IsModified(global::UGC.UGWorkspace* Handle) => NativeStore.Get<int>(Handle, "Modified");
        internal static global::UGC.UGWorkspace* New() => (global::UGC.UGWorkspace*)NativeStore.Alloc(sizeof(global::UGC.UGWorkspace));
        internal static int Save(global::UGC.UGWorkspace* Handle) => default;
        internal static int SaveAs(global::UGC.UGWorkspace* pWorkspace, global::UGC.UGWorkspaceConnection* ugcHandle) => default;
        internal static void SetCaption(global::UGC.UGWorkspace* Handle, string p1) { NativeStore.Set(Handle, "Caption", p1); }
        internal static void SetDescription(global::UGC.UGWorkspace* Handle, string p1) { NativeStore.Set(Handle, "Description", p1); }
        internal static void SetModified(global::UGC.UGWorkspace* Handle, byte p1) { NativeStore.Set(Handle, "Modified", p1); }
        internal enum UGWorkspaceType
        {
            kDefault,
            kSXWType,
            kSMWType,
            kGeoDatabaseOracle,
            kGeoDatabaseMSSQL,
            kSXWUFileType,
            kSMWUFileType,
            kGeoDatabaseDM,
            kGeoDatabaseMYSQL,
            kGeoDatabasePGSQL,
            kGeoDatabaseMONGO,
            kGeoDatabasePGIS,
            kGeoDatabaseHWPGIS,
        }

    }

    internal unsafe partial struct UGWorkspaceConnection
    {
        internal static void Delete(global::UGC.UGWorkspaceConnection* m_pUGWorkspaceConnection) { NativeStore.Free(m_pUGWorkspaceConnection); }
        internal static string GetDatabase(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<string>(Handle, "Database");
        internal static string GetDriver(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<string>(Handle, "Driver");
        internal static string GetName(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<string>(Handle, "Name");
        internal static string GetPassword(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<string>(Handle, "Password");
        internal static string GetServer(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<string>(Handle, "Server");
        internal static string GetUser(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<string>(Handle, "User");
        internal static uint GetVersion(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<uint>(Handle, "Version");
        internal static global::UGC.UGWorkspace.UGWorkspaceType GetWorkspaceType(global::UGC.UGWorkspaceConnection* Handle) => NativeStore.Get<global::UGC.UGWorkspace.UGWorkspaceType>(Handle, "WorkspaceType");
        internal static global::UGC.UGWorkspaceConnection* New() => (global::UGC.UGWorkspaceConnection*)NativeStore.Alloc(sizeof(global::UGC.UGWorkspaceConnection));
        internal static void SetDatabase(global::UGC.UGWorkspaceConnection* Handle, string p1) { NativeStore.Set(Handle, "Database", p1); }
        internal static void SetDriver(global::UGC.UGWorkspaceConnection* Handle, string p1) { NativeStore.Set(Handle, "Driver", p1); }
        internal static void SetName(global::UGC.UGWorkspaceConnection* Handle, string p1) { NativeStore.Set(Handle, "Name", p1); }
        internal static void SetPassword(global::UGC.UGWorkspaceConnection* Handle, string p1) { NativeStore.Set(Handle, "Password", p1); }
        internal static void SetServer(global::UGC.UGWorkspaceConnection* Handle, string p1) { NativeStore.Set(Handle, "Server", p1); }
        internal static void SetUser(global::UGC.UGWorkspaceConnection* Handle, string p1) { NativeStore.Set(Handle, "User", p1); }
        internal static void SetVersion(global::UGC.UGWorkspaceConnection* Handle, uint p1) { NativeStore.Set(Handle, "Version", p1); }
        internal static void SetWorkspaceType(global::UGC.UGWorkspaceConnection* Handle, global::UGC.UGWorkspace.UGWorkspaceType p1) { NativeStore.Set(Handle, "WorkspaceType", p1); }
    }

    internal enum tagDatumType
    {
        usrDatum,
    }

    internal enum tagGeoCoordSysType
    {
        egcsMAP,
        usrGeoCoordSys,
    }

    internal enum tagPJCoordSysType
    {
        PCS_USER_DEFINED = -1,
        PCS_NON_EARTH,
        PCS_EARTH_LONGITUDE_LATITUDE,
    }

    internal enum tagPJObjectType
    {
        epjGaussKruger,
    }

    internal enum tagPJPrimeMeridianType
    {
        PRIME_USER_DEFINED,
    }

    internal enum tagPJSpatialRefType
    {
        emSpatialRefNone,
        emSpatialRefLonLat,
        emSpatialRefEarth,
        PJ_COORDSYS_TYPE_NON_EARTH = emSpatialRefNone,
        PJ_COORDSYS_TYPE_EARTH_LONGITUDE_LATITUDE = emSpatialRefLonLat,
        PJSRT_NONEARTH = emSpatialRefNone,
        PJSRT_GEO = emSpatialRefLonLat,
    }

    internal enum tagPJSpheroidType
    {
        SPHEROID_USER_DEFINED,
    }

}

