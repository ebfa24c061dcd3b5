namespace SuperMap.Data
{
	/// <summary>
	/// How a texture is repeated.
	/// </summary>
	public enum TextureRepeatMode
	{
		RepeatTimes,
		RealSize,
		Horizontal,
		Stretch,
	}
}
