using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    public partial class Volume3D
    {
        /// <summary>
        /// Hands the box and the file names to the layer, which applies them to the named files.
        /// </summary>
        private unsafe void Reset()
        {
            Module1.SetLayer3DVolume((UGLayer3DVector*)(void*)m_pUGLayer3D, m_top, m_bottom, m_bounds.Left, m_bounds.Bottom, m_bounds.Right, m_bounds.Top, m_fileNames.ToArray());
        }
    }
}
