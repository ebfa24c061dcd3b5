using System;
using System.Runtime.InteropServices;

namespace HWHD
{
    /// <summary>
    /// Stands in for the absent crowd-density detection library. A detector is a fresh zeroed
    /// block; detection itself is the library's own analysis and is not available here, so it
    /// returns its failure code and writes no result into the rule.
    /// </summary>
    internal static class CrowdDensityHWHD
    {
        public static IntPtr CD_Init(int nWidth, int nHeight, IntPtr hPrevious)
        {
            IntPtr detector = Marshal.AllocHGlobal(16);
            Marshal.Copy(new byte[16], 0, detector, 16);
            return detector;
        }

        public static int CD_DensityDectionOnce(IntPtr hDetector, IntPtr pRule, IntPtr pGrayPixels)
        {
            return -1;
        }

        public static void CD_Uninit(IntPtr hDetector)
        {
            Marshal.FreeHGlobal(hDetector);
        }
    }
}
