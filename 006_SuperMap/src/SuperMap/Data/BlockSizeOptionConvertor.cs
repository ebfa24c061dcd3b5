/*
 * Translates raster block sizes one-to-one between the public BlockSizeOption enum and the native
 * IBSizeOption enum, covering the same five sizes from 64 to 1024 on both sides.
 * DatasetGrid.BlockSizeOption reads its value through the first method.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// datasetimage分块类型与UGIBSizeOption的类型相互转换的类
    /// </summary>
    internal static class BlockSizeOptionConvertor
    {
        /// <summary>
        /// Maps a native size to the public enum; for example, IB_256 gives BS_256. Any native
        /// value outside the five listed sizes throws InvalidEnumArgumentException instead of being
        /// cast through.
        /// </summary>
        public static BlockSizeOption ToBlockSizeOption(UGC.UGDatasetRasterInfo.IBSizeOption option)
        {
            switch (option)
            {
                case UGC.UGDatasetRasterInfo.IBSizeOption.IB_64:
                    return BlockSizeOption.BS_64;
                case UGC.UGDatasetRasterInfo.IBSizeOption.IB_128:
                    return BlockSizeOption.BS_128;
                case UGC.UGDatasetRasterInfo.IBSizeOption.IB_256:
                    return BlockSizeOption.BS_256;
                case UGC.UGDatasetRasterInfo.IBSizeOption.IB_512:
                    return BlockSizeOption.BS_512;
                case UGC.UGDatasetRasterInfo.IBSizeOption.IB_1024:
                    return BlockSizeOption.BS_1024;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value"); 
            }
        }

        /// <summary>
        /// Inverse of ToBlockSizeOption. A BlockSizeOption cast from an undefined integer reaches
        /// the default branch and throws InvalidEnumArgumentException.
        /// </summary>
        public static UGC.UGDatasetRasterInfo.IBSizeOption ToUGBlockSizeOption(BlockSizeOption option)
        {
            switch (option)
            {
                case BlockSizeOption.BS_64:
                    return UGC.UGDatasetRasterInfo.IBSizeOption.IB_64;
                case BlockSizeOption.BS_128:
                    return UGC.UGDatasetRasterInfo.IBSizeOption.IB_128;
                case BlockSizeOption.BS_256:
                    return UGC.UGDatasetRasterInfo.IBSizeOption.IB_256;
                case BlockSizeOption.BS_512:
                    return UGC.UGDatasetRasterInfo.IBSizeOption.IB_512;
                case BlockSizeOption.BS_1024:
                    return UGC.UGDatasetRasterInfo.IBSizeOption.IB_1024;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("option"); 
            }
        }
    }
}
