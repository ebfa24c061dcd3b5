// Stands in for the absent native network engine (the GeoComponents types and calls of part 004).
// Objects are zeroed blocks, getters return what the setters stored (SuperMap.Data.NativeStore),
// and the engine's own work (building adjacency matrices and turn tables, loading SSC files, every
// network analysis, map matching, trajectory rectifying, network building and checking) returns its
// failure code: 0 or null, and no result.
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace GeoComponents
{
    /// <summary>
    /// The engine's analysis parameter block. The part allocates it in five ways (UGCBase,
    /// UGDataCodec, DataUtility, UGCEngine with ugcAnalyParamCreate, and the tagUGAnalyseParams
    /// calls); every one of them comes to the three calls here. The first int is the result-flag mask.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 680)]
    internal unsafe struct tagUGAnalyseParams
    {
        public int nResultFlag;

        /// <summary>Constructs a block in place: the block is already zeroed, so nothing is to do.</summary>
        internal static tagUGAnalyseParams* initialize(tagUGAnalyseParams* p) => p;

        /// <summary>Copies a block and the input the analyses keep for it.</summary>
        internal static void Assign(tagUGAnalyseParams* target, tagUGAnalyseParams* source)
        {
            *target = *source;
            NativeStore.Set(target, "Input", NativeStore.Get<object[]>(source, "Input"));
            NativeStore.Set(target, "GroupInput", NativeStore.Get<object[]>(source, "GroupInput"));
        }

        /// <summary>Destroys a block in place: forgets its input; the memory is freed apart.</summary>
        internal static void Destroy(tagUGAnalyseParams* p)
        {
            NativeStore.Set<object[]>(p, "Input", null);
            NativeStore.Set<object[]>(p, "GroupInput", null);
        }

        internal static tagUGAnalyseParams* New(tagUGAnalyseParams* p) => initialize(p);
        internal static void assign(tagUGAnalyseParams* target, tagUGAnalyseParams* source) => Assign(target, source);
        internal static void pDelete(tagUGAnalyseParams* p) => Destroy(p);

        /// <summary>Keeps the nodes, points and barriers an analysis reads.</summary>
        internal static void SetInput(tagUGAnalyseParams* p, int[] nodes, Point2D[] points, int[] barrierNodes, int[] barrierEdges, Point2D[] barrierPoints, string weightName)
            => NativeStore.Set(p, "Input", new object[] { nodes, points, barrierNodes, barrierEdges, barrierPoints, weightName });

        internal static void SetGroupInput(tagUGAnalyseParams* p, int analystType, string turnWeightField, int isAlongRoad, int groupMode)
            => NativeStore.Set(p, "GroupInput", new object[] { analystType, turnWeightField, isAlongRoad, groupMode });
    }

    /// <summary>The engine's result block; the stand-in engine makes none, so none has content.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 744)]
    internal unsafe struct tagUGResultInfo
    {
        private long storage;

        internal static void tagUGResultInfo_delete(tagUGResultInfo* p) { }
        internal static int GetPathGuideCount(tagUGResultInfo* p) => 0;
        internal static UGPathGuide* GetPathGuide(tagUGResultInfo* p, int index) => null;
        internal static int GetServiceRegionCount(tagUGResultInfo* p) => 0;
        internal static global::UGC.UGGeoRegion* GetServiceRegion(tagUGResultInfo* p, int index) => null;
        internal static int[] GetServiceRouteCounts(tagUGResultInfo* p) => new int[0];
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGPathGuide
    {
        private long storage;

        internal static int GetCount(UGPathGuide* p) => 0;
        internal static UGElemInfo* GetAt(UGPathGuide* p, int index) => null;
    }

    /// <summary>One item of a path guide; the first byte says whether it is a stop.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct UGElemInfo
    {
        public byte bStop;
        public byte bEdge;
        public int nID;
        public int nIndex;
        public int nDirectionType;
        public int nTurnType;
        public int nSideType;
        public double dWeight;
        public double dLength;
        public double dDistance;
        public double dTurnAngle;
        public double dLeft;
        public double dBottom;
        public double dRight;
        public double dTop;

        internal static string GetName(UGElemInfo* p) => NativeStore.Get<string>(p, "Name");
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct tagUGGroupResult
    {
        private long storage;

        internal static void Destroy(tagUGGroupResult* p) { }
        internal static int GetCount(tagUGGroupResult* p) => 0;
        internal static tagUGGroupInfo* GetAt(tagUGGroupResult* p, int index) => null;
    }

    /// <summary>One group of a group analysis; the first int is its center.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct tagUGGroupInfo
    {
        public int nGroupCenter;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct tagRetCenterInfo
    {
        public int nSupplyCenterType;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGDatasetVector
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGPrjCoordSys
    {
        private long storage;
    }

    /// <summary>The base of the engine's network analysts, and the result flags of an analysis.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGNetworkAnalystEnv
    {
        private long storage;

        /// <summary>One bit of tagUGAnalyseParams.nResultFlag; it reads as its int.</summary>
        internal struct UGResultInfoType
        {
            private readonly int value;

            private UGResultInfoType(int value)
            {
                this.value = value;
            }

            public static implicit operator int(UGResultInfoType flag) => flag.value;

            internal static readonly UGResultInfoType UGRESULTINFO_RESULTROUTE = new UGResultInfoType(1);
            internal static readonly UGResultInfoType UGRESULTINFO_PATHGUIDE = new UGResultInfoType(2);
            internal static readonly UGResultInfoType UGRESULTINFO_EDGEID = new UGResultInfoType(4);
            internal static readonly UGResultInfoType UGRESULTINFO_NODEID = new UGResultInfoType(8);
            internal static readonly UGResultInfoType UGRESULT_STOPNODEINDEX = new UGResultInfoType(128);
            internal static readonly UGResultInfoType UGRESULT_ROUTES = UGRESULTINFO_RESULTROUTE;
            internal static readonly UGResultInfoType UGRESULT_PATHGUIDES = UGRESULTINFO_PATHGUIDE;
            internal static readonly UGResultInfoType UGRESULT_EDGES = UGRESULTINFO_EDGEID;
            internal static readonly UGResultInfoType UGRESULT_NODES = UGRESULTINFO_NODEID;
            internal static readonly UGResultInfoType UGRESULT_STOPINDEXES = UGRESULT_STOPNODEINDEX;
        }
    }

    /// <summary>The transport network analyst: keeps its settings; builds nothing.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGNetworkAnalyst
    {
        private long storage;

        internal static UGNetworkAnalyst* New() => NativeStore.Alloc<UGNetworkAnalyst>();
        internal static void Delete(UGNetworkAnalyst* p) => NativeStore.Free(p);

        internal static void SetNetworkDataset(UGNetworkAnalyst* p, UGDatasetVector* dataset, string nodeIDField, string edgeIDField, string fNodeIDField, string tNodeIDField, double tolerance)
            => NativeStore.Set(p, "Network", new object[] { (IntPtr)dataset, nodeIDField, edgeIDField, fNodeIDField, tNodeIDField, tolerance });
        internal static void SetWeightFields(UGNetworkAnalyst* p, string[] names, string[] ftFields, string[] tfFields)
            => NativeStore.Set(p, "WeightFields", new object[] { names, ftFields, tfFields });
        internal static void SetBarriers(UGNetworkAnalyst* p, int[] nodes, int[] edges)
            => NativeStore.Set(p, "Barriers", new object[] { nodes, edges });
        internal static void SetTurnDataset(UGNetworkAnalyst* p, UGDatasetVector* dataset, string nodeIDField, string fEdgeIDField, string tEdgeIDField, string[] weightFields)
            => NativeStore.Set(p, "Turn", new object[] { (IntPtr)dataset, nodeIDField, fEdgeIDField, tEdgeIDField, weightFields });
        internal static void SetRules(UGNetworkAnalyst* p, string ruleField, string[] ftSingleWay, string[] tfSingleWay, string[] prohibited, string[] twoWay)
            => NativeStore.Set(p, "Rules", new object[] { ruleField, ftSingleWay, tfSingleWay, prohibited, twoWay });
        internal static void SetNameFields(UGNetworkAnalyst* p, string nodeNameField, string edgeNameField)
            => NativeStore.Set(p, "NameFields", new object[] { nodeNameField, edgeNameField });
        internal static void SetEdgeFilter(UGNetworkAnalyst* p, string edgeFilter, bool useBasicLoad)
            => NativeStore.Set(p, "EdgeFilter", new object[] { edgeFilter, useBasicLoad });
        internal static void SetBounds(UGNetworkAnalyst* p, Rectangle2D bounds) => NativeStore.Set(p, "Bounds", bounds);

        internal static int CreateAdjMatrix(UGNetworkAnalyst* p) => 0;
        internal static int CreateTRN(UGNetworkAnalyst* p) => 0;
        internal static void DeleteTRN(UGNetworkAnalyst* p) { }
        internal static int ugcTransportationAnalystGetTRNPathLenIndex(UGNetworkAnalyst* p) => 0;
        internal static void ugcTransportationAnalystCreateTRNRecordsetIndex(UGNetworkAnalyst* p) { }

        internal static int CheckData(UGNetworkAnalyst* p, out int[] nodeIDs, out int[] nodeErrors, out int[] arcIDs, out int[] arcErrors, out int[] turnNodeIDs, out int[] turnErrors)
        {
            nodeIDs = nodeErrors = arcIDs = arcErrors = turnNodeIDs = turnErrors = null;
            return 0;
        }

        internal static tagUGAnalyseParams* ugcAnalyParamCreate(tagUGAnalyseParams* p) => tagUGAnalyseParams.initialize(p);
        internal static void ugcAnalyParamCopyFrom(tagUGAnalyseParams* target, tagUGAnalyseParams* source) => tagUGAnalyseParams.Assign(target, source);
        internal static void ugcAnalyParamDestroy(tagUGAnalyseParams* p) => tagUGAnalyseParams.Destroy(p);
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGPathAnalyst
    {
        private long storage;

        /// <summary>
        /// The network is not kept in this stub, while the engine's path analyst works on the
        /// network it is given.
        /// </summary>
        internal static UGPathAnalyst* New(UGNetworkAnalyst* network) => NativeStore.Alloc<UGPathAnalyst>();
        internal static void Delete(UGPathAnalyst* p) => NativeStore.Free(p);
        internal static tagUGResultInfo* FindPath(UGPathAnalyst* p, tagUGAnalyseParams* parameter) => null;
        internal static tagUGResultInfo* FindTSPPath(UGPathAnalyst* p, tagUGAnalyseParams* parameter, int isEndNodeAssigned) => null;
        internal static tagUGResultInfo* FindServiceAreas(UGPathAnalyst* p, tagUGAnalyseParams* parameter, double[] weights, int isFromCenter) => null;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGAllocationAnalyst
    {
        private long storage;

        internal static UGAllocationAnalyst* New(UGNetworkAnalyst* network) => NativeStore.Alloc<UGAllocationAnalyst>();
        internal static void Delete(UGAllocationAnalyst* p) => NativeStore.Free(p);
        internal static void ClearSupplyCenters(UGAllocationAnalyst* p) { }
        /// <summary>
        /// The center is dropped in this stub, so FindLocation has none to use, whereas the
        /// engine's call adds it to the analyst.
        /// </summary>
        internal static void AddSupplyCenter(UGAllocationAnalyst* p, int type, int id, double maxWeight, double resourceValue) { }
        internal static tagUGResultInfo* FindLocation(UGAllocationAnalyst* p, tagUGAnalyseParams* parameter, string nodeDemandField, int expectedSupplyCenterCount, int isFromCenter) => null;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGLogisticsAnalyst
    {
        private long storage;

        internal static UGLogisticsAnalyst* New(UGNetworkAnalyst* network) => NativeStore.Alloc<UGLogisticsAnalyst>();
        internal static void Delete(UGLogisticsAnalyst* p) => NativeStore.Free(p);
        internal static void ClearVRPInput(UGLogisticsAnalyst* p) { }
        /// <summary>
        /// Vehicles, centers and demands are dropped in this stub, unlike the engine's calls, which
        /// add them to the VRP input.
        /// </summary>
        internal static void AddVehicle(UGLogisticsAnalyst* p, int id, double cost, double[] loadWeights, int isSetTime, long startTime, long endTime) { }
        internal static void AddCenter(UGLogisticsAnalyst* p, int id, Point2D point) { }
        internal static void AddDemand(UGLogisticsAnalyst* p, int id, Point2D point, double[] demands) { }
        internal static tagUGResultInfo* FindVRP(UGLogisticsAnalyst* p, tagUGAnalyseParams* parameter, int analystType, int directionType) => null;
        internal static tagUGGroupResult* FindGroup(UGLogisticsAnalyst* p, tagUGAnalyseParams* parameter) => null;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGMultiNetworkAnalyst
    {
        private long storage;

        internal static UGMultiNetworkAnalyst* New() => NativeStore.Alloc<UGMultiNetworkAnalyst>();
        internal static void Delete(UGMultiNetworkAnalyst* p) => NativeStore.Free(p);
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGUtilityAnalyst
    {
        private long storage;
    }

    /// <summary>The facility network analyst: keeps its settings; builds and traces nothing.</summary>
    internal static unsafe class UGUtilityAnalystApi
    {
        internal static UGUtilityAnalyst* New() => NativeStore.Alloc<UGUtilityAnalyst>();
        internal static void Delete(UGUtilityAnalyst* p) => NativeStore.Free(p);

        internal static void SetNetworkDataset(UGUtilityAnalyst* p, UGDatasetVector* dataset, string nodeIDField, string edgeIDField, string fNodeIDField, string tNodeIDField, string directionField, double tolerance)
            => NativeStore.Set(p, "Network", new object[] { (IntPtr)dataset, nodeIDField, edgeIDField, fNodeIDField, tNodeIDField, directionField, tolerance });
        internal static void SetWeightFields(UGUtilityAnalyst* p, string[] names, string[] ftFields, string[] tfFields)
            => NativeStore.Set(p, "WeightFields", new object[] { names, ftFields, tfFields });
        internal static void SetBarriers(UGUtilityAnalyst* p, int[] nodes, int[] edges)
            => NativeStore.Set(p, "Barriers", new object[] { nodes, edges });

        internal static int CreateAdjMatrix(UGUtilityAnalyst* p) => 0;

        /// <summary>Trace up (0), trace down (1), source (2), sink (3) or centrality (4).</summary>
        internal static int Analyse(UGUtilityAnalyst* p, int analystMode, int nodeID, string weightName, int isUncertainDirectionValid, out int[] nodes, out int[] edges, out double cost)
        {
            nodes = edges = null;
            cost = 0.0;
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGCHNetworkAnalyst
    {
        private long storage;

        internal static UGCHNetworkAnalyst* New() => NativeStore.Alloc<UGCHNetworkAnalyst>();
        internal static void Delete(UGCHNetworkAnalyst* p) => NativeStore.Free(p);
        internal static int ugcSSCAnalystLoad(UGCHNetworkAnalyst* p, UGDatasetVector* dataset, string sscFilePath, double tolerance) => 0;
        /// <summary>
        /// Nothing here stores Tolerance, and ugcSSCAnalystLoad drops its tolerance, so this reads
        /// 0.0, where the engine's call reports the loaded analyst's tolerance.
        /// </summary>
        internal static double ugcSSCAnalystGetTolerance(UGNetworkAnalystEnv* p) => NativeStore.Get(p, "Tolerance", 0.0);
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGCHPathAnalyst
    {
        private long storage;
    }

    /// <summary>The SSC path analyst; it finds no path, so it has no length, time or alternative.</summary>
    internal static unsafe class NativeMethods
    {
        internal static UGCHPathAnalyst* UGCHPathAnalyst_New(UGCHNetworkAnalyst* network) => NativeStore.Alloc<UGCHPathAnalyst>();
        internal static void UGCHPathAnalyst_Delete(UGCHPathAnalyst* p) => NativeStore.Free(p);
        internal static int UGCHPathAnalyst_FindPath(UGCHPathAnalyst* p, Point2D start, Point2D end, Point2D[] midpoints, int routeType, int isAlternative) => 0;
        internal static double UGCHPathAnalyst_GetLength(UGCHPathAnalyst* p) => 0.0;
        internal static double UGCHPathAnalyst_GetTime(UGCHPathAnalyst* p) => 0.0;
        internal static int UGCHPathAnalyst_GetAlternativeCount(UGCHPathAnalyst* p) => 0;
        internal static double UGCHPathAnalyst_GetAlternativeLength(UGCHPathAnalyst* p) => 0.0;
        internal static double UGCHPathAnalyst_GetAlternativeTime(UGCHPathAnalyst* p) => 0.0;
    }

    /// <summary>The network builder: builds and repairs nothing.</summary>
    internal static unsafe class UGNetworkBuilder
    {
        internal static int BuildNetwork(UGDatasetVector* lineDataset, string networkDatasetName) => 0;
        internal static int FixRingEdgeErrors(UGDatasetVector* networkDataset, int[] errorIDs, string edgeIDField, string fNodeIDField, string tNodeIDField, string nodeIDField) => 0;
    }

    /// <summary>The HMM map matcher: keeps its settings; matches nothing.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 904)]
    internal unsafe struct UGHmmMapMatching
    {
        private long storage;

        internal static UGHmmMapMatching* New(UGHmmMapMatching* p) => p;
        internal static void Dispose(UGHmmMapMatching* p) { }
        internal static void SetAnalyst(UGHmmMapMatching* p, UGNetworkAnalyst* analyst, int type) => NativeStore.Set(p, "Analyst", (IntPtr)analyst);
        internal static void SetAnalyst(UGHmmMapMatching* p, UGCHNetworkAnalyst* analyst) => NativeStore.Set(p, "Analyst", (IntPtr)analyst);
        internal static double GetMeasurementError(UGHmmMapMatching* p) => NativeStore.Get(p, "MeasurementError", 0.0);
        internal static void SetMeasurementError(UGHmmMapMatching* p, double value) => NativeStore.Set(p, "MeasurementError", value);
        internal static double GetMaxLimitedSpeed(UGHmmMapMatching* p) => NativeStore.Get(p, "MaxLimitedSpeed", 0.0);
        internal static void SetMaxLimitedSpeed(UGHmmMapMatching* p, double value) => NativeStore.Set(p, "MaxLimitedSpeed", value);

        internal static int Match(UGHmmMapMatching* p, Point2D[] points, long[] times, out Point2D[] matchedPoints, out Point2D[] trackPoints, out int[] edges)
        {
            matchedPoints = trackPoints = null;
            edges = null;
            return 0;
        }
    }

    /// <summary>The trajectory preprocessor: keeps its settings; rectifies nothing.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGTrajectoryPreprocessing
    {
        private long storage;

        internal static UGTrajectoryPreprocessing* UGTrajectoryPreprocessing_new(UGTrajectoryPreprocessing* p) => p;
        internal static void UGTrajectoryPreprocessing_delete(UGTrajectoryPreprocessing* p) { }
        internal static double GetMeasurementError(UGTrajectoryPreprocessing* p) => NativeStore.Get(p, "MeasurementError", 0.0);
        internal static void SetMeasurementError(UGTrajectoryPreprocessing* p, double value) => NativeStore.Set(p, "MeasurementError", value);
        internal static double GetSharpAngle(UGTrajectoryPreprocessing* p) => NativeStore.Get(p, "SharpAngle", 0.0);
        internal static void SetSharpAngle(UGTrajectoryPreprocessing* p, double value) => NativeStore.Set(p, "SharpAngle", value);
        internal static int IsRemoveRedundantPoints(UGTrajectoryPreprocessing* p) => NativeStore.Get<byte>(p, "RemoveRedundantPoints");
        internal static void SetIsRemoveRedundantPoints(UGTrajectoryPreprocessing* p, byte value) => NativeStore.Set(p, "RemoveRedundantPoints", value);
        internal static void SetValidRegion(UGTrajectoryPreprocessing* p, UGDatasetVector* region) => NativeStore.Set(p, "ValidRegion", (IntPtr)region);
        internal static void SetPrjCoordSys(UGTrajectoryPreprocessing* p, UGPrjCoordSys* prjCoordSys) => NativeStore.Set(p, "PrjCoordSys", (IntPtr)prjCoordSys);

        internal static int Rectify(UGTrajectoryPreprocessing* p, Point2D[] points, long[] times, out Point2D[] rectifiedPoints, out long[] rectifiedTimes, out int[] keys, out Point2D[] trackPoints)
        {
            rectifiedPoints = trackPoints = null;
            rectifiedTimes = null;
            keys = null;
            return 0;
        }
    }

    /// <summary>The route result helpers LocationAnalystResult uses on a block it allocates itself.</summary>
    internal static unsafe class UGSetMethod
    {
        internal static void ugc_RouteAnalystResult_Create(tagUGResultInfo* p) => *p = default;
        internal static void ugc_RouteAnalystResult_SetInfo(tagUGResultInfo* target, tagUGResultInfo* source) => *target = *source;
        internal static void ugc_RouteAnalystResult_Dispose(tagUGResultInfo* p) { }
    }

    /// <summary>The engine's allocators; every block is a zeroed one from NativeStore.</summary>
    internal static unsafe class allocate
    {
        /// <summary>
        /// The 64-bit size is cut to int in this stub, so a size above int.MaxValue is not passed
        /// on as asked. The engine's allocator takes the full size.
        /// </summary>
        internal static void* @new(ulong size) => NativeStore.Alloc((int)size);
        internal static void delete(void* p) => NativeStore.Free(p);
    }

    internal static unsafe class UGDataCodec
    {
        internal static void* @new(ulong size) => NativeStore.Alloc((int)size);
        internal static void delete(void* p) => NativeStore.Free(p);
    }

    internal static unsafe class DataUtility
    {
        internal static void* New(ulong size) => NativeStore.Alloc((int)size);
        internal static void Delete(void* p) => NativeStore.Free(p);
    }

    internal static unsafe class UGC
    {
        internal static void ImpDeleteArrayUInt8(void* p) => NativeStore.Free(p);
    }

    internal static unsafe class UGMemory
    {
        internal static void* New(ulong size) => NativeStore.Alloc((int)size);
    }

    internal static unsafe class UGObject
    {
        internal static void Delete(void* p) => NativeStore.Free(p);
    }
}
