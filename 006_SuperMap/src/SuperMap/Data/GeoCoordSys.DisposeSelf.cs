namespace SuperMap.Data
{
	public partial class GeoCoordSys
	{
		/// <summary>
		/// Detaches the datum and prime meridian wrappers, then frees the native coordinate system
		/// when this wrapper owns it.
		/// </summary>
		private unsafe void DisposeSelf()
		{
			if (m_geoDatum != null)
			{
				m_geoDatum.ClearHandle();
				m_geoDatum = null;
			}
			if (m_geoPrimeMeridian != null)
			{
				m_geoPrimeMeridian.ClearHandle();
				m_geoPrimeMeridian = null;
			}
			if (m_isDisposable && m_pUGGeoCoordSys != null)
			{
				Module1.delete(m_pUGGeoCoordSys);
			}
			m_pUGGeoCoordSys = null;
		}
	}

	public partial class GeoDatum
	{
		/// <summary>
		/// Detaches the spheroid wrapper, then frees the native datum when this wrapper owns it.
		/// </summary>
		private unsafe void DisposeSelf()
		{
			if (m_geoSpheroid != null)
			{
				m_geoSpheroid.ClearHandle();
				m_geoSpheroid = null;
			}
			if (m_isDisposable && m_pUGDatum != null)
			{
				Module1.delete(m_pUGDatum);
			}
			m_pUGDatum = null;
		}
	}
}
