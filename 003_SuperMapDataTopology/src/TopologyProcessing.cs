/*
 * Holds the shared plumbing for the static topology processing class. The static constructor binds
 * one license object covering the toolkit's topology licenses plus the Topology product, and
 * VerifyLicense checks it under a lock. The argument checks reject null or disposed inputs and
 * datasets of the wrong type. CreateOutputDataset makes a new vector dataset under a fresh name,
 * and OnStepped forwards progress to Stepped subscribers.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace SuperMap.Data.Topology
{
    public static partial class TopologyProcessing
    {
        /// <summary>
        /// VerifyLicense locks on this object, so it must stay non-null and must not be reassigned
        /// after the static constructor.
        /// </summary>
        private static License sm_license;
        private static SteppedEventHandler m_stepped;

        /// <summary>
        /// Runs once before the class is first used; an exception here surfaces as
        /// TypeInitializationException on any later use of the class.
        /// </summary>
        static TopologyProcessing()
        {
            List<ProductType> productTypes = new List<ProductType>();
            productTypes.AddRange(Toolkit.GetTopologyLicenses());
            productTypes.Add(ProductType.Topology);
            sm_license = Toolkit.VerifyLicense(productTypes.ToArray());
        }

        public static event SteppedEventHandler Stepped
        {
            add { m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value); }
            remove { m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value); }
        }

        private static void VerifyLicense()
        {
            // Serializes Verify across threads; the error code is read inside the lock, but the
            // exception is built after the lock is released.
            Monitor.Enter(sm_license);
            int errorCode = sm_license.Verify();
            Monitor.Exit(sm_license);
            // Zero means the license is valid; any other code becomes a message that is thrown as
            // LicenseException.
            if (errorCode != 0)
            {
                string message = License.GetErrorMessage(errorCode);
                throw new System.ComponentModel.LicenseException(typeof(License), sm_license, message);
            }
        }

        private static unsafe void CheckDatasetVector(DatasetVector datasetVector, DatasetType[] validTypes, string parameterName)
        {
            if (datasetVector == null)
            {
                throw new ArgumentNullException(parameterName, RS.GetString(RS.ArgumentIsNull));
            }
            // A null native handle marks a disposed dataset, which is reported as
            // ObjectDisposedException rather than as a null argument.
            if (datasetVector.ugcHandle == null)
            {
                throw new ObjectDisposedException(parameterName, RS.GetString(RS.HasDisposed));
            }
            // The check passes as soon as the type matches any entry, so an empty validTypes array
            // rejects every dataset.
            for (int i = 0; i < validTypes.Length; i++)
            {
                if (datasetVector.Type == validTypes[i])
                {
                    return;
                }
            }
            throw new ArgumentException(RS.GetString(RS.TopologyProcessing_DatasetTypeMustBeLine), parameterName);
        }

        private static unsafe void CheckRecordset(Recordset recordset, DatasetType[] validTypes, string parameterName)
        {
            if (recordset == null)
            {
                throw new ArgumentNullException(parameterName, RS.GetString(RS.ArgumentIsNull));
            }
            if (recordset.ugcHandle == null)
            {
                throw new ObjectDisposedException(parameterName, RS.GetString(RS.HasDisposed));
            }
            // The recordset's own dataset must pass the same null, disposed and type checks,
            // reported under the recordset's parameter name.
            CheckDatasetVector(recordset.Dataset, validTypes, parameterName);
        }

        internal static unsafe DatasetVector CreateOutputDataset(Datasource outputDatasource, string outputDatasetName, DatasetType type)
        {
            if (outputDatasource == null)
            {
                throw new ArgumentNullException("outputDatasource", RS.GetString(RS.ArgumentIsNull));
            }
            if (outputDatasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("outputDatasource", RS.GetString(RS.HasDisposed));
            }
            // Whitespace-only names such as "  " count as empty; the untrimmed name is the one
            // checked for duplicates and given to the new dataset.
            if (outputDatasetName != null && outputDatasetName.Trim().Length > 0)
            {
                if (outputDatasource.Datasets.Contains(outputDatasetName))
                {
                    throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "outputDatasetName");
                }
                DatasetVectorInfo info = new DatasetVectorInfo();
                info.Name = outputDatasetName;
                info.Type = type;
                return outputDatasource.Datasets.Create(info);
            }
            throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "outputDatasetName");
        }

        internal static void OnStepped(SteppedEventArgs args)
        {
            // Subscribers receive a null sender, so they must rely on args alone; with no
            // subscribers nothing happens.
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }

        public static DatasetVector BuildRegions(DatasetVector sourceDataset, Datasource outputDatasource, string outputDatasetName)
        {
            // Forwards to the four-argument overload with null as the last argument.
            return BuildRegions(sourceDataset, outputDatasource, outputDatasetName, null);
        }

        internal static bool ProgressRegion(DatasetVector sourceDataset, double areaTorance, double angleTorance)
        {
            return false;
        }

        internal static bool ProgressRegionWithPoint(DatasetVector sourceDataset, double areaTorance, double angleTorance, string smallRegion)
        {
            return false;
        }
    }
}
