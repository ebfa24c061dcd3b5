// Stands in for the absent native engine: the Module1 entries the 3D cache builders, the map cache
// file and the oblique-model tool call. Objects are fresh zeroed blocks placed by @new/construct
// and released by destruct/delete; settings are kept per object in the shared value store.
// Building caches, reading or writing cache files and updating oblique models are the engine's
// work, so they report failure (0 or false).
using SuperMap.Data;
using UGC;

internal unsafe partial class Module1
{
    internal static void* @new(ulong size) => NativeStore.Alloc((int)size);
    internal static void delete(void* p) => NativeStore.Free(p);

    // 3D cache from a model dataset or recordset (OSGBCacheBuilder)
    internal static UGOSGBCacheBuilder* construct_UGOSGBCacheBuilder(UGOSGBCacheBuilder* p) => p;
    internal static void destruct_UGOSGBCacheBuilder(UGOSGBCacheBuilder* p) { }
    internal static byte BuildCache(UGOSGBCacheBuilder* p) => 0;
    internal static void SetStepEvent(UGOSGBCacheBuilder* p, long callback, void* cookie) { }
    internal static void AddStepListener(UGOSGBCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
    internal static void SetRecordset(UGOSGBCacheBuilder* p, UGRecordset* recordset) => NativeStore.Set(p, "Recordset", (System.IntPtr)recordset);
    internal static UGVectorCacheParamater* GetParamter(UGOSGBCacheBuilder* p) => &p->param;
    internal static int GetSplitType(UGVectorCacheParamater* param) => (int)NativeStore.Get<UGVectorCacheParamater.TileSplitType>(param, "SplitType");
    internal static int GetCompressTextureMin(UGRoot3D* root) => NativeStore.Get<int>(root, "CompressTextureMin");
    internal static void ClearDatasetSettings(UGOSGBCacheBuilder* p) => NativeStore.Set(p, "DatasetSettingCount", 0);
    internal static void AddDatasetSetting(UGOSGBCacheBuilder* p, void* dataset, string categoryField, string userIDField, string[] fieldNames, UGVertexWeightMode mode) =>
        NativeStore.Set(p, "DatasetSettingCount", NativeStore.Get<int>(p, "DatasetSettingCount") + 1);
    internal static double GetTileWidth(UGOSGBCacheBuilder* p) => NativeStore.Get<double>(p, "TileWidth");
    internal static double GetTileHeight(UGOSGBCacheBuilder* p) => NativeStore.Get<double>(p, "TileHeight");
    internal static void SetTileHeight(UGOSGBCacheBuilder* p, double value) => NativeStore.Set(p, "TileHeight", value);
    internal static int GetLODSize(UGOSGBCacheBuilder* p) => NativeStore.Get<int>(p, "LODSize");
    internal static void SetLODSize(UGOSGBCacheBuilder* p, int value) => NativeStore.Set(p, "LODSize", value);
    internal static UGPyramidSplitType GetPyramidSplitType(UGOSGBCacheBuilder* p) => NativeStore.Get<UGPyramidSplitType>(p, "PyramidSplitType");
    internal static void SetPyramidSplitType(UGOSGBCacheBuilder* p, UGPyramidSplitType value) => NativeStore.Set(p, "PyramidSplitType", value);
    internal static int GetMipmapCount(UGOSGBCacheBuilder* p) => NativeStore.Get<int>(p, "MipmapCount");
    internal static void SetMipmapCount(UGOSGBCacheBuilder* p, int value) => NativeStore.Set(p, "MipmapCount", value);
    internal static byte GetInstance(UGOSGBCacheBuilder* p) => NativeStore.Get<byte>(p, "Instance");
    internal static void SetInstanceFlag(UGOSGBCacheBuilder* p, byte value) => NativeStore.Set(p, "Instance", value);
    internal static StoreType GetOSGBCacheStorageType(UGOSGBCacheBuilder* p) => NativeStore.Get<StoreType>(p, "StorageType");
    internal static void SetStorageType(UGOSGBCacheBuilder* p, StoreType value) => NativeStore.Set(p, "StorageType", value);
    internal static int GetCacheFileType(UGOSGBCacheBuilder* p) => NativeStore.Get(p, "CacheFileType", (int)UGOSGBCacheFileType.OSGB);
    internal static void SetCacheFileType(UGOSGBCacheBuilder* p, int value) => NativeStore.Set(p, "CacheFileType", value);
    internal static int GetProcessType(UGOSGBCacheBuilder* p) => NativeStore.Get<int>(p, "ProcessType");
    internal static void SetProcessType(UGOSGBCacheBuilder* p, int value) => NativeStore.Set(p, "ProcessType", value);
    internal static byte GetTextureSharing(UGOSGBCacheBuilder* p) => NativeStore.Get<byte>(p, "TextureSharing");
    internal static void SetTextureSharing(UGOSGBCacheBuilder* p, byte value) => NativeStore.Set(p, "TextureSharing", value);
    internal static double GetObjectFiltrateThreshold(UGOSGBCacheBuilder* p) => NativeStore.Get<double>(p, "ObjectFiltrateThreshold");
    internal static void SetObjectFiltrateThreshold(UGOSGBCacheBuilder* p, double value) => NativeStore.Set(p, "ObjectFiltrateThreshold", value);
    internal static byte GetCalNormal(UGOSGBCacheBuilder* p) => NativeStore.Get<byte>(p, "CalNormal");
    internal static void SetCalNormal(UGOSGBCacheBuilder* p, byte value) => NativeStore.Set(p, "CalNormal", value);
    internal static byte GetRemoveNormal(UGOSGBCacheBuilder* p) => NativeStore.Get<byte>(p, "RemoveNormal");
    internal static void SetRemoveNormal(UGOSGBCacheBuilder* p, byte value) => NativeStore.Set(p, "RemoveNormal", value);
    internal static byte GetCombineRepeatTextures(UGOSGBCacheBuilder* p) => NativeStore.Get<byte>(p, "CombineRepeatTextures");
    internal static void SetCombineRepeatTextures(UGOSGBCacheBuilder* p, byte value) => NativeStore.Set(p, "CombineRepeatTextures", value);
    internal static UGVertexOptimizationType GetVertexOptimizationType(UGOSGBCacheBuilder* p) => NativeStore.Get<UGVertexOptimizationType>(p, "VertexOptimizationType");
    internal static void SetVertexOptimizationType(UGOSGBCacheBuilder* p, UGVertexOptimizationType value) => NativeStore.Set(p, "VertexOptimizationType", value);
    internal static uint GetProcessThreadsCount(UGOSGBCacheBuilder* p) => NativeStore.Get<uint>(p, "ProcessThreadsCount");
    internal static void SetProcessThreadsCount(UGOSGBCacheBuilder* p, uint value) => NativeStore.Set(p, "ProcessThreadsCount", value);
    internal static int GetLimitTextureSize(UGOSGBCacheBuilder* p) => NativeStore.Get<int>(p, "LimitTextureSize");
    internal static void SetLimitTextureSize(UGOSGBCacheBuilder* p, UGLimitTextureSize value) => NativeStore.Set(p, "LimitTextureSize", (int)value);
    internal static UGTextureProcessing GetTextureProcessing(UGOSGBCacheBuilder* p) => NativeStore.Get<UGTextureProcessing>(p, "TextureProcessing");
    internal static void SetTextureProcessing(UGOSGBCacheBuilder* p, UGTextureProcessing value) => NativeStore.Set(p, "TextureProcessing", value);
    internal static UGDataCodec.CodecType GetCompressTexture(UGOSGBCacheBuilder* p) => NativeStore.Get<UGDataCodec.CodecType>(p, "CompressTexture");
    internal static void SetCompressTexture(UGOSGBCacheBuilder* p, UGDataCodec.CodecType value) => NativeStore.Set(p, "CompressTexture", value);
    internal static byte GetIsHasOutLine(UGOSGBCacheBuilder* p) => NativeStore.Get<byte>(p, "HasOutLine");
    internal static void SetIsHasOutLine(UGOSGBCacheBuilder* p, byte value) => NativeStore.Set(p, "HasOutLine", value);
    internal static byte GetMultiTextureMode(UGOSGBCacheBuilder* p) => NativeStore.Get<byte>(p, "MultiTextureMode");
    internal static void SetMultiTextureMode(UGOSGBCacheBuilder* p, byte value) => NativeStore.Set(p, "MultiTextureMode", value);
    internal static UGVertexWeightMode GetVertexMode(UGOSGBCacheBuilder* p) => NativeStore.Get<UGVertexWeightMode>(p, "VertexMode");
    internal static void SetVertexMode(UGOSGBCacheBuilder* p, UGVertexWeightMode value) => NativeStore.Set(p, "VertexMode", value);
    internal static string GetOutputFolder(UGOSGBCacheBuilder* p) => NativeStore.Get<string>(p, "OutputFolder", "");
    internal static void SetOutputFolder(UGOSGBCacheBuilder* p, string value) => NativeStore.Set(p, "OutputFolder", value);
    internal static void SetMin(UGOSGBCacheBuilder* p, int value) => NativeStore.Set(p, "Min", value);

    // volume cache over an oblique model (OSGBVolumeCacheBuilder)
    internal static UGOSGBVolumeCacheBuilder* construct_UGOSGBVolumeCacheBuilder(UGOSGBVolumeCacheBuilder* p) => p;
    internal static void destruct_UGOSGBVolumeCacheBuilder(UGOSGBVolumeCacheBuilder* p) { }
    internal static void SetDataset(UGOSGBVolumeCacheBuilder* p, UGDatasetRaster* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
    internal static byte BuildCache(UGOSGBVolumeCacheBuilder* p, int isBuild, int isTextureRemapping) => 0;
    internal static void SetRenderRoot(UGOSGBVolumeCacheBuilder* p, void* renderRoot) => NativeStore.Set(p, "RenderRoot", (System.IntPtr)renderRoot);
    /// <summary>The render root of the scene's native root, which only a running scene has: none here.</summary>
    internal static void* GetRenderRoot(UGRoot3D* root) => null;
    internal static UGInterpolationMethod GetInterpolationMethod(UGOSGBVolumeCacheBuilder* p) => NativeStore.Get<UGInterpolationMethod>(p, "InterpolationMethod");
    internal static void SetInterpolationMethod(UGOSGBVolumeCacheBuilder* p, int value) => NativeStore.Set(p, "InterpolationMethod", (UGInterpolationMethod)value);
    internal static uint GetProcessThreadsCount(UGOSGBVolumeCacheBuilder* p) => NativeStore.Get<uint>(p, "ProcessThreadsCount");
    internal static void SetProcessThreadsCount(UGOSGBVolumeCacheBuilder* p, uint value) => NativeStore.Set(p, "ProcessThreadsCount", value);
    internal static byte GetUsePyramid(UGOSGBVolumeCacheBuilder* p) => NativeStore.Get<byte>(p, "UsePyramid");
    internal static void SetUsePyramid(UGOSGBVolumeCacheBuilder* p, byte value) => NativeStore.Set(p, "UsePyramid", value);
    internal static double GetVoxelMax(UGOSGBVolumeCacheBuilder* p) => NativeStore.Get<double>(p, "VoxelMax");
    internal static void SetVoxelMax(UGOSGBVolumeCacheBuilder* p, double value) => NativeStore.Set(p, "VoxelMax", value);
    internal static double GetVoxelMin(UGOSGBVolumeCacheBuilder* p) => NativeStore.Get<double>(p, "VoxelMin");
    internal static void SetVoxelMin(UGOSGBVolumeCacheBuilder* p, double value) => NativeStore.Set(p, "VoxelMin", value);
    internal static byte GetLODBuild(UGOSGBVolumeCacheBuilder* p) => NativeStore.Get<byte>(p, "LODBuild");
    internal static void SetLODBuild(UGOSGBVolumeCacheBuilder* p, byte value) => NativeStore.Set(p, "LODBuild", value);
    internal static string GetOSGBFile(UGOSGBVolumeCacheBuilder* p) => NativeStore.Get<string>(p, "OSGBFile", "");
    internal static void SetOSGBFile(UGOSGBVolumeCacheBuilder* p, string value) => NativeStore.Set(p, "OSGBFile", value);

    // 3D cache of models linked to points (Point3DLinkModelCacheBuilder)
    internal static UGPoint3DLinkModelCacheBuilder* construct_UGPoint3DLinkModelCacheBuilder(UGPoint3DLinkModelCacheBuilder* p) => p;
    internal static void destruct_UGPoint3DLinkModelCacheBuilder(UGPoint3DLinkModelCacheBuilder* p) { }
    internal static byte BuildCache(UGPoint3DLinkModelCacheBuilder* p) => 0;
    internal static void SubscribeStepped(long callback, void* cookie) { }
    internal static void UnsubscribeStepped(long callback, void* cookie) { }
    internal static void SetRecordset(UGPoint3DLinkModelCacheBuilder* p, UGRecordset* recordset) => NativeStore.Set(p, "Recordset", (System.IntPtr)recordset);
    internal static UGVectorCacheParamater* GetParamter(UGPoint3DLinkModelCacheBuilder* p) => &p->param;
    internal static UGVectorCacheParamater.TileSplitType GetTileSplitType(UGVectorCacheParamater* param) => NativeStore.Get<UGVectorCacheParamater.TileSplitType>(param, "SplitType");
    internal static void ClearDatasetSettings(UGPoint3DLinkModelCacheBuilder* p) => NativeStore.Set(p, "DatasetSettingCount", 0);
    internal static void AddDatasetSetting(UGPoint3DLinkModelCacheBuilder* p, void* dataset, string categoryField, string userIDField, string[] fieldNames, UGVertexWeightMode mode) =>
        NativeStore.Set(p, "DatasetSettingCount", NativeStore.Get<int>(p, "DatasetSettingCount") + 1);
    internal static double GetTileWidth(UGPoint3DLinkModelCacheBuilder* p) => NativeStore.Get<double>(p, "TileWidth");
    internal static int GetLODSize(UGPoint3DLinkModelCacheBuilder* p) => NativeStore.Get<int>(p, "LODSize");
    internal static void SetLODSize(UGPoint3DLinkModelCacheBuilder* p, int value) => NativeStore.Set(p, "LODSize", value);
    internal static int GetFileType(UGPoint3DLinkModelCacheBuilder* p) => NativeStore.Get(p, "FileType", (int)UGOSGBCacheFileType.OSGB);
    internal static void SetFileType(UGPoint3DLinkModelCacheBuilder* p, int value) => NativeStore.Set(p, "FileType", value);
    internal static double GetObjectFiltrateThreshold(UGPoint3DLinkModelCacheBuilder* p) => NativeStore.Get<double>(p, "ObjectFiltrateThreshold");
    internal static void SetObjectFiltrateThreshold(UGPoint3DLinkModelCacheBuilder* p, double value) => NativeStore.Set(p, "ObjectFiltrateThreshold", value);
    internal static uint GetProcessThreadsCount(UGPoint3DLinkModelCacheBuilder* p) => NativeStore.Get<uint>(p, "ProcessThreadsCount");
    internal static void SetProcessThreadsCount(UGPoint3DLinkModelCacheBuilder* p, uint value) => NativeStore.Set(p, "ProcessThreadsCount", value);
    internal static string GetOutputFolder(UGPoint3DLinkModelCacheBuilder* p) => NativeStore.Get<string>(p, "OutputFolder", "");
    internal static void SetOutputFolder(UGPoint3DLinkModelCacheBuilder* p, string value) => NativeStore.Set(p, "OutputFolder", value);

    // extruded vector cache (VectorExtrudeCacheBuilder)
    internal static UGVectorExtrudeCacheBuilder* construct_UGVectorExtrudeCacheBuilder(UGVectorExtrudeCacheBuilder* p) => p;
    internal static void destruct_UGVectorExtrudeCacheBuilder(UGVectorExtrudeCacheBuilder* p) { }
    internal static byte c_cpt_VectorExtrudeCacheBuilder_build(UGVectorExtrudeCacheBuilder* p) => 0;
    internal static void c_subscrp_VectorExtrudeCacheBuilder_Stepped(void* callback, void* cookie) { }
    internal static void c_cpt_VectorExtrudeCacheBuilder_AddStepListener(UGVectorExtrudeCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
    internal static void c_cpt_VectorExtrudeCacheBuilder_Put_Dataset(UGVectorExtrudeCacheBuilder* p, void* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
    internal static void c_cpt_VectorExtrudeCacheBuilder_Put_AttributeDataset(UGVectorExtrudeCacheBuilder* p, void* dataset) => NativeStore.Set(p, "AttributeDataset", (System.IntPtr)dataset);
    internal static void c_cpt_VectorExtrudeCacheBuilder_Set_DatasetRaster(UGVectorExtrudeCacheBuilder* p, UGDatasetRaster* dataset) => NativeStore.Set(p, "DatasetRaster", (System.IntPtr)dataset);
    internal static double c_cpt_VectorExtrudeCacheBuilder_GetExtrudeHeight(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<double>(p, "ExtrudeHeight");
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetExtrudeHeight(UGVectorExtrudeCacheBuilder* p, double value) => NativeStore.Set(p, "ExtrudeHeight", value);
    internal static int c_cpt_VectorExtrudeCacheBuilder_GetFileType(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get(p, "FileType", (int)UGOSGBCacheFileType.OSGB);
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetFileType(UGVectorExtrudeCacheBuilder* p, UGOSGBCacheFileType value) => NativeStore.Set(p, "FileType", (int)value);
    internal static byte c_cpt_VectorExtrudeCacheBuilder_GetIsSimplify(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<byte>(p, "IsSimplify");
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetIsSimplify(UGVectorExtrudeCacheBuilder* p, byte value) => NativeStore.Set(p, "IsSimplify", value);
    internal static double c_cpt_VectorExtrudeCacheBuilder_GetObjectFiltrateThreshold(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<double>(p, "ObjectFiltrateThreshold");
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetObjectFiltrateThreshold(UGVectorExtrudeCacheBuilder* p, double value) => NativeStore.Set(p, "ObjectFiltrateThreshold", value);
    internal static double c_cpt_VectorExtrudeCacheBuilder_GetPixelPerMeter(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<double>(p, "PixelPerMeter");
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetPixelPerMeter(UGVectorExtrudeCacheBuilder* p, double value) => NativeStore.Set(p, "PixelPerMeter", value);
    internal static uint c_cpt_VectorExtrudeCacheBuilder_GetProcessThreadsCount(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<uint>(p, "ProcessThreadsCount");
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetProcessThreadsCount(UGVectorExtrudeCacheBuilder* p, uint value) => NativeStore.Set(p, "ProcessThreadsCount", value);
    internal static double c_cpt_VectorExtrudeCacheBuilder_GetTileWidth(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<double>(p, "TileWidth");
    internal static UGVtxOptimizationType c_cpt_VectorExtrudeCacheBuilder_GetVertexOptimization(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<UGVtxOptimizationType>(p, "VertexOptimization");
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetVertexOptimization(UGVectorExtrudeCacheBuilder* p, UGVtxOptimizationType value) => NativeStore.Set(p, "VertexOptimization", value);
    internal static byte c_cpt_VectorExtrudeCacheBuilder_Get_HasOutLine(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<byte>(p, "HasOutLine");
    internal static void c_cpt_VectorExtrudeCacheBuilder_Put_HasOutLine(UGVectorExtrudeCacheBuilder* p, byte value) => NativeStore.Set(p, "HasOutLine", value);
    internal static int c_cpt_VectorExtrudeCacheBuilder_Get_LODSize(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<int>(p, "LODSize");
    internal static void c_cpt_VectorExtrudeCacheBuilder_Set_LODSize(UGVectorExtrudeCacheBuilder* p, int value) => NativeStore.Set(p, "LODSize", value);
    internal static int c_cpt_VectorExtrudeCacheBuilder_Get_ProcessType(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<int>(p, "ProcessType");
    internal static void c_cpt_VectorExtrudeCacheBuilder_Put_ProcessType(UGVectorExtrudeCacheBuilder* p, int value) => NativeStore.Set(p, "ProcessType", value);
    internal static UGTextureRepeatMode c_cpt_VectorExtrudeCacheBuilder_Get_SideTextureRepeatMode(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<UGTextureRepeatMode>(p, "SideTextureRepeatMode");
    internal static void c_cpt_VectorExtrudeCacheBuilder_Put_SideTextureRepeatMode(UGVectorExtrudeCacheBuilder* p, UGTextureRepeatMode value) => NativeStore.Set(p, "SideTextureRepeatMode", value);
    internal static UGTextureRepeatMode c_cpt_VectorExtrudeCacheBuilder_Get_TopTextureRepeatMode(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<UGTextureRepeatMode>(p, "TopTextureRepeatMode");
    internal static void c_cpt_VectorExtrudeCacheBuilder_Put_TopTextureRepeatMode(UGVectorExtrudeCacheBuilder* p, UGTextureRepeatMode value) => NativeStore.Set(p, "TopTextureRepeatMode", value);
    internal static UGUVWMappingMode c_cpt_VectorExtrudeCacheBuilder_Get_TextureCoordsMode(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<UGUVWMappingMode>(p, "TextureCoordsMode");
    internal static void c_cpt_VectorExtrudeCacheBuilder_Set_TextureCoordsMode(UGVectorExtrudeCacheBuilder* p, UGUVWMappingMode value) => NativeStore.Set(p, "TextureCoordsMode", value);
    internal static string c_cpt_VectorExtrudeCacheBuilder_GetOutputFolder(UGVectorExtrudeCacheBuilder* p) => NativeStore.Get<string>(p, "OutputFolder", "");
    internal static void c_cpt_VectorExtrudeCacheBuilder_SetOutputFolder(UGVectorExtrudeCacheBuilder* p, string value) => NativeStore.Set(p, "OutputFolder", value);

    // model cache from point records (VectorModelCacheBuilder)
    internal static UGModelCacheBuilder* construct_UGModelCacheBuilder(UGModelCacheBuilder* p) => p;
    internal static byte c_cpt_VectorModelCacheBuilder_Build(UGModelCacheBuilder* p, void* dataset, string modelPathField, string latitudeField, string longitudeField, string outputFolder, int textureMaxLevel) => 0;
    internal static void c_cpt_VectorModelCacheBuilder_AddStepListener(UGModelCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
    internal static int c_cpt_VectorModelCacheBuilder_Get_Level(UGModelCacheBuilder* p) => NativeStore.Get<int>(p, "Level");
    internal static void c_cpt_VectorModelCacheBuilder_Set_Level(UGModelCacheBuilder* p, int value) => NativeStore.Set(p, "Level", value);
    internal static int c_cpt_VectorModelCacheBuilder_Get_UpdateSize(UGModelCacheBuilder* p) => NativeStore.Get<int>(p, "UpdateSize");
    internal static void c_cpt_VectorModelCacheBuilder_Set_UpdateSize(UGModelCacheBuilder* p, int value) => NativeStore.Set(p, "UpdateSize", value);
    internal static uint c_cpt_VectorModelCacheBuilder_Get_StorageType(UGModelCacheBuilder* p) => NativeStore.Get<uint>(p, "StorageType");
    internal static void c_cpt_VectorModelCacheBuilder_Set_StorageType(UGModelCacheBuilder* p, uint value) => NativeStore.Set(p, "StorageType", value);

    // voxel grid cache (VoxelGridCacheBuilder)
    internal static UGVoxelGridCacheBuilder* construct_UGVoxelGridCacheBuilder(UGVoxelGridCacheBuilder* p) => p;
    internal static void destruct_UGVoxelGridCacheBuilder(UGVoxelGridCacheBuilder* p) { }
    internal static byte c_cpt_VoxelGridCacheBuilder_build(UGVoxelGridCacheBuilder* p) => 0;
    internal static void c_cpt_VoxelGridCacheBuilder_AddStepListener(UGVoxelGridCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
    internal static void c_cpt_VoxelGridCacheBuilder_ClearDatasets(UGVoxelGridCacheBuilder* p) => NativeStore.Set(p, "DatasetCount", 0);
    internal static void c_cpt_VoxelGridCacheBuilder_AddDataset(UGVoxelGridCacheBuilder* p, UGDatasetRaster* dataset) =>
        NativeStore.Set(p, "DatasetCount", NativeStore.Get<int>(p, "DatasetCount") + 1);
    internal static int c_cpt_VoxelGridCacheBuilder_GetFileType(UGVoxelGridCacheBuilder* p) => NativeStore.Get(p, "FileType", (int)UGOSGBCacheFileType.OSGB);
    internal static void c_cpt_VoxelGridCacheBuilder_SetFileType(UGVoxelGridCacheBuilder* p, UGOSGBCacheFileType value) => NativeStore.Set(p, "FileType", (int)value);
    internal static string c_cpt_VoxelGridCacheBuilder_GetOutputFolder(UGVoxelGridCacheBuilder* p) => NativeStore.Get<string>(p, "OutputFolder", "");
    internal static void c_cpt_VoxelGridCacheBuilder_SetOutputFolder(UGVoxelGridCacheBuilder* p, string value) => NativeStore.Set(p, "OutputFolder", value);

    // an existing map cache file (MapCacheFile): what it reports comes from the opened file
    internal static UGMapCacheFile* MapCacheFile_New() => NativeStore.Alloc<UGMapCacheFile>();
    internal static void MapCacheFile_Delete(UGMapCacheFile* p) => NativeStore.Free(p);
    internal static bool MapCacheFile_Open(UGMapCacheFile* p, string fileName, string password) => false;
    internal static bool MapCacheFile_Merge(UGMapCacheFile* p, string fileName, string password) => false;
    internal static byte MapCacheFile_Clear(UGMapCacheFile* p, UGGeoRegion* region) => 0;
    internal static bool MapCacheFile_Reload(UGMapCacheFile* p) => false;
    internal static void MapCacheFile_DeleteRevisionNumber(UGMapCacheFile* p, int revisionNumber) { }
    internal static UGMapCacheVersion MapCacheFile_GetVersion(UGMapCacheFile* p) => NativeStore.Get<UGMapCacheVersion>(p, "Version");
    internal static int MapCacheFile_GetTileFormat(UGMapCacheFile* p) => NativeStore.Get(p, "TileFormat", (int)UGFileType.EmType.jpg);
    internal static StoreType MapCacheFile_GetStorageType(UGMapCacheFile* p) => NativeStore.Get<StoreType>(p, "StorageType");
    internal static TileType MapCacheFile_GetTilingMode(UGMapCacheFile* p) => NativeStore.Get<TileType>(p, "TilingMode");
    internal static bool MapCacheFile_GetFillMargin(UGMapCacheFile* p) => NativeStore.Get<bool>(p, "FillMargin");

    // oblique model caches (ObliquePhotogrammetry3DModelTool)
    internal static int ExtendCacheFiles(byte* sourceJson, byte* osgbDir, int isCreateAllRegion, int isNeedDeleteSmallObject) => 0;
    internal static int UpdateCacheFile(byte* sourceJson, byte* osgbDir, int isCreateAllRegion, int isNeedDeleteSmallObject) => 0;
}

namespace SuperMap.Data.Processing
{
    /// <summary>Module1 as the classes of this namespace spell it: the global one above, not SuperMap.Data's.</summary>
    internal sealed class Module1 : global::Module1 { }
}
