/*
 * Base wrapper around a native UGTheme3D pointer, shared by every 3D theme kind. CreateInstance
 * reads the theme off a dataset layer, picks the wrapper class from the native type code, marks it
 * non-disposable and links it back to the layer. ClearHandle cuts the wrapper loose, after which
 * subclasses that test the pointer throw ObjectDisposedException. Explicit disposal refuses with
 * InvalidOperationException on a non-disposable wrapper, while the finalizer path releases without
 * that check.
 */
namespace SuperMap.Realspace
{
    using System.Data;
    using SuperMap.Data;
    using Module1 = global::Module1;
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 三维专题图基类。
    /// </summary>
    public abstract partial class Theme3D : IDisposable
    {
        #region 字段

        /// <summary>
        /// 与非托管 <see cref="UGC.UGTheme3D"/> 对象相对应的指针。
        /// </summary>
        private protected unsafe UGC.UGTheme3D* m_pUGTheme3D;

        /// <summary>
        /// 是否可进行Dispose操作。
        /// </summary>
        private protected bool m_isDisposable;

        /// <summary>
        /// 图层数据集。
        /// </summary>
        private protected Layer3DDataset m_themeDataLayer3D;

        #endregion 字段

        #region 内部属性

        /// <summary>
        /// 获取非托管对象的指针。
        /// </summary>
        internal unsafe UGC.UGTheme3D* ugcHandle
        {
            get
            {
                return m_pUGTheme3D;
            }
        }

        /// <summary>
        /// 获取或设置图层数据集。
        /// </summary>
        internal Layer3DDataset ThemeDataLayer3D
        {
            get => this.m_themeDataLayer3D;
            set => this.m_themeDataLayer3D = value;
        }

        #endregion 内部属性

        #region 内部方法

        /// <summary>
        /// 清除 Theme3D 的非托管句柄，并使托管 Theme3D 和非托管 Theme3D 之间的链接失效。
        /// </summary>
        internal virtual unsafe void ClearHandle()
        {
            // Only the pointer and the layer link are dropped; no native call is made here.
            m_pUGTheme3D = null;
            m_themeDataLayer3D = null;
        }

        /// <summary>
        /// Wraps the theme a dataset layer shows, as the wrapper of its kind; the layer owns the
        /// native theme, so the wrapper is not disposable. A layer without a theme gives null.
        /// </summary>
        internal static unsafe Theme3D CreateInstance(Layer3DDataset layer)
        {
            UGC.UGTheme3D* pUGTheme3D = Module1.GetLayer3DTheme(layer.ugcHandle);
            if (pUGTheme3D == null)
            {
                return null;
            }
            Theme3D theme;
            // Type codes outside the four named kinds fall to the default branch and get a
            // Theme3DCustom wrapper.
            switch (SpaceConvertor.ToTheme3DType(Module1.GetTypeNative(pUGTheme3D)))
            {
                case Theme3DType.Unique3D:
                    theme = new Theme3DUnique((UGC.UGTheme3DUnique*)pUGTheme3D, false);
                    break;
                case Theme3DType.Range3D:
                    theme = new Theme3DRange((UGC.UGTheme3DRange*)pUGTheme3D, false);
                    break;
                case Theme3DType.Graph3D:
                    theme = new Theme3DGraph((UGC.UGTheme3DGraph*)pUGTheme3D, false);
                    break;
                case Theme3DType.Label3D:
                    theme = new Theme3DLabel((UGC.UGTheme3DLabel*)pUGTheme3D, false);
                    break;
                default:
                    theme = new Theme3DCustom((UGC.UGTheme3DCustom*)pUGTheme3D, false);
                    break;
            }
            // The layer link lets later work, such as Theme3DGraph.CalculateExtremum, reach the
            // layer's dataset.
            theme.m_themeDataLayer3D = layer;
            return theme;
        }

        #endregion 内部方法

        /// <summary>
        /// 从 XML 字符串读取专题图。
        /// </summary>
        /// <returns>读取成功返回 true，否则返回 false。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool FromXML(string xml)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(nameof(Theme3D), RS.GetString(RS.HasDisposed));
            }
            // A nonzero native result means the XML was read.
            return Module1.Theme3DFromXML(m_pUGTheme3D, xml) != 0;
        }

        #region 构造函数

        /// <summary>
        /// 三维专题图基类。
        /// </summary>
        protected Theme3D()
        {
            // Wrappers built through this constructor are disposable by default. The pointer stays
            // null until a subclass constructor sets it.
            m_isDisposable = true;
            m_themeDataLayer3D = null;
        }

        #endregion 构造函数

        #region 私有方法

        /// <summary>
        /// 手动释放时检查是否可释放，并释放非托管资源。
        /// </summary>
        private void DisposeInternal()
        {
            // A non-disposable wrapper, such as one from CreateInstance, throws here and
            // DisposeNative is never reached.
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
        /// 获取专题图类型。
        /// </summary>
        public virtual unsafe Theme3DType Type
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3D),
                        RS.GetString(RS.HasDisposed));
                }
                return SpaceConvertor.ToTheme3DType(Module1.GetTypeNative(m_pUGTheme3D));
            }
        }

        /// <summary>
        /// 获取专题图内存数据表。该表以此专题图中的子项的索引作为键，以该子项的主题值作为值。
        /// </summary>
        public unsafe Dictionary<string, string> MemoryData
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3D),
                        RS.GetString(RS.HasDisposed));
                }
                return SpaceConvertor.ToDictionary(Module1.GetMemoryDataNative(m_pUGTheme3D));
            }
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
            // The disposing path goes through the disposable check. The finalizer path skips the
            // check and calls DisposeNative directly.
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
            // If Dispose(true) throws, SuppressFinalize is not reached and the finalizer stays
            // scheduled.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Dispose
    }
}
