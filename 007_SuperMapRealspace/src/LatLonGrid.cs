/*
 * Wraps a UGLatLongGrid pointer and exposes whether the grid's label text is visible, reading and
 * writing that flag through UGC calls on each access. Instances are created only through
 * CreateUGCManagedInstance. Once ClearHandle has nulled the pointer, the property throws
 * ObjectDisposedException.
 */
using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 经纬网类。
    /// </summary>
    public class LatLonGrid
    {
        private unsafe UGLatLongGrid* m_pUGLatLongGrid;

        private unsafe LatLonGrid(UGLatLongGrid* pUGLatLongGrid)
        {
            this.m_pUGLatLongGrid = pUGLatLongGrid;
        }

        internal static unsafe LatLonGrid CreateUGCManagedInstance(UGLatLongGrid* pUGLatLongGrid)
        {
            return new LatLonGrid(pUGLatLongGrid);
        }

        /// <summary>
        /// Drops the pointer without releasing anything, so from then on both accessors of
        /// IsTextVisible throw.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pUGLatLongGrid = null;
        }

        /// <summary>
        /// 获取或设置经纬网的标注文本是否可见。
        /// </summary>
        public unsafe bool IsTextVisible
        {
            get
            {
                UGLatLongGrid* pUGLatLongGrid = this.m_pUGLatLongGrid;
                if (pUGLatLongGrid == null)
                {
                    throw new ObjectDisposedException("LatLonGrid", RS.GetString(RS.HasDisposed));
                }

                // Any nonzero flag reads as true, and the setter writes back 1 or 0.
                return (UGC.UGC.GetLatLongGridTextVisible(pUGLatLongGrid) != 0 ? true : false);
            }
            set
            {
                UGLatLongGrid* pUGLatLongGrid = this.m_pUGLatLongGrid;
                if (pUGLatLongGrid == null)
                {
                    throw new ObjectDisposedException("LatLonGrid", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetLatLongGridTextVisible(pUGLatLongGrid, (byte)(value ? 1 : 0));
            }
        }
    }
}
