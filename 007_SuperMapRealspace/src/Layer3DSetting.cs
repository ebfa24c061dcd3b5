using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// Base class for per-layer display settings. A setting made by its public constructor keeps
    /// its own values until a layer holds it; one that a layer held is disposed once that layer is gone.
    /// </summary>
    unsafe public abstract class Layer3DSetting
    {
        internal Layer3D m_layer3D;
        private bool m_isCleared;
        internal Layer3DSetting()
        {
            m_layer3D=null;
        }
        internal Layer3DSetting(Layer3D layer)
        {
            this.m_layer3D=layer;
        }
        internal virtual void ClearHandle()
        {
            this.m_layer3D=null;
            m_isCleared=true;
        }
        /// <summary>
        /// Copies the values of another setting of the same concrete type into this one.
        /// </summary>
        internal abstract void Reset(Layer3DSetting layer3DSetting);
        internal bool IsDisposed
        {
            get
            {
                if (m_isCleared || (m_layer3D != null && m_layer3D.ugcHandle == null))
                {
                    return true;
                }
                return false;
            }
        }
        public abstract Layer3DSettingType Type
        {
            get;
        }
    }
}
