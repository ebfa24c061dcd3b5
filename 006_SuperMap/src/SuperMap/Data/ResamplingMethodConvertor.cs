/*
 * Converts raster resampling methods between the public ResamplingMethod enum and the native
 * UGDatasetRaster.ResamplingMethod. Only Average and Near are covered, in both directions.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// 数 据 集 (Dataset) 重采样方法类型与 UGC.UGDatasetRaster.ResamplingMethod 的类型相互转换
    /// </summary>
    internal static class ResamplingMethodConvertor
    {
        
        /// <summary>
        /// Native code 1 gives Average and 2 gives Near; 0 or any other code throws
        /// InvalidEnumArgumentException.
        /// </summary>
        public static ResamplingMethod ToDatasetGridMethod(int ugMethod)
        {
            switch (ugMethod)
            {
                case 1:
                    return ResamplingMethod.Average;
                case 2:
                    return ResamplingMethod.Near;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugType", ugMethod, typeof(DatasetType));
            }
        }

        
        /// <summary>
        /// Maps Average to AVERAGE and Near to NEAR; any other ResamplingMethod value throws.
        /// </summary>
        public static UGC.UGDatasetRaster.ResamplingMethod ToUGDatasetGridMethod(ResamplingMethod eMethod)
        {
            switch (eMethod)
            {
                case ResamplingMethod.Average:
                    return UGC.UGDatasetRaster.ResamplingMethod.AVERAGE;
                case ResamplingMethod.Near:
                    return UGC.UGDatasetRaster.ResamplingMethod.NEAR;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Method", (int)eMethod, typeof(DatasetType));
            }
        }
    }

}
