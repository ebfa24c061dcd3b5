/*
 * Native record of 200 bytes with one declared field. CopyItem copies one record into another
 * through a native call.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace UGC
{
    [StructLayout( LayoutKind.Sequential, Size = 200 )]
    [NativeCppClass]
    unsafe internal struct RasterCollectionItemInfo
    {
        private long m_reserved;

        [SpecialName]
        public static void CopyItem(RasterCollectionItemInfo* destination, RasterCollectionItemInfo* source)
        {
            // Both pointers go straight to the native copy unchecked.
            SuperMap.Data.NativeMethods.CopyRasterCollectionItemInfo(destination, source);
        }
    }

}
