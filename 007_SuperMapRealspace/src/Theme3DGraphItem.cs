namespace SuperMap.Realspace
{
    using SuperMap.Data;
    using Module1 = global::Module1;
    using System;

    public partial class Theme3DGraphItem
    {
        /// <summary>
        /// With disposable false this wrapper never deletes its native item. The style wrapper is
        /// built over the item's native style, or is null when there is no native item.
        /// </summary>
        private unsafe void InitializeManagedFields(bool disposable)
        {
            m_isDisposable = disposable;
            m_geoStyle = m_pUGGraphItem == null ? null : GeoStyle3D.CreateUGCManagedInstance(Module1.GetGraphItemStyleNative(m_pUGGraphItem));
        }

        /// <summary>
        /// Points the wrapper, and its style, at the native item now at its place in the theme.
        /// </summary>
        internal unsafe void SetugcHandle(UGC.UG3DGraphItem* pUGGraphItem)
        {
            // The style built for the previous native item is detached before a new one is made
            // over the new item.
            if (m_geoStyle != null)
            {
                m_geoStyle.ClearHandle();
            }
            m_pUGGraphItem = pUGGraphItem;
            m_geoStyle = pUGGraphItem == null ? null : GeoStyle3D.CreateUGCManagedInstance(Module1.GetGraphItemStyleNative(pUGGraphItem));
        }

        /// <summary>
        /// Frees the native item when this wrapper owns it, then detaches the wrapper.
        /// </summary>
        private unsafe void DisposeNative()
        {
            // Deletes only when this wrapper owns the item. An item that is not owned is left
            // alive.
            if (m_pUGGraphItem != null && m_isDisposable)
            {
                Module1.DeleteGraphItemNative(m_pUGGraphItem);
            }
            // Runs in both cases, so a disposed wrapper always ends with no handle.
            ClearHandle();
        }

        /// <summary>
        /// 子项的名称。
        /// </summary>
        public unsafe string Caption
        {
            get
            {
                // A null handle counts as disposed. Both accessors throw rather than call native
                // code with a null pointer.
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(nameof(Theme3DGraphItem), RS.GetString(RS.HasDisposed));
                }
                return Module1.GetGraphItemCaptionNative(m_pUGGraphItem);
            }
            set
            {
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(nameof(Theme3DGraphItem), RS.GetString(RS.HasDisposed));
                }
                // The value is passed on unchecked; null is not rejected here.
                Module1.SetGraphItemCaptionNative(m_pUGGraphItem, value);
            }
        }

        /// <summary>
        /// 子项的统计字段表达式。
        /// </summary>
        public unsafe string GraphExpression
        {
            get
            {
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(nameof(Theme3DGraphItem), RS.GetString(RS.HasDisposed));
                }
                return Module1.GetGraphItemExpressionNative(m_pUGGraphItem);
            }
            set
            {
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(nameof(Theme3DGraphItem), RS.GetString(RS.HasDisposed));
                }
                Module1.SetGraphItemExpressionNative(m_pUGGraphItem, value);
            }
        }
    }
}
