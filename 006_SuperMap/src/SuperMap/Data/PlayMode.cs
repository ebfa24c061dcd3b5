namespace SuperMap.Data
{
	/// <summary>
	/// How an animation plays.
	/// </summary>
	public enum PlayMode
	{
		OneShot,
		Loop,
	}
}
