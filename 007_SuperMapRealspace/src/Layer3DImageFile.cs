/*
 * Adds nothing to Layer3D: the constructor passes the layer pointer and owning collection to the
 * base.
 */
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 表示 SIT 格式的三维影像图层。
    /// </summary>
    public class Layer3DImageFile : Layer3D
    {
        internal unsafe Layer3DImageFile(UGLayer3D* pUGLayer3DFile, Layer3Ds layers)
            : base(pUGLayer3DFile, layers)
        {
        }
    }
}
