/*
 * Translates codec identifiers from the UGC data codec layer to and from two enums: one for
 * general data encodings and one for compressed texture formats. Each method is a single switch,
 * and any value the switch does not return falls through to an InvalidEnumArgumentException. The
 * mappings are not mirror images, since some codec values have no counterpart on the enum side.
 */
using System;
using System.ComponentModel;

namespace SuperMap.Data
{

	internal static class EncodeTypeConvertor
	{
		/// <summary>
		/// Only the general-purpose codecs have a match here. For example, INT24 gives Int24, while
		/// texture codecs such as DDS hit no case and throw.
		/// </summary>
		public static EncodeType ToEncodeType(UGC.UGDataCodec.CodecType type)
		{
			switch (type)
			{
				case UGC.UGDataCodec.CodecType.NONE:
					return EncodeType.None;
				case UGC.UGDataCodec.CodecType.BYTE:
					return EncodeType.Byte;
				case UGC.UGDataCodec.CodecType.INT16:
					return EncodeType.Int16;
				case UGC.UGDataCodec.CodecType.INT24:
					return EncodeType.Int24;
				case UGC.UGDataCodec.CodecType.INT32:
					return EncodeType.Int32;
				// These codec values have no EncodeType counterpart, so the break leads to the
				// exception below instead of a return.
				case UGC.UGDataCodec.CodecType.LONG:
				case UGC.UGDataCodec.CodecType.FLOAT:
				case UGC.UGDataCodec.CodecType.DOUBLE:
					break;
				case UGC.UGDataCodec.CodecType.DCT:
					return EncodeType.DCT;
				case UGC.UGDataCodec.CodecType.SGL:
					return EncodeType.SGL;
				case UGC.UGDataCodec.CodecType.YCBCR:
					break;
				case UGC.UGDataCodec.CodecType.LZW:
					return EncodeType.LZW;
				case UGC.UGDataCodec.CodecType.PNG:
					return EncodeType.PNG;
				case UGC.UGDataCodec.CodecType.COMPOUND:
					return EncodeType.Compound;
			}
			// Reached by every codec value not returned above, including YCBCR and all texture
			// codecs.
			throw new InvalidEnumArgumentException("type", (int)type, typeof(EncodeType));
		}

		/// <summary>
		/// This is the inverse of ToEncodeType for each EncodeType listed, so EncodeType to
		/// CodecType and back yields the original value.
		/// </summary>
		public static UGC.UGDataCodec.CodecType ToCodecType(EncodeType type)
		{
			switch (type)
			{
				case EncodeType.None:
					return UGC.UGDataCodec.CodecType.NONE;
				case EncodeType.Byte:
					return UGC.UGDataCodec.CodecType.BYTE;
				case EncodeType.Int16:
					return UGC.UGDataCodec.CodecType.INT16;
				case EncodeType.Int24:
					return UGC.UGDataCodec.CodecType.INT24;
				case EncodeType.Int32:
					return UGC.UGDataCodec.CodecType.INT32;
				case EncodeType.DCT:
					return UGC.UGDataCodec.CodecType.DCT;
				case EncodeType.SGL:
					return UGC.UGDataCodec.CodecType.SGL;
				case EncodeType.LZW:
					return UGC.UGDataCodec.CodecType.LZW;
				case EncodeType.PNG:
					return UGC.UGDataCodec.CodecType.PNG;
				case EncodeType.Compound:
					return UGC.UGDataCodec.CodecType.COMPOUND;
			}
			throw new InvalidEnumArgumentException("type", (int)type, typeof(EncodeType));
		}
	}
	internal static class CompressedTextureTypeConvertor
	{
		/// <summary>
		/// Only NONE and the texture codecs map to a value. Data codecs such as LZW or PNG are
		/// grouped to break and then throw.
		/// </summary>
		public static CompressedTextureType ToCompressedTextureType(UGC.UGDataCodec.CodecType type)
		{
			switch (type)
			{
				case UGC.UGDataCodec.CodecType.NONE:
					return CompressedTextureType.NOCOMPRESSION;
				case UGC.UGDataCodec.CodecType.BYTE:
				case UGC.UGDataCodec.CodecType.INT16:
				case UGC.UGDataCodec.CodecType.INT24:
				case UGC.UGDataCodec.CodecType.INT32:
				case UGC.UGDataCodec.CodecType.LONG:
				case UGC.UGDataCodec.CodecType.FLOAT:
				case UGC.UGDataCodec.CodecType.DOUBLE:
				case UGC.UGDataCodec.CodecType.DCT:
				case UGC.UGDataCodec.CodecType.SGL:
				case UGC.UGDataCodec.CodecType.YCBCR:
				case UGC.UGDataCodec.CodecType.LZW:
				case UGC.UGDataCodec.CodecType.PNG:
					break;
				case UGC.UGDataCodec.CodecType.DDS:
					return CompressedTextureType.DDS;
				// Both PVRTC variants collapse into the same value, so which variant it was is not
				// kept.
				case UGC.UGDataCodec.CodecType.PVRTC2:
				case UGC.UGDataCodec.CodecType.PVRTC4:
					return CompressedTextureType.PVRTC;
				case UGC.UGDataCodec.CodecType.ETC1:
					return CompressedTextureType.ETC1;
				case UGC.UGDataCodec.CodecType.WEBP:
					return CompressedTextureType.WEBP;
				case UGC.UGDataCodec.CodecType.CRN_DXT5:
					return CompressedTextureType.CRN_DXT5;
			}
			throw new InvalidEnumArgumentException("type", (int)type, typeof(CompressedTextureType));
		}

		public static UGC.UGDataCodec.CodecType ToCodecType(CompressedTextureType type)
		{
			switch (type)
			{
				case CompressedTextureType.NOCOMPRESSION:
					return UGC.UGDataCodec.CodecType.NONE;
				case CompressedTextureType.DDS:
					return UGC.UGDataCodec.CodecType.DDS;
				// PVRTC always maps back to PVRTC4, so a PVRTC2 codec comes back as PVRTC4 after a
				// round trip.
				case CompressedTextureType.PVRTC:
					return UGC.UGDataCodec.CodecType.PVRTC4;
				case CompressedTextureType.ETC1:
					return UGC.UGDataCodec.CodecType.ETC1;
				case CompressedTextureType.WEBP:
					return UGC.UGDataCodec.CodecType.WEBP;
				case CompressedTextureType.CRN_DXT5:
					return UGC.UGDataCodec.CodecType.CRN_DXT5;
			}
			// Any other value, such as an integer cast to CompressedTextureType that matches no
			// case, throws.
			throw new InvalidEnumArgumentException("type", (int)type, typeof(CompressedTextureType));
		}
	}
}
