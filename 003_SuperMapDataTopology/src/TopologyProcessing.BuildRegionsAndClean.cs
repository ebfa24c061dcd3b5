using System;

namespace SuperMap.Data.Topology
{
    public static partial class TopologyProcessing
    {
        /// <summary>
        /// Builds regions from the lines of a line or network dataset into a new region dataset.
        /// Null options process with the defaults (lines intersected). When the engine fails, the
        /// new dataset is deleted again and null is returned.
        /// </summary>
        public static unsafe DatasetVector BuildRegions(DatasetVector sourceDataset, Datasource outputDatasource, string outputDatasetName, TopologyProcessingOptions options)
        {
            VerifyLicense();
            CheckDatasetVector(sourceDataset, new DatasetType[] { DatasetType.Line, DatasetType.Network }, "sourceDataset");
            if (options == null)
            {
                options = new TopologyProcessingOptions();
            }
            CheckOptions(options);
            DatasetVector result = CreateOutputDataset(outputDatasource, outputDatasetName, DatasetType.Region);
            if (result == null)
            {
                return null;
            }
            if (!Process((UGC.UGDatasetVector*)sourceDataset.ugcHandle, (UGC.UGDatasetVector*)result.ugcHandle, options))
            {
                outputDatasource.Datasets.Delete(outputDatasetName);
                return null;
            }
            return result;
        }

        /// <summary>
        /// Cleans the lines of a line dataset in place, doing the steps the options switch on.
        /// </summary>
        public static unsafe bool Clean(DatasetVector sourceDataset, TopologyProcessingOptions options)
        {
            VerifyLicense();
            CheckDatasetVector(sourceDataset, new DatasetType[] { DatasetType.Line }, "sourceDataset");
            if (options == null)
            {
                throw new ArgumentNullException("options", RS.GetString(RS.ArgumentIsNull));
            }
            CheckOptions(options);
            return Process((UGC.UGDatasetVector*)sourceDataset.ugcHandle, null, options);
        }

        /// <summary>
        /// The vertex filter, when set, must be a live recordset of a point dataset.
        /// </summary>
        private static void CheckOptions(TopologyProcessingOptions options)
        {
            if (options.VertexFilterRecordset != null)
            {
                CheckRecordset(options.VertexFilterRecordset, new DatasetType[] { DatasetType.Point }, "options");
            }
        }

        /// <summary>
        /// Hands the options to the engine in the order of TopologyProcessingOptions.Initialize. A
        /// null result dataset cleans the source in place.
        /// </summary>
        private static unsafe bool Process(UGC.UGDatasetVector* pSource, UGC.UGDatasetVector* pResult, TopologyProcessingOptions options)
        {
            Recordset filter = options.VertexFilterRecordset;
            return UGC.UGTopoProcessing.Process(pSource, pResult,
                options.ArePseudoNodesCleaned, options.AreOvershootsCleaned, options.OvershootsTolerance,
                options.AreRedundantVerticesCleaned, options.AreUndershootsExtended, options.UndershootsTolerance,
                options.AreDuplicatedLinesCleaned, options.AreLinesIntersected, options.AreAdjacentEndpointsMerged,
                filter == null ? null : filter.ugcHandle, options.ArcFilterString, options.VertexTolerance,
                (int)options.FilterMode) != 0;
        }
    }
}
