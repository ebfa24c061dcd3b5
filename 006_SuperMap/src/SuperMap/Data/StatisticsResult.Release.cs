namespace SuperMap.Data
{
	public partial class StatisticsResult
	{
		/// <summary>
		/// Frees the native statistics and forgets them.
		/// </summary>
		private unsafe void ReleaseNativeHandle()
		{
			if (m_pUGRasterStaticsticsInfo != null)
			{
				Module1.delete(m_pUGRasterStaticsticsInfo);
				m_pUGRasterStaticsticsInfo = null;
			}
		}
	}
}
