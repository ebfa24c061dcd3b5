/*
 * Holds native pointers to a search object and a path analyst, along with the license, a vector
 * dataset and a load flag, and releases the native side through ClearHandle. VerifyLicense is the
 * guard to run before native work: it rejects a disposed instance first and then a failed license
 * check.
 */
using System;
using SuperMap.Data;
using GeoData;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public unsafe partial class TransferAnalyst : IDisposable
    {
        private TransitGraph.UGPTSearch* m_pUGPTSearch;
        private TransitGraph.UGPathAnalyst* m_pUGPathAnalyst;
        private bool m_isLoadedSuccessed;
        private License m_license;
        private DatasetVector m_datasetVector;
        /// <summary>
        /// The null search pointer marks a disposed instance, so that check comes before the
        /// license check. Any nonzero Verify result becomes a LicenseException carrying the text
        /// License.GetErrorMessage gives for that code.
        /// </summary>
        private void VerifyLicense()
        {
            if (m_pUGPTSearch == null)
            {
                throw new ObjectDisposedException("TransferAnalyst", RS.GetString(RS.HasDisposed));
            }

            int verify = m_license.Verify();
            if (verify != 0)
            {
                string errMsg = License.GetErrorMessage(verify);
                throw new System.ComponentModel.LicenseException(typeof(License), m_license, errMsg);
            }
        }
        private void DisposeHandle()
        {
            ClearHandle();
        }
        #region IDisposable Members

        ~TransferAnalyst()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// Both branches call ClearHandle, so an explicit Dispose and the finalizer release the
        /// same native resources.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearHandle();
            }
            else
            {
                ClearHandle();
            }
        }

        /// <summary>
        /// 释放相关的资源
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose the finalizer would only repeat ClearHandle, so it is
            // skipped.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
