/*
 * Describes one field of a dataset table by wrapping a native field-info block. On the managed
 * side it records the FieldInfos collection, vector dataset or dataset relationship the field came
 * from. Instances built from an existing pointer borrow it and cannot be explicitly disposed.
 * Copies made by the copy constructor or by Clone allocate and own a new block and have no owner
 * links. The private helpers validate names, refuse edits while the field is attached to an owner,
 * and write the field back to an owner that still contains it. Release clears the pointer and
 * every owner link, after which the getters throw ObjectDisposedException.
 */
namespace SuperMap.Data
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>数据集的字段信息类，用来描述字段的名称、类型、默认值等信息。</summary>
    /// <remarks>
    /// <para>字段是二维表中的一列， 是数据集中最基本的数据单位，它决定了2维表中的数据项的属性特征。FieldInfo 类用来描述字段的名称、类型、默认值等信息，也称为字段信息。</para>
    /// <para>已经存在的数据集的字段信息可以通过FieldInfos 类来管理。</para>
    /// <para>系统字段不允许修改。可以通过 <see cref="SuperMap.Data.FieldInfo.IsSystemField" /> 属性判断字段是否为系统字段。</para>
    /// <para>该类拥有控制非托管资源释放的方法 Dispose()，该方法允许动态地释放非托管资源。释放后再访问成员将会引起异常。</para>
    /// </remarks>
    /// <seealso cref="SuperMap.Data.FieldInfos" />
    public partial class FieldInfo : IDisposable
    {
        #region 私有字段

        /// <summary>
        /// Native field block. It is null once released or cleared, and every public getter treats
        /// that as disposed.
        /// </summary>
        private unsafe NativeLayouts.OgdcFieldInfo* m_pFieldInfo;
        /// <summary>
        /// Collection the field belongs to, used here only for the duplicate-name check. It is null
        /// for copies and clones.
        /// </summary>
        private FieldInfos m_fieldInfos;
        /// <summary>
        /// When this field or m_datasetRel is non-null, CheckCannotSetExceptCaption rejects every
        /// change except Caption.
        /// </summary>
        private DatasetVector m_datasetVector;
        private DatasetRelationship m_datasetRel;
        /// <summary>
        /// True only when this instance owns m_pFieldInfo. Dispose() throws
        /// InvalidOperationException when it is false, and ReleaseHandle frees native memory only
        /// when it is true.
        /// </summary>
        private bool m_isDisposable;

        #endregion

        #region 私有方法

        /// <summary>
        /// The naming rules live in Toolkit.IsValidFieldInfoOrDatasetName; the message it reports
        /// is used as the text of the ArgumentException.
        /// </summary>
        private static void CheckNameIsValid(string name)
        {
            string nameCheckResult;

            bool result = Toolkit.IsValidFieldInfoOrDatasetName(name, out nameCheckResult);

            if (!result)
            {
                throw new ArgumentException(nameCheckResult, "name");
            }
         }

        /// <summary>检查字段信息是否已关联到矢量数据集或数据集关系，已关联时除 <c>Caption</c> 外的属性不允许设置。
        /// </summary>
        /// <exception cref="System.InvalidOperationException">字段信息已关联到矢量数据集或数据集关系。</exception>
        private void CheckCannotSetExceptCaption()
        {
            // Either owner makes the field read-only, and both branches throw the same message.
            if (m_datasetVector != null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.FieldInfo_InvalidOperation));
            }

            if (m_datasetRel != null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.FieldInfo_InvalidOperation));
            }
        }

        /// <summary>
        /// Writes the field back through SetFieldInfo, keyed by this field's own Name. This happens
        /// only while the dataset still contains this field; otherwise the change is silently not
        /// committed.
        /// </summary>
        private void CommitToDatasetVector()
        {
            DatasetVector datasetVector = m_datasetVector;

            if (datasetVector != null && datasetVector.Contains(this))
            {
                m_datasetVector.SetFieldInfo(this.Name, this);
            }
        }

        /// <summary>
        /// Same write-back as CommitToDatasetVector, aimed at the dataset relationship.
        /// </summary>
        private void CommitToDatasetRel()
        {
            DatasetRelationship datasetRel = m_datasetRel;
            if (datasetRel != null && datasetRel.Contains(this))
            {
                m_datasetRel.SetFieldInfo(this.Name, this);
            }
        }

        /// <summary>
        /// 检查名称是否重复。
        /// </summary>
        /// <param name="name">要检查的名称。</param>
        /// <exception cref="System.ArgumentException"> <paramref name="name" /> 已经存在于 <see cref="SuperMap.Data.FieldInfos"/>中。</exception>
        private void CheckNameIsDuplicate(string name)
        {
            // Without an owning collection there is nothing to clash with, so a standalone field
            // accepts any name here.
            FieldInfos fieldInfos = m_fieldInfos;
            if (fieldInfos != null && fieldInfos.Contains(name))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.FieldInfos_NameAlreadyExist));
            }

        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="disposable"></param>
        /// <param name="pUGFieldInfo"></param>
        /// <param name="fieldInfos"></param>
        /// <param name="dataset"></param>
        private unsafe void Initialize(bool disposable, NativeLayouts.OgdcFieldInfo* pUGFieldInfo, FieldInfos fieldInfos, Dataset dataset)
        {
            // A non-null dataset is cast to DatasetVector, so any other Dataset subtype throws
            // InvalidCastException. Both branches clear the relationship link.
            if (dataset == null)
            {
                m_datasetVector = null;
                m_isDisposable = disposable;
                m_pFieldInfo = pUGFieldInfo;
                m_fieldInfos = fieldInfos;
                m_datasetRel = null;
            }
            else
            {
                DatasetVector datasetVector = (DatasetVector)dataset;
                m_datasetVector = datasetVector;
                m_isDisposable = disposable;
                m_pFieldInfo = pUGFieldInfo;
                m_fieldInfos = fieldInfos;
                m_datasetRel = null;
            }
        }

        /// <summary>
        /// Unlike Initialize, this leaves m_datasetRel as it was and sets only the vector owner.
        /// </summary>
        private unsafe void InitializeVector(bool disposable, NativeLayouts.OgdcFieldInfo* pUGFieldInfo, FieldInfos fieldInfos, DatasetVector datasetVector)
        {
            m_isDisposable = disposable;
            m_pFieldInfo = pUGFieldInfo;
            m_fieldInfos = fieldInfos;
            m_datasetVector = datasetVector;
        }

        /// <summary>
        /// Leaves m_datasetVector as it was, so a field that already has a vector owner keeps it
        /// alongside the relationship.
        /// </summary>
        private unsafe void InitializeRel(bool disposable, NativeLayouts.OgdcFieldInfo* pUGFieldInfo, FieldInfos fieldInfos, DatasetRelationship datasetRel)
        {
            m_isDisposable = disposable;
            m_pFieldInfo = pUGFieldInfo;
            m_fieldInfos = fieldInfos;
            m_datasetRel = datasetRel;
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 通过 <see cref="FieldInfo" />实例创建一个新的FieldInfo实例。
        /// </summary>
        /// <param name="fieldInfo">用于初始化所创建实例的 <see cref="FieldInfo" /> 中包含的成员值。</param>
        /// <exception cref="System.ObjectDisposedException"><paramref name="fieldInfo" /> 已经被释放<c>Dispose</c>。</exception>
        public unsafe FieldInfo(FieldInfo fieldInfo)
        {
            fieldInfo.ResetugcHandle();
            // A source that was already released cannot be copied, and this is reported as
            // ObjectDisposedException.
            if (fieldInfo.m_pFieldInfo == null)
                throw new System.ObjectDisposedException("fieldInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            // Same allocate-then-construct pattern as the other wrappers: if ConstructFieldInfo
            // throws, the finally block deletes the raw storage. The block is constructed empty
            // and filled by CopyFieldInfo afterwards.
            NativeLayouts.OgdcFieldInfo* pNewFieldInfo = (NativeLayouts.OgdcFieldInfo*)Module1.@new(688ul);
            bool isInitialize = false;
            NativeLayouts.OgdcFieldInfo* ugFieldInfoPointer;
            try
            {
                if (pNewFieldInfo != null)
                {
                    ugFieldInfoPointer = Module1.ConstructFieldInfo(pNewFieldInfo);
                }
                else
                {
                    ugFieldInfoPointer = null;
                }
                isInitialize = true;
            }
            finally
            {
                if (!isInitialize)
                {
                    Module1.delete(pNewFieldInfo);
                }
            }
            fieldInfo.ResetugcHandle();
            // Copies the source's native data into the new block. The result is owned (disposable
            // true) and has no collection or dataset, so it is editable and skips the
            // duplicate-name check.
            Module1.CopyFieldInfo(ugFieldInfoPointer, fieldInfo.m_pFieldInfo);
            this.Initialize(true, ugFieldInfoPointer, null, null);
        }

        /// <summary>
        /// 使用指定的 OgdcFieldInfo 指针、FieldInfos集合类，以及 
        /// <see cref="SuperMap.Data.Dataset" />初始化<see cref="FieldInfo" />类的新实例。
        /// </summary>
        /// <param name="pUGFieldInfo">OgdcFieldInfo 对象的指针</param>
        /// <param name="fieldInfos">SuperMap.Data.FieldInfos</param>
        /// <param name="dataset">SuperMap.Data.Dataset</param>
        internal unsafe FieldInfo(NativeLayouts.OgdcFieldInfo* pUGFieldInfo, FieldInfos fieldInfos, Dataset dataset)
        {
            // Borrowing constructor: m_isDisposable is false, so Dispose() throws and the
            // finalizer only clears the references without freeing the block.
            if (dataset == null)
            {
                m_datasetRel = null;
                m_isDisposable = false;
                m_pFieldInfo = pUGFieldInfo;
                m_fieldInfos = fieldInfos;
                m_datasetVector = null;
            }
            else
            {
                // Same cast as in Initialize: a dataset that is not a DatasetVector throws
                // InvalidCastException here.
                DatasetVector datasetVector = (DatasetVector)dataset;
                m_isDisposable = false;
                m_pFieldInfo = pUGFieldInfo;
                m_fieldInfos = fieldInfos;
                m_datasetVector = datasetVector;
            }
        }

        ~FieldInfo()
        {
            this.Dispose(false);
        }

        #endregion

        #region 内部属性
        /// <summary>
        /// 返回此字段信息的内部handle指针.
        /// </summary>
        internal unsafe NativeLayouts.OgdcFieldInfo* ugcHandle
        {
            get
            {
                // ResetugcHandle runs before the pointer is handed out, matching what the public
                // getters do before reading.
                ResetugcHandle();
                return m_pFieldInfo;
            }
        }

        /// <summary>
        /// Replaces the pointer without freeing the previous block and without changing
        /// m_isDisposable.
        /// </summary>
        internal unsafe void SetugcHandle(NativeLayouts.OgdcFieldInfo* pugFiedInfo)
        {
            m_pFieldInfo = pugFiedInfo;
        }
        #endregion

        /// <summary>
        /// Drops the pointer without freeing it and leaves the owner links in place; later getters
        /// throw ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pFieldInfo = null;
          
        }

        private void DisposeCore()
        {
            // An explicit Dispose on a borrowed field is an error rather than a no-op.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            ReleaseHandle();
        }

        /// <summary>
        /// Frees native memory only for owned blocks, but clears the pointer and every owner link
        /// in both cases. A finalized borrowed wrapper therefore leaves the shared block intact.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            if (m_isDisposable)
            {
                NativeLayouts.OgdcFieldInfo* pFieldInfo = this.m_pFieldInfo;
                if (pFieldInfo != null)
                {
                    Module1.DestructFieldInfo(pFieldInfo);
                    Module1.delete(pFieldInfo);
                }
            }
            this.m_pFieldInfo = null;
            this.m_datasetVector = null;
            this.m_datasetRel = null;
            this.m_fieldInfos = null;
        }

        #region 属性

        /// <summary>
        /// 默认值，返回字段的默认值，以字符串表示。
        /// </summary>
        /// <since>5.1.5</since>

        public unsafe string DefaultValue
        {
            get
            {
                if (m_pFieldInfo == null)
                {
                    throw new ObjectDisposedException("FieldInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                ResetugcHandle();
                // The native default value is converted to a managed string with
                // Convertor.ToString.
                return Convertor.ToString(Module1.OgdcFieldInfo_GetDefaultValue(m_pFieldInfo));
            }
        }


        /// <summary>
        ///获取一个值，指示此字段是否为系统字段。如果字段是一个系统字段，则此属性值为true；否则为false。
        /// </summary>
        /// <since>5.1.5</since> 
        public unsafe bool IsSystemField
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pFieldInfo == null)
                {
                    throw new ObjectDisposedException("FieldInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                ResetugcHandle();
                bool flag;
                // The native call returns an integer; any non-zero value counts as true.
                if (Module1.OgdcFieldInfo_GetIsSystemField(m_pFieldInfo) == 0)
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
                return flag;
            }
        }
        #endregion
        #region 公用方法
        /// <summary>
        /// 克隆此实例。
        /// </summary>
        /// <returns>克隆得到的新对象。</returns>
        public unsafe FieldInfo Clone()
        {
            // Clone delegates to the copy constructor, so the clone owns its own block and is
            // detached from any collection or dataset.
            if (this.m_pFieldInfo == null)
                throw new ObjectDisposedException("FieldInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            this.ResetugcHandle();
            return new FieldInfo(this);
        }

        #endregion


        /// <summary>
        ///  释放由FieldInfo占用的资源。 
        /// </summary>
        /// <param name="disposing">用以标识是否为显示释放资源。如果为<c>true</c>则表示由用户代码显示的释放；如果为 <c>false</c>则表示终结器进程释放资源。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // true selects DisposeCore, which throws for borrowed fields; false, from the
            // finalizer, always goes to ReleaseHandle.
            if (disposing)
            {
                this.DisposeCore();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // If DisposeCore threw for a borrowed field, this line is not reached, so the
            // finalizer still runs later and clears the links.
            GC.SuppressFinalize(this);
        }
    }
}
