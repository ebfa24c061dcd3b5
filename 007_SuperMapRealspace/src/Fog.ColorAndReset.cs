using System;
using System.Drawing;
using UGC;

namespace SuperMap.Realspace
{
    public partial class Fog
    {
        /// <summary>
        /// 雾的颜色。
        /// </summary>
        public unsafe Color Color
        {
            get
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Color.FromArgb(self->GetColor());
            }
            set
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                self->SetColor(value.ToArgb());
            }
        }

        /// <summary>
        /// Copies another fog's settings, the cached mode included, into this one.
        /// </summary>
        internal unsafe void Reset(Fog fog)
        {
            if (m_pUGFog == null)
            {
                throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            m_pUGFog->Copy(fog.m_pUGFog);
            m_fogMode = fog.m_fogMode;
        }

        /// <summary>
        /// Detaches the wrapper; the native fog belongs to its scene, so nothing is freed.
        /// </summary>
        private void unsafe_Dispose()
        {
            ClearHandle();
        }
    }
}
