/*
 * Declares an opaque 288-byte sequential struct with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UGC;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 288), NativeCppClass]
    internal struct _NaviInfoTicket
    {
    }
}
