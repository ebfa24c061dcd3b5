namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of layer of a fill symbol. Null comes first: the fill part lists leave it out
	/// and take their item i to be kind i + 1.
	/// </summary>
	public enum SymbolFillBaseType
	{
		Null,
		MarkerSymbol,
		Image,
		Symbol,
		Marker,
		FillMarker,
		Bitmap,
	}
}
