// Stands in for the absent native engine: the two TIN terrain cache builders CacheBuilderTIN keeps
// in step, their parameter objects, and the TIN tile and terrain info objects. Settings are kept
// per object in the shared value store; reading tiles, validating cache info, deriving level
// errors and building caches are the engine's work, so they report failure (0).
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct UGTINCacheBuilder
    {
        private long storage;
        /// <summary>The builder's parameters, handed out by GetCacheParam.</summary>
        internal UGTINMesh param;

        internal static UGTINCacheBuilder* Initialize() => NativeStore.Alloc<UGTINCacheBuilder>();
        internal static void Dispose(UGTINCacheBuilder* p) => NativeStore.Free(p);
        internal static UGTINMesh* GetCacheParam(UGTINCacheBuilder* p) => &p->param;
        internal static void SetSourceDataset(UGTINCacheBuilder* p, UGDataset* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static void SetStopCallBackParam(UGTINCacheBuilder* p, void* callback, void* cookie) { }
        internal static void AddStepListener(UGTINCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static void SetClipRegion(UGTINCacheBuilder* p, UGGeoRegion* region) => NativeStore.Set(p, "ClipRegion", (System.IntPtr)region);
        internal static double GetDealtOfEndLevel(UGTINCacheBuilder* p) => NativeStore.Get<double>(p, "DealtOfEndLevel");
        internal static void SetDealtOfEndLevel(UGTINCacheBuilder* p, double value) => NativeStore.Set(p, "DealtOfEndLevel", value);
        internal static uint GetThreadCount(UGTINCacheBuilder* p) => NativeStore.Get<uint>(p, "ThreadCount");
        internal static void SetThreadCount(UGTINCacheBuilder* p, uint value) => NativeStore.Set(p, "ThreadCount", value);
        internal static TilingScheme GetTilingScheme(UGTINCacheBuilder* p) => NativeStore.Get<TilingScheme>(p, "TilingScheme");
        internal static void SetTilingScheme(UGTINCacheBuilder* p, TilingScheme value) => NativeStore.Set(p, "TilingScheme", value);
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct UGTINCacheBuilder2
    {
        private long storage;
        /// <summary>The builder's parameters, handed out by GetCacheParam.</summary>
        internal UGSCTFile param;

        internal static UGTINCacheBuilder2* Initialize() => NativeStore.Alloc<UGTINCacheBuilder2>();
        internal static void Dispose(UGTINCacheBuilder2* p) => NativeStore.Free(p);
        internal static UGSCTFile* GetCacheParam(UGTINCacheBuilder2* p) => &p->param;
        internal static byte BuildS3M(UGTINCacheBuilder2* p, string outputFolder) => 0;
        internal static void SetSourceDataset(UGTINCacheBuilder2* p, UGDataset* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static void SetStopCallBackParam(UGTINCacheBuilder2* p, void* callback, void* cookie) { }
        internal static void AddStepListener(UGTINCacheBuilder2* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static void SetClipRegion(UGTINCacheBuilder2* p, UGGeoRegion* region) => NativeStore.Set(p, "ClipRegion", (System.IntPtr)region);
        internal static void SetThreadCount(UGTINCacheBuilder2* p, uint value) => NativeStore.Set(p, "ThreadCount", value);
        internal static void SetTilingScheme(UGTINCacheBuilder2* p, TilingScheme value) => NativeStore.Set(p, "TilingScheme", value);
        internal static int GetBeginPyramidLevel(UGSCTFile* param) => NativeStore.Get<int>(param, "BeginPyramidLevel");
        internal static int GetEndPyramidLevel(UGSCTFile* param) => NativeStore.Get<int>(param, "EndPyramidLevel");
        /// <summary>The error allowed at a level, which the engine derives from the level: none here.</summary>
        internal static double CalDealtOfLevelZero(uint level, double scale, double offset, int maxLevel, double semiMajorAxis) => 0;
    }

    /// <summary>TIN terrain cache parameters and info.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGTINMesh
    {
        private long storage;
        internal enum StoreType { TSM_Original = 0, TSM_Compact = 1, TSM_Single = 2 }

        internal static UGTINMesh* Initialize() => NativeStore.Alloc<UGTINMesh>();
        internal static void Dispose(UGTINMesh* p) => NativeStore.Free(p);
        /// <summary>Whether the info describes a readable cache, which the engine checks: never here.</summary>
        internal static int IsValid(UGTINMesh* p) => 0;
        internal static byte IsCompressed(UGTINMesh* p) => NativeStore.Get<byte>(p, "Compressed");
        internal static void SetCompressed(UGTINMesh* p, byte value) => NativeStore.Set(p, "Compressed", value);
        internal static StoreType GetStoreType(UGTINMesh* p) => NativeStore.Get<StoreType>(p, "StoreType");
        internal static void SetStoreType(UGTINMesh* p, StoreType value) => NativeStore.Set(p, "StoreType", value);
        internal static uint GetBlockScale(UGTINMesh* p) => NativeStore.Get<uint>(p, "BlockScale");
        internal static void SetBlockScale(UGTINMesh* p, uint value) => NativeStore.Set(p, "BlockScale", value);
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGSCTFile
    {
        private long storage;

        internal static void SetCompressType(UGSCTFile* p, UGSCTParser.ExtFileType value) => NativeStore.Set(p, "CompressType", value);
        internal static void SetSCTStorageType(UGSCTFile* p, SCTStorageType value) => NativeStore.Set(p, "StorageType", value);
        internal static void SetBlockScale(UGSCTFile* p, int value) => NativeStore.Set(p, "BlockScale", value);
    }

    /// <summary>A TIN tile: its row is read and written in place.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal unsafe struct UGTINTile
    {
        internal int nRow;

        internal static UGTINTile* Initialize(int row, int col, int level)
        {
            UGTINTile* p = NativeStore.Alloc<UGTINTile>();
            p->nRow = row;
            return p;
        }
        internal static void Dispose(UGTINTile* p) => NativeStore.Free(p);
        /// <summary>Whether the tile holds a mesh, which only reading the cache gives it: never here.</summary>
        internal static int IsValid(UGTINTile* p) => 0;
        internal static int GetTINTile(UGTINTile* tile, UGTINMesh* info) => 0;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGTile
    {
        private long storage;

        internal static UGTile* Initialize() => NativeStore.Alloc<UGTile>();
        internal static void Dispose(UGTile* p, int isDelete) => NativeStore.Free(p);
    }
}
