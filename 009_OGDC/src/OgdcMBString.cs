/*
 * Declares an opaque 32-byte struct whose assignment and destruction are forwarded by pointer to
 * static helpers.
 */
using System.Runtime.InteropServices;

namespace OGDC
{
    /// <summary>
    /// The 32 bytes are reserved although no fields are declared.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct OgdcMBString
    {
        public static void _op_Assign(OgdcMBString* t, OgdcMBString* @as) => Module1.kf(t, @as);
        public static void _dtor(OgdcMBString* t) => Module1.kc(t);
    }
}
