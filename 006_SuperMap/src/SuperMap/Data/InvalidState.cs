namespace SuperMap.Data
{
	/// <summary>
	/// Why a dataset or field name is not valid.
	/// </summary>
	internal enum InvalidState
	{
		Valid,
		Null,
		Empty,
		OutOfRange,
		InvalidChar,
		PrefixError,
	}
}
