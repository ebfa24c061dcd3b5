/*
 * Wraps a native recordset pointer for either a vector dataset or a relationship dataset. It keeps
 * the owning dataset, the query settings, a batch editor and a Stepped event on the managed side.
 * Every public member first asks IsClosed, and IsClosed can itself detach the recordset once its
 * dataset has lost its native handle or been closed. Dispose, Close and the finalizer path all run
 * Dispose2. Dispose2 asks the owning dataset to release this recordset, detaches the batch editor
 * and frees the weak self handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 记录集类
    /// </summary>
    /// <remarks>
    /// <para>
    /// 记录集是用来处理数据的集合，并通过游标定位对记录集中的数据进行访问、查询、编辑和删
    /// 除等操作，还可以对与记录集关联的矢量数据集进行空间查询和更新。
    /// </para>
    /// </remarks>
    public partial class Recordset : IDisposable
    {
        public partial class BatchEditor
        {
            /// <summary>
            /// Native recordset the editor works on. While it is null the editor counts as
            /// disposed, and MaxRecordCount throws ObjectDisposedException on both get and set.
            /// </summary>
            private unsafe UGNamespace.UGRecordset* m_pRecordsetNested;
            /// <summary>
            /// Defaults to 1024. It can only change through the MaxRecordCount setter, which
            /// refuses once m_isBatchStart is true.
            /// </summary>
            private int m_maxRecordCount = 1024;
            internal unsafe NativeLayouts.OgdcFieldInfos* m_pFieldInfos;
            private unsafe UGNamespace.UGFeature* m_pUGFeatureDefault;
            private unsafe UGNamespace.UGFeature* m_pUGFeatureAdd;
            /// <summary>
            /// While this is true the record limit is frozen, so any resize must happen before a
            /// batch is started.
            /// </summary>
            internal bool m_isBatchStart = false;
            
            /// <summary>
            /// Only the recordset pointer is stored. The field infos and both feature pointers stay
            /// null until other code assigns them.
            /// </summary>
            internal unsafe BatchEditor(UGNamespace.UGRecordset* pRecordset)
            {
                m_pRecordsetNested = pRecordset;
            }

            /// <summary>
            /// Returns the stored pointer as is, so callers must handle null when no add feature
            /// has been set.
            /// </summary>
            internal unsafe UGNamespace.UGFeature* featureHandle
            {
                get { return m_pUGFeatureAdd; }
            }

            internal unsafe UGNamespace.UGFeature* featureDefault
            {
                get { return m_pUGFeatureDefault; }
            }

           
            public unsafe int MaxRecordCount
            {
                get 
                {
                    if (m_pRecordsetNested == null)
                    {
                        throw new ObjectDisposedException("Recordset::BatchEditor", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_maxRecordCount; 
                }
                // The checks run in a fixed order: disposed first, then a negative value, then an
                // active batch. For example, -1 on a live editor gives ArgumentException. 0 passes
                // all three checks and is stored.
                set 
                {
                    if (m_pRecordsetNested == null)
                    {
                        throw new ObjectDisposedException("Recordset::BatchEditor", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    if (value < 0)
                    {
                        throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                    }
                    if (m_isBatchStart)
                    {
                        throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.Recordset_Batch_SetCountMustBeforeBegin));
                    }
                    m_maxRecordCount = value; 
                }
            }
        }
            
        /// <summary>
        /// Non-null only for vector recordsets. IsClosed uses it, ahead of m_datasetRel, to decide
        /// which dataset governs the open state.
        /// </summary>
        private DatasetVector m_dataset;
        /// <summary>
        /// Used by IsClosed only when m_dataset is null. A recordset with neither dataset always
        /// reports closed.
        /// </summary>
        private DatasetRelationship m_datasetRel;
        private SpatialComparePattern[,] m_spatialFilter;
        private object m_spatialQueryObject;
        private SpatialQueryMode m_spatialQueryMode;

        /// <summary>
        /// Returned unchanged by WasNull; nothing in this class recomputes it.
        /// </summary>
        private bool m_wasNullValue;
        private BatchEditor m_batchEditor;

        private SteppedEventHandler m_stepped;
        /// <summary>
        /// A weak handle, so it does not keep the recordset alive. Its IntPtr form is what the
        /// Stepped remove accessor passes to the native callback registration.
        /// </summary>
        private GCHandle m_selfHandle;

        internal unsafe UGNamespace.UGRecordset* m_pRecordset;

        /// <summary>
        /// Every constructor that takes a native pointer funnels through here. Each helper receives
        /// the dataset only when it is of that helper's type, and null otherwise.
        /// </summary>
        private unsafe void Initialize(UGNamespace.UGRecordset* recodeset, Dataset dataset, QueryParameter queryParameter)
        {
            // The handle is allocated before the helpers run, so it exists even when no dataset is
            // given. Dispose2 frees it only if IsAllocated is still true.
            GCHandle selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            m_selfHandle = selfHandle;

            // With no dataset both helpers still run, each receiving null.
            if (dataset == null)
            {
                InitializeRel(recodeset, null, queryParameter);
                InitializeVector(recodeset, null, queryParameter);
            }
            else
            {
                InitializeRel(recodeset, dataset as DatasetRelationship, queryParameter);
                InitializeVector(recodeset, dataset as DatasetVector, queryParameter);
            }
        }

        internal unsafe Recordset(UGNamespace.UGRecordset* recodeset, DatasetRelationship datasetRel, QueryParameter queryParameter)
        {
            Initialize(recodeset, datasetRel, queryParameter);
        }

        internal unsafe Recordset(UGNamespace.UGRecordset* recodeset, DatasetRelationship datasetRel)
        {
            Initialize(recodeset, datasetRel, null);
        }

        internal unsafe Recordset(UGNamespace.UGRecordset* recodeset, DatasetVector datasetVector, QueryParameter queryParameter)
        {
            Initialize(recodeset, datasetVector, queryParameter);
        }

        internal unsafe Recordset(UGNamespace.UGRecordset* recodeset, DatasetVector datasetVector)
        {
            Initialize(recodeset, datasetVector, null);
        }

        /// <summary>
        /// Builds an unbound recordset. Both dataset fields are null, so IsClosed reports true at
        /// once and every guarded member throws ObjectDisposedException.
        /// </summary>
        internal unsafe Recordset()
        {
            m_pRecordset = null;

            m_dataset = null;
            m_datasetRel = null;
            m_spatialQueryObject = null;
        }

        internal unsafe UGNamespace.UGRecordset* ugcHandle
        {
            get
            {
                return m_pRecordset;
            }
        }

        /// <summary>
        /// The bool return is marshalled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsSupportedInstance(object value)
        {
            // Value must not be null, because GetType is called on it directly.
            Type type = value.GetType();
            // Matching is by exact type. For example, an int or a byte[] gives true, while a
            // decimal, a uint or a char[] gives false.
            if (type != typeof(string) && type != typeof(System.DateTime) && type != typeof(double) && type != typeof(float) &&
                type != typeof(long) && type != typeof(int) && type != typeof(byte) && type != typeof(Int16) &&
                type != typeof(bool) && type != typeof(byte[]))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// queryParameter must be non-null. The definition is pushed to the native recordset, and
        /// its spatial mode and query object are cached on this instance.
        /// </summary>
        internal unsafe void SetQueryParameter(QueryParameter queryParameter)
        {
            NativeMethods.SetQueryDef(m_pRecordset, queryParameter.ugcHandle);
            m_spatialQueryMode = queryParameter.SpatialQueryMode;
            m_spatialQueryObject = queryParameter.SpatialQueryObject;
        }

        /// <summary>
        /// Unlike Dispose2, this only drops references. It does not call ReleaseRecordset on either
        /// dataset, does not detach the batch editor and does not free m_selfHandle.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pRecordset = null;

            m_dataset = null;
            m_datasetRel = null;

            m_batchEditor = null;
        }

        /// <summary>
        /// 记录集对应的关系,未关闭时可用
        /// </summary>
        internal DatasetRelationship DatasetRel
        {
            get
            {
                if (IsClosed)
                {
                    throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_datasetRel;
            }
        }

        /// <summary>
        /// Copying nothing and invoking m_stepped directly means handlers run synchronously on the
        /// caller's thread. With no subscribers it does nothing.
        /// </summary>
        internal void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        private void DisposeCore()
        {
            Dispose2();
        }

        /// <summary>
        /// Teardown runs in a fixed order. The dataset releases this recordset while it still holds
        /// a live handle, then the pointer is cleared, then the relationship releases it, the batch
        /// editor is detached, and references and the self handle go last.
        /// </summary>
        private void Dispose2()
        {
            unsafe
            {
                DatasetVector dataset = m_dataset;

                // Release is skipped when the dataset's own native handle is already gone.
                if ((dataset != null) && (dataset.ugcHandle != null))
                {
                    m_dataset.ReleaseRecordset(this);
                }
                m_pRecordset = null;

                DatasetRelationship datasetRel = m_datasetRel;
                if ((datasetRel != null) && (datasetRel.ugcHandle != null))
                {
                    m_datasetRel.ReleaseRecordset(this);
                }
                // The local copy plus the null assignment mean a second Dispose finds no editor
                // and does nothing here.
                BatchEditor batchEditor = m_batchEditor;
                if (batchEditor != null)
                {
                    batchEditor.ClearHandle();
                    m_batchEditor = null;
                }

                m_dataset = null;
                m_datasetRel = null;

                m_spatialFilter = null;
                m_spatialQueryObject = null;

                // Guards the Free call, so repeated Dispose calls are harmless at this point.
                if (m_selfHandle.IsAllocated)
                {
                    m_selfHandle.Free();
                }
            }
        }

        /// <summary>
        /// 只读属性。返回记录集的数据集对象。
        /// </summary>
        /// <value>返回记录集对应的矢量数据集，如果记录集对应的数据集不是矢量数据集，则返回 null。</value>
        public DatasetVector Dataset
        {
            get
            {
                if (IsClosed)
                {
                    throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_dataset;
            }
        }

        /// <summary>
        /// 只读属性。返回记录集是否已经关闭，True 表示记录集已经关闭，False 表示记录集仍然打开。
        /// </summary>
        public virtual unsafe bool IsClosed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This getter has side effects. If the governing dataset has lost its handle or is
                // no longer open, it clears the recordset pointer, that dataset reference and the
                // spatial query state, and reports closed. Once cleared, later calls stay closed.
                bool flag = false;

                DatasetVector dataset = m_dataset;
                if (dataset != null)// vector
                {
                    if (m_pRecordset == null)
                    {
                        flag = true;
                    }
                    else if ((dataset.ugcHandle == null) || (!m_dataset.IsOpen))
                    {
                        // Only the vector-side state is cleared here. m_datasetRel and
                        // m_batchEditor are left untouched.
                        m_pRecordset = null;

                        m_dataset = null;
                        m_spatialFilter = null;
                        m_spatialQueryObject = null;
                        flag = true;
                    }
                }
                else
                {
                    DatasetRelationship datasetRel = m_datasetRel;
                    if (datasetRel != null)// relation
                    {
                        // Same logic as the vector branch, but driven by the relationship dataset.
                        if (m_pRecordset == null)
                        {
                            flag = true;
                        }
                        else if ((datasetRel.ugcHandle == null) || (!m_datasetRel.IsOpen))
                        {
                            m_pRecordset = null;

                            m_datasetRel = null;
                            m_spatialFilter = null;
                            m_spatialQueryObject = null;
                            flag = true;
                        }
                    }
                    else
                    {
                        // Neither dataset is set. This covers the parameterless constructor and
                        // any recordset after Dispose2.
                        flag = true;
                    }
                }
                return flag;            
            }
        }

        /// <summary>
        /// 返回记录集的 Batch 编辑器，用于批量快速编辑矢量数据。
        /// </summary>
        public BatchEditor Batch
        {
            get
            {
            if (IsClosed)
                {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Relationship recordsets have no vector dataset, so they get null here instead of
                // an exception.
                if (m_dataset == null)
                {
                    return null;
                }
                // May still be null if no editor was assigned to this recordset.
                return m_batchEditor;
            }
        }

        /// <summary>
        /// 关闭记录集。
        /// </summary>
        public void Close()
        {
            // Close and Dispose are interchangeable. Both also suppress finalization.
            this.Dispose();
        }

        /// <summary>
        /// 根据字段名设置指定的字段的值为空值（null）。
        /// </summary>
        /// <param name="name">要设置的字段的名称。</param>
        /// <returns>设置成功时，返回 True，否则返回 False。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetFieldValueNull(string name)
        {
            if (IsClosed)
            {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (null == name)
            {
                throw new ArgumentNullException("name", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Whitespace-only names are rejected as empty, because the check runs on the trimmed
            // string.
            if (0 == name.Trim().Length)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.StringIsEmpty), "name");
            }

            // The null value is passed through to the general setter, which decides how the field
            // is cleared.
            return SetFieldValue(name, null);
        }

        /// <summary>
        /// 根据字段的索引设置指定的字段的值为空值（null）。
        /// </summary>
        /// <param name="index">要设置的字段的索引，注意索引从 0 开始。</param>
        /// <returns>设置成功时，返回 True，否则返回 False。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetFieldValueNull(int index)
        {
            if (IsClosed)
            {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The index is not range-checked here; validation is left to SetFieldValue.
            return SetFieldValue(index, null);
        }

        
        /// <summary>
        /// 设置当前记录的标注信息，根据指定的标注字段对记录集的当前记录设置标注信息。
        /// </summary>
        /// <returns>成功返回 true,失败返回 false。</returns>
        /// <param name="representationField">标注所在的字段的字段名</param>
        /// <param name="geometry">几何对象，不能为空（null）。</param>
        /// <param name="type">点标注内容的类型。</param>
        /// <param name="customValue">自定义常量值，只有当 type 为自定义常量方式时有效。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetRepresentationElement(string representationField, Geometry geometry, RepresentationType type, object customValue)
        {
            if (IsClosed)
            {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (geometry.ugcHandle == (void*)0)
            {
                throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // A new element is built around the caller's geometry. customValue is passed
            // separately to SetRepresentation rather than stored on the element.
            RepresentationElement element = new RepresentationElement();
            element.Geometry = geometry;
            element.Type = type;
    
            return SetRepresentation(representationField, element.ugcHandle, customValue);
        }


        /// <summary>
        /// 设置当前记录的标注信息，根据指定的标注字段对记录集的当前记录设置标注信息。
        /// </summary>
        /// <returns>成功返回 true,失败返回 false。</returns>
        /// <param name="representationField">标注所在的字段的字段名</param>
        /// <param name="element">用于标注的对象</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetRepresentationElement(string representationField, RepresentationElement element)
        {
            if (IsClosed)
            {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (element == null)
            {
                throw new ArgumentNullException("element", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (element.ugcHandle == (void*)0)
            {
                throw new ObjectDisposedException("element", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Here the custom value is taken from the element itself, unlike the geometry
            // overload.
            return SetRepresentation(representationField, element.ugcHandle, element.CustomValue);
        }

        /// <summary>
        /// 根据字段名获得当前指针所指记录中指定字段的属性值。
        /// </summary>
        /// <param name="name">要获取属性值的字段名称。</param>
        /// <returns>object型，指定字段的属性值,若为空值,则返回 null。</returns>
        public virtual object GetObject(string name)
        {
            return GetFieldValue(name);
        }

        /// <summary>
        /// 根据字段索引获得当前指针所指记录中指定字段的属性值。
        /// </summary>
        /// <param name="index">要获取属性值的字段的索引，注意索引从 0 开始。</param>
        /// <returns>object 型，若记录为空值，则返回 null。</returns>
        public virtual object GetObject(int index)
        {
            return GetFieldValue(index);
        }
        
        /// <summary>
        /// 根据字段名设置指定字段的属性值。
        /// </summary>
        /// <param name="name">要设置属性值的字段名称。 </param>
        /// <param name="value">object 型，要设置的属性值。</param>
        /// <returns>设置成功时，返回 True，否则返回 False。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetObject(string name, object value)
        {
            return SetFieldValue(name, value);
        }

        /// <summary>
        /// 根据字段索引设置指定字段的属性值。
        /// </summary>
        /// <param name="index">要设置属性值的字段的索引，索引从 0 开始。 </param>
        /// <param name="value">object 型，要设置的属性值。</param>
        /// <returns>设置成功时，返回 True，否则返回 False。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetObject(int index, object value)
        {
            return SetFieldValue(index, value);
        }

        /// <summary>
        /// 该方法用于判断所取得的值是否为空值。
        /// </summary>
        /// <returns>字段是否为空值的判断结果，取值为 true 或 false。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool WasNull()
        {
            if (IsClosed)
            {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return m_wasNullValue;
        }

        /// <summary>
        /// 获取当前记录集中的所有对象。
        /// </summary>
        /// <returns>返回记录集的所有对象，对象 ID 为键。</returns>
        public virtual Dictionary<int, Feature> GetAllFeatures()
        {
            // The check runs before RecordCount is read, so a closed recordset fails with
            // ObjectDisposedException rather than on a native call.
            if (this.IsClosed)
            {
                throw new ObjectDisposedException("Recordset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            Feature item;
            // RecordCount only sets the initial capacity; the loop decides the actual contents.
            Dictionary<int, Feature> features = new Dictionary<int, Feature>(this.RecordCount);
            // The shared cursor is moved. After the call it sits at EOF, so callers relying on the
            // current record must reposition it. An empty recordset returns an empty dictionary.
            this.MoveFirst();
            if (!this.IsEOF)
            {
                do
                {
                    item = this.GetFeature();
                    // Keys come from the feature IDs. Two features with the same ID make
                    // Dictionary.Add throw ArgumentException.
                    features.Add(item.GetID(), item);
                    this.MoveNext();
                }
                while (!this.IsEOF);
            }
            return features;
        }

        /// <summary>
        /// 分步事件。
        /// </summary>
        public event SteppedEventHandler Stepped
        {
            add
            {
                // Subscribing only combines delegates; no native callback is registered in this
                // accessor.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                unsafe
                {
                    m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                    // When the last handler goes, the native callback is cleared. The weak
                    // handle's pointer identifies which recordset to unhook.
                    if (m_stepped == null)
                    {
                        IntPtr thisPointer = GCHandle.ToIntPtr(m_selfHandle);
                        NativeMethods.SetSteppedCallback(null, (void*)thisPointer);
                    }
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end up in Dispose2, so explicit disposal and finalization perform the
            // same cleanup.
            if (disposing)
            {
                DisposeCore();
            }
            else
            {                
                Dispose2();
            }
        }

        /// <summary>
        /// 资源释放函数，用于释放执行过程中所占用的资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after cleanup so the finalizer does not run Dispose2 a second time.
            GC.SuppressFinalize(this);
        }
    }
}
