using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 表示 SuperMap WMTS 样式的图层。
    /// </summary>
    public class Layer3DWMTS : Layer3D
    {
        // 记录服务器上所有的子图层
        internal List<string> m_allSubLayers;
        // 记录服务器上可见的子图层
        internal List<string> m_visibleSubLayers;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="pUGLayer3DFile">pUGLayer3DFile。</param>
        /// <param name="layers">图层。</param>
        internal unsafe Layer3DWMTS(UGC.UGLayer3D* pUGLayer3DFile, Layer3Ds layers)
            : base(pUGLayer3DFile, layers)
        {
            // Both lists start empty; nothing in this class fills them.
            this.m_allSubLayers = new List<string>();
            this.m_visibleSubLayers = new List<string>();
        }
    }
}
