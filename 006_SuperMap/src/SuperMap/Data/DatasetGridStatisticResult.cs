using System;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>It express the statistic result of grid dataset.</para>
    /// <para>It contains maximum value, minimum value, average value, median value, standard deviation, variance, majority and minority properties.</para>
    /// </summary>
    public partial class DatasetGridStatisticResult : IDisposable
	{
        /// <summary>
        /// Points to the struct created in the constructor. Every getter treats null as disposed.
        /// </summary>
        private unsafe UGC.RasterStaticstics* m_pUGRasterStaticsticsInfo;

        /// <summary> 
        /// 栅格统计信息。
        /// </summary>
        /// <param name="pUGRasterStaticsticsInfo">栅格统计信息。</param>
        internal unsafe DatasetGridStatisticResult(UGC.RasterStaticstics* pUGRasterStaticsticsInfo)
        {
            // A struct is created here and filled from the caller's pointer, so the getters never
            // read through the argument itself.
            m_pUGRasterStaticsticsInfo = UGStructConverter.CreateRasterStatisticsStruct();
            UGStructConverter.RasterStatisticsCopyStruct(m_pUGRasterStaticsticsInfo, pUGRasterStaticsticsInfo);
        }

        private void DisposeNative()
        {
            Release();
        }

        /// <summary>
        /// <para>Gets the maximum pixel value of an dataset grid.</para>
        /// </summary>
        public unsafe double MaxValue
        {
            get
            {
                // Copied into a local first so that the null check and the dereference use the
                // same pointer.
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                // Offsets must match the native RasterStaticstics layout: max 0, min 8, median 16,
                // average 24, majority block 32, minority block 60, standard deviation 88,
                // variance 96.
                return *((double*)rasterStaticsticsInfo);
            }
        }

        /// <summary>
        /// <para>Gets the minimum pixel value of an dataset grid.</para>
        /// </summary>
        public unsafe double MinValue
        {
            get
            {
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                // Second double, 8 bytes after the maximum value.
                return *((double*)((byte*)rasterStaticsticsInfo + 8));
            }
        }

        /// <summary>
        /// <para>Gets the average value of an dataset grid.</para>
        /// </summary>
        public unsafe double Average
        {
            get
            {
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                // Average sits after the median at 16, not in the order the properties are
                // declared.
                return *((double*)((byte*)rasterStaticsticsInfo + 24));
            }
        }

        /// <summary>
        /// <para>Gets the instance variance value of the raster.</para>
        /// </summary>
        public unsafe double Variance
        {
            get
            {
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                // Variance at 96 follows the standard deviation at 88, the reverse of the property
                // order here.
                return *((double*)((byte*)rasterStaticsticsInfo + 96));
            }
        }

        /// <summary>
        /// <para>Gets the standard deviation of an dataset grid.</para>
        /// </summary>
        public unsafe double StdDeviation
        {
            get
            {
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                return *((double*)((byte*)rasterStaticsticsInfo + 88));
            }
        }

        /// <summary>
        /// <para>Gets the median value of an dataset grid.</para>
        /// </summary>
        public unsafe double MedianValue
        {
            get
            {
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                return *((double*)((byte*)rasterStaticsticsInfo + 16));
            }
        }

       /// <summary>
        /// <para>Gets the minority of an dataset grid.The result are odered descending。</para>
        /// </summary>
        public unsafe double[] Minority
        {
            get
            {
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                return Convertor.ToDoubleArray((byte*)rasterStaticsticsInfo + 60);
            }
        }

        /// <summary>
        /// <para>Gets the majority of an dataset grid.The result are odered descending。</para>
        /// </summary>
        public unsafe double[] Majority
        {
            get
            {
                UGC.RasterStaticstics* rasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
                if (rasterStaticsticsInfo == null)
                {
                    throw new ObjectDisposedException("DatasetGridStatisticResult", RS.GetString(RS.HasDisposed));
                }
                return Convertor.ToDoubleArray((byte*)rasterStaticsticsInfo + 32);
            }
        }


        /// <summary>
        /// Release runs in both branches, whether this is called from Dispose or not.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
                return;
            }
            Release();
        }

        public void Dispose()
        {
            // SuppressFinalize comes after Dispose(true), so the garbage collector does not
            // finalize the object once it has been released.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
	}	
}
