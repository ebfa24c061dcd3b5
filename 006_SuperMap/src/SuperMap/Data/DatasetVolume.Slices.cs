using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class DatasetVolume
    {
        private GCHandle m_delegateMgr;

        internal unsafe DatasetVolume(UGC.UGDatasetRaster* pUGDtRaster, Datasource datasource)
        {
            m_pUGDataset = (UGC.UGDataset*)pUGDtRaster;
            m_datasource = datasource;
            // This is a weak GCHandle, so it does not by itself keep the volume alive.
            m_delegateMgr = GCHandle.Alloc(this, GCHandleType.Weak);
            m_pMutex = UGC.UGMutex.New(1);
            m_colors = Colors.CreateUGCManagedInstance(UGC.UGDatasetRaster.GetColorTable(pUGDtRaster));
        }

        /// <summary>
        /// 获取体数据集的切片数。
        /// </summary>
        public unsafe int SliceCount
        {
            // Slices are stored as raster bands, so the slice count is the band count.
            get { return UGC.UGDatasetRaster.GetBandCount((UGC.UGDatasetRaster*)Handle); }
        }

        /// <summary>
        /// 删除指定索引的切片。
        /// </summary>
        public unsafe bool DeleteSlice(int index)
        {
            UGC.UGDataset* pDataset = Handle;
            // Valid indexes run from 0 to SliceCount - 1. With 3 slices, index 3 throws
            // ArgumentOutOfRangeException.
            if (index < 0 || index >= this.SliceCount)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            return UGC.UGDatasetRaster.DeleteBand((UGC.UGDatasetRaster*)pDataset, index) != 0;
        }
    }
}
