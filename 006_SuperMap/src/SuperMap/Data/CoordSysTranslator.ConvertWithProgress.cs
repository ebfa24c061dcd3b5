using System;
using UGC;

namespace SuperMap.Data
{
	public static partial class CoordSysTranslator
	{
		/// <summary>
		/// 对数据集进行投影转换，结果存为目标数据源中的新数据集；runnable 不为 null 时由它完成每个点的转换。
		/// 转换失败时返回 null。
		/// </summary>
		public static unsafe Dataset Convert(Dataset sourceDataset, PrjCoordSys targetPrjCoordSys, Datasource targetDatasource,
			string targetDatasetName, CoordSysTransParameter coordSysTransParameter, CoordSysTransMethod coordSysTransMethod, CoordSysTransRunnable runnable)
		{
			if (sourceDataset == null)
			{
				throw new ArgumentNullException("sourceDataset", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			if (targetPrjCoordSys == null)
			{
				throw new ArgumentNullException("targetPrjCoordSys", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			if (targetDatasource == null)
			{
				throw new ArgumentNullException("targetDatasource", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			// IntPtr.Zero means no runnable is passed, and the native code converts every point
			// itself.
			IntPtr runnableHandle = IntPtr.Zero;
			if (runnable != null)
			{
				// The runnable is fully set up before its handle is taken and handed to native
				// code, which calls it for each point.
				runnable.SetrSourcePrj(sourceDataset.PrjCoordSys);
				runnable.SetTargetPrj(targetPrjCoordSys);
				runnable.SetMethod(coordSysTransMethod);
				runnable.SetParameter(coordSysTransParameter);
				runnableHandle = runnable.GetGCHandle();
			}
			try
			{
				UGDataset* pResult = UGPrjTranslator.ConvertDataset(sourceDataset.ugcHandle, targetPrjCoordSys.ugcHandle, targetDatasource.ugcHandle, targetDatasetName,
					coordSysTransParameter == null ? null : coordSysTransParameter.ugcHandle, (int)coordSysTransMethod, runnableHandle);
				// A null native result means the conversion failed; otherwise the new dataset is
				// registered in the target datasource's collection.
				return pResult == null ? null : targetDatasource.Datasets.Add(pResult);
			}
			finally
			{
				// The handle is freed even when the native call throws, so it never outlives this
				// call.
				if (runnable != null)
				{
					runnable.FreeGCHandle();
				}
			}
		}
	}
}
