/*
 * Runs topology rule checks and preprocessing by handing native dataset handles to the engine.
 * Validate checks its arguments, maps the rule to the engine's rule mode and creates an output
 * dataset whose geometry type depends on that mode. The engine then fills the dataset, which is
 * deleted again on failure. Preprocess pins a handle array and the precision orders and passes
 * them to the engine with the option flags. Progress goes through this class's own Stepped handler
 * list, which is separate from the one in TopologyProcessing.
 */
using System;

namespace SuperMap.Data.Topology
{
    public static class TopologyValidator
    {
        /// <summary>
        /// Null until the first subscription; removing the last handler returns it to null, which
        /// OnStepped tests before invoking.
        /// </summary>
        private static SteppedEventHandler m_stepped;

        public static event SteppedEventHandler Stepped
        {
            add { m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value); }
            remove { m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value); }
        }

        /// <summary>
        /// Checks the source dataset against the rule (and against the validating dataset for the
        /// rules that compare two datasets) and writes what breaks it into a new dataset whose type
        /// follows the rule. When the engine fails, the new dataset is deleted again and null is
        /// returned.
        /// </summary>
        public static unsafe DatasetVector Validate(DatasetVector sourceDataset, DatasetVector validatingDataset, TopologyRule rule, double tolerance, Datasource outputDatasource, string outputDatasetName)
        {
            CheckDataset(sourceDataset, "sourceDataset");
            // The validating dataset is optional; when present it must be live, but its type is
            // not checked here.
            if (validatingDataset != null)
            {
                CheckDataset(validatingDataset, "validatingDataset");
            }
            if (outputDatasource == null)
            {
                throw new ArgumentNullException("outputDatasource", RS.GetString(RS.ArgumentIsNull));
            }
            if (outputDatasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("outputDatasource", RS.GetString(RS.HasDisposed));
            }
            // The name checks run before the rule is converted, so a bad name fails without
            // creating anything.
            if (outputDatasetName == null || outputDatasetName.Trim().Length == 0)
            {
                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "outputDatasetName");
            }
            if (outputDatasource.Datasets.Contains(outputDatasetName))
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "outputDatasetName");
            }
            // The converted rule mode decides both the output dataset type and the engine call, so
            // the same value must feed both.
            UGC.UGDatasetTopo.TopoRuleMode ugRule = Convertor.ToTopoRuleMode(rule);
            DatasetVector result = CreateDatasetByTopoRule(ugRule, sourceDataset.Type, outputDatasource, outputDatasetName);
            // Creation failed, so there is nothing to delete.
            if (result == null)
            {
                return null;
            }
            // Without a validating dataset, the engine receives a null pointer.
            UGC.UGDatasetVector* pValidating = validatingDataset == null ? null : (UGC.UGDatasetVector*)validatingDataset.ugcHandle;
            // The engine signals failure with 0; the output dataset is then deleted by name, so
            // the name is free again for a later call.
            if (UGC.UGTopoValidator.Validate((UGC.UGDatasetVector*)sourceDataset.ugcHandle, pValidating, ugRule, tolerance, (UGC.UGDatasetVector*)result.ugcHandle) == 0)
            {
                outputDatasource.Datasets.Delete(outputDatasetName);
                return null;
            }
            return result;
        }

        /// <summary>
        /// Prepares datasets for validation: each dataset goes with its precision order (relative
        /// to its fuzzy distance), and the options pick the steps. Null options turn on every step.
        /// </summary>
        public static unsafe bool Preprocess(DatasetVector[] datasets, int[] precisionOrders, TopologyPreprocessOptions options)
        {
            if (datasets == null)
            {
                throw new ArgumentNullException("datasets", RS.GetString(RS.ArgumentIsNull));
            }
            if (precisionOrders == null)
            {
                throw new ArgumentNullException("precisionOrders", RS.GetString(RS.ArgumentIsNull));
            }
            // Each dataset needs its own precision order at the same index; for example, three
            // datasets need three orders.
            if (datasets.Length != precisionOrders.Length)
            {
                throw new ArgumentException(RS.GetString(RS.TopologyValidator_TheLengthOfDatasetVectorsAndPrecisionOrdersMustBeEqual), "precisionOrders");
            }
            if (options == null)
            {
                options = new TopologyPreprocessOptions();
            }
            UGC.UGDatasetVector*[] handles = new UGC.UGDatasetVector*[datasets.Length];
            // Every dataset is checked before any native call, so a single null or disposed entry
            // throws with nothing passed to the engine; every such failure names "datasets".
            for (int i = 0; i < datasets.Length; i++)
            {
                CheckDataset(datasets[i], "datasets");
                handles[i] = (UGC.UGDatasetVector*)datasets[i].ugcHandle;
            }
            // Pins both arrays so their addresses stay fixed while the engine reads them; the
            // pointers are valid only inside this block.
            fixed (UGC.UGDatasetVector** pDatasets = handles)
            fixed (int* pPrecisionOrders = precisionOrders)
            {
                // A nonzero engine result becomes true; the four flags are passed in the order the
                // engine call lists them.
                return UGC.UGTopoValidator.Preprocess(pDatasets, pPrecisionOrders, datasets.Length, options.AreArcsInserted,
                    options.AreVertexArcInserted, options.AreVertexesSnapped, options.ArePolygonsChecked) != 0;
            }
        }

        private static unsafe void CheckDataset(DatasetVector dataset, string parameterName)
        {
            if (dataset == null)
            {
                throw new ArgumentNullException(parameterName, RS.GetString(RS.ArgumentIsNull));
            }
            if (dataset.ugcHandle == null)
            {
                throw new ObjectDisposedException(parameterName, RS.GetString(RS.HasDisposed));
            }
        }

        private static DatasetVector CreateDatasetByTopoRule(UGC.UGDatasetTopo.TopoRuleMode ugRule, DatasetType validatingType, Datasource outputDatasource, string name)
        {
            DatasetVectorInfo info = new DatasetVectorInfo();
            info.Name = name;
            // Switches on the numeric rule mode: mode 1 gives a Region dataset, mode 7 a Line
            // dataset and mode 10 a Point dataset.
            switch ((int)ugRule)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 9:
                    info.Type = DatasetType.Region;
                    break;
                case 7:
                case 8:
                case 11:
                case 14:
                case 16:
                case 18:
                case 19:
                case 28:
                case 29:
                    info.Type = DatasetType.Line;
                    break;
                case 10:
                case 12:
                case 13:
                case 15:
                case 17:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 26:
                case 27:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 36:
                case 37:
                case 38:
                    info.Type = DatasetType.Point;
                    break;
                // Mode 25 follows the source dataset: Line gives Line and Region gives Region. Any
                // other source type, like any unlisted mode, leaves info.Type as new
                // DatasetVectorInfo set it.
                case 25:
                    if (validatingType == DatasetType.Line)
                    {
                        info.Type = DatasetType.Line;
                    }
                    else if (validatingType == DatasetType.Region)
                    {
                        info.Type = DatasetType.Region;
                    }
                    break;
                default:
                    break;
            }
            // Validate treats a null result from Create as failure and returns null.
            return outputDatasource.Datasets.Create(info);
        }

        /// <summary>
        /// Returns true only for the thirteen rules listed and false for every other rule.
        /// </summary>
        private static bool CheckTopologyRule(TopologyRule rule)
        {
            switch (rule)
            {
                case TopologyRule.RegionContainPoint:
                case TopologyRule.LineNoIntersection:
                case TopologyRule.LineNoOverlap:
                case TopologyRule.LineNoDangles:
                case TopologyRule.LineNoOverlapWith:
                case TopologyRule.LineNoIntersectOrInteriorTouch:
                case TopologyRule.LineNoSelfOverlap:
                case TopologyRule.PointCoveredByLine:
                case TopologyRule.PointCoveredByRegionBoundary:
                case TopologyRule.LineNoIntersectionWith:
                case TopologyRule.LineNoSharpAngle:
                case TopologyRule.LineNoSmallDangles:
                case TopologyRule.LineNoExtendedDangles:
                    return true;
                default:
                    return false;
            }
        }

        internal static void OnStepped(SteppedEventArgs args)
        {
            // Subscribers receive a null sender; with no subscribers nothing happens.
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }
    }
}
