/*
 * Represents a 3D layer of dynamic objects. It reuses the base Layer3D native pointer and casts it
 * to the native dynamic layer type to read and write the update interval and a LOD-building flag.
 * The cast is unchecked, so the native layer must actually be a dynamic layer. Both properties
 * throw ObjectDisposedException once the base pointer has been cleared.
 */
using System;
using SuperMap.Data;
using UGC;


namespace SuperMap.Realspace
{
	using UGC = UGC;

    /// <summary>
    /// 动态对象图层类。
    /// </summary>
    public unsafe class Layer3DDynamicObject : Layer3D
    {
        /// <summary>
        /// All handle and layer-collection bookkeeping is left to the Layer3D base constructor.
        /// </summary>
        internal Layer3DDynamicObject(UGLayer3D* pUGLayer3D, Layer3Ds layers) : base(pUGLayer3D, layers)
        {
        }

        /// <summary>
        /// Adds nothing to the base clearing. The base pointer becoming null is what makes the
        /// properties below throw.
        /// </summary>
        internal override void ClearHandle()
        {
            base.ClearHandle ();
        }

        /// <summary>
        /// 获取或设置动态对象的刷新间隔，单位为毫秒
        /// </summary>
        public float UpdateInterval
        {
            get
            {
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new ObjectDisposedException("Layer3DDynamicObject", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed)); 
                }
                // Unchecked pointer cast from the base layer to the dynamic layer type. The value
                // is passed through with no range check in either direction.
                return ((UGLayer3DDynamic*)self)->GetUpdateInterval();
            }
            set
            {
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new ObjectDisposedException("Layer3DDynamicObject", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed)); 
                }
                ((UGLayer3DDynamic*)self)->SetUpdateInterval((float)value);
            }
        }

        /// <summary>
        /// 创建动态对象历史数据， true：创建历史数据；false： 不创建历史数据
        /// </summary>
        public bool BuildLOD
        {
            get
            {
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new ObjectDisposedException("Layer3DDynamicObject", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed)); 
                }

                // The native flag is a byte: any nonzero value reads as true.
                byte tempBool = ((UGLayer3DDynamic*)self)->GetBuildLOD();
                return tempBool > 0 ? true : false;
                
            }
            // Writes exactly 1 for true and 0 for false.
            set
            {
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new ObjectDisposedException("Layer3DDynamicObject", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed)); 
                }
                ((UGLayer3DDynamic*)self)->SetBuildLOD((byte)(value? 1 : 0));
            }
        }



    }
}
