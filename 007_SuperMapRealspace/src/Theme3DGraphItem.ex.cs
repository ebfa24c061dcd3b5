/*
 * Wraps one native 3D graph item pointer together with a managed GeoStyle3D for its style. Items
 * come from CreateUGCManagedInstance as non-disposable wrappers, which Theme3DGraph keeps in its
 * item list and detaches with ClearHandle when the native collection changes. After ClearHandle
 * the pointer is null, so UniformStyle throws ObjectDisposedException.
 */
namespace SuperMap.Realspace
{
    using System.Data;
    using SuperMap.Data;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// 三维统计专题图子项。
    /// </summary>
    public partial class Theme3DGraphItem : IDisposable
    {
        #region 字段

        /// <summary>
        /// 非托管对象指针。
        /// </summary>
        private unsafe UGC.UG3DGraphItem* m_pUGGraphItem;

        /// <summary>
        /// 是否可进行Dispose操作。
        /// </summary>
        private bool m_isDisposable;

        /// <summary>
        /// 子项风格。
        /// </summary>
        private GeoStyle3D m_geoStyle;

        #endregion 字段

        #region 内部方法

        /// <summary>
        /// 初始化内部成员变量。
        /// </summary>
        /// <param name="pUGGraphItem">非托管对象指针。</param>
        /// <param name="disposable">是否可释放。</param>
        private unsafe Theme3DGraphItem(UGC.UG3DGraphItem* pUGGraphItem,
                                        [MarshalAs(UnmanagedType.U1)]bool disposable)
        {
            // The pointer may be null, as for the placeholder Theme3DGraph.Insert creates before
            // rebinding it.
            m_pUGGraphItem = pUGGraphItem;
            InitializeManagedFields(disposable);
        }

        #endregion 内部方法

        #region 内部属性

        /// <summary>
        /// 获取非托管对象的指针。
        /// </summary>
        internal unsafe UGC.UG3DGraphItem* ugcHandle
        {
            get
            {
                return m_pUGGraphItem;
            }
        }

        #endregion 内部属性

        #region 内部方法

        /// <summary>
        /// 创建非托管对象。
        /// </summary>
        /// <param name="pUGGraphItem">非托管对象指针。</param>
        /// <returns></returns>
        internal static unsafe Theme3DGraphItem CreateUGCManagedInstance(
            UGC.UG3DGraphItem* pUGGraphItem)
        {
            // Every wrapper made here is non-disposable, so calling Dispose on it throws
            // InvalidOperationException.
            return new Theme3DGraphItem(pUGGraphItem, false);
        }

        /// <summary>
        /// 清除 Theme3DGraphItem 的非托管句柄，并使托管 Theme3DGraphItem 和非托管 Theme3DGraphItem 之间的链接失效。
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // The style wrapper is detached and dropped before the item pointer is cleared, so
            // neither object keeps a link into the native item.
            GeoStyle3D geoStyle = m_geoStyle;
            if (geoStyle != null)
            {
                geoStyle.ClearHandle();
                m_geoStyle = null;
            }
            m_pUGGraphItem = null;
        }

        #endregion 内部方法

        #region 私有方法

        /// <summary>
        /// 手动释放时检查是否可释放，并释放非托管资源。
        /// </summary>
        private void DisposeInternal()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(
                    RS.GetString(RS.CannotDispose));
            }
            DisposeNative();
        }

        #endregion 私有方法

        #region 属性

        /// <summary>
        /// 获取或设置所有统计专题图子项的定义样式
        /// </summary>
        public unsafe GeoStyle3D UniformStyle
        {
            get
            {
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraphItem),
                        RS.GetString(RS.HasDisposed));
                }
                // Returns the held style object. The setter hands its value to Reset on this
                // object instead of replacing it, so the reference stays the same across
                // assignments.
                return m_geoStyle;
            }
            set
            {
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraphItem),
                        RS.GetString(RS.HasDisposed));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException(
                        nameof(value), RS.GetString(RS.HasDisposed));
                }
                // value is passed to Reset on the existing style rather than stored itself, so
                // later changes to the value object are not tied to this item's reference.
                m_geoStyle.Reset(value);
            }
        }
        #endregion

        #region
        /// <summary>
        /// 返回一个基于对象当前状态的字符串表达。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Caption and GraphExpression are inserted between double quotes as they are, with no
            // escaping, e.g. {Caption="Pop",GraphExpression="X"}.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{Caption=\"");
            stringBuilder.Append(Caption);
            stringBuilder.Append("\",GraphExpression=\"");
            stringBuilder.Append(GraphExpression);
            stringBuilder.Append("\"}");
            return stringBuilder.ToString();
        }
        #endregion

        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        /// <summary>
        /// 释放由本类使用的非托管资源。
        /// </summary>
        /// <param name="disposing">是否是手动调用Dispose.</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal goes through the m_isDisposable check first, while the finalizer
            // path calls DisposeNative without it.
            if (disposing)
            {
                DisposeInternal();
            }
            else
            {
                DisposeNative();
            }
        }



        /// <summary>
        /// 显式释放对象。
        /// </summary>
        public void Dispose()
        {
            // When Dispose(true) throws for a non-disposable item, SuppressFinalize is skipped and
            // the finalizer stays registered.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Dispose
    }
}
