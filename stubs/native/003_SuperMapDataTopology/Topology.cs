// Stands in for the absent native engine: the topology entries only part 003 calls. Validation,
// preprocessing, cleaning and region building are the engine's own analysis, so each one leaves
// the datasets as they were and returns its failure code, 0.
namespace UGC
{
    internal static unsafe class UGTopoValidator
    {
        internal static int Validate(UGDatasetVector* pSource, UGDatasetVector* pValidating, UGDatasetTopo.TopoRuleMode rule, double tolerance, UGDatasetVector* pResult) => 0;

        internal static int Preprocess(UGDatasetVector** pDatasets, int* pPrecisionOrders, int count, bool arcsInserted, bool vertexArcInserted, bool vertexesSnapped, bool polygonsChecked) => 0;
    }

    internal static unsafe class UGTopoProcessing
    {
        /// <summary>Cleans the source in place when pResult is null, else builds regions into pResult.</summary>
        internal static int Process(UGDatasetVector* pSource, UGDatasetVector* pResult,
            bool pseudoNodesCleaned, bool overshootsCleaned, double overshootsTolerance,
            bool redundantVerticesCleaned, bool undershootsExtended, double undershootsTolerance,
            bool duplicatedLinesCleaned, bool linesIntersected, bool adjacentEndpointsMerged,
            UGRecordset* pVertexFilter, string arcFilter, double vertexTolerance, int filterMode) => 0;
    }
}
