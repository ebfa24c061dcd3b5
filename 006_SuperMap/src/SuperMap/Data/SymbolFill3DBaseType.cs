namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of layer of a 3D fill symbol.
	/// </summary>
	public enum SymbolFill3DBaseType
	{
		Material3D,
		SuperMapDefaultModel,
		MaterialModel = Material3D,
	}
}
