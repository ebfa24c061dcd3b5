// Stands in for the absent native engine (generated from the calls in this part's code): the types and
// entries it calls. Plain behaviour: objects are zeroed blocks, getters return what setters stored,
// and the engine's own work returns an empty result or its failure code.
#pragma warning disable CS0649, CS0169, CS0108, CS0114, CS0414
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Data.Unmanage
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ClassFactory
    {
        private long storage;
    }

}

namespace SuperMap.Data.Unmanage.NotExistDLLTest
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct NotExist
    {
        private long storage;
        internal static void delete(void* pMutex) { NativeStore.Free(pMutex); }
        internal static void SetSteppedCallback(void* p0, void* p1) { NativeStore.CopyValues(p1, p0); }
        internal static void DestroyMutex(global::UGC.UGMutex* pMutex) { }
        internal static int DataSource_GetIsOpened(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Get<int>(pUGDatasource, "IsOpened");
        internal static int DataSource_GetIsModified(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Get<int>(pUGDatasource, "IsModified");
        /// <summary>
        /// Stores nothing, so DataSource_GetIsModified never sees the value passed here.
        /// </summary>
        internal static void DataSource_SetIsModified(global::UGC.UGDataSource* m_pUGDatasource, int p1) { }
        internal static int DataSource_GetIsReadOnly(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Get<int>(pUGDatasource, "IsReadOnly");
        internal static int DataSource_GetIsAutoConnect(global::UGC.UGDataSource* pUGDatasource) => NativeStore.Get<int>(pUGDatasource, "IsAutoConnect");
        internal static void DataSource_SetIsAutoConnect(global::UGC.UGDataSource* pUGDatasource, byte p1) { NativeStore.Set(pUGDatasource, "IsAutoConnect", p1); }
        internal static global::UGC.tagPJCoordSysType PrjCoordSys_GetType(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys) => NativeStore.Get<global::UGC.tagPJCoordSysType>(m_pUGPrjCoordSys, "Type");
        internal static global::UGC.UGGeoCoordSys* PrjCoordSys_GetGeoCoordSys(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys) => NativeStore.Child<global::UGC.UGGeoCoordSys>(m_pUGPrjCoordSys, "GeoCoordSys");
        internal static int Geometry_GetID(global::UGC.UGGeometry* pUGGeometry) => NativeStore.Get<int>(pUGGeometry, "ID");
        internal static void Geometry_SetID(global::UGC.UGGeometry* pUGGeometry, int value) { NativeStore.Set(pUGGeometry, "ID", value); }
        internal static global::UGC.UGProjection* PrjCoordSys_GetProjection(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys) => NativeStore.Child<global::UGC.UGProjection>(m_pUGPrjCoordSys, "Projection");
        /// <summary>
        /// Always returns 0, even when both pointers are the same object.
        /// </summary>
        internal static int PrjCoordSys_Equals(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys, global::UGC.UGPrjCoordSys* pUGPrjCoordSys2) => default;
        internal static void PrjCoordSys_SetType(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys, global::UGC.tagPJCoordSysType value) { NativeStore.Set(m_pUGPrjCoordSys, "Type", value); }
        internal static global::UGC.UGPrjParams* PrjCoordSys_GetPrjParams(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys) => NativeStore.Child<global::UGC.UGPrjParams>(m_pUGPrjCoordSys, "PrjParams");
        internal static int PrjCoordSys_ToEPSGCode(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys) => default;
        internal static int PrjCoordSys_FromEPSGCode(global::UGC.UGPrjCoordSys* m_pUGPrjCoordSys, int code) => default;
    }

}

