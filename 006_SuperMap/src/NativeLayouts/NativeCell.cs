/*
 * Declares a sequential 16-byte value type for a native class, with a nested 16-byte position type
 * and a pointer-based helper that assigns one cell from another.
 */
namespace NativeLayouts
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size = 0x10)]
    [NativeCppClass]
    internal struct NativeCell
    {
        private long m_value;

        public static unsafe void CopyFrom(NativeCell* target, NativeCell* source)
        {
            // Both pointers are reinterpreted as NativeBuffer pointers over the same memory.
            NativeLayouts2.NativeBuffer.Assign((NativeLayouts2.NativeBuffer*)target, (NativeLayouts2.NativeBuffer*)source);
        }

        [CLSCompliant(false), StructLayout(LayoutKind.Sequential, Size = 0x10)]
        [NativeCppClass]
        public struct POSITION
        {
            private long m_position;
        }
    }
}
