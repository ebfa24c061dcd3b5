using System.Collections.Generic;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    public class Layer3DWMS : Layer3D
    {
        /// <summary>
        /// Both lists start empty and are internal, so only this assembly fills them.
        /// </summary>
        internal List<string> m_allSubLayers;
        internal List<string> m_visibleSubLayers;

        internal unsafe Layer3DWMS(UGLayer3D* pUGLayer3DFile, Layer3Ds layers)
        : base(pUGLayer3DFile, layers)
        {
            m_allSubLayers = new List<string>();
            m_visibleSubLayers = new List<string>();
        }
    }
}
