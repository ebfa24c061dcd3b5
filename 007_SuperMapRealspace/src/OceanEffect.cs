/*
 * Wraps a UGTritonOcean pointer and exposes ocean effect settings: reflection, quality, spray, sea
 * level, wind speed and wind direction. Each property reads or writes the native object through
 * UGC on every access and keeps no managed copy. Instances are created only through
 * CreateUGCManagedInstance. ClearHandle nulls the pointer, after which every property throws
 * ObjectDisposedException, and Reset hands this pointer and another instance's pointer to
 * CopyOcean.
 */
using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 海洋特效类。
    /// <remarks>
    /// 该类是对一副海洋对象的抽象，用于对海洋特效的设置。
    /// 主要包括海洋对象的水面反射、流体粒子效果、海平面高度设置和风速设置。
    /// </remarks>
    /// </summary>
    public class OceanEffect
    {
        /// <summary>
        /// Null once ClearHandle runs; every property checks it first.
        /// </summary>
        private unsafe UGTritonOcean* m_pUGOcean;

        private unsafe OceanEffect(UGTritonOcean* pOcean)
        {
            this.m_pUGOcean = pOcean;
        }

        /// <summary>
        /// The constructor is private, so this factory is the only way to build the wrapper around
        /// an existing pointer.
        /// </summary>
        internal static unsafe OceanEffect CreateUGCManagedInstance(UGTritonOcean* pUGOcean)
        {
            return new OceanEffect(pUGOcean);
        }

        /// <summary>
        /// Exposes the raw pointer to other code in the assembly, and returns null after
        /// ClearHandle.
        /// </summary>
        internal unsafe UGTritonOcean* ugcHandle
        {
            get
            {
                return m_pUGOcean;
            }
        }

        /// <summary>
        /// Only forgets the pointer; nothing is released here.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pUGOcean = null;
        }

        /// <summary>
        /// Neither this pointer nor ocean's is checked for null before CopyOcean, so both wrappers
        /// must still be live and ocean itself must not be null.
        /// </summary>
        internal unsafe void Reset(OceanEffect ocean)
        {
            UGC.UGC.CopyOcean(this.m_pUGOcean, ocean.m_pUGOcean);
        }

        /// <summary>
        /// 获取或设置海洋特效是否有水面反射效果。
        /// </summary>
        public unsafe bool IsReflectEnable
        {
            get
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                // The pointer is copied to a local before the check, so the check and the call use
                // the same value.
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                // Any nonzero flag reads as true, and the setter writes 1 or 0.
                return (UGC.UGC.GetOceanReflectEnable(pUGOcean) != 0 ? true : false);
            }
            set
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetOceanReflectEnable(pUGOcean, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置海洋特效模拟质量。
        /// </summary>
        public unsafe OceanQuality Quality
        {
            get
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                // Converts by numeric value between OceanQuality and
                // UGRenderObject.AnalysisQuality, so both enums must keep matching values for a
                // setting to round-trip.
                return (OceanQuality)UGC.UGC.GetOceanQuality(pUGOcean);
            }
            set
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                // An OceanQuality value with no matching AnalysisQuality member is still cast and
                // passed on; no check is made.
                UGC.UGC.SetOceanQuality(pUGOcean, (UGRenderObject.AnalysisQuality)value);
            }
        }
        /// <summary>
        /// 获取或设置海洋特效是否有水面撞击效果。
        /// </summary>
        public unsafe bool SprayEnable
        {
            get
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                // Uses the same nonzero-to-true mapping as IsReflectEnable.
                return (UGC.UGC.GetOceanSprayEnable(pUGOcean) != 0 ? true : false);
            }
            set
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetOceanSprayEnable(pUGOcean, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置海平面高度。
        /// </summary>
        public unsafe double SeaLevel
        {
            get
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }
                // Sea level, wind speed and wind direction pass doubles straight through, with no
                // range check or unit conversion on this side.
                return UGC.UGC.GetOceanSeaLevel(pUGOcean);
            }
            set
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetOceanSeaLevel(pUGOcean, value);
            }
        }

        /// <summary>
        /// 获取或设置水面风速。
        /// </summary>
        public unsafe double WindSpeed
        {
            get
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                return (UGC.UGC.GetOceanWindSpeed(pUGOcean));
            }
            set
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetOceanWindSpeed(pUGOcean, value);
            }
        }

        /// <summary>
        ///获取或设置风的方向。
        /// </summary>
        public unsafe double WindDirection
        {
            get
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGC.GetOceanWindDirection(pUGOcean);
            }
            set
            {
                UGTritonOcean* pUGOcean = this.m_pUGOcean;
                if (pUGOcean == null)
                {
                    throw new ObjectDisposedException("Ocean", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetOceanWindDirection(pUGOcean, value);
            }
        }

    }
}
