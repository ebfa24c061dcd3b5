/*
 * Wraps a WMS 3D layer and keeps managed copies of its sub-layer names; the full list and the
 * visible list are both read from the native layer once, in the constructor. Replacing the visible
 * list updates both the copy and the native layer. The full list is not refreshed afterwards.
 */
using System.Collections.Generic;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    public class Layer3DWMS : Layer3D
    {
        internal List<string> m_allSubLayers;
        internal List<string> m_visibleSubLayers;

        internal unsafe Layer3DWMS(UGLayer3D* pUGLayer3DFile, Layer3Ds layers)
        : base(pUGLayer3DFile, layers)
        {
            m_allSubLayers = new List<string>(Module1.GetLayer3DWMSSubLayers(pUGLayer3DFile));
            m_visibleSubLayers = new List<string>(Module1.GetLayer3DWMSVisibleSubLayers(pUGLayer3DFile));
        }

        /// <summary>
        /// 服务提供的全部子图层的名称。
        /// </summary>
        public unsafe string[] AllSubLayers
        {
            get
            {
                if (m_pUGLayer3D == null)
                {
                    throw new System.ObjectDisposedException("Layer3DWMS", RS.GetString(RS.HasDisposed));
                }
                // Returns a new array on each read, so changing that array does not touch the
                // cached list.
                return m_allSubLayers.ToArray();
            }
        }

        /// <summary>
        /// 显示的子图层的名称。
        /// </summary>
        public unsafe string[] VisibleSubLayers
        {
            get
            {
                if (m_pUGLayer3D == null)
                {
                    throw new System.ObjectDisposedException("Layer3DWMS", RS.GetString(RS.HasDisposed));
                }
                return m_visibleSubLayers.ToArray();
            }
            set
            {
                if (m_pUGLayer3D == null)
                {
                    throw new System.ObjectDisposedException("Layer3DWMS", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                // The managed copy is replaced before the native call, and the names are passed on
                // without being checked against AllSubLayers.
                m_visibleSubLayers = new List<string>(value);
                Module1.SetLayer3DWMSVisibleSubLayers(m_pUGLayer3D, value);
            }
        }
    }
}
