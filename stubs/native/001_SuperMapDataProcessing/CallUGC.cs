// Stands in for the absent native engine: the vector cache builders VectorCacheBuilder drives
// through CallUGC. The 3D (S3M) builder works on the vector builder it is made with. Settings are
// kept per object in the shared value store; reading field names and spatial references of data
// and building caches are the engine's work, so they report nothing or failure (0).
using SuperMap.Data;


namespace UGC
{
    internal static unsafe class CallUGC
    {
        internal static UGVectorCacheBuilder* Wrap_UGVectorCacheBuilder_New() => NativeStore.Alloc<UGVectorCacheBuilder>();
        internal static void Wrap_UGVectorCacheBuilder_Delete(UGVectorCacheBuilder* p)
        {
            NativeStore.Free(Wrap_UGVectorCacheBuilder_GetColorTable(p));
            NativeStore.Free(p);
        }
        internal static UGOSGBVectorCacheBuilder* Wrap_UGOSGBVectorCacheBuilder_New(UGVectorCacheBuilder* vectorBuilder)
        {
            UGOSGBVectorCacheBuilder* p = NativeStore.Alloc<UGOSGBVectorCacheBuilder>();
            NativeStore.Set(p, "VectorBuilder", (System.IntPtr)vectorBuilder);
            return p;
        }
        internal static void Wrap_UGOSGBVectorCacheBuilder_Delete(UGOSGBVectorCacheBuilder* p) => NativeStore.Free(p);
        internal static void Wrap_SetSteppedCallBack(void* callback, void* cookie) { }
        internal static void Wrap_UGVectorCacheBuilder_AddStepListener(UGVectorCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);

        internal static byte Wrap_UGVectorCacheBuilder_BuildToFile(UGVectorCacheBuilder* p) => 0;
        internal static byte Wrap_UGVectorCacheBuilder_BuildWithoutConfigFile(UGVectorCacheBuilder* p) => 0;
        internal static byte Wrap_UGOSGBVectorCacheBuilder_BuildOSGB(UGOSGBVectorCacheBuilder* p, int isBuild) => 0;
        /// <summary>The field names of the source, which the engine reads from the data: none here.</summary>
        internal static sm* Wrap_UGVectorCacheBuilder_FieldNames(UGVectorCacheBuilder* p) => null;
        /// <summary>The spatial reference of a dataset, which the engine reads from the data: none here.</summary>
        internal static void* Wrap_UGDataset_GetSpatialRef(UGDataset* dataset) => null;
        internal static tagPJSpatialRefType Wrap_UGSpatialRef_GetSpatialRefType(UGSpatialRef* spatialRef) => NativeStore.Get<tagPJSpatialRefType>(spatialRef, "SpatialRefType");

