using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// Base class for per-layer display settings. A setting with no layer, or whose layer has no
    /// native handle, counts as disposed.
    /// </summary>
    unsafe public abstract class Layer3DSetting
    {
        internal Layer3D m_layer3D;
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
        }
        /// <summary>
        /// Copies the values of another setting of the same concrete type into this one.
        /// </summary>
        internal abstract void Reset(Layer3DSetting layer3DSetting);
        internal bool IsDisposed
        {
            get
            {
                // A detached setting is treated as disposed, so most members throw until it is
                // attached to a layer.
                if (m_layer3D == null || m_layer3D.ugcHandle == null)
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
