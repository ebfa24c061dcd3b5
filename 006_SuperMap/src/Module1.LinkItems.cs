/*
 * Pointer-level helpers for arrays of OgdcLinkItem, treated as 800-byte elements. Cursor advances
 * and distances scale by 800, while range copies and rotation hand their bounds to other Module1
 * routines, adding a fresh _Nonscalar_ptr_iterator_tag or zero values. Many members only return
 * one argument unchanged or return null. Cursors are raw 64-bit addresses read and written through
 * long*, so the distance divisions are exact only when both cursors lie in the same array. The
 * file also defines the seven signal-number constants that every RegisterSignalHandlers routine in
 * Module1 uses, and its first such routine.
 */
using System.Windows.Forms;
using NativeLayouts;
using NativeLayouts2;

internal partial class Module1
{
    /// <summary>
    /// Signal numbers passed to signal(): they match the C runtime's SIGINT, SIGILL, SIGFPE,
    /// SIGSEGV, SIGTERM, SIGBREAK and SIGABRT values on Windows, and each registration routine uses
    /// all seven in this order.
    /// </summary>
    private const int XC_INT = 2;
    private const int XC_ILL = 4;
    private const int XC_FPE = 8;
    private const int XC_SEGV = 11;
    private const int XC_TERM = 15;
    private const int XC_BREAK = 21;
    private const int XC_ABRT = 22;

    /// <summary>
    /// 复制_Count个链表元素（非标量指针版本）
    /// </summary>
    internal static unsafe void CopyRangeUnchecked(OgdcLinkItem* _First, ulong _Count, OgdcLinkItem* _Pval, LinkItemAllocator* _Al)
    {
        // The tag is a new empty value. Together with the 0L it is the only fixed input cxuk gets
        // beside the start, count, source and allocator.
        _Nonscalar_ptr_iterator_tag _Ptag = new _Nonscalar_ptr_iterator_tag();
        cxuk(_First, _Count, _Pval, _Al, 0L, _Ptag);
    }

    /// <summary>
    /// Returns the tag pointer it was given and never reads the second argument; the other
    /// PassThroughIterator variants below do the same for other second-argument types.
    /// </summary>
    internal static unsafe random_access_iterator_tag* PassThroughIterator(random_access_iterator_tag* _Iter, NativeBlock10* _Unused)
    {
        return _Iter;
    }

    internal static unsafe OgdcLinkItem* NullLinkItemPointer(OgdcLinkItem* _Unused)
    {
        return null;
    }

