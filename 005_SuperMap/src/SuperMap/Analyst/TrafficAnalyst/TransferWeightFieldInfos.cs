/*
 * Keeps an ordered list of weight entries whose names must be unique under
 * Toolkit.IsEqulasIgnoreCase, and reports changes through ValueChanged. Add and Reset store copies
 * of the supplied entries, so later edits to the caller's objects do not reach the list. Lookups
 * by name go through IndexOf, which scans linearly and returns -1 when nothing matches. Mutating
 * methods call SetIsModified after changing the list. The nested enumerator walks entries by index
 * against the live count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using SuperMap.Data;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class TransferWeightFieldInfos : System.Collections.IEnumerable
    {
        #region 类成员

        /// <summary>
        /// Index-based enumerator: it starts before the first item at -1 and reads Count on every
        /// step instead of taking a snapshot.
        /// </summary>
        internal class TransferWeightFieldInfosEnumerator : System.Collections.IEnumerator
        {
            private int m_current;
            private TransferWeightFieldInfos m_transferWeightFieldInfos;

            public TransferWeightFieldInfosEnumerator(TransferWeightFieldInfos transferWeightFieldInfos)
            {
                this.m_current = -1;
                this.m_transferWeightFieldInfos = transferWeightFieldInfos;
            }

            /// <summary>
            /// Marshals the bool as a single byte when the method is used across native interop.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool MoveNext()
            {
                this.m_current++;
                // With three items, successive calls move m_current to 0, 1 and 2 and return true,
                // then to 3 and return false. Items removed during the walk shorten it rather than
                // causing a throw.
                return (this.m_current < this.m_transferWeightFieldInfos.Count);
            }

            public virtual void Reset()
            {
                this.m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Reading Current before the first MoveNext, or after the end, passes an
                    // out-of-range index to the list indexer, which throws
                    // ArgumentOutOfRangeException.
                    return this.m_transferWeightFieldInfos[this.m_current];
                }
            }
        }
        #endregion

        #region 变量定义
        private List<TransferWeightFieldInfo> m_items;
        /// <summary>
        /// Records the LineSetting this collection belongs to, assigned only through SetOwner.
        /// </summary>
        private LineSetting m_owner;
        #endregion

        #region TransferWeightFieldInfos 的构造函数和析构函数

        /// <overloads>
        /// <summary>
        /// 拷贝构造函数。
        /// </summary>
        /// </overloads>
        public TransferWeightFieldInfos(TransferWeightFieldInfos transferWeightFieldInfos)
        {
            // Deep-copies each entry with the entry copy constructor, so the new collection shares
            // no entry objects with the source. ValueChanged handlers and the owner are not
            // carried over.
            this.m_items = new List<TransferWeightFieldInfo>();
            int num;
            int num2 = transferWeightFieldInfos.m_items.Count;
            for (num = 0; num < num2; num++)
            {
                TransferWeightFieldInfo transferWeightFieldInfo = transferWeightFieldInfos.m_items[num];
                this.m_items.Add(new TransferWeightFieldInfo(transferWeightFieldInfo));
            }
        }

        /// <overloads>
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        /// </overloads>
        public TransferWeightFieldInfos()
        {
            this.m_items = new List<TransferWeightFieldInfo>();
        }
        #endregion

        #region 事件

        /// <summary>
        /// Raised by SetIsModified after each change, including Clear on an already empty list.
        /// </summary>
        internal event System.EventHandler ValueChanged;

        #endregion

        #region 方法
        /// <summary>
        /// 返回子集合当前的对象数目。
        /// </summary>
        /// <value>int类型，返回集合的对象数目。</value>
        public int Count
        {
            get
            {
                return this.m_items.Count;
            }
        }

        /// <summary>
        /// 根据指定的索引值返回集合中的对象。
        /// <param name="index">对象在集合中的索引值。</param>
        /// </summary>
        /// <value>TransferWeightFieldInfo对象，对应的权值字段信息。</value>
        public TransferWeightFieldInfo this[int index]
        {
            get
            {
                return this.m_items[index];
            }
        }

        /// <summary>
        /// 根据指定的权值字段信息名称返回集合中的对象，该名称不区分大小写；不存在时返回null。
        /// <param name="name">权值字段信息名称。</param>
        /// </summary>
        public TransferWeightFieldInfo this[string name]
        {
            get
            {
                TransferWeightFieldInfo result = null;
                int num = this.IndexOf(name);
                if (num != -1)
                {
                    result = this.m_items[num];
                }
                return result;
            }
        }

        /// <summary>
        /// 将指定权值字段信息的副本添加到集合末尾，名称已存在时抛出异常。
        /// <param name="transferWeightFieldInfo">要添加的权值字段信息。</param>
        /// </summary>
        public int Add(TransferWeightFieldInfo transferWeightFieldInfo)
        {
            if (transferWeightFieldInfo == null)
            {
                throw new System.ArgumentNullException("transferWeightFieldInfo", RS.GetString(RS.ArgumentIsNull));
            }
            // Duplicate names are refused before anything is stored, so a failed Add leaves the
            // list unchanged and raises no event.
            if (this.IndexOf(transferWeightFieldInfo.Name) != -1)
            {
                throw new System.ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "transferWeightFieldInfo.Name");
            }
            // The stored object is a new copy without an owner, so later changes through the
            // caller's reference do not affect the collection.
            this.m_items.Add(new TransferWeightFieldInfo(transferWeightFieldInfo));
            this.SetIsModified();
            // Returns the new entry's position: adding to a list of 2 items returns 2.
            return this.m_items.Count - 1;
        }

        /// <summary>
        /// 返回指定名称的权值字段信息在集合中的索引，该名称不区分大小写，不存在时返回-1。
        /// <param name="name">权值字段信息名称。</param>
        /// </summary>
        public int IndexOf(string name)
        {
            int num = -1;
            // Null, empty and whitespace-only names return -1 without scanning; otherwise the
            // first match wins.
            if (name != null && name.Trim().Length != 0)
            {
                int num2 = this.m_items.Count;
                for (int i = 0; i < num2; i++)
                {
                    if (Toolkit.IsEqulasIgnoreCase(this.m_items[i].Name, name))
                    {
                        num = i;
                        break;
                    }
                }
            }
            return num;
        }

        internal void Reset(TransferWeightFieldInfos value)
        {
            // The list is cleared and refilled with copies of value's entries. ValueChanged then
            // fires once for the whole replacement rather than once per item.
            m_items.Clear();
            int num;
            int num2 = value.m_items.Count;
            for (num = 0; num < num2; num++)
            {
                TransferWeightFieldInfo transferWeightFieldInfo = value.m_items[num];
                m_items.Add(new TransferWeightFieldInfo(transferWeightFieldInfo));
            }
            this.SetIsModified();
        }

        #region internal //

        internal void SetOwner(LineSetting owner)
        {
            m_owner = owner;
        }

        internal void SetIsModified()
        {
            if (ValueChanged != null)
            {
                // Passes null as the EventArgs, so handlers must not read properties from their
                // second argument.
                ValueChanged(this, null);
            }
        }
        #endregion

        #region Remove

        /// <summary>
        /// 移除指定索引的权值字段信息。
        /// </summary>
        /// <returns>
        /// 操作成功返回true。
        /// </returns>
        /// <param name="index">要移除设置的指定索引。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Remove(int index)
        {
            // An invalid index makes RemoveAt throw ArgumentOutOfRangeException before the event
            // is raised; otherwise the method returns true.
            this.m_items.RemoveAt(index);
            this.SetIsModified();
            return true;
        }

        /// <summary>
        /// 移除指定名称的权值字段信息，名称不区分大小写。
        /// </summary>
        /// <returns>
        /// 操作成功返回true。
        /// </returns>
        /// <param name="name">要移除的权值字段信息名称。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Remove(string name)
        {
            bool result = false;
            // Returns false without raising ValueChanged when no entry matches, including for null
            // or blank names.
            int num = this.IndexOf(name);
            if (num != -1)
            {
                result = true;
                this.m_items.RemoveAt(num);
                this.SetIsModified();
            }
            return result;
        }

        /// <summary>
        /// 清空所有的权值字段信息。
        /// </summary>
        public void Clear()
        {
            this.m_items.Clear();
            this.SetIsModified();
        }

        /// <summary>
        /// 返回遍历集合的枚举器。
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Each call returns a fresh enumerator positioned before the first item.
            return new TransferWeightFieldInfos.TransferWeightFieldInfosEnumerator(this);
        }
        #endregion
        #endregion
    }
}
