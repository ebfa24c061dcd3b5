/*
 * Wraps a model layer, marked Obsolete, whose only addition to Layer3D is GetInvisibleIDs. That
 * method throws ObjectDisposedException when the layer pointer is null. Otherwise it returns a new
 * empty list on each call, without any UGC query.
 */
using System.Collections.Generic;
using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 表示 SuperMap 模型格式的三维图层。
    /// </summary>
    [Obsolete]
    public class Layer3DModel : Layer3D
    {
        internal unsafe Layer3DModel(UGLayer3D* pUGLayer3DModel, Layer3Ds layers)
            : base(pUGLayer3DModel, layers)
        { 
        }


        /// <summary>
        /// 获取当前三维模型图层的不可见对象的ID集合。
        /// </summary>
        /// <returns>当前三维模型图层的不可见对象的ID集合。</returns>
        public unsafe List<int> GetInvisibleIDs()
        {
            if (this.m_pUGLayer3D == null)
            {
                throw new ObjectDisposedException("Layer3DModel", RS.GetString(RS.HasDisposed));
            }
            return new List<int>();
        }
    }
}
