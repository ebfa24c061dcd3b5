/*
 * Declares opaque value types that each just reserve a fixed number of bytes, set by their
 * StructLayout Size, with no readable members; the single private field sets alignment and the
 * rest is padding.
 */
namespace UGC
{
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// The 8-byte long fills only the start, so Size=160 makes the runtime add 152 bytes after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=160)]
    internal struct LineSymbolBaseParam
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8)]
    internal struct UGAnimationListener
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=24)]
    internal struct UGCameraCollisionSupport
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=40)]
    internal struct UGColorSpaceBand
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x20)]
    internal struct UGGridTileIndex
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=4)]
    internal struct _TimeZoneInfo
    {
        private int storage;
    }

    /// <summary>
    /// 0x30 is 48 bytes: the double takes 8 and 40 are padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x30)]
    internal struct _UGKeyParam
    {
        private double storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x30)]
    internal struct _UGkeySlowDownParam
    {
        private double storage;
    }
}
