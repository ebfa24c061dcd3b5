namespace SuperMap.Data
{
	/// <summary>
	/// How a force acts on particles.
	/// </summary>
	public enum ForceInfluenceMode
	{
		Add,
		Average,
	}
}
