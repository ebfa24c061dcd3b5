/*
 * Holds a native pointer for a three-dimensional root object and exposes one lazily created shared
 * instance through SingleInstance. Both explicit disposal and finalization end in ClearHandle.
 */
using System;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
    /// <summary>
    /// Root3D 对象持有三维根对象的句柄，并提供唯一的静态实例。
    /// </summary>
    internal partial class Root3D : IDisposable
    {
        /// <summary>
        /// Native handle returned as is by ugcHandle.
        /// </summary>
        private unsafe void* m_pRoot3D;
        /// <summary>
        /// Created on the first SingleInstance read and kept afterward.
        /// </summary>
        private static Root3D sm_singleInstance;

        /// <summary>
        /// Finalizes an instance of the Root3D class.
        /// </summary>
        ~Root3D()
        {
            // Finalization takes the disposing false path.
            this.Dispose(false);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This path and the finalizer path both end in ClearHandle.
                this.Dispose_Finalize();                
            }
            else
            {
                this.ClearHandle();
            }
        }

        private void Dispose_Finalize()
        {
            this.ClearHandle();
        }

        #region IDisposable 成员

        /// <summary>
        /// 用户调用该方法来释放 Root3D 对象所占用的资源
        /// </summary>              
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization stops ClearHandle from running a second time through the
            // finalizer.
            GC.SuppressFinalize(this);
        }

        #endregion


        /// <summary>
        /// 获取在对象实例的非托管代码部件中标识对象的句柄值。
        /// </summary>
        public unsafe void* ugcHandle
        {
            get
            {
                // Returns the raw pointer as is, with no disposal check.
                return this.m_pRoot3D;
            }
        }

        /// <summary>
        /// 获取 Root3D 类唯一的静态实例。 
        /// </summary>
        public static Root3D SingleInstance
        {
            get
            {
                // There is no locking. The instance is created only when the field is still null.
                if (sm_singleInstance == null)
                {
                    sm_singleInstance = new Root3D();
                }
                return sm_singleInstance;
            }
        }
    }
}
