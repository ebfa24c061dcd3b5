/*
 * Drives transport network analysis through native analyst objects, guarded by a license and by
 * the network-analyst pointer that marks disposal. Before analysis, the settings are validated
 * (network dataset, ID fields, turn table). Where the setting flags ask for it, the turn file is
 * created or deleted. VRP inputs are checked for consistent center and demand ID kinds and for
 * matching load dimensions. Progress is broadcast through a static Stepped event shared by all
 * instances.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst 
{
    /// <summary>
    /// <para>交通网络分析。</para>
    /// </summary>
    public partial class TransportationAnalyst : IDisposable
    {
		#region 变量申明
        private static SuperMap.Data.License sm_license;
        /// <summary>
        /// Native analyst handles; only m_pUGNetworkAnalyst is tested to decide whether this
        /// instance is disposed.
        /// </summary>
        private unsafe GeoComponents.UGPathAnalyst* m_pUGPathAnalyst;
        private unsafe GeoComponents.UGAllocationAnalyst* m_pUGAllocationAnalyst;
        private unsafe GeoComponents.UGLogisticsAnalyst* m_pUGLogisticsAnalyst;
        private unsafe GeoComponents.UGNetworkAnalyst* m_pUGNetworkAnalyst;
        private unsafe GeoComponents.UGMultiNetworkAnalyst* m_pUGMultiNetworkAnalyst;

        private TransportationAnalystSetting m_analystSetting;
        private MultiTransportationAnalystSetting m_multiAnalystSetting;
        private SuperMap.Data.License m_license;
        private bool m_bLoadFile=false;

        /// <summary>
        /// Static, so a handler added once receives progress from every analysis, whichever
        /// instance runs it.
        /// </summary>
        private static SteppedEventHandler m_stepped;
        
        #endregion

        #region 内部函数

        /// <summary>
		/// 根据数据情况和自身设置创建TRN文件，内部使用
		/// </summary>
        /// <returns></returns>
        private unsafe bool CreateTRN()
        {
            // Returns false only when a turn dataset is open but native creation fails, and that
            // path returns before HasCreateTRN is called. Every other path, including the one
            // where no TRN work is flagged, calls HasCreateTRN and returns true.
            bool result = true;

            if (m_analystSetting.IsNeedToCreateTRN)
            {
                // A turn dataset that is null, or whose handle is gone, counts as absent, so the
                // existing TRN is deleted instead of built.
                if (m_analystSetting.TurnDataset != null && m_analystSetting.TurnDataset.ugcHandle != null)
                {
                    if (GeoComponents.UGNetworkAnalyst.CreateTRN(m_pUGNetworkAnalyst) != 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        return result;
                    }
                }
                else
                {
                    GeoComponents.UGNetworkAnalyst.DeleteTRN(m_pUGNetworkAnalyst);
                }
            }
            m_analystSetting.HasCreateTRN();

            return result;
        }

        /// <summary>
        /// 验证分析设置
        /// </summary>
        /// <exception cref="System.ArgumentException">使用设置中用到的数据，数据类型错误的时候，抛出的异常。说明，
        /// 如NodeIDField的类型是Int32,如果设置的NodeIDField指向了一个Double型的数据时，就会抛出此异常。</exception>
        /// <exception cref="System.ArgumentNullException">设置中必须存在的值 丢失的时候，会抛出此异常。说明，
        /// 如tansportationAnalyst.AnalystSetting.NetworkDataset = null时，会抛出此异常。</exception>
        /// <exception cref="System.ObjectDisposedException">设置中必须存在的值 已经被Dispose，
        /// 比如datasetVector.Close() 时，datasetVector的状态就已经改变，会抛出此异常。</exception>
        private unsafe void CheckSetting()
        {
            //验证dataset
            if (m_analystSetting.NetworkDataset == null)
            {
                throw new System.ArgumentNullException("AnalystSetting.NetworkDataset", RS.GetString(RS.ArgumentIsNull));
            }
            if (m_analystSetting.NetworkDataset.ugcHandle == null)
            {
                throw new System.ObjectDisposedException("AnalystSetting.NetworkDataset", RS.GetString(RS.HasDisposed));
            }

            // Checks run in order and stop at the first failure: null dataset, released dataset,
            // then wrong type.
            if (m_analystSetting.NetworkDataset.Type != DatasetType.Network)
            {
                throw new System.ArgumentException(RS.GetString(RS.UnsupportedType), "AnalystSetting.NetworkDataset.Type");
            }
            //验证field
            FieldInfos fields = m_analystSetting.NetworkDataset.ChildDataset.FieldInfos;
            // The node ID field is looked up in the child dataset's fields, while the edge and
            // from/to node fields below are looked up in the network dataset itself. Names match
            // case-insensitively.
            bool hasField = false;
            foreach (FieldInfo field in fields)
            {
                if (String.Compare(field.Name, m_analystSetting.NodeIDField,true) == 0)
                {
                    hasField = true;
                    break;
                }
            }
            if (!hasField)
            {
                throw new System.ArgumentException(RS.GetString(RS.ArgumentInvalid), "AnalystSetting.NodeIDField");
            }
            CheckField(m_analystSetting.NetworkDataset, m_analystSetting.EdgeIDField, "AnalystSetting.EdgeIDField");
            CheckField(m_analystSetting.NetworkDataset, m_analystSetting.FNodeIDField, "AnalystSetting.FNodeIDField");
            CheckField(m_analystSetting.NetworkDataset, m_analystSetting.TNodeIDField, "AnalystSetting.TNodeIDField");
            //验证turn
            DatasetVector datasetVector = m_analystSetting.TurnDataset;
            if (datasetVector != null)
            {
                // Turn checks run only when a turn dataset is set. It must be tabular, its three
                // ID field names must be non-blank after trimming, and each name must then exist
                // in it.
                if (datasetVector.Type != DatasetType.Tabular)
                {
                    throw new System.ArgumentException(RS.GetString(RS.UnsupportedType), "AnalystSetting.TurnDataset.Type");
                }
                if (m_analystSetting.TurnNodeIDField == null || m_analystSetting.TurnNodeIDField.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.TurnNodeIDField");
                }
                if (m_analystSetting.TurnFEdgeIDField == null || m_analystSetting.TurnFEdgeIDField.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.TurnFEdgeIDField");
                }
                if (m_analystSetting.TurnTEdgeIDField == null || m_analystSetting.TurnTEdgeIDField.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.TurnTEdgeIDField");
                }

                CheckField(datasetVector, m_analystSetting.TurnFEdgeIDField, "AnalystSetting.TurnFEdgeIDField");
                CheckField(datasetVector, m_analystSetting.TurnNodeIDField, "AnalystSetting.TurnNodeIDField");
                CheckField(datasetVector, m_analystSetting.TurnTEdgeIDField, "AnalystSetting.TurnTEdgeIDField");
                // Each turn weight field must also exist. The exception's parameter name appends
                // that field's name after AnalystSetting.TurnWeightFields.
                string[] turnWeightFields = m_analystSetting.TurnWeightFields;
                for (int i = 0; i < turnWeightFields.Length; i++)
                {
                    CheckField(datasetVector, turnWeightFields[i], "AnalystSetting.TurnWeightFields." + turnWeightFields[i]);
                }
            }
        }

        /// <summary>
        /// 验证指定的数据集是否存在指定的属性字段
        /// </summary>
        /// <param name="datasetVector"></param>
        /// <param name="fieldName"></param>
        /// <param name="exception"></param>
        private void CheckField(DatasetVector datasetVector, string fieldName, string exception)
        {
            // Matches names case-insensitively, so EdgeID and EDGEID both count. A null fieldName
            // matches no named field, and the failure is reported as ArgumentException under the
            // given parameter name.
            FieldInfos fields = datasetVector.FieldInfos;
            bool hasField = false;
            foreach (FieldInfo field in fields)
            {
                if (String.Compare(field.Name, fieldName,true) == 0)
                {
                    hasField = true;
                    break;
                }
            }
            if (!hasField)
            {
                 throw new System.ArgumentException(RS.GetString(RS.ArgumentInvalid), exception);
            }
        }

        /// <summary>
        /// 验证约束参数
        /// </summary>
        /// <param name="parameter">分析参数</param>
        /// <param name="vehicleInfos">车辆信息</param>
        /// <param name="centerInfos">配送中心点信息</param>
        /// <param name="demandInfos">需求点信息</param>
        private bool CheckVRPParameter(VRPAnalystParameter parameter, VehicleInfo[] vehicleInfos, CenterPointInfo[] centerInfos, DemandPointInfo[] demandInfos)
        {
            // Never returns false: each broken rule throws InvalidOperationException. Each of the
            // three arrays needs at least one entry.
            if (vehicleInfos.Length < 1 || centerInfos.Length < 1 || demandInfos.Length < 1)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.GlobalArrayLengthShouldGreaterThanZero));
            }
 
            //判断中心点类型与需求点类型是否相同
            int centerInfoType = (centerInfos[0].CenterID == -1) ? 0 : 1;//0:内部点或自定义点 1：其他
            int serverPointCount = 0;
            int customPointCount = 0;
            for (int i = 0; i < centerInfos.Length;i++)
            {
                if (centerInfos[i].CenterID == -1)
                {
                    customPointCount++;
                }
                else
                {
                    serverPointCount++;
                }
            }

            // The count for the chosen kind must equal the array length, so any mix of -1 and
            // other IDs fails.
            if (centerInfoType == 1 && serverPointCount != centerInfos.Length)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.TheTypeShouldBeSame));
            }
            else if (centerInfoType == 0 && customPointCount != centerInfos.Length)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.TheTypeShouldBeSame));
            }
            
            //判断分析时的车辆的载重量 方向性参数 分析类型是否相同
            VRPDirectionType directionType = parameter.VRPDirectionType;
            // The first vehicle's load-weight count sets the dimension that each vehicle and each
            // demand must match.
            int loadWeightCount = vehicleInfos[0].LoadWeights.Length;
            for (int i = 0; i < vehicleInfos.Length; i++)
            {
                if (loadWeightCount != vehicleInfos[i].LoadWeights.Length)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.VehicleLoadWeightSizeNotSame));
                }
                //车辆载重量不允许小于0
                for (int j = 0; j < vehicleInfos[i].LoadWeights.Length; j++)
                {
                    // A weight of 0 is rejected here, while a demand of 0 passes the check below.
                    if (vehicleInfos[i].LoadWeights[j] <= 0)
                    {
                        throw new System.InvalidOperationException(RS.GetString(RS.VehicleLoadWeightGreaterThanZero));
                    }
                }
            }

            int serverDemandCount = 0;
            int customDemandCount = 0;
            for (int i = 0; i < demandInfos.Length; i++)
            {
                if (loadWeightCount != demandInfos[i].Demands.Length)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.DemandSizeAndLoadWeightCountNotSame));
                }

                for (int j = 0; j < demandInfos[i].Demands.Length; j++)
                {
                    if (demandInfos[i].Demands[j] < 0)
                    {
                        throw new System.InvalidOperationException(RS.GetString(RS.DemandGreaterThanZero));
                    }
                }
                if (demandInfos[i].DemandID == -1)
                {
                    customDemandCount++;
                }
                else
                {
                    serverDemandCount++;
                }
            }

            // Demands follow the same -1 rule and must be of the kind chosen by the first center.
            // For example, stored centers combined with any demand ID of -1 fail.
            if (centerInfoType == 1 && serverDemandCount != demandInfos.Length)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.TheTypeShouldBeSame));
            }
            else if (centerInfoType == 0 && customDemandCount != demandInfos.Length)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.TheTypeShouldBeSame));
            }
            return true;
        }

        /// <summary>
        /// 验证许可,同时判断成员扫描对象是否已释放
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当模块已经释放的时候，触发</exception>
        /// <exception cref="System.ComponentModel.LicenseException">当许可证无效或者已经过期，抛出异常，进而导致无法对数据进行操作</exception>
        private unsafe void VerifyLicense()
        {
            // Disposal is checked before the license, so a disposed instance throws
            // ObjectDisposedException whatever the license state.
            if (m_pUGNetworkAnalyst==null)
            {
                   throw new System.ObjectDisposedException("TrafficTransferAnalyst",RS.GetString(RS.HasDisposed));
            }
                        
            // A nonzero Verify result is turned into its message and raised as LicenseException.
            int nError = m_license.Verify();
            if (nError != 0)
            {
                string strMessage = SuperMap.Data.License.GetErrorMessage(nError);
                throw new LicenseException(typeof(SuperMap.Data.License), m_license, strMessage);
            }
        }
        

        internal unsafe void DeleteTRN()
        {
            // Does nothing after disposal.
            if (m_pUGNetworkAnalyst != null)
            {
                GeoComponents.UGNetworkAnalyst.DeleteTRN(m_pUGNetworkAnalyst);
            }
        }

        internal static void OnStepped(SteppedEventArgs args)
        {
            // Raises with a null sender, because the event is static and has no instance to
            // report.
            if ((m_stepped != null))
            {
                m_stepped(null, args);
            }
        }

        /// <summary>
        /// 是否需要重新加载图模型。
        /// </summary>
        internal unsafe bool IsLoadModelNeeded
        {
            get
            {
                if (m_pUGNetworkAnalyst == null)
                {
                    throw new System.ObjectDisposedException("TransportationAnalyst", RS.GetString(RS.HasDisposed));
                }

                // True if any of the three setting flags still asks for work: setting the model,
                // building the adjacency matrix or creating the TRN.
                return m_analystSetting.IsNeedToSet || m_analystSetting.IsNeedToCreateAdjMatric || m_analystSetting.IsNeedToCreateTRN;            
           }
        }


        internal  unsafe GeoComponents.UGPathAnalyst* ugcHandle
        {
           // Returns the path-analyst pointer, not the network-analyst one, and does not check for
           // disposal.
           get
            {
                return m_pUGPathAnalyst;
            }
        }

        private void DisposeImp()
        {
            DisposeUnmanaged();
        }
        #endregion
        #region 属性

       
        /// <summary>
        /// <para>多旅行商模块分析参数。</para>
        /// </summary>
        public unsafe MultiTransportationAnalystSetting MultiAnalystSetting
        {
            get
            {
                // Both setting getters return the live object held here, so edits made through it
                // act on this analyst directly.
                if (m_pUGNetworkAnalyst == null)
                {
                    throw new System.ObjectDisposedException("TransportationAnalyst", RS.GetString(RS.HasDisposed));
                }

                return m_multiAnalystSetting;
            }

            set
            {
                if (m_pUGNetworkAnalyst == null)
                {
                    throw new System.ObjectDisposedException("TransportationAnalyst", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }

                // The stored setting object is never replaced; it is reset from value, so an
                // instance fetched earlier from the getter stays the one in use.
                m_multiAnalystSetting.Reset(value);    
            
            }

        }
       
        
        /// <summary>
        /// <para>交通网络分析参数。</para>
        /// </summary>
        public unsafe TransportationAnalystSetting AnalystSetting
        {
            get
            {
                if (m_pUGNetworkAnalyst == null)
                {
                    throw new System.ObjectDisposedException("TransportationAnalyst", RS.GetString(RS.HasDisposed));
                }

                return m_analystSetting;
            }

            set
            {
                if (m_pUGNetworkAnalyst == null)
                {
                    throw new System.ObjectDisposedException("TransportationAnalyst", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                
                // Same in-place reset as MultiAnalystSetting, with a null value rejected before
                // it.
                m_analystSetting.Reset(value);    
            }

        }

        /// <summary>
        /// 分析时的事件。
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            // Delegate.Combine and Remove build a new invocation list each time. Remove drops the
            // last matching occurrence, so a handler added twice needs two removals.
            add { m_stepped = (SteppedEventHandler)System.Delegate.Combine(m_stepped, value); }
            remove { m_stepped = (SteppedEventHandler)System.Delegate.Remove(m_stepped, value); }
        }
        #endregion  
		#region IDisposable Members protected coding
        /// <summary>
        /// 释放资源。
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit disposal goes through DisposeImp, and finalization calls DisposeUnmanaged
            // directly. DisposeImp only forwards to DisposeUnmanaged, so both paths release the
            // same native state.
            if (disposing)
            {
                //传入 True 时将由用户代码直接或间接调用。 
                // 可以引用其他对象。
                // 只能释放用户自己的资源（托管对象和非托管对象）
                DisposeImp();
               
            }
            else
            {

                //传入 False 时表示析构函数正在执行
                DisposeUnmanaged();
                 
            }

        }

        public void Dispose()
        {
            // Releases through the disposing path, then tells the GC this object needs no
            // finalization.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }



        #endregion

    }

}
