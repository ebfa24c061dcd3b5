namespace SuperMap.Data
{
	/// <summary>
	/// The alignments of lines inside a block of text.
	/// </summary>
	public enum StringAlignment
	{
		Left,
		Center,
		Right,
		Distributed,
	}
}
