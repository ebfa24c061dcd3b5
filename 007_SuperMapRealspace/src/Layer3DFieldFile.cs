/*
 * Wraps a native vector-field 3D layer and exposes its display settings as read-only properties.
 * The constructor builds a managed HypsometricSetting wrapper once, and only when the native layer
 * has a setting; the HypsometricSetting getter then returns that cached wrapper. The other getters
 * cast the base-class pointer m_pUGLayer3D to the field-file layer type on each call and read the
 * value straight from the native layer. Every getter throws ObjectDisposedException once that
 * pointer is null.
 */
using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 矢量场数据类。
    /// </summary>
    /// <remarks>
    /// 矢量场数据类包括两种：一种是 .gvf 矢量场数据格式(以下简称 GVF 数据)；另一种是 SuperMap 定义的矢量场数据格式。SuperMap 相关产品支持读取 GVF 场数据文件。
    /// </remarks>
    public class Layer3DFieldFile : Layer3D
    {
        /// <summary>
        /// Set once in the constructor, and null when the native layer reports no setting.
        /// </summary>
        private HypsometricSetting m_hypsometricSetting; 
        internal unsafe Layer3DFieldFile(UGC.UGLayer3D* pUGLayer3D, Layer3Ds layers)
            : base(pUGLayer3D, layers)
        {
            // GetHypsometricSetting is called twice here: once to test for null, then again to
            // build the wrapper.
            if (pUGLayer3D->GetHypsometricSetting() != null)
            {
               m_hypsometricSetting = new HypsometricSetting(pUGLayer3D->GetHypsometricSetting());
            }
            else
            {
               m_hypsometricSetting = null;
            }
        }

        internal override void ClearHandle()
        {
            base.ClearHandle();
        }

        /// <summary>
        /// 获取矢量场的颜色设置对象。
        /// </summary>
        public unsafe HypsometricSetting HypsometricSetting
        {
            get
            {
                if (m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DFieldFile", Data.RS.GetString(Data.RS.HasDisposed));
                }
                return m_hypsometricSetting;
            }
        }

        /// <summary>
        /// 获取矢量场的大小。
        /// </summary>
        public unsafe float ParticleSize
        {
            get
            {
                // The cast leaves a null pointer null, so the check below still catches a cleared
                // handle.
                UGC.UGLayer3DFieldFile* pUGLayerFieldFile = (UGC.UGLayer3DFieldFile*)m_pUGLayer3D;
                if (pUGLayerFieldFile == null)
                {
                    throw new ObjectDisposedException("Layer3DFieldFile", Data.RS.GetString(Data.RS.HasDisposed));
                }
                return pUGLayerFieldFile->GetParticleSize();
            }
        }

        /// <summary>
        /// 获取矢量场的粒子颜色。
        /// </summary>
        public unsafe System.Drawing.Color ParticleColor
        {
            get
            {
                UGC.UGLayer3DFieldFile* pUGLayerFieldFile = (UGC.UGLayer3DFieldFile*)m_pUGLayer3D;
                if (pUGLayerFieldFile == null)
                {
                    throw new ObjectDisposedException("Layer3DFieldFile", Data.RS.GetString(Data.RS.HasDisposed));
                }
                // The native color value is turned into a System.Drawing.Color through
                // Data.Convertor.
                return Data.Convertor.ToColor(pUGLayerFieldFile->GetParticleColor());
            }
        }

        /// <summary>
        /// 获取矢量场的速度缩放比例。
        /// </summary>
        public unsafe float VelocityScale
        {
            get
            {  
                UGC.UGLayer3DFieldFile* pUGLayerFieldFile = (UGC.UGLayer3DFieldFile*)m_pUGLayer3D;
                if (pUGLayerFieldFile == null)
                {
                    throw new ObjectDisposedException("Layer3DFieldFile", Data.RS.GetString(Data.RS.HasDisposed));
                }
                return pUGLayerFieldFile->GetVelocityScale();
            }
        }

        /// <summary>
        /// 获取矢量场的粒子数的密度。
        /// </summary>
        public unsafe float ParicleDensity
        {
            get
            {
                UGC.UGLayer3DFieldFile* pUGLayerFieldFile = (UGC.UGLayer3DFieldFile*)m_pUGLayer3D;
                if (pUGLayerFieldFile == null)
                {
                    throw new ObjectDisposedException("Layer3DFieldFile", Data.RS.GetString(Data.RS.HasDisposed));
                }
                return pUGLayerFieldFile->GetParticleDensity();
            }
        }
    }
}
