namespace SuperMap.Data
{
	/// <summary>
	/// Where map grid labels are shown.
	/// </summary>
	public enum MapGridTextType
	{
		AllAround,
		Corner,
		AllAroundAndCorner,
		None,
	}
}
