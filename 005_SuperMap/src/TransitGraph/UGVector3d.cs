/*
 * Opaque 32-byte value; Size pads its single eight-byte field to that size.
 */
using System;
using System.Runtime.InteropServices;

namespace TransitGraph
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct UGVector3d
	{
		Int64 value;
	}
}
