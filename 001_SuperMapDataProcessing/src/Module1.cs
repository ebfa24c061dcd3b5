internal partial class Module1
{
    /// <summary>
    /// Reads the handler value from axci once into a local, then registers that same value for
    /// seven signal numbers in turn. The values returned by signal are not kept, so if a later
    /// InstallSignalHandlersN call registers different values, it replaces these for the same
    /// numbers.
    /// </summary>
    internal static unsafe void InstallSignalHandlers1()
    {
        long prevHandler = axci;
        // Each call sets the handler for one signal number, and the order of the calls carries no
        // dependency. The number list is identical across every InstallSignalHandlersN method in
        // this class.
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Converts the native store type to the public StorageType one member at a time. Five pairs
    /// are mapped, and SingleFile to Single is the only pair whose names differ.
    /// </summary>
    internal static SuperMap.Data.Processing.StorageType ToStorageType(UGC.StoreType type)
    {
        switch (type)
        {
            case UGC.StoreType.Original:
                return SuperMap.Data.Processing.StorageType.Original;
            case UGC.StoreType.Compact:
                return SuperMap.Data.Processing.StorageType.Compact;
            case UGC.StoreType.SingleFile:
                return SuperMap.Data.Processing.StorageType.Single;
            case UGC.StoreType.MongoDB:
                return SuperMap.Data.Processing.StorageType.MongoDB;
            case UGC.StoreType.GPKG:
                return SuperMap.Data.Processing.StorageType.GPKG;
            default:
                // Any other value, such as an integer cast to StoreType, is rejected here rather
                // than passed through. The exception carries the raw integer value for diagnosis.
                throw (new System.ComponentModel.InvalidEnumArgumentException("type", (System.Int32)type, typeof(SuperMap.Data.Processing.StorageType)));
        }
    }
    /// <summary>
    /// Does the inverse of ToStorageType for the same five members, so a round trip gives back the
    /// input. For example, StoreType.SingleFile becomes StorageType.Single, which returns to
    /// SingleFile.
    /// </summary>
    internal static UGC.StoreType ToStoreType(SuperMap.Data.Processing.StorageType type)
    {
        switch (type)
        {
            case SuperMap.Data.Processing.StorageType.Original:
                return UGC.StoreType.Original;
            case SuperMap.Data.Processing.StorageType.Compact:
                return UGC.StoreType.Compact;
            case SuperMap.Data.Processing.StorageType.Single:
                return UGC.StoreType.SingleFile;
            case SuperMap.Data.Processing.StorageType.MongoDB:
                return UGC.StoreType.MongoDB;
            case SuperMap.Data.Processing.StorageType.GPKG:
                return UGC.StoreType.GPKG;
            default:
                throw (new System.ComponentModel.InvalidEnumArgumentException("type", (System.Int32)type, typeof(SuperMap.Data.Processing.StorageType)));
        }
    }
    /// <summary>
    /// Maps the two native terrain cache kinds, DEM and TIN, to their public counterparts. Any
    /// other value throws instead of falling back to a default.
    /// </summary>
    internal static SuperMap.Data.Processing.TerrainCacheType ToTerrainCacheType(UGC.UGTerrainCacheType value)
    {
        switch (value)
        {
            case UGC.UGTerrainCacheType.DEM:
                return SuperMap.Data.Processing.TerrainCacheType.DEM;
            case UGC.UGTerrainCacheType.TIN:
                return SuperMap.Data.Processing.TerrainCacheType.TIN;
            default:
                throw (new System.ComponentModel.InvalidEnumArgumentException("value", (System.Int32)value, typeof(SuperMap.Data.Processing.TerrainCacheType)));
        }
    }
    /// <summary>
    /// Does the inverse of ToTerrainCacheType, so DEM and TIN map back unchanged. Unlisted values
    /// throw an InvalidEnumArgumentException that carries the raw integer.
    /// </summary>
    internal static UGC.UGTerrainCacheType ToNativeTerrainCacheType(SuperMap.Data.Processing.TerrainCacheType value)
    {
        switch (value)
        {
            case SuperMap.Data.Processing.TerrainCacheType.DEM:
                return UGC.UGTerrainCacheType.DEM;
            case SuperMap.Data.Processing.TerrainCacheType.TIN:
                return UGC.UGTerrainCacheType.TIN;
            default:
                throw (new System.ComponentModel.InvalidEnumArgumentException("value", (System.Int32)value, typeof(SuperMap.Data.Processing.TerrainCacheType)));
        }
    }
    /// <summary>
    /// Follows the same pattern as InstallSignalHandlers1, with the handler value taken from axes.
    /// </summary>
    internal static unsafe void InstallSignalHandlers2()
    {
        long prevHandler = axes;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Follows the same pattern, registering the value in axgw for the same seven signal numbers.
    /// </summary>
    internal static unsafe void InstallSignalHandlers3()
    {
        long prevHandler = axgw;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Follows the same pattern, using the value in axja.
    /// </summary>
    internal static unsafe void InstallSignalHandlers4()
    {
        long prevHandler = axja;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Writes dScale over the first eight bytes of the tile by treating the tile pointer as a
    /// pointer to a double. The caller must pass a non-null pointer to a live tile, because nothing
    /// is checked. GetTileScale reads back the same slot.
    /// </summary>
    internal static unsafe void SetTileScale(UGC.UGTile* tile, System.Double dScale)
    {
        *((System.Double*) tile) = dScale;
    }
    /// <summary>
    /// Reads the double stored at the start of the tile. After SetTileScale(tile, 0.5), this
    /// returns 0.5 until something else writes those bytes.
    /// </summary>
    internal static unsafe System.Double GetTileScale(UGC.UGTile* tile)
    {
        return *((System.Double*) tile);
    }
    /// <summary>
    /// Follows the same pattern, using the value in axlu.
    /// </summary>
    internal static unsafe void InstallSignalHandlers5()
    {
        long prevHandler = axlu;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Follows the same pattern, using the value in axtq.
    /// </summary>
    internal static unsafe void InstallSignalHandlers6()
    {
        long prevHandler = axtq;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Follows the same pattern, using the value in axvt.
    /// </summary>
    internal static unsafe void InstallSignalHandlers7()
    {
        long prevHandler = axvt;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Follows the same pattern, using the value in axye.
    /// </summary>
    internal static unsafe void InstallSignalHandlers8()
    {
        long prevHandler = axye;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
    /// <summary>
    /// Maps the builder's nested IntensionType to the public one. IntensionInfo and ColorInfo are
    /// the only accepted members, and anything else throws.
    /// </summary>
    internal static SuperMap.Data.Processing.IntensionType ToIntensionType(UGC.UGVectorCacheBuilder.IntensionType type)
    {
        switch (type)
        {
            case UGC.UGVectorCacheBuilder.IntensionType.IntensionInfo:
                return SuperMap.Data.Processing.IntensionType.IntensionInfo;
            case UGC.UGVectorCacheBuilder.IntensionType.ColorInfo:
                return SuperMap.Data.Processing.IntensionType.ColorInfo;
            default:
                throw (new System.ComponentModel.InvalidEnumArgumentException("type", (System.Int32)type, typeof(SuperMap.Data.Processing.IntensionType)));
        }
    }
    /// <summary>
    /// Does the inverse of ToIntensionType, so each of the two members maps back to its native
    /// counterpart.
    /// </summary>
    internal static UGC.UGVectorCacheBuilder.IntensionType ToNativeIntensionType(SuperMap.Data.Processing.IntensionType type)
    {
        switch (type)
        {
            case SuperMap.Data.Processing.IntensionType.IntensionInfo:
                return UGC.UGVectorCacheBuilder.IntensionType.IntensionInfo;
            case SuperMap.Data.Processing.IntensionType.ColorInfo:
                return UGC.UGVectorCacheBuilder.IntensionType.ColorInfo;
            default:
                throw (new System.ComponentModel.InvalidEnumArgumentException("type", (System.Int32)type, typeof(SuperMap.Data.Processing.IntensionType)));
        }
    }
    /// <summary>
    /// Follows the same pattern, using the value in ayri. Its registrations stand until another of
    /// these methods or another signal call replaces them.
    /// </summary>
    internal static unsafe void InstallSignalHandlers9()
    {
        long prevHandler = ayri;
        signal(2, prevHandler);
        signal(4, prevHandler);
        signal(8, prevHandler);
        signal(11, prevHandler);
        signal(15, prevHandler);
        signal(21, prevHandler);
        signal(22, prevHandler);
    }
}
