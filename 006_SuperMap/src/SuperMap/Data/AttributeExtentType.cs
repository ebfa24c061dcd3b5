namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of attribute extent kept with a cache.
	/// </summary>
	public enum AttributeExtentType
	{
		S3MD,
		ATTRIBUTE,
	}
}
