/*
 * Converts pixel formats both ways between the native NativeLayouts.PixelFormat enum and the
 * public SuperMap.Data.PixelFormat enum. Each method is a switch covering the same thirteen
 * formats, and each mapping is the inverse of the other, so any listed format round-trips to
 * itself. Any other value throws InvalidEnumArgumentException.
 */
using SuperMap.Data;
using System;
using System.Runtime.InteropServices;
namespace SuperMap.Data
{
    /// <summary>
    /// 像素Enum 转换类
    /// </summary>
    internal static class PixelFormatConvertor
    {
        /// <summary>
        /// 将uGC的像素格式类型转换成SuperMap.Data中对应的像素格式类型。
        /// </summary>
        /// <param name="format">指定的uGC的像素格式类型</param>
        /// <returns>像素格式</returns>
        public static PixelFormat ToPixelFormat(NativeLayouts.PixelFormat format)
        {
            // One case per supported format; values outside the thirteen cases reach the default
            // branch.
            switch (format)
            {
                // Names differ for some entries: native Bit1 and Bit4 become public UBit1 and
                // UBit4, while UBit8 and Bit8 keep their names.
                case NativeLayouts.PixelFormat.Bit1:
                    return PixelFormat.UBit1;
                case NativeLayouts.PixelFormat.Bit4:
                    return PixelFormat.UBit4;
                case NativeLayouts.PixelFormat.UBit8:
                    return PixelFormat.UBit8;
                case NativeLayouts.PixelFormat.Bit16:
                    return PixelFormat.Bit16;
                case NativeLayouts.PixelFormat.RGB:
                    return PixelFormat.RGB;
                case NativeLayouts.PixelFormat.RGBA:
                    return PixelFormat.RGBA;
                case NativeLayouts.PixelFormat.Bit64:
                    return PixelFormat.Bit64;
                case NativeLayouts.PixelFormat.UBit32:
                    return PixelFormat.UBit32;
                case NativeLayouts.PixelFormat.Bit32:
                    return PixelFormat.Bit32;
                case NativeLayouts.PixelFormat.Bit8:
                    return PixelFormat.Bit8;
                case NativeLayouts.PixelFormat.UBit16:
                    return PixelFormat.UBit16;
                case NativeLayouts.PixelFormat.Single:
                    return PixelFormat.Single;
                case NativeLayouts.PixelFormat.Double:
                    return PixelFormat.Double;
                default:
                    // The exception carries the argument name "format", the numeric value and the
                    // public PixelFormat type.
                    throw new System.ComponentModel.InvalidEnumArgumentException("format", (int)format, typeof(PixelFormat));
            }
        }

        /// <summary>
        /// 将SuperMap.Data中逻辑层的像素格式类型转换为UGC层对应的像素格式类型
        /// </summary>
        /// <param name="format">像素格式</param>
        /// <param name="isGrid">是否为栅格图像</param>
        /// <returns>指定的uGC的像素格式类型</returns>
        public static NativeLayouts.PixelFormat ToUGPixelFormat(PixelFormat format, [MarshalAs(UnmanagedType.U1)] bool isGrid)
        {
            // isGrid is not read anywhere in this method, so grid and image callers get the same
            // mapping.
            switch (format)
            {
                case PixelFormat.UBit1:
                    // Inverse of the mapping above: public UBit1 and UBit4 become native Bit1 and
                    // Bit4.
                    return NativeLayouts.PixelFormat.Bit1;
                case PixelFormat.UBit4:
                    return NativeLayouts.PixelFormat.Bit4;
                case PixelFormat.UBit8:
                    return NativeLayouts.PixelFormat.UBit8;
                case PixelFormat.Bit16:
                    return NativeLayouts.PixelFormat.Bit16;
                case PixelFormat.RGB:
                    return NativeLayouts.PixelFormat.RGB;
                case PixelFormat.RGBA:
                    return NativeLayouts.PixelFormat.RGBA;
                case PixelFormat.Bit64:
                    return NativeLayouts.PixelFormat.Bit64;
                case PixelFormat.UBit32:
                    return NativeLayouts.PixelFormat.UBit32;
                case PixelFormat.Bit32:
                    return NativeLayouts.PixelFormat.Bit32;
                case PixelFormat.Bit8:
                    return NativeLayouts.PixelFormat.Bit8;
                case PixelFormat.UBit16:
                    return NativeLayouts.PixelFormat.UBit16;
                case PixelFormat.Single:
                    return NativeLayouts.PixelFormat.Single;
                case PixelFormat.Double:
                    return NativeLayouts.PixelFormat.Double;
                default:
                    // Any public value outside the thirteen cases throws instead of falling back
                    // to a default format.
                    throw new System.ComponentModel.InvalidEnumArgumentException("format", (int)format, typeof(PixelFormat));
            }
        }
    }
}
