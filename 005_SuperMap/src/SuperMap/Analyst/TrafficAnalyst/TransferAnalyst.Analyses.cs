using System;
using SuperMap.Data;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public unsafe partial class TransferAnalyst
    {
        /// <summary>
        /// Takes the traffic licence first: a refused licence throws LicenseException before any
        /// native object is made.
        /// </summary>
        public TransferAnalyst()
        {
            m_license = Toolkit.VerifyLicense(Toolkit.GetTrafficLicenses());
            // The engine objects are made only after the licence was granted.
            m_pUGPTSearch = TransitGraph.UGPTSearch.New();
            m_pUGPathAnalyst = TransitGraph.UGPathAnalyst.New();
            // Searches return null until a Load succeeds.
            m_isLoadedSuccessed = false;
            m_datasetVector = null;
        }

        /// <summary>
        /// Frees the engine objects and the licence. The pointers are nulled, so a second call
        /// frees nothing twice.
        /// </summary>
        private void ClearHandle()
        {
            if (m_pUGPTSearch != null)
            {
                TransitGraph.UGPTSearch.Delete(m_pUGPTSearch);
                m_pUGPTSearch = null;
            }
            if (m_pUGPathAnalyst != null)
            {
                TransitGraph.UGPathAnalyst.Delete(m_pUGPathAnalyst);
                m_pUGPathAnalyst = null;
            }
            if (m_license != null)
            {
                m_license.Dispose();
                m_license = null;
            }
            // The load state and dataset are reset so nothing refers to the freed graph.
            m_isLoadedSuccessed = false;
            m_datasetVector = null;
        }

        /// <summary>
        /// Checks the line, stop and relation settings, hands them to the engine and builds the
        /// transit graph; returns whether the graph was built.
        /// </summary>
        public bool Load(TransferAnalystSetting transferAnalystSetting)
        {
            VerifyLicense();
            return LoadGraph(transferAnalystSetting);
        }

        /// <summary>Load's steps after the licence check.</summary>
        internal bool LoadGraph(TransferAnalystSetting transferAnalystSetting)
        {
            // Every check runs before the first Set call, so a rejected setting throws before the
            // engine is touched.
            if (transferAnalystSetting == null)
            {
                throw new ArgumentNullException("transferAnalystSetting", RS.GetString(RS.ArgumentIsNull));
            }
            LineSetting lineSetting = transferAnalystSetting.LineSetting;
            StopSetting stopSetting = transferAnalystSetting.StopSetting;
            RelationSetting relationSetting = transferAnalystSetting.RelationSetting;
            if (lineSetting == null)
            {
                throw new ArgumentNullException("LineSetting", RS.GetString(RS.ArgumentIsNull));
            }
            if (stopSetting == null)
            {
                throw new ArgumentNullException("StopSetting", RS.GetString(RS.ArgumentIsNull));
            }
            lineSetting.Check();
            stopSetting.Check();
            // The relation setting is optional. Without it, no relation or network is set.
            if (relationSetting != null)
            {
                relationSetting.CheckStopLine();
                relationSetting.CheckStopExit();
                relationSetting.CheckNetwork();
            }

            TransitGraph.UGPTSearch.SetLineSetting(m_pUGPTSearch, lineSetting.Dataset.ugcHandle, lineSetting.LineIDField,
                lineSetting.NameField, lineSetting.AliasField, lineSetting.FirstTimeField, lineSetting.LastTimeField,
                lineSetting.IntervalField, lineSetting.SpeedField, lineSetting.LineTypeField, lineSetting.LengthField);
            FareFieldInfo fare = lineSetting.FareFieldInfo;
            TransitGraph.UGPTSearch.SetFareFields(m_pUGPTSearch, fare.FareTypeField, fare.StartFareRangeField,
                fare.StartFareField, fare.FareStepField, fare.FareStepRangeField);
            TransitGraph.UGPTSearch.SetStopSetting(m_pUGPTSearch, stopSetting.Dataset.ugcHandle, stopSetting.StopIDField,
                stopSetting.NameField, stopSetting.AliasField);
            if (relationSetting != null)
            {
                TransitGraph.UGPTSearch.SetRelationSetting(m_pUGPTSearch, relationSetting.Dataset.ugcHandle,
                    relationSetting.LineIDField, relationSetting.StopIDField, relationSetting.SerialNumField,
                    relationSetting.DatasetPath.ugcHandle, relationSetting.StationIDField, relationSetting.ExitIDField,
                    relationSetting.ExitNameCField, relationSetting.ExitNamePYField);
                // The walking network comes from the relation setting's network dataset.
                TransitGraph.UGPathAnalyst.SetNetwork(m_pUGPathAnalyst, relationSetting.DatasetNetwork.ugcHandle,
                    relationSetting.NodeIDField, relationSetting.EdgeIDField, relationSetting.FNodeIDField, relationSetting.TNodeIDField);
            }
            // This flag gates every search. A failed load makes them return null.
            m_isLoadedSuccessed = TransitGraph.UGPTSearch.Load(m_pUGPTSearch, m_pUGPathAnalyst, transferAnalystSetting.SnapTolerance,
                transferAnalystSetting.WalkingTolerance, (int)transferAnalystSetting.Unit);
            // The line dataset is kept for the LineInfo objects made by SearchLines. It is set
            // even when the load failed.
            m_datasetVector = lineSetting.Dataset;
            return m_isLoadedSuccessed;
        }

        private static void CheckParameter(TransferAnalystParameter parameter)
        {
            // The null check comes before the disposal check, so a null parameter gives
            // ArgumentNullException.
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter", RS.GetString(RS.ArgumentIsNull));
            }
            if (parameter.ugcHandle == null)
            {
                throw new ObjectDisposedException("parameter", RS.GetString(RS.HasDisposed));
            }
        }

        /// <summary>
        /// The line combinations that lead from the start to the end of the parameter; null until
        /// a Load has succeeded.
        /// </summary>
        public TransferSolutions FindTransferSolutions(TransferAnalystParameter parameter)
        {
            VerifyLicense();
            return SearchSolutions(parameter);
        }

        /// <summary>FindTransferSolutions' steps after the licence check.</summary>
        internal TransferSolutions SearchSolutions(TransferAnalystParameter parameter)
        {
            CheckParameter(parameter);
            if (!m_isLoadedSuccessed)
            {
                // Before a successful load, this returns null instead of calling the engine.
                return null;
            }
            int count = TransitGraph.UGPTSearch.FindTransferSolutions(m_pUGPTSearch, parameter.ugcHandle);
            // The search object and the count it returned are handed to the result.
            return new TransferSolutions(m_pUGPTSearch, count);
        }

        /// <summary>
        /// The transfer guides, leg by leg, from the start to the end of the parameter; null until
        /// a Load has succeeded.
        /// </summary>
        public TransferAnalystResult FindTransferGuides(TransferAnalystParameter parameter)
        {
            VerifyLicense();
            return SearchGuides(parameter);
        }

        /// <summary>FindTransferGuides' steps after the licence check.</summary>
        internal TransferAnalystResult SearchGuides(TransferAnalystParameter parameter)
        {
            CheckParameter(parameter);
            if (!m_isLoadedSuccessed)
            {
                return null;
            }
            GeoData.RouteInfos* pRouteInfos = TransitGraph.UGPTSearch.FindTransferGuides(m_pUGPTSearch, parameter.ugcHandle);
            // The managed result is built before the native route infos are freed. The finally
            // block frees them even when building throws.
            try
            {
                return TransferAnalystResult.CreateUGCManagedInstance(pRouteInfos);
            }
            finally
            {
                GeoData.RouteInfos.Delete(pRouteInfos);
            }
        }

        /// <summary>
        /// The guide that rides the given lines, one per step, for instance one of each
        /// TransferLines of a TransferSolution; null until a Load has succeeded.
        /// </summary>
        public TransferGuide FindTransferPath(TransferAnalystParameter parameter, TransferLine[] transferLines)
        {
            VerifyLicense();
            return SearchPath(parameter, transferLines);
        }

        /// <summary>FindTransferPath's steps after the licence check.</summary>
        internal TransferGuide SearchPath(TransferAnalystParameter parameter, TransferLine[] transferLines)
        {
            CheckParameter(parameter);
            // A null line array throws even before a load has succeeded.
            if (transferLines == null)
            {
                throw new ArgumentNullException("transferLines", RS.GetString(RS.ArgumentIsNull));
            }
            if (!m_isLoadedSuccessed)
            {
                return null;
            }
            // These are three parallel arrays, one entry per line in order. Two lines give three
            // arrays of length 2, with entry i taken from line i.
            int count = transferLines.Length;
            long[] lineIDs = new long[count];
            int[] startIndexes = new int[count];
            int[] endIndexes = new int[count];
            for (int i = 0; i < count; i++)
            {
                lineIDs[i] = transferLines[i].LineID;
                startIndexes[i] = transferLines[i].StartIndex;
                endIndexes[i] = transferLines[i].EndIndex;
            }
            GeoData.OgdcRecordCam* pRouteInfos = TransitGraph.UGPTSearch.FindTransferPath(m_pUGPTSearch, parameter.ugcHandle, lineIDs, startIndexes, endIndexes);
            try
            {
                // Built before the native records are freed. The finally block frees them even
                // when building throws.
                return TransferGuide.CreateUGCManagedInstance(pRouteInfos);
            }
            finally
            {
                GeoData.OgdcRecordCam.Delete(pRouteInfos);
            }
        }

        /// <summary>
        /// The lines that pass the stop; null until a Load has succeeded.
        /// </summary>
        public LineInfo[] FindLinesByStop(long stopID)
        {
            VerifyLicense();
            return SearchLines(stopID);
        }

        /// <summary>FindLinesByStop's steps after the licence check.</summary>
        internal LineInfo[] SearchLines(long stopID)
        {
            // A stop that no line passes gives an empty array, while null means no successful
            // load.
            if (!m_isLoadedSuccessed)
            {
                return null;
            }
            // The engine returns the number of lines found. Indexes 0 to count - 1 are then read
            // back one by one.
            int count = TransitGraph.UGPTSearch.FindLinesByStop(m_pUGPTSearch, stopID);
            LineInfo[] lineInfos = new LineInfo[count];
            for (int i = 0; i < count; i++)
            {
                lineInfos[i] = new LineInfo(TransitGraph.UGPTSearch.GetFoundLine(m_pUGPTSearch, i));
                // Each line refers to the line dataset of the last Load.
                lineInfos[i].SetDataset(m_datasetVector);
            }
            return lineInfos;
        }

        /// <summary>
        /// The stops of the line, in order; null until a Load has succeeded.
        /// </summary>
        public StopInfo[] FindStopsByLine(long lineID)
        {
            VerifyLicense();
            return SearchStops(lineID);
        }

        /// <summary>FindStopsByLine's steps after the licence check.</summary>
        internal StopInfo[] SearchStops(long lineID)
        {
            // No matching stops gives an empty array, while null means no successful load.
            if (!m_isLoadedSuccessed)
            {
                return null;
            }
            int count = TransitGraph.UGPTSearch.FindStopsByLine(m_pUGPTSearch, lineID);
            StopInfo[] stopInfos = new StopInfo[count];
            for (int i = 0; i < count; i++)
            {
                stopInfos[i] = new StopInfo(TransitGraph.UGPTSearch.GetFoundStop(m_pUGPTSearch, i));
            }
            return stopInfos;
        }
    }
}
