using System;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
	public partial class MapCache3DBuilder
	{
		private unsafe void Initialize(SuperMap.Mapping.Map map, string outputFolder, string name)
		{
			m_pUGMapCache = (UGMapCache3D*)OpenNetCacheBuilder.uMapCache3D_New();
			m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
			m_map = map;
			if (map != null)
			{
				OpenNetCacheBuilder.uMapCache3D_SetMap(m_pUGMapCache, (UGMap*)map.ugcHandle);
			}
			OpenNetCacheBuilder.uMapCache3D_SetOutputFolder(m_pUGMapCache, outputFolder);
			OpenNetCacheBuilder.uMapCache3D_SetName(m_pUGMapCache, name);
		}

		/// <summary>Builds the 3D cache of the map, from BeginLevel to EndLevel, into the output folder.</summary>
		public unsafe bool Build()
		{
			UGMapCache3D* pUGCache = m_pUGMapCache;
			if (pUGCache == null)
			{
				throw new ObjectDisposedException("MapCache3DBuilder", RS.GetString(RS.HasDisposed));
			}
			return OpenNetCacheBuilder.uMapCache3D_Build(pUGCache) != 0;
		}
	}
}
