using System;
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
	/// <summary>
	/// 网络数据集的构建与修复。
	/// </summary>
	public static partial class NetworkBuilder
	{
		private static unsafe bool FixRingEdgeErrors(SuperMap.Data.DatasetVector networkDataset, ICollection<int> errorIDs, string edgeIDField, string fNodeIDField, string tNodeIDField, string nodeIDField)
		{
			if (errorIDs == null)
			{
				throw new ArgumentNullException("errorIDs", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			NetworkBuilder.VerifyLicense();
			int[] ids = new int[errorIDs.Count];
			errorIDs.CopyTo(ids, 0);
			return GeoComponents.UGNetworkBuilder.FixRingEdgeErrors((GeoComponents.UGDatasetVector*)networkDataset.ugcHandle, ids, edgeIDField, fNodeIDField, tNodeIDField, nodeIDField) != 0;
		}

		/// <summary>
		/// 由线数据集构建网络数据集，保存在线数据集所在的数据源中；引擎构建失败时返回 null。
		/// </summary>
		public static unsafe SuperMap.Data.DatasetVector BuildNetwork(SuperMap.Data.DatasetVector lineDataset, string networkDatasetName)
		{
			if (lineDataset == null)
			{
				throw new ArgumentNullException("lineDataset", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (lineDataset.ugcHandle == null)
			{
				throw new System.ObjectDisposedException("lineDataset", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (lineDataset.Type != SuperMap.Data.DatasetType.Line)
			{
				throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.UnsupportedType), "lineDataset");
			}
			if (networkDatasetName == null || networkDatasetName.Trim().Length == 0)
			{
				throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.StringIsEmpty), "networkDatasetName");
			}
			NetworkBuilder.VerifyLicense();
			if (GeoComponents.UGNetworkBuilder.BuildNetwork((GeoComponents.UGDatasetVector*)lineDataset.ugcHandle, networkDatasetName) == 0)
			{
				return null;
			}
			return lineDataset.Datasource.Datasets[networkDatasetName] as SuperMap.Data.DatasetVector;
		}
	}
}
