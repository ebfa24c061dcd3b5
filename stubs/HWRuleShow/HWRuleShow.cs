using System;
using System.Drawing;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    /// <summary>
    /// Stands in for the absent DirectDraw blitter library. A renderer is a small block holding
    /// the window it draws into; a blit shows a copy of the 24-bit frame in that window, which
    /// the control hands in as its picture box.
    /// </summary>
    internal static class HWRuleShow
    {
        public static IntPtr BrilatorInitDirectDraw(IntPtr hWnd)
        {
            IntPtr renderer = System.Runtime.InteropServices.Marshal.AllocHGlobal(IntPtr.Size);
            System.Runtime.InteropServices.Marshal.WriteIntPtr(renderer, hWnd);
            return renderer;
        }

        public static void BrilatorBlitBitmap(IntPtr hRenderer, IntPtr pBits, int nWidth, int nHeight)
        {
            PictureBox target = Control.FromHandle(System.Runtime.InteropServices.Marshal.ReadIntPtr(hRenderer)) as PictureBox;
            if (target != null)
            {
                Image old = target.Image;
                target.Image = BmpAdjuster.FromRgb24(pBits, nWidth, nHeight, (nWidth * 3 + 3) & ~3);
                if (old != null)
                {
                    old.Dispose();
                }
            }
        }

        public static void BrilatorCloseDirectDraw(IntPtr hRenderer)
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal(hRenderer);
        }
    }
}
