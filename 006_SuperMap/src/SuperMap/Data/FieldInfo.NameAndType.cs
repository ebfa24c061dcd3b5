namespace SuperMap.Data
{
    using System;

    public partial class FieldInfo
    {
        internal unsafe FieldInfo(NativeLayouts.OgdcFieldInfo* pUGFieldInfo, FieldInfos fieldInfos, DatasetRelationship datasetRel)
        {
            InitializeRel(false, pUGFieldInfo, fieldInfos, datasetRel);
        }

        /// <summary>
        /// Takes the wrapper's entry again from its list, whose native storage may have moved.
        /// </summary>
        internal void ResetugcHandle()
        {
            // A field outside any list keeps its current pointer.
            if (m_fieldInfos != null)
            {
                m_fieldInfos.ResetItemsHandle();
            }
        }

        private unsafe NativeLayouts.OgdcFieldInfo* Handle
        {
            get
            {
                // Refreshed before the null check, so every access uses the list's current entry.
                ResetugcHandle();
                if (m_pFieldInfo == null)
                {
                    throw new ObjectDisposedException("FieldInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pFieldInfo;
            }
        }

        /// <summary>
        /// 获取或设置字段名称。字段属于数据集时不可修改。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                return NativeLayouts.OgdcFieldInfo.GetName(Handle);
            }
            set
            {
                NativeLayouts.OgdcFieldInfo* pFieldInfo = Handle;
                // The handle check comes first, then the dataset rule, name validity and
                // uniqueness within the list, and only then the write.
                CheckCannotSetExceptCaption();
                CheckNameIsValid(value);
                CheckNameIsDuplicate(value);
                NativeLayouts.OgdcFieldInfo.SetName(pFieldInfo, value);
            }
        }

        /// <summary>
        /// 获取或设置字段类型。字段属于数据集时不可修改。
        /// </summary>
        public unsafe FieldType Type
        {
            get
            {
                return Module1.ToSuperMapFieldType(NativeLayouts.OgdcFieldInfo.GetType(Handle));
            }
            set
            {
                NativeLayouts.OgdcFieldInfo* pFieldInfo = Handle;
                // Type follows the same rule as Name: it is fixed once the field belongs to a
                // dataset.
                CheckCannotSetExceptCaption();
                NativeLayouts.OgdcFieldInfo.SetType(pFieldInfo, Module1.ToOgdcFieldType(value));
            }
        }

        /// <summary>
        /// 获取或设置字段别名；字段属于数据集时修改会写回数据集。
        /// </summary>
        public unsafe string Caption
        {
            get
            {
                return NativeLayouts.OgdcFieldInfo.GetCaption(Handle);
            }
            set
            {
                // Written to the native field first, then pushed to the dataset and the
                // relationship, so Caption stays editable on dataset fields.
                NativeLayouts.OgdcFieldInfo.SetCaption(Handle, value ?? string.Empty);
                CommitToDatasetVector();
                CommitToDatasetRel();
            }
        }
    }
}
