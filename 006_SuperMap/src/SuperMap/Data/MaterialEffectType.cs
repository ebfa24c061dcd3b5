namespace SuperMap.Data
{
	/// <summary>
	/// Kinds of material effect a 3D fill draws with.
	/// </summary>
	public enum MaterialEffectType
	{
		Water,
	}
}
