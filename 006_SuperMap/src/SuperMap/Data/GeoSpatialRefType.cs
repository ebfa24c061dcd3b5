namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of spatial reference.
	/// </summary>
	public enum GeoSpatialRefType
	{
		NoneEarth,
		EarthLongitudeLatitude,
		EarthProjection,
	}
}
