namespace SuperMap.Data
{
	/// <summary>
	/// The drawing quality of a billboard; the numbers are the engine's codes.
	/// </summary>
	public enum GeoBillboardQuality
	{
	}
}
