/*
 * Wraps two native sky objects, a true-sky effect and a sky dome, in one managed Sky. Instances
 * come only from CreateUGCManagedInstance, which stores the pointers it is given, and ClearHandle
 * sets both to null. Every public property reads or writes the true-sky effect through ModuleRE
 * and throws ObjectDisposedException once that pointer is null. The sky dome is used only by
 * Reset, which copies each part from another Sky wherever both sides have that part.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using SuperMap.Data;
using UGC;


namespace SuperMap.Realspace
{
    /// <summary>
    /// 场景天空对象。
    /// </summary>
    public class Sky
    {
        /// <summary>
        /// The pointer that every public property goes through.
        /// </summary>
        private unsafe UGC.UGTrueSky* m_pUGSkyEffect;

        /// <summary>
        /// Used only by Reset and skyDomeUgcHandle.
        /// </summary>
        private unsafe UGC.UGSkyDome* m_pUGSkyDome;
      

        /// <summary>
        /// Private, so instances are made through CreateUGCManagedInstance; either pointer may be
        /// null.
        /// </summary>
        private unsafe Sky(UGC.UGSkyDome* pUGSkyDome, UGC.UGTrueSky* pUGTrueSky)
        {
            this.m_pUGSkyDome = pUGSkyDome;
            this.m_pUGSkyEffect = pUGTrueSky;
        } 


        internal static unsafe Sky CreateUGCManagedInstance(UGC.UGSkyDome* pUGSkyDome, UGC.UGTrueSky* pUGTrueSky)
        {           
            return new Sky(pUGSkyDome, pUGTrueSky);
        }

        internal unsafe UGC.UGSkyDome* skyDomeUgcHandle
        {
            get
            {
                return m_pUGSkyDome;
            }
        }

        internal unsafe UGC.UGTrueSky* trueSkyUgcHandle
        {
            get
            {
                return this.m_pUGSkyEffect;
            }
        }

        /// <summary>
        /// Only sets the pointers to null; after this, every public property throws
        /// ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGSkyDome = null;
            m_pUGSkyEffect = null;
        }

        /// <summary>
        /// Copies the true-sky part only when both this sky and atmosphere have one, then copies
        /// the dome part the same way. A part that is missing on either side is skipped without an
        /// error.
        /// </summary>
        internal unsafe void Reset(Sky atmosphere)
        {          
            UGC.UGTrueSky* pUGTrueSky = atmosphere.m_pUGSkyEffect;
            if (pUGTrueSky != null)
            {
                UGC.UGTrueSky* pUGtruesky = m_pUGSkyEffect;
                if (pUGtruesky != null)
                {
                    // This sky's pointer is passed first and atmosphere's pointer second.
                    ModuleRE.CopyTrueSky(pUGtruesky, pUGTrueSky);
                }
            }

            UGC.UGSkyDome* pUGSkyDome = atmosphere.m_pUGSkyDome;
            if (pUGSkyDome != null)
            {
                UGC.UGSkyDome* pUGSky = m_pUGSkyDome;
                if (pUGSky != null)
                {
                    ModuleRE.CopySkyDome(pUGSky, pUGSkyDome);
                }
            }  
        }

        /// <summary>
        /// 判断该天空对象是否可见（bool型），默认为可见。
        /// </summary>
        ///<exception cref="System.ObjectDisposedException"></exception>
        public unsafe bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native byte counts as visible.
                return 0 != ModuleRE.GetTrueSkyVisible(pUGTrueSky) ? true : false;      
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Sends true as 1 and false as 0.
                ModuleRE.SetTrueSkyVisible(pUGTrueSky, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 返回或设置风速。单位为m/s，其合理的区间在（0～100）范围中。风速使云移动得更快，并且风速越大，空气中的雾气越重。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public unsafe double WindSpeed
        {
            get
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Returns the native value unchanged.
                return ModuleRE.GetWindSpeed(pUGTrueSky);
            }
            set
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Passes the value on unchecked; this setter does not enforce the 0–100 range
                // given in the summary.
                ModuleRE.SetWindSpeed(pUGTrueSky, value);
            }
        }

        /// <summary>
        /// 返回或设置风速方向，即风速的矢量。作用于降水粒子与云的移动方向。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public unsafe double WindDirection
        {
            get
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Returns the native direction unchanged.
                return ModuleRE.GetWindDirection(pUGTrueSky);
            }
            set
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Passes the value on with no range check.
                ModuleRE.SetWindDirection(pUGTrueSky, value);
            }
        }

        /// <summary>
        /// 返回或设置降水类型。在场景中是否有雨雪由此决定。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public unsafe PrecipitationTypes PrecipitationType
        {
            get
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Casts the native integer to the PrecipitationTypes member that has the same
                // numeric value.
                return (PrecipitationTypes)ModuleRE.GetPrecipitationType(pUGTrueSky);
            }
            set
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Casts back to the native enum by numeric value, with no check that the value is
                // a defined member.
                ModuleRE.SetPrecipitationType(pUGTrueSky, (UGC.UGPrecipitationTypes)value);
            }
        }

        /// <summary>
        /// 返回或设置降水速率（即囤积率）。表示降水的强度。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public unsafe double PrecipitationRate
        {
            get
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Returns the native rate unchanged.
                return ModuleRE.GetPrecipitationRate(pUGTrueSky);
            }
            set
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Passes the rate on with no range check.
                ModuleRE.SetPrecipitationRate(pUGTrueSky, value);
            }
        }

        /// <summary>
        /// 返回或设置云的数量。取值范围为0～3。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public unsafe CloudConditions CloudCondition
        {
            get
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // Casts the native preset to the CloudConditions member that has the same numeric
                // value.
                return (CloudConditions)ModuleRE.GetCloudCondition(pUGTrueSky);
            }
            set
            {
                UGC.UGTrueSky* pUGTrueSky = this.m_pUGSkyEffect;
                if (pUGTrueSky == null)
                {
                    throw new ObjectDisposedException("Sky", RS.GetString(RS.HasDisposed));
                }
                // The cast is by numeric value with no range check, so a value outside 0–3 is
                // passed on as it is.
                ModuleRE.SetCloudCondition(pUGTrueSky, (UGC.UGConditionPresets)value);
            }
        }
    }
}
