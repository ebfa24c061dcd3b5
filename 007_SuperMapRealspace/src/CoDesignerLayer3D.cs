using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 场景的协同设计图层。
    /// </summary>
    public class CoDesignerLayer3D
    {
        /// <summary>
        /// Native co-designer layer this wrapper points at. Nothing here frees it. ClearHandle only
        /// nulls the pointer, after which ugcHandle returns null.
        /// </summary>
        private unsafe UGC.UGCoDesignerLayer3D* m_pUGCoDesignerLayer3D;

        private unsafe CoDesignerLayer3D(UGC.UGCoDesignerLayer3D* pUGCoDesignerLayer3D)
        {
            this.m_pUGCoDesignerLayer3D = pUGCoDesignerLayer3D;
        }

        internal static unsafe CoDesignerLayer3D CreateUGCManagedInstance(UGC.UGCoDesignerLayer3D* pUGCoDesignerLayer3D)
        {
            return new CoDesignerLayer3D(pUGCoDesignerLayer3D);
        }

        internal unsafe UGC.UGCoDesignerLayer3D* ugcHandle
        {
            get
            {
                return m_pUGCoDesignerLayer3D;
            }
        }

        internal unsafe void ClearHandle()
        {
            this.m_pUGCoDesignerLayer3D = null;
        }
    }
}
