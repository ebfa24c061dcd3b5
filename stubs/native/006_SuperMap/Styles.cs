// Stands in for the absent native engine: making, sharing and resetting its text styles, whose
// settings sit in the shared value store like any other native object's.
using System;
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct PInvokeBindMethod
    {
        internal static IntPtr new_TextStyle() => (IntPtr)NativeStore.Alloc<UGTextStyle>();
        internal static UGTextStyle* CXXTextStyle_shared_from_C(IntPtr style) => (UGTextStyle*)style;
        internal static void delete_Style(IntPtr style) => NativeStore.Free((void*)style);
    }

    internal unsafe partial struct UGTextStyle
    {
        /// <summary>Defaults are what a getter gives for a value never set.</summary>
        internal static void SetDefault(UGTextStyle* style) => NativeStore.CopyValues(null, style);
    }
}
