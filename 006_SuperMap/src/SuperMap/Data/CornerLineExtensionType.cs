namespace SuperMap.Data
{
	/// <summary>
	/// How corner lines of a map border extend.
	/// </summary>
	public enum CornerLineExtensionType
	{
		OutLine,
		OutFrame,
		SingleLineFrame,
		InLine,
		InFrame,
	}
}
