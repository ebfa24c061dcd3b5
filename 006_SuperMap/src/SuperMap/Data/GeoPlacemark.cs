/*
 * GeoPlacemark是几何类，表示地标
 * 
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 三维空间中的一个对象，带有名称风格和一个几何体。
    /// </summary>
    /// <remarks>
    /// <para>地标（GeoPlacemark）是在三维中定位的对象，该地标有一个空间几何体对象和名称风格NameStyle。几何体用于该地标位置的标示，不能是地标对象。</para>
    /// <para>名称风格用于描述地标的名称的显示风格。</para>
    /// </remarks>
    public partial class GeoPlacemark : Geometry3D
    {
        #region 字段
        /// <summary>
        /// Lazily created managed wrapper over the native child geometry. The Geometry getter
        /// reuses it, and it is detached on disposal or when a child of another type replaces it.
        /// </summary>
        Geometry m_geometry;
        /// <summary>
        /// Wrapper bound to the native name style handle. The NameStyle setter resets it from the
        /// given style instead of swapping the reference, and the Geometry setter rebinds it when
        /// the native handle changes.
        /// </summary>
        TextStyle m_nameStyle;
        /// <summary>
        /// Set to true when the Geometry setter replaces the child with one of a different type,
        /// which discards the cached wrapper.
        /// </summary>
        bool m_isGeometryChanged;

        #endregion

        #region 方法
        internal bool IsGeometryChanged
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return m_isGeometryChanged;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when m_isDisposable is false; Dispose still runs the
        /// base disposal in its finally block in that case.
        /// </summary>
        private void DisposeManagedResources()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            DisposeUnmanagedResources();
        }

        private void DisposeUnmanagedResources()
        {
            // Detaches the cached child wrapper through ClearHandle and drops the reference;
            // Dispose calls this before the base class disposes the placemark itself.
            Geometry geometry = m_geometry;
            if (geometry != null)
            {
                geometry.ClearHandle();
            }
            m_geometry = null;
        }
        #endregion

        /// <summary>
        /// 获取或设置地标名称的显示风格。
        /// </summary>
        public unsafe TextStyle NameStyle
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPlacemark", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_nameStyle;
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPlacemark", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A style whose native handle is null counts as disposed and is rejected before
                // anything is copied.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The existing wrapper is reset from value rather than replaced, so the object
                // returned by NameStyle stays the same instance.
                m_nameStyle.Reset(value);
            }
        }

        /// <summary>
        /// 获取或设置该地标的几何对象，该几何对象不能是地标对象。
        /// </summary>
        public unsafe Geometry Geometry
        {
            get
            {
                UGC.UGGeoPlacemark* pUGGeoPlacemark = (UGC.UGGeoPlacemark*)m_pGeometry;
                if (pUGGeoPlacemark == null)
                {
                    throw new ObjectDisposedException("GeoPlacemark", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeometry* pUGGeometry = MarshalUGCEntity.UGC_GetGeometry(pUGGeoPlacemark);
                // A wrapper is built only when the native placemark has a child and none is cached
                // yet; with no native child and nothing cached, the getter returns null.
                if (pUGGeometry!=null && m_geometry==null)
                {
                    m_geometry = Geometry.CreateUGCManagedInstance(pUGGeometry);
                }
                return m_geometry;
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPlacemark", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                if (value.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A placemark cannot hold another placemark as its child.
                if (value.Type == GeometryType.GeoPlacemark)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.GeometryTypeCannotBeGeoPlacemark), "value");
                }
                // Reading the property makes sure a wrapper exists for the current native child
                // before its type is compared.
                Geometry geometry = this.Geometry;
                if (geometry != null)
                {
                    // When the types differ, the old wrapper is detached and dropped, so the
                    // branch below sets a clone as a new child instead of replacing in place.
                    if (geometry.Type != value.Type)
                    {
                        m_geometry.ClearHandle();
                        m_geometry = null;

                        geometry = null;
                        m_isGeometryChanged = true;
                    }
                }
                if (geometry != null)
                {
                    // Same type: UGC_ReplaceGeometry receives value's handle and the existing
                    // child's handle, and the cached wrapper stays on that child.
                    MarshalUGCEntity.UGC_ReplaceGeometry(value.m_pGeometry, geometry.m_pGeometry);
                }
                else
                {
                    // The placemark is given a native clone of value's geometry rather than
                    // value's own handle.
                    UGC.UGGeometry* pNewUGGeometry = MarshalUGCEntity.UGC_Clone(value.m_pGeometry);
                    MarshalUGCEntity.UGC_SetGeometry((UGC.UGGeoPlacemark*)m_pGeometry, pNewUGGeometry);
                }
                // The native name style handle is fetched again after the child changes, and the
                // wrapper is rebound only when the pointer differs from the one it holds.
                UGC.UGTextStyle* pUGTextStyle = MarshalUGCEntity.UGC_GetNameStyle((UGC.UGGeoPlacemark*)m_pGeometry);
                if (pUGTextStyle != m_nameStyle.ugcHandle)
                {
                    m_nameStyle.SetugcHandle(pUGTextStyle);
                }
            }
        }

        /// <summary>
        /// 复制几何对象。
        /// </summary>
        /// <remarks>
        /// <para>几何对象实现了 Clone 方法，该方法可以用来复制对象。复制得到的几何对象与原始几何对象相同，并且断开与数据集的关系。</para>
        /// <para>比如，几何对象并不会被加入到一个目标数据集中。如果需要将其插入指定的数据集中，可调用 Append 方法。</para>
        /// </remarks>
        public override Geometry Clone()
        {
            return new GeoPlacemark(this);
        }
        /// <summary>
        /// 释放所有非托管资源。
        /// </summary>
        /// <param name="disposeManagedResource">是否释放托管资源</param>
        /// <remarks>
        /// 用户不应该直接调用该方法，该方法供Dispose()或析构函数调用。
        /// disposeManagedResource为false时将只释放非托管资源。
        /// </remarks>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)]bool disposeManagedResource)
        {
            // With true, managed cleanup can throw for a non-disposable placemark, but the finally
            // block still disposes the base; with false, only the child wrapper is detached before
            // the base runs.
            if (disposeManagedResource)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                DisposeUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
