/*
 * Declares an opaque 40-byte sequential struct with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UGC;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct UGColorSpaceBand
    {
    }
}
