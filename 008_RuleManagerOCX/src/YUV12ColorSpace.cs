using System;

namespace RuleManagerOCX
{
    /// <summary>
    /// Colour conversion of the host's frames. A "yuv12" frame is planar YUV 4:2:0: the Y plane
    /// (width x height bytes), then the U plane and the V plane, each half the width by half the
    /// height, rounded up.
    /// </summary>
    internal static class YUV12ColorSpace
    {
        /// <summary>
        /// Converts one frame to 24-bit RGB, rows top down, three bytes a pixel in GDI+ order
        /// (blue, green, red), nRGBWidth pixels to an output row. ITU-R BT.601, video range
        /// (Y 16..235, U and V centred on 128).
        /// </summary>
        public static unsafe void yuv12_2_rgb24_YUVBuff_Lib(IntPtr pRGB, int nRGBWidth, IntPtr pYUV, int nWidth, int nHeight)
        {
            byte* y = (byte*)pYUV;
            byte* u = y + nWidth * nHeight;
            byte* v = u + ((nWidth + 1) / 2) * ((nHeight + 1) / 2);
            for (int row = 0; row < nHeight; row++)
            {
                byte* rgb = (byte*)pRGB + row * nRGBWidth * 3;
                for (int col = 0; col < nWidth; col++)
                {
                    int chroma = (row / 2) * ((nWidth + 1) / 2) + col / 2;
                    int c = 298 * (y[row * nWidth + col] - 16);
                    int d = u[chroma] - 128;
                    int e = v[chroma] - 128;
                    rgb[col * 3] = Clip((c + 516 * d + 128) >> 8);
                    rgb[col * 3 + 1] = Clip((c - 100 * d - 208 * e + 128) >> 8);
                    rgb[col * 3 + 2] = Clip((c + 409 * e + 128) >> 8);
                }
            }
        }

        private static byte Clip(int value)
        {
            return (byte)(value < 0 ? 0 : value > 255 ? 255 : value);
        }
    }
}
