// Stands in for the absent native engine (generated from the calls in this part's code): the types and
// entries it calls. Plain behaviour: objects are zeroed blocks, getters return what setters stored,
// and the engine's own work returns an empty result or its failure code.
#pragma warning disable CS0649, CS0169, CS0108, CS0114, CS0414
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Data
{
    internal static unsafe partial class GeotypeUtils
    {
        internal static global::UGC.UGGeometry* Clone(global::UGC.UGGeometry* pGeoModel) { if (pGeoModel == null) return null; var copy = (global::UGC.UGGeometry*)NativeStore.Alloc(sizeof(global::UGC.UGGeometry)); NativeStore.CopyValues(pGeoModel, copy); return copy; }
        internal static void SetGeometryValue(global::UGC.UGGeometry* m_pGeometry, global::UGC.UGGeometry* m_pGeometry1) { NativeStore.Set(m_pGeometry, "GeometryValue", (IntPtr)m_pGeometry1); }
    }

    internal static unsafe partial class IndexUtils
    {
        internal static int GetDatasetVectorInfo(global::UGC.UGDatasetVector* ptr) => NativeStore.Get<int>(ptr, "DatasetVectorInfo");
        internal static global::UGC.UGDataset.GeoStorageType GetGeoStoreType(int p0) => default;
        internal static global::UGC.UGPrjCoordSys* GetPrjCoordSys(global::UGC.UGDataset* m_pUGDataset) => NativeStore.Child<global::UGC.UGPrjCoordSys>(m_pUGDataset, "PrjCoordSys");
        internal static void SetSteppedCallback(global::UGC.UGDataset* p0, void* handlePtr) { NativeStore.Set(p0, "SteppedCallback", (IntPtr)handlePtr); }
    }

    internal static unsafe partial class MarshalUGCEntity
    {
        internal static global::UGC.UGGeometry* UGC_Clone(global::UGC.UGGeometry* pUGGeoText) => global::UGC.UGGeometry.Clone(pUGGeoText);
        internal static global::UGC.UGGeometry* UGC_GetGeometry(global::UGC.UGGeoPlacemark* pUGGeoPlacemark) => NativeStore.Child<global::UGC.UGGeometry>(pUGGeoPlacemark, "Geometry");
        internal static global::UGC.UGTextStyle* UGC_GetNameStyle(global::UGC.UGGeoPlacemark* m_pGeometry) => NativeStore.Child<global::UGC.UGTextStyle>(m_pGeometry, "NameStyle");
        internal static double UGC_GetPieEndAngle(global::UGC.UGGeoPie* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "PieEndAngle");
        internal static double UGC_GetPieRotation(global::UGC.UGGeoPie* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "PieRotation");
        internal static double UGC_GetPieStartAngle(global::UGC.UGGeoPie* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "PieStartAngle");
        internal static double UGC_GetRadiusX(global::UGC.UGGeoRectRound* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "RadiusX");
        internal static double UGC_GetRadiusY(global::UGC.UGGeoRectRound* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "RadiusY");
        internal static double UGC_GetRectRoundHeight(global::UGC.UGGeoRectRound* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "RectRoundHeight");
        internal static double UGC_GetRectRoundWidth(global::UGC.UGGeoRectRound* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "RectRoundWidth");
        internal static double UGC_GetRoundRectRotation(global::UGC.UGGeoRectRound* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "RoundRectRotation");
        internal static double UGC_GetSemimajorAxis(global::UGC.UGGeoPie* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "SemimajorAxis");
        internal static double UGC_GetSemiminorAxis(global::UGC.UGGeoPie* pugGeometry_) => NativeStore.Get<double>(pugGeometry_, "SemiminorAxis");
        internal static global::UGC.UGTextStyle* UGC_GetTextStyle(global::UGC.UGGeoText* m_pGeometry) => NativeStore.Child<global::UGC.UGTextStyle>(m_pGeometry, "TextStyle");
        internal static void UGC_PutPieEndAngle(global::UGC.UGGeoPie* m_pGeometry, double p1) { NativeStore.Set(m_pGeometry, "PieEndAngle", p1); }
        internal static void UGC_PutSemimajorAxis(global::UGC.UGGeoPie* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "SemimajorAxis", value); }
        internal static void UGC_PutSemiminorAxis(global::UGC.UGGeoPie* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "SemiminorAxis", value); }
        internal static void UGC_ReplaceGeometry(global::UGC.UGGeometry* m_pGeometry, global::UGC.UGGeometry* m_pGeometry1) { }
        internal static void UGC_SetGeometry(global::UGC.UGGeoPlacemark* m_pGeometry, global::UGC.UGGeometry* pNewUGGeometry) { NativeStore.Set(m_pGeometry, "Geometry", (IntPtr)pNewUGGeometry); }
        internal static void UGC_SetPieRotation(global::UGC.UGGeoPie* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "PieRotation", value); }
        internal static void UGC_SetRadiusX(global::UGC.UGGeoRectRound* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "RadiusX", value); }
        internal static void UGC_SetRadiusY(global::UGC.UGGeoRectRound* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "RadiusY", value); }
        internal static void UGC_SetRectRoundHeight(global::UGC.UGGeoRectRound* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "RectRoundHeight", value); }
        internal static void UGC_SetRectRoundWidth(global::UGC.UGGeoRectRound* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "RectRoundWidth", value); }
        internal static void UGC_SetRoundRectRotation(global::UGC.UGGeoRectRound* pugGeometry_, double value) { NativeStore.Set(pugGeometry_, "RoundRectRotation", value); }
        internal static void UGC_SetTextStyle(global::UGC.UGGeoText* m_pGeometry, global::UGC.UGTextStyle* ugcHandle, bool p2) { }
    }

    internal static unsafe partial class Native
    {
        internal static void Delete(global::UGC.UGMutex* pMemory) { NativeStore.Free(pMemory); }
        internal static global::UGC.UGMutex* New(int p0) => (global::UGC.UGMutex*)NativeStore.Alloc(sizeof(global::UGC.UGMutex));
        internal static void UGDatasetMosaic_RemoveOverview(global::UGC.UGDatasetMosaic* pUGDataset) { }
        internal static global::UGC.UGMutex* UGMutex_Construct(global::UGC.UGMutex* pMemory, bool p1) => default;
        internal static void UGMutex_Destruct(global::UGC.UGMutex* pMutex) { }
    }

    internal static unsafe partial class NativeHeap
    {
        internal static void Delete(global::NativeLayouts.OgdcRect* pRect2) { NativeStore.Free(pRect2); }
        internal static void Delete(global::UGC.UGMarkerSymStroke* pRect2) { NativeStore.Free(pRect2); }
        internal static global::NativeLayouts.OgdcRect* New(int p0) => (global::NativeLayouts.OgdcRect*)NativeStore.Alloc(sizeof(global::NativeLayouts.OgdcRect));
    }

    internal static unsafe partial class NativeMethods
    {
        /// <summary>
        /// This stub frees nothing. C++ operator delete, by contrast, releases the block it is
        /// given.
        /// </summary>
        internal static void @delete(void* pMutex) { }
        /// <summary>
        /// This stub ignores the requested size p0 and always allocates sizeof(UGMarkerSymFill).
        /// C++ operator new, by contrast, returns a block of at least the requested size.
        /// </summary>
        internal static global::UGC.UGMarkerSymFill* @new(ulong p0) => (global::UGC.UGMarkerSymFill*)NativeStore.Alloc(sizeof(global::UGC.UGMarkerSymFill));
        internal static void AssignModelNode(global::UGC.UGModelNode* modelNode, global::UGC.UGModelNode* m_pModelNode) { NativeStore.CopyValues(m_pModelNode, modelNode); }
        internal static global::UGC.UGModelNode* ConstructModelNode(global::UGC.UGModelNode* buffer) => buffer;
        internal static global::UGC.UGMutex* ConstructMutex(global::UGC.UGMutex* pMutex, int p1) => default;
        internal static void ConstructVertexPackage(global::UGC.UGVertexPackage* packBuffer) { }
        internal static void ConstructVertexPackageExact(global::UGC.UGVertexPackageExact* exactBuffer) { }
        internal static global::UGC.UGModelSkeleton* CopyConstructModelSkeleton(global::UGC.UGModelSkeleton* skeletonBuffer, global::UGC.UGModelSkeleton* sourceSkeleton) { NativeStore.CopyValues(sourceSkeleton, skeletonBuffer); return skeletonBuffer; }
        internal static global::UGC.UGVertexPackage* CopyConstructVertexPackage(global::UGC.UGVertexPackage* packBuffer, global::UGC.UGVertexPackage* m_pVertexPack) { NativeStore.CopyValues(m_pVertexPack, packBuffer); return packBuffer; }
        internal static global::UGC.UGVertexPackageExact* CopyConstructVertexPackageExact(global::UGC.UGVertexPackageExact* exactBuffer, global::UGC.UGVertexPackageExact* m_pVertexPackExact) { NativeStore.CopyValues(m_pVertexPackExact, exactBuffer); return exactBuffer; }
        internal static void CopyMatrix4d(global::UGC.UGMatrix4d* m_pUGMatrix, global::UGC.UGMatrix4d* value) { NativeStore.Set(m_pUGMatrix, "ugcUGMatrixHandle", (IntPtr)value); }
        internal static void CopyRasterCollectionItemInfo(global::UGC.RasterCollectionItemInfo* destination, global::UGC.RasterCollectionItemInfo* source) { NativeStore.CopyValues(source, destination); }
        internal static global::UGC.UGDatasetMosaic* CreateDatasetMosaic(global::UGC.UGDataSource* pDatasource, string name, global::UGC.UGPrjCoordSys* pPrjCoordSys) => (global::UGC.UGDatasetMosaic*)global::UGC.UGDataSource.CreateDataset(pDatasource, name, (int)DatasetType.Mosaic);
        internal static global::UGC.UGDatasetVector* CreateDatasetVector(global::UGC.UGDataSource* pDatasource, global::UGC.UGDatasetVectorInfo* ugcHandle) => (global::UGC.UGDatasetVector*)global::UGC.UGDataSource.CreateDataset(pDatasource, global::UGC.UGDatasetVectorInfo.GetName(ugcHandle), global::UGC.UGDatasetVectorInfo.GetDatasetType(ugcHandle));
        internal static int DeleteDataset(global::UGC.UGDataSource* pDatasource, string name) => global::UGC.UGDataSource.DeleteDataset(pDatasource, name);
        internal static void DestroyMutex(global::UGC.UGMutex* pMutex) { NativeStore.Free(pMutex); }
        internal static void DestroyNativeObject(global::NativeLayouts2.NativeObject* owned) { NativeStore.Free(owned); }
        internal static void DestructModelMaterial(global::UGC.UGModelMaterial* material) { }
        internal static void DestructModelNode(global::UGC.UGModelNode* modelNode) { }
        internal static void DestructModelSkeleton(global::UGC.UGModelSkeleton* skeleton) { }
        internal static void DestructVertexPackage(global::UGC.UGVertexPackage* oldPack) { }
        internal static void DestructVertexPackageExact(global::UGC.UGVertexPackageExact* oldExactPack) { }
        internal static global::UGC.UGDatasetRasterInfo.IBSizeOption GetBlockSizeOption(global::UGC.UGDatasetRaster* pUGDataset) => NativeStore.Get<global::UGC.UGDatasetRasterInfo.IBSizeOption>(pUGDataset, "BlockSizeOption");
        internal static int GetColumnBlockCount(global::UGC.UGDatasetRaster* pUGDataset) => NativeStore.Get<int>(pUGDataset, "ColumnBlockCount");
        internal static global::UGC.UGDataset* GetDatasetAt(global::UGC.UGDataSource* pUGDataSource, int i) => (global::UGC.UGDataset*)global::UGC.UGDataSource.Datasets(pUGDataSource)[i];
        internal static int GetDatasetCount(global::UGC.UGDataSource* pUGDataSource) => global::UGC.UGDataSource.Datasets(pUGDataSource).Count;
        internal static int GetHeight(global::UGC.UGDatasetRaster* pUGDataset) => NativeStore.Get<int>(pUGDataset, "Height");
        internal static int GetIndexAt(global::UGC.UGModelSkeleton* m_pSkeleton, int indexSet, int i) => default;
        internal static int GetIndexCount(global::UGC.UGModelSkeleton* m_pSkeleton, int indexSet) => default;
        internal static global::UGC.UGLogFile* GetLogFileInstance() => default;
        internal static int GetMapCount(global::UGC.UGMapStorages* ptr) => NativeStore.Get<int>(ptr, "MapCount");
        internal static string GetMapName(global::UGC.UGMapStorages* m_pUGMapStorages, int index) => default;
        internal static string GetMapXML(global::UGC.UGMapStorages* m_pUGMapStorages, int index) => default;
        internal static global::UGC.UGMaterialParamType GetMaterialParamType(global::UGC.UGModelMaterial* m_pMaterial) => NativeStore.Get<global::UGC.UGMaterialParamType>(m_pMaterial, "MaterialParamType");
        internal static int GetModelNodeSkeletonCount(global::UGC.UGModelNode* m_pModelNode, int Lod) => default;
        internal static int GetRowBlockCount(global::UGC.UGDatasetRaster* pUGDataset) => NativeStore.Get<int>(pUGDataset, "RowBlockCount");
        internal static int GetTextureIndexCount(global::UGC.UGModelSkeleton* skeleton) => NativeStore.Get<int>(skeleton, "TextureIndexCount");
        internal static global::UGC.UGVertexPackage** GetVertexPackage(global::UGC.UGModelSkeleton* m_pSkeleton) => (global::UGC.UGVertexPackage**)NativeStore.Get<IntPtr>(m_pSkeleton, "VertexPackage");
        internal static global::UGC.UGVertexPackageExact** GetVertexPackageExact(global::UGC.UGModelSkeleton* m_pSkeleton) => (global::UGC.UGVertexPackageExact**)NativeStore.Get<IntPtr>(m_pSkeleton, "VertexPackageExact");
        internal static int GetWidth(global::UGC.UGDatasetRaster* pUGDataset) => NativeStore.Get<int>(pUGDataset, "Width");
        internal static void InitSkeletonVertexPack(global::UGC.UGModelSkeleton* m_pSkeleton, byte bExact) { }
        internal static void InitializeLogFile(global::UGC.UGLogFile* m_pUGLogFile, int p1) { }
        internal static int IsClosed(global::UGC.UGModelSkeleton* skeleton) => NativeStore.Get<int>(skeleton, "Closed");
        internal static int IsClosed(global::UGC.UGModelNode* skeleton) => NativeStore.Get<int>(skeleton, "Closed");
        internal static int IsSameSkeleton(global::UGC.UGModelSkeleton* skeleton, global::UGC.UGModelSkeleton* comparedSkeleton) => default;
        /// <summary>
        /// This stub frees nothing. C++ operator delete, by contrast, releases the block it is
        /// given.
        /// </summary>
        internal static void OperatorDelete(void* exactBuffer) { }
        /// <summary>
        /// This stub always returns null. C++ operator new, by contrast, never returns null and
        /// throws when it cannot allocate.
        /// </summary>
        internal static global::UGC.UGVertexPackageExact* OperatorNew(ulong p0) => default;
        internal static void RemoveAllMaps(global::UGC.UGMapStorages* m_pUGMapStorages) { }
        internal static int RemoveMapAt(global::UGC.UGMapStorages* m_pUGMapStorages, int index, int p2) => default;
        internal static void RemoveModelNodeLOD(global::UGC.UGModelNode* modelNode) { }
        internal static int RenameMap(global::UGC.UGMapStorages* m_pUGMapStorages, int index, string newName) => default;
        internal static void ResetNativeObject(global::NativeLayouts2.NativeObject* items) { }
        internal static int SetMapXML(global::UGC.UGMapStorages* m_pUGMapStorages, int index, string xml) => default;
        internal static void SetModelNodeMatrix(global::UGC.UGModelNode* m_pModelNode, global::UGC.UGMatrix4d* matrixHandle) { NativeStore.Set(m_pModelNode, "ModelNodeMatrix", (IntPtr)matrixHandle); }
        internal static void SetQueryDef(global::UGC.UGRecordset* m_pRecordset, global::UGC.UGQueryDef* ugcHandle) { NativeStore.Set(m_pRecordset, "QueryDef", (IntPtr)ugcHandle); }
        internal static void SetSteppedCallback(void* p0, void* thisPointer) { NativeStore.Set(p0, "SteppedCallback", (IntPtr)thisPointer); }
        internal static int UGDatasetGroup_containsTable_sd(global::UGC.UGDatasetGroup* CheckedHandle, string tableName) => default;
        internal static int UGDatasetGroup_deleteChildGroup_sd(global::UGC.UGDatasetGroup* m_pDatasetGroups, int index, bool isDeleteDatasets) => default;
        internal static int UGDatasetGroup_getCount_sd(global::UGC.UGDatasetGroup* pDatasetGroup) => NativeStore.Get<int>(pDatasetGroup, "Count");
        internal static string UGDatasetGroup_getDatasetName_sd(global::UGC.UGDatasetGroup* m_pDatasetGroup, int index) => default;
        internal static string UGDatasetGroup_getName_sd(global::UGC.UGDatasetGroup* CheckedHandle) => NativeStore.Get<string>(CheckedHandle, "Name");
        internal static int UGDatasetGroup_removeAt_sd(global::UGC.UGDatasetGroup* m_pDatasetGroup, int index, bool isDeleteDataset) => default;
        internal static void UGDatasetGroup_setName_sd(global::UGC.UGDatasetGroup* m_pDatasetGroup, string value) { NativeStore.Set(m_pDatasetGroup, "Name", value); }
        internal static int UGDatasetGroups_getCount_sd(global::UGC.UGDatasetGroup* ugcHandle) => default;
        internal static global::UGC.UGDatasetGroup* UGDatasetGroups_getDatasetGroup_sd(global::UGC.UGDatasetGroup* ugcHandle, int i) => default;
        internal static void UGDatasetRasterInfo_delete_sd(global::UGC.UGDatasetRasterInfo* pUGDtRasterInfo) { }
        internal static void UGDatasetRasterInfo_freeHandle_sd(global::UGC.UGDatasetRasterInfo* pUGDtRasterInfo) { }
        internal static double UGDatasetRasterInfo_getNoValue_sd(global::UGC.UGDatasetRasterInfo* pUGDtRasterInfo, int p1) => NativeStore.Get<double>(pUGDtRasterInfo, "NoValue" + p1);
        internal static global::NativeLayouts.PixelFormat UGDatasetRasterInfo_getPixelFormat_sd(global::UGC.UGDatasetRasterInfo* pUGDtRasterInfo, int p1) => NativeStore.Get<global::NativeLayouts.PixelFormat>(pUGDtRasterInfo, "PixelFormat" + p1);
        internal static void UGDatasetRasterInfo_setNoValue_sd(global::UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo, double value, int p2, int p3) { NativeStore.Set(m_pUGDtRasterInfo, "NoValue" + p2, value); }
        internal static void UGDatasetRasterInfo_setPixelFormat_sd(global::UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo, global::NativeLayouts.PixelFormat p1, int p2) { NativeStore.Set(m_pUGDtRasterInfo, "PixelFormat" + p2, p1); }
        internal static void UGNetCDFDatasetRasterInfo_CopyValueFrom_sd(global::UGC.UGNetCDFDatasetRasterInfo* pUGInfo, global::UGC.UGNetCDFDatasetRasterInfo* m_pUGNetCDFDtInfo) { NativeStore.CopyValues(m_pUGNetCDFDtInfo, pUGInfo); }
        internal static void UGNetCDFDatasetRasterInfo_Destroy_sd(global::UGC.UGNetCDFDatasetRasterInfo* pUGInfo) { }
        internal static void UGNetCDFDatasetRasterInfo_delete_sd(global::UGC.UGNetCDFDatasetRasterInfo* pUGInfo) { }
        internal static global::UGC.UGNetCDFDatasetRasterInfo* UGNetCDFDatasetRasterInfo_new_sd() => default;
        internal static double UGRasterStatisticsInfo_getAverage_sd(global::UGC.UGRasterStatisticsInfo* pUGRasterStaticsticsInfo) => NativeStore.Get<double>(pUGRasterStaticsticsInfo, "Average");
        internal static double UGRasterStatisticsInfo_getMaxValue_sd(global::UGC.UGRasterStatisticsInfo* pUGRasterStaticsticsInfo) => NativeStore.Get<double>(pUGRasterStaticsticsInfo, "MaxValue");
        internal static double UGRasterStatisticsInfo_getMedianValue_sd(global::UGC.UGRasterStatisticsInfo* pUGRasterStaticsticsInfo) => NativeStore.Get<double>(pUGRasterStaticsticsInfo, "MedianValue");
        internal static double UGRasterStatisticsInfo_getMinValue_sd(global::UGC.UGRasterStatisticsInfo* pUGRasterStaticsticsInfo) => NativeStore.Get<double>(pUGRasterStaticsticsInfo, "MinValue");
        internal static double UGRasterStatisticsInfo_getStdDeviation_sd(global::UGC.UGRasterStatisticsInfo* pUGRasterStaticsticsInfo) => NativeStore.Get<double>(pUGRasterStaticsticsInfo, "StdDeviation");
        internal static double UGRasterStatisticsInfo_getVariance_sd(global::UGC.UGRasterStatisticsInfo* pUGRasterStaticsticsInfo) => NativeStore.Get<double>(pUGRasterStaticsticsInfo, "Variance");
        internal static void delete(global::UGC.UGMarkerSymFill* memory) { NativeStore.Free(memory); }
        internal static void delete(global::NativeLayouts.NativeLinkItems* memory) { NativeStore.Free(memory); }
    }

    internal static unsafe partial class OGDCNamespace
    {
        internal static void ugcGeoLineMCalibrate(global::UGC.UGGeoLineM* m_pGeometry, bool isIgnoreGap) { }
        internal static bool ugcGeoLineMCalibrateByLineM(global::UGC.UGGeoLineM* m_pGeometry, global::UGC.UGGeoLineM* p1, int calibrateMode, bool isIgnoreGap) => default;
        internal static bool ugcGeoLineMCalibrateByUGPointArray(global::UGC.UGGeoLineM* m_pGeometry, global::NativeLayouts.OgdcPoint3D* pUGPoint3Ds, int Count, global::UGC.UGGeoLineM.UGCalibrateBy calibrateMode, int snapMode, bool isIgnoreGap, double tolerance, long isFibersonality) => default;
        internal static void ugcGeoLineMComputDistanceM(global::UGC.UGGeoLineM* m_pGeometry, double OriginM, double scale) { }
        internal static void ugcGeoLineMComputDistanceM(global::UGC.UGGeoLineM* m_pGeometry, double OriginM, double scale, bool isIgnoreGap, double p4, bool p5, double p6) { }
        internal static bool ugcGeoLineMExtrapolateM(global::UGC.UGGeoLineM* m_pGeometry, double X, double Y, double X3, double Y4, double fromMeasure, double toMeasure, double tolerance, int calibrateMode) => default;
        internal static double ugcGeoLineMGetDistance(global::UGC.UGGeoLineM* m_pGeometry, double distance, bool isIgnoreGap) => default;
        internal static double ugcGeoLineMGetDistance(global::UGC.UGGeoLineM* m_pGeometry, double distance, uint p2, bool isIgnoreGap) => default;
        internal static double ugcGeoLineMGetMaxM(global::UGC.UGGeoLineM* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "MaxM");
        internal static double ugcGeoLineMGetMeasure(global::UGC.UGGeoLineM* m_pGeometry, double distance, bool isIgnoreGap) => default;
        internal static double ugcGeoLineMGetMeasure(global::UGC.UGGeoLineM* m_pGeometry, double distance, int p2, bool isIgnoreGap) => default;
        internal static double ugcGeoLineMGetMinM(global::UGC.UGGeoLineM* m_pGeometry) => NativeStore.Get<double>(m_pGeometry, "MinM");
        internal static bool ugcGeoLineMInterpolateM(global::UGC.UGGeoLineM* m_pGeometry, double X, double Y, double X3, double Y4, double fromMeasure, double toMeasure, double tolerance, int calibrateMode) => default;
        internal static bool ugcGeoLineMJoint(global::UGC.UGGeoLineM* m_pGeometry, int PartCount, int Count, global::NativeLayouts.OgdcPoint3D* pUGPoint3Ds, int Count4) => default;
        internal static void ugcGeoLineMOffsetAllM(global::UGC.UGGeoLineM* m_pGeometry, double offset) { }
        internal static int ugcGeoLineMReverseM(global::UGC.UGGeoLineM* m_pGeometry) => default;
        internal static int ugcGeoLineMReverseOrder(global::UGC.UGGeoLineM* m_pGeometry) => default;
        internal static bool ugcGeoLineMUpdateMByPoints(global::UGC.UGGeoLineM* m_pGeometry, double X, double Y, double X3, double Y4, double fromMeasure, double toMeasure, double tolerance, int whereToCalibrate, int calibrateMode) => default;
        internal static bool ugcGeoLineMUpdateMByTwoPoint(global::UGC.UGGeoLineM* m_pGeometry, uint fromIndex, uint toIndex, double fromMeasure, double toMeasure, global::UGC.UGGeoLineM.UGWhereToComputeM whereToCalibrate, global::UGC.UGGeoLineM.UGCalibrateBy calibrateMode, uint fakeMArgin, uint tolerance, bool isFakeMObject) => default;
    }

    internal static unsafe partial class UGCBase
    {
        internal static global::UGC.UGGeometry* UGObj_Clone(global::UGC.UGGeometry* tempPointer) { if (tempPointer == null) return null; var copy = (global::UGC.UGGeometry*)NativeStore.Alloc(sizeof(global::UGC.UGGeometry)); NativeStore.CopyValues(tempPointer, copy); return copy; }
    }

    internal static unsafe partial class UGCDll
    {
        internal static void UGCDLLDeleteHandle(global::UGC.UGSubText3D* pUGSubText) { }
        internal static void UGSubText3DReset(global::UGC.UGSubText3D* pUGSubText) { }
    }

    internal static unsafe partial class UGCTextPart3D
    {
        internal static void SetPntZ(global::UGC.UGSubText3D* Handler, double value) { NativeStore.Set(Handler, "PntZ", value); }
    }

    internal static unsafe partial class UGCUtilityC
    {
        internal static void UGC_UGParticleEffect__AddChild(global::UGC.UGParticleEffect* m_pUGParticleEffect, global::UGC.UGParticleSystem* p1) { }
        internal static global::UGC.UGParticleSystem* UGC_UGParticleEffect__GetChildAtIndex(global::UGC.UGParticleEffect* pUGParticleEffect, int index) => default;
        internal static int UGC_UGParticleEffect__GetChildCount(global::UGC.UGParticleEffect* pUGParticleEffect) => default;
        internal static void UGC_UGParticleEffect__RemoveAllChild(global::UGC.UGParticleEffect* m_pUGParticleEffect) { }
        internal static void UGC_UGParticleEffect__RemoveChild(global::UGC.UGParticleEffect* m_pUGParticleEffect, int index) { }
    }

    internal static unsafe partial class UGContainer
    {
        /// <summary>
        /// This stub ignores the requested size p0 and always allocates sizeof(UGMaterial). C++
        /// operator new, by contrast, returns a block of at least the requested size.
        /// </summary>
        internal static global::UGC.UGMaterial* @new(ulong p0) => (global::UGC.UGMaterial*)NativeStore.Alloc(sizeof(global::UGC.UGMaterial));
        internal static global::UGC.AltitudeMode GetAltitudeMode(global::UGC.UGStyle* pStyle) => NativeStore.Get<global::UGC.AltitudeMode>(pStyle, "AltitudeMode");
        internal static global::UGC.UGAnchorOffsetMode GetAnchorOffsetMode(global::UGC.UGStyle* pStyle) => NativeStore.Get<global::UGC.UGAnchorOffsetMode>(pStyle, "AnchorOffsetMode");
        internal static global::UGC.UGBillBoardMode GetBillboardMode(global::UGC.UGStyle* pStyle) => NativeStore.Get<global::UGC.UGBillBoardMode>(pStyle, "BillboardMode");
        internal static double GetBottomAltitude(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "BottomAltitude");
        internal static double GetExtendedHeight(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "ExtendedHeight");
        internal static int GetFiletEnabled(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "FiletEnabled");
        internal static global::UGC.UGFill3DMode GetFill3DMode(global::UGC.UGStyle* pStyle) => NativeStore.Get<global::UGC.UGFill3DMode>(pStyle, "Fill3DMode");
        internal static uint GetFillBackColor(global::UGC.UGStyle* pStyle) => NativeStore.Get<uint>(pStyle, "FillBackColor");
        internal static uint GetFillForeColor(global::UGC.UGStyle* m_pStyle) => NativeStore.Get<uint>(m_pStyle, "FillForeColor");
        internal static double GetFillGradientAngle(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "FillGradientAngle");
        internal static int GetFillGradientMode(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "FillGradientMode");
        internal static int GetFillGradientOffsetRatioX(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "FillGradientOffsetRatioX");
        internal static int GetFillGradientOffsetRatioY(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "FillGradientOffsetRatioY");
        internal static int GetFillStyle(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "FillStyle");
        internal static int GetIsMarker3D(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "IsMarker3D");
        internal static uint GetLineColor(global::UGC.UGStyle* m_pStyle) => NativeStore.Get<uint>(m_pStyle, "LineColor");
        internal static int GetLineStyle(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "LineStyle");
        internal static double GetLineWidth(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "LineWidth");
        internal static double GetMarker3DRotateX(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "Marker3DRotateX");
        internal static double GetMarker3DRotateY(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "Marker3DRotateY");
        internal static double GetMarker3DRotateZ(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "Marker3DRotateZ");
        internal static double GetMarker3DScaleX(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "Marker3DScaleX");
        internal static double GetMarker3DScaleY(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "Marker3DScaleY");
        internal static double GetMarker3DScaleZ(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "Marker3DScaleZ");
        internal static uint GetMarkerColor(global::UGC.UGStyle* m_pStyle) => NativeStore.Get<uint>(m_pStyle, "MarkerColor");
        internal static string GetMarkerFile(global::UGC.UGStyle* m_pStyle) => NativeStore.Get<string>(m_pStyle, "MarkerFile");
        internal static double GetMarkerScale(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "MarkerScale");
        internal static double GetMarkerSize(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "MarkerSize");
        internal static int GetMarkerSizeFixed(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "MarkerSizeFixed");
        internal static int GetMarkerStyle(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "MarkerStyle");
        internal static global::UGC.UGRenderParameter* GetRenderParameter(global::UGC.UGScene3D* m_pUGScene3D) => NativeStore.Child<global::UGC.UGRenderParameter>(m_pUGScene3D, "RenderParameter");
        internal static string[] GetSideTextureFiles(global::UGC.UGStyle* m_pStyle) => NativeStore.Get<string[]>(m_pStyle, "SideTextureFiles");
        internal static int GetTessellated(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "Tessellated");
        internal static global::UGC.UGTextureRepeatMode GetTextureRepeatMode(global::UGC.UGStyle* pStyle) => NativeStore.Get<global::UGC.UGTextureRepeatMode>(pStyle, "TextureRepeatMode");
        internal static double GetTilingU(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "TilingU");
        internal static double GetTilingV(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "TilingV");
        internal static string GetTopTextureFile(global::UGC.UGStyle* m_pStyle) => NativeStore.Get<string>(m_pStyle, "TopTextureFile");
        internal static global::UGC.UGTextureRepeatMode GetTopTextureRepeatMode(global::UGC.UGStyle* pStyle) => NativeStore.Get<global::UGC.UGTextureRepeatMode>(pStyle, "TopTextureRepeatMode");
        internal static double GetTopTilingU(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "TopTilingU");
        internal static double GetTopTilingV(global::UGC.UGStyle* pStyle) => NativeStore.Get<double>(pStyle, "TopTilingV");
        internal static int GetTubeSides(global::UGC.UGStyle* pStyle) => NativeStore.Get<int>(pStyle, "TubeSides");
        internal static void Root3DReleaseHandle(global::UGC.UGRoot3D* ugcHandle, long m_Handle) { }
        internal static void Root3DSetScene(global::UGC.UGRoot3D* ugcHandle, global::UGC.UGScene3D* m_poldUGScene3D) { }
        internal static void SetFiletEnabled(global::UGC.UGStyle* pStyle, byte p1) { NativeStore.Set(pStyle, "FiletEnabled", p1); }
        internal static void SetFillBackColor(global::UGC.UGStyle* m_pStyle, uint p1) { NativeStore.Set(m_pStyle, "FillBackColor", p1); }
        internal static void SetFillForeColor(global::UGC.UGStyle* m_pStyle, uint p1) { NativeStore.Set(m_pStyle, "FillForeColor", p1); }
        internal static void SetAltitudeMode(global::UGC.UGStyle* pStyle, global::UGC.AltitudeMode value) { NativeStore.Set(pStyle, "AltitudeMode", value); }
        internal static void SetBottomAltitude(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "BottomAltitude", value); }
        internal static void SetFillGradientAngle(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "FillGradientAngle", value); }
        internal static void SetFillGradientMode(global::UGC.UGStyle* m_pStyle, int p1) { NativeStore.Set(m_pStyle, "FillGradientMode", p1); }
        internal static void SetFillGradientOffsetRatioX(global::UGC.UGStyle* pStyle, short value) { NativeStore.Set(pStyle, "FillGradientOffsetRatioX", value); }
        internal static void SetFillGradientOffsetRatioY(global::UGC.UGStyle* pStyle, short value) { NativeStore.Set(pStyle, "FillGradientOffsetRatioY", value); }
        internal static void SetFillStyle(global::UGC.UGStyle* pStyle, int value) { NativeStore.Set(pStyle, "FillStyle", value); }
        internal static void SetIsMarker3D(global::UGC.UGStyle* pStyle, byte p1) { NativeStore.Set(pStyle, "IsMarker3D", p1); }
        internal static void SetLineColor(global::UGC.UGStyle* m_pStyle, uint p1) { NativeStore.Set(m_pStyle, "LineColor", p1); }
        internal static void SetLineStyle(global::UGC.UGStyle* pStyle, int value) { NativeStore.Set(pStyle, "LineStyle", value); }
        internal static void SetLineWidth(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "LineWidth", value); }
        internal static void SetMarker3DRotateX(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "Marker3DRotateX", value); }
        internal static void SetMarker3DRotateY(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "Marker3DRotateY", value); }
        internal static void SetMarker3DRotateZ(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "Marker3DRotateZ", value); }
        internal static void SetMarker3DScaleX(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "Marker3DScaleX", value); }
        internal static void SetMarker3DScaleY(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "Marker3DScaleY", value); }
        internal static void SetMarker3DScaleZ(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "Marker3DScaleZ", value); }
        internal static void SetMarkerColor(global::UGC.UGStyle* m_pStyle, uint p1) { NativeStore.Set(m_pStyle, "MarkerColor", p1); }
        internal static void SetMarkerFile(global::UGC.UGStyle* m_pStyle, string p1) { NativeStore.Set(m_pStyle, "MarkerFile", p1); }
        internal static void SetMarkerSize(global::UGC.UGStyle* pStyle, double value) { NativeStore.Set(pStyle, "MarkerSize", value); }
        internal static void SetMarkerStyle(global::UGC.UGStyle* pStyle, int value) { NativeStore.Set(pStyle, "MarkerStyle", value); }
        internal static void SetSideTextureFiles(global::UGC.UGStyle* m_pStyle, string[] p1) { NativeStore.Set(m_pStyle, "SideTextureFiles", p1); }
        internal static void SetTessellated(global::UGC.UGStyle* pStyle, byte p1) { NativeStore.Set(pStyle, "Tessellated", p1); }
        internal static void SetTopTextureFile(global::UGC.UGStyle* m_pStyle, string p1) { NativeStore.Set(m_pStyle, "TopTextureFile", p1); }
        internal static string StyleToXML(global::UGC.UGStyle* m_pStyle) => default;
        internal static global::SuperMap.Data.FillGradientMode ToFillGradientMode(int p0) => default;
        internal static int ToUgFillGradientMode(global::SuperMap.Data.FillGradientMode value) => default;
        internal static global::UGC.UGMaterial* UGMaterialConstruct(global::UGC.UGMaterial* pMemory) => pMemory;
        internal static void UGMeshAssign(global::UGC.UGMesh* m_pMesh, global::UGC.UGMesh* m_pMesh1) { NativeStore.CopyValues(m_pMesh1, m_pMesh); }
        internal static void UGStyleAssign(global::UGC.UGStyle* m_pStyle, global::UGC.UGStyle* m_pStyle1) { NativeStore.CopyValues(m_pStyle1, m_pStyle); }
        internal static global::UGC.UGStyle* UGStyleConstruct(global::UGC.UGStyle* pMemory) => pMemory;
        internal static void UGStyleDestruct(global::UGC.UGStyle* pStyle) { }
        internal static void delete(global::UGC.UGMaterial* pMemory) { NativeStore.Free(pMemory); }
        internal static void delete(global::UGC.UGStyle* pMemory) { NativeStore.Free(pMemory); }
    }

    internal static unsafe partial class UGDataBase
    {
        internal static global::UGC.UGMarkerSymFill* @new(int p0) => (global::UGC.UGMarkerSymFill*)NativeStore.Alloc(sizeof(global::UGC.UGMarkerSymFill));
        internal static void PipeNodePattern_setCoverLength(global::UGC.UGPipeNodePattern* m_pPipeNodePattern, double value) { NativeStore.Set(m_pPipeNodePattern, "CoverLength", value); }
        internal static void PipeNodePattern_setSliceNum(global::UGC.UGPipeNodePattern* m_pPipeNodePattern, int value) { NativeStore.Set(m_pPipeNodePattern, "SliceNum", value); }
        internal static uint SymbolFillBase_Get_BackColor(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) => NativeStore.Get<uint>(pUGFillSymbolBase, "BackColor");
        internal static uint SymbolFillBase_Get_ForeColor(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) => NativeStore.Get<uint>(pUGFillSymbolBase, "ForeColor");
        internal static int SymbolFillBase_IsBackColorFixed(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) => NativeStore.Get<int>(pUGFillSymbolBase, "IsBackColorFixed");
        internal static int SymbolFillBase_IsForeColorFixed(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) => NativeStore.Get<int>(pUGFillSymbolBase, "IsForeColorFixed");
        internal static void SymbolFillBase_Set_BackColor(global::UGC.UGFillSymbolBase* m_pUGFillSymbolBase, uint p1) { NativeStore.Set(m_pUGFillSymbolBase, "BackColor", p1); }
        internal static void SymbolFillBase_Set_ForeColor(global::UGC.UGFillSymbolBase* m_pUGFillSymbolBase, uint p1) { NativeStore.Set(m_pUGFillSymbolBase, "ForeColor", p1); }
        internal static global::UGC.UGImageData* SymbolFillBase_getBitmap(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) => (global::UGC.UGImageData*)NativeStore.Get<IntPtr>(pUGFillSymbolBase, "Bitmap");
        internal static global::UGC.UGMarkerSymFill* SymbolFillBase_getMarkerSymFill(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) => (global::UGC.UGMarkerSymFill*)NativeStore.Get<IntPtr>(pUGFillSymbolBase, "MarkerSymFill");
        internal static int SymbolFillBase_resolution(global::UGC.UGFillSymbolBase* pUGFillSymbolBase) => NativeStore.Get<int>(pUGFillSymbolBase, "Resolution");
        internal static void SymbolFillBase_setBackColorFixed(global::UGC.UGFillSymbolBase* pUGFillSymbolBase, byte p1) { NativeStore.Set(pUGFillSymbolBase, "IsBackColorFixed", p1); }
        internal static void SymbolFillBase_setBitmap(global::UGC.UGFillSymbolBase* pUGFillSymbolBase, global::UGC.UGImageData* p1) { NativeStore.Set(pUGFillSymbolBase, "Bitmap", (IntPtr)p1); NativeStore.Set(pUGFillSymbolBase, "BaseType", (int)(p1 == null ? SuperMap.Data.SymbolFillBaseType.Null : SuperMap.Data.SymbolFillBaseType.Bitmap)); }
        internal static void SymbolFillBase_setForeColorFixed(global::UGC.UGFillSymbolBase* pUGFillSymbolBase, byte p1) { NativeStore.Set(pUGFillSymbolBase, "IsForeColorFixed", p1); }
        internal static void SymbolFillBase_setMarkerFill(global::UGC.UGFillSymbolBase* pUGFillSymbolBase, global::UGC.UGMarkerSymFill* newMarkerFill) { NativeStore.Set(pUGFillSymbolBase, "MarkerSymFill", (IntPtr)newMarkerFill); NativeStore.Set(pUGFillSymbolBase, "BaseType", (int)(newMarkerFill == null ? SuperMap.Data.SymbolFillBaseType.Null : SuperMap.Data.SymbolFillBaseType.FillMarker)); }
        internal static global::UGC.UGMarkerSymFill* SymbolFillBase_setMarkerSymFill(global::UGC.UGMarkerSymFill* newUGMarkerSymFill, global::UGC.UGMarkerSymFill* ugcHandle) { NativeStore.CopyValues(ugcHandle, newUGMarkerSymFill); return newUGMarkerSymFill; }
        internal static void SymbolFillBase_setResolution(global::UGC.UGFillSymbolBase* m_pUGFillSymbolBase, int p1) { NativeStore.Set(m_pUGFillSymbolBase, "Resolution", p1); }
        internal static global::UGC.UGSymbolGroup* SymbolGroup_createChildGroup(global::UGC.UGSymbolGroup* m_pSymbolGroups, string name)
        {
            global::UGC.UGSymbolGroup* group = NativeStore.Alloc<global::UGC.UGSymbolGroup>();
            NativeStore.Set(group, "Name", name);
            global::Module1.ChildGroups(m_pSymbolGroups).Add((IntPtr)group);
            return group;
        }
        internal static int SymbolGroup_removeSymbols(global::UGC.UGSymbolGroup* pSymbolGroup, int nIndex, int nCount)
        {
            System.Collections.Generic.List<int> ids = global::UGC.SymbolLibrary.IDs(pSymbolGroup);
            nCount = Math.Max(0, Math.Min(nCount, ids.Count - nIndex));
            if (nCount > 0) ids.RemoveRange(nIndex, nCount);
            return nCount;
        }
        internal static string SymbolGroup_getName(global::UGC.UGSymbolGroup* m_pSymbolGroup) => NativeStore.Get<string>(m_pSymbolGroup, "Name");
        internal static int SymbolGroup_getSymbolCount(global::UGC.UGSymbolGroup* pSymbolGroup) => global::UGC.SymbolLibrary.IDs(pSymbolGroup).Count;
        internal static int SymbolGroup_getSymbolID(global::UGC.UGSymbolGroup* m_pSymbolGroup, int index) => global::UGC.SymbolLibrary.IDs(m_pSymbolGroup)[index];
        internal static int SymbolGroup_indexOfID(global::UGC.UGSymbolGroup* pSymbolGroup, int id) => global::UGC.SymbolLibrary.IDs(pSymbolGroup).IndexOf(id);
        internal static int SymbolGroup_moveChildGroupTo(global::UGC.UGSymbolGroup* m_pSymbolGroups, int index, global::UGC.UGSymbolGroup* ugcHandle) => default;
        internal static int SymbolGroup_moveSymbolTo(global::UGC.UGSymbolGroup* m_pSymbolGroup, int index, int p2, global::UGC.UGSymbolGroup* m_pSymbolGroup3) => global::UGC.SymbolLibrary.Move(global::UGC.SymbolLibrary.IDs(m_pSymbolGroup), index, p2, global::UGC.SymbolLibrary.IDs(m_pSymbolGroup3)) ? 1 : 0;
        internal static void SymbolGroup_setName(global::UGC.UGSymbolGroup* m_pSymbolGroup, string value) { NativeStore.Set(m_pSymbolGroup, "Name", value); }
        internal static void SymbolLibrary_refresh(global::UGC.UGSymbolLib* ugcHandle, int p1) { }
        internal static global::SuperMap.Data.FillResolutionType ToFillResolutionType(global::UGC.UGFillSymbolBase.FS_RESOLUTION p0) => default;
        internal static int ToFsResolution(global::SuperMap.Data.FillResolutionType value) => default;
        internal static void delete(global::UGC.UGMarkerSymFill* newUGMarkerSymFill) { NativeStore.Free(newUGMarkerSymFill); }
    }

    internal static unsafe partial class UGDataMethod
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal unsafe partial struct UGCAPI200
        {
            private long storage;
            internal static object UGC_API200_DynamicSegment_RemoveAllInfos(void* HandleManager) => default;
            internal static object UGC_API200_DynamicSegment_RemoveInfos(void* HandleManager, global::UGC.UGDatasetVector* handleDataset) => default;
        }

    }

    internal static unsafe partial class UGDataStruct
    {
        internal static global::UGC.RelationshipClassInfo* GetDefaultRelClassInfo(global::UGC.RelationshipClassInfo* relInfo) => NativeStore.Child<global::UGC.RelationshipClassInfo>(relInfo, "DefaultRelClassInfo");
        internal static byte UGBuildRelationshipBySpatialRule(global::UGC.UGDatasetRelClass* m_pUGDataset) => default;
        internal static byte UGCreateRelField(global::UGC.UGDatasetRelClass* RelHandle, global::NativeLayouts.OgdcFieldInfo* ugcHandle) => default;
        internal static byte UGDelRelationship(global::UGC.UGDatasetRelClass* pUGDataset, int geoIDOrg, int geoIDDes) => default;
        internal static byte UGDelRelationships(global::UGC.UGDatasetRelClass* RelHandle, int[] geoIDs, int Length, byte p3) => default;
        internal static void UGDelete(global::UGC.RelationshipClassInfo* relInfo) { NativeStore.Free(relInfo); }
        internal static byte UGDeleteRelField(global::UGC.UGDatasetRelClass* RelHandle, string Name) => default;
        internal static global::NativeLayouts.OgdcFieldInfos* UGGetRelFieldInfos(global::UGC.UGDatasetRelClass* pUGDataset) => NativeStore.Child<global::NativeLayouts.OgdcFieldInfos>(pUGDataset, "RelFieldInfos");
        internal static global::UGC.UGRelRule* UGGetRelRule(global::UGC.UGDatasetRelClass* pUGDatasetRel, int i) => default;
        internal static int UGGetRelRuleCount(global::UGC.UGDatasetRelClass* pUGDatasetRel) => NativeStore.Get<int>(pUGDatasetRel, "RelRuleCount");
        internal static global::UGC.RelObjects* UGGetRelatedObjects(global::UGC.UGDatasetRelClass* RelHandle, int[] geoIDs, int Length, byte p3) => default;
        internal static void UGGetRelationshipInfo(global::UGC.UGDatasetRelClass* m_pUGDataset, global::UGC.RelationshipClassInfo* relInfo) { }
        internal static global::UGC.RelationshipClassInfo* UGNew(int p0) => (global::UGC.RelationshipClassInfo*)NativeStore.Alloc(sizeof(global::UGC.RelationshipClassInfo));
        internal static void UGReleaseRelRecordset(global::UGC.UGDatasetRelClass* RelHandle, global::UGC.UGRecordset* ugcHandle) { }
        internal static byte UGSetRelFieldInfo(global::UGC.UGDatasetRelClass* RelHandle, string name, global::NativeLayouts.OgdcFieldInfo* ugcHandle) => default;
        internal static byte UGSetRelationshipException(global::UGC.UGDatasetRelClass* pUGDataset, int geoID, byte isOrgDataset) => default;
        internal static byte UGSetRelationshipExceptionEx(global::UGC.UGDatasetRelClass* pUGDataset, int orgGeoID, int destGeoID) => default;
        internal static global::System.IntPtr[] UGValidateRelationship(global::UGC.UGDatasetRelClass* RelHandle, int[] geoIDs, int Length, byte p3) => default;
    }

    internal static unsafe partial class UGDataUtilities
    {
        internal static global::UGC.UGRotateAction* ConstructRotateAction(global::UGC.UGRotateAction* pAction) => pAction;
        internal static global::UGC.UGMarkerSymbolLib* GetSymbolFillInlineMarkerLib(global::UGC.UGFillSymbolLib* pUGFillSymbolLib) => NativeStore.Child<global::UGC.UGMarkerSymbolLib>(pUGFillSymbolLib, "SymbolFillInlineMarkerLib");
        internal static global::UGC.UGMarkerSymbolLib* GetSymbolLineInlineMarkerLib(global::UGC.UGLineSymbolLib* pUGLineSymbolLib) => NativeStore.Child<global::UGC.UGMarkerSymbolLib>(pUGLineSymbolLib, "SymbolLineInlineMarkerLib");
    }

    internal static unsafe partial class UGMemoryProxy
    {
        internal static void InternalDelete(void* pAction) { }
        internal static global::UGC.UGRotateAction* InternalNew(ulong p0) => default;
    }

    internal static unsafe partial class UGStructConverter
    {
        internal static global::UGC.RasterStaticstics* CreateRasterStatisticsStruct() => (global::UGC.RasterStaticstics*)NativeStore.Alloc(sizeof(global::UGC.RasterStaticstics));
        internal static void RasterStatisticsCopyStruct(global::UGC.RasterStaticstics* m_pUGRasterStaticsticsInfo, global::UGC.RasterStaticstics* pUGRasterStaticsticsInfo) { NativeStore.CopyValues(pUGRasterStaticsticsInfo, m_pUGRasterStaticsticsInfo); }
    }

}

