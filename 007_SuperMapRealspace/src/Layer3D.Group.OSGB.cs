/*
 * Gives a native layer pointer the Layer3DOSGBGroup type, and leaves construction and handle
 * clearing wholly to Layer3D.
 */
using SuperMap.Data;

namespace SuperMap.Realspace
{
    unsafe public class Layer3DOSGBGroup : Layer3D
    {
        internal Layer3DOSGBGroup(UGC.UGLayer3D* pUGLayer3D,Layer3Ds layers) : base(pUGLayer3D, layers)
        {
        }

        internal override void ClearHandle()
        {
            base.ClearHandle();
        }
    }
}
