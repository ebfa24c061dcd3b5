/*
 * Forwards per-feature color operations to the native layer behind a Layer3D, which can be given
 * at construction or set later through Layer. Each native call is made only when a layer with a
 * live ugcHandle is present. Otherwise Clear and the setter do nothing and the getter returns 0.
 * Dispose runs the empty virtual overload and suppresses finalization, so the class itself
 * releases nothing and the layer is not disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    public class ObjectsColorDictionary : IDisposable
    {
        private Layer3D m_layer;

        internal void ClearHandle() { }

        /// <summary>
        /// 构造 ObjectsColorDictionary 类的新实例。
        /// </summary>
        public ObjectsColorDictionary(Layer3D layer)
        {
            this.m_layer = layer;
        }

        /// <summary>
        /// 构造 ObjectsColorDictionary 类的新实例。
        /// </summary>
        public ObjectsColorDictionary()
        {
            this.m_layer = null;
        }

        /// <summary>
        /// 获取或设置 Layer3D 对象。
        /// </summary>
        public Layer3D Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                this.m_layer = value;
            }
        }

        /// <summary>
        /// 清除要素的自定义颜色。
        /// </summary>
        public unsafe void Clear()
        {
            Layer3D layer = m_layer;
            if (layer != null && layer.ugcHandle != null)
            {
                // The handle is reinterpreted as UGLayer3DOSGBFile* with no type check, so the
                // layer must wrap that kind of native layer.
                Module1.ClearObjectsColor((UGLayer3DOSGBFile*)(void*)m_layer.ugcHandle);
            }
        }

        /// <summary>
        /// 获取或设置选中要素后,和要素周围指定阀值透明度相近要素赋予统一颜色的阀值。
        /// </summary>
        public unsafe double SelectionFiltrateByTransparency
        {
            get
            {
                Layer3D layer = m_layer;
                if (layer != null && layer.ugcHandle != null)
                {
                    return Module1.GetSelectionFiltrateByTransparency((UGLayer3DOSGBFile*)(void*)m_layer.ugcHandle);
                }
                return 0;
            }
            set
            {
                Layer3D layer = m_layer;
                if (layer != null && layer.ugcHandle != null)
                {
                    Module1.SetSelectionFiltrateByTransparency((UGLayer3DOSGBFile*)(void*)m_layer.ugcHandle, value);
                }
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Empty here; a derived class can override it to release its own resources when disposing
        /// is true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }


        /// <summary>
        /// 释放 ObjectsColorDictionary 类占用的所有非托管资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable 成员
    }
}
