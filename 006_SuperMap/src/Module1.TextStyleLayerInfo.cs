/*
 * Supplies pointer-level helpers for native containers of text styles, legend layer records and
 * geometry arrays, as static members of Module1. The Allocate methods check an element count
 * against a per-type maximum before calling @new. The MaxSize methods return those same limits, so
 * a caller can check a size before asking for storage. The copy helpers build a value in a slot
 * the caller supplies and hand that slot to delete only when the copy throws. Many allocator hooks
 * do nothing or return one of their arguments, and the Signal methods register one handler for
 * seven signal numbers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using NativeLayouts2;
using UGC;

internal unsafe partial class Module1
{

/// <summary>
/// Returns its argument unchanged, with no null check and no read through the pointer.
/// </summary>
internal static UGC.UGTextStyle* IdentityTextStyle(UGC.UGTextStyle* _Arg)
{
  return _Arg;
}

/// <summary>
/// Returns true for any pair of pointers, null included, without reading either one. The U1
/// attribute marshals the result as a single byte.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool AreGapAllocatorsEqual(NativeLayouts2.gap* A_0, NativeLayouts2.gap* A_1)
{
    return true;
}

/// <summary>
/// Same pass-through as IdentityTextStyle, applied to a geo info list pointer.
/// </summary>
internal static UGC.UGGeoLegend.CADLayerGeoInfoList* IdentityLayerGeoInfoList(UGC.UGGeoLegend.CADLayerGeoInfoList* _Arg)
{
  return _Arg;
}

/// <summary>
/// Like AreGapAllocatorsEqual, this is true for every input.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool AreGatAllocatorsEqual(NativeLayouts2.gat* A_0, NativeLayouts2.gat* A_1)
{
    return true;
}

/// <summary>
/// Pass-through for a text info pointer, with nothing read or checked.
/// </summary>
internal static UGC.UGGeoLegend.CADLayerTextInfo* IdentityLayerTextInfo(UGC.UGGeoLegend.CADLayerTextInfo* _Arg)
{
  return _Arg;
}

/// <summary>
/// Also true for every input; neither pointer is read.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool AreGayAllocatorsEqual(NativeLayouts2.gay* A_0, NativeLayouts2.gay* A_1)
{
    return true;
}

/// <summary>
/// Also true for every input; neither pointer is read.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool AreGbdAllocatorsEqual(NativeLayouts2.gbd* A_0, NativeLayouts2.gbd* A_1)
{
    return true;
}

/// <summary>
/// Does nothing with either argument, so the slot it receives is left as it was.
/// </summary>
internal static void ReserveGagSlot(NativeLayouts2.gah* e, NativeLayouts2.Entry304** _Ptr)
{
}

/// <summary>
/// No-op, as with ReserveGagSlot.
/// </summary>
internal static void ReserveGakSlot(NativeLayouts2.NodeAllocator216* e, NativeLayouts2.Node216** _Ptr)
{
}

/// <summary>
/// Runs dfeb on the style in place but leaves its memory allocated, unlike DeleteTextStyle with bit
/// 0 set. The allocator argument e is not read.
/// </summary>
internal static void ReleaseTextStyleSlot(NativeLayouts2.NodeAllocator216* e, UGC.UGTextStyle* _Ptr)
{
  dfeb(_Ptr);
}

/// <summary>
/// No-op, as with ReserveGagSlot.
/// </summary>
internal static void ReserveGaoSlot(NativeLayouts2.gap* e, NativeLayouts2.Node32** _Ptr)
{
}

/// <summary>
/// No-op, as with ReserveGagSlot.
/// </summary>
internal static void ReserveGasSlot(NativeLayouts2.gat* e, NativeLayouts2.gas** _Ptr)
{
}

/// <summary>
/// No-op, as with ReserveGagSlot.
/// </summary>
internal static void ReserveGaxSlot(NativeLayouts2.gay* e, NativeLayouts2.Node88** _Ptr)
{
}

/// <summary>
/// Treats the first bytes of the record as an OgdcUnicodeString and frees that string. The record's
/// own memory stays allocated, and e is not read.
/// </summary>
internal static void ReleaseLayerInfoSlot(NativeLayouts2.gay* e, UGC.UGGeoLegend.LayerInfo* _Ptr)
{
  FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
}

/// <summary>
/// No-op, as with ReserveGagSlot.
/// </summary>
internal static void ReserveGbcSlot(NativeLayouts2.gbd* e, NativeLayouts2.Node48** _Ptr)
{
}

/// <summary>
/// Ignores both pointers, so nothing is released.
/// </summary>
internal static void ReleaseGbgSlot(NativeLayouts2.gbd* e, NativeLayouts2.Pointer48Ref* _Ptr)
{
}

/// <summary>
/// Copies the pointer stored at _V0 into the slot _Ptr, and the allocator e is not read. A null
/// slot is skipped without error. If the copy throws, flag is still false, so the finally block
/// passes the slot to the two-argument delete before the exception leaves.
/// </summary>
internal static void CopyConstructGag(NativeLayouts2.gah* e, NativeLayouts2.Entry304** _Ptr, NativeLayouts2.Entry304** _V0)
{
  NativeLayouts2.Entry304** tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  // flag becomes true on both normal paths, so the finally block acts only when the try body is
  // left by an exception.
  flag = false;
  try
  {
    // A null slot leaves nowhere to build the value. It counts as success and nothing is written.
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      *_Ptr = *_V0;
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      // tmpPtr holds the same address as _Ptr, captured before the try began.
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same guarded pointer copy as CopyConstructGag, for Node216 slots.
/// </summary>
internal static void CopyConstructGak(NativeLayouts2.NodeAllocator216* e, NativeLayouts2.Node216** _Ptr, NativeLayouts2.Node216** _V0)
{
  NativeLayouts2.Node216** tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      *_Ptr = *_V0;
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same guarded pointer copy as CopyConstructGag, for Node32 slots.
/// </summary>
internal static void CopyConstructGao(NativeLayouts2.gap* e, NativeLayouts2.Node32** _Ptr, NativeLayouts2.Node32** _V0)
{
  NativeLayouts2.Node32** tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      *_Ptr = *_V0;
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same guarded pointer copy as CopyConstructGag, for gas slots.
/// </summary>
internal static void CopyConstructGas(NativeLayouts2.gat* e, NativeLayouts2.gas** _Ptr, NativeLayouts2.gas** _V0)
{
  NativeLayouts2.gas** tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      *_Ptr = *_V0;
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same guarded pointer copy as CopyConstructGag, for Node88 slots.
/// </summary>
internal static void CopyConstructGax(NativeLayouts2.gay* e, NativeLayouts2.Node88** _Ptr, NativeLayouts2.Node88** _V0)
{
  NativeLayouts2.Node88** tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      *_Ptr = *_V0;
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same guarded pointer copy as CopyConstructGag, for Node48 slots.
/// </summary>
internal static void CopyConstructGbc(NativeLayouts2.gbd* e, NativeLayouts2.Node48** _Ptr, NativeLayouts2.Node48** _V0)
{
  NativeLayouts2.Node48** tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      *_Ptr = *_V0;
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Runs dfeb on the style. Bit 0 of flags then decides whether its memory is also freed. With the bit
/// set, the returned pointer no longer refers to live storage.
/// </summary>
internal static void* DeleteTextStyle(UGC.UGTextStyle* e, uint flags)
{
  // dfeb runs before any free so that it works on storage that is still allocated. Reversing the
  // two steps would run it on freed memory.
  dfeb(e);
  // Only bit 0 is read; other bits of flags have no effect.
  if ((flags & 1) != 0)
  {
    delete(e);
  }
  return e;
}

/// <summary>
/// Frees the string at the record's start. Bit 0 of flags also frees the record, and then the
/// returned pointer is dangling.
/// </summary>
internal static void* DeleteLayerInfo(UGC.UGGeoLegend.LayerInfo* e, uint flags)
{
  // The string is freed before the optional delete of the record, while the record that holds it
  // is still valid.
  FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) e);
  if ((flags & 1) != 0)
  {
    delete(e);
  }
  return e;
}

/// <summary>
/// Copies the style at _V0 into the storage at _Ptr through dfea, and the allocator e is ignored. A
/// null destination counts as success. If dfea throws, the slot goes to the two-argument delete in
/// the finally block.
/// </summary>
internal static void CopyConstructTextStyle(NativeLayouts2.NodeAllocator216Base* e, UGC.UGTextStyle* _Ptr, UGC.UGTextStyle* _V0)
{
  UGC.UGTextStyle* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      dfea(_Ptr, _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Copies one geo info list into another by passing both to ctzb as Iterator216 pointers. The casts
/// only change the pointer type, so both lists must have the layout ctzb reads. Null and exception
/// handling match CopyConstructTextStyle.
/// </summary>
internal static void CopyConstructLayerGeoInfoList(NativeLayouts2.Allocator322* e, UGC.UGGeoLegend.CADLayerGeoInfoList* _Ptr, UGC.UGGeoLegend.CADLayerGeoInfoList* _V0)
{
  UGC.UGGeoLegend.CADLayerGeoInfoList* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      ctzb((NativeLayouts2.Iterator216*) _Ptr, (NativeLayouts2.Iterator216*) _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Text info counterpart, using ctzg on Iterator88 views, with the same null skip and cleanup on
/// exception as CopyConstructTextStyle.
/// </summary>
internal static void CopyConstructLayerTextInfo(NativeLayouts2.fzz* e, UGC.UGGeoLegend.CADLayerTextInfo* _Ptr, UGC.UGGeoLegend.CADLayerTextInfo* _V0)
{
  UGC.UGGeoLegend.CADLayerTextInfo* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      ctzg((NativeLayouts2.Iterator88*) _Ptr, (NativeLayouts2.Iterator88*) _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Frees one node with delete; the EventSpan argument is not read.
/// </summary>
internal static void DeallocateGbc(NativeLayouts2.EventSpan* e, NativeLayouts2.Node48* _Pnode)
{
  delete(_Pnode);
}

/// <summary>
/// Same body as CopyConstructTextStyle. Only the type of the allocator parameter differs, and that
/// parameter is unused.
/// </summary>
internal static void CopyConstructTextStyleAllocated(NativeLayouts2.NodeAllocator216* _Al, UGC.UGTextStyle* _Ptr, UGC.UGTextStyle* _V0)
{
  UGC.UGTextStyle* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      dfea(_Ptr, _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same body as CopyConstructLayerGeoInfoList, taking a gap allocator that is never read.
/// </summary>
internal static void CopyConstructGeoInfoListAllocated(NativeLayouts2.gap* _Al, UGC.UGGeoLegend.CADLayerGeoInfoList* _Ptr, UGC.UGGeoLegend.CADLayerGeoInfoList* _V0)
{
  UGC.UGGeoLegend.CADLayerGeoInfoList* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      ctzb((NativeLayouts2.Iterator216*) _Ptr, (NativeLayouts2.Iterator216*) _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same body as CopyConstructLayerTextInfo, taking a gat allocator that is never read.
/// </summary>
internal static void CopyConstructTextInfoAllocated(NativeLayouts2.gat* _Al, UGC.UGGeoLegend.CADLayerTextInfo* _Ptr, UGC.UGGeoLegend.CADLayerTextInfo* _V0)
{
  UGC.UGGeoLegend.CADLayerTextInfo* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      ctzg((NativeLayouts2.Iterator88*) _Ptr, (NativeLayouts2.Iterator88*) _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Returns the pointer unchanged.
/// </summary>
internal static NativeLayouts2.Pointer48Ref* IdentityGbg(NativeLayouts2.Pointer48Ref* _Arg)
{
    return _Arg;
}

/// <summary>
/// Despite the name, runs the same dfea copy into _Ptr as the copy-construct helpers, with the same
/// null skip and cleanup on exception.
/// </summary>
internal static void CopyAssignTextStyle(NativeLayouts2.NodeAllocator216* e, UGC.UGTextStyle* _Ptr, UGC.UGTextStyle* _V0)
{
  UGC.UGTextStyle* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      dfea(_Ptr, _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same ctzb copy and guard as CopyConstructLayerGeoInfoList.
/// </summary>
internal static void CopyAssignGeoInfoList(NativeLayouts2.gap* e, UGC.UGGeoLegend.CADLayerGeoInfoList* _Ptr, UGC.UGGeoLegend.CADLayerGeoInfoList* _V0)
{
  UGC.UGGeoLegend.CADLayerGeoInfoList* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      ctzb((NativeLayouts2.Iterator216*) _Ptr, (NativeLayouts2.Iterator216*) _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Same ctzg copy and guard as CopyConstructLayerTextInfo.
/// </summary>
internal static void CopyAssignTextInfo(NativeLayouts2.gat* e, UGC.UGGeoLegend.CADLayerTextInfo* _Ptr, UGC.UGGeoLegend.CADLayerTextInfo* _V0)
{
  UGC.UGGeoLegend.CADLayerTextInfo* tmpPtr;
  bool flag;
  tmpPtr = _Ptr;
  flag = false;
  try
  {
    if (_Ptr == null)
    {
      flag = true;
    }
    else
    {
      ctzg((NativeLayouts2.Iterator88*) _Ptr, (NativeLayouts2.Iterator88*) _V0);
      flag = true;
    }
  }
  finally
  {
    if (!flag)
    {
      delete(tmpPtr, _Ptr);
    }
  }
}

/// <summary>
/// Copies r into l through ctzb and returns l, so the call can be used where an assignment result
/// is expected.
/// </summary>
[SpecialName]
internal static UGC.UGGeoLegend.CADLayerGeoInfoList* AssignLayerGeoInfoList(UGC.UGGeoLegend.CADLayerGeoInfoList* l, UGC.UGGeoLegend.CADLayerGeoInfoList* r)
{
  ctzb((NativeLayouts2.Iterator216*) l, (NativeLayouts2.Iterator216*) r);
  return l;
}

/// <summary>
/// Copies r into l through ctzg and returns l, as AssignLayerGeoInfoList does for geo info lists.
/// </summary>
[SpecialName]
internal static UGC.UGGeoLegend.CADLayerTextInfo* AssignLayerTextInfo(UGC.UGGeoLegend.CADLayerTextInfo* l, UGC.UGGeoLegend.CADLayerTextInfo* r)
{
  ctzg((NativeLayouts2.Iterator88*) l, (NativeLayouts2.Iterator88*) r);
  return l;
}

/// <summary>
/// Registers the handler value taken from axfw for seven signal numbers, so each of those signals
/// is routed to the same handler.
/// </summary>
internal static void SignalFwBatch()
{
  long handler;
  // Reading axfw into a local once means all seven registrations get the same value, even if axfw
  // changes between the calls.
  handler = axfw;
  signal(2, handler);
  signal(4, handler);
  signal(8, handler);
  signal(11, handler);
  signal(15, handler);
  signal(21, handler);
  signal(22, handler);
}

/// <summary>
/// Copies only the first pointer-sized word of e into m and returns m. Nothing beyond that word is
/// copied.
/// </summary>
internal static NativeLayouts2.NativeBlock1102* CopyIntoGbr(NativeLayouts2.IterTraits* e, NativeLayouts2.NativeBlock1102* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// Reads the first word of the block as a 3D point pointer. The point itself is not copied.
/// </summary>
internal static NativeLayouts.OgdcPoint3D* GetGbrPoint3D(NativeLayouts2.NativeBlock1102* e)
{
  return *(NativeLayouts.OgdcPoint3D**) e;
}

/// <summary>
/// Stores _Parg as the first word of the block and returns the block. _Pvector is accepted but
/// never read.
/// </summary>
internal static NativeLayouts2.NativeBlock1102* SetGbrPoint3D(NativeLayouts2.NativeBlock1102* e, NativeLayouts.OgdcPoint3D* _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(NativeLayouts.OgdcPoint3D**) e = _Parg;
  return e;
}

/// <summary>
/// Does nothing with the range from A_0 to A_1.
/// </summary>
internal static void NoOpPoint2DRange(NativeLayouts2.PointSource* e, NativeLayouts.OgdcPoint2D* A_0, NativeLayouts.OgdcPoint2D* A_1)
{
}

/// <summary>
/// Returns the point pointer unchanged.
/// </summary>
internal static NativeLayouts.OgdcPoint2D* IdentityPoint2D(NativeLayouts.OgdcPoint2D* _Val)
{
    return _Val;
}

/// <summary>
/// Same seven registrations as SignalFwBatch, using the handler read from axhs.
/// </summary>
internal static void SignalAxhsBatch()
{
  long handler;
  handler = axhs;
  signal(2, handler);
  signal(4, handler);
  signal(8, handler);
  signal(11, handler);
  signal(15, handler);
  signal(21, handler);
  signal(22, handler);
}

/// <summary>
/// Same seven registrations, with the handler read from axip.
/// </summary>
internal static void SignalAxipBatch()
{
  long handler;
  handler = axip;
  signal(2, handler);
  signal(4, handler);
  signal(8, handler);
  signal(11, handler);
  signal(15, handler);
  signal(21, handler);
  signal(22, handler);
}

/// <summary>
/// Same seven registrations, with the handler read from axjn.
/// </summary>
internal static void SignalAxjnBatch()
{
  long handler;
  handler = axjn;
  signal(2, handler);
  signal(4, handler);
  signal(8, handler);
  signal(11, handler);
  signal(15, handler);
  signal(21, handler);
  signal(22, handler);
}

/// <summary>
/// Same seven registrations, with the handler read from axkn.
/// </summary>
internal static void SignalAxknBatch()
{
  long handler;
  handler = axkn;
  signal(2, handler);
  signal(4, handler);
  signal(8, handler);
  signal(11, handler);
  signal(15, handler);
  signal(21, handler);
  signal(22, handler);
}

/// <summary>
/// Same seven registrations, with the handler read from ayep.
/// </summary>
internal static void SignalAyepBatch()
{
  long handler;
  handler = ayep;
  signal(2, handler);
  signal(4, handler);
  signal(8, handler);
  signal(11, handler);
  signal(15, handler);
  signal(21, handler);
  signal(22, handler);
}

/// <summary>
/// Runs cuzu on the block viewed as a gcv, the same call DestroyGcv makes. The cast works only if a
/// LayoutBlock032 begins with the layout cuzu expects of a gcv.
/// </summary>
internal static void DestroyGcr(NativeLayouts.LayoutBlock032* e)
{
  cuzu((NativeLayouts2.gcv*) e);
}

/// <summary>
/// Views the record as a gcw and runs cvai, the same call DestroyGcw makes.
/// </summary>
internal static void DestroyGcs(NativeLayouts.gcs* e)
{
  cvai((NativeLayouts2.gcw*) e);
}

/// <summary>
/// Views the record as a gcx and runs cvaw, matching DestroyGcx.
/// </summary>
internal static void DestroyGct(NativeLayouts.gct* e)
{
  cvaw((NativeLayouts2.gcx*) e);
}

/// <summary>
/// Views the record as a gcy and runs cvbk, matching DestroyGcy.
/// </summary>
internal static void DestroyFqm(NativeLayouts.fqm* e)
{
  cvbk((NativeLayouts2.gcy*) e);
}

/// <summary>
/// Views the record as a NativeBlock37 and runs cvby, matching DestroyGcz.
/// </summary>
internal static void DestroyGcu(NativeLayouts.OpaqueRecord32Idx61* e)
{
  cvby((NativeLayouts2.NativeBlock37*) e);
}

/// <summary>
/// Runs blbz on e viewed as a PointSource. Bit 0 of flags then also frees e.
/// </summary>
internal static void* DeleteLa(NativeLayouts.OgdcLa* e, uint flags)
{
  // blbz runs before the optional delete, so the object is still allocated while blbz processes
  // it.
  blbz((NativeLayouts2.PointSource*) e);
  if ((flags & 1) != 0)
  {
    delete(e);
  }
  return e;
}

/// <summary>
/// Runs cuzr on the gcv view and then cuzk on the original block. It differs from DestroyGcr, which
/// calls cuzu instead.
/// </summary>
internal static void DestroyGcrAndFree(NativeLayouts.LayoutBlock032* e)
{
  cuzr((NativeLayouts2.gcv*) e);
  cuzk(e);
}

/// <summary>
/// Runs cuzu directly on the gcv.
/// </summary>
internal static void DestroyGcv(NativeLayouts2.gcv* e)
{
  cuzu(e);
}

/// <summary>
/// Runs cvai directly on the gcw.
/// </summary>
internal static void DestroyGcw(NativeLayouts2.gcw* e)
{
  cvai(e);
}

/// <summary>
/// Runs cvaw directly on the gcx.
/// </summary>
internal static void DestroyGcx(NativeLayouts2.gcx* e)
{
  cvaw(e);
}

/// <summary>
/// Runs cvbk directly on the gcy.
/// </summary>
internal static void DestroyGcy(NativeLayouts2.gcy* e)
{
  cvbk(e);
}

/// <summary>
/// Runs cvby directly on the block.
/// </summary>
internal static void DestroyGcz(NativeLayouts2.NativeBlock37* e)
{
  cvby(e);
}

/// <summary>
/// Runs cvce on the record.
/// </summary>
internal static void DestroyCyh(UGC.cyh* e)
{
  cvce(e);
}

/// <summary>
/// Returns the pointer stored in the record's first word, read as a 2D point pointer.
/// </summary>
internal static NativeLayouts.OgdcPoint2D* GetCyhPoint2D(UGC.cyh* e)
{
  return *(NativeLayouts.OgdcPoint2D**) e;
}

/// <summary>
/// Treats the record's first word as the base of an int array and returns the address of element
/// nIndex. Pointer arithmetic scales by four bytes, so nIndex 3 gives the base plus 12. The index
/// is not range-checked, and a negative value steps before the base.
/// </summary>
internal static int* IndexCyiAddress(UGC.cyi* e, int nIndex)
{
    return *(int**) e + nIndex;
}

/// <summary>
/// Views the record as a geb and runs cveg, matching DestroyGeb.
/// </summary>
internal static void DestroyGdb(NativeLayouts.gdb* e)
{
  cveg((NativeLayouts2.geb*) e);
}

/// <summary>
/// Copies the first word of the gcv into m and returns m.
/// </summary>
internal static NativeLayouts2.NativeBlock60* CopyGcvToGcj(NativeLayouts2.gcv* e, NativeLayouts2.NativeBlock60* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// Ignores the TriLocation range.
/// </summary>
internal static void NoOpGcvRange(NativeLayouts2.gcv* e, UGC.TriLocation** _First, UGC.TriLocation** _Last)
{
}

/// <summary>
/// Does nothing; neither pointer is read.
/// </summary>
internal static void NoOpGdcInit(NativeLayouts2.Record24Byte76* e, NativeLayouts2.gde* A_0)
{
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gde* GdcReturnGde(NativeLayouts2.Record24Byte76* e, NativeLayouts2.gde* m)
{
    return m;
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gde* GdeReturnSelf(NativeLayouts2.gde* e, NativeLayouts2.gde* m)
{
    return m;
}

/// <summary>
/// Frees the whole array with one delete. _Count is not used.
/// </summary>
internal static void DeallocateTriLocations(NativeLayouts2.gde* e, UGC.TriLocation** _Ptr, ulong _Count)
{
  delete(_Ptr);
}

/// <summary>
/// Copies the first word of the gcw into m and returns m.
/// </summary>
internal static NativeLayouts2.Block8Record03* CopyGcwToGck(NativeLayouts2.gcw* e, NativeLayouts2.Block8Record03* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// Ignores the gdb pointer range.
/// </summary>
internal static void NoOpGcwRange(NativeLayouts2.gcw* e, NativeLayouts.gdb** _First, NativeLayouts.gdb** _Last)
{
}

/// <summary>
/// Does nothing; neither pointer is read.
/// </summary>
internal static void NoOpGdhInit(NativeLayouts2.Record24Byte13* e, NativeLayouts2.gdj* A_0)
{
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdj* GdhReturnGdj(NativeLayouts2.Record24Byte13* e, NativeLayouts2.gdj* m)
{
    return m;
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdj* GdjReturnSelf(NativeLayouts2.gdj* e, NativeLayouts2.gdj* m)
{
    return m;
}

/// <summary>
/// Frees the array with delete and ignores _Count.
/// </summary>
internal static void DeallocateGdbs(NativeLayouts2.gdj* e, NativeLayouts.gdb** _Ptr, ulong _Count)
{
  delete(_Ptr);
}

/// <summary>
/// Copies the first word of the gcx into m and returns m.
/// </summary>
internal static NativeLayouts2.NativeBlock27* CopyGcxToGcl(NativeLayouts2.gcx* e, NativeLayouts2.NativeBlock27* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// Ignores the contour layer range.
/// </summary>
internal static void NoOpGcxRange(NativeLayouts2.gcx* e, UGC.ContourLayer** _First, UGC.ContourLayer** _Last)
{
}

/// <summary>
/// Does nothing; neither pointer is read.
/// </summary>
internal static void NoOpGdmInit(NativeLayouts2.Record24Byte43* e, NativeLayouts2.gdo* A_0)
{
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdo* GdmReturnGdo(NativeLayouts2.Record24Byte43* e, NativeLayouts2.gdo* m)
{
    return m;
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdo* GdoReturnSelf(NativeLayouts2.gdo* e, NativeLayouts2.gdo* m)
{
    return m;
}

/// <summary>
/// Frees the array with delete and ignores _Count.
/// </summary>
internal static void DeallocateContourLayers(NativeLayouts2.gdo* e, UGC.ContourLayer** _Ptr, ulong _Count)
{
  delete(_Ptr);
}

/// <summary>
/// Copies the first word of the gcy into m and returns m.
/// </summary>
internal static NativeLayouts2.NativeBlock212* CopyGcyToGcm(NativeLayouts2.gcy* e, NativeLayouts2.NativeBlock212* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// Does nothing; neither pointer is read.
/// </summary>
internal static void NoOpGdrInit(NativeLayouts2.Record24Byte37* e, NativeLayouts2.gdt* A_0)
{
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdt* GdrReturnGdt(NativeLayouts2.Record24Byte37* e, NativeLayouts2.gdt* m)
{
    return m;
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdt* GdtReturnSelf(NativeLayouts2.gdt* e, NativeLayouts2.gdt* m)
{
    return m;
}

/// <summary>
/// Frees the variant array with delete and ignores _Count.
/// </summary>
internal static void DeallocateOgdcVariants(NativeLayouts2.gdt* e, NativeLayouts.OgdcVariant* _Ptr, ulong _Count)
{
  delete(_Ptr);
}

/// <summary>
/// Copies the first word of the block into m and returns m.
/// </summary>
internal static NativeLayouts2.NativeBlock090* CopyGczToGcn(NativeLayouts2.NativeBlock37* e, NativeLayouts2.NativeBlock090* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// Ignores the statistic type range.
/// </summary>
internal static void NoOpGczRange(NativeLayouts2.NativeBlock37* e, UGC.UGTriangle.UGStatisticType* _First, UGC.UGTriangle.UGStatisticType* _Last)
{
}

/// <summary>
/// Does nothing; neither pointer is read.
/// </summary>
internal static void NoOpGdwInit(NativeLayouts2.Block24Record112* e, NativeLayouts2.gdy* A_0)
{
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdy* GdwReturnGdy(NativeLayouts2.Block24Record112* e, NativeLayouts2.gdy* m)
{
    return m;
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gdy* GdyReturnSelf(NativeLayouts2.gdy* e, NativeLayouts2.gdy* m)
{
    return m;
}

/// <summary>
/// Frees the array with delete and ignores _Count.
/// </summary>
internal static void DeallocateStatisticTypes(NativeLayouts2.gdy* e, UGC.UGTriangle.UGStatisticType* _Ptr, ulong _Count)
{
  delete(_Ptr);
}

/// <summary>
/// Runs cveg directly on the geb.
/// </summary>
internal static void DestroyGeb(NativeLayouts2.geb* e)
{
  cveg(e);
}

/// <summary>
/// Copies the first word of the gcv into m and returns m.
/// </summary>
internal static NativeLayouts2.NativeBlock1182* CopyGcvToGco(NativeLayouts2.gcv* e, NativeLayouts2.NativeBlock1182* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// 0x1FFFFFFFFFFFFFFF is ulong.MaxValue shifted right by 3. It is the largest count whose byte
/// size, at 8 bytes per element, still fits in 64 bits, and it matches the limit
/// AllocateTriLocations checks.
/// </summary>
internal static ulong MaxSizeGcv(NativeLayouts2.gcv* e)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdd* IdentityGdd(NativeLayouts2.gdd* e)
{
    return e;
}

/// <summary>
/// Frees the array with delete; the unnamed count is ignored.
/// </summary>
internal static void DeallocateGddTriLocations(NativeLayouts2.gdd* e, UGC.TriLocation** _Ptr, ulong __unnamed001)
{
  delete(_Ptr);
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gde* IdentityGde(NativeLayouts2.gde* e)
{
    return e;
}

/// <summary>
/// Returns e and ignores _Right.
/// </summary>
internal static NativeLayouts2.gde* GdeFromGdd(NativeLayouts2.gde* e, NativeLayouts2.gdd* _Right)
{
    return e;
}

internal static UGC.TriLocation** AllocateTriLocations(NativeLayouts2.gde* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x1FFFFFFFFFFFFFFF < _Count)
    {
      // Null is returned after the report, so the caller still gets no storage if
      // ReportAllocationFailure returns normally.
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 8);
    // A null result from @new is handled the same way as an oversized count.
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (UGC.TriLocation**) tmpPtr;
}

/// <summary>
/// Returns e; _Al is not read.
/// </summary>
internal static NativeLayouts2.gdd* GddReturnSelf(NativeLayouts2.gdd* e, NativeLayouts2.gdd* _Al)
{
    return e;
}

/// <summary>
/// Same 8-byte element limit as MaxSizeGcv.
/// </summary>
internal static ulong MaxSizeGcw(NativeLayouts2.gcw* e)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Frees the array with delete; the count is ignored.
/// </summary>
internal static void DeallocateGdbPointers(NativeLayouts2.gdi* e, NativeLayouts.gdb** _Ptr, ulong __unnamed001)
{
  delete(_Ptr);
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdj* IdentityGdj(NativeLayouts2.gdj* e)
{
    return e;
}

/// <summary>
/// Returns e and ignores _Right.
/// </summary>
internal static NativeLayouts2.gdj* GdjFromGdi(NativeLayouts2.gdj* e, NativeLayouts2.gdi* _Right)
{
    return e;
}

/// <summary>
/// Same checks as AllocateTriLocations, for arrays of 8-byte gdb pointers.
/// </summary>
internal static NativeLayouts.gdb** AllocateGdbPointers(NativeLayouts2.gdj* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x1FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 8);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (NativeLayouts.gdb**) tmpPtr;
}

/// <summary>
/// Returns e; _Al is not read.
/// </summary>
internal static NativeLayouts2.gdi* GdiReturnSelf(NativeLayouts2.gdi* e, NativeLayouts2.gdi* _Al)
{
    return e;
}

/// <summary>
/// Same 8-byte element limit as MaxSizeGcv.
/// </summary>
internal static ulong MaxSizeGcx(NativeLayouts2.gcx* e)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Frees the array with delete; the count is ignored.
/// </summary>
internal static void DeallocateGdnContourLayers(NativeLayouts2.gdn* e, UGC.ContourLayer** _Ptr, ulong __unnamed001)
{
  delete(_Ptr);
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdo* IdentityGdo(NativeLayouts2.gdo* e)
{
    return e;
}

/// <summary>
/// Returns e and ignores _Right.
/// </summary>
internal static NativeLayouts2.gdo* GdoFromGdn(NativeLayouts2.gdo* e, NativeLayouts2.gdn* _Right)
{
    return e;
}

/// <summary>
/// Same checks as AllocateTriLocations, for arrays of 8-byte ContourLayer pointers.
/// </summary>
internal static UGC.ContourLayer** AllocateContourLayers(NativeLayouts2.gdo* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x1FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 8);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (UGC.ContourLayer**) tmpPtr;
}

/// <summary>
/// Returns e; _Al is not read.
/// </summary>
internal static NativeLayouts2.gdn* GdnReturnSelf(NativeLayouts2.gdn* e, NativeLayouts2.gdn* _Al)
{
    return e;
}

/// <summary>
/// 0x0AAAAAAAAAAAAAAA is ulong.MaxValue / 24, the count limit for 24-byte OgdcVariant elements that
/// AllocateOgdcVariants checks.
/// </summary>
internal static ulong MaxSizeGcy(NativeLayouts2.gcy* e)
{
    return 0x0AAAAAAAAAAAAAAA;
}

/// <summary>
/// Frees the variant array with delete; the count is ignored.
/// </summary>
internal static void DeallocateGdsVariants(NativeLayouts2.gds* e, NativeLayouts.OgdcVariant* _Ptr, ulong __unnamed001)
{
  delete(_Ptr);
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdt* IdentityGdt(NativeLayouts2.gdt* e)
{
    return e;
}

/// <summary>
/// Returns e and ignores _Right.
/// </summary>
internal static NativeLayouts2.gdt* GdtFromGds(NativeLayouts2.gdt* e, NativeLayouts2.gds* _Right)
{
    return e;
}

/// <summary>
/// Each variant takes 24 bytes, and the limit keeps _Count * 24 within 64 bits. The largest allowed
/// count, 0x0AAAAAAAAAAAAAAA, needs 0xFFFFFFFFFFFFFFF0 bytes. A count of 2 requests 48 bytes.
/// </summary>
internal static NativeLayouts.OgdcVariant* AllocateOgdcVariants(NativeLayouts2.gdt* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x0AAAAAAAAAAAAAAA < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 24);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (NativeLayouts.OgdcVariant*) tmpPtr;
}

/// <summary>
/// Returns e; _Al is not read.
/// </summary>
internal static NativeLayouts2.gds* GdsReturnSelf(NativeLayouts2.gds* e, NativeLayouts2.gds* _Al)
{
    return e;
}

/// <summary>
/// 0x3FFFFFFFFFFFFFFF is ulong.MaxValue / 4, matching the 4-byte statistic type elements.
/// </summary>
internal static ulong MaxSizeGcz(NativeLayouts2.NativeBlock37* e)
{
    return 0x3FFFFFFFFFFFFFFF;
}

/// <summary>
/// Frees the array with delete; the count is ignored.
/// </summary>
internal static void DeallocateGdxStatisticTypes(NativeLayouts2.gdx* e, UGC.UGTriangle.UGStatisticType* _Ptr, ulong __unnamed001)
{
  delete(_Ptr);
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdy* IdentityGdy(NativeLayouts2.gdy* e)
{
    return e;
}

/// <summary>
/// Returns e and ignores _Right.
/// </summary>
internal static NativeLayouts2.gdy* GdyFromGdx(NativeLayouts2.gdy* e, NativeLayouts2.gdx* _Right)
{
    return e;
}

/// <summary>
/// Elements take 4 bytes each, so a count of 10 requests 40 bytes. Counts above 0x3FFFFFFFFFFFFFFF
/// are refused because their byte size would wrap.
/// </summary>
internal static UGC.UGTriangle.UGStatisticType* AllocateStatisticTypes(NativeLayouts2.gdy* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x3FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 4);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (UGC.UGTriangle.UGStatisticType*) tmpPtr;
}

/// <summary>
/// Returns e; _Al is not read.
/// </summary>
internal static NativeLayouts2.gdx* GdxReturnSelf(NativeLayouts2.gdx* e, NativeLayouts2.gdx* _Al)
{
    return e;
}

/// <summary>
/// Stores _Parg as the first word of the block; the vector argument is not read.
/// </summary>
internal static NativeLayouts2.NativeBlock1182* SetGcoPointer(NativeLayouts2.NativeBlock1182* e, UGC.TriLocation** _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(UGC.TriLocation***) e = _Parg;
  return e;
}

/// <summary>
/// Stores _Parg as the first word of the block; the vector argument is not read.
/// </summary>
internal static NativeLayouts2.NativeBlock60* SetGcjPointer(NativeLayouts2.NativeBlock60* e, UGC.TriLocation** _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(UGC.TriLocation***) e = _Parg;
  return e;
}

/// <summary>
/// Stores _Parg as the first word of the block; the vector argument is not read.
/// </summary>
internal static NativeLayouts2.Block8Record03* SetGckPointer(NativeLayouts2.Block8Record03* e, NativeLayouts.gdb** _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(NativeLayouts.gdb***) e = _Parg;
  return e;
}

/// <summary>
/// Copies the first word of the geb into m and returns m.
/// </summary>
internal static NativeLayouts2.NativeBlock26* CopyGebToGcp(NativeLayouts2.geb* e, NativeLayouts2.NativeBlock26* m)
{
  *(void**) m = *(void**) e;
  return m;
}

/// <summary>
/// Ignores the contour range.
/// </summary>
internal static void NoOpGebRange(NativeLayouts2.geb* e, UGC.Contour* _First, UGC.Contour* _Last)
{
}

/// <summary>
/// Does nothing; neither pointer is read.
/// </summary>
internal static void NoOpGeyInit(NativeLayouts2.Record24Byte42* e, NativeLayouts2.gfa* A_0)
{
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gfa* GeyReturnGfa(NativeLayouts2.Record24Byte42* e, NativeLayouts2.gfa* m)
{
    return m;
}

/// <summary>
/// Returns m; e is not read.
/// </summary>
internal static NativeLayouts2.gfa* GfaReturnSelf(NativeLayouts2.gfa* e, NativeLayouts2.gfa* m)
{
    return m;
}

/// <summary>
/// Frees the contour array with delete and ignores _Count.
/// </summary>
internal static void DeallocateContours(NativeLayouts2.gfa* e, UGC.Contour* _Ptr, ulong _Count)
{
  delete(_Ptr);
}

/// <summary>
/// Stores _Parg as the first word of the block, ignoring _Pvector.
/// </summary>
internal static NativeLayouts2.NativeBlock27* SetGclPointer(NativeLayouts2.NativeBlock27* e, UGC.ContourLayer** _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(UGC.ContourLayer***) e = _Parg;
  return e;
}

/// <summary>
/// Stores _Parg as the first word of the block, ignoring _Pvector.
/// </summary>
internal static NativeLayouts2.NativeBlock212* SetGcmPointer(NativeLayouts2.NativeBlock212* e, NativeLayouts.OgdcVariant* _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(NativeLayouts.OgdcVariant**) e = _Parg;
  return e;
}

/// <summary>
/// Stores _Parg as the first word of the block, ignoring _Pvector.
/// </summary>
internal static NativeLayouts2.NativeBlock090* SetGcnPointer(NativeLayouts2.NativeBlock090* e, UGC.UGTriangle.UGStatisticType* _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(UGC.UGTriangle.UGStatisticType**) e = _Parg;
  return e;
}

/// <summary>
/// Runs cuzu on e, the same call DestroyGcv makes, then fills e from _Right with cvfr. The equality
/// check skips both steps when e and _Right are the same object. Without it, cuzu would run on the
/// very object cvfr then reads from.
/// </summary>
internal static NativeLayouts2.gcv* AssignGcv(NativeLayouts2.gcv* e, NativeLayouts2.gcv* _Right)
{
  if (e != _Right)
  {
    cuzu(e);
    cvfr(e, _Right);
  }
  return e;
}

/// <summary>
/// Returns the second argument; e is not read.
/// </summary>
internal static NativeLayouts2.gdd* GddReturnSecond(NativeLayouts2.gdd* e, NativeLayouts2.gdd* m)
{
  return m;
}

/// <summary>
/// Returns e without reading A_0, so nothing is copied.
/// </summary>
[SpecialName]
internal static NativeLayouts2.gdd* AssignGdd(NativeLayouts2.gdd* e, NativeLayouts2.gdd* A_0)
{
    return e;
}

/// <summary>
/// Same count checks as AllocateTriLocations, starting from a gdd pointer.
/// </summary>
internal static UGC.TriLocation** AllocateGddTriLocations(NativeLayouts2.gdd* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x1FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 8);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (UGC.TriLocation**) tmpPtr;
}

/// <summary>
/// Does nothing; neither record is read.
/// </summary>
internal static void NoOpGdcCopy(NativeLayouts2.Record24Byte76* e, NativeLayouts2.Record24Byte76* A_0)
{
}

/// <summary>
/// Same 8-byte element limit as MaxSizeGcv.
/// </summary>
internal static ulong MaxSizeGde(NativeLayouts2.gde* e)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Returns the second argument; e is not read.
/// </summary>
internal static NativeLayouts2.gdi* GdiReturnSecond(NativeLayouts2.gdi* e, NativeLayouts2.gdi* m)
{
    return m;
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdi* IdentityGdi(NativeLayouts2.gdi* e)
{
    return e;
}

/// <summary>
/// Returns e without reading A_0.
/// </summary>
[SpecialName]
internal static NativeLayouts2.gdi* AssignGdi(NativeLayouts2.gdi* e, NativeLayouts2.gdi* A_0)
{
    return e;
}

/// <summary>
/// Same 8-byte checks as AllocateGdbPointers.
/// </summary>
internal static NativeLayouts.gdb** AllocateGdbPointersFromGdi(NativeLayouts2.gdi* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x1FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 8);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (NativeLayouts.gdb**) tmpPtr;
}

/// <summary>
/// Same 8-byte element limit as MaxSizeGcv.
/// </summary>
internal static ulong MaxSizeGdj(NativeLayouts2.gdj* e)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Returns the second argument; e is not read.
/// </summary>
internal static NativeLayouts2.gdn* GdnReturnSecond(NativeLayouts2.gdn* e, NativeLayouts2.gdn* m)
{
    return m;
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdn* IdentityGdn(NativeLayouts2.gdn* e)
{
    return e;
}

/// <summary>
/// Returns e without reading A_0.
/// </summary>
[SpecialName]
internal static NativeLayouts2.gdn* AssignGdn(NativeLayouts2.gdn* e, NativeLayouts2.gdn* A_0)
{
    return e;
}

/// <summary>
/// Same 8-byte checks as AllocateContourLayers.
/// </summary>
internal static UGC.ContourLayer** AllocateContourLayersFromGdn(NativeLayouts2.gdn* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x1FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 8);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (UGC.ContourLayer**) tmpPtr;
}

/// <summary>
/// Same 8-byte element limit as MaxSizeGcv.
/// </summary>
internal static ulong MaxSizeGdo(NativeLayouts2.gdo* e)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Returns the second argument; e is not read.
/// </summary>
internal static NativeLayouts2.gds* GdsReturnSecond(NativeLayouts2.gds* e, NativeLayouts2.gds* m)
{
    return m;
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gds* IdentityGds(NativeLayouts2.gds* e)
{
    return e;
}

/// <summary>
/// Returns e without reading A_0.
/// </summary>
[SpecialName]
internal static NativeLayouts2.gds* AssignGds(NativeLayouts2.gds* e, NativeLayouts2.gds* A_0)
{
    return e;
}

/// <summary>
/// Same 24-byte checks and limit as AllocateOgdcVariants.
/// </summary>
internal static NativeLayouts.OgdcVariant* AllocateOgdcVariantsFromGds(NativeLayouts2.gds* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x0AAAAAAAAAAAAAAA < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 24);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (NativeLayouts.OgdcVariant*) tmpPtr;
}

/// <summary>
/// Same 24-byte element limit as MaxSizeGcy.
/// </summary>
internal static ulong MaxSizeGdt(NativeLayouts2.gdt* e)
{
    return 0x0AAAAAAAAAAAAAAA;
}

/// <summary>
/// Returns the second argument; e is not read.
/// </summary>
internal static NativeLayouts2.gdx* GdxReturnSecond(NativeLayouts2.gdx* e, NativeLayouts2.gdx* m)
{
    return m;
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gdx* IdentityGdx(NativeLayouts2.gdx* e)
{
    return e;
}

/// <summary>
/// Returns e without reading A_0.
/// </summary>
[SpecialName]
internal static NativeLayouts2.gdx* AssignGdx(NativeLayouts2.gdx* e, NativeLayouts2.gdx* A_0)
{
    return e;
}

/// <summary>
/// Same 4-byte checks and limit as AllocateStatisticTypes.
/// </summary>
internal static UGC.UGTriangle.UGStatisticType* AllocateStatisticTypesFromGdx(NativeLayouts2.gdx* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x3FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 4);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (UGC.UGTriangle.UGStatisticType*) tmpPtr;
}

/// <summary>
/// Same 4-byte element limit as MaxSizeGcz.
/// </summary>
internal static ulong MaxSizeGdy(NativeLayouts2.gdy* e)
{
    return 0x3FFFFFFFFFFFFFFF;
}

/// <summary>
/// 0x0FFFFFFFFFFFFFFF is ulong.MaxValue / 16, matching the 16-byte Contour elements in
/// AllocateContours.
/// </summary>
internal static ulong MaxSizeGeb(NativeLayouts2.geb* e)
{
    return 0x0FFFFFFFFFFFFFFF;
}

/// <summary>
/// Frees the contour array with delete; the count is ignored.
/// </summary>
internal static void DeallocateGezContours(NativeLayouts2.gez* e, UGC.Contour* _Ptr, ulong __unnamed001)
{
  delete(_Ptr);
}

/// <summary>
/// Returns e unchanged.
/// </summary>
internal static NativeLayouts2.gfa* IdentityGfa(NativeLayouts2.gfa* e)
{
    return e;
}

/// <summary>
/// Returns e and ignores _Right.
/// </summary>
internal static NativeLayouts2.gfa* GfaFromGez(NativeLayouts2.gfa* e, NativeLayouts2.gez* _Right)
{
    return e;
}

/// <summary>
/// Each contour takes 16 bytes, so a count of 4 requests 64 bytes. Counts above 0x0FFFFFFFFFFFFFFF
/// are refused because their byte size would wrap, and a zero count returns null with no report.
/// </summary>
internal static UGC.Contour* AllocateContours(NativeLayouts2.gfa* e, ulong _Count)
{
  void* tmpPtr = null;
  if (_Count != 0)
  {
    if (0x0FFFFFFFFFFFFFFF < _Count)
    {
      ReportAllocationFailure();
      return null;
    }
    tmpPtr = @new(_Count * 16);
    if (tmpPtr == null)
    {
      ReportAllocationFailure();
      return null;
    }
  }
  return (UGC.Contour*) tmpPtr;
}

/// <summary>
/// Returns e; _Al is not read.
/// </summary>
internal static NativeLayouts2.gez* GezReturnSelf(NativeLayouts2.gez* e, NativeLayouts2.gez* _Al)
{
    return e;
}

/// <summary>
/// Stores _Parg as the first word of the block, ignoring _Pvector.
/// </summary>
internal static NativeLayouts2.NativeBlock26* SetGcpPointer(NativeLayouts2.NativeBlock26* e, UGC.Contour* _Parg, NativeLayouts2._Container_base0* _Pvector)
{
  *(UGC.Contour**) e = _Parg;
  return e;
}

/// <summary>
/// Same 8-byte element limit as AllocateGddTriLocations checks.
/// </summary>
internal static ulong MaxSizeGdd(NativeLayouts2.gdd* _Al)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Same 8-byte element limit as AllocateGdbPointersFromGdi checks.
/// </summary>
internal static ulong MaxSizeGdi(NativeLayouts2.gdi* _Al)
{
    return 0x1FFFFFFFFFFFFFFF;
}

/// <summary>
/// Same 8-byte element limit as AllocateContourLayersFromGdn checks.
/// </summary>
internal static ulong MaxSizeGdn(NativeLayouts2.gdn* _Al)
{
    return 0x1FFFFFFFFFFFFFFF;
}
}
