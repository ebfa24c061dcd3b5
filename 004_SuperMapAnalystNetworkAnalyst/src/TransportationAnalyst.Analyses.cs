using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 交通网络分析类：加载网络模型，进行最佳路径、旅行商、物流配送、服务区、选址分区、裂锚点分析及网络数据检查。
    /// </summary>
    public partial class TransportationAnalyst
    {
        /// <summary>
        /// Takes the network licence first: a refused licence throws LicenseException before any
        /// native object is made; VerifyLicense checks the licence again on each load.
        /// </summary>
        public unsafe TransportationAnalyst()
        {
            m_license = Toolkit.VerifyLicense(Toolkit.GetNetworkLicenses());
            // The network analyst is made first because the path, allocation and logistics
            // analysts are each made from it.
            m_pUGNetworkAnalyst = GeoComponents.UGNetworkAnalyst.New();
            m_pUGPathAnalyst = GeoComponents.UGPathAnalyst.New(m_pUGNetworkAnalyst);
            m_pUGAllocationAnalyst = GeoComponents.UGAllocationAnalyst.New(m_pUGNetworkAnalyst);
            m_pUGLogisticsAnalyst = GeoComponents.UGLogisticsAnalyst.New(m_pUGNetworkAnalyst);
            m_pUGMultiNetworkAnalyst = GeoComponents.UGMultiNetworkAnalyst.New();
            m_analystSetting = new TransportationAnalystSetting(this);
            m_multiAnalystSetting = new MultiTransportationAnalystSetting(this);
        }

        ~TransportationAnalyst()
        {
            // Called from the finalizer with false, so only the engine objects and the licence are
            // released here.
            Dispose(false);
        }

        private unsafe void DisposeUnmanaged()
        {
            // All engine objects are freed together, guarded by the network analyst pointer. The
            // analysts made from it go before it.
            if (m_pUGNetworkAnalyst != null)
            {
                GeoComponents.UGPathAnalyst.Delete(m_pUGPathAnalyst);
                GeoComponents.UGAllocationAnalyst.Delete(m_pUGAllocationAnalyst);
                GeoComponents.UGLogisticsAnalyst.Delete(m_pUGLogisticsAnalyst);
                GeoComponents.UGMultiNetworkAnalyst.Delete(m_pUGMultiNetworkAnalyst);
                GeoComponents.UGNetworkAnalyst.Delete(m_pUGNetworkAnalyst);
                m_pUGPathAnalyst = null;
                m_pUGAllocationAnalyst = null;
                m_pUGLogisticsAnalyst = null;
                m_pUGMultiNetworkAnalyst = null;
                // With every pointer null, a second Dispose skips this block.
                m_pUGNetworkAnalyst = null;
            }
            // The licence is released after the engine objects, and nulled so it is disposed only
            // once.
            if (m_license != null)
            {
                m_license.Dispose();
                m_license = null;
            }
        }

        /// <summary>
        /// 加载网络模型：验证许可和设置，把设置交给引擎，建立邻接矩阵和转向表。
        /// </summary>
        public unsafe bool Load()
        {
            // The order matters. The licence and the settings are checked before anything reaches
            // the engine, and the settings are handed over before the adjacency matrix is built
            // from them.
            VerifyLicense();
            CheckSetting();
            SetSettingToUGC();
            // CreateTRN runs only when the adjacency matrix was built.
            return m_analystSetting.CreateAdjMatrix(m_pUGNetworkAnalyst) && CreateTRN();
        }

        private unsafe void SetSettingToUGC()
        {
            // Unchanged settings are not handed to the engine again.
            if (m_analystSetting.IsNeedToSet)
            {
                m_analystSetting.SetToUGC(m_pUGNetworkAnalyst);
            }
        }

        // Every analysis loads the model first when the settings changed since the last load.
        private bool LoadIfNeeded()
        {
            // When no load is needed this returns true without calling Load.
            return !IsLoadModelNeeded || Load();
        }

        private static void CheckParameter(object parameter, bool isDisposed)
        {
            // The null check comes first. Callers compute isDisposed with a null guard because it
            // is evaluated before this method runs.
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter", RS.GetString(RS.ArgumentIsNull));
            }
            if (isDisposed)
            {
                throw new ObjectDisposedException("parameter", RS.GetString(RS.HasDisposed));
            }
        }

        /// <summary>
        /// 最佳路径分析：依次经过参数中的结点。引擎分析失败时返回 null。
        /// </summary>
        public unsafe TransportationAnalystResult FindPath(TransportationAnalystParameter parameter)
        {
            CheckParameter(parameter, parameter != null && parameter.ugcHandle == null);
            // A failed load gives null rather than an exception.
            if (!LoadIfNeeded())
            {
                return null;
            }
            // The managed nodes and barriers are copied into the engine block after the load and
            // right before the engine call.
            parameter.SetToUGC();
            GeoComponents.tagUGResultInfo* pResultInfo = GeoComponents.UGPathAnalyst.FindPath(m_pUGPathAnalyst, parameter.ugcHandle);
            return pResultInfo == null ? null : new TransportationAnalystResult(pResultInfo);
        }

        /// <summary>
        /// 旅行商分析：求访问参数中全部结点的最短回路；isEndNodeAssigned 为 true 时以最后一个结点为终点。
        /// </summary>
        public unsafe TransportationAnalystResult FindTSPPath(TransportationAnalystParameter parameter, bool isEndNodeAssigned)
        {
            CheckParameter(parameter, parameter != null && parameter.ugcHandle == null);
            if (!LoadIfNeeded())
            {
                return null;
            }
            parameter.SetToUGC();
            // The engine takes the flag as 1 or 0.
            GeoComponents.tagUGResultInfo* pResultInfo = GeoComponents.UGPathAnalyst.FindTSPPath(m_pUGPathAnalyst, parameter.ugcHandle, isEndNodeAssigned ? 1 : 0);
            return pResultInfo == null ? null : new TransportationAnalystResult(pResultInfo);
        }

        /// <summary>
        /// 服务区分析：以参数中的结点为中心，weights 为各中心的服务半径。
        /// </summary>
        public unsafe ServiceAreaResult FindServiceAreas(TransportationAnalystParameter parameter, double[] weights, bool isFromCenter)
        {
            CheckParameter(parameter, parameter != null && parameter.ugcHandle == null);
            // Weights are checked before the model is loaded, so a null array throws even when a
            // load would be needed.
            if (weights == null)
            {
                throw new ArgumentNullException("weights", RS.GetString(RS.ArgumentIsNull));
            }
            if (!LoadIfNeeded())
            {
                return null;
            }
            parameter.SetToUGC();
            GeoComponents.tagUGResultInfo* pResultInfo = GeoComponents.UGPathAnalyst.FindServiceAreas(m_pUGPathAnalyst, parameter.ugcHandle, weights, isFromCenter ? 1 : 0);
            return pResultInfo == null ? null : new ServiceAreaResult(pResultInfo);
        }

        /// <summary>
        /// 物流配送分析：车辆从配送中心出发满足各需求点的需求。
        /// </summary>
        public unsafe VRPAnalystResult FindVRP(VRPAnalystParameter parameter, VehicleInfo[] vehicleInfos, CenterPointInfo[] centerInfos, DemandPointInfo[] demandInfos)
        {
            CheckParameter(parameter, parameter != null && parameter.ugcHandle == null);
            // Input is validated before the model is loaded.
            CheckVRPParameter(parameter, vehicleInfos, centerInfos, demandInfos);
            if (!LoadIfNeeded())
            {
                return null;
            }
            parameter.SetToUGC();
            // Earlier vehicles, centres and demands are cleared first, so the engine sees only
            // this call's input.
            GeoComponents.UGLogisticsAnalyst.ClearVRPInput(m_pUGLogisticsAnalyst);
            foreach (VehicleInfo vehicle in vehicleInfos)
            {
                // The start and end times are passed as ticks. The 1 or 0 flag tells whether they
                // apply.
                GeoComponents.UGLogisticsAnalyst.AddVehicle(m_pUGLogisticsAnalyst, vehicle.VehicleID, vehicle.Cost, vehicle.LoadWeights, vehicle.IsSetTime() ? 1 : 0, vehicle.StartTime.Ticks, vehicle.EndTime.Ticks);
            }
            foreach (CenterPointInfo center in centerInfos)
            {
                GeoComponents.UGLogisticsAnalyst.AddCenter(m_pUGLogisticsAnalyst, center.CenterID, center.CenterPoint);
            }
            foreach (DemandPointInfo demand in demandInfos)
            {
                GeoComponents.UGLogisticsAnalyst.AddDemand(m_pUGLogisticsAnalyst, demand.DemandID, demand.DemandPoint, demand.Demands);
            }
            // Both enums reach the engine as their integer values.
            GeoComponents.tagUGResultInfo* pResultInfo = GeoComponents.UGLogisticsAnalyst.FindVRP(m_pUGLogisticsAnalyst, parameter.ugcHandle, (int)parameter.AnalystType, (int)parameter.VRPDirectionType);
            return pResultInfo == null ? null : new VRPAnalystResult(pResultInfo);
        }

        /// <summary>
        /// 选址分区分析：从参数的资源供给中心中选出 expectedSupplyCenterCount 个中心并分配需求。
        /// </summary>
        public unsafe LocationAnalystResult FindLocation(LocationAnalystParameter parameter, int expectedSupplyCenterCount, bool isFromCenter)
        {
            CheckParameter(parameter, parameter != null && parameter.ugcHandle == null);
            if (!LoadIfNeeded())
            {
                return null;
            }
            // Supply centres from earlier calls are cleared before this parameter's centres are
            // added.
            GeoComponents.UGAllocationAnalyst.ClearSupplyCenters(m_pUGAllocationAnalyst);
            foreach (SupplyCenter center in parameter.SupplyCenters)
            {
                GeoComponents.UGAllocationAnalyst.AddSupplyCenter(m_pUGAllocationAnalyst, (int)center.Type, center.ID, center.MaxWeight, center.ResourceValue);
            }
            // The engine keeps the result it returns; LocationAnalystResult copies it.
            GeoComponents.tagUGResultInfo* pResultInfo = GeoComponents.UGAllocationAnalyst.FindLocation(m_pUGAllocationAnalyst, parameter.ugcHandle, parameter.NodeDemandField, expectedSupplyCenterCount, isFromCenter ? 1 : 0);
            return pResultInfo == null ? null : new LocationAnalystResult(pResultInfo);
        }

        /// <summary>
        /// 裂锚点分析：把参数中的点分组，每组给出中心。
        /// </summary>
        public unsafe GroupAnalystResult FindGroup(GroupAnalystParameter parameter)
        {
            CheckParameter(parameter, parameter != null && parameter.ugcHandle == null);
            if (!LoadIfNeeded())
            {
                return null;
            }
            parameter.SetToUGC();
            GeoComponents.tagUGGroupResult* pResult = GeoComponents.UGLogisticsAnalyst.FindGroup(m_pUGLogisticsAnalyst, parameter.ugcHandle);
            return pResult == null ? null : new GroupAnalystResult(pResult);
        }

        /// <summary>
        /// 检查网络数据集的结点、弧段和转向表错误，键为结点或弧段 ID，值为错误代码。检查失败时返回 null。
        /// </summary>
        public unsafe TransportationAnalystCheckResult CheckData()
        {
            // Only the settings are handed over. No adjacency matrix is built before the check.
            VerifyLicense();
            CheckSetting();
            SetSettingToUGC();
            int[] nodeIDs, nodeErrors, arcIDs, arcErrors, turnIDs, turnErrors;
            // An engine result of 0 means the check itself failed.
            if (GeoComponents.UGNetworkAnalyst.CheckData(m_pUGNetworkAnalyst, out nodeIDs, out nodeErrors, out arcIDs, out arcErrors, out turnIDs, out turnErrors) == 0)
            {
                return null;
            }
            return new TransportationAnalystCheckResult(ToErrorInfos(nodeIDs, nodeErrors), ToErrorInfos(arcIDs, arcErrors), ToErrorInfos(turnIDs, turnErrors));
        }

        private static Dictionary<int, int> ToErrorInfos(int[] ids, int[] errors)
        {
            Dictionary<int, int> infos = new Dictionary<int, int>();
            // IDs and errors are parallel arrays. A repeated ID keeps its last error, so IDs {5,
            // 5} with errors {1, 2} give {5: 2}.
            for (int i = 0; i < ids.Length; i++)
            {
                infos[ids[i]] = errors[i];
            }
            return infos;
        }
    }
}
