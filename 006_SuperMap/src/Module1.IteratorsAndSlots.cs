/*
 * Provides raw-pointer plumbing for native element arrays and objects: stride-based iterators,
 * pointer-slot assignment and swapping, tag helpers, and thin destroy and assign wrappers that
 * hand work to native routines. Every iterator and distance method treats the first 8 bytes of its
 * iterator as an element address and moves it by a fixed element size: 104 bytes for UGCodeInfo,
 * 72 for UGRangeInfo and 32 for LayoutBlock067. The uninitialized-copy methods pair such iterators
 * with a default _Nonscalar_ptr_iterator_tag and forward to native helpers. The destroy-with-flags
 * methods run a destructor first and free the memory afterwards, only when bit 0 of flags asks for
 * it. Six methods install one handler address for the same seven signal codes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using NativeLayouts;
using NativeLayouts2;
using UGC;

#pragma warning disable 1591
internal partial class Module1
{
	/// <summary>
	/// Frees the memory at p0. The flag-driven destroy methods call it only after the object's own
	/// destructor has run, so the destructor never works on released storage.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// Tears down an OgdcColorDictTable in place without releasing its storage.
	/// DestroyColorDictTable pairs it with delete.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ColorDictTableDestructor(OgdcColorDictTable* p0);

	/// <summary>
	/// Tears down an OgdcColorset in place without releasing its storage. DestroyColorset decides
	/// whether the memory is then freed.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ColorsetDestructor(OgdcColorset* p0);

	/// <summary>
	/// Returns self unchanged and never reads the pointer argument, so only the tag type of the
	/// result matters to a caller.
	/// </summary>
	internal unsafe static random_access_iterator_tag* ToIteratorTag(random_access_iterator_tag* self, UGCodeInfo** pointer)
	{
		return self;
	}

	/// <summary>
	/// Passes the three range boundaries and two zero values to ccdl. The tag argument is accepted
	/// but never read or passed on.
	/// </summary>
	internal unsafe static void SortCodeInfoRange(UGCodeInfo* _First, UGCodeInfo* _Mid, UGCodeInfo* _Last, random_access_iterator_tag tag)
	{
		ccdl(_First, _Mid, _Last, 0L, 0L);
	}

	/// <summary>
	/// Moves the address stored in _Where by _Off whole UGCodeInfo elements and writes it back
	/// through the slot. For example, an address of 1000 with _Off 3 becomes 1000 + 3*104 = 1312. A
	/// negative _Off steps backwards, and no bounds or overflow check is made.
	/// </summary>
	internal unsafe static void AdvanceCodeInfoRef(UGCodeInfo** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 104L;
	}

	/// <summary>
	/// Tears down the LayoutBlock067 in place through cbjb, then frees it only when bit 0 of flags
	/// is set: flags 1 or 3 destroy and free, while flags 0 or 2 only destroy. The same address is
	/// returned either way, so after a freeing call the result must not be dereferenced.
	/// </summary>
	internal unsafe static void* DestroyCvpBlock(LayoutBlock067* self, uint flags)
	{
		cbjb((SizedNativeBlock033*)self);
		bool num = (flags & 1u) != 0u;
		if (num)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Copies the pointer held in _Val into the slot _Ptr. A null _Ptr makes the call a no-op, and
	/// _Val is read only when _Ptr is non-null. self is not used.
	/// </summary>
	internal unsafe static void AssignGeoLinePointer(cwi* self, UGGeoLine** _Ptr, UGGeoLine** _Val)
	{
		bool num = _Ptr != null;
		if (num)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	/// <summary>
	/// Same rule as AssignGeoLinePointer, applied to OgdcPoint2D slots: nothing is read or written
	/// when _Ptr is null, and self is ignored.
	/// </summary>
	internal unsafe static void AssignPoint2DPointer(Point2DPointerNodeAllocator* self, OgdcPoint2D** _Ptr, OgdcPoint2D** _Val)
	{
		bool num = _Ptr != null;
		if (num)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	/// <summary>
	/// Exchanges the two stored UGGeoLine addresses through a temporary. Passing the same slot for
	/// both arguments leaves it unchanged, because the final write restores the saved value.
	/// </summary>
	internal unsafe static void SwapGeoLinePointers(UGGeoLine** _Left, UGGeoLine** _Right)
	{
		UGGeoLine* ptr = (UGGeoLine*)*(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)ptr;
	}

	/// <summary>
	/// Does nothing. A slot holding a raw pointer has no destructor of its own, and the UGGeoLine
	/// it points to is not released here.
	/// </summary>
	internal unsafe static void ReleaseGeoLineSlot(cwi* self, UGGeoLine** _Ptr)
	{
	}

	/// <summary>
	/// Does nothing, for the same reason as ReleaseGeoLineSlot: the OgdcPoint2D behind the slot is
	/// left untouched.
	/// </summary>
	internal unsafe static void ReleasePoint2DSlot(Point2DPointerNodeAllocator* self, OgdcPoint2D** _Ptr)
	{
	}

	/// <summary>
	/// Hands the source range, destination and allocator to ccel together with a default tag, and
	/// returns whatever destination pointer ccel reports. The iterators are structs taken by value,
	/// so the caller's own copies are not advanced.
	/// </summary>
	internal unsafe static LayoutBlock067* UninitCopyCvp(NativeBlock104 _First, NativeBlock104 _Last, LayoutBlock067* _Dest, cwd* _Al)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return ccel(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same forwarding shape as UninitCopyCvp, for UGRangeInfo ranges through ccen.
	/// </summary>
	internal unsafe static UGRangeInfo* UninitCopyRangeInfo(NativeRecord8Byte03 _First, NativeRecord8Byte03 _Last, UGRangeInfo* _Dest, cxa* _Al)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return ccen(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same forwarding shape as UninitCopyCvp, for UGCodeInfo ranges through ccep.
	/// </summary>
	internal unsafe static UGCodeInfo* UninitCopyCodeInfo(NativeBlock119 _First, NativeBlock119 _Last, UGCodeInfo* _Dest, cxf* _Al)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return ccep(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Ignores both arguments and returns a default tag value, so only the return type carries
	/// information.
	/// </summary>
	internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarTagCvl(cvl* iterator, LayoutBlock067** pointer)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a null long pointer whatever value is passed.
	/// </summary>
	internal unsafe static long* NullCvpPointer2(LayoutBlock067* value)
	{
		return (long*)(void*)0L;
	}

	/// <summary>
	/// Same stepping as AdvanceCodeInfoRef, but with the 32-byte LayoutBlock067 stride: an offset
	/// of -2 moves the stored address back 64 bytes. The tag is not read.
	/// </summary>
	internal unsafe static void AdvanceCvpRef(LayoutBlock067** _Where, long _Off, random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 32L;
	}

	/// <summary>
	/// Returns null for any input. The argument only fixes the pointer type of the result.
	/// </summary>
	internal unsafe static UGRangeInfo* NullRangeInfoPointer(UGRangeInfo* value)
	{
		return (UGRangeInfo*)(void*)0L;
	}

	/// <summary>
	/// Ignores its arguments and returns a default tag, as GetNonscalarTagCvl does.
	/// </summary>
	internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarTagCvm(cvm* iterator, UGRangeInfo** pointer)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a null long pointer regardless of the argument.
	/// </summary>
	internal unsafe static long* NullRangeInfoAddress(UGRangeInfo* value)
	{
		return (long*)(void*)0L;
	}

	/// <summary>
	/// Moves the stored UGRangeInfo address by _Off elements of 72 bytes. For example, 2000 with
	/// _Off 4 becomes 2000 + 288 = 2288.
	/// </summary>
	internal unsafe static void AdvanceRangeInfoRef(UGRangeInfo** _Where, long _Off, random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 72L;
	}

	/// <summary>
	/// Returns a null UGCodeInfo pointer for any input.
	/// </summary>
	internal unsafe static UGCodeInfo* NullCodeInfoPointer(UGCodeInfo* value)
	{
		return (UGCodeInfo*)(void*)0L;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarTagCvn(cvn* iterator, UGCodeInfo** pointer)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a null long pointer regardless of the argument.
	/// </summary>
	internal unsafe static long* NullCodeInfoAddress(UGCodeInfo* value)
	{
		return (long*)(void*)0L;
	}

	/// <summary>
	/// Has the same effect as AdvanceCodeInfoRef. The tag parameter is not read.
	/// </summary>
	internal unsafe static void AdvanceCodeInfoStep(UGCodeInfo** _Where, long _Off, random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 104L;
	}

	/// <summary>
	/// Counts LayoutBlock067 elements between the addresses stored in self and _Right. C# binds
	/// subtraction tighter than the shift, so this computes (self - right) &gt;&gt; 5, a division
	/// by 32: a 96-byte gap gives 3. For negative gaps the shift rounds toward negative infinity,
	/// which agrees with division only when the gap is a whole multiple of 32.
	/// </summary>
	internal unsafe static long CviDistance(NativeBlock104* self, Block8Record04* _Right)
	{
		return *(long*)self - *(long*)_Right >> 5;
	}

	/// <summary>
	/// Counts UGRangeInfo elements between two stored addresses: a gap of 216 bytes gives 3.
	/// Integer division truncates, so any remainder from a gap that is not a multiple of 72 is
	/// dropped.
	/// </summary>
	internal unsafe static long CvjDistance(NativeRecord8Byte03* self, NativeBlock021* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 72L;
	}

	/// <summary>
	/// Counts UGCodeInfo elements between two stored addresses: a gap of 520 bytes gives 5. A
	/// negative result means _Right lies after self.
	/// </summary>
	internal unsafe static long CvkDistance(NativeBlock119* self, NativeBlock68* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 104L;
	}

	/// <summary>
	/// Reads the element address held in the iterator's first 8 bytes, without any check that it is
	/// valid.
	/// </summary>
	internal unsafe static LayoutBlock067* DerefCvl(cvl* self)
	{
		return (LayoutBlock067*)*(long*)self;
	}

	/// <summary>
	/// Advances the stored address by one 32-byte element in place and returns the same iterator,
	/// so the change is visible through both self and the result.
	/// </summary>
	internal unsafe static cvl* IncrementCvl(cvl* self)
	{
		*(long*)self += 32L;
		return self;
	}

	internal unsafe static UGRangeInfo* DerefCvm(cvm* self)
	{
		return (UGRangeInfo*)*(long*)self;
	}

	/// <summary>
	/// Steps one 72-byte UGRangeInfo element forward in place and returns self for chaining.
	/// </summary>
	internal unsafe static cvm* IncrementCvm(cvm* self)
	{
		*(long*)self += 72L;
		return self;
	}

	internal unsafe static UGCodeInfo* DerefCvn(cvn* self)
	{
		return (UGCodeInfo*)*(long*)self;
	}

	/// <summary>
	/// Steps one 104-byte UGCodeInfo element forward in place and returns self for chaining.
	/// </summary>
	internal unsafe static cvn* IncrementCvn(cvn* self)
	{
		*(long*)self += 104L;
		return self;
	}

	/// <summary>
	/// Same shift-based element count as CviDistance, for two Block8Record04 iterators.
	/// </summary>
	internal unsafe static long CvcDistance(Block8Record04* self, Block8Record04* _Right)
	{
		return *(long*)self - *(long*)_Right >> 5;
	}

	/// <summary>
	/// Same division by 72 as CvjDistance, for two NativeBlock021 iterators.
	/// </summary>
	internal unsafe static long CvgDistance(NativeBlock021* self, NativeBlock021* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 72L;
	}

	/// <summary>
	/// Same division by 104 as CvkDistance, for two NativeBlock68 iterators.
	/// </summary>
	internal unsafe static long CvhDistance(NativeBlock68* self, NativeBlock68* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 104L;
	}

	/// <summary>
	/// Reads the address the same way DerefCvl does, since NativeBlock104 also keeps its element
	/// address in its first 8 bytes.
	/// </summary>
	internal unsafe static LayoutBlock067* DerefCvi(NativeBlock104* self)
	{
		return (LayoutBlock067*)*(long*)self;
	}

	/// <summary>
	/// Uses the same 32-byte in-place step as IncrementCvl.
	/// </summary>
	internal unsafe static NativeBlock104* IncrementCvi(NativeBlock104* self)
	{
		*(long*)self += 32L;
		return self;
	}

	internal unsafe static UGRangeInfo* DerefCvj(NativeRecord8Byte03* self)
	{
		return (UGRangeInfo*)*(long*)self;
	}

	/// <summary>
	/// Uses the same 72-byte in-place step as IncrementCvm.
	/// </summary>
	internal unsafe static NativeRecord8Byte03* IncrementCvj(NativeRecord8Byte03* self)
	{
		*(long*)self += 72L;
		return self;
	}

	internal unsafe static UGCodeInfo* DerefCvk(NativeBlock119* self)
	{
		return (UGCodeInfo*)*(long*)self;
	}

	/// <summary>
	/// Uses the same 104-byte in-place step as IncrementCvn.
	/// </summary>
	internal unsafe static NativeBlock119* IncrementCvk(NativeBlock119* self)
	{
		*(long*)self += 104L;
		return self;
	}

	/// <summary>
	/// Performs the same three-step exchange as SwapGeoLinePointers, with identical behavior when
	/// both slots are the same.
	/// </summary>
	internal unsafe static void SwapGeoLinePointersAlt(UGGeoLine** _Left, UGGeoLine** _Right)
	{
		UGGeoLine* ptr = (UGGeoLine*)*(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)ptr;
	}

	/// <summary>
	/// Returns a default tag whatever iterator and pointer are passed.
	/// </summary>
	internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarTagCviPtr(NativeBlock104* iterator, LayoutBlock067** pointer)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return default(_Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarTagCvjPtr(NativeRecord8Byte03* iterator, UGRangeInfo** pointer)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return default(_Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarTagCvkPtr(NativeBlock119* iterator, UGCodeInfo** pointer)
	{
		_Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		_Nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Hands both element addresses to ccfa. Unlike the pointer-slot swaps above, no slot contents
	/// are moved here in managed code.
	/// </summary>
	internal unsafe static void SwapCvpValues(LayoutBlock067* _Left, LayoutBlock067* _Right)
	{
		ccfa(_Left, _Right);
	}

	/// <summary>
	/// Hands both UGRangeInfo addresses to ccfe and does nothing else.
	/// </summary>
	internal unsafe static void SwapRangeInfoValues(UGRangeInfo* _Left, UGRangeInfo* _Right)
	{
		ccfe(_Left, _Right);
	}

	/// <summary>
	/// Hands both UGCodeInfo addresses to ccfi and does nothing else.
	/// </summary>
	internal unsafe static void SwapCodeInfoValues(UGCodeInfo* _Left, UGCodeInfo* _Right)
	{
		ccfi(_Left, _Right);
	}

	/// <summary>
	/// Returns its argument unchanged. This and the other Forward methods below can be replaced by
	/// their argument without changing behavior.
	/// </summary>
	internal unsafe static UGGeoLine** ForwardGeoLinePointer2(UGGeoLine** _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGRangeInfo* ForwardRangeInfo(UGRangeInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGCodeInfo* ForwardCodeInfo(UGCodeInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LayoutBlock067* ForwardCvp(LayoutBlock067* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGRangeInfo* ForwardRangeInfoAlt(UGRangeInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGCodeInfo* ForwardCodeInfoAlt(UGCodeInfo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the address of acot once and registers it through signal for each of the codes 2, 4,
	/// 8, 11, 15, 21 and 22. The results of signal are not checked.
	/// </summary>
	internal unsafe static void RegisterSignalsA()
	{
		long num = (long)(void*)acot;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Registers the same seven codes as RegisterSignalsA, with acpj as the handler address.
	/// </summary>
	internal unsafe static void RegisterSignalsB()
	{
		long num = (long)(void*)acpj;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Registers the same seven codes as RegisterSignalsA, with acqa as the handler address.
	/// </summary>
	internal unsafe static void RegisterSignalsC()
	{
		long num = (long)(void*)acqa;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Registers the same seven codes as RegisterSignalsA, with acqr as the handler address.
	/// </summary>
	internal unsafe static void RegisterSignalsD()
	{
		long num = (long)(void*)acqr;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Uses the same destroy-then-maybe-free order as DestroyCvpBlock, with
	/// ColorDictTableDestructor doing the teardown. Bit 0 of flags alone decides whether delete
	/// runs.
	/// </summary>
	internal unsafe static void* DestroyColorDictTable(OgdcColorDictTable* self, uint flags)
	{
		ColorDictTableDestructor(self);
		bool num = (flags & 1u) != 0u;
		if (num)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Registers the same seven codes as RegisterSignalsA, with acsh as the handler address.
	/// </summary>
	internal unsafe static void RegisterSignalsE()
	{
		long num = (long)(void*)acsh;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Runs ColorsetDestructor first, then frees the storage only when bit 0 of flags is set. The
	/// address is returned in both cases.
	/// </summary>
	internal unsafe static void* DestroyColorset(OgdcColorset* self, uint flags)
	{
		ColorsetDestructor(self);
		bool num = (flags & 1u) != 0u;
		if (num)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Forwards the fill request to ccit and returns the caller-supplied result pointer, not a
	/// value computed here. _Where is passed by value and _Val by address.
	/// </summary>
	internal unsafe static NativeRecord8Byte14* UninitFillCopy(NativeBlock492* self, NativeRecord8Byte14* result, NativeBlock101 _Where, ulong _Count, uint* _Val)
	{
		ccit(self, result, _Where, _Count, _Val);
		return result;
	}

	internal unsafe static uint* ForwardUintPointer2(uint* _Val)
	{
		return _Val;
	}

	internal unsafe static uint* ForwardUintPointerAlt(uint* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Each Destroy wrapper reinterprets self as another layout and passes it to a single native
	/// teardown routine. None of these wrappers frees the storage itself.
	/// </summary>
	internal unsafe static void DestroyDdf(LayoutBlock079* self)
	{
		cdmi((SizedNativeBlock044*)self);
	}

	/// <summary>
	/// Each Assign wrapper passes destination and source, reinterpreted as another layout, to a
	/// native routine and then returns self, so assignments can chain as in a = b = c.
	/// </summary>
	internal unsafe static OpaqueRecord16Idx124* AssignDdg(OpaqueRecord16Idx124* self, OpaqueRecord16Idx124* other)
	{
		cdmp((HarborChunk*)self, (HarborChunk*)other);
		return self;
	}

	internal unsafe static void DestroyDdi(OpaqueRecord32Idx31* self)
	{
		cdnc((NativeBlock062*)self);
	}

	internal unsafe static OpaqueRecord16Idx120* AssignDdj(OpaqueRecord16Idx120* self, OpaqueRecord16Idx120* other)
	{
		cdnj((DeltaChunk*)self, (DeltaChunk*)other);
		return self;
	}

	internal unsafe static void DestroyDdl(LayoutBlock097* self)
	{
		cdnx((SizedNativeBlock065*)self);
	}

	internal unsafe static void DestroyDdm(OpaqueRecord32Idx32* self)
	{
		cdol((NativeBlock072*)self);
	}

	internal unsafe static ddn* AssignDdn(ddn* self, ddn* other)
	{
		cdos((NovaChunk*)self, (NovaChunk*)other);
		return self;
	}

	/// <summary>
	/// Registers the same seven codes as RegisterSignalsA, with aoen as the handler address.
	/// </summary>
	internal unsafe static void RegisterSignalsF()
	{
		long num = (long)(void*)aoen;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	internal unsafe static OpaqueRecord16Idx74* AssignDdp(OpaqueRecord16Idx74* self, OpaqueRecord16Idx74* other)
	{
		cdpc((IteratorSourceC*)self, (IteratorSourceC*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx90* AssignDdq(OpaqueRecord16Idx90* self, OpaqueRecord16Idx90* other)
	{
		cdpi((IteratorSourceD*)self, (IteratorSourceD*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx84* AssignDdt(OpaqueRecord16Idx84* self, OpaqueRecord16Idx84* other)
	{
		cdpo((IteratorSourceE*)self, (IteratorSourceE*)other);
		return self;
	}

	/// <summary>
	/// Reinterprets the pointer as AllocatorSizeTraitsA before teardown through cdqb. The cast
	/// changes only the pointer type, not the address.
	/// </summary>
	internal unsafe static void DestroyDdu(ddu* self)
	{
		cdqb((AllocatorSizeTraitsA*)self);
	}

	internal unsafe static void DestroyDdw(OpaqueRecord32Idx23* self)
	{
		cdqp((SizedNativeBlock131*)self);
	}

	internal unsafe static void DestroyDdx(LayoutBlock093* self)
	{
		cdrd((SizedNativeBlock061*)self);
	}

	internal unsafe static void DestroyDdy(LayoutBlock092* self)
	{
		cdrr((SizedNativeBlock060*)self);
	}

	internal unsafe static void DestroyDdz(LayoutBlock091* self)
	{
		cdsf((SizedNativeBlock059*)self);
	}

	internal unsafe static void DestroyDea(LayoutBlock065* self)
	{
		cdst((SizedNativeBlock031*)self);
	}

	internal unsafe static OpaqueRecord16Idx89* AssignDeb(OpaqueRecord16Idx89* self, OpaqueRecord16Idx89* other)
	{
		cdta((IteratorSourceF*)self, (IteratorSourceF*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx91* AssignDed(OpaqueRecord16Idx91* self, OpaqueRecord16Idx91* other)
	{
		cdtg((IteratorSourceG*)self, (IteratorSourceG*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx97* AssignDee(OpaqueRecord16Idx97* self, OpaqueRecord16Idx97* other)
	{
		cdtm((IteratorSourceH*)self, (IteratorSourceH*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx98* AssignDeh(OpaqueRecord16Idx98* self, OpaqueRecord16Idx98* other)
	{
		cdts((AllocatorTraits*)self, (AllocatorTraits*)other);
		return self;
	}

	internal unsafe static void DestroyDej(dej* self)
	{
		cduf((OgdcProviderSizeTraits*)self);
	}

	internal unsafe static void DestroyDek(dek* self)
	{
		cdut((KtSizeTraits*)self);
	}

	internal unsafe static void DestroyDel(del* self)
	{
		cdvh((OgdcHistogramSizeTraits*)self);
	}

	internal unsafe static OpaqueRecord16Idx100* AssignDem(OpaqueRecord16Idx100* self, OpaqueRecord16Idx100* other)
	{
		cdvo((CedarBlock*)self, (CedarBlock*)other);
		return self;
	}

	internal unsafe static void DestroyDen(LayoutBlock080* self)
	{
		cdwb((SizedNativeBlock045*)self);
	}

	internal unsafe static void DestroyDep(LayoutBlock071* self)
	{
		cdwp((SizedNativeBlock036*)self);
	}

	internal unsafe static void DestroyDeq(OpaqueRecord32Idx04* self)
	{
		cdxd((SizedNativeBlock112*)self);
	}

	internal unsafe static void DestroyDer(OpaqueRecord32Idx12* self)
	{
		cdxr((SizedNativeBlock120*)self);
	}

	internal unsafe static void DestroyDes(OpaqueRecord32Idx08* self)
	{
		cdyf((SizedNativeBlock116*)self);
	}

	internal unsafe static void DestroyDet(OpaqueRecord32Idx06* self)
	{
		cdyt((SizedNativeBlock114*)self);
	}

	internal unsafe static void DestroyDeu(OpaqueRecord32Idx14* self)
	{
		cdzh((SizedNativeBlock122*)self);
	}

	internal unsafe static void DestroyDev(OpaqueRecord32Idx18* self)
	{
		cdzv((SizedNativeBlock126*)self);
	}

	internal unsafe static void DestroyDew(OpaqueRecord32Idx20* self)
	{
		ceaj((SizedNativeBlock128*)self);
	}

	internal unsafe static void DestroyDex(OpaqueRecord32Idx16* self)
	{
		ceax((SizedNativeBlock124*)self);
	}

	/// <summary>
	/// Follows the Assign pattern, routing through cebe with both pointers viewed as LumenChunk.
	/// </summary>
	internal unsafe static dey* AssignDey(dey* self, dey* other)
	{
		cebe((LumenChunk*)self, (LumenChunk*)other);
		return self;
	}

	internal unsafe static void DestroyDfa(OpaqueRecord32Idx21* self)
	{
		cebr((SizedNativeBlock129*)self);
	}

	internal unsafe static void DestroyDfb(OpaqueRecord32Idx17* self)
	{
		cecf((SizedNativeBlock125*)self);
	}

	internal unsafe static void DestroyDfc(OpaqueRecord32Idx19* self)
	{
		cect((SizedNativeBlock127*)self);
	}

	internal unsafe static void DestroyDfd(OpaqueRecord32Idx15* self)
	{
		cedh((SizedNativeBlock123*)self);
	}

	internal unsafe static OpaqueRecord16Idx114* AssignDfe(OpaqueRecord16Idx114* self, OpaqueRecord16Idx114* other)
	{
		cedo((RavenBlock*)self, (RavenBlock*)other);
		return self;
	}

	/// <summary>
	/// Returns self unchanged.
	/// </summary>
	internal unsafe static UGS57Def* ForwardS57Def(UGS57Def* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self without reading other, so no data moves from other into self.
	/// </summary>
	internal unsafe static UGS57Def* AssignS57Def(UGS57Def* self, UGS57Def* other)
	{
		return self;
	}

	internal unsafe static void DestroyDfg(OpaqueRecord32Idx57* self)
	{
		ceec((NativeBlock32*)self);
	}

	internal unsafe static void DestroyDfh(dfh* self)
	{
		ceeq((WordItemSizeTraits*)self);
	}

	internal unsafe static void DestroyDfi(dfi* self)
	{
		cefe((AddressDataIdSizeTraits*)self);
	}

	internal unsafe static void DestroyDfj(dfj* self)
	{
		cefs((AddressDataIndexSizeTraits*)self);
	}

	internal unsafe static void DestroyDfk(dfk* self)
	{
		cegg((WordItemRefSizeTraits*)self);
	}

	internal unsafe static void DestroyDfl(dfl* self)
	{
		cegu((WordRefSizeTraits*)self);
	}

	internal unsafe static void DestroyDfm(LayoutBlock022* self)
	{
		cehi((MultiByteStringSizeTraits*)self);
	}

	internal unsafe static dfn* AssignDfn(dfn* self, dfn* other)
	{
		cehp((RavenChunk*)self, (RavenChunk*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx75* AssignDfo(OpaqueRecord16Idx75* self, OpaqueRecord16Idx75* other)
	{
		cehv((TreeIterator*)self, (TreeIterator*)other);
		return self;
	}

	internal unsafe static void DestroyDfr(OpaqueRecord32Idx10* self)
	{
		ceii((SizedNativeBlock118*)self);
	}

	internal unsafe static void DestroyDfs(OpaqueRecord32Idx09* self)
	{
		ceiw((SizedNativeBlock117*)self);
	}

	internal unsafe static void DestroyDft(OpaqueRecord32Idx11* self)
	{
		cejk((SizedNativeBlock119*)self);
	}

	internal unsafe static void DestroyDfu(OpaqueRecord32Idx05* self)
	{
		cejy((SizedNativeBlock113*)self);
	}

	internal unsafe static void DestroyDfv(OpaqueRecord32Idx27* self)
	{
		cekm((NativeBlock023*)self);
	}

	internal unsafe static void DestroyDfw(OpaqueRecord32Idx07* self)
	{
		cela((SizedNativeBlock115*)self);
	}

	internal unsafe static void DestroyDfx(LayoutBlock038* self)
	{
		celo((SizedNativeBlock004*)self);
	}

	internal unsafe static void DestroyDfy(OpaqueRecord32Idx40* self)
	{
		cemc((NativeBlock15*)self);
	}

	internal unsafe static void DestroyDfz(LayoutBlock028* self)
	{
		cemq((ScaleStyleSizeTraits*)self);
	}

	internal unsafe static void DestroyDga(LayoutBlock090* self)
	{
		cenf((SizedNativeBlock058*)self);
	}

	internal unsafe static void DestroyDgb(LayoutBlock127* self)
	{
		cenu((SizedNativeBlock102*)self);
	}

	internal unsafe static void DestroyDgc(LayoutBlock051* self)
	{
		ceoi((SizedNativeBlock017*)self);
	}

	internal unsafe static OpaqueRecord16Idx79* AssignDgd(OpaqueRecord16Idx79* self, OpaqueRecord16Idx79* other)
	{
		ceop((FeatureClassIterator*)self, (FeatureClassIterator*)other);
		return self;
	}

	internal unsafe static void DestroyDgf(LayoutBlock063* self)
	{
		cepc((SizedNativeBlock029*)self);
	}

	internal unsafe static OpaqueRecord16Idx121* AssignDgg(OpaqueRecord16Idx121* self, OpaqueRecord16Idx121* other)
	{
		cepj((EmberChunk*)self, (EmberChunk*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx111* AssignDgi(OpaqueRecord16Idx111* self, OpaqueRecord16Idx111* other)
	{
		cepp((OnyxBlock*)self, (OnyxBlock*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx110* AssignDgj(OpaqueRecord16Idx110* self, OpaqueRecord16Idx110* other)
	{
		cepv((NovaBlock*)self, (NovaBlock*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx108* AssignDgk(OpaqueRecord16Idx108* self, OpaqueRecord16Idx108* other)
	{
		ceqb((LumenBlock*)self, (LumenBlock*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx109* AssignDgl(OpaqueRecord16Idx109* self, OpaqueRecord16Idx109* other)
	{
		ceqh((MapleBlock*)self, (MapleBlock*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx112* AssignDgq(OpaqueRecord16Idx112* self, OpaqueRecord16Idx112* other)
	{
		ceqn((PineBlock*)self, (PineBlock*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx107* AssignDgr(OpaqueRecord16Idx107* self, OpaqueRecord16Idx107* other)
	{
		ceqt((KestrelBlock*)self, (KestrelBlock*)other);
		return self;
	}

	internal unsafe static void DestroyDgu(LayoutBlock089* self)
	{
		cerg((SizedNativeBlock056*)self);
	}

	internal unsafe static OpaqueRecord16Idx103* AssignDgv(OpaqueRecord16Idx103* self, OpaqueRecord16Idx103* other)
	{
		cern((GaleBlock*)self, (GaleBlock*)other);
		return self;
	}

	/// <summary>
	/// Routes to cdhr, while AssignDgxCopy routes to cdht. The two variants reach different native
	/// routines even though their signatures match.
	/// </summary>
	[SpecialName]
	internal unsafe static dgx* AssignDgxSpecial(dgx* self, dgx* other)
	{
		cdhr((dkl*)self, (dkl*)other);
		return self;
	}

	internal unsafe static dgx* AssignDgxCopy(dgx* self, dgx* other)
	{
		cdht((dkl*)self, (dkl*)other);
		return self;
	}

	internal unsafe static OpaqueRecord16Idx102* AssignDgy(OpaqueRecord16Idx102* self, OpaqueRecord16Idx102* other)
	{
		cesc((FlintBlock*)self, (FlintBlock*)other);
		return self;
	}

	internal unsafe static dha* AssignDha(dha* self, dha* other)
	{
		cesi((EmberSlab*)self, (EmberSlab*)other);
		return self;
	}

	/// <summary>
	/// Routes to cdia, while AssignDhcCopy uses cdic. Both variants return self.
	/// </summary>
	[SpecialName]
	internal unsafe static dhc* AssignDhcSpecial(dhc* self, dhc* other)
	{
		cdia((dko*)self, (dko*)other);
		return self;
	}

	internal unsafe static dhc* AssignDhcCopy(dhc* self, dhc* other)
	{
		cdic((dko*)self, (dko*)other);
		return self;
	}

	internal unsafe static void DestroyDhd(OpaqueRecord32Idx55* self)
	{
		cete((NativeBlock30*)self);
	}

	internal unsafe static dhe* AssignDhe(dhe* self, dhe* other)
	{
		cetl((PineChunk*)self, (PineChunk*)other);
		return self;
	}

	/// <summary>
	/// Tears down a LayoutBlock058 through cety with the address viewed as SizedNativeBlock024. The
	/// storage is not freed here.
	/// </summary>
	internal unsafe static void DestroyCykValue(LayoutBlock058* self)
	{
		cety((SizedNativeBlock024*)self);
	}

	/// <summary>
	/// Routes to cdim, while AssignDhgCopy uses cdio.
	/// </summary>
	[SpecialName]
	internal unsafe static dhg* AssignDhgSpecial(dhg* self, dhg* other)
	{
		cdim((dks*)self, (dks*)other);
		return self;
	}

	internal unsafe static dhg* AssignDhgCopy(dhg* self, dhg* other)
	{
		cdio((dks*)self, (dks*)other);
		return self;
	}

	/// <summary>
	/// Passes the cyj address, viewed as dkt, to ceuv.
	/// </summary>
	internal unsafe static void DestroyCyjValue(cyj* self)
	{
		ceuv((dkt*)self);
	}

	/// <summary>
	/// Routes to cdis, while AssignDhhCopy uses cdiu.
	/// </summary>
	[SpecialName]
	internal unsafe static dhh* AssignDhhSpecial(dhh* self, dhh* other)
	{
		cdis((dku*)self, (dku*)other);
		return self;
	}

	internal unsafe static dhh* AssignDhhCopy(dhh* self, dhh* other)
	{
		cdiu((dku*)self, (dku*)other);
		return self;
	}

	/// <summary>
	/// Routes to cdiv, while AssignDhiCopy uses cdix.
	/// </summary>
	[SpecialName]
	internal unsafe static dhi* AssignDhiSpecial(dhi* self, dhi* other)
	{
		cdiv((dkv*)self, (dkv*)other);
		return self;
	}

	internal unsafe static dhi* AssignDhiCopy(dhi* self, dhi* other)
	{
		cdix((dkv*)self, (dkv*)other);
		return self;
	}

	internal unsafe static dhj* AssignDhj(dhj* self, dhj* other)
	{
		cevu((MapleChunk*)self, (MapleChunk*)other);
		return self;
	}

	/// <summary>
	/// Routes to cdjb, while AssignDhkCopy uses cdjd.
	/// </summary>
	[SpecialName]
	internal unsafe static dhk* AssignDhkSpecial(dhk* self, dhk* other)
	{
		cdjb((dkx*)self, (dkx*)other);
		return self;
	}

	internal unsafe static dhk* AssignDhkCopy(dhk* self, dhk* other)
	{
		cdjd((dkx*)self, (dkx*)other);
		return self;
	}

	/// <summary>
	/// Passes the dhm address, viewed as dky, to cewq.
	/// </summary>
	internal unsafe static void DestroyDhm(dhm* self)
	{
		cewq((dky*)self);
	}

	internal unsafe static void DestroyDhn(LayoutBlock096* self)
	{
		cexe((SizedNativeBlock064*)self);
	}

	/// <summary>
	/// Tears down a LayoutBlock068 through cexs with the address viewed as SizedNativeBlock034.
	/// </summary>
	internal unsafe static void DestroyDho(LayoutBlock068* self)
	{
		cexs((SizedNativeBlock034*)self);
	}
}
