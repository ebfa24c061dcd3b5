using System;
using System.Runtime.InteropServices;
using SMC = UGC;

namespace SuperMap.Data.Processing
{
    public partial class MapCacheBuilder
    {
        private unsafe void Initialize(SuperMap.Mapping.Map map, string outputFolder, double[] outputScales)
        {
            m_pUGMapCache = UGC.UGMapCache.New();
            // The self handle is what the native side hands back to reach OnStepFinished.
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            if (map != null)
            {
                Map = map;
                // A cache made from a map is named after it until CacheName is set.
                CacheName = map.Name;
            }
            OutputFolder = outputFolder;
            OutputScales = outputScales;
        }

        /// <summary>
        /// Name of the cache, the folder under OutputFolder that Build writes. It may not contain
        /// any of \ / : * ? " &lt; &gt; |.
        /// </summary>
        public unsafe string CacheName
        {
            get
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return SMC.UGChart.UGMapCache.GetCacheName(m_pUGMapCache);
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                SMC.UGChart.UGMapCache.SetCacheName(m_pUGMapCache, value);
            }
        }

        /// <summary>Folder the cache is written to.</summary>
        public unsafe string OutputFolder
        {
            get
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return SMC.UGChart.UGMapCache.GetOutputFolder(m_pUGMapCache);
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                SMC.UGChart.UGMapCache.SetOutputFolder(m_pUGMapCache, value);
            }
        }

        /// <summary>Scales the cache is built at.</summary>
        public unsafe double[] OutputScales
        {
            get
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return SMC.UGChart.UGMapCache.GetOutputScales(m_pUGMapCache);
            }
            set
            {
                if (m_pUGMapCache == null)
                {
                    throw new ObjectDisposedException("MapCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                SMC.UGChart.UGMapCache.SetOutputScales(m_pUGMapCache, value);
            }
        }

        /// <summary>Builds vector tiles (PBF): the tiles when buildTile is set, their style when buildStyle is.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool Build(bool buildTile, bool buildStyle)
        {
            return SMC.UGChart.UGMapCache.BuildMVT(m_pUGMapCache, (byte)(buildTile ? 1 : 0), (byte)(buildStyle ? 1 : 0)) != 0;
        }
    }
}
