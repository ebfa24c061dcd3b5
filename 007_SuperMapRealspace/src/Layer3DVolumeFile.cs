/*
 * Wraps a volume-data layer and exposes its data value range, its top and bottom distances and an
 * optional hypsometric setting. The value properties go to UGC on each access, with the layer
 * pointer cast to UGLayer3DVolumeFile*. The hypsometric wrapper is built once in the constructor.
 * Every accessor throws ObjectDisposedException once the base pointer is null.
 */
using System;
using System.Text;
using UGC;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 表示 SuperMap 体数据格式的三维图层。
    /// </summary>
    public class Layer3DVolumeFile : Layer3D
    {
        #region Overridden Methods
        internal unsafe Layer3DVolumeFile(UGLayer3D* pUGLayer3D, Layer3Ds layers)
            : base(pUGLayer3D, layers)
        {
            // The wrapper is built only when UGC returns a non-null hypsometric pointer; otherwise
            // the field stays null and HypsometricSetting returns null. GetVolumeHypsometric is
            // called twice, once to test and once to build.
            if (UGC.UGC.GetVolumeHypsometric(pUGLayer3D) != null)
            {
                m_hypsometricSetting = new HypsometricSetting(UGC.UGC.GetVolumeHypsometric(pUGLayer3D));
            }
            else
            {
                m_hypsometricSetting = null;
            }
        }

        #region 清除handle
        /// <summary>
        /// Adds no cleanup of its own and defers entirely to the base.
        /// </summary>
        internal override unsafe void ClearHandle()
        {
            base.ClearHandle();
        }
        #endregion
        #endregion

        /// <summary>
        /// 体最小数据值。
        /// </summary>
        public unsafe double MinDataValue
        {
            get
            {
                UGLayer3D* pUGLayer3D = this.m_pUGLayer3D;
                if (pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVolumeFile", RS.GetString(RS.HasDisposed));
                }

                // MinDataValue and MaxDataValue are read-only and are read fresh from UGC on every
                // access.
                return UGC.UGC.GetVolumeMinValue((UGC.UGLayer3DVolumeFile*)pUGLayer3D);
            }
        }

        /// <summary>
        /// 体最大数据值。
        /// </summary>
        public unsafe double MaxDataValue
        {
            get
            {
                UGLayer3D* pUGLayer3D = this.m_pUGLayer3D;
                if (pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVolumeFile", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGC.GetVolumeMaxValue((UGC.UGLayer3DVolumeFile*)pUGLayer3D);
            }
        }

        /// <summary>
        /// Assigned only in the constructor; it may be null for a layer without a hypsometric
        /// setting.
        /// </summary>
        HypsometricSetting m_hypsometricSetting;
        /// <summary>
        /// 超大体的分层设色设置。
        /// </summary>
        public unsafe HypsometricSetting HypsometricSetting
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVolumeFile", RS.GetString(RS.HasDisposed));
                }
                // Returns the cached wrapper or null; nothing is created here.
                return m_hypsometricSetting;
            }
        }

        /// <summary>
        /// 获取或设置体数据视景体的顶面距离。
        /// </summary>
        public unsafe double Top
        {
            get
            {
                UGLayer3D* pUGLayer3D = this.m_pUGLayer3D;
                if (pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVolumeFile", RS.GetString(RS.HasDisposed));
                }

                // Top and Bottom pass doubles through unchanged, and this class checks neither
                // their range nor that Top lies above Bottom.
                return UGC.UGC.GetVolumeTop((UGC.UGLayer3DVolumeFile*)pUGLayer3D);
            }
            set
            {
                UGLayer3D* pUGLayer3D = this.m_pUGLayer3D;
                if (pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVolumeFile", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetVolumeTop((UGC.UGLayer3DVolumeFile*)pUGLayer3D, value);
            }
        }

        /// <summary>
        /// 获取或设置体数据视景体的底面距离。
        /// </summary>
        public unsafe double Bottom
        {
            get
            {
                UGLayer3D* pUGLayer3D = this.m_pUGLayer3D;
                if (pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVolumeFile", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGC.GetVolumeBottom((UGC.UGLayer3DVolumeFile*)pUGLayer3D);
            }
            set
            {
                UGLayer3D* pUGLayer3D = this.m_pUGLayer3D;
                if (pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVolumeFile", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetVolumeBottom((UGC.UGLayer3DVolumeFile*)pUGLayer3D, value);
            }
        }

    }
}
