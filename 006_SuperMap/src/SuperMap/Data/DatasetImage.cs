/*
 * Wraps a native raster dataset so managed code can read its width, height and block size option
 * and add or delete bands. Every public member first checks the native pointer and throws
 * ObjectDisposedException once it is null. The internal constructor stores the raster pointer as
 * the base dataset pointer, takes a weak GC handle to itself and creates a native mutex.
 * ClearHandle releases the cached region, the mutex and that handle before delegating to the base
 * class. The band methods build on other overloads: AddBand wraps its argument in an array, and
 * DeleteBand repeats single-index deletes.
 */
using System;
using System.Runtime.InteropServices;
using UGC;


namespace SuperMap.Data
{
	/// <summary>
	/// 类用来表示栅格数据集，提供栅格数据集所特有的属性和方法。
	/// </summary>
	public partial class DatasetImage : Dataset
	{
        private Colors m_colors;
        private GeoRegion m_geoRegion;
        /// <summary>
        /// Created in the constructor, then destroyed and set to zero in ClearHandle.
        /// </summary>
        private unsafe UGMutex* m_pMutex;
       
        /// <summary>
        /// DatasetImage 的构造函数
        /// </summary>
        protected DatasetImage()
        {
        }

        internal unsafe DatasetImage(UGNamespace.UGDatasetRaster* pUGDtRaster, Datasource datasource)
        {
            
            m_pUGDataset = (UGDataset*)pUGDtRaster;
            m_datasource = datasource;
            m_geoRegion = null;                       
            // A weak handle does not keep this object alive; ClearHandle frees it.
            weakSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            m_pMutex = UGMutex.New(1);
            m_strMethodNameSender = "BuildPyramid";
        }

        /// <summary>
        /// 清理内部所申请的资源
        /// </summary>
        internal override unsafe void ClearHandle()
        {          
            if (m_geoRegion != null)
            {
                m_geoRegion.ClearHandle();
                m_geoRegion = null;
            }
            // The pointer is set to zero after Destroy, so a later call finds it null and skips
            // destroying it again.
            UGMutex* ppUGMutex = m_pMutex;
            if (ppUGMutex != null)
            {
                ppUGMutex->Destroy();
                m_pMutex = (UGMutex*)0;
            }

            weakSelfHandle.Free();

            base.ClearHandle();
        }

		#region public properties
		/// <summary>
		/// 获取栅格数据集的宽度，即列数。
		/// </summary>
		public unsafe int Width
		{
			get
			{
                UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetImage", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The cast holds because the internal constructor stores a UGDatasetRaster pointer
                // in m_pUGDataset.
                return ((UGDatasetRaster*)pUGDataset)->GetWidth();
			}
		}

		/// <summary>
		/// 获取栅格数据集的高度，即行数。
		/// </summary>
		public unsafe int Height
		{
			get
			{
                UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetImage", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGDatasetRaster*)pUGDataset)->GetHeight();
			}
		}

		/// <summary>
		/// 获取栅格数据集的分块大小类型
		/// </summary>
		public unsafe BlockSizeOption BlockSizeOption
		{
			get
			{
                UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetImage", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Converts the native block size value into the managed BlockSizeOption enum.
                return BlockSizeOptionConvertor.ToBlockSizeOption(((UGDatasetRaster*)pUGDataset)->GetBlockSizeOption());
			}
		}
		#endregion

		/// <summary>
		/// 向当前栅格数据集添加一个波段。 波段数据来源于参数指定的数据集。
		/// </summary>
		/// <remarks>成功添加了波段则返回波段的索引，索引从0开始， 如果添加不成功，则返回 -1 指示存储当前栅格的数据源已满， 不能继续进行添加操作。 当向数据集中添加一个波段时，如果波包含彩色表，数据集原来也有彩色表， 那么原来的彩色表会覆盖新加入的，此时数据集将使用原来的彩色表； 如果新添加的波段有彩色表，而数据集原来没有彩色表，此时数据集将使用新添加的彩色表； 如果这两个数据集都有彩色表，而且彩色表不完全相同，则最终数据集将造成 数据显示错误。 添加图像波段的时候，只进行数据的复制，相关的属性信息或者辅助数据会进行丢失。</remarks>
		/// <param name="dataset">用来添加波段的数据集。</param>
		/// <returns>添加波段的索引。添加失败的时候返回 -1，如果当前数据集没有波段的时候，返回 0，如果已有波段，返回的是波段总个数 - 1。</returns>
		public unsafe int AddBand(DatasetImage dataset)
		{
            if (this.m_pUGDataset == null)			
                throw new System.ObjectDisposedException("DatasetImage", ResourceStrings.GetString(ResourceStrings.HasDisposed));			
            if (dataset.m_pUGDataset == null)
                throw new System.ObjectDisposedException("dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));			

            // Wrapping the single dataset lets the array overload do the actual work.
            DatasetImage[] dtImages = new DatasetImage[]{dataset};
			int result = -1;
			// A result of 0 or less from the array overload counts as failure and yields -1. On
			// success the argument dataset is opened and the index of this dataset's last band is returned.
			if(this.AddBand(dtImages) <= 0)
            {
				return result; 
			}
			else
            {
				dataset.Open();
				// The new band is taken to be the last one: if BandCount is 4 after the add, 3 is
				// returned.
				result = this.BandCount - 1; 
				return result; 
			}
		}

        /// <summary>
        /// 删除一个或者多个图像波段。
        /// </summary>
        /// <remarks>波段删除是不可以撤销的，删除数据需要谨慎使用。
        /// 删除多个波段时，如果中间有某个波段删除失败，那么，该波段以后的波段也不会被删除，被序号标志为小于
        /// 删除失败波段的索引的波段将会被正确删除，波段索引大于等于删除失败的波段索引的波段 ,都不会被删除。</remarks>
        /// <param name="startIndex">要删除的起始波段索引，从0开始。</param>
        /// <param name="count">要删除波段的个数，必须大于等于1。</param>
        /// <returns>删除波段是否成功。</returns>
        public unsafe bool DeleteBand(int startIndex, int count)
        {
            if (m_pUGDataset == null)
            {
                throw new ObjectDisposedException("DatasetImage", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // startIndex must lie in [0, BandCount); anything else falls through to the exception
            // at the end.
            if ((startIndex >= 0) && (startIndex < BandCount))
            {
                // A count of 0 is accepted; the loop then never runs and true is returned.
                if (count < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "count");
                }
                // Example: with BandCount 3, startIndex 1 and count 2 give endIndex 3, which
                // passes the check, and bands 2 then 1 are deleted.
                int endIndex = startIndex + count;
                if (endIndex > BandCount)
                {
                    throw new ArgumentOutOfRangeException("startIndex + count", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                bool succeeded = true;
                // Runs from the highest index down, so each deletion only touches indices above
                // those still to be deleted.
                for (int index = endIndex - 1; index >= startIndex; index--)
                {
                    // Because of the && short-circuit, after the first failure no lower index is
                    // attempted, and the method returns false.
                    succeeded = (succeeded && this.DeleteBand(index));
                }
                return succeeded;
            }
            throw new ArgumentOutOfRangeException("startIndex", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
        }
    }
}
