namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of layer of a fill symbol.
	/// </summary>
	public enum SymbolFillBaseType
	{
		MarkerSymbol,
		Null,
		Image,
		Symbol,
		Marker,
		FillMarker,
		Bitmap,
	}
}
