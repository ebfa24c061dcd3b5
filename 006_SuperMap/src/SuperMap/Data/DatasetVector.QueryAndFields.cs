using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class DatasetVector
    {
        /// <summary>
        /// This is the checked accessor: a disposed dataset throws ObjectDisposedException here.
        /// </summary>
        private unsafe UGC.UGDatasetVector* VectorHandle
        {
            get
            {
                if (m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return (UGC.UGDatasetVector*)m_pUGDataset;
            }
        }

        /// <summary>
        /// This one is unchecked. After disposal it returns a null pointer instead of throwing.
        /// </summary>
        internal unsafe UGC.UGDatasetVector* handleDataset
        {
            get { return (UGC.UGDatasetVector*)m_pUGDataset; }
        }

        /// <summary>
        /// 获取矢量数据集的字段信息集合。
        /// </summary>
        public unsafe FieldInfos FieldInfos
        {
            get
            {
                // The handle is read first so that a disposed dataset throws even when the
                // collection is already cached.
                UGC.UGDatasetVector* pDataset = VectorHandle;
                // The collection is created once per dataset object, and later reads reuse it.
                if (m_fieldInfos == null)
                {
                    m_fieldInfos = new FieldInfos(UGC.UGDatasetVector.GetFieldInfos(pDataset), this);
                }
                return m_fieldInfos;
            }
        }

        /// <summary>
        /// 获取矢量数据集中的记录数。
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGDatasetVector* pDataset = VectorHandle;
                // The dataset is opened on demand, so reading the count can open a closed dataset
                // as a side effect.
                if (!IsOpen)
                {
                    Open();
                }
                return UGC.UGDatasetVector.GetRecordCount(pDataset);
            }
        }

        /// <summary>
        /// 获取本数据集的父数据集（如网络数据集之于其节点数据集）；没有时为 null。
        /// </summary>
        public unsafe Dataset ParentDataset
        {
            get
            {
                UGC.UGDatasetVector* pDataset = VectorHandle;
                // The parent is cached after the first lookup. If CreateInstance yields null, the
                // lookup runs again on every read.
                if (m_parentDataset == null)
                {
                    m_parentDataset = Dataset.CreateInstance(UGC.UGDatasetVector.GetParentDataset(pDataset), m_datasource);
                }
                return m_parentDataset;
            }
        }

        /// <summary>
        /// 获取空间索引是否需要重建。
        /// </summary>
        public unsafe bool IsSpatialIndexDirty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return UGC.UGDatasetVector.IsSpatialIndexDirty(VectorHandle) != 0; }
        }

        /// <summary>
        /// 获取具有指定标识的字段的名称；没有时为空字符串。
        /// </summary>
        public unsafe string GetFieldNameBySign(FieldSign fieldSign)
        {
            return UGC.UGDatasetVector.GetFieldNameBySign(VectorHandle, Module1.ToOgdcFieldSign(fieldSign));
        }

        /// <summary>
        /// 把记录集中的记录追加到本数据集。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Append(Recordset recordset)
        {
            // The disposal check runs before the argument check, so a disposed dataset reports
            // disposal even when recordset is null.
            UGC.UGDatasetVector* pDataset = VectorHandle;
            if (recordset == null)
            {
                throw new ArgumentNullException("recordset", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            return UGC.UGDatasetVector.Append(pDataset, recordset.ugcHandle) != 0;
        }

        private unsafe Recordset GetEmptyRecordset(CursorType cursorType)
        {
            UGC.UGRecordset* pRecordset = UGC.UGDatasetVector.GetEmptyRecordset(VectorHandle, Module1.ToOgdcCursorType(cursorType));
            // A null native recordset maps to null rather than to an empty wrapper.
            return pRecordset == null ? null : new Recordset(pRecordset, this);
        }

        private unsafe Recordset GetAllRecordsByRecordset(CursorType cursorType)
        {
            UGC.UGRecordset* pRecordset = UGC.UGDatasetVector.GetAllRecords(VectorHandle, Module1.ToOgdcCursorType(cursorType));
            return pRecordset == null ? null : new Recordset(pRecordset, this);
        }

        /// <summary>
        /// Gives a closed recordset back to the engine.
        /// </summary>
        internal unsafe void ReleaseRecordset(Recordset recordset)
        {
            // This uses the raw field instead of VectorHandle, so releasing does not throw
            // ObjectDisposedException.
            UGC.UGDatasetVector.ReleaseRecordset((UGC.UGDatasetVector*)m_pUGDataset, recordset.ugcHandle);
        }

        /// <summary>
        /// 按查询参数查询记录；查询不到时返回 null。
        /// </summary>
        public unsafe Recordset Query(QueryParameter queryParameter)
        {
            UGC.UGDatasetVector* pDataset = VectorHandle;
            if (queryParameter == null)
            {
                throw new ArgumentNullException("queryParameter", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The spatial query object and the mode are checked against each other before the
            // native query runs.
            CheckSpatialQueryDim(queryParameter.SpatialQueryObject, queryParameter.SpatialQueryMode);
            UGC.UGRecordset* pRecordset = UGC.UGDatasetVector.Query(pDataset, queryParameter.ugcHandle);
            // Only this overload hands the QueryParameter on to the Recordset.
            return pRecordset == null ? null : new Recordset(pRecordset, this, queryParameter);
        }

        /// <summary>
        /// 按属性条件查询记录。
        /// </summary>
        public unsafe Recordset Query(string attributeFilter, CursorType cursorType)
        {
            // A null filter is sent as an empty string, so the native call never receives null.
            UGC.UGRecordset* pRecordset = UGC.UGDatasetVector.QueryByFilter(VectorHandle, attributeFilter ?? string.Empty, Module1.ToOgdcCursorType(cursorType));
            return pRecordset == null ? null : new Recordset(pRecordset, this);
        }

        /// <summary>
        /// 查询落在矩形内且满足属性条件的记录。
        /// </summary>
        public unsafe Recordset Query(Rectangle2D bounds, string attributeFilter, CursorType cursorType)
        {
            // The rectangle is passed as its four edges in the order left, bottom, right, top.
            UGC.UGRecordset* pRecordset = UGC.UGDatasetVector.QueryByBounds(VectorHandle, bounds.Left, bounds.Bottom, bounds.Right, bounds.Top, attributeFilter ?? string.Empty, Module1.ToOgdcCursorType(cursorType));
            return pRecordset == null ? null : new Recordset(pRecordset, this);
        }

        /// <summary>
        /// 查询落在几何对象缓冲区内且满足属性条件的记录。
        /// </summary>
        public unsafe Recordset Query(Geometry geometry, double bufferDistance, string attributeFilter, CursorType cursorType)
        {
            UGC.UGDatasetVector* pDataset = VectorHandle;
            // Unlike Rebuild, a null geometry gets no special case here. It goes to
            // Geometry.HandleOf like any other.
            UGC.UGRecordset* pRecordset = UGC.UGDatasetVector.QueryByBuffer(pDataset, Geometry.HandleOf(geometry, "geometry"), bufferDistance, attributeFilter ?? string.Empty, Module1.ToOgdcCursorType(cursorType));
            return pRecordset == null ? null : new Recordset(pRecordset, this);
        }

        /// <summary>
        /// 按指定方式统计字段的值。
        /// </summary>
        public unsafe double Statistic(string fieldName, StatisticMode mode)
        {
            UGC.UGDatasetVector* pDataset = VectorHandle;
            // An unknown field name throws ArgumentException before the engine is called. Reading
            // FieldInfos may build the cached collection.
            if (FieldInfos.IndexOf(fieldName) < 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.FieldInfos_SpecifiedNameNotExist), "fieldName");
            }
            return UGC.UGDatasetVector.Statistic(pDataset, fieldName, Module1.ToUgcStatisticMode(mode));
        }

        /// <summary>
        /// 用表达式更新满足条件的记录的字段值。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UpdateField(string fieldName, string expression, string attributeFilter)
        {
            UGC.UGDatasetVector* pDataset = VectorHandle;
            // The field is checked before any update, and a null expression or filter is sent as
            // an empty string.
            CheckIsCanUpdate(fieldName);
            return UGC.UGDatasetVector.UpdateFieldEx(pDataset, fieldName, expression ?? string.Empty, attributeFilter ?? string.Empty) != 0;
        }

        /// <summary>
        /// 用给定值更新满足条件的记录的字段值。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UpdateField(string fieldName, object value, string attributeFilter)
        {
            UGC.UGDatasetVector* pDataset = VectorHandle;
            CheckIsCanUpdate(fieldName);
            // A null value is allowed and passed through. Any other value must be a type that
            // Recordset supports, or ArgumentException is thrown before the native call.
            if (value != null && !Recordset.IsSupportedInstance(value))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentTypeInvalid), "value");
            }
            return UGC.UGDatasetVector.UpdateField(pDataset, fieldName, value, attributeFilter ?? string.Empty) != 0;
        }

        /// <summary>
        /// Writes a changed field description back to the dataset.
        /// </summary>
        internal unsafe bool SetFieldInfo(string name, FieldInfo fieldInfo)
        {
            return UGC.UGDatasetVector.SetFieldInfo(VectorHandle, name, fieldInfo.ugcHandle) != 0;
        }

        /// <summary>
        /// Adds a copy of the field to the dataset.
        /// </summary>
        internal unsafe bool CreateField(FieldInfo fieldInfo)
        {
            return UGC.UGDatasetVector.CreateField(VectorHandle, fieldInfo.ugcHandle) != 0;
        }

        /// <summary>
        /// Removes the field at index from the dataset.
        /// </summary>
        internal unsafe bool Remove(int index)
        {
            UGC.UGDatasetVector* pDataset = VectorHandle;
            // An out-of-range index returns false, not an exception. The field is deleted by the
            // name found at that index.
            if (index < 0 || index >= FieldInfos.Count)
            {
                return false;
            }
            return UGC.UGDatasetVector.DeleteField(pDataset, FieldInfos[index].Name) != 0;
        }

        /// <summary>
        /// Puts every tolerance back to the engine's default.
        /// </summary>
        internal unsafe void SetToleranceToDefault()
        {
            UGC.UGDatasetVector.SetToleranceToDefault(VectorHandle);
        }

        private unsafe bool IsSpatialIndexTypeSupported(SpatialIndexType type)
        {
            return UGC.UGDatasetVector.IsSpatialIndexTypeSupported(VectorHandle, SpatialIndexTypeConvertor.ToUGSpatialIndexType(type)) != 0;
        }

        private unsafe bool BuildSpatialIndex(UGC.UGSpatialIndexInfo* pSpatialIndexInfo)
        {
            return UGC.UGDatasetVector.BuildSpatialIndex(VectorHandle, pSpatialIndexInfo) != 0;
        }
    }
}
