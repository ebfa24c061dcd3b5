using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace RuleManagerOCX
{
    /// <summary>
    /// Bitmap preparation: frames from raw 24-bit rows, and grey images for the crowd-density
    /// detector, which reads one grey byte a pixel.
    /// </summary>
    internal static class BmpAdjuster
    {
        /// <summary>
        /// A 24-bit bitmap holding a copy of nHeight rows of nWidth pixels (blue, green, red) that
        /// start nStride bytes apart. The bitmap owns its pixels: libgdiplus can neither draw on,
        /// copy nor lock a 24-bit bitmap laid over the caller's memory. As with the GDI+ constructor
        /// it replaces, the stride must be a multiple of four.
        /// </summary>
        public static unsafe Bitmap FromRgb24(IntPtr pRGB, int nWidth, int nHeight, int nStride)
        {
            if (nStride % 4 != 0) throw new ArgumentException("The stride must be a multiple of four.", nameof(nStride));
            Bitmap bmp = new Bitmap(nWidth, nHeight, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, nWidth, nHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int row = 0; row < nHeight; row++)
            {
                Buffer.MemoryCopy((byte*)pRGB + row * nStride, (byte*)data.Scan0 + row * data.Stride, data.Stride, nWidth * 3);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>
        /// Replaces the bitmap with an 8-bit grey copy (luma 0.299 R + 0.587 G + 0.114 B, grey
        /// palette); the colour original is disposed.
        /// </summary>
        public static unsafe void Gray(ref Bitmap bmp)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            Bitmap gray = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = gray.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            gray.Palette = palette;
            BitmapData src = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dst = gray.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            for (int row = 0; row < rect.Height; row++)
            {
                byte* s = (byte*)src.Scan0 + row * src.Stride;
                byte* d = (byte*)dst.Scan0 + row * dst.Stride;
                for (int col = 0; col < rect.Width; col++, s += 3)
                {
                    d[col] = (byte)((114 * s[0] + 587 * s[1] + 299 * s[2]) / 1000);
                }
            }
            bmp.UnlockBits(src);
            gray.UnlockBits(dst);
            bmp.Dispose();
            bmp = gray;
        }
    }
}
