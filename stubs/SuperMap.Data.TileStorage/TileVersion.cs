// Stands in for the absent tile-storage model (namespace SuperMap.Data.TileStorage), of which
// MapCacheBuilder.VersionInfo uses one class: a tile version that wraps an engine object.
using SuperMap.Data;

namespace SuperMap.Data.TileStorage
{
    /// <summary>A version of a tile cache.</summary>
    public class TileVersion
    {
        private readonly unsafe UGC.UGTileVersion* m_pVersion;

        public unsafe TileVersion()
        {
            m_pVersion = NativeStore.Alloc<UGC.UGTileVersion>();
        }

        internal unsafe UGC.UGTileVersion* ugcHandle => m_pVersion;
    }
}
