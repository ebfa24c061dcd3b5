/*
 * Wraps a native UGC slope setting pointer and exposes its display mode and arrow animation flag
 * to managed code. Every property accessor reads the pointer, throws ObjectDisposedException when
 * it is null, and otherwise forwards to a WrapUGSlopeSetting call. Disposing only clears the
 * pointer, so after Dispose every property access throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 坡度设置类。
    /// </summary>
    /// <remarks>
    /// 坡度标志和箭头标志，用于拉伸面。可以设置拉伸面基于纹理的坡度箭头和坡度面标志，在拉伸面平顶、参考高度、参考底面或者侧面上显示纹理指示坡度大小和上升方向。坡度标注可以表达如下的一些含义：
    /// 
    /// 1. 表达坡度的上升或下降
    /// 2. 表达坡度的大小
    /// 3. 坡度指向向上、切向、向下
    /// 
    /// 坡度可以设置为描述面、描述箭头或描述面和箭头这几种显示方式。可以显示箭头移动动画，动态的指示出坡度变化。
    /// </remarks>
    public partial class SlopeSetting : IDisposable
    {
        /// <summary>
        /// The native object this wrapper forwards to. A null value is the disposed state that
        /// every accessor checks.
        /// </summary>
        private unsafe UGC.UGSlopeSetting* m_pUGSlopeSetting;

        /// <summary>
        /// 显示方式枚举值
        /// </summary>
        public enum DisplayMode
        {
            /// <summary>
            /// 表示不显示。
            /// </summary>
            NONE = 0,
            /// <summary>
            /// 表示坡度以面显示。
            /// </summary>
            FACE = 1, 
            /// <summary>
            /// 表示坡度以箭头显示。
            /// </summary>
            ARROW = 2,
            /// <summary>
            /// 表示坡度以面和箭头显示。
            /// </summary>
            FACE_AND_ARROW = 3
        }

        /// <summary>
        /// Raw pointer for other code in the assembly. It is null after ClearHandle, and this
        /// getter makes no disposal check.
        /// </summary>
        internal unsafe UGC.UGSlopeSetting* ugcHandle
        {
            get
            {
                return m_pUGSlopeSetting;
            }
        }

        private void ReleaseHandle()
        {
            this.ClearHandle();
        }

        /// <summary>
        /// Only nulls the pointer; no native release call is made here.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGSlopeSetting = null;
        }

        /// <summary>
        /// 显示模式。
        /// </summary>
        public unsafe SlopeSetting.DisplayMode DisplayStyle
        {
            get
            {
                UGC.UGSlopeSetting* pAl_Object = m_pUGSlopeSetting;
                if (pAl_Object == null)
                {
                    throw new System.ObjectDisposedException("SlopeSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native value is cast by number, so 0 to 3 map to NONE, FACE, ARROW and
                // FACE_AND_ARROW. A value outside that range still converts without error, into an
                // unnamed enum value.
                return (SlopeSetting.DisplayMode)UGC.WrapUGSlopeSetting.UGWrapGetDisplayStyle(pAl_Object);
            }
            set
            {
                UGC.UGSlopeSetting* pAl_Object = m_pUGSlopeSetting;
                if (pAl_Object == null)
                {
                    throw new System.ObjectDisposedException("SlopeSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The managed enum is passed by its number, e.g. FACE_AND_ARROW reaches the native
                // setter as 3, so the values of the two enums must stay aligned.
                UGC.WrapUGSlopeSetting.UGWrapSetDisplayStyle(pAl_Object, (UGC.UGSlopeSetting.DisplayMode)value);
            }
        }

        /// <summary>
        /// 设置箭头是否开启动画效果。设置为 true 时，坡度会了坡度箭头动态闪烁效果。
        /// </summary>
        public unsafe bool ArrowMove
        {
            // U1 marshalling passes the bool as one byte; the setter sends 1 for true and 0 for
            // false.
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                UGC.UGSlopeSetting* pAl_Object = m_pUGSlopeSetting;
                if (pAl_Object == null)
                {
                    throw new System.ObjectDisposedException("SlopeSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                UGC.WrapUGSlopeSetting.UGWrapSetArrowMove(pAl_Object, value ? (byte)1 : (byte)0);
            }
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                UGC.UGSlopeSetting* pAl_Object = m_pUGSlopeSetting;
                if (pAl_Object == null)
                {
                    throw new System.ObjectDisposedException("SlopeSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Any nonzero byte from the native getter reads as true.
                return UGC.WrapUGSlopeSetting.UGWrapGetArrowMove(pAl_Object) != 0;
            }
        }

        /// <summary>
        /// 资源释放处理方法。
        /// </summary>
        /// <param name="disposing">释放标识，disposing 为 True 时，释放所有资源。</param>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Called with false, this does nothing.
            if (disposing)
            {
                ReleaseHandle();
            }
        }

        /// <summary>
        /// 释放该三维数据的所有资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Calling SuppressFinalize after Dispose(true) stops the runtime from running a
            // finalizer for this object once it has been disposed.
            GC.SuppressFinalize(this);
        }
    } 
}
