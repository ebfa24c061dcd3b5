using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>坐标转换回调接口。</para>
    /// </summary>
    public abstract class CoordSysTransRunnable
    {
        /// <summary>
        /// These fields are set only through the internal setters below; a new instance holds null
        /// systems and parameter until they are called.
        /// </summary>
        internal PrjCoordSys m_sourcePrj;
        internal PrjCoordSys m_targetPrj;
        internal CoordSysTransMethod m_method;
        internal CoordSysTransParameter m_parameter;
        internal GCHandle m_selfHandle;


        /// <summary>
        /// 在继承类中需要实现Run方法，Run方法包含坐标转化的具体的实现。
        /// </summary>
        /// <param name="args">参数类型。</param>
        public abstract void Run(CoordSysTransRunnableArgs args);

        /// <summary>
        /// <para>构造坐标转换回调接口的类型。</para>
        /// </summary>
        protected CoordSysTransRunnable()
        {
        }

        /// <summary>
        /// <para>源坐标系</para>
        /// </summary>
        protected PrjCoordSys SourcePrj
        {
            get { return m_sourcePrj; }
        }

        /// <summary>
        /// <para>目标坐标系</para>
        /// </summary>
        protected PrjCoordSys TragetPrj
        {
            get { return m_targetPrj; }
        }

        /// <summary>
        /// <para>坐标系转换的类型</para>
        /// </summary>
        protected CoordSysTransMethod TransMethod
        {
            get { return m_method; }
        }

        /// <summary>
        /// <para>坐标系转换的参数</para>
        /// </summary>
        protected CoordSysTransParameter TransParameter
        {
            get { return m_parameter; }
        }


        internal void SetrSourcePrj(PrjCoordSys val)
        {
            m_sourcePrj = val;
        }

        internal void SetTargetPrj(PrjCoordSys val)
        {
            m_targetPrj = val;
        }

        internal void SetMethod(CoordSysTransMethod val)
        {
            m_method = val;
        }

        internal void SetParameter(CoordSysTransParameter val)
        {
            m_parameter = val;
        }

        internal IntPtr GetGCHandle()
        {
            // A weak handle does not keep this object alive, so the caller must hold a strong
            // reference for as long as native code may call back with the pointer.
            GCHandle selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            // Each call allocates a new handle and overwrites the stored one, so a second call
            // without FreeGCHandle leaks the earlier handle.
            m_selfHandle = selfHandle;
            // The reference to the GCHandle is saved in an object
            // member variable. This allows a static method to
            // be used as the callback, with the reference to the
            // object that wraps the callback passed as ContextData.
            return GCHandle.ToIntPtr(m_selfHandle);
        }

        internal void FreeGCHandle()
        {
            // The IsAllocated check makes repeated calls harmless and allows calling this before
            // any handle exists.
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
    }
}
