/*
 * Wraps a map-type layer together with its Map object and exposes cache settings, read and written
 * through UGC calls with the layer pointer cast to UGLayer3DMap*. Every accessor throws
 * ObjectDisposedException once the base pointer is null. ClearHandle detaches the map before the
 * base is cleared.
 */
using System;
using SuperMap.Data;
using UGC;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3DMap : Layer3D
    {
        private Map m_map;

        /// <summary>
        /// The Map given at construction gets its own ClearHandle, and the reference is dropped
        /// before the base clears the layer.
        /// </summary>
        internal override void ClearHandle()
        {
            if (m_map != null)
            {
                m_map.ClearHandle();
                m_map = null;
            }

            base.ClearHandle();
        }
      
        internal unsafe Layer3DMap(UGLayer3D* pUGLayer3DMap, Layer3Ds layers, Map map)
            : base(pUGLayer3DMap, layers)
        {
            m_map = map;
        }

        public unsafe Map Map
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DMap", RS.GetString(RS.HasDisposed));
                }

                // Returns the Map passed to the constructor, the same reference on every read.
                return this.m_map;
            }
        }

        /// <summary>
        /// A long passed straight to and from UGC, with no range check here.
        /// </summary>
        public unsafe long CacheCapacity
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Layer3DMap", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGC.GetMapCacheCapacity((UGC.UGLayer3DMap*)pUGLayer);
            }
            set
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Layer3DMap", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetMapCacheCapacity((UGC.UGLayer3DMap*)pUGLayer, value);
            }
        }
        public unsafe bool IsCacheEnabled
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Layer3DMap", RS.GetString(RS.HasDisposed));
                }

                // Any nonzero flag reads as true, and the setter writes 1 or 0.
                return ((UGC.UGC.GetMapCacheEnabled((UGC.UGLayer3DMap*)pUGLayer) != 0) ? true : false);
            }
            set
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Layer3DMap", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetMapCacheEnabled((UGC.UGLayer3DMap*)pUGLayer, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// Read-only here: this class gives the auto-clear flag no setter.
        /// </summary>
        public unsafe bool IsCacheAutoCleared
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Layer3DMap", RS.GetString(RS.HasDisposed));
                }

                return ((UGC.UGC.GetMapCacheAutoCleared((UGC.UGLayer3DMap*)pUGLayer) != 0) ? true : false);
            }
        }
        /// <summary>
        /// Adds nothing over the base; it only calls base.UpdateData.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }
    }
}
