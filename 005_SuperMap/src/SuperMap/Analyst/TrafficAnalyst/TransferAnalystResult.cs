/*
 * Turns a native list of route results into managed TransferGuide objects, one per entry, and owns
 * them until disposal. The constructor is private, so CreateUGCManagedInstance is the only way to
 * build one. On disposal the result walks its guides, has each release its own handles, and then
 * drops the list.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using GeoData;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public partial class TransferAnalystResult : IDisposable
    {
        private List<TransferGuide> m_transferGuides;
        #region IDisposable Members
        /// <summary>
        /// 销毁当前对象
        /// </summary>
        ~TransferAnalystResult()
        {
            this.Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //释放 m_transferGuides
                DisposeHandle();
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
            GC.SuppressFinalize(this);
        }

        #endregion
        private void DisposeHandle()
        {
            ClearHandle();
        }
        /// <summary>
        /// Each guide frees its items before the list is cleared and set to null, so a second call
        /// finds null and does nothing.
        /// </summary>
        private void ClearHandle()
        {
            if(null != m_transferGuides)
            {
                foreach(TransferGuide var in m_transferGuides)
                {
                    var.ClearHandle();
                }
                m_transferGuides.Clear();
                m_transferGuides = null;
            }
        }
        internal static unsafe TransferAnalystResult CreateUGCManagedInstance(GeoData.RouteInfos* pRouteInfoss)
        {
            return new TransferAnalystResult(pRouteInfoss);
        }
        /// <summary>
        /// Copies every guide of the engine's result, so the result can be freed afterwards.
        /// </summary>
        private unsafe TransferAnalystResult(GeoData.RouteInfos* pRouteInfos)
        {
            // The list is sized to the native count and filled in index order, so guide i matches
            // native entry i.
            int count = GeoData.RouteInfos.GetCount(pRouteInfos);
            m_transferGuides = new List<TransferGuide>(count);
            for (int i = 0; i < count; i++)
            {
                m_transferGuides.Add(TransferGuide.CreateUGCManagedInstance(GeoData.RouteInfos.GetAt(pRouteInfos, i)));
            }
        }
        
        public TransferGuide[] TransferGuides
        {           
            get
            {
                // Returns a new array on each call, but the TransferGuide objects in it are the
                // same ones this result holds and releases on disposal.
                return m_transferGuides.ToArray();
            }
        }
    }
}
