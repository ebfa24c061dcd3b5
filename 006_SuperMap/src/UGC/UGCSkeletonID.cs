/*
 * Mirrors a 16-byte native skeleton ID; its ReleaseNative runs the native destructor on a given
 * pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UGC
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct UGCSkeletonID
	{
		private Int32 alignment;

		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void ReleaseNative(UGCSkeletonID* pSkeletonID)
		{
			Module1.DestructSkeletonID(pSkeletonID);
		}
	}
}
