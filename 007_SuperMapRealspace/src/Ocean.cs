/*
 * Wraps a native UGOcean pointer handed over by other code in the assembly and exposes whether sea
 * spray is shown. Instances come only from CreateUGCManagedInstance, since the constructor is
 * private, and the pointer is stored as given; nothing in this class frees it. ClearHandle cuts
 * the link, after which IsShowSpray throws ObjectDisposedException.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using SuperMap.Data;
namespace SuperMap.Realspace
{
    /// <summary>
    /// 【官方类说明】
    /// 海的对象类。
    /// </summary>
    /// <seealso cref="SuperMap.Realspace.Scene"/>
    public class Ocean
    {
        #region ---------------------------------------------------------- new Methods
        /// <summary>
        /// 【组件开发使用】
        /// 根据指定的非托管内存地址创建 SuperMap.Realspace.Ocean 对象。
        /// </summary>
        /// <param name="pUGOcean">指向本地缓冲区的指针。</param>
        /// <returns>一个新的 SuperMap.Realspace.Ocean 对象</returns>
        internal static unsafe Ocean CreateUGCManagedInstance(UGC.UGOcean* pUGOcean)
        {
            // The pointer is stored without a null check; a null pointer yields an Ocean whose
            // IsShowSpray throws at once.
            Ocean iOcean = new Ocean(pUGOcean);

            return iOcean;
        }
        #endregion
        #region ---------------------------------------------------------- internal UGCHandle

        /// <summary>
        /// 获取对象的原始指针(供内部使用)
        /// </summary>
        internal unsafe UGC.UGOcean* ugcHandle
        {
            get
            {
                return m_pUGOcean;
            }
        }

        /// <summary>
        /// 清除与之相关的原始指针(供内部使用)
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGOcean = null;
        }

        #endregion
        #region ---------------------------------------------------------- Fields
        /// <summary>
        /// 对象重置方法。
        /// </summary>
        /// <param name="ocean"></param>
        internal unsafe void Reset(Ocean ocean)
        {
            // Passes the other Ocean's native pointer to the native Reset of this object's
            // pointer.
            m_pUGOcean->Reset(ocean.m_pUGOcean);
        }
        /// <summary>
        /// 【官方属性说明】
        /// 是否显示海面飞沫。
        /// </summary>
        public unsafe bool IsShowSpray
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean",RS.GetString(RS.HasDisposed));
                }
                else
                {
                    // The native getter returns a pointer to a single byte; that byte is read here
                    // and any non-zero value counts as true.
                    byte result = *m_pUGOcean->GetEnbaleSpray();
                    return result != 0;
                }
            }
        }
        private unsafe UGC.UGOcean* m_pUGOcean;
        #endregion ------------------------------------------------------

        #region ---------------------------------------------------------- unPublic constructor
        private unsafe Ocean(UGC.UGOcean* pOcean)
        {
            m_pUGOcean = pOcean;
        }
        #endregion
    }
}
