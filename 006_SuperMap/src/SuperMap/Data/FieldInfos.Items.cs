namespace SuperMap.Data
{
    using System;
    using System.Collections.Generic;

    public partial class FieldInfos
    {
        /// <summary>
        /// The field list of a dataset: owned by it, and changes go through it.
        /// </summary>
        internal unsafe FieldInfos(NativeLayouts.OgdcFieldInfos* pUGFieldInfos, DatasetVector datasetVector)
        {
            this.Initialize(false, pUGFieldInfos, datasetVector);
        }

        internal unsafe FieldInfos(NativeLayouts.OgdcFieldInfos* pUGFieldInfos, DatasetRelationship datasetRel)
        {
            this.InitializeRel(false, pUGFieldInfos, datasetRel);
        }

        private unsafe void InitializeVector(bool disposable, NativeLayouts.OgdcFieldInfos* pUGFieldInfos, DatasetVector datasetVector)
        {
            this.m_isDisposable = disposable;
            this.m_pUGFieldInfos = pUGFieldInfos;
            this.m_datasetVector = datasetVector;
            this.BuildItems();
        }

        private unsafe void InitializeRel(bool disposable, NativeLayouts.OgdcFieldInfos* pUGFieldInfos, DatasetRelationship datasetRel)
        {
            this.m_isDisposable = disposable;
            this.m_pUGFieldInfos = pUGFieldInfos;
            this.m_datasetRel = datasetRel;
            this.BuildItems();
        }

        /// <summary>
        /// One wrapper per native entry, each tied to this list and its dataset.
        /// </summary>
        private unsafe void BuildItems()
        {
            this.m_fieldInfos = new List<FieldInfo>();
            for (int i = 0; i < this.Count; i++)
            {
                this.m_fieldInfos.Add(this.CreateItem(NativeLayouts.OgdcFieldInfos.GetAt(this.m_pUGFieldInfos, i)));
            }
        }

        /// <summary>
        /// 获取字段信息的个数。
        /// </summary>
        public unsafe int Count
        {
            get
            {
                if (this.m_pUGFieldInfos == null)
                {
                    throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return NativeLayouts.OgdcFieldInfos.GetSize(this.m_pUGFieldInfos);
            }
        }

        /// <summary>
        /// 在末尾添加一个字段信息的副本，返回它的索引；名称已存在时抛出异常。
        /// </summary>
        public unsafe int Add(FieldInfo value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            int index = this.Count;
            // A list bound to a dataset adds the field through that dataset, as Remove removes it there.
            if (this.m_datasetVector != null || this.m_datasetRel != null)
            {
                if (!(this.m_datasetVector != null ? this.m_datasetVector.CreateField(value) : this.m_datasetRel.CreateField(value)))
                {
                    return -1;
                }
                this.m_fieldInfos.Add(this.CreateItem(null));
                this.ResetItemsHandle();
                return index;
            }
            return this.Insert(index, value) ? index : -1;
        }

        /// <summary>
        /// Points every wrapper at its native entry again, after the native list has moved them.
        /// </summary>
        internal unsafe void ResetItemsHandle()
        {
            for (int i = 0; i < this.m_fieldInfos.Count; i++)
            {
                this.m_fieldInfos[i].SetugcHandle(NativeLayouts.OgdcFieldInfos.GetAt(this.m_pUGFieldInfos, i));
            }
        }
    }
}
