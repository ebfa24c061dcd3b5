/*
 * Translates geometry storage formats in both directions between the public GeoStoreType enum and
 * the native UGC.UGDataset.GeoStorageType enum. Two switch statements map the SuperMap, GeoJSON,
 * WKB and WKT cases one to one.
 */
namespace SuperMap.Data
{
    internal static class GeoStoreTypeConvertor
    {
        public static GeoStoreType ToGeoStoreType(UGC.UGDataset.GeoStorageType type)
        {
            switch (type)
            {
                case UGC.UGDataset.GeoStorageType.GeoStorageTypeSuperMap:
                    return GeoStoreType.Supermap;

                case UGC.UGDataset.GeoStorageType.GeoStorageTypeGeoJSON:
                    return GeoStoreType.GeoJSON;

                case UGC.UGDataset.GeoStorageType.GeoStorageTypeWKB:
                    return GeoStoreType.WKB;

                case UGC.UGDataset.GeoStorageType.GeoStorageTypeWKT:
                    return GeoStoreType.WKT;
            }
            // Any other native value falls back to default(GeoStoreType), the member whose numeric
            // value is zero, instead of throwing.
            return default(GeoStoreType);
        }

        public static UGC.UGDataset.GeoStorageType ToUGGeoStoreType(GeoStoreType type)
        {
            switch (type)
            {
                case GeoStoreType.Supermap:
                    return UGC.UGDataset.GeoStorageType.GeoStorageTypeSuperMap;

                case GeoStoreType.GeoJSON:
                    return UGC.UGDataset.GeoStorageType.GeoStorageTypeGeoJSON;

                case GeoStoreType.WKB:
                    return UGC.UGDataset.GeoStorageType.GeoStorageTypeWKB;

                case GeoStoreType.WKT:
                    return UGC.UGDataset.GeoStorageType.GeoStorageTypeWKT;
            }
            // Unmatched public values fall back to SuperMap storage, so the two directions use
            // different fallbacks.
            return UGC.UGDataset.GeoStorageType.GeoStorageTypeSuperMap;
        }
    }
}
