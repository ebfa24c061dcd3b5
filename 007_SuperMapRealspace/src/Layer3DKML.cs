using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 表示 SuperMap KML 样式的三维图层
    /// </summary>
    public class Layer3DKML : Layer3D
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="pUGLayer3DTree">pUGLayer3DTree。</param>
        /// <param name="layers">图层。</param>
        internal unsafe Layer3DKML(UGC.UGLayer3D* pUGLayer3DTree, Layer3Ds layers)
            : base(pUGLayer3DTree, layers)
        {
        }
    }
}
