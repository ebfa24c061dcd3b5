/*
 * Declares fixed-size opaque value types whose only job is to take up set amounts of unmanaged
 * memory. Each type holds one Int64 and gets the rest of its size from StructLayout.Size. The
 * outer type reserves 64 bytes. It nests 23 pairs of blocks, a 48-byte large block and an 8-byte
 * small block in each pair, plus two public 32- and 48-byte types. None of them has members beyond
 * that first Int64, so the fields are never read or written here, and the structs only matter for
 * size and placement when their memory is passed or reached through pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace GeoData
{
	/// <summary>
	/// Size pads the struct to 64 bytes even though only 8 are declared. Changing it changes the
	/// stride of arrays of this type and the offsets inside any struct that embeds it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct OgdcUnicodeString
	{
		/// <summary>
		/// Covers only the first 8 of the 64 bytes; the other 56 exist only because of Size, and no
		/// field names them.
		/// </summary>
		private Int64 value;

		/// <summary>
		/// Explicit layout with Size 48 leaves bytes 8 through 47 unnamed, so they can only be
		/// reached as raw memory.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock01
		{
			/// <summary>
			/// Offset 0 puts the only field at the start of the block; every large block from 01 to
			/// 23 repeats this layout exactly.
			/// </summary>
			[FieldOffset(0)]
			private Int64 value;
		}

		/// <summary>
		/// At Size 8 the Int64 fills the block completely, so, unlike the large blocks, no bytes
		/// are left as padding.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock01
		{
			/// <summary>
			/// The small blocks 01 to 23 share this layout, so any one of them can take another's
			/// place byte for byte.
			/// </summary>
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock02
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock02
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock03
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock03
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock04
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock04
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock05
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock05
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock06
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock06
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock07
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock07
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock08
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock08
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock09
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock09
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock10
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock10
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock11
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock11
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock12
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock12
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock13
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock13
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock14
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock14
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock15
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock15
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock16
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock16
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock17
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock17
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock18
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock18
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock19
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock19
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock20
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock20
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock21
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock21
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock22
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock22
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct LargeNativeBlock23
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct SmallNativeBlock23
		{
			[FieldOffset(0)]
			private Int64 value;
		}

		/// <summary>
		/// A public nested type is still reachable only where the internal outer struct is, so
		/// marking it public does not widen its use beyond the assembly.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		[CLSCompliant(false)]
		public struct ShowQString
		{
			/// <summary>
			/// Fills 8 of the 32 bytes that Size reserves.
			/// </summary>
			private Int64 value;
		}

		/// <summary>
		/// Same size as a large native block, 48 bytes, but laid out sequentially and exposed as
		/// public.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 48)]
		[CLSCompliant(false)]
		public struct ShowUnicodeString
		{
			private Int64 value;
		}
	}
}
