/*
 * Declares an opaque 232-byte sequential struct with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UGC;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 232), NativeCppClass]
    internal struct _NaviInfoChangeLink
    {
    }
}
