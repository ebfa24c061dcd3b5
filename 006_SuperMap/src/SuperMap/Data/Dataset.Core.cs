using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public abstract partial class Dataset
    {
        /// <summary>
        /// Once the native dataset is released this throws ObjectDisposedException, so members
        /// never pass a null handle.
        /// </summary>
        private protected unsafe UGNamespace.UGDataset* Handle
        {
            get
            {
                if (m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("Dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGDataset;
            }
        }

        /// <summary>
        /// 获取数据集的类型。
        /// </summary>
        public unsafe DatasetType Type
        {
            get { return (DatasetType)UGC.UGDataset.GetDatasetType(Handle); }
        }

        /// <summary>
        /// 获取或设置数据集的名称。新名称先经数据集集合的 Renaming 事件（可取消），改名成功后引发 Renamed 事件。
        /// </summary>
        public unsafe string Name
        {
            get { return UGC.UGDataset.GetName(Handle); }
            set
            {
                // The handle is read first, so a disposed dataset throws before the Renaming event
                // fires.
                UGC.UGDataset* pDataset = Handle;
                string oldName = this.Name;
                Datasets datasets = this.Datasource.Datasets;
                DatasetRenamingEventArgs renaming = new DatasetRenamingEventArgs(oldName, value, false);
                datasets.OnRenaming(this, renaming);
                // A cancelled rename never reaches native code. Renamed fires only when the native
                // rename returns non-zero, so a failed rename raises no event.
                if (!renaming.Cancel && UGC.UGDataset.Rename(pDataset, value) != 0)
                {
                    datasets.OnRenamed(this, new DatasetRenamedEventArgs(oldName, value));
                }
            }
        }

        /// <summary>
        /// 获取数据集在数据库中的表名。
        /// </summary>
        public unsafe string TableName
        {
            get { return UGC.UGDataset.GetTableName(Handle); }
        }

        /// <summary>
        /// 获取数据集存储时的压缩编码方式。
        /// </summary>
        public unsafe EncodeType EncodeType
        {
            get { return EncodeTypeConvertor.ToEncodeType(UGC.UGDataset.GetCodecType(Handle)); }
        }

        /// <summary>
        /// 获取数据集是否已打开。
        /// </summary>
        public unsafe bool IsOpen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return UGC.UGDataset.IsOpen(Handle) != 0; }
        }

        /// <summary>
        /// 打开数据集。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Open()
        {
            return UGC.UGDataset.Open(Handle) != 0;
        }

        /// <summary>
        /// 关闭数据集。
        /// </summary>
        public virtual unsafe void Close()
        {
            // The handle is read before Closing is raised, so a disposed dataset throws first.
            // Cancel on the Closing arguments is not read here, so handlers cannot stop the close.
            UGNamespace.UGDataset* pDataset = Handle;
            OnClosing(new DatasetClosingEventArgs(this, false));
            UGC.UGDataset.Close(pDataset);
            raise_Closed(this, new DatasetClosedEventArgs(this));
        }

        /// <summary>
        /// Wraps a native dataset in the managed class of its type; a type no class here holds
        /// gives null.
        /// </summary>
        internal static unsafe Dataset CreateInstance(UGNamespace.UGDataset* pUGDataset, Datasource datasource)
        {
            if (pUGDataset == null)
            {
                return null;
            }
            DatasetType type = (DatasetType)UGC.UGDataset.GetDatasetType(pUGDataset);
            // Vector types are checked before the switch because they all map to DatasetVector.
            if (IsSupportedDatasetVectorType(type))
            {
                return new DatasetVector((UGC.UGDatasetVector*)pUGDataset, datasource);
            }
            switch (type)
            {
                case DatasetType.Image:
                    // Image, Grid and Volume all wrap the same native raster type.
                    return new DatasetImage((UGC.UGDatasetRaster*)pUGDataset, datasource);
                case DatasetType.Grid:
                    return new DatasetGrid((UGC.UGDatasetRaster*)pUGDataset, datasource);
                case DatasetType.Mosaic:
                    return new DatasetMosaic((UGC.UGDatasetMosaic*)pUGDataset, datasource);
                case DatasetType.Volume:
                    return new DatasetVolume((UGC.UGDatasetRaster*)pUGDataset, datasource);
                case DatasetType.GridCollection:
                    return new DatasetGridCollection((UGC.UGDatasetRasterCollection*)pUGDataset, datasource);
                case DatasetType.ImageCollection:
                    return new DatasetImageCollection((UGC.UGDatasetRasterCollection*)pUGDataset, datasource);
                case DatasetType.Topology:
                    return new DatasetTopology((UGC.UGDatasetTopo*)pUGDataset, datasource);
                // An unknown type gives null rather than throwing, so callers must handle null.
                default:
                    return null;
            }
        }
    }
}
