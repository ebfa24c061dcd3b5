/*
 * Exposes a native vector-file 3D layer to managed code. Members that read native state copy the
 * layer pointer and throw ObjectDisposedException once it is null. They then cast it to
 * UGLayer3DVector* and forward to Module1, converting radians to degrees and native ints to bool.
 * Two managed objects are cached per layer: the style wrapper made in the constructor and an
 * additional setting created on first read. Their setters load values into these cached objects
 * rather than replace them. BestLOD merges LODDistance and the best-LOD value into a dictionary
 * whose size depends on IsLOD.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
using UGC;
using System.Runtime.InteropServices;

namespace SuperMap.Realspace
{
    public class Layer3DVectorFile : Layer3D
    {
        private GeoStyle3D m_geoStyle3D;
        /// <summary>
        /// Created lazily by AdditionalSetting and kept from then on; the setter resets it in
        /// place.
        /// </summary>
        private Layer3DSetting m_layer3DSetting;

        /// <summary>
        /// Wraps a vector file layer; its style is the layer's own native style.
        /// </summary>
        internal unsafe Layer3DVectorFile(UGLayer3D* pUGLayer3D, Layer3Ds layers)
            : base(pUGLayer3D, layers)
        {
            // The Style setter later loads new values into this same instance, so a reference
            // obtained from the getter keeps tracking the layer's style.
            m_geoStyle3D = GeoStyle3D.CreateUGCManagedInstance(Module1.GetLayer3DStyle(pUGLayer3D));
        }

        /// <summary>
        /// 矢量文件中数据的类型。
        /// </summary>
        public unsafe Layer3DVectorFileDataType DataType
        {
            get
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                // The base pointer is reinterpreted as UGLayer3DVector* with no type check, so
                // this object must wrap a vector-file layer.
                return SpaceConvertor.ToLayer3DVectorFileDataType(Module1.GetLayer3DVectorFileDataType((UGLayer3DVector*)(void*)pUGLayer3D));
            }
        }

        internal override void ClearHandle()
        {
            // The base class is cleared before the style, the reverse of the order in
            // Layer3DSettingVector.ClearHandle.
            base.ClearHandle();
            if (m_geoStyle3D != null)
            {
                m_geoStyle3D.ClearHandle();
                m_geoStyle3D = null;
            }
        }

        /// <summary>
        /// 获取或设置该场景文件的三维风格。
        /// </summary>
        /// <returns>该场景文件的三维风格。</returns>
        public unsafe GeoStyle3D Style
        {
            get
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));

                return m_geoStyle3D;
            }
            set
            {
                if (m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                }
                // A null style and a style whose native handle is gone are rejected separately,
                // with ArgumentNullException and ObjectDisposedException.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }

                m_geoStyle3D.Reset(value);
            }
        }

        /// <summary>
        /// 获取该三维图层包围盒的对象。
        /// </summary>
        /// <returns>该三维图层包围盒的对象。</returns>
        public unsafe Volume3D Volume
        {
            get
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                // Each read builds a new Volume3D over the same native layer, so Top, Bottom,
                // Bounds and FileNames set on an earlier instance are not carried over.
                return new Volume3D(pUGLayer3D);
            }
        }

        /// <summary>
        /// 判断是否为快速渲染模式。
        /// </summary>
        /// <returns>是否为快速渲染模式，如果为 true，表示快速渲染，否则为 false。 </returns>
        public unsafe bool IsQuickRender
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                return Module1.GetIsQuickRender((UGLayer3DVector*)(void*)pUGLayer3D) != 0;
            }
        }

        /// <summary>
        /// 获取和设置区分细、粗模型的距离范围，即根据拉近或者拉远后的视点位置到该 3D 图层中心点的距离对此场景进行细节分层。
        /// </summary>
        public unsafe double LODDistance
        {
            get
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                // The same native value is key 0 of BestLOD, so setting either one changes both.
                return Module1.GetLODDistance((UGLayer3DVector*)(void*)pUGLayer3D);
            }
            set
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));

                Module1.SetLODDistance((UGLayer3DVector*)(void*)pUGLayer3D, value);
            }
        }

        /// <summary>
        /// 获取和设置显示细节层次的距离范围。
        /// </summary>
        /// <returns>显示细节层次的距离范围</returns>
        public unsafe Dictionary<int, double> BestLOD
        {
            get
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                // Key 0 always holds the LOD distance, and key 1 with the best-LOD value is added
                // only when IsLOD is true. Example: distance 100 and best LOD 500 give {0: 100, 1:
                // 500} with LOD on and {0: 100} with it off.
                Dictionary<int, double> lods = new Dictionary<int, double>();
                lods.Add(0, Module1.GetLODDistance((UGLayer3DVector*)(void*)m_pUGLayer3D));
                if (IsLOD)
                {
                    lods.Add(1, Module1.GetBestLOD((UGLayer3DVector*)(void*)m_pUGLayer3D));
                }

                return lods;
            }
            set
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));

                if (value == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));

                // The allowed entry count matches LODCount: 2 with LOD on, 1 without.
                int lodCount = IsLOD ? 2 : 1;
                //传入值越界
                if (value.Count > lodCount)
                {
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                }

                // Starting from the current native values lets a caller pass only the key it wants
                // to change; the other value is written back unchanged.
                double high = Module1.GetLODDistance((UGLayer3DVector*)(void*)m_pUGLayer3D);
                double low = Module1.GetBestLOD((UGLayer3DVector*)(void*)m_pUGLayer3D);

                // Only keys 0 and 1 are accepted, and any other key throws before anything is
                // written. With LOD off, a lone key 1 still passes the count check and updates the
                // best-LOD value.
                foreach (int key in value.Keys)
                {
                    if (key == 0)
                    {
                        high = value[key];
                    }
                    else if (key == 1)
                    {
                        low = value[key];
                    }
                    else
                    {
                        throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                    }
                }
                // With LOD on, the distance must not exceed the best-LOD value. Example: with
                // current values 100 and 500, input {0: 600} gives 600 > 500 and throws, while
                // input {1: 800} gives 100 and 800 and is written.
                if (high > low && this.IsLOD)
                {
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                }

                // The best LOD is written before the distance, and both are written even when only
                // one key was supplied.
                Module1.SetBestLOD((UGLayer3DVector*)(void*)m_pUGLayer3D, low);
                Module1.SetLODDistance((UGLayer3DVector*)(void*)m_pUGLayer3D, high);
            }
        }

        /// <summary>
        /// 获取图层对象支持LOD的个数。
        /// </summary>
        public int LODCount
        {
            get
            {
                // Equals the number of entries BestLOD returns and the largest count its setter
                // accepts.
                return IsLOD ? 2 : 1;
            }
        }

        /// <summary>
        ///  是否支持 LOD 渲染。
        /// </summary>
        public unsafe bool IsLOD
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                return Module1.GetIsLOD((UGLayer3DVector*)(void*)pUGLayer3D) != 0;
            }
        }

        /// <summary>
        ///  获取或设置加载地址和法线的起始和终止纬度。
        /// </summary>
        public unsafe double PreloadRange
        {
            get
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                // Stored natively in radians and converted to degrees here, so a native 0.7854
                // reads as about 45.
                return Module1.GetPreloadRange((UGLayer3DVector*)(void*)pUGLayer3D) * 57.29577951308232;
            }
            set
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                // Accepts 0 to 90 degrees inclusive and converts to radians, so 45 is stored as
                // about 0.7854.
                if (value < 0.0 || value > 90.0)
                    throw new ArgumentOutOfRangeException("value", value, RS.GetString(RS.ArgumentOutOfRange));
                Module1.SetPreloadRange((UGLayer3DVector*)(void*)pUGLayer3D, value * 0.017453292519943295);
            }
        }

        public unsafe Layer3DSetting AdditionalSetting
        {
            get
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));

                // Created on the first read and cached, so later reads return the same object.
                if (this.m_layer3DSetting == null)
                {
                    m_layer3DSetting = new Layer3DSettingVector(this);
                }

                return m_layer3DSetting;
            }
            set
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));

                // Reading AdditionalSetting here creates the cached setting on first use, so
                // m_layer3DSetting is set before Reset runs.
                if (this.AdditionalSetting == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.Layer3D_AdditionalSettingInvalid));
                }

                // Settings of another kind are refused by comparing Type, because
                // Layer3DSettingVector.Reset casts its argument to its own class.
                if (this.AdditionalSetting.Type != value.Type)
                {
                    throw new ArgumentException(RS.GetString(RS.Layer3D_InvalidAdditionalSettingType), "value");
                }

                // Values are copied into the cached object instead of replacing it, so references
                // from earlier reads stay current.
                this.m_layer3DSetting.Reset(value);
            }
        }

        /// <summary>
        /// 获取瓦片宽度。
        /// </summary>
        public unsafe double TileWidth
        {
            get
            {
                UGLayer3D* pUGLayer3D = m_pUGLayer3D;
                if (pUGLayer3D == null)
                    throw new ObjectDisposedException("Layer3DVectorFile", RS.GetString(RS.HasDisposed));
                return Module1.GetTileWidth((UGLayer3DVector*)(void*)pUGLayer3D);
            }
        }
    }
}
