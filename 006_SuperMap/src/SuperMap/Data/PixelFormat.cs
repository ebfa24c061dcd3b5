namespace SuperMap.Data
{
	/// <summary>
	/// The pixel formats of raster data.
	/// </summary>
	public enum PixelFormat
	{
		/// <summary>
		/// Members take implicit values from 0 in order. Inserting or reordering one changes the
		/// number of every later member.
		/// </summary>
		Format32bppArgb,
		Format32bppPArgb,
		Format32bppRgb,
		Canonical,
		Format64bppArgb,
		Format64bppPArgb,
		Format24bppRgb,
		Format16bppArgb1555,
		Format16bppGrayScale,
		Format16bppRgb555,
		Format16bppRgb565,
		Format1bppIndexed,
		Format4bppIndexed,
		Format8bppIndexed,
		Format48bppRgb,
		RGB,
		RGBA,
		UBit8,
		UBit1,
		UBit4,
		Bit16,
		Bit64,
		UBit32,
		Bit32,
		Bit8,
		UBit16,
		Single,
		Double,
	}
}
