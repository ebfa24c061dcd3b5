/*
 * Converts spatial index types between the public SpatialIndexType enum and the native IndexType
 * enum, with one switch for each direction. Both methods use the same seven pairs, so converting a
 * value one way and back returns the original. A value outside those pairs throws
 * InvalidEnumArgumentException instead of falling back to a default.
 */
namespace SuperMap.Data
{
    using System.ComponentModel;
    using UGC;

    internal static class SpatialIndexTypeConvertor
    {
        public static  SpatialIndexType ToSpatialIndexType(IndexType type)
        {
            switch (type)
            {
                case IndexType.UGC_IT_NONE:
                    return SpatialIndexType.None ;
                case IndexType.UGC_IT_RTREE:
                    return SpatialIndexType.RTree;
                // The native ClusterRTree value pairs with the public QTree value, matching the
                // reverse case in ToUGSpatialIndexType.
                case IndexType.UGC_IT_ClusterRTree:
                    return SpatialIndexType.QTree;
                case IndexType.UGC_IT_TILE:
                    return SpatialIndexType.Tile;
                case IndexType.UGC_IT_MultiLEVELGRID:
                    return SpatialIndexType.MultiLevelGrid;
                case IndexType.UGC_IT_GEOHASH:
                    return SpatialIndexType.GeoHash;
                case IndexType.UGC_IT_PRIMARY:
                    return SpatialIndexType.Primary;
                // Any native value not listed here, such as one added to IndexType later, throws
                // instead of being silently mapped.
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, typeof(SpatialIndexType));
            }
        }

        public static IndexType ToUGSpatialIndexType(SpatialIndexType type)
        {
            switch (type)
            {
                case SpatialIndexType.None:
                    return IndexType.UGC_IT_NONE;
                case SpatialIndexType.RTree :
                    return  IndexType.UGC_IT_RTREE;
                // QTree goes back to UGC_IT_ClusterRTree, so it round-trips with the pairing in
                // ToSpatialIndexType.
                case SpatialIndexType.QTree :
                    return  IndexType.UGC_IT_ClusterRTree;
                case SpatialIndexType.Tile:
                    return IndexType.UGC_IT_TILE ;
                case SpatialIndexType.MultiLevelGrid:
                    return IndexType.UGC_IT_MultiLEVELGRID;
                case SpatialIndexType.GeoHash:
                    return IndexType.UGC_IT_GEOHASH;
                case SpatialIndexType.Primary:
                    return IndexType.UGC_IT_PRIMARY;
                // An integer cast to SpatialIndexType that matches none of the seven names ends
                // here and throws with that integer value.
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, typeof(SpatialIndexType));
            }
        }
    }
}
