/*
 * Holds a native path analyst pointer together with a setting and two state flags. The length and
 * time getters ask the native object only when the pointer is non-null and m_bFind is set, and
 * return 0.0 otherwise. The alternative-path getters also require a non-zero alternative count.
 * Dispose and the finalizer both run SSCPathAnalyst_destruct, and Dispose suppresses finalization
 * so that cleanup is not repeated from the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public partial class SSCPathAnalyst : System.IDisposable
	{
		public unsafe SSCPathAnalyst()
		{
			// A new analyst has no native object and both flags false, so every getter returns 0.0
			// at this point.
			this.m_pPathAnalyst = null;
			this.m_setting = null;
			this.m_bConnect = false;
			this.m_bFind = false;
		}

		~SSCPathAnalyst()
		{
			this.SSCPathAnalyst_destruct();
		}

		public SSCPathAnalystSetting AnalystSetting
		{
			get
			{
				return this.m_setting;
			}
		}

		public unsafe double GetPathLength()
		{
			if (this.m_pPathAnalyst != null && this.m_bFind)
			{
				return GeoComponents.NativeMethods.UGCHPathAnalyst_GetLength(this.m_pPathAnalyst);
			}
			return 0.0;
		}

		public unsafe double GetPathTime()
		{
			if (this.m_pPathAnalyst != null && this.m_bFind)
			{
				return GeoComponents.NativeMethods.UGCHPathAnalyst_GetTime(this.m_pPathAnalyst);
			}
			return 0.0;
		}

		public unsafe double GetAlternativePathLength()
		{
			// The alternative count is checked after the other conditions. When there is no
			// alternative the method returns 0.0 without reading its length.
			if (this.m_pPathAnalyst != null && this.m_bFind && GeoComponents.NativeMethods.UGCHPathAnalyst_GetAlternativeCount(this.m_pPathAnalyst) != 0)
			{
				return GeoComponents.NativeMethods.UGCHPathAnalyst_GetAlternativeLength(this.m_pPathAnalyst);
			}
			return 0.0;
		}

		public unsafe double GetAlternativePathTime()
		{
			if (this.m_pPathAnalyst != null && this.m_bFind && GeoComponents.NativeMethods.UGCHPathAnalyst_GetAlternativeCount(this.m_pPathAnalyst) != 0)
			{
				return GeoComponents.NativeMethods.UGCHPathAnalyst_GetAlternativeTime(this.m_pPathAnalyst);
			}
			return 0.0;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			this.SSCPathAnalyst_destruct();
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Finalization is suppressed so SSCPathAnalyst_destruct does not run a second time
			// from the finalizer.
			GC.SuppressFinalize(this);
		}

		private unsafe GeoComponents.UGCHPathAnalyst* m_pPathAnalyst;

		private SSCPathAnalystSetting m_setting;

		private bool m_bConnect;

		private bool m_bFind;
	}
}