    /// <summary>
    /// 交换两个元素指针
    /// </summary>
    internal static unsafe void SwapLinkItemPointers2(OgdcLinkItem** _Left, OgdcLinkItem** _Right)
    {
        // Swaps through a temporary, so passing the same slot for both arguments leaves it
        // unchanged.
        OgdcLinkItem* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    internal static unsafe OgdcLinkItem* CopyLinkItemRange(OgdcLinkItem* _First, OgdcLinkItem* _Last, OgdcLinkItem* _Dest, LinkItemAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Ptag = new _Nonscalar_ptr_iterator_tag();
        // The result comes straight from cxur, with the fixed 0L and empty tag added to the
        // caller's range, destination and allocator.
        return cxur(_First, _Last, _Dest, _Al, 0L, _Ptag);
    }

    internal static unsafe OgdcLinkItem* ForwardLinkItemPointer(OgdcLinkItem* _Src)
    {
        return _Src;
    }

    internal static unsafe OgdcLinkItem* ReturnLinkItemPointer(OgdcLinkItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe OgdcLinkItem** ReturnLinkItemPointerRef(OgdcLinkItem** _Arg)
    {
        return _Arg;
    }

    internal static unsafe random_access_iterator_tag* PassThroughIteratorGnd(random_access_iterator_tag* _Iter, gnd* _Unused)
    {
        return _Iter;
    }

    internal static unsafe random_access_iterator_tag* PassThroughIteratorLinkRef(random_access_iterator_tag* _Iter, OgdcLinkItem** _Unused)
    {
        return _Iter;
    }

    internal static unsafe void RotateLinkItemRange(OgdcLinkItem* _First, OgdcLinkItem* _Mid, OgdcLinkItem* _Last, random_access_iterator_tag _Tag)
    {
        // _Tag is accepted but not forwarded. cxvh receives the three bounds and two zero values.
        cxvh(_First, _Mid, _Last, 0L, 0L);
    }

    /// <summary>
    /// 游标前移_Off个链表元素（每个元素800字节）
    /// </summary>
    internal static unsafe void AdvanceLinkItemCursor(OgdcLinkItem** _Where, long _Off)
    {
        *(long*)_Where = *(long*)_Where + _Off * 800L;
    }

    internal static unsafe random_access_iterator_tag* PassThroughIteratorGnc(random_access_iterator_tag* _Iter, NativeBlock1072* _Unused)
    {
        return _Iter;
    }

    /// <summary>
    /// Subtracts the raw addresses and divides by 800. Two cursors 2400 bytes apart give 3, a
    /// negative result means _Left lies before _Right, and a gap that is not a multiple of 800 is
    /// truncated toward zero.
    /// </summary>
    internal static unsafe long DistanceInLinkItems(NativeBlock10* _Left, NativeBlock10* _Right)
    {
        return (*(long*)_Left - *(long*)_Right) / 800L;
    }

    internal static unsafe long* NullLongPointer(OgdcLinkItem* _Unused)
    {
        return null;
    }

    /// <summary>
    /// Same arithmetic as AdvanceLinkItemCursor, with the tag ignored. An _Off of -2 moves the
    /// cursor back 1600 bytes.
    /// </summary>
    internal static unsafe void AdvanceLinkItemCursorTagged(OgdcLinkItem** _Where, long _Off, random_access_iterator_tag _Tag)
    {
        *(long*)_Where = *(long*)_Where + _Off * 800L;
    }

    internal static unsafe OgdcLinkItem* ReturnLinkItemAddress(OgdcLinkItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe OgdcLinkItem* CopyGndRangeToLinkItems(gnd _First, gnd _Last, OgdcLinkItem* _Dest, LinkItemAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Ptag = new _Nonscalar_ptr_iterator_tag();
        return cxvw(_First, _Last, _Dest, _Al, _Ptag);
    }

    internal static unsafe void MoveLinkItemValues(OgdcLinkItem* _Left, OgdcLinkItem* _Right)
    {
        cxwd(_Left, _Right);
    }

    internal static unsafe OgdcLinkItem* CopyGncRangeToLinkItems(NativeBlock1072 _First, NativeBlock1072 _Last, OgdcLinkItem* _Dest, LinkItemAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Ptag = new _Nonscalar_ptr_iterator_tag();
        return cxwf(_First, _Last, _Dest, _Al, _Ptag);
    }

    /// <summary>
    /// Returns a new empty tag; neither argument is read.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag EmptyTagForGnd(gnd* _Unused0, OgdcLinkItem** _Unused1)
    {
        _Nonscalar_ptr_iterator_tag _Tmp = new _Nonscalar_ptr_iterator_tag();
        return _Tmp;
    }

    /// <summary>
    /// Reads the first 8 bytes of the NativeBlock1072 block as an address and measures from _Right
    /// in 800-byte steps, as DistanceInLinkItems does.
    /// </summary>
    internal static unsafe long DistanceGncToBq(NativeBlock1072* _Left, NativeBlock10* _Right)
    {
        return (*(long*)_Left - *(long*)_Right) / 800L;
    }

    internal static unsafe OgdcLinkItem* ReadGndPointer(gnd* _Iter)
    {
        // The gnd cursor's first 8 bytes hold the current element's address.
        return *(OgdcLinkItem**)_Iter;
    }

    /// <summary>
    /// Steps the cursor one 800-byte element forward in place and returns the same cursor, so an
    /// advance can feed straight into ReadGndPointer.
    /// </summary>
    internal static unsafe gnd* AdvanceGndCursor(gnd* _Iter)
    {
        *(long*)_Iter = *(long*)_Iter + 800L;
        return _Iter;
    }

    internal static unsafe OgdcLinkItem* ReadGncPointer(NativeBlock1072* _Iter)
    {
        return *(OgdcLinkItem**)_Iter;
    }

    /// <summary>
    /// Same in-place 800-byte step as AdvanceGndCursor, for the NativeBlock1072 cursor that
    /// ReadGncPointer reads.
    /// </summary>
    internal static unsafe NativeBlock1072* AdvanceGncCursor(NativeBlock1072* _Iter)
    {
        *(long*)_Iter = *(long*)_Iter + 800L;
        return _Iter;
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag EmptyTagForGnc(NativeBlock1072* _Unused0, OgdcLinkItem** _Unused1)
    {
        _Nonscalar_ptr_iterator_tag _Tmp = new _Nonscalar_ptr_iterator_tag();
        return _Tmp;
    }

    internal static unsafe OgdcLinkItem* ReturnLinkItemAddressAlt(OgdcLinkItem* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// 为各类信号注册同一个处理函数
    /// </summary>
    internal static unsafe void RegisterSignalHandlers01()
    {
        // bawv is read once into a local, so all seven signals get the same value. The previous
        // handler that each signal call returns is discarded.
        long prev_handler = bawv;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }
}
