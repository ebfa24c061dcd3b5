/*
 * Opaque eight-byte value, handled only through pointers passed to UGDC date getters.
 */
using System.Runtime.InteropServices;

namespace GeoData
{
	/// <summary>
	/// Size fixes the unmanaged size at 8 bytes, the same as the single double it holds.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Size = 8)]
	internal struct OgdcTime
	{
		double value;
	}
}
