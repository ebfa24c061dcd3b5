/*
 * Mirrors a native WKT type as a 72-byte opaque struct; ReleaseAsUnicodeString reinterprets its
 * address as a native Unicode string and frees it through Module1.FreeUnicodeString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UGC
{
	#region｛11.kernel_env_gengraphy_do_misc｝

	[StructLayout(LayoutKind.Sequential, Size = 72), NativeCppClass()]
	internal struct UGWKT
	{
		private long m_string;

		[SpecialName]
		public unsafe static void ReleaseAsUnicodeString(UGWKT* wkt)
		{
			Module1.FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) wkt);
		}
	}

	#endregion
}
