namespace SuperMap.Data
{
	/// <summary>
	/// How art text is filled.
	/// </summary>
	public enum GeoArtTextFillType
	{
		Image,
		Style,
	}
}
