namespace SuperMap.Data
{
	/// <summary>
	/// Whether a recordset can be edited (dynamic) or only read (static).
	/// </summary>
	public enum CursorType
	{
		Dynamic,
		Static,
	}
}
