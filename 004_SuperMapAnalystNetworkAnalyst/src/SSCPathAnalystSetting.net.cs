/*
 * Path analysis settings for the seamless (SSC) mode, keeping a network dataset, a record file
 * path and a tolerance next to a native UGCHNetworkAnalyst pointer. Each setter first rejects use
 * after disposal and then validates its input. It raises m_bReset when the new value differs from
 * the stored one, so the change can be detected later. Tolerance is read from the native analyst
 * while m_bLoad is true and from the stored field otherwise.
 */
using System;
using System.Text;
namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 无缝分析模式路径分析参数设置类。
    /// </summary>
    public partial class SSCPathAnalystSetting : PathAnalystSetting, IDisposable
    {
        SuperMap.Data.DatasetVector m_networkDataset;
        string m_filePath;
        double m_tolerance;
        /// <summary>
        /// While true, the Tolerance getter asks the native analyst instead of returning
        /// m_tolerance.
        /// </summary>
        bool m_bLoad;
        /// <summary>
        /// Raised whenever the dataset, file path or tolerance changes to a different value; none
        /// of these setters clears it.
        /// </summary>
        bool m_bReset;
        /// <summary>
        /// Null is treated as disposed: every setter and the Tolerance getter throw
        /// ObjectDisposedException when it is null.
        /// </summary>
        private unsafe GeoComponents.UGCHNetworkAnalyst* m_pUGNetworkAnalyst;

        /// <summary>
        /// Both branches call DisposeUnmanaged, so explicit disposal and finalization release the
        /// same way.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                DisposeUnmanaged();
            }
            else
            {
                DisposeUnmanaged();
            }
        }

        #region IDisposable 成员
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        /// <summary>
        /// 获取参与分析的网络数据集。
        /// </summary>
        /// <declaration>public override SuperMap.Data.DatasetVector GetNetworkDataset()</declaration>
        public override SuperMap.Data.DatasetVector GetNetworkDataset()
        {
            // Does no disposal check, so it still returns the last dataset after Dispose.
            return m_networkDataset;
        }
        /// <summary>
        /// 设置参与分析的网络数据集。
        /// </summary>
        /// <declaration>public void SetNetworkDataset(SuperMap.Data.DatasetVector value)</declaration>
        /// <param name="value">网络数据集。</param>
        public unsafe void SetNetworkDataset(SuperMap.Data.DatasetVector value)
        {
            // Checks run in this order: disposed setting, null argument, disposed dataset, then
            // dataset type. The first failure throws and nothing is stored.
            if (m_pUGNetworkAnalyst == null)
            {
                throw new ObjectDisposedException("SSCPathAnalystSetting",
                    SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
            }
            if (value == null)
            {
                throw new ArgumentNullException("datasetNetwork",
                    SuperMap.Data.RS.GetString(Data.RS.ArgumentIsNull));
            }
            if (value.ugcHandle == null)
            {
                throw new ObjectDisposedException("datasetNetwork",
                    SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
            }
            if (value.Type != SuperMap.Data.DatasetType.Network)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(Data.RS.CannotSupportDatasetType),
                    "datasetNetwork");
            }
            // Compares references, so passing the same dataset object again does not raise
            // m_bReset.
            if (m_networkDataset != value)
            {
                m_bReset = true;
            }
            m_networkDataset = value;
        }

        /// <summary>
        /// 存储分析记录文件的路径，包含文件名。
        /// </summary>
        public unsafe string SSCFilePath
        {
            get
            {
                return m_filePath;
            }
            set
            {
                if (m_pUGNetworkAnalyst == null)
                {
                    throw new ObjectDisposedException("SSCPathAnalystSetting",
                        SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
                }
                // Null and empty strings both throw ArgumentNullException, while whitespace-only
                // strings pass. Storing the same path again does not raise m_bReset, and the
                // getter does no disposal check.
                if(!(value == null) && value.Length != 0)
                {
                    if(value != m_filePath)
                    {
                        m_bReset = true;
                    }
                    m_filePath = value;
                }
                else
                {
                    throw new ArgumentNullException("SSCFilePath",
                        SuperMap.Data.RS.GetString(Data.RS.ArgumentIsNull));
                }
            }
        }
        /// <summary>
        /// 设置或返回容限值。
        /// </summary>
        public unsafe double Tolerance
        {
            get
            {
                GeoComponents.UGCHNetworkAnalyst* pUGNetworkAnalyst = m_pUGNetworkAnalyst;
                if (pUGNetworkAnalyst == null)
                {
                    throw new ObjectDisposedException("SSCPathAnalystSetting", 
                        SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
                }
                if(m_bLoad)
                {
                    // The UGCHNetworkAnalyst pointer is cast to UGNetworkAnalystEnv* for this
                    // native call. Because this branch wins while m_bLoad is true, a value just
                    // assigned through the setter is not what gets returned while that flag holds.
                    return GeoComponents.UGCHNetworkAnalyst.ugcSSCAnalystGetTolerance((GeoComponents.UGNetworkAnalystEnv*) pUGNetworkAnalyst);
                }
                return m_tolerance;
            }
            set
            {
                if (m_pUGNetworkAnalyst == null)
                {
                    throw new ObjectDisposedException("SSCPathAnalystSetting",
                        SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
                }
                // Zero is accepted; only negative values throw, and they throw as
                // ArgumentNullException carrying the less-than-zero message.
                if (value < 0)
                {
                    throw new ArgumentNullException("Tolerance", 
                        SuperMap.Data.RS.GetString(Data.RS.CannotLessZero));
                }
                // Exact double comparison: setting 0.5 after 0.5 leaves m_bReset unchanged, while
                // setting 0.50001 after 0.5 raises it.
                if (m_tolerance != value)
                {
                    m_bReset = true;
                }
                m_tolerance = value;
            }
        }


        /// <summary>
        /// used for get the handle.
        /// </summary>
        internal unsafe GeoComponents.UGCHNetworkAnalyst* ugcHandle
        {
            get
            {
                return m_pUGNetworkAnalyst;
            }
        }
    }
}
