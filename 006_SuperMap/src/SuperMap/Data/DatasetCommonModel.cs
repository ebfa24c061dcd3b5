/*
 * Wraps native dataset group and raster info structures in managed classes. DatasetGroups mirrors
 * the children of a native group pointer as a list of DatasetGroup wrappers, which is built when
 * the collection is created and rebuilt or rebound when it is reset. Lookups go through that
 * managed list, but a null native pointer marks the collection as disposed, and every public
 * getter checks for it first. DatasetImageInfo and DatasetImageCollectionInfo each hold a native
 * raster info pointer, read band count, name and pixel format through it, and release it through
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
namespace SuperMap.Data
{

    #region DatasetGroups

    #region DatasetGroups类

    /// <summary>
    /// 数据集分组类
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class DatasetGroups : System.Collections.IEnumerable
    {
        /// <summary>
        /// Native group whose children this collection mirrors; ClearHandle sets it to null, after
        /// which Count, the indexers, IndexOf and Contains throw ObjectDisposedException.
        /// </summary>
        unsafe UGC.UGDatasetGroup* m_pDatasetGroups = null;
        /// <summary>
        /// Parent group handed to every child wrapper; AddDatasetGroup also reads its Datasource,
        /// so it must be non-null before groups are added.
        /// </summary>
        DatasetGroup m_parent = null;
        /// <summary>
        /// Managed wrappers kept in native child order, so entry i corresponds to
        /// GetChildGroups(pointer, i); Reset depends on this index match.
        /// </summary>
        List<DatasetGroup> m_childGroups = null;
        /// <summary>
        /// ClearHandle frees this only when IsAllocated is true, so clearing an instance whose
        /// handle was never allocated does nothing to it.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_selfHandle;

        /// <summary>
        /// Replaces the child list with a new one sized to the native child count and wraps each
        /// native child with the given parent and its Datasource. For example, a count of 3 yields
        /// wrappers for native indices 0, 1 and 2. With a count of 0 the loop never runs, so parent
        /// is not dereferenced.
        /// </summary>
        unsafe private void CreateGroups(UGC.UGDatasetGroup* pDatasetGroups, DatasetGroup parent)
        {
            m_pDatasetGroups = pDatasetGroups;
            int i = 0;
            int count = UGC.UGDatasetGroup.GetChildCount(pDatasetGroups);
            m_childGroups = new List<DatasetGroup>(count);
            if (count > 0)
            {
                for (i = 0; i < count; i++)
                {
                    m_childGroups.Add(new DatasetGroup(UGC.UGDatasetGroup.GetChildGroups(pDatasetGroups, i), parent, parent.Datasource));
                }
            }
            // Stored after the loop; the loop itself uses the argument, not the field.
            m_parent = parent;
        }

        /// <summary>
        /// DatasetGroups类的构造函数
        /// </summary>
        /// <param name="pDatasetGroups">Unsafe类型。数据集分组指针</param>
        /// <param name="parent">数据集分组的父分组</param>
        unsafe internal DatasetGroups(UGC.UGDatasetGroup* pDatasetGroups, DatasetGroup parent)
        {
            this.CreateGroups(pDatasetGroups, parent);
        }

        /// <summary>
        /// 返回数据集分组集合句柄
        /// </summary>
        unsafe internal UGC.UGDatasetGroup* ugcHandle
        {
            get
            {
                return this.m_pDatasetGroups;
            }
        }
        /// <summary>
        /// Tears down depth-first: each child wrapper clears its own handles before this list is
        /// emptied and dropped, the self handle is freed and the native pointer is nulled, which
        /// switches the public members to throwing ObjectDisposedException.
        /// </summary>
        unsafe internal void ClearHandle()
        {
            // Read into a local once so the null check and the loop work on the same list.
            List<DatasetGroup> tmpList = m_childGroups;
            if (null != tmpList)
            {
                foreach (DatasetGroup item in tmpList)
                {
                    item.ClearHandle();
                }
                m_childGroups.Clear();
                m_childGroups = null;
            }

            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }

            m_pDatasetGroups = null;
        }
        /// <summary>
        /// Rebuilds the child wrappers from a new native pointer and parent by running the same
        /// path as the constructor.
        /// </summary>
        unsafe internal void ResetChildGroups(UGC.UGDatasetGroup* pDatasetGroups, DatasetGroup parent)
        {
            this.CreateGroups(pDatasetGroups, parent);
        }

        /// <summary>
        /// Rebinds this collection to a new native pointer. When no wrappers exist yet but the
        /// native group has children, they are built from scratch; otherwise each existing wrapper
        /// is rebound to the native child at the same index. For example, with 2 wrappers, wrapper
        /// 0 gets native child 0 and wrapper 1 gets native child 1. The child list must still
        /// exist, so this cannot follow ClearHandle.
        /// </summary>
        unsafe internal void Reset(UGC.UGDatasetGroup* pDatasetGroup)
        {
            this.m_pDatasetGroups = pDatasetGroup;
            if (m_childGroups.Count == 0 && UGC.UGDatasetGroup.GetChildCount(pDatasetGroup) > 0)
            {
                this.CreateGroups(this.m_pDatasetGroups, this.m_parent);
            }
            else
            {
                int i = 0;
                // Guards the do-while, which would otherwise run once on an empty list.
                if (0 < m_childGroups.Count)
                {
                    do
                    {
                        m_childGroups[i].Reset(UGC.UGDatasetGroup.GetChildGroups(m_pDatasetGroups, i));
                        ++i;
                    } while (i < m_childGroups.Count);
                }
            }
        }

        /// <summary>
        /// 删除子数据集分组
        /// </summary>
        /// <param name="name">需要删除的数据集分组名称</param>
        /// <returns></returns>
        public bool Delete(string name)
        {
            // Forwards to the two-argument overload with false as its second argument.
            return Delete(name, false);
        }

        /// <summary>
        /// Wraps a newly created native group under this collection's parent, appends it at the end
        /// of the list and raises Created with its name. A null pointer returns null, adds nothing
        /// and raises no event.
        /// </summary>
        unsafe internal DatasetGroup AddDatasetGroup(UGC.UGDatasetGroup* pDatasetGroup)
        {
            DatasetGroup group = null;
            if (pDatasetGroup != null)
            {
                group = new DatasetGroup(pDatasetGroup, this.m_parent, this.m_parent.Datasource);
                this.m_childGroups.Add(group);
                DatasetGroupCreatedEventArgs createdArgs = new DatasetGroupCreatedEventArgs(group.Name);
                // Created is null when nobody has subscribed, so invoking it without this check
                // would throw.
                if (Created != null)
                {
                    Created(this, createdArgs);
                }
            }
            return group;
        }
        /// <summary>
        /// Returns the live list rather than a copy, so changes made through it show up in Count,
        /// the indexers and enumeration.
        /// </summary>
        internal List<DatasetGroup> ChildGroupsList
        {
            get
            {
                return m_childGroups;
            }
        }
        /// <summary>
        /// Lets other code raise Created with this collection as the sender; like the two methods
        /// below, it does nothing when there are no subscribers.
        /// </summary>
        internal void OnCreated(DatasetGroupCreatedEventArgs args)
        {
            if (Created != null)
            {
                Created(this, args);
            }
        }
        internal void OnDeleting(DatasetGroupDeletingEventArgs args)
        {
            if (Deleting != null)
            {
                Deleting(this, args);
            }
        }
        internal void OnDeleted(DatasetGroupDeletedEventArgs args)
        {
            if (Deleted != null)
            {
                Deleted(this, args);
            }
        }
        #region DatasetGroupsEvent
        /// <summary>
        /// 事件名称:Created
        /// 事件说明：当创建成功时触发的事件
        /// </summary>
        public event DatasetGroupCreatedEventHandler Created;
        /// <summary>
        /// 事件名称：Deleting
        /// 事件说明：当正要删除时触发的事件
        /// </summary>
        public event DatasetGroupDeletingEventHandler Deleting;
        /// <summary>
        /// 事件名称：Deleted
        /// 事件说明：当删除成功时触发的事件
        /// </summary>
        public event DatasetGroupDeletedEventHandler Deleted;
        #endregion
        #region “DatasetGroups.this”的属性和方法
        /// <summary>
        /// 根据数据集分组名称获取数据集分组集合中的数据集分组
        /// </summary>
        unsafe public DatasetGroup this[string name]
        {
            // Looks the name up through IndexOf, so matching ignores case, and returns null rather
            // than throwing when no group has that name.
            get
            {
                if (m_pDatasetGroups == null)
                {
                    throw new System.ObjectDisposedException("DatasetGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                DatasetGroup datasetGroup = null;
                int index = this.IndexOf(name);
                if (index != -1)
                {
                    datasetGroup = this.m_childGroups[index];
                }
                return datasetGroup;
            }
        }

        /// <summary>
        /// 根据索引值获取该索引值所对应的数据集分组
        /// </summary>
        unsafe public DatasetGroup this[int index]
        {
            get
            {
                if (m_pDatasetGroups == null)
                {
                    throw new System.ObjectDisposedException("DatasetGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Count performs its own disposal check and reports the managed list size, so
                // valid indexes run from 0 to Count - 1.
                if (index < 0 || index >= this.Count)
                {
                    throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                return this.m_childGroups[index];
            }
        }

        /// <summary>
        /// 返回数据集分组集合的个数
        /// </summary>
        unsafe public int Count
        {
            get
            {
                if (m_pDatasetGroups == null)
                {
                    throw new System.ObjectDisposedException("DatasetGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_childGroups.Count;
            }
        }

        /// <summary>
        /// 根据数据集组名称返回该数据集组名称在数据集组集合中的位置
        /// </summary>
        /// <param name="name">返回的数据集组名称</param>
        /// <returns></returns>
        unsafe public int IndexOf(string name)
        {
            if (m_pDatasetGroups == null)
            {
                throw new System.ObjectDisposedException("DatasetGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            int index = -1;
            int i = 0;
            if (0 < m_childGroups.Count)
            {
                do
                {
                    // Compares with ignoreCase true, so "Roads" matches "ROADS"; the first match
                    // wins and the loop stops there, leaving -1 only when nothing matches.
                    if (string.Compare(m_childGroups[i].Name, name, true) == 0)
                    {
                        index = i;
                        break;
                    }
                    ++i;
                } while (i < m_childGroups.Count);
            }
            return index;
        }

        /// <summary>
        /// 判断是否包含某数据集组，不区分大小写
        /// </summary>
        /// <param name="name">数据集组名称</param>
        /// <returns></returns>
        unsafe public bool Contains(string name)
        {
            if (m_pDatasetGroups == null)
            {
                throw new System.ObjectDisposedException("DatasetGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Becomes true for any index 0 or above, because IndexOf returns -1 when there is no
            // match.
            return IndexOf(name) > -1;
        }
        #endregion


        #region IEnumerable 成员

        /// <summary>
        /// Hands out the List enumerator with no disposal check; List&lt;T&gt; throws
        /// InvalidOperationException if the list is changed while enumeration is in progress.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return m_childGroups.GetEnumerator();
        }

        #endregion
    }
    #endregion

    #endregion

    #region DatasetImage

    #region  DatasetImageInfo类

    /// <summary>
    /// 影像数据集信息类
    /// </summary>
    public partial class DatasetImageInfo : IDisposable
    {
        /// <summary>
        /// Native raster info owned by this object; InternalDispose finalizes and deletes it and
        /// sets it to null, after which every getter throws ObjectDisposedException.
        /// </summary>
        unsafe UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo = null;

        /// <summary>
        /// 返回数据集影像信息类的句柄
        /// </summary>
        unsafe internal UGC.UGDatasetRasterInfo* ugcHandle
        {
            get
            {
                return this.m_pUGDtRasterInfo;
            }
        }
        /// <summary>
        /// 释放影像数据集信息类所占用的资源
        /// </summary>
        private void Free()
        {
            this.InternalDispose();
        }

        /// <summary>
        /// Runs Finalize before delete on the native structure, then nulls the field, so a second
        /// Dispose skips the native calls.
        /// </summary>
        unsafe private void InternalDispose()
        {
            if (this.m_pUGDtRasterInfo != null)
            {
                UGC.UGDatasetRasterInfo.Finalize(this.m_pUGDtRasterInfo);
                UGC.UGDatasetRasterInfo.delete(this.m_pUGDtRasterInfo);
            }
            this.m_pUGDtRasterInfo = null;
        }
        /// <summary>
        /// 影像数据集的波段数
        /// </summary>
        unsafe public int BandCount
        {
            get
            {
                // Copies the field into a local so the null check and the native call use the same
                // pointer.
                UGC.UGDatasetRasterInfo* pUGRasterInfo = this.m_pUGDtRasterInfo;
                if (pUGRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGDatasetRasterInfo.GetBandCount(pUGRasterInfo);
            }
        }
        /// <summary>
        /// 影像数据集图像的名称
        /// </summary>
        unsafe public string Name
        {
            get
            {
                UGC.UGDatasetRasterInfo* pUGRasterInfo = this.m_pUGDtRasterInfo;
                if (pUGRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Reads the name by treating the start of the native raster info structure as a
                // native unicode string and converting it.
                return Convertor.ToString((NativeLayouts.OgdcUnicodeString*)pUGRasterInfo);
            }
        }

        /// <summary>
        /// 影像数据集图像的像素格式
        /// </summary>
        unsafe public PixelFormat PixelFormat
        {

            get
            {
                UGC.UGDatasetRasterInfo* pUGRasterInfo = this.m_pUGDtRasterInfo;
                if (pUGRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only band 0 is read, so the value reflects the first band even if other bands
                // hold different formats.
                return PixelFormatConvertor.ToPixelFormat(UGC.UGDatasetRasterInfo.GetPixelFormat(pUGRasterInfo, 0));
            }
            set
            {
                if (m_pUGDtRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                int i;
                // Converts the managed format to the native one once, passing false as the second
                // argument, before applying it to the bands.
                NativeLayouts.PixelFormat pixelFormat = PixelFormatConvertor.ToUGPixelFormat(value, false);
                // Writes the same format to every band, re-reading the band count on each pass.
                // With 3 bands, bands 0, 1 and 2 are set; with 0 bands, nothing is written.
                for (i = 0; i < UGC.UGDatasetRasterInfo.GetBandCount(m_pUGDtRasterInfo); i++)
                {
                    UGC.UGDatasetRasterInfo.SetPixelFormat(m_pUGDtRasterInfo, pixelFormat, i);
                }
            }
        }
        /// <summary>
        /// 数据源中的对象转换为字符串。
        /// </summary>
        public override string ToString()
        {
            // Builds a text of the form {Name="...",Bounds=...,...}; the Name getter throws after
            // disposal, so calling ToString on a disposed instance throws as well.
            StringBuilder str = new StringBuilder();
            str.Append("{Name=\"");
            str.Append(this.Name);
            str.Append("\",Bounds=");
            str.Append(this.Bounds.ToString());
            str.Append(",Width=");
            str.Append(this.Width.ToString(CultureInfo.CurrentCulture));
            str.Append(",Height=");
            str.Append(this.Height.ToString(CultureInfo.CurrentCulture));
            str.Append(",PixelFormat=");
            str.Append(this.PixelFormat.ToString());
            str.Append(",BlockSize=");
            str.Append(this.BlockSizeOption.ToString(CultureInfo.CurrentCulture));
            str.Append(",EncodeType=");
            str.Append(this.EncodeType.ToString());
            str.Append("}");
            return str.ToString();
        }
        /// <summary>
        /// Ignores the disposing flag and always releases the native structure, whether it is
        /// called from Dispose or elsewhere.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            InternalDispose();
        }
        /// <summary>
        /// Releases the native structure, then tells the runtime to skip finalization of this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region DatasetImageCollectionInfo类

    /// <summary>
    /// 影像数据集集合信息类
    /// </summary>
    public partial class DatasetImageCollectionInfo : IDisposable
    {
        /// <summary>
        /// Native raster info owned by this object, released by InternalDispose in the same way as
        /// in DatasetImageInfo.
        /// </summary>
        unsafe UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo = null;
        /// <summary>
        /// 返回影像数据集集合信息类的句柄
        /// </summary>
        unsafe internal UGC.UGDatasetRasterInfo* ugcHandle
        {
            get
            {
                return this.m_pUGDtRasterInfo;
            }
        }

        /// <summary>
        /// 释放影像数据集集合信息类所占用的资源
        /// </summary>
        private void Free()
        {
            this.InternalDispose();
        }

        /// <summary>
        /// Finalize runs before delete, and the field is then nulled so a repeated Dispose does not
        /// release the structure twice.
        /// </summary>
        unsafe private void InternalDispose()
        {
            if (this.m_pUGDtRasterInfo != null)
            {
                UGC.UGDatasetRasterInfo.Finalize(this.m_pUGDtRasterInfo);
                UGC.UGDatasetRasterInfo.delete(this.m_pUGDtRasterInfo);
            }
            this.m_pUGDtRasterInfo = null;
        }
        /// <summary>
        /// 影像数据集的波段数
        /// </summary>
        unsafe public int BandCount
        {
            get
            {
                // Local copy so the null check and the native read use the same pointer.
                UGC.UGDatasetRasterInfo* pUGRasterInfo = this.m_pUGDtRasterInfo;
                if (pUGRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageCollectionInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGDatasetRasterInfo.GetBandCount(pUGRasterInfo);
            }
        }
        /// <summary>
        /// 影像数据集的名称
        /// </summary>
        unsafe public string Name
        {
            get
            {
                UGC.UGDatasetRasterInfo* pUGRasterInfo = this.m_pUGDtRasterInfo;
                if (pUGRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageCollectionInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Takes the name from the start of the native structure, as DatasetImageInfo.Name
                // does.
                return Convertor.ToString((NativeLayouts.OgdcUnicodeString*)pUGRasterInfo);
            }
        }
        /// <summary>
        /// 影像数据集图像的像素格式
        /// </summary>
        unsafe public PixelFormat PixelFormat
        {

            get
            {
                UGC.UGDatasetRasterInfo* pUGRasterInfo = this.m_pUGDtRasterInfo;
                if (pUGRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageCollectionInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reports the format of band 0 only.
                return PixelFormatConvertor.ToPixelFormat(UGC.UGDatasetRasterInfo.GetPixelFormat(pUGRasterInfo, 0));
            }
            set
            {
                if (m_pUGDtRasterInfo == null)
                {
                    throw new System.ObjectDisposedException("DatasetImageCollectionInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                int i;
                NativeLayouts.PixelFormat pixelFormat = PixelFormatConvertor.ToUGPixelFormat(value, false);
                // Applies the converted format to each band in turn; with zero bands, the loop
                // body never runs.
                for (i = 0; i < UGC.UGDatasetRasterInfo.GetBandCount(m_pUGDtRasterInfo); i++)
                {
                    UGC.UGDatasetRasterInfo.SetPixelFormat(m_pUGDtRasterInfo, pixelFormat, i);
                }
            }
        }

        /// <summary>
        /// 数据源中的对象转换为字符串。
        /// </summary>
        public override string ToString()
        {
            // Produces a shorter text than DatasetImageInfo, with no bounds, width or height;
            // after disposal it throws, because Name throws.
            StringBuilder str = new StringBuilder();
            str.Append("{Name=\"");
            str.Append(this.Name);
            str.Append("\",PixelFormat=");
            str.Append(this.PixelFormat.ToString());
            str.Append(",BlockSizeOption=");
            str.Append(this.BlockSizeOption.ToString(CultureInfo.CurrentCulture));
            str.Append(",EncodeType=");
            str.Append(this.EncodeType.ToString());
            str.Append("}");
            return str.ToString();
        }

        /// <summary>
        /// The disposing flag is not consulted, so the native structure is released on every call
        /// path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            InternalDispose();
        }

        /// <summary>
        /// Releases the native structure and suppresses finalization of this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #endregion
}
