using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class Recordset
    {
        public partial class BatchEditor
        {
            internal unsafe void ClearHandle()
            {
                // Only forgets the native pointers; nothing is freed here.
                m_pRecordsetNested = null;
                m_pFieldInfos = null;
                m_pUGFeatureDefault = null;
                m_pUGFeatureAdd = null;
            }
        }

        private unsafe void InitializeRel(UGNamespace.UGRecordset* pRecordset, DatasetRelationship datasetRel, QueryParameter queryParameter)
        {
            m_pRecordset = pRecordset;
            m_datasetRel = datasetRel;
        }

        private unsafe void InitializeVector(UGNamespace.UGRecordset* pRecordset, DatasetVector datasetVector, QueryParameter queryParameter)
        {
            m_pRecordset = pRecordset;
            m_dataset = datasetVector;
            // Only a vector dataset gets a batch editor. Without one, m_batchEditor is left as it
            // was.
            if (datasetVector != null)
            {
                m_batchEditor = new BatchEditor(pRecordset);
            }
            // A null query parameter leaves the recordset's settings as they are.
            if (queryParameter != null)
            {
                SetQueryParameter(queryParameter);
            }
        }

        private unsafe UGNamespace.UGRecordset* Handle
        {
            get
            {
                // Every member reads the pointer through here, so each one throws
                // ObjectDisposedException once the recordset is closed.
                if (IsClosed)
                {
                    throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pRecordset;
            }
        }

        /// <summary>获取记录集是否只读。</summary>
        public virtual unsafe bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return UGC.UGRecordset.IsReadOnly(Handle) != 0; }
        }

        /// <summary>获取记录集中的记录数。</summary>
        public unsafe int RecordCount
        {
            get { return UGC.UGRecordset.GetRecordCount(Handle); }
        }

        /// <summary>当前位置是否在最后一条记录之后。</summary>
        public unsafe bool IsEOF
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return UGC.UGRecordset.IsEOF(Handle) != 0; }
        }

        /// <summary>当前位置是否在第一条记录之前。</summary>
        public unsafe bool IsBOF
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return UGC.UGRecordset.IsBOF(Handle) != 0; }
        }

        /// <summary>获取记录集中全部几何对象的外接矩形。</summary>
        public unsafe Rectangle2D Bounds
        {
            get
            {
                double left, bottom, right, top;
                // The engine fills the four edges, and Rectangle2D takes them in the same left,
                // bottom, right, top order.
                UGC.UGRecordset.GetBounds(Handle, out left, out bottom, out right, out top);
                return new Rectangle2D(left, bottom, right, top);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MoveFirst() { return UGC.UGRecordset.MoveFirst(Handle) != 0; }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MoveLast() { return UGC.UGRecordset.MoveLast(Handle) != 0; }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MoveNext() { return UGC.UGRecordset.MoveNext(Handle) != 0; }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MovePrev() { return UGC.UGRecordset.MovePrev(Handle) != 0; }

        /// <summary>移动到指定 ID 的记录。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool SeekID(int id) { return UGC.UGRecordset.SeekID(Handle, id) != 0; }

        /// <summary>按原查询条件重新查询记录集。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Refresh() { return UGC.UGRecordset.Refresh(Handle) != 0; }

        /// <summary>获取当前记录的 ID。</summary>
        public unsafe int GetID() { return UGC.UGRecordset.GetID(Handle); }

        /// <summary>获取当前记录的几何对象，调用者负责释放。</summary>
        public unsafe Geometry GetGeometry()
        {
            return Geometry.CreateInstance(UGC.UGRecordset.GetGeometry(Handle), false);
        }

        /// <summary>修改当前记录的几何对象，需先调用 Edit。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetGeometry(Geometry geometry)
        {
            // Handle is read first, so a closed recordset throws ObjectDisposedException before
            // the geometry argument is checked.
            UGNamespace.UGRecordset* pRecordset = Handle;
            return UGC.UGRecordset.SetGeometry(pRecordset, Geometry.HandleOf(geometry, "geometry")) != 0;
        }

        /// <summary>添加一条记录，几何对象可为 null；需调用 Update 提交。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AddNew(Geometry geometry)
        {
            UGNamespace.UGRecordset* pRecordset = Handle;
            // A null geometry goes to the engine as a null pointer. Any other geometry goes
            // through Geometry.HandleOf.
            return UGC.UGRecordset.AddNew(pRecordset, geometry == null ? null : Geometry.HandleOf(geometry, "geometry")) != 0;
        }

        /// <summary>锁定并编辑当前记录。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Edit() { return UGC.UGRecordset.Edit(Handle) != 0; }

        /// <summary>提交对记录集的修改。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Update() { return UGC.UGRecordset.Update(Handle) != 0; }

        /// <summary>删除当前记录。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Delete() { return UGC.UGRecordset.Delete(Handle) != 0; }

        /// <summary>删除记录集中的全部记录。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteAll() { return UGC.UGRecordset.DeleteAll(Handle) != 0; }

        /// <summary>获取记录集的字段信息集合。</summary>
        public unsafe FieldInfos GetFieldInfos()
        {
            return new FieldInfos(UGC.UGRecordset.GetFieldInfos(Handle));
        }

        /// <summary>获取当前记录指定字段的值，空值返回 null。</summary>
        public unsafe object GetFieldValue(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            object value = UGC.UGRecordset.GetFieldValue(Handle, name);
            // Remembers whether the last value read was null.
            m_wasNullValue = value == null;
            return value;
        }

        public object GetFieldValue(int index)
        {
            // Looks the name up through a fresh GetFieldInfos call each time, then reads by name.
            return GetFieldValue(GetFieldInfos()[index].Name);
        }

        /// <summary>设置当前记录指定字段的值，null 表示空值；需先调用 Edit。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetFieldValue(string name, object value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Null is allowed and means a null field value. Any other value must be of a supported
            // type, or ArgumentException is thrown before the engine is called.
            if (value != null && !IsSupportedInstance(value))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentTypeInvalid), "value");
            }
            return UGC.UGRecordset.SetFieldValue(Handle, name, value) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetFieldValue(int index, object value)
        {
            // Looks the name up through a fresh GetFieldInfos call each time, then writes by name.
            return SetFieldValue(GetFieldInfos()[index].Name, value);
        }

        /// <summary>获取当前记录的要素：几何对象与全部字段值。</summary>
        public unsafe Feature GetFeature()
        {
            return new Feature(UGC.UGRecordset.GetFeature(Handle));
        }

        private unsafe bool SetRepresentation(string representationField, UGC.UGRepresentationElement* pElement, object customValue)
        {
            // Nonzero from the engine means the representation was set.
            return UGC.UGRecordset.SetRepresentation(Handle, representationField, pElement, customValue) != 0;
        }
    }
}
