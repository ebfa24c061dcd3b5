using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Runtime.ExceptionServices;
using SuperMap.Data;
#if UAP && WINRT
using SuperMap.Runtime.InteropServices;
using Windows.Foundation;
#elif __IOS__
using SuperMap.Runtime.InteropServices;
#else
using System.Runtime.InteropServices;
#endif
namespace SuperMap.Realspace
{
    /// <summary>
    /// 光源组。
    /// </summary>
    internal partial class Lights : IEnumerable, IDisposable
    {
        #region ---------------------------------------------------------- Fields

        private List<Light> m_lights;
        private unsafe NativeLayouts.hec* m_pUGLightList;
        private bool m_isDisposable;

        #endregion

        #region ---------------------------------------------------------- internal UGCHandle

        /// <summary>
        /// 获取对象的原始指针(供内部使用)
        /// </summary>
        internal unsafe NativeLayouts.hec* ugcHandle
        {
            get
            {
                return m_pUGLightList;
            }
        }

        /// <summary>
        /// 清除与之相关的原始指针(供内部使用)
        /// </summary>
        internal unsafe void Clearhandle()
        {
            if (m_pUGLightList != null)
            {
                m_pUGLightList = null;
            }
        }

        #endregion

        #region Dispose

        ~Lights()
        {
            Dispose(false);
        }

        /// <summary>
        /// 释放缓冲区
        /// </summary>
        private void DisposeUnCommonized()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            DisposeUncommonizedCode();
        }

        #endregion -------------------------------------------------------

        #region ---------------------------------------------------------- IEnumerable Members
        /// <summary>
        /// 【官方属性说明】
        /// 返回光源组中，光源的数目。
        /// </summary>
        /// <value>32 位整数<see cref="System.Int32"/>。</value>
        public int Count
        {
            get
            {
                if (m_lights == null)
                {
                    throw new ObjectDisposedException("Lights", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    return m_lights.Count;
                }
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 根据指定的索引值返回光源组中相应的光源。
        /// </summary>
        /// <value>索引值对应的光源<see cref="SuperMap.Realspace.Light"/>。</value>
        /// <returns>索引值对应的光源<see cref="SuperMap.Realspace.Light"/>。</returns>
        public Light this[int index]
        {
            get
            {
                if (m_lights == null)
                {
                    throw new ObjectDisposedException("Lights", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    if (index >= 0 && index < Count)
                    {
                        return m_lights[index];
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("index",index,RS.GetString(RS.ArgumentOutOfRange));
                    }
                }
            }
        }

        /// <summary>
        /// 【官方方法说明】
        /// 清除光源组中的所有光源。
        /// </summary>
        public unsafe void Clear()
        {
            if (m_lights == null)
            {
                throw new ObjectDisposedException("Lights", RS.GetString(RS.HasDisposed));
            }
            else
            {
                NativeLayouts.hec* p = m_pUGLightList;
                if (p != null)
                {
                    p->RemoveAll();
                }
                m_lights.Clear();
            }
        }

        /// <summary>
        /// 【官方方法说明】
        /// 返回一个能够循环访问光源组的迭代器。
        /// </summary>
        /// <returns>迭代器对象  <see cref="System.Collections.IEnumerator"/>。
        /// 迭代器初始的索引位置位于集合中的第一个元素之前，并且调用 MoveNext 成功地遍历集合中的第一个光源。
        /// </returns> 
        public virtual IEnumerator GetEnumerator()
        {
            return new LightsEnumerator(this);
        }
        #endregion ------------------------------------------------------
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeUnCommonized();
            }
            else
            {
                DisposeUncommonizedCode();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region LightsEnumerator
        internal class LightsEnumerator : IEnumerator
        {
            private int m_current;
            private Lights m_lights;

            public LightsEnumerator(Lights lights)
            {
                m_current = -1;
                this.m_lights = lights;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool MoveNext()
            {
                this.m_current++;
                return this.m_current < this.m_lights.Count;
            }
            public virtual void Reset()
            {
                this.m_current = -1;
            }
            public virtual object Current
            {
                get { return this.m_lights[this.m_current]; }
            }
        }
        #endregion
    }
}
