/*
 * Wraps a native join-item pointer in a managed object that either owns the pointer or only
 * borrows it, as set by the flag given at construction. CreateUGCManagedInstance wraps an existing
 * pointer without ownership. CloneInstance builds a new instance and has the bridge copy the
 * source item into that instance's handle. Dispose(true) rejects a non-owning wrapper with an
 * InvalidOperationException, while the finalizer goes straight to DisposeManaged. SetugcHandle and
 * ClearHandle replace or drop the pointer without freeing anything.
 */
using System;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// 属性表的关联信息，描述属性表之间的关联关系。
    /// </summary>
    public partial class JoinItem : IDisposable
    {
        #region 定义Dispose变量
        private unsafe NativeLayouts.OgdcJoinItem* m_pUGJoinItem;
        /// <summary>
        /// When false, Dispose throws instead of releasing. CreateUGCManagedInstance sets it to
        /// false so that a borrowed pointer is never freed through this wrapper.
        /// </summary>
        private bool m_disposable;
        private unsafe JoinItem(bool disposable, NativeLayouts.OgdcJoinItem* pUGJoinItem)
        {
            m_pUGJoinItem = pUGJoinItem;
            m_disposable = disposable;
        } 
        #endregion 
        internal unsafe NativeLayouts.OgdcJoinItem* ugcHandle
        {
            get
            {
                return this.m_pUGJoinItem;
            }
        }
        /// <summary>
        /// 克隆实例
        /// </summary>
        /// <param name="pUGJointItem">待克隆的UGC层对象指针</param>
        /// <returns>埋藏了给定的UGC层对象的指针Jointem对象</returns>
        internal static unsafe JoinItem CloneInstance(NativeLayouts.OgdcJoinItem* pUGJointItem)
        {
            JoinItem joinItem = new JoinItem();
            // The copy goes into the handle of the newly constructed instance, so the caller's
            // source pointer is not changed.
            UGCMajorBridge.CloneUGCJoinItemPtr(joinItem.m_pUGJoinItem, pUGJointItem);
            return joinItem;
        }
        /// <summary>
        /// 构造一个托管的JoinItem实例
        /// </summary>
        /// <param name="pUGJointItem">携带句柄的JoinItem</param>
        /// <returns>一个以句柄构造的托管JoinItem实例</returns>
        internal static unsafe JoinItem CreateUGCManagedInstance(NativeLayouts.OgdcJoinItem* pUGJointItem)
        {
            return new JoinItem(false, pUGJointItem);
        }
        /// <summary>
        /// 重置句柄，不能托管的对象
        /// </summary>
        /// <param name="pUGJoinItem"></param>
        internal unsafe void SetugcHandle(NativeLayouts.OgdcJoinItem* pUGJoinItem)
        {
            m_pUGJoinItem = pUGJoinItem;
        }
        /// <summary>
        /// 清空句柄，与Dispose相类似，但比Dispose具有更灵活的含义
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // Only forgets the pointer and does not release the native object. Use it when another
            // owner has already freed or taken that object.
            m_pUGJoinItem = null;
        }
        #region IDispose成员
        /// <summary>
        /// 释放JoinItem实例所占用的资源，置空不能被托管的相關信息
        /// </summary>
        private void InternalDispose()
        {
            if (!m_disposable)
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            DisposeManaged();
        }
        #endregion

        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            bool o_disposing = disposing;
            if (o_disposing)
            {
                InternalDispose();
            }
            else
            {
                // The finalizer path skips the ownership check in InternalDispose, so a finalized
                // non-owning wrapper reaches DisposeManaged instead of throwing.
                DisposeManaged();
            }
        }
        /// <summary>
        /// 释放类似资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~JoinItem()
        {
            Dispose(false);
        }
        #endregion 
        /// <summary>
        /// 以字符串形式返回对象的名称、外部表名称、关联索引和关联方式。
        /// </summary>
        /// <returns>字符串</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{Name=\"" + Name);
            stringBuilder.Append("\",ForeignTable=\"" + ForeignTable);
            stringBuilder.Append("\",JoinFilter=\"" + JoinFilter);
            stringBuilder.Append("\",JoinType=" + JoinType.ToString());
            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }
    }

}
