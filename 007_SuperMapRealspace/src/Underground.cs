/*
 * Wraps a native underground object for a scene behind a single Depth property. Instances come
 * from CreateUGCMangedInstance, and ClearHandle sets the pointer to null. Reset passes this
 * object's pointer and another object's pointer to CopyUnderground. Depth reads and writes through
 * ModuleRE, throws ObjectDisposedException after ClearHandle, and rejects negative values when it
 * is set.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;


namespace SuperMap.Realspace
{
    /// <summary>
    /// 场景地下层管理模块。
    /// 对于大部分影像由天空、植被、山川、河流等大规模自然景物组成的场景，
    /// 摄像机视点从地面上的某点移动到地下时，一般希望能够透过地表看到地下的场景，虽然Realspace Grid模型是空心的，
    /// 但在默认情况下，地下的场景仍然是隐藏的。
    /// 通过地下层管理模块可以实现这中场景的地下漫游效果。系统支持对场景地下层中添加模型对象。
    /// </summary>
    public class Underground 
    {
        private unsafe UGC.UGUnderground* m_pUGUnderground;

        /// <summary>
        /// Private, so instances are made through CreateUGCMangedInstance.
        /// </summary>
        private unsafe Underground(UGC.UGUnderground* pUGUnderground)
        {
            this.m_pUGUnderground = pUGUnderground;
        }    

        internal static unsafe Underground CreateUGCMangedInstance(UGC.UGUnderground* pUGUnderground)
        {
            return new Underground(pUGUnderground);
        }

        internal unsafe UGC.UGUnderground* ugcHandle
        {
            get
            {
                return this.m_pUGUnderground;
            }
        }

        internal unsafe void ClearHandle()
        {
            // Only sets the pointer to null; Depth then throws ObjectDisposedException.
            this.m_pUGUnderground = null;
        }

        internal unsafe void Reset(Underground pUnderground)
        {
            // Neither pointer is checked for null here.
            ModuleRE.CopyUnderground(this.m_pUGUnderground, pUnderground.m_pUGUnderground);
        }

        /// <summary>
        /// 返回或设置地下场景的模拟深度。当地下模式打开后，用户可以漫游的地下深度。单位为米，默认为100。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public unsafe double Depth
        {
            get
            {
                UGC.UGUnderground* pUGUnderground = this.m_pUGUnderground;
                if (pUGUnderground == null)
                {
                    throw new ObjectDisposedException("Underground", RS.GetString(RS.HasDisposed));
                }
                // Returns the native depth unchanged.
                return ModuleRE.GetUndergroundDepth(pUGUnderground);
            }
            set
            {
                UGC.UGUnderground* pUGUnderground = this.m_pUGUnderground;
                if (pUGUnderground == null)
                {
                    throw new ObjectDisposedException("Underground", RS.GetString(RS.HasDisposed));
                }
                // Only negative values are rejected; e.g. -1 throws, while 0 and 100 are accepted.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("Underground", RS.GetString(RS.ArgumentOutOfRange));
                }
                ModuleRE.SetUndergroundDepth(pUGUnderground, value);
            }
        }
    }
}
