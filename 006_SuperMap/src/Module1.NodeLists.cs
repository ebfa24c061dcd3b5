/*
 * Works on node addresses held in native memory. Each iterator block keeps one node address in its
 * first 8 bytes. The InitNodeIterator methods write that address, the AreIterators methods compare
 * it, the DetachNode methods pass the block to a matching ReleaseIteratorLink routine, and the
 * ReadNodeLink methods read the address back as a typed pointer. Node memory goes to the external
 * delete routine, either directly from a DeallocateNodes call or, in FreeNodePointer, through an
 * address stored inside a block. The MaxElementCount methods return fixed per-allocator limits,
 * and two pairs of handle helpers pass release and copy-assignment on to TidySizedBlock and
 * AssignIrisBlock.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Bound to an external cdecl routine. Every DeallocateNodes method passes its node pointer
    /// here, and both FreeNodePointer methods pass the address read out of their block. Because
    /// SetLastError is on, the runtime saves the platform error code after each call, and
    /// Marshal.GetLastWin32Error can read it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity,
        DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    internal static extern void delete(void* pointer);

    /// <summary>
    /// Writes the node pointer into the first 8 bytes of self as a raw 64-bit integer; only those
    /// bytes are touched. Returning self lets the call sit inside an expression. InitNodeIterator29
    /// takes the same node and list types and writes the same slot through the NativeBlock8Part61
    /// view, which is the view AreIteratorsEqual1 and DetachNode20 work on.
    /// </summary>
    internal static NativeLayouts2.ScaleStyleIteratorBits* InitNodeIterator1(NativeLayouts2.ScaleStyleIteratorBits* self, NativeLayouts2.EmlPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes46* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// The return attribute makes the bool cross to native code as a single byte, 1 or 0, wherever
    /// this method is marshalled. The same attribute sits on every AreIterators method here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual1(NativeLayouts2.NativeBlock8Part61* self, NativeLayouts2.NativeBlock8Part61* _Right)
    {
        // Two blocks are equal exactly when their first 8 bytes hold the same address. The list
        // that an iterator came from plays no part, so blocks from different lists that hold one
        // address compare equal, and two blocks both holding 0 also compare equal.
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual1(NativeLayouts2.NativeBlock8Part61* self, NativeLayouts2.NativeBlock8Part61* _Right)
    {
        // Performs the same 8-byte comparison and inverts it, so for any pair exactly one of
        // AreIteratorsEqual1 and this method returns true.
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Same store as InitNodeIterator1, for Emp nodes. InitNodeIterator30 writes the same slot
    /// through the NativeBlock8Part62 view that AreIteratorsEqual2 and DetachNode21 use.
    /// </summary>
    internal static NativeLayouts2.EmpIteratorBits* InitNodeIterator2(NativeLayouts2.EmpIteratorBits* self, NativeLayouts2.EmpPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes47* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Compares the blocks written by InitNodeIterator30 by their stored addresses only.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual2(NativeLayouts2.NativeBlock8Part62* self, NativeLayouts2.NativeBlock8Part62* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual2(NativeLayouts2.NativeBlock8Part62* self, NativeLayouts2.NativeBlock8Part62* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Stores an Emt node address. InitNodeIterator31 writes the same slot through
    /// NativeBlock8Part65, the type compared by AreIteratorsEqual3 and passed to DetachNode22.
    /// </summary>
    internal static NativeLayouts2.EmtIteratorBits* InitNodeIterator3(NativeLayouts2.EmtIteratorBits* self, NativeLayouts2.EmtPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes50* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Equality holds only when both stored addresses match exactly; the inverse test follows
    /// below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual3(NativeLayouts2.NativeBlock8Part65* self, NativeLayouts2.NativeBlock8Part65* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual3(NativeLayouts2.NativeBlock8Part65* self, NativeLayouts2.NativeBlock8Part65* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Stores an Emx node address. InitNodeIterator32 writes the same slot through
    /// NativeBlock8Part60, the type compared by AreIteratorsEqual4 and passed to DetachNode23.
    /// </summary>
    internal static NativeLayouts2.EmxIteratorBits* InitNodeIterator4(NativeLayouts2.EmxIteratorBits* self, NativeLayouts2.EmxPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes45* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual4(NativeLayouts2.NativeBlock8Part60* self, NativeLayouts2.NativeBlock8Part60* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual4(NativeLayouts2.NativeBlock8Part60* self, NativeLayouts2.NativeBlock8Part60* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Returns NativeBlock8Part133, not the NativeBlock8Part56 that AreIteratorsEqual5 compares.
    /// InitNodeIterator33 writes the Enh address through that Part56 view, and DetachNode24 then
    /// works on it.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part133* InitNodeIterator5(NativeLayouts2.NativeBlock8Part133* self, NativeLayouts2.EnhPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes41* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Equality on the Enh blocks made by InitNodeIterator33; only the first 8 bytes are read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual5(NativeLayouts2.NativeBlock8Part56* self, NativeLayouts2.NativeBlock8Part56* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual5(NativeLayouts2.NativeBlock8Part56* self, NativeLayouts2.NativeBlock8Part56* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Like InitNodeIterator5, this returns a different view (NativeBlock8Part132).
    /// InitNodeIterator34 writes Enp addresses into the NativeBlock8Part55 blocks that
    /// AreIteratorsEqual6 and DetachNode25 use.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part132* InitNodeIterator6(NativeLayouts2.NativeBlock8Part132* self, NativeLayouts2.EnpPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes40* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual6(NativeLayouts2.NativeBlock8Part55* self, NativeLayouts2.NativeBlock8Part55* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual6(NativeLayouts2.NativeBlock8Part55* self, NativeLayouts2.NativeBlock8Part55* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Stores an Ent node address for a list of type Record16Byte09. InitNodeIterator35 writes the
    /// same slot through NativeBlock8Part93, which AreIteratorsEqual7 compares.
    /// </summary>
    internal static NativeLayouts2.EntIteratorBits* InitNodeIterator7(NativeLayouts2.EntIteratorBits* self, NativeLayouts2.EntPointerSlot* _Pnode, NativeLayouts2.Record16Byte09* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual7(NativeLayouts2.NativeBlock8Part93* self, NativeLayouts2.NativeBlock8Part93* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual7(NativeLayouts2.NativeBlock8Part93* self, NativeLayouts2.NativeBlock8Part93* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Stores an Eof node address for a list of type Record16Byte01. InitNodeIterator36 covers the
    /// NativeBlock8Part85 view compared by AreIteratorsEqual8.
    /// </summary>
    internal static NativeLayouts2.EofIteratorBits* InitNodeIterator8(NativeLayouts2.EofIteratorBits* self, NativeLayouts2.EofPointerSlot* _Pnode, NativeLayouts2.Record16Byte01* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual8(NativeLayouts2.NativeBlock8Part85* self, NativeLayouts2.NativeBlock8Part85* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual8(NativeLayouts2.NativeBlock8Part85* self, NativeLayouts2.NativeBlock8Part85* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Stores an Epd node address. InitNodeIterator37 writes the same slot through
    /// NativeBlock8Part82, compared by AreIteratorsEqual9 and passed to DetachNode28.
    /// </summary>
    internal static NativeLayouts2.EpdIteratorBits* InitNodeIterator9(NativeLayouts2.EpdIteratorBits* self, NativeLayouts2.EpdPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes67* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsEqual9(NativeLayouts2.NativeBlock8Part82* self, NativeLayouts2.NativeBlock8Part82* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }

    /// <summary>
    /// Negation of AreIteratorsEqual9, the last of the nine equal and not-equal pairs, all of which
    /// compare only the first 8 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIteratorsNotEqual9(NativeLayouts2.NativeBlock8Part82* self, NativeLayouts2.NativeBlock8Part82* _Right)
    {
        return ((bool)((*(long*)self == *(long*)_Right) == false));
    }

    /// <summary>
    /// Releases the record by reinterpreting it as SizedNativeBlock121 and passing it to
    /// TidySizedBlock. ReleaseHandle2 calls the same routine on that type directly, so both release
    /// paths depend on the record fitting that layout.
    /// </summary>
    internal static void ReleaseHandle1(NativeLayouts.OpaqueRecord32Idx13* self)
    {
        TidySizedBlock((NativeLayouts2.SizedNativeBlock121*)self);
    }

    /// <summary>
    /// Copy-assigns by viewing both records as IrisBlock and calling AssignIrisBlock with the
    /// destination first and the source second. Returning self lets assignments chain, as in a = b
    /// = c. CopyAssignHandle2 follows the same path for HandleRecord.
    /// </summary>
    internal static NativeLayouts.OpaqueRecord16Idx105* CopyAssignHandle1(NativeLayouts.OpaqueRecord16Idx105* self, NativeLayouts.OpaqueRecord16Idx105* source)
    {
        AssignIrisBlock((NativeLayouts2.IrisBlock*)self, (NativeLayouts2.IrisBlock*)source);
        return self;
    }

    /// <summary>
    /// Fixed limit that depends only on the method, not on the allocator passed in.
    /// 2305843009213693951 is 2^61 - 1, the largest n for which n * 8 fits in a ulong: (2^61 - 1) *
    /// 8 = 18446744073709551608, while 2^61 * 8 overflows. MaxElementCount55 returns the same value
    /// for this allocator type.
    /// </summary>
    internal static ulong MaxElementCount1(NativeLayouts2.PointerElementAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Releases an Ech node by passing its address to delete. The same node type is stored by
    /// InitNodeIterator10 and read back by ReadNodeLink1.
    /// </summary>
    internal static void DeallocateNodes1(NativeLayouts2.Allocator74* self, NativeLayouts2.EchPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 4611686018427387903 is 2^62 - 1, the largest n for which n * 4 fits in a ulong.
    /// MaxElementCount56 repeats this value for Int32ElementAllocator.
    /// </summary>
    internal static ulong MaxElementCount2(NativeLayouts2.Int32ElementAllocator* _Al)
    {
        return 4611686018427387903L;
    }

    /// <summary>
    /// Releases an Ecp node; InitNodeIterator11 and ReadNodeLink2 handle the same pointer type.
    /// </summary>
    internal static void DeallocateNodes2(NativeLayouts2.Allocator75* self, NativeLayouts2.EcpPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same 2^61 - 1 limit as MaxElementCount1; MaxElementCount57 is its twin.
    /// </summary>
    internal static ulong MaxElementCount3(NativeLayouts2.MarkerStrokeAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// 2^61 - 1 again; MaxElementCount58 returns the same value.
    /// </summary>
    internal static ulong MaxElementCount4(NativeLayouts2.SymbolGroupAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Releases an Edc node, the type tracked by InitNodeIterator12 and ReadNodeLink3.
    /// </summary>
    internal static void DeallocateNodes3(NativeLayouts2.Allocator76* self, NativeLayouts2.EdcPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Edh node, the type tracked by InitNodeIterator13 and ReadNodeLink4.
    /// </summary>
    internal static void DeallocateNodes4(NativeLayouts2.Allocator77* self, NativeLayouts2.EdhPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Edl node, paired with InitNodeIterator14 and ReadNodeLink5.
    /// </summary>
    internal static void DeallocateNodes5(NativeLayouts2.Allocator78* self, NativeLayouts2.EdlPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Edp node, paired with InitNodeIterator15 and ReadNodeLink6.
    /// </summary>
    internal static void DeallocateNodes6(NativeLayouts2.Allocator79* self, NativeLayouts2.EdpPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 36600682685931650 is the largest n for which n * 504 fits in a ulong: 36600682685931650 *
    /// 504 = 18446744073709551600, and adding one more 504 would pass 18446744073709551615.
    /// MaxElementCount59 must stay equal to this.
    /// </summary>
    internal static ulong MaxElementCount5(NativeLayouts2.OgdcConnectionAllocator* _Al)
    {
        return 36600682685931650L;
    }

    /// <summary>
    /// 768614336404564650 * 24 = 18446744073709551600, so this is the largest count whose product
    /// with 24 fits in a ulong.
    /// </summary>
    internal static ulong MaxElementCount6(NativeLayouts2.SegmentParamAllocator* _Al)
    {
        return 768614336404564650L;
    }

    /// <summary>
    /// 1152921504606846975 is 2^60 - 1, the largest n for which n * 16 fits in a ulong.
    /// </summary>
    internal static ulong MaxElementCount7(NativeLayouts2.ModeLenPairAllocator* _Al)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// 2^62 - 1, the same value as MaxElementCount2.
    /// </summary>
    internal static ulong MaxElementCount8(NativeLayouts2.LineModePairAllocator* _Al)
    {
        return 4611686018427387903L;
    }

    /// <summary>
    /// 2^61 - 1; its twin is MaxElementCount63.
    /// </summary>
    internal static ulong MaxElementCount9(NativeLayouts2.LineSymbolBaseAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// 2^61 - 1; its twin is MaxElementCount64.
    /// </summary>
    internal static ulong MaxElementCount10(NativeLayouts2.FillSymbolAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Releases an Eer node; InitNodeIterator16 and ReadNodeLink7 use the same type.
    /// </summary>
    internal static void DeallocateNodes7(NativeLayouts2.Allocator80* self, NativeLayouts2.EerPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Eev node; InitNodeIterator17 and ReadNodeLink8 use the same type.
    /// </summary>
    internal static void DeallocateNodes8(NativeLayouts2.Allocator81* self, NativeLayouts2.EevPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Eez node; InitNodeIterator18 and ReadNodeLink9 use the same type.
    /// </summary>
    internal static void DeallocateNodes9(NativeLayouts2.Allocator82* self, NativeLayouts2.EezPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Efd node; InitNodeIterator19 and ReadNodeLink10 use the same type.
    /// </summary>
    internal static void DeallocateNodes10(NativeLayouts2.Allocator83* self, NativeLayouts2.EfdPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 115292150460684697 * 160 = 18446744073709551520, and one more 160 would exceed
    /// ulong.MaxValue, so this is the largest count for a product with 160.
    /// </summary>
    internal static ulong MaxElementCount11(NativeLayouts2.OgdcProviderAllocator* _Al)
    {
        return 115292150460684697L;
    }

    /// <summary>
    /// 576460752303423487 is 2^59 - 1, the largest n for which n * 32 fits in a ulong.
    /// </summary>
    internal static ulong MaxElementCount12(NativeLayouts2.KtAllocator* _Al)
    {
        return 576460752303423487L;
    }

    /// <summary>
    /// 329406144173384850 * 56 = 18446744073709551600, the last multiple of 56 that fits in a
    /// ulong.
    /// </summary>
    internal static ulong MaxElementCount13(NativeLayouts2.OgdcHistogramAllocator* _Al)
    {
        return 329406144173384850L;
    }

    /// <summary>
    /// Releases an Efu node; InitNodeIterator20 and ReadNodeLink11 use the same type.
    /// </summary>
    internal static void DeallocateNodes11(NativeLayouts2.Allocator84* self, NativeLayouts2.EfuPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 2^61 - 1, repeated by MaxElementCount68.
    /// </summary>
    internal static ulong MaxElementCount14(NativeLayouts2.GridFunctionAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// 2^61 - 1, repeated by MaxElementCount69.
    /// </summary>
    internal static ulong MaxElementCount15(NativeLayouts2.GeoRectAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// 135637824071393761 * 136 = 18446744073709551496; adding 136 would give 18446744073709551632,
    /// past ulong.MaxValue.
    /// </summary>
    internal static ulong MaxElementCount16(NativeLayouts2.S57AgencyAllocator* _Al)
    {
        return 135637824071393761L;
    }

    /// <summary>
    /// 56240073395455950 * 328 = 18446744073709551600, the largest multiple of 328 that fits in a
    /// ulong.
    /// </summary>
    internal static ulong MaxElementCount17(NativeLayouts2.S57ObjectAllocator* _Al)
    {
        return 56240073395455950L;
    }

    /// <summary>
    /// 92233720368547758 * 200 = 18446744073709551600, so this is the top count for a product with
    /// 200.
    /// </summary>
    internal static ulong MaxElementCount18(NativeLayouts2.ExpectedValueAllocator* _Al)
    {
        return 92233720368547758L;
    }

    /// <summary>
    /// 26812128014112720 * 688 = 18446744073709551360; another 688 would overflow, so this is the
    /// largest such count.
    /// </summary>
    internal static ulong MaxElementCount19(NativeLayouts2.AttributeAllocator* _Al)
    {
        return 26812128014112720L;
    }

    /// <summary>
    /// 2^62 - 1, the same as MaxElementCount2 and MaxElementCount8.
    /// </summary>
    internal static ulong MaxElementCount20(NativeLayouts2.SpecsAttributeAllocator* _Al)
    {
        return 4611686018427387903L;
    }

    /// <summary>
    /// 62320081330099836 * 296 = 18446744073709551456, the largest multiple of 296 within a ulong;
    /// MaxElementCount40 and MaxElementCount43 share this value.
    /// </summary>
    internal static ulong MaxElementCount21(NativeLayouts2.SpecsObjectAllocator* _Al)
    {
        return 62320081330099836L;
    }

    /// <summary>
    /// 256204778801521550 * 72 = 18446744073709551600, the top count for a product with 72.
    /// </summary>
    internal static ulong MaxElementCount22(NativeLayouts2.SpecsUnitAllocator* _Al)
    {
        return 256204778801521550L;
    }

    /// <summary>
    /// Same value as MaxElementCount22; MaxElementCount77 mirrors it.
    /// </summary>
    internal static ulong MaxElementCount23(NativeLayouts2.DatumDataAllocator* _Al)
    {
        return 256204778801521550L;
    }

    /// <summary>
    /// Releases an Ehm node; InitNodeIterator21 and ReadNodeLink12 use the same type.
    /// </summary>
    internal static void DeallocateNodes12(NativeLayouts2.Allocator85* self, NativeLayouts2.EhmPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 461168601842738790 * 40 = 18446744073709551600, the top count for a product with 40.
    /// </summary>
    internal static ulong MaxElementCount24(NativeLayouts2.SpecsUnitAllocatorBase* _Al)
    {
        return 461168601842738790L;
    }

    /// <summary>
    /// Same value as MaxElementCount24.
    /// </summary>
    internal static ulong MaxElementCount25(NativeLayouts2.SpecsDatumAllocator* _Al)
    {
        return 461168601842738790L;
    }

    /// <summary>
    /// Same 72-based value as MaxElementCount22.
    /// </summary>
    internal static ulong MaxElementCount26(NativeLayouts2.SpecsObjectDefineAllocator* _Al)
    {
        return 256204778801521550L;
    }

    /// <summary>
    /// Same 72-based value; MaxElementCount81 mirrors it.
    /// </summary>
    internal static ulong MaxElementCount27(NativeLayouts2.SpecsAttributeDefineAllocator* _Al)
    {
        return 256204778801521550L;
    }

    /// <summary>
    /// Releases an Eig node; InitNodeIterator22 and ReadNodeLink13 use the same type.
    /// </summary>
    internal static void DeallocateNodes13(NativeLayouts2.Allocator86* self, NativeLayouts2.EigPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 2^60 - 1, the top count for a product with 16.
    /// </summary>
    internal static ulong MaxElementCount28(NativeLayouts2.Allocator01* _Al)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// Same 24-based value as MaxElementCount6.
    /// </summary>
    internal static ulong MaxElementCount29(NativeLayouts2.AddressDataIdAllocator* _Al)
    {
        return 768614336404564650L;
    }

    /// <summary>
    /// 922337203685477580 * 20 = 18446744073709551600, the top count for a product with 20.
    /// </summary>
    internal static ulong MaxElementCount30(NativeLayouts2.AddressDataIndexAllocator* _Al)
    {
        return 922337203685477580L;
    }

    /// <summary>
    /// 2^61 - 1, the top count for a product with 8.
    /// </summary>
    internal static ulong MaxElementCount31(NativeLayouts2.Allocator04* _Al)
    {
        return 2305843009213693951L;
    }

    internal static ulong MaxElementCount32(NativeLayouts2.Allocator05* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Same 40-based value as MaxElementCount24.
    /// </summary>
    internal static ulong MaxElementCount33(NativeLayouts2.Allocator06* _Al)
    {
        return 461168601842738790L;
    }

    /// <summary>
    /// Same 24-based value as MaxElementCount6.
    /// </summary>
    internal static ulong MaxElementCount34(NativeLayouts2.Allocator07* _Al)
    {
        return 768614336404564650L;
    }

    /// <summary>
    /// Releases an Ejm node; InitNodeIterator23 and ReadNodeLink14 use the same type.
    /// </summary>
    internal static void DeallocateNodes14(NativeLayouts2.Allocator87* self, NativeLayouts2.EjmPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Ejq node; InitNodeIterator24 and ReadNodeLink15 use the same type.
    /// </summary>
    internal static void DeallocateNodes15(NativeLayouts2.Allocator88* self, NativeLayouts2.EjqPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxElementCount35(NativeLayouts2.Allocator08* _Al)
    {
        return 1152921504606846975L;
    }

    internal static ulong MaxElementCount36(NativeLayouts2.Allocator09* _Al)
    {
        return 2305843009213693951L;
    }

    internal static ulong MaxElementCount37(NativeLayouts2.Allocator102* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// 109802048057794950 * 168 = 18446744073709551600, the top count for a product with 168.
    /// </summary>
    internal static ulong MaxElementCount38(NativeLayouts2.Allocator112* _Al)
    {
        return 109802048057794950L;
    }

    /// <summary>
    /// 65881228834676970 * 280 = 18446744073709551600, the top count for a product with 280.
    /// </summary>
    internal static ulong MaxElementCount39(NativeLayouts2.Allocator122* _Al)
    {
        return 65881228834676970L;
    }

    /// <summary>
    /// Same 296-based value as MaxElementCount21.
    /// </summary>
    internal static ulong MaxElementCount40(NativeLayouts2.Allocator13* _Al)
    {
        return 62320081330099836L;
    }

    internal static ulong MaxElementCount41(NativeLayouts2.Allocator142* _Al)
    {
        return 2305843009213693951L;
    }

    internal static ulong MaxElementCount42(NativeLayouts2.Allocator152* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Same 296-based value again.
    /// </summary>
    internal static ulong MaxElementCount43(NativeLayouts2.Allocator162* _Al)
    {
        return 62320081330099836L;
    }

    internal static ulong MaxElementCount44(NativeLayouts2.Allocator172* _Al)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// 288230376151711743 is 2^58 - 1, the largest n for which n * 64 fits in a ulong.
    /// </summary>
    internal static ulong MaxElementCount45(NativeLayouts2.RecordsetAllocatorRef* _Al)
    {
        return 288230376151711743L;
    }

    /// <summary>
    /// Same 40-based value as MaxElementCount24.
    /// </summary>
    internal static ulong MaxElementCount46(NativeLayouts2.Allocator192* _Al)
    {
        return 461168601842738790L;
    }

    /// <summary>
    /// Releases an Elq node; InitNodeIterator25 and ReadNodeLink16 use the same type.
    /// </summary>
    internal static void DeallocateNodes16(NativeLayouts2.Allocator89* self, NativeLayouts2.ElqPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 46116860184273879 * 400 = 18446744073709551600, the top count for a product with 400.
    /// </summary>
    internal static ulong MaxElementCount47(NativeLayouts2.Allocator202* _Al)
    {
        return 46116860184273879L;
    }

    /// <summary>
    /// Releases an Ely node; InitNodeIterator26 and ReadNodeLink17 use the same type.
    /// </summary>
    internal static void DeallocateNodes17(NativeLayouts2.PointDataNodeAllocator* self, NativeLayouts2.ElyPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Emd node; InitNodeIterator27 and ReadNodeLink18 use the same type.
    /// </summary>
    internal static void DeallocateNodes18(NativeLayouts2.StyleNodeAllocator* self, NativeLayouts2.EmdPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Takes EdgeStyleNode directly rather than a pointer-slot type; InitNodeIterator28 and
    /// ReadNodeLink19 use the same node type.
    /// </summary>
    internal static void DeallocateNodes19(NativeLayouts2.EdgeStyleNodeAllocator* self, NativeLayouts2.EdgeStyleNode* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Eml node, the type behind InitNodeIterator1, InitNodeIterator29 and
    /// ReadNodeLink20.
    /// </summary>
    internal static void DeallocateNodes20(NativeLayouts2.ScaleStyleNodeAllocator* self, NativeLayouts2.EmlPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Emp node, the type behind InitNodeIterator2 and InitNodeIterator30.
    /// </summary>
    internal static void DeallocateNodes21(NativeLayouts2.EmpNodeAllocator* self, NativeLayouts2.EmpPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Emt node, the type behind InitNodeIterator3 and InitNodeIterator31.
    /// </summary>
    internal static void DeallocateNodes22(NativeLayouts2.EmtNodeAllocator* self, NativeLayouts2.EmtPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Emx node, the type behind InitNodeIterator4 and InitNodeIterator32.
    /// </summary>
    internal static void DeallocateNodes23(NativeLayouts2.EmxNodeAllocator* self, NativeLayouts2.EmxPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxElementCount48(NativeLayouts2.Allocator212* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Releases an Enh node, the type behind InitNodeIterator5 and InitNodeIterator33.
    /// </summary>
    internal static void DeallocateNodes24(NativeLayouts2.EnhNodeAllocator* self, NativeLayouts2.EnhPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases a Block01; no iterator helper here stores this type.
    /// </summary>
    internal static void DeallocateNodes25(NativeLayouts2.Allocator62* self, NativeLayouts2.Block01* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Enp node, the type behind InitNodeIterator6 and InitNodeIterator34.
    /// </summary>
    internal static void DeallocateNodes26(NativeLayouts2.EnpNodeAllocator* self, NativeLayouts2.EnpPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Ent node, the type behind InitNodeIterator7 and InitNodeIterator35.
    /// </summary>
    internal static void DeallocateNodes27(NativeLayouts2.EntNodeAllocator* self, NativeLayouts2.EntPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void DeallocateNodes28(NativeLayouts2.Allocator65* self, NativeLayouts2.Block02* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxElementCount49(NativeLayouts2.Allocator242* _Al)
    {
        // 67818912035696880 * 272 = 18446744073709551360; one more 272 would pass ulong.MaxValue.
        return 67818912035696880L;
    }

    /// <summary>
    /// Releases an Eof node, the type behind InitNodeIterator8 and InitNodeIterator36.
    /// </summary>
    internal static void DeallocateNodes29(NativeLayouts2.EofNodeAllocator* self, NativeLayouts2.EofPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxElementCount50(NativeLayouts2.Allocator252* _Al)
    {
        return 768614336404564650L;
    }

    internal static void DeallocateNodes30(NativeLayouts2.Allocator67* self, NativeLayouts2.Block03* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxElementCount51(NativeLayouts2.Allocator272* _Al)
    {
        return 2305843009213693951L;
    }

    internal static void DeallocateNodes31(NativeLayouts2.Allocator68* self, NativeLayouts2.Block04* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void DeallocateNodes32(NativeLayouts2.Allocator69* self, NativeLayouts2.Block05* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases an Epd node, the type behind InitNodeIterator9 and InitNodeIterator37.
    /// </summary>
    internal static void DeallocateNodes33(NativeLayouts2.EpdNodeAllocator* self, NativeLayouts2.EpdPointerSlot* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void DeallocateNodes34(NativeLayouts2.Allocator71* self, NativeLayouts2.Block06* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxElementCount52(NativeLayouts2.Allocator31* _Al)
    {
        // 384307168202282325 * 48 = 18446744073709551600, the top count for a product with 48.
        return 384307168202282325L;
    }

    internal static ulong MaxElementCount53(NativeLayouts2.Allocator32* _Al)
    {
        // 177372539170284150 * 104 = 18446744073709551600, the top count for a product with 104.
        return 177372539170284150L;
    }

    internal static ulong MaxElementCount54(NativeLayouts2.Allocator33* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Moves the stored address by whole steps of 64 bytes and changes the block in place. For
    /// example, with a stored 4096, _Off = 3 gives 4096 + 192 = 4288, and _Off = -2 gives 3968. The
    /// result is written back before self is returned, so both the block and the returned pointer
    /// show the moved address.
    /// </summary>
    internal static NativeLayouts2.NativeBlock202* OffsetNodeAddress(NativeLayouts2.NativeBlock202* self, long _Off)
    {
        *(long*)self = *(long*)self + (_Off * 64);
        return self;
    }

    /// <summary>
    /// Stores an Ech node address; DetachNode1 and ReadNodeLink1 work on the same 8-byte slot
    /// afterwards.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part77* InitNodeIterator10(NativeLayouts2.NativeBlock8Part77* self, NativeLayouts2.EchPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes62* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the block, viewed as NativeBlock8Bytes46, to ReleaseIteratorLink1 and then returns
    /// the same pointer, so the caller can keep using the block in one expression. ReadNodeLink1
    /// reads the address through that same view.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part77* DetachNode1(NativeLayouts2.NativeBlock8Part77* self)
    {
        ReleaseIteratorLink1((NativeLayouts2.NativeBlock8Bytes46*)self);
        return self;
    }

    /// <summary>
    /// Turns the raw 64-bit value in the first 8 bytes back into a typed pointer; a stored 0 comes
    /// back as a null pointer.
    /// </summary>
    internal static NativeLayouts2.EchPointerSlot* ReadNodeLink1(NativeLayouts2.NativeBlock8Bytes46* self)
    {
        return (NativeLayouts2.EchPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part73* InitNodeIterator11(NativeLayouts2.NativeBlock8Part73* self, NativeLayouts2.EcpPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes58* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same pattern as DetachNode1, through NativeBlock8Bytes42 and ReleaseIteratorLink2.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part73* DetachNode2(NativeLayouts2.NativeBlock8Part73* self)
    {
        ReleaseIteratorLink2((NativeLayouts2.NativeBlock8Bytes42*)self);
        return self;
    }

    /// <summary>
    /// Reads back the Ecp address written by InitNodeIterator11.
    /// </summary>
    internal static NativeLayouts2.EcpPointerSlot* ReadNodeLink2(NativeLayouts2.NativeBlock8Bytes42* self)
    {
        return (NativeLayouts2.EcpPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part83* InitNodeIterator12(NativeLayouts2.NativeBlock8Part83* self, NativeLayouts2.EdcPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes68* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Edc block on to ReleaseIteratorLink3 and returns it.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part83* DetachNode3(NativeLayouts2.NativeBlock8Part83* self)
    {
        ReleaseIteratorLink3((NativeLayouts2.NativeBlock8Bytes52*)self);
        return self;
    }

    internal static NativeLayouts2.EdcPointerSlot* ReadNodeLink3(NativeLayouts2.NativeBlock8Bytes52* self)
    {
        return (NativeLayouts2.EdcPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part18* InitNodeIterator13(NativeLayouts2.NativeBlock8Part18* self, NativeLayouts2.EdhPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes01* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the block, viewed as Iterator04, to ReleaseIteratorLink4; ReadNodeLink4 uses the same
    /// view.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part18* DetachNode4(NativeLayouts2.NativeBlock8Part18* self)
    {
        ReleaseIteratorLink4((NativeLayouts2.Iterator04*)self);
        return self;
    }

    internal static NativeLayouts2.EdhPointerSlot* ReadNodeLink4(NativeLayouts2.Iterator04* self)
    {
        return (NativeLayouts2.EdhPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part38* InitNodeIterator14(NativeLayouts2.NativeBlock8Part38* self, NativeLayouts2.EdlPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes21* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Edl block on to ReleaseIteratorLink5 through NativeBlock8Bytes07.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part38* DetachNode5(NativeLayouts2.NativeBlock8Part38* self)
    {
        ReleaseIteratorLink5((NativeLayouts2.NativeBlock8Bytes07*)self);
        return self;
    }

    internal static NativeLayouts2.EdlPointerSlot* ReadNodeLink5(NativeLayouts2.NativeBlock8Bytes07* self)
    {
        return (NativeLayouts2.EdlPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part31* InitNodeIterator15(NativeLayouts2.NativeBlock8Part31* self, NativeLayouts2.EdpPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes14* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Edp block on to ReleaseIteratorLink6 through the Iterator06 view.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part31* DetachNode6(NativeLayouts2.NativeBlock8Part31* self)
    {
        ReleaseIteratorLink6((NativeLayouts2.Iterator06*)self);
        return self;
    }

    internal static NativeLayouts2.EdpPointerSlot* ReadNodeLink6(NativeLayouts2.Iterator06* self)
    {
        return (NativeLayouts2.EdpPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part37* InitNodeIterator16(NativeLayouts2.NativeBlock8Part37* self, NativeLayouts2.EerPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes20* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Eer block on to ReleaseIteratorLink7 through NativeBlock8Bytes06.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part37* DetachNode7(NativeLayouts2.NativeBlock8Part37* self)
    {
        ReleaseIteratorLink7((NativeLayouts2.NativeBlock8Bytes06*)self);
        return self;
    }

    internal static NativeLayouts2.EerPointerSlot* ReadNodeLink7(NativeLayouts2.NativeBlock8Bytes06* self)
    {
        return (NativeLayouts2.EerPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part39* InitNodeIterator17(NativeLayouts2.NativeBlock8Part39* self, NativeLayouts2.EevPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes22* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Eev block on to ReleaseIteratorLink8 through NativeBlock8Bytes08.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part39* DetachNode8(NativeLayouts2.NativeBlock8Part39* self)
    {
        ReleaseIteratorLink8((NativeLayouts2.NativeBlock8Bytes08*)self);
        return self;
    }

    internal static NativeLayouts2.EevPointerSlot* ReadNodeLink8(NativeLayouts2.NativeBlock8Bytes08* self)
    {
        return (NativeLayouts2.EevPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part47* InitNodeIterator18(NativeLayouts2.NativeBlock8Part47* self, NativeLayouts2.EezPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes32* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Eez block on to ReleaseIteratorLink9 through NativeBlock8Bytes16.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part47* DetachNode9(NativeLayouts2.NativeBlock8Part47* self)
    {
        ReleaseIteratorLink9((NativeLayouts2.NativeBlock8Bytes16*)self);
        return self;
    }

    internal static NativeLayouts2.EezPointerSlot* ReadNodeLink9(NativeLayouts2.NativeBlock8Bytes16* self)
    {
        return (NativeLayouts2.EezPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part48* InitNodeIterator19(NativeLayouts2.NativeBlock8Part48* self, NativeLayouts2.EfdPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes33* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Efd block on to ReleaseIteratorLink10 through NativeBlock8Bytes17.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part48* DetachNode10(NativeLayouts2.NativeBlock8Part48* self)
    {
        ReleaseIteratorLink10((NativeLayouts2.NativeBlock8Bytes17*)self);
        return self;
    }

    internal static NativeLayouts2.EfdPointerSlot* ReadNodeLink10(NativeLayouts2.NativeBlock8Bytes17* self)
    {
        return (NativeLayouts2.EfdPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part52* InitNodeIterator20(NativeLayouts2.NativeBlock8Part52* self, NativeLayouts2.EfuPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes37* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Efu block on to ReleaseIteratorLink11 through NativeBlock8Bytes21.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part52* DetachNode11(NativeLayouts2.NativeBlock8Part52* self)
    {
        ReleaseIteratorLink11((NativeLayouts2.NativeBlock8Bytes21*)self);
        return self;
    }

    internal static NativeLayouts2.EfuPointerSlot* ReadNodeLink11(NativeLayouts2.NativeBlock8Bytes21* self)
    {
        return (NativeLayouts2.EfuPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part81* InitNodeIterator21(NativeLayouts2.NativeBlock8Part81* self, NativeLayouts2.EhmPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes66* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Ehm block on to ReleaseIteratorLink12 through NativeBlock8Bytes50.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part81* DetachNode12(NativeLayouts2.NativeBlock8Part81* self)
    {
        ReleaseIteratorLink12((NativeLayouts2.NativeBlock8Bytes50*)self);
        return self;
    }

    internal static NativeLayouts2.EhmPointerSlot* ReadNodeLink12(NativeLayouts2.NativeBlock8Bytes50* self)
    {
        return (NativeLayouts2.EhmPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part67* InitNodeIterator22(NativeLayouts2.NativeBlock8Part67* self, NativeLayouts2.EigPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes52* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Eig block on to ReleaseIteratorLink13 through NativeBlock8Bytes36.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part67* DetachNode13(NativeLayouts2.NativeBlock8Part67* self)
    {
        ReleaseIteratorLink13((NativeLayouts2.NativeBlock8Bytes36*)self);
        return self;
    }

    internal static NativeLayouts2.EigPointerSlot* ReadNodeLink13(NativeLayouts2.NativeBlock8Bytes36* self)
    {
        return (NativeLayouts2.EigPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Ejm addresses belong to lists of type Record16Byte03; the slot layout is the same as for the
    /// other node types.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part87* InitNodeIterator23(NativeLayouts2.NativeBlock8Part87* self, NativeLayouts2.EjmPointerSlot* _Pnode, NativeLayouts2.Record16Byte03* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part87* DetachNode14(NativeLayouts2.NativeBlock8Part87* self)
    {
        ReleaseIteratorLink14((NativeLayouts2.NativeBlock8Bytes56*)self);
        return self;
    }

    internal static NativeLayouts2.EjmPointerSlot* ReadNodeLink14(NativeLayouts2.NativeBlock8Bytes56* self)
    {
        return (NativeLayouts2.EjmPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part20* InitNodeIterator24(NativeLayouts2.NativeBlock8Part20* self, NativeLayouts2.EjqPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes03* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Ejq block on to ReleaseIteratorLink15 through the Iterator152 view.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part20* DetachNode15(NativeLayouts2.NativeBlock8Part20* self)
    {
        ReleaseIteratorLink15((NativeLayouts2.Iterator152*)self);
        return self;
    }

    internal static NativeLayouts2.EjqPointerSlot* ReadNodeLink15(NativeLayouts2.Iterator152* self)
    {
        return (NativeLayouts2.EjqPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part24* InitNodeIterator25(NativeLayouts2.NativeBlock8Part24* self, NativeLayouts2.ElqPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes07* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Elq block on to ReleaseIteratorLink16 through the Iterator16 view.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part24* DetachNode16(NativeLayouts2.NativeBlock8Part24* self)
    {
        ReleaseIteratorLink16((NativeLayouts2.Iterator16*)self);
        return self;
    }

    internal static NativeLayouts2.ElqPointerSlot* ReadNodeLink16(NativeLayouts2.Iterator16* self)
    {
        return (NativeLayouts2.ElqPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part74* InitNodeIterator26(NativeLayouts2.NativeBlock8Part74* self, NativeLayouts2.ElyPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes59* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Ely block on to ReleaseIteratorLink17 through NativeBlock8Bytes43.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part74* DetachNode17(NativeLayouts2.NativeBlock8Part74* self)
    {
        ReleaseIteratorLink17((NativeLayouts2.NativeBlock8Bytes43*)self);
        return self;
    }

    internal static NativeLayouts2.ElyPointerSlot* ReadNodeLink17(NativeLayouts2.NativeBlock8Bytes43* self)
    {
        return (NativeLayouts2.ElyPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part64* InitNodeIterator27(NativeLayouts2.NativeBlock8Part64* self, NativeLayouts2.EmdPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes49* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Emd block on to ReleaseIteratorLink18 through NativeBlock8Bytes33.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part64* DetachNode18(NativeLayouts2.NativeBlock8Part64* self)
    {
        ReleaseIteratorLink18((NativeLayouts2.NativeBlock8Bytes33*)self);
        return self;
    }

    internal static NativeLayouts2.EmdPointerSlot* ReadNodeLink18(NativeLayouts2.NativeBlock8Bytes33* self)
    {
        return (NativeLayouts2.EmdPointerSlot*)(*(long*)self);
    }

    internal static NativeLayouts2.NativeBlock8Part63* InitNodeIterator28(NativeLayouts2.NativeBlock8Part63* self, NativeLayouts2.EdgeStyleNode* _Pnode, NativeLayouts2.NativeBlock16Bytes48* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the EdgeStyleNode block on to ReleaseIteratorLink19 through NativeBlock8Bytes32.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part63* DetachNode19(NativeLayouts2.NativeBlock8Part63* self)
    {
        ReleaseIteratorLink19((NativeLayouts2.NativeBlock8Bytes32*)self);
        return self;
    }

    internal static NativeLayouts2.EdgeStyleNode* ReadNodeLink19(NativeLayouts2.NativeBlock8Bytes32* self)
    {
        return (NativeLayouts2.EdgeStyleNode*)(*(long*)self);
    }

    /// <summary>
    /// Same store as InitNodeIterator1, but returns NativeBlock8Part61, the view that
    /// AreIteratorsEqual1 compares and DetachNode20 takes.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part61* InitNodeIterator29(NativeLayouts2.NativeBlock8Part61* self, NativeLayouts2.EmlPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes46* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Hands the Eml block to ReleaseIteratorLink20; ReadNodeLink20 reads the address through the
    /// same NativeBlock8Bytes30 view.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part61* DetachNode20(NativeLayouts2.NativeBlock8Part61* self)
    {
        ReleaseIteratorLink20((NativeLayouts2.NativeBlock8Bytes30*)self);
        return self;
    }

    internal static NativeLayouts2.EmlPointerSlot* ReadNodeLink20(NativeLayouts2.NativeBlock8Bytes30* self)
    {
        return (NativeLayouts2.EmlPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part62 view shared with AreIteratorsEqual2 and DetachNode21.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part62* InitNodeIterator30(NativeLayouts2.NativeBlock8Part62* self, NativeLayouts2.EmpPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes47* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part62* DetachNode21(NativeLayouts2.NativeBlock8Part62* self)
    {
        ReleaseIteratorLink21((NativeLayouts2.NativeBlock8Bytes31*)self);
        return self;
    }

    internal static NativeLayouts2.EmpPointerSlot* ReadNodeLink21(NativeLayouts2.NativeBlock8Bytes31* self)
    {
        return (NativeLayouts2.EmpPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part65 view shared with AreIteratorsEqual3 and DetachNode22.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part65* InitNodeIterator31(NativeLayouts2.NativeBlock8Part65* self, NativeLayouts2.EmtPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes50* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part65* DetachNode22(NativeLayouts2.NativeBlock8Part65* self)
    {
        ReleaseIteratorLink22((NativeLayouts2.NativeBlock8Bytes34*)self);
        return self;
    }

    internal static NativeLayouts2.EmtPointerSlot* ReadNodeLink22(NativeLayouts2.NativeBlock8Bytes34* self)
    {
        return (NativeLayouts2.EmtPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part60 view shared with AreIteratorsEqual4 and DetachNode23.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part60* InitNodeIterator32(NativeLayouts2.NativeBlock8Part60* self, NativeLayouts2.EmxPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes45* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part60* DetachNode23(NativeLayouts2.NativeBlock8Part60* self)
    {
        ReleaseIteratorLink23((NativeLayouts2.NativeBlock8Bytes29*)self);
        return self;
    }

    internal static NativeLayouts2.EmxPointerSlot* ReadNodeLink23(NativeLayouts2.NativeBlock8Bytes29* self)
    {
        return (NativeLayouts2.EmxPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part56 view shared with AreIteratorsEqual5 and DetachNode24.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part56* InitNodeIterator33(NativeLayouts2.NativeBlock8Part56* self, NativeLayouts2.EnhPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes41* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part56* DetachNode24(NativeLayouts2.NativeBlock8Part56* self)
    {
        ReleaseIteratorLink24((NativeLayouts2.NativeBlock8Bytes25*)self);
        return self;
    }

    internal static NativeLayouts2.EnhPointerSlot* ReadNodeLink24(NativeLayouts2.NativeBlock8Bytes25* self)
    {
        return (NativeLayouts2.EnhPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part55 view shared with AreIteratorsEqual6 and DetachNode25.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part55* InitNodeIterator34(NativeLayouts2.NativeBlock8Part55* self, NativeLayouts2.EnpPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes40* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part55* DetachNode25(NativeLayouts2.NativeBlock8Part55* self)
    {
        ReleaseIteratorLink25((NativeLayouts2.NativeBlock8Bytes24*)self);
        return self;
    }

    internal static NativeLayouts2.EnpPointerSlot* ReadNodeLink25(NativeLayouts2.NativeBlock8Bytes24* self)
    {
        return (NativeLayouts2.EnpPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part93 view shared with AreIteratorsEqual7 and DetachNode26.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part93* InitNodeIterator35(NativeLayouts2.NativeBlock8Part93* self, NativeLayouts2.EntPointerSlot* _Pnode, NativeLayouts2.Record16Byte09* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part93* DetachNode26(NativeLayouts2.NativeBlock8Part93* self)
    {
        ReleaseIteratorLink26((NativeLayouts2.NativeBlock8Bytes62*)self);
        return self;
    }

    internal static NativeLayouts2.EntPointerSlot* ReadNodeLink26(NativeLayouts2.NativeBlock8Bytes62* self)
    {
        return (NativeLayouts2.EntPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part85 view shared with AreIteratorsEqual8 and DetachNode27.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part85* InitNodeIterator36(NativeLayouts2.NativeBlock8Part85* self, NativeLayouts2.EofPointerSlot* _Pnode, NativeLayouts2.Record16Byte01* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static NativeLayouts2.NativeBlock8Part85* DetachNode27(NativeLayouts2.NativeBlock8Part85* self)
    {
        ReleaseIteratorLink27((NativeLayouts2.NativeBlock8Bytes54*)self);
        return self;
    }

    internal static NativeLayouts2.EofPointerSlot* ReadNodeLink27(NativeLayouts2.NativeBlock8Bytes54* self)
    {
        return (NativeLayouts2.EofPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Returns the NativeBlock8Part82 view shared with AreIteratorsEqual9 and DetachNode28.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part82* InitNodeIterator37(NativeLayouts2.NativeBlock8Part82* self, NativeLayouts2.EpdPointerSlot* _Pnode, NativeLayouts2.NativeBlock16Bytes67* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Passes the Epd block on to ReleaseIteratorLink28 through NativeBlock8Bytes51; ReadNodeLink28
    /// reads that same view.
    /// </summary>
    internal static NativeLayouts2.NativeBlock8Part82* DetachNode28(NativeLayouts2.NativeBlock8Part82* self)
    {
        ReleaseIteratorLink28((NativeLayouts2.NativeBlock8Bytes51*)self);
        return self;
    }

    internal static NativeLayouts2.EpdPointerSlot* ReadNodeLink28(NativeLayouts2.NativeBlock8Bytes51* self)
    {
        return (NativeLayouts2.EpdPointerSlot*)(*(long*)self);
    }

    /// <summary>
    /// Calls TidySizedBlock on the block as given; ReleaseHandle1 reaches the same routine by
    /// casting its record to this type.
    /// </summary>
    internal static void ReleaseHandle2(NativeLayouts2.SizedNativeBlock121* self)
    {
        TidySizedBlock(self);
    }

    /// <summary>
    /// Views both handles as IrisBlock and passes them to AssignIrisBlock with the destination
    /// first, then returns self so assignments chain.
    /// </summary>
    internal static NativeLayouts2.HandleRecord* CopyAssignHandle2(NativeLayouts2.HandleRecord* self, NativeLayouts2.HandleRecord* _Right)
    {
        AssignIrisBlock((NativeLayouts2.IrisBlock*)self, (NativeLayouts2.IrisBlock*)_Right);
        return self;
    }

    /// <summary>
    /// Frees what the block points to, not the block itself. The first 8 bytes are read as an
    /// address and that address goes to delete. Self is not cleared, so afterwards it still holds
    /// the released address.
    /// </summary>
    internal static void FreeNodePointer1(NativeLayouts2.NetworkCell* self)
    {
        delete((void*)(*(long*)self));
    }

    /// <summary>
    /// Same two steps as FreeNodePointer1: read the stored address, then pass it to delete, leaving
    /// the DisplayBlock itself in place.
    /// </summary>
    internal static void FreeNodePointer2(NativeLayouts2.DisplayBlock* self)
    {
        delete((void*)(*(long*)self));
    }

    /// <summary>
    /// Second accessor for PointerElementAllocator. It returns the same 2^61 - 1 as
    /// MaxElementCount1, so a change to one must be made to the other.
    /// </summary>
    internal static ulong MaxElementCount55(NativeLayouts2.PointerElementAllocator* self)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Must equal MaxElementCount2: 2^62 - 1.
    /// </summary>
    internal static ulong MaxElementCount56(NativeLayouts2.Int32ElementAllocator* self)
    {
        return 4611686018427387903L;
    }

    internal static ulong MaxElementCount57(NativeLayouts2.MarkerStrokeAllocator* self)
    {
        return 2305843009213693951L;
    }

    internal static ulong MaxElementCount58(NativeLayouts2.SymbolGroupAllocator* self)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Must equal MaxElementCount5: the 504-based limit 36600682685931650.
    /// </summary>
    internal static ulong MaxElementCount59(NativeLayouts2.OgdcConnectionAllocator* self)
    {
        return 36600682685931650L;
    }

    /// <summary>
    /// Must equal MaxElementCount6, the 24-based limit.
    /// </summary>
    internal static ulong MaxElementCount60(NativeLayouts2.SegmentParamAllocator* self)
    {
        return 768614336404564650L;
    }

    /// <summary>
    /// Must equal MaxElementCount7: 2^60 - 1.
    /// </summary>
    internal static ulong MaxElementCount61(NativeLayouts2.ModeLenPairAllocator* self)
    {
        return 1152921504606846975L;
    }

    internal static ulong MaxElementCount62(NativeLayouts2.LineModePairAllocator* self)
    {
        return 4611686018427387903L;
    }

    internal static ulong MaxElementCount63(NativeLayouts2.LineSymbolBaseAllocator* self)
    {
        return 2305843009213693951L;
    }

    internal static ulong MaxElementCount64(NativeLayouts2.FillSymbolAllocator* self)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Must equal MaxElementCount11, the 160-based limit.
    /// </summary>
    internal static ulong MaxElementCount65(NativeLayouts2.OgdcProviderAllocator* self)
    {
        return 115292150460684697L;
    }

    /// <summary>
    /// Must equal MaxElementCount12: 2^59 - 1.
    /// </summary>
    internal static ulong MaxElementCount66(NativeLayouts2.KtAllocator* self)
    {
        return 576460752303423487L;
    }

    /// <summary>
    /// Must equal MaxElementCount13, the 56-based limit.
    /// </summary>
    internal static ulong MaxElementCount67(NativeLayouts2.OgdcHistogramAllocator* self)
    {
        return 329406144173384850L;
    }

    internal static ulong MaxElementCount68(NativeLayouts2.GridFunctionAllocator* self)
    {
        return 2305843009213693951L;
    }

    internal static ulong MaxElementCount69(NativeLayouts2.GeoRectAllocator* self)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Must equal MaxElementCount16, the 136-based limit.
    /// </summary>
    internal static ulong MaxElementCount70(NativeLayouts2.S57AgencyAllocator* self)
    {
        return 135637824071393761L;
    }

    /// <summary>
    /// Must equal MaxElementCount17, the 328-based limit.
    /// </summary>
    internal static ulong MaxElementCount71(NativeLayouts2.S57ObjectAllocator* self)
    {
        return 56240073395455950L;
    }

    /// <summary>
    /// Must equal MaxElementCount18, the 200-based limit.
    /// </summary>
    internal static ulong MaxElementCount72(NativeLayouts2.ExpectedValueAllocator* self)
    {
        return 92233720368547758L;
    }

    /// <summary>
    /// Must equal MaxElementCount19, the 688-based limit.
    /// </summary>
    internal static ulong MaxElementCount73(NativeLayouts2.AttributeAllocator* self)
    {
        return 26812128014112720L;
    }

    internal static ulong MaxElementCount74(NativeLayouts2.SpecsAttributeAllocator* self)
    {
        return 4611686018427387903L;
    }

    /// <summary>
    /// Must equal MaxElementCount21, the 296-based limit.
    /// </summary>
    internal static ulong MaxElementCount75(NativeLayouts2.SpecsObjectAllocator* self)
    {
        return 62320081330099836L;
    }

    internal static ulong MaxElementCount76(NativeLayouts2.SpecsUnitAllocator* self)
    {
        return 256204778801521550L;
    }

    /// <summary>
    /// Must equal MaxElementCount23, the 72-based limit.
    /// </summary>
    internal static ulong MaxElementCount77(NativeLayouts2.DatumDataAllocator* self)
    {
        return 256204778801521550L;
    }

    /// <summary>
    /// Must equal MaxElementCount24, the 40-based limit.
    /// </summary>
    internal static ulong MaxElementCount78(NativeLayouts2.SpecsUnitAllocatorBase* self)
    {
        return 461168601842738790L;
    }

    internal static ulong MaxElementCount79(NativeLayouts2.SpecsDatumAllocator* self)
    {
        return 461168601842738790L;
    }

    /// <summary>
    /// Must equal MaxElementCount26.
    /// </summary>
    internal static ulong MaxElementCount80(NativeLayouts2.SpecsObjectDefineAllocator* self)
    {
        return 256204778801521550L;
    }

    /// <summary>
    /// Must equal MaxElementCount27, the last of the 27 allocator types that have two accessors
    /// each.
    /// </summary>
    internal static ulong MaxElementCount81(NativeLayouts2.SpecsAttributeDefineAllocator* self)
    {
        return 256204778801521550L;
    }
}
