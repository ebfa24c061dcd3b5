/*
 * Wraps a native UGFog pointer and exposes its mode, density, start and end distance and on/off
 * state. The native object has no separate "enabled" flag: a native mode of NONE means off. The
 * class therefore keeps the chosen mode in a managed field, so the fog can be switched off and on
 * again without losing that mode. Every member throws ObjectDisposedException once ClearHandle has
 * nulled the pointer. While m_isDisposable is false, as the constructor leaves it, Dispose()
 * throws InvalidOperationException instead of releasing anything.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using SuperMap.Data;
using System.ComponentModel;
using System.Globalization;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 雾效果类。
    /// </summary>
 
    public partial class Fog:IDisposable
    {
        /// <summary>
        /// Set by the constructor and only nulled by ClearHandle. Every public member checks it for
        /// null before any native call.
        /// </summary>
        private unsafe UGFog* m_pUGFog;
        /// <summary>
        /// Managed copy of the selected mode. It is kept while the native mode is NONE, so
        /// IsEnabled = true can restore it.
        /// </summary>
        private FogMode m_fogMode;

        /// <summary>
        /// Read only by safe_Dispose. If it is false, an explicit Dispose() fails rather than
        /// releasing the native fog.
        /// </summary>
        private bool m_isDisposable;

        /// <summary>
        /// If the native fog starts disabled (NONE), the cached mode defaults to EXP. Enabling it
        /// later then turns on exponential fog.
        /// </summary>
        internal unsafe Fog(UGFog* ugFog)
        {
            m_pUGFog = ugFog;
            if (ugFog->GetMode() == UGC.FogMode.NONE)
            {
                m_fogMode = FogMode.EXP;
            }
            else
            {
                m_fogMode = SpaceConvertor.ToFogMode(ugFog->GetMode());
            }
            
            m_isDisposable = false;
        }

        internal unsafe UGFog* ugcHandle
        {
            get
            {
                return m_pUGFog;
            }
        }


        /// <summary>
        /// Only drops the pointer. The native fog is not released here. Afterwards every property
        /// and ToString throw ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGFog = null;     
        }
        /// <summary>
        /// Reached from Dispose(true). It refuses with InvalidOperationException unless
        /// m_isDisposable is true, and only then runs unsafe_Dispose.
        /// </summary>
        private void safe_Dispose()
        {
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
            }
            unsafe_Dispose();
        }



        /// <summary>
        /// 雾类型：None, Linear, Exponential
        /// </summary>
        public unsafe FogMode Mode
        {
            // Returns the cached mode, not the native one. While the fog is disabled, this still
            // reports the mode that enabling will apply.
            get
            {
                if (m_pUGFog == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return m_fogMode;
            }
            set
            {
                if (m_pUGFog == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Rejects casts of numbers that name no FogMode member, for example (FogMode)99,
                // before anything is stored.
                if (!Enum.IsDefined(typeof(FogMode), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value,
                        typeof(FogMode));
                }

                // The cache is always updated. The native mode is written only while the fog is
                // enabled, so setting Mode on a disabled fog does not switch it on.
                m_fogMode = value;
                if (m_pUGFog->GetMode() != UGC.FogMode.NONE)
                {
                    m_pUGFog->SetMode(SpaceConvertor.ToUGFogMode(m_fogMode));
                }
            }
        }


        /// <summary>
        /// 雾的浓密度。Mode 为Exponential 时有效。
        /// </summary>
        public unsafe Double Density
        {
            get
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return self->GetDensity();
            }
            set
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Accepts 0 through 1 inclusive. For example, 1.0 is stored and 1.5 throws
                // ArgumentOutOfRangeException before any native call.
                if ((value < 0) || (value > 1))
                {
                    throw new ArgumentOutOfRangeException("value", value, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }

                self->SetDensity(value);
            }
        }


        /// <summary>
        /// 雾的起始距离，Mode 为Linear 时有效。
        /// </summary>
        public unsafe Double StartDistance
        {
            get
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return self->GetStartDistance();
            }
            set
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Uses the same 0 to 1 inclusive bounds check as Density before writing to the
                // native fog.
                if ((value < 0) || (value > 1))
                {
                    throw new ArgumentOutOfRangeException("value", value, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }

                self->SetStartDistance(value);
            }
        }



        /// <summary>
        /// 雾的终止距离，Mode 为Linear 时有效。
        /// </summary>
        public unsafe Double EndDistance
        {
            get
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return self->GetEndDistance();
            }
            set
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Uses the same 0 to 1 inclusive bounds check. No check ties EndDistance to
                // StartDistance.
                if ((value < 0) || (value > 1))
                {
                    throw new ArgumentOutOfRangeException("value", value, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }

                self->SetEndDistance(value);
            }
        }
       

        /// <summary>
        /// 雾效果是否显示
        /// </summary>
        public unsafe bool IsEnabled
        {
            get
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Enabled means the native mode is anything other than NONE.
                return self->GetMode() == UGC.FogMode.NONE ? false : true;
            }
            set
            {
                UGFog* self = m_pUGFog;
                if (self == null)
                {
                    throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                
                // Turning on writes the cached mode back to the native fog. Turning off writes
                // NONE and leaves m_fogMode untouched, so an off/on cycle restores the previous
                // mode.
                if (value)
                {
                    m_pUGFog->SetMode(SpaceConvertor.ToUGFogMode(m_fogMode));
                }
                else
                {
                    self->SetMode(UGC.FogMode.NONE);
                }
            }
        }


        /// <summary>
        /// 雾的相关设置的字符串
        /// </summary>
        public override unsafe string ToString()
        {
            // Each property read below repeats its own disposed check. The early check makes a
            // disposed fog throw before any text is built.
            if (m_pUGFog == null)
            {
                throw new ObjectDisposedException("Fog", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            StringBuilder builder = new StringBuilder();
            builder.Append("{Mode=");
            builder.Append(Mode.ToString());
            builder.Append(",Color=");
            System.Drawing.Color tempColor = Color;
            builder.Append(tempColor.ToString());
            builder.Append(",Density=");
            double tempDouble = Density;
            // Numbers are formatted with the current culture, so 0.5 may appear as "0,5" under a
            // culture that uses a comma decimal separator.
            builder.Append(tempDouble.ToString(CultureInfo.CurrentCulture));
            builder.Append(",StartDistance=");
            tempDouble = StartDistance;
            builder.Append(tempDouble.ToString(CultureInfo.CurrentCulture));
            builder.Append(",EndDistance=");
            tempDouble = EndDistance;
            builder.Append(tempDouble.ToString(CultureInfo.CurrentCulture));
            builder.Append(",IsEnabled=");
            bool tempBool = IsEnabled;
            builder.Append(tempBool.ToString());
            builder.Append("}");
            return builder.ToString();
        }

        #region IDispose 成员

        /// <summary>
        /// When disposing is true (explicit Dispose), the call goes through safe_Dispose and its
        /// m_isDisposable gate. When false, it calls unsafe_Dispose directly, without the gate.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs (UnmanagedType.U1)]
            bool disposing)
        {
            if (disposing)
            {
                safe_Dispose();
            }
            else
            {
                unsafe_Dispose();
            }
        }



        /// <summary>
        /// If Dispose(true) throws, for example because m_isDisposable is false, SuppressFinalize
        /// is never reached.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }



        #endregion
    }
}
