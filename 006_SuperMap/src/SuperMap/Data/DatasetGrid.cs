/*
 * Gives managed access to a grid raster backed by the native dataset pointer in m_pUGDataset. Each
 * property copies that pointer into a local and throws ObjectDisposedException when it is null. It
 * then casts the pointer to UGDatasetRaster* for the native getter, so the object counts as
 * disposed as soon as the pointer is cleared. ClearHandle tears down the cached color table,
 * region and NetCDF wrappers, the self handle and the native mutex before handing off to the base.
 * Band operations additionally require a multi-band dataset.
 */
using System;
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	///	<para>DatasetGrid 用来表征栅格数据集。</para>
	///	<para>栅格数据集记录每一个单元的数值，这个数值可以表示为：</para>
	///	<para>(1) 没有数据的空值；</para>
	///	<para>(2) 代表高程、坡度或某一连续变量的值；</para>
	///	<para>(3)现象对象如土壤或植被类型的值。</para>
	///	<para>栅格数据集中的每个单元均包含一定的属性数据，所有栅格数据集中的单元属性可以存放在属性表中。栅格单元作为一个分析对象，可根据需求增加用于分类显示的属性字段、统计分析的属性字段，或与野外调查数据或过程模型中输出数据相关的属性字段。</para>  
	/// </summary>
	/// <remarks>栅格数据集内部数据分块存储的大小会影响栅格数据集的读写，栅格图像的显示等性能。一个良好的设置能够显著的提高用户的工作效率。
	///  一般来说，读写的块大小要尽量地与栅格数据集内部存储的块大小匹配，读写的块大小要与显示的大小匹配，显示的大小要与屏幕的分辨率匹配。
	/// </remarks>
    public partial class DatasetGrid : Dataset
    {

        private Colors m_colors;
        private DatasetVector m_childDataset;
        private GeoRegion m_geoRegion;
        private NetCDFVarInfo m_netCDFVarInfo;
        /// <summary>
        /// Native mutex owned by this wrapper; ClearHandle destroys it and frees its storage.
        /// </summary>
        private unsafe UGMutex* m_pMutex;

        /// <summary>
        /// 清除内部指针
        /// </summary>
        internal override unsafe void ClearHandle()
        {

            // Each cached wrapper is detached and its field set to null, so a repeated ClearHandle
            // call skips it.
            if (m_colors != null)
            {
                m_colors.ClearHandle();
                m_colors = null;
            }
            if (m_geoRegion != null)
            {
                m_geoRegion.ClearHandle();
                m_geoRegion = null;
            }

            if (m_netCDFVarInfo != null)
            {
                m_netCDFVarInfo.ClearHandle();
                m_netCDFVarInfo = null;
            }


            this.m_selfHandle.Free();
            // The mutex is destroyed before its storage is deleted. The field is then set to null
            // so a second call does not free it again.
            UGC.UGMutex* pMutex = this.m_pMutex;
            if (pMutex != null)
            {
                NativeMethods.DestroyMutex(pMutex);
                NativeMethods.@delete(pMutex);
                this.m_pMutex = null;
            }
            base.ClearHandle();
        }

        /// <summary>
        /// 获取数据集栅格宽度
        /// </summary>
        /// <value>数据集栅格宽度。</value>
        public unsafe int Width
        {
            get
            {
                // Copying the field into a local means the null check and the native call use the
                // same pointer value.
                UGC.UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return NativeMethods.GetWidth((UGC.UGDatasetRaster*)pUGDataset);
            }
        }

        /// <summary>
        /// 获取栅格据集高度
        /// </summary>
        /// <value>栅格据集高度。</value>
        public unsafe int Height
        {
            get
            {
                UGC.UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return NativeMethods.GetHeight((UGC.UGDatasetRaster*)pUGDataset);
            }
        }

        /// <summary>
        /// 获取或设置栅格数据块大小
        /// </summary>
        /// <remarks>数据集的图象尺寸大小越小，那么显示速度越快，但是显示的效果也比较差；
        /// 数据集的图象尺寸越大，那么显示速度越慢，但是显示的效果比较好。</remarks>
        /// <value>数据集的图象尺寸大小。</value>
        public unsafe BlockSizeOption BlockSizeOption
        {
            get
            {
                UGC.UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native value goes through BlockSizeOptionConvertor, so an unrecognized size
                // throws InvalidEnumArgumentException here rather than yielding an undefined enum
                // value.
                return BlockSizeOptionConvertor.ToBlockSizeOption(NativeMethods.GetBlockSizeOption((UGC.UGDatasetRaster*)pUGDataset));
            }
        }

        /// <summary>
        ///获取栅格的行数
        /// </summary>
        public unsafe int RowBlockCount
        {
            get
            {
                UGC.UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return NativeMethods.GetRowBlockCount((UGC.UGDatasetRaster*)pUGDataset);
            }
        }

        /// <summary>
        /// 获取栅格的列数
        /// </summary>
        public unsafe int ColumnBlockCount
        {
            get
            {
                
                UGC.UGDataset* pUGDataset = this.m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return NativeMethods.GetColumnBlockCount((UGC.UGDatasetRaster*)pUGDataset);
            }
        }

        /// <summary>
        /// 获取或设置 Nc数据集
        /// </summary>
        public unsafe NetCDFVarInfo NetCDFVarInfo
        {
            get
            {
                if (this.m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                
                // Returns the cached field as it is; no native read happens here.
                return m_netCDFVarInfo;
            }
            set
            {
                if (this.m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The setter does not replace the field; it calls Reset on the existing wrapper,
                // passing the new value.
                this.m_netCDFVarInfo.Reset(value);
                
            }
        }

        /// <summary>
        /// 获取当前栅格数据集的颜色表。
        /// </summary>
        /// <value>栅格数据集的颜色表。</value>
        /// <remarks>
        /// 当栅格数据集非 VSDK 原生支持的栅格数据集时，该属性返回值为空引用（Nothing）。
        /// 例如：VSDK 原生支持的栅格数据集有 USGS 的二进制数据集 (*.dem)， 海洋数据集 (*.dem）
        /// 等，而 ERDAS 的栅格数据集（*.img）， arcView 的栅格数据集（*.grd） 则没有颜色表的存储空间。  
        /// 栅格数据集颜色表，它记录着组成该栅格数据集的颜色值，该属性只可以读取，不可以修改。
        /// </remarks>
        public unsafe Colors ColorTable
        {
            get
            {
                if (this.m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A closed dataset is opened on access before the cached m_colors is returned. The
                // result can still be null, as the remarks describe.
                if (IsOpen == false)
                {
                    Open();
                }
                return m_colors;
            }
        }
        /// <summary>
        /// 多波段时，获取或设置当前波段索引
        /// </summary>      
        internal unsafe int CurrentBandIndex
        {
            get
            {
                if (this.m_pUGDataset == null)
                {
                    throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The multi-band check comes after the disposed check, so a disposed single-band
                // grid reports ObjectDisposedException.
                if (this.IsMultiBand == false)
                {
                    throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.DatasetGrid_MustBeMultiBandForThisOperation));
                }
                return -1;
            }
            set
            {
                if (this.m_pUGDataset == null)
                {
                    throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (this.IsMultiBand == false)
                {
                    throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.DatasetGrid_MustBeMultiBandForThisOperation));
                }
                // Valid indices run from 0 to BandCount - 1; with BandCount 3, for example, 2
                // passes and 3 throws ArgumentOutOfRangeException.
                if ((value < 0) || (value >= this.BandCount))
                {
                    throw new System.ArgumentOutOfRangeException("value", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            }
        }
        /// <summary>
        /// Adds one band by passing a one-element array to the array overload of AddBand. Returns
        /// the new band's index, or -1 when that call does not report exactly one added band.
        /// </summary>
        internal unsafe int AddBand(DatasetGrid dataset)
        {

            // Checks run in order: this dataset disposed, not multi-band, then the argument
            // disposed. The first failing check throws.
            if (this.m_pUGDataset == null)
            {
                throw new System.ObjectDisposedException("DatasetGrid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (!this.IsMultiBand)
            {
                throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.DatasetGrid_MustBeMultiBandForThisOperation));
            }
            if (dataset.m_pUGDataset == null)
            {
                throw new System.ObjectDisposedException("dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            DatasetGrid[] array = new DatasetGrid[1];
            array[0] = dataset;
            int num = -1;
            // The new band is taken to be the last one: if BandCount is 4 after the add, the
            // result is 3.
            if (AddBand(array) == 1)
            {
                num = this.BandCount - 1;
            }
            return num;
        }
    }
}