        internal static void Wrap_UGVectorCacheBuilder_SetDataset(UGVectorCacheBuilder* p, UGDataset* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static void Wrap_UGVectorCacheBuilder_SetRecordset(UGVectorCacheBuilder* p, UGRecordset* recordset) => NativeStore.Set(p, "Recordset", (System.IntPtr)recordset);
        internal static string Wrap_UGVectorCacheBuilder_GetOutputFolder(UGVectorCacheBuilder* p) => NativeStore.Get(p, "OutputFolder", "");
        internal static void Wrap_UGVectorCacheBuilder_SetOutputFolder(UGVectorCacheBuilder* p, string value) => NativeStore.Set(p, "OutputFolder", value);
        internal static UGVectorCacheBuilder.BuildTileType Wrap_UGVectorCacheBuilder_GetTileType(UGVectorCacheBuilder* p) => NativeStore.Get<UGVectorCacheBuilder.BuildTileType>(p, "TileType");
        internal static void Wrap_UGVectorCacheBuilder_SetTileType(UGVectorCacheBuilder* p, UGVectorCacheBuilder.BuildTileType value) => NativeStore.Set(p, "TileType", value);
        /// <summary>The builder keeps its own copy of the colour table it is given.</summary>
        internal static void Wrap_UGVectorCacheBuilder_SetColorTable(UGVectorCacheBuilder* p, OgdcColorDictTable* table)
        {
            OgdcColorDictTable* copy = NativeStore.Alloc<OgdcColorDictTable>();
            Wrap_OgdcColorDictTable_Copy(copy, table);
            NativeStore.Free(Wrap_UGVectorCacheBuilder_GetColorTable(p));
            NativeStore.Set(p, "ColorTable", (System.IntPtr)copy);
        }
        internal static OgdcColorDictTable* Wrap_UGVectorCacheBuilder_GetColorTable(UGVectorCacheBuilder* p) => (OgdcColorDictTable*)NativeStore.Get<System.IntPtr>(p, "ColorTable");
        internal static void Wrap_OgdcColorDictTable_Copy(OgdcColorDictTable* target, OgdcColorDictTable* source) => *target = *source;

        // the builder's setters write its parameters, which the Paramater getters read
        internal static UGVectorCacheParamater* Wrap_UGVectorCacheBuilder_GetCacheParamater(UGVectorCacheBuilder* p) => &p->param;
        internal static void Wrap_UGVectorCacheBuilder_SetStorageType(UGVectorCacheBuilder* p, UGVectorCacheParamater.TileStorageType value) => NativeStore.Set(&p->param, "StorageType", value);
        internal static UGVectorCacheParamater.TileStorageType Wrap_UGVectorCacheParamater_GetStorageType(UGVectorCacheParamater* param) => NativeStore.Get<UGVectorCacheParamater.TileStorageType>(param, "StorageType");
        internal static void Wrap_UGVectorCacheBuilder_SetCompressType(UGVectorCacheBuilder* p, UGDataCodec.CodecType value) => NativeStore.Set(&p->param, "CodecType", value);
        internal static UGDataCodec.CodecType Wrap_UGVectorCacheParamater_GetCodecType(UGVectorCacheParamater* param) => NativeStore.Get<UGDataCodec.CodecType>(param, "CodecType");
        internal static void Wrap_UGVectorCacheBuilder_SetCompressCodecType(UGVectorCacheBuilder* p, UGDataCodec.CodecType value) => NativeStore.Set(&p->param, "CompressCodecType", value);
        internal static UGDataCodec.CodecType Wrap_UGVectorCacheParamater_GetCompressCodecType(UGVectorCacheParamater* param) => NativeStore.Get<UGDataCodec.CodecType>(param, "CompressCodecType");
        internal static void Wrap_UGVectorCacheBuilder_SetDynamicSplitType(UGVectorCacheBuilder* p, UGVectorCacheParamater.TileSplitType value) => NativeStore.Set(&p->param, "SplitType", value);
        internal static UGVectorCacheParamater.TileSplitType Wrap_UGVectorCacheParamater_GetDynamicSplitType(UGVectorCacheParamater* param) => NativeStore.Get<UGVectorCacheParamater.TileSplitType>(param, "SplitType");
        internal static void Wrap_UGVectorCacheBuilder_SetIsBuildLOD(UGVectorCacheBuilder* p, byte value) => NativeStore.Set(&p->param, "IsBuildLOD", value);
        internal static byte Wrap_UGVectorCacheParamater_GetIsBuildLOD(UGVectorCacheParamater* param) => NativeStore.Get<byte>(param, "IsBuildLOD");
        internal static void Wrap_UGVectorCacheBuilder_SetSimplificationPercent(UGVectorCacheBuilder* p, double value) => NativeStore.Set(&p->param, "SimplificationPercent", value);
        internal static double Wrap_UGVectorCacheParamater_GetSimplificationPercent(UGVectorCacheParamater* param) => NativeStore.Get<double>(param, "SimplificationPercent");

        internal static int Wrap_UGOSGBVectorCacheBuilder_GetCacheFileType(UGOSGBVectorCacheBuilder* p) => NativeStore.Get(p, "CacheFileType", (int)UGOSGBCacheFileType.OSGB);
        internal static void Wrap_UGOSGBVectorCacheBuilder_SetCacheFileType(UGOSGBVectorCacheBuilder* p, int value) => NativeStore.Set(p, "CacheFileType", value);
        internal static byte Wrap_UGOSGBVectorCacheBuilder_GetTileBoundClip(UGOSGBVectorCacheBuilder* p) => NativeStore.Get<byte>(p, "TileBoundClip");
        internal static void Wrap_UGOSGBVectorCacheBuilder_SetTileBoundClip(UGOSGBVectorCacheBuilder* p, byte value) => NativeStore.Set(p, "TileBoundClip", value);
        internal static double Wrap_UGOSGBVectorCacheBuilder_GetTileWidth(UGOSGBVectorCacheBuilder* p) => NativeStore.Get<double>(p, "TileWidth");
        internal static void Wrap_UGOSGBVectorCacheBuilder_SetTileWidth(UGOSGBVectorCacheBuilder* p, double value) => NativeStore.Set(p, "TileWidth", value);
        internal static void Wrap_UGOSGBVectorCacheBuilder_SetUserDefStyle3D(UGOSGBVectorCacheBuilder* p, UGStyle* style) => NativeStore.Set(p, "UserDefStyle3D", (System.IntPtr)style);
        internal static void Wrap_UGOSGBVectorCacheBuilder_ClearDatasetSettings(UGOSGBVectorCacheBuilder* p) => NativeStore.Set(p, "DatasetSettingCount", 0);
        internal static void Wrap_UGOSGBVectorCacheBuilder_AddDatasetSetting(UGOSGBVectorCacheBuilder* p, void* dataset, string categoryField, string userIDField, string[] fieldNames, UGVertexWeightMode mode) =>
            NativeStore.Set(p, "DatasetSettingCount", NativeStore.Get<int>(p, "DatasetSettingCount") + 1);
    }
}
