using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class DatasetImage
    {
        private GCHandle weakSelfHandle;

        /// <summary>
        /// 获取影像数据集的波段数。
        /// </summary>
        public unsafe int BandCount
        {
            get { return UGC.UGDatasetRaster.GetBandCount((UGC.UGDatasetRaster*)Handle); }
        }

        /// <summary>
        /// 获取指定索引的波段的名称。
        /// </summary>
        public unsafe string this[int index]
        {
            get
            {
                // The handle is read before the range check, so a disposed dataset throws
                // ObjectDisposedException first.
                UGC.UGDataset* pDataset = Handle;
                // Valid indices are 0 to BandCount minus 1; with 3 bands, 0, 1 and 2.
                if (index < 0 || index >= this.BandCount)
                {
                    throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                return UGC.UGDatasetRaster.GetBandName((UGC.UGDatasetRaster*)pDataset, index);
            }
        }

        /// <summary>
        /// 获取影像数据集是否已创建影像金字塔。
        /// </summary>
        public unsafe bool HasPyramid
        {
            get { return UGC.UGDatasetRaster.HasPyramid((UGC.UGDatasetRaster*)Handle) != 0; }
        }

        /// <summary>
        /// 获取指定波段的调色板。
        /// </summary>
        public unsafe Colors GetPalette(int bandIndex)
        {
            UGC.UGDataset* pDataset = Handle;
            // The band index follows the same 0 to BandCount minus 1 rule as the indexer.
            if (bandIndex < 0 || bandIndex >= this.BandCount)
            {
                throw new ArgumentOutOfRangeException("bandIndex", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            return Colors.CreateUGCManagedInstance(UGC.UGDatasetRaster.GetPalette((UGC.UGDatasetRaster*)pDataset, bandIndex));
        }

        /// <summary>
        /// 把若干影像数据集的波段追加进来，返回追加的数据集个数。
        /// </summary>
        public unsafe int AddBand(DatasetImage[] datasets)
        {
            UGC.UGDataset* pDataset = Handle;
            if (datasets == null)
            {
                throw new ArgumentNullException("datasets", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // This counts datasets appended, not bands, so a three-band dataset adds one.
            int added = 0;
            foreach (DatasetImage dataset in datasets)
            {
                if (UGC.UGDatasetRaster.AddBand((UGC.UGDatasetRaster*)pDataset, (UGC.UGDatasetRaster*)dataset.Handle) != 0)
                {
                    added++;
                }
            }
            return added;
        }

        /// <summary>
        /// 删除指定索引的波段。
        /// </summary>
        public unsafe bool DeleteBand(int index)
        {
            UGC.UGDataset* pDataset = Handle;
            // The index is checked against the current band count before the native delete, so an
            // out-of-range index throws instead of returning false.
            if (index < 0 || index >= this.BandCount)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            return UGC.UGDatasetRaster.DeleteBand((UGC.UGDatasetRaster*)pDataset, index) != 0;
        }
    }
}
