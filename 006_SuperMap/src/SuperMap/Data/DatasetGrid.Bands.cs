using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class DatasetGrid
    {
        private GCHandle m_selfHandle;

        internal unsafe DatasetGrid(UGC.UGDatasetRaster* pUGDtRaster, Datasource datasource)
        {
            m_pUGDataset = (UGC.UGDataset*)pUGDtRaster;
            m_datasource = datasource;
            // A weak handle refers to this object without keeping it from collection.
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            m_pMutex = UGC.UGMutex.New(1);
            m_colors = Colors.CreateUGCManagedInstance(UGC.UGDatasetRaster.GetColorTable(pUGDtRaster));
        }

        /// <summary>
        /// 获取栅格数据集的波段数。
        /// </summary>
        public unsafe int BandCount
        {
            get { return UGC.UGDatasetRaster.GetBandCount((UGC.UGDatasetRaster*)Handle); }
        }

        /// <summary>
        /// 获取栅格数据集是否为多波段。
        /// </summary>
        public bool IsMultiBand
        {
            // Zero bands and one band both count as single-band.
            get { return this.BandCount > 1; }
        }

        /// <summary>
        /// 获取栅格数据集是否已创建影像金字塔。
        /// </summary>
        public unsafe bool HasPyramid
        {
            get { return UGC.UGDatasetRaster.HasPyramid((UGC.UGDatasetRaster*)Handle) != 0; }
        }

        /// <summary>
        /// 把若干单波段栅格数据集作为波段追加进来，返回追加的波段数。
        /// </summary>
        public unsafe int AddBand(DatasetGrid[] datasets)
        {
            // The handle is read first, so a disposed dataset throws before the null check on
            // datasets.
            UGC.UGDataset* pDataset = Handle;
            if (datasets == null)
            {
                throw new ArgumentNullException("datasets", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            int added = 0;
            foreach (DatasetGrid dataset in datasets)
            {
                // A failed add is skipped, not thrown. Earlier successes stay, so the result can
                // be lower than the array length.
                if (UGC.UGDatasetRaster.AddBand((UGC.UGDatasetRaster*)pDataset, (UGC.UGDatasetRaster*)dataset.Handle) != 0)
                {
                    added++;
                }
            }
            return added;
        }
    }
}
