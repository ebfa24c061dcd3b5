using System;
using UGC;


namespace SuperMap.Data
{
    /// <summary>
    /// 坐标系转换方法类。
    /// </summary>
	public static partial class CoordSysTranslator
	{
        /// <summary>
        /// 根据指定的坐标系、转换参数和转换方法，将当前数据集转换为目标数据源中指定的数据集。
        /// 转换后的数据集与源数据集在不同的坐标系中，结构相同。
        ///</summary>
        ///<remarks>
        ///该方法调用 Convert 方法将当前数据集名称转换为目标数据源中指定的数据集名称，如果目标数据源中已存在该数据集，程序将其覆盖；如果目标数据集名称不存在，
        ///Convert 方法用将在目标数据源中创建一个新的数据集名称来完成转换。另外，如果执行转换过程中指定的目标数据源中已存在该数据集，必须要求转换后的数据集与
        ///源数据集的数据类型相同，否则，转换将失败。
        ///</remarks>
		/// <param name="sourceDataset">源数据集。</param>
		/// <param name="targetPrjCoordSys">目标坐标系</param>
		/// <param name="targetDatasource">目标数据源。</param>
		/// <param name="targetDatasetName">目标数据集名称。</param>
		/// <param name="coordSysTransParameter">坐标系统转换参数对象。</param>
		/// <param name="coordSysTransMethod">坐标系统转换方法。</param>
		/// <returns>转换后的数据集。</returns>
		public static Dataset Convert(Dataset sourceDataset, PrjCoordSys targetPrjCoordSys, Datasource targetDatasource,
			string targetDatasetName, CoordSysTransParameter coordSysTransParameter, CoordSysTransMethod coordSysTransMethod)
		{
            // Forwards all arguments and passes null as the final argument.
            return Convert(sourceDataset, targetPrjCoordSys, targetDatasource, targetDatasetName, coordSysTransParameter, coordSysTransMethod, null);
		}
	}
}
