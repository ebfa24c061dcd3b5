namespace SuperMap.Data
{
	/// <summary>
	/// How a vector dataset stores its geometry.
	/// </summary>
	public enum GeoStoreType
	{
		Supermap,
		GeoJSON,
		WKB,
		WKT,
		UNIQUE,
		NOT_UNIQUE,
		NULL,
	}
}
