/*
 * Wraps a native sun-light object for a scene. CreateUGCManagedInstance stores the pointer, and
 * ClearHandle sets it to null. IsTimeSliderVisible reads or writes the slider flag through
 * ModuleRE and throws ObjectDisposedException after the handle is cleared. ToUGTime and ToDateTime
 * convert between DateTime and the native time struct field by field, to the whole second.
 */
using System;
using System.Text;
using SuperMap.Data;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 模拟场景真实的太阳光。
    /// </summary>
    public class Sun
    {
        private unsafe UGC.UGSunLight* m_pUGSunLight;

        private unsafe Sun(UGC.UGSunLight* pUGSunLight)
        {
            this.m_pUGSunLight = pUGSunLight;
        }

        internal static unsafe Sun CreateUGCManagedInstance(UGC.UGSunLight* pUGSunLight)
        {
            return new Sun(pUGSunLight);
        }

        internal unsafe UGC.UGSunLight* ugcHandle
        {
            get 
            {
                return m_pUGSunLight;
            }
        }

        internal unsafe void ClearHandle()
        {
            this.m_pUGSunLight = null;
        }

        /// <summary>
        /// Passes this sun's pointer and the other sun's pointer to CopySunLight; there is no null
        /// check here.
        /// </summary>
        internal unsafe void Reset(Sun sun)
        {
            ModuleRE.CopySunLight(m_pUGSunLight, sun.m_pUGSunLight);
        }

        internal unsafe NativeLayouts.OgdcTime* ToUGTime(NativeLayouts.OgdcTime* time, System.DateTime dateTime)
        {                           
            // Writes year through second into the struct the caller supplies and returns that same
            // pointer; milliseconds and DateTime.Kind are not carried over.
            ModuleRE.SetOgdcTime(time, dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
            return time;
        }

        internal unsafe DateTime ToDateTime(NativeLayouts.OgdcTime* time)
        {
            // The result has Kind Unspecified. The DateTime constructor throws
            // ArgumentOutOfRangeException if the native fields do not form a valid date.
            DateTime dateTime = new DateTime(ModuleRE.GetOgdcTimeYear(time),
                    ModuleRE.GetOgdcTimeMonth(time),
                    ModuleRE.GetOgdcTimeDay(time),
                    ModuleRE.GetOgdcTimeHour(time),
                    ModuleRE.GetOgdcTimeMinute(time),
                    ModuleRE.GetOgdcTimeSecond(time));
            return dateTime; 
        }

        /// <summary>
        /// 决定显示或隐藏在场景视图左下角的日夜模拟拖动条。
        /// </summary>
        ///<exception cref="System.ObjectDisposedException"></exception>
        public unsafe bool IsTimeSliderVisible
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGSunLight* pUGSunLight = this.m_pUGSunLight;
                if (pUGSunLight == null)
                {
                    throw new ObjectDisposedException("Sun", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native value counts as visible.
                return 0 != ModuleRE.GetTimeSliderVisible(pUGSunLight) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGSunLight* pUGSunLight = this.m_pUGSunLight;
                if (pUGSunLight == null)
                {
                    throw new ObjectDisposedException("Sun", RS.GetString(RS.HasDisposed));
                }
                // Sends true as 1 and false as 0.
                ModuleRE.SetTimeSliderVisible(pUGSunLight, value ? (byte)1 : (byte)0);
            }
        }
    }
}
