namespace SuperMap.Data
{
	/// <summary>
	/// The value types of an attribute field.
	/// </summary>
	public enum FieldType
	{
		Boolean,
		Byte,
		Int16,
		Int32,
		Int64,
		Single,
		Double,
		DateTime,
		LongBinary,
		Char,
		Text,
		WText,
	}
}
