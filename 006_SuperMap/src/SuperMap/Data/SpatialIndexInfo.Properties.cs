using System;

namespace SuperMap.Data
{
    public partial class SpatialIndexInfo
    {
        /// <summary>
        /// Frees the native index information when this object owns it, then forgets it.
        /// </summary>
        private unsafe void InnerDispose()
        {
            // Only information this object owns is freed.
            if (m_isDisposable && m_pUGSpatialIndexInfo != null)
            {
                Module1.delete(m_pUGSpatialIndexInfo);
            }
            // The pointer is cleared in every case, so later property reads throw
            // ObjectDisposedException and a second call deletes nothing twice.
            m_pUGSpatialIndexInfo = null;
        }

        private unsafe UGC.UGSpatialIndexInfo* CheckedHandle
        {
            get
            {
                // Every property reads the pointer through here.
                if (m_pUGSpatialIndexInfo == null)
                {
                    throw new ObjectDisposedException("SpatialIndexInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGSpatialIndexInfo;
            }
        }

        public unsafe SpatialIndexType Type
        {
            get { return SpatialIndexTypeConvertor.ToSpatialIndexType(UGC.UGSpatialIndexInfo.GetIndexType(CheckedHandle)); }
        }

        public unsafe int LeafObjectCount
        {
            get { return UGC.UGSpatialIndexInfo.GetLeafObjectCount(CheckedHandle); }
        }

        public unsafe string TileField
        {
            get { return UGC.UGSpatialIndexInfo.GetTileField(CheckedHandle); }
        }

        public unsafe double TileWidth
        {
            get { return UGC.UGSpatialIndexInfo.GetTileWidth(CheckedHandle); }
        }

        public unsafe double TileHeight
        {
            get { return UGC.UGSpatialIndexInfo.GetTileHeight(CheckedHandle); }
        }

        public unsafe Point2D GridCenter
        {
            get
            {
                double x, y;
                // The engine fills x and y through out parameters.
                UGC.UGSpatialIndexInfo.GetGridCenter(CheckedHandle, out x, out y);
                return new Point2D(x, y);
            }
        }

        public unsafe double GridSize0
        {
            // The three grid sizes come from the same native call with index 0, 1 and 2.
            get { return UGC.UGSpatialIndexInfo.GetGridSize(CheckedHandle, 0); }
        }

        public unsafe double GridSize1
        {
            get { return UGC.UGSpatialIndexInfo.GetGridSize(CheckedHandle, 1); }
        }

        public unsafe double GridSize2
        {
            get { return UGC.UGSpatialIndexInfo.GetGridSize(CheckedHandle, 2); }
        }
    }
}
