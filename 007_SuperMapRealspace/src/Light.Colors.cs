using System;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    internal partial class Light
    {
        /// <summary>
        /// 光源的漫反射颜色。
        /// </summary>
        public unsafe Color DiffuseColor
        {
            get
            {
                // Each accessor checks the pointer before dereferencing it. Lights calls
                // ClearHandle on its lights, which leaves a Light object alive with a null
                // pointer.
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                // The native colour is a 32-bit ARGB integer, so alpha is kept in both directions.
                return Color.FromArgb(m_pUGLight->GetDiffuseColor());
            }
            set
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                m_pUGLight->SetDiffuseColor(value.ToArgb());
            }
        }

        /// <summary>
        /// 光源的镜面反射颜色。
        /// </summary>
        public unsafe Color SpecularColor
        {
            get
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                return Color.FromArgb(m_pUGLight->GetSpecularColor());
            }
            set
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                m_pUGLight->SetSpecularColor(value.ToArgb());
            }
        }

        /// <summary>
        /// 光源的环境光颜色。
        /// </summary>
        public unsafe Color AmbientColor
        {
            get
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                return Color.FromArgb(m_pUGLight->GetAmbientColor());
            }
            set
            {
                if (m_pUGLight == null)
                {
                    throw new ObjectDisposedException("Light", RS.GetString(RS.HasDisposed));
                }
                m_pUGLight->SetAmbientColor(value.ToArgb());
            }
        }
    }

    internal partial class Lights
    {
        /// <summary>
        /// Detaches every light and lets go of the native light list.
        /// </summary>
        private unsafe void DisposeUncommonizedCode()
        {
            // Lights are detached before the list is cleared, so any Light a caller still holds
            // throws ObjectDisposedException instead of using the native light. A null list skips
            // straight to Clearhandle.
            if (m_lights != null)
            {
                foreach (Light light in m_lights)
                {
                    light.ClearHandle();
                }
                m_lights.Clear();
            }
            Clearhandle();
        }
    }
}
