/*
 * Allocates, walks and releases native arrays of three record types, which use element strides of
 * 48 bytes (UGRectifyError), 24 bytes (UGPixelbuffer) and 216 bytes (UGVersionInfo). It also holds
 * allocator helpers for UGWorkspaceInfo and a workspace extension lookup. Allocation goes through
 * @new behind a per-type count ceiling and calls ReportAllocationFailure before returning null;
 * release goes through the extern delete. Each iterator is a record whose first 8-byte word holds
 * an element address, so increment, advance, dereference, comparison and distance all act on that
 * word, scaled by the element size. Copy, move, rotate and element-swap calls build a default
 * iterator tag and forward to external routines; several methods pass one stored value to signal
 * for a fixed list of signal numbers.
 */
using NativeLayouts2;
using SuperMap.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using UGNamespace;

internal partial class Module1
{
	/// <summary>
	/// Extern release routine taking only a pointer; the Free*Array methods hand their element
	/// pointer here and do not pass the count they receive.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReportAllocationFailure();

	/// <summary>
	/// Assignment for the pixel allocator: nothing is read from other, and self comes back
	/// unchanged.
	/// </summary>
	[SpecialName]
	internal static unsafe PixelAllocator* AssignAllocator(PixelAllocator* self, PixelAllocator* other)
	{
		return self;
	}

	internal static unsafe UGPixelbuffer* AllocatePixelbuffers(PixelAllocator* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0UL)
		{
			// The ceiling is the largest count whose product with 24 still fits in a ulong (24 ×
			// 768614336404564650 = 18446744073709551600), so the multiplication below cannot wrap
			// to a small allocation.
			if (768614336404564650UL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 24UL);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGPixelbuffer*)ptr;
	}

	internal static unsafe void CopyPixelbufferBuffer(Block24Record37* self, Block24Record37* other)
	{
	}

	/// <summary>
	/// Returns the same 24-byte ceiling that AllocatePixelbuffers enforces, so size checks made
	/// against it agree with the allocation guard.
	/// </summary>
	internal static unsafe ulong PixelbufferAllocatorMaxSize(PixelVector* self)
	{
		return 768614336404564650UL;
	}

	/// <summary>
	/// Makes an iterator by writing the element address into its first word. That address is the
	/// state that the increment, advance, dereference and distance helpers later read and change.
	/// </summary>
	internal static unsafe NativeRecord8Byte05* InitRectifyErrorIterator(NativeRecord8Byte05* self, UGRectifyError* _Parg, _Container_base0* _Pvector)
	{
		*(UGRectifyError**)self = _Parg;
		return self;
	}

	/// <summary>
	/// Pixel-buffer counterpart of InitRectifyErrorIterator: only the element address is written
	/// into the iterator.
	/// </summary>
	internal static unsafe NativeRecord8Byte02* InitPixelbufferIterator(NativeRecord8Byte02* self, UGPixelbuffer* _Parg, _Container_base0* _Pvector)
	{
		*(UGPixelbuffer**)self = _Parg;
		return self;
	}

	/// <summary>
	/// Ceiling for 48-byte elements; it matches the guard in AllocateRectifyErrors.
	/// </summary>
	internal static unsafe ulong RectifyErrorMaxSize(RectifyAllocator* _Al)
	{
		return 384307168202282325UL;
	}

	/// <summary>
	/// Repeats the 24-byte ceiling. If it changes, every copy and both pixel-buffer allocation
	/// guards must change with it, or size checks and allocation will disagree.
	/// </summary>
	internal static unsafe ulong PixelbufferAllocatorMaxCount(PixelAllocator* _Al)
	{
		return 768614336404564650UL;
	}

	/// <summary>
	/// Repeats the 48-byte ceiling used by AllocateRectifyErrors; keep every copy in step.
	/// </summary>
	internal static unsafe ulong RectifyErrorAllocatorMaxCount(RectifyAllocator* self)
	{
		return 384307168202282325UL;
	}

	internal static unsafe ulong PixelbufferAllocatorMaxCountAlt(PixelAllocator* self)
	{
		return 768614336404564650UL;
	}

	/// <summary>
	/// Allocator comparison is constant: the NotEqual forms always return false and the Equal forms
	/// always return true, so any two containers are treated as sharing an allocator.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RectifyErrorAllocatorNotEqual(RectifyVector* _Left, RectifyVector* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PixelbufferAllocatorNotEqual(PixelVector* _Left, PixelVector* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RectifyErrorAllocatorEqual(RectifyVector* _Left, RectifyVector* _Right)
	{
		return true;
	}

	/// <summary>
	/// Exchanges the two pointer variables through a temporary; the elements they point at are not
	/// moved.
	/// </summary>
	internal static unsafe void SwapRectifyErrors(UGRectifyError** _Left, UGRectifyError** _Right)
	{
		UGRectifyError* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe SizedNativeBlock103* RectifyErrorContainerIdentity(SizedNativeBlock103* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PixelbufferAllocatorEqual(PixelVector* _Left, PixelVector* _Right)
	{
		return true;
	}

	internal static unsafe void SwapPixelbuffers(UGPixelbuffer** _Left, UGPixelbuffer** _Right)
	{
		UGPixelbuffer* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe SizedNativeBlock093* PixelbufferContainerIdentity(SizedNativeBlock093* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SizedNativeBlock103* RectifyErrorContainerIdentityAlt(SizedNativeBlock103* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same scheme as AllocatePixelbuffers with a 48-byte stride: 48 × 384307168202282325 =
	/// 18446744073709551600 fits in a ulong and one more element would not, so _Count * 48 stays
	/// exact. Example: _Count = 2 requests 96 bytes.
	/// </summary>
	internal static unsafe UGRectifyError* AllocateRectifyErrors(ulong _Count, UGRectifyError* hint)
	{
		void* ptr = null;
		if (_Count != 0UL)
		{
			if (384307168202282325UL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 48UL);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGRectifyError*)ptr;
	}

	internal static unsafe SizedNativeBlock093* PixelbufferContainerIdentityAlt(SizedNativeBlock093* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same checks and results as AllocatePixelbuffers without the allocator argument; both must
	/// keep the same ceiling and stride.
	/// </summary>
	internal static unsafe UGPixelbuffer* AllocatePixelbufferArray(ulong _Count, UGPixelbuffer* hint)
	{
		void* ptr = null;
		if (_Count != 0UL)
		{
			if (768614336404564650UL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 24UL);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGPixelbuffer*)ptr;
	}

	/// <summary>
	/// Two iterators are equal exactly when their stored addresses are equal; the elements
	/// themselves are not compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RectifyErrorIteratorEqual(NativeBlock025* self, NativeBlock025* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RectifyErrorIteratorNotEqual(NativeBlock025* self, NativeBlock025* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Pixel-buffer iterators compare by stored address in the same way.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PixelbufferIteratorEqual(NativeBlock017* self, NativeBlock017* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PixelbufferIteratorNotEqual(NativeBlock017* self, NativeBlock017* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	internal static unsafe void CopyRectifyErrorIterator(NativeBlock025* self, NativeBlock025* other)
	{
	}

	internal static unsafe void CopyPixelbufferIterator(NativeBlock017* self, NativeBlock017* other)
	{
	}

	/// <summary>
	/// Builds a default _Nonscalar_ptr_iterator_tag and passes it by reference to defd, together
	/// with the source range, the destination and the allocator; whatever address defd returns
	/// comes back unchanged.
	/// </summary>
	internal static unsafe UGRectifyError* CopyRectifyErrorsForward(NativeBlock025 _First, NativeBlock025 _Last, UGRectifyError* _Dest, RectifyVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return defd(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default-constructed tag whatever the two pointers are.
	/// </summary>
	internal static unsafe _Nonscalar_ptr_iterator_tag RectifyErrorTagOf(UGRectifyError* first, UGRectifyError* second)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Raw-pointer move counterpart, forwarded to defe with a default tag in the same way.
	/// </summary>
	internal static unsafe UGRectifyError* MoveRectifyErrorsForward(UGRectifyError* _First, UGRectifyError* _Last, UGRectifyError* _Dest, RectifyVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return defe(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Pixel-buffer copy over const iterators, forwarded to defg with a default tag.
	/// </summary>
	internal static unsafe UGPixelbuffer* CopyPixelbuffersForward(NativeBlock017 _First, NativeBlock017 _Last, UGPixelbuffer* _Dest, PixelVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return defg(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag PixelbufferTagOf(UGPixelbuffer* first, UGPixelbuffer* second)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Pixel-buffer move over raw pointers, forwarded to defh with a default tag.
	/// </summary>
	internal static unsafe UGPixelbuffer* MovePixelbuffersForward(UGPixelbuffer* _First, UGPixelbuffer* _Last, UGPixelbuffer* _Dest, PixelVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return defh(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RectifyErrorAllocatorsEqual(RectifyAllocator* first, RectifyAllocator* second)
	{
		return true;
	}

	/// <summary>
	/// Same pointer exchange as SwapRectifyErrors: only the two pointer variables change.
	/// </summary>
	internal static unsafe void SwapRectifyErrorPointers(UGRectifyError** _Left, UGRectifyError** _Right)
	{
		UGRectifyError* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PixelbufferAllocatorsEqual(PixelAllocator* first, PixelAllocator* second)
	{
		return true;
	}

	internal static unsafe void SwapPixelbufferPointers(UGPixelbuffer** _Left, UGPixelbuffer** _Right)
	{
		UGPixelbuffer* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Moves the stored address by _Off whole 48-byte elements and returns the same iterator. For
	/// example, _Off = -2 subtracts 96 bytes. The caller must keep the result inside the array or
	/// one past its end.
	/// </summary>
	internal static unsafe NativeRecord8Byte05* AdvanceRectifyErrorIterator(NativeRecord8Byte05* self, long _Off)
	{
		*(long*)self += _Off * 48L;
		return self;
	}

	/// <summary>
	/// Same in-place advance with a 24-byte stride: _Off = 5 adds 120 bytes.
	/// </summary>
	internal static unsafe NativeRecord8Byte02* AdvancePixelbufferIterator(NativeRecord8Byte02* self, long _Off)
	{
		*(long*)self += _Off * 24L;
		return self;
	}

	/// <summary>
	/// Same 48-byte arithmetic on the const iterator layout.
	/// </summary>
	internal static unsafe NativeBlock025* AdvanceRectifyErrorConstIterator(NativeBlock025* self, long _Off)
	{
		*(long*)self += _Off * 48L;
		return self;
	}

	/// <summary>
	/// Same 24-byte arithmetic on the const pixel-buffer iterator.
	/// </summary>
	internal static unsafe NativeBlock017* AdvancePixelbufferConstIterator(NativeBlock017* self, long _Off)
	{
		*(long*)self += _Off * 24L;
		return self;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag RectifyErrorIteratorTag(NativeBlock025* iterator, UGRectifyError** pointer)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag PixelbufferIteratorTag(NativeBlock017* iterator, UGPixelbuffer** pointer)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe UGRectifyError** RectifyErrorPointerIdentity(UGRectifyError** _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGPixelbuffer** PixelbufferPointerIdentity(UGPixelbuffer** _Arg)
	{
		return _Arg;
	}

	internal static unsafe random_access_iterator_tag* RandomAccessTagFromRectifyErrorReverse(random_access_iterator_tag* self, RectifyErrorReverseIterator* iterator)
	{
		return self;
	}

	internal static unsafe random_access_iterator_tag* RandomAccessTagFromPixelbufferReverse(random_access_iterator_tag* self, PixelbufferReverseIterator* iterator)
	{
		return self;
	}

	internal static unsafe void ConstructRectifyErrorRange(SizedNativeBlock103* self, UGRectifyError* first, UGRectifyError* last)
	{
	}

	internal static unsafe void ConstructPixelbufferRange(SizedNativeBlock093* self, UGPixelbuffer* first, UGPixelbuffer* last)
	{
	}

	/// <summary>
	/// Returns the address held in the iterator's first word; the element is not read, and the
	/// address is not checked for null.
	/// </summary>
	internal static unsafe UGRectifyError* DereferenceRectifyErrorIterator(NativeBlock025* self)
	{
		return *(UGRectifyError**)self;
	}

	/// <summary>
	/// Pre-increment: adds one 48-byte element to the stored address and returns the same iterator,
	/// so calls can be chained.
	/// </summary>
	internal static unsafe NativeBlock025* IncrementRectifyErrorIterator(NativeBlock025* self)
	{
		*(long*)self += 48L;
		return self;
	}

	internal static unsafe UGPixelbuffer* DereferencePixelbufferIterator(NativeBlock017* self)
	{
		return *(UGPixelbuffer**)self;
	}

	/// <summary>
	/// Pre-increment with a 24-byte step.
	/// </summary>
	internal static unsafe NativeBlock017* IncrementPixelbufferIterator(NativeBlock017* self)
	{
		*(long*)self += 24L;
		return self;
	}

	internal static unsafe random_access_iterator_tag* RandomAccessTagFromRectifyErrorIterator(random_access_iterator_tag* self, NativeRecord8Byte05* iterator)
	{
		return self;
	}

	internal static unsafe random_access_iterator_tag* RandomAccessTagFromPixelbufferIterator(random_access_iterator_tag* self, NativeRecord8Byte02* iterator)
	{
		return self;
	}

	internal static unsafe UGRectifyError* RectifyErrorIdentity(UGRectifyError* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGPixelbuffer* PixelbufferIdentity(UGPixelbuffer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGRectifyError* RectifyErrorIdentityAlt(UGRectifyError* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGRectifyError* RectifyErrorIdentityOther(UGRectifyError* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGPixelbuffer* PixelbufferIdentityAlt(UGPixelbuffer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGPixelbuffer* PixelbufferIdentityOther(UGPixelbuffer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Backward move, forwarded to deik with a null fifth argument and a default tag; deik's result
	/// is returned.
	/// </summary>
	internal static unsafe UGRectifyError* MoveRectifyErrorsBackward(UGRectifyError* _First, UGRectifyError* _Last, UGRectifyError* _Dest, RectifyVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return deik(_First, _Last, _Dest, _Al, null, ref nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copy over reverse iterators, forwarded to deim with a default tag.
	/// </summary>
	internal static unsafe UGRectifyError* CopyRectifyErrorsBackward(RectifyErrorReverseIterator _First, RectifyErrorReverseIterator _Last, UGRectifyError* _Dest, RectifyVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return deim(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	internal static unsafe UGRectifyError* RectifyErrorSourceIdentity(UGRectifyError* _Src)
	{
		return _Src;
	}

	internal static unsafe random_access_iterator_tag* RandomAccessTagFromRectifyErrorPointer(random_access_iterator_tag* self, UGRectifyError** pointer)
	{
		return self;
	}

	/// <summary>
	/// Forwards _First, _Mid and _Last to deio with two null arguments.
	/// </summary>
	internal static unsafe void RotateRectifyErrors(UGRectifyError* _First, UGRectifyError* _Mid, UGRectifyError* _Last, random_access_iterator_tag tag)
	{
		deio(_First, _Mid, _Last, null, null);
	}

	/// <summary>
	/// Advances a raw element pointer in place through its 64-bit integer view, by _Off × 48 bytes.
	/// For example, _Off = 1 steps from the first element to the second.
	/// </summary>
	internal static unsafe void AdvanceRectifyErrorPointer(UGRectifyError** _Where, long _Off)
	{
		*(long*)_Where += _Off * 48L;
	}

	/// <summary>
	/// Pixel-buffer backward move, forwarded to deit with a null fifth argument and a default tag.
	/// </summary>
	internal static unsafe UGPixelbuffer* MovePixelbuffersBackward(UGPixelbuffer* _First, UGPixelbuffer* _Last, UGPixelbuffer* _Dest, PixelVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return deit(_First, _Last, _Dest, _Al, null, ref nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Pixel-buffer copy over reverse iterators, forwarded to deiv.
	/// </summary>
	internal static unsafe UGPixelbuffer* CopyPixelbuffersBackward(PixelbufferReverseIterator _First, PixelbufferReverseIterator _Last, UGPixelbuffer* _Dest, PixelVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return deiv(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	internal static unsafe UGPixelbuffer* PixelbufferSourceIdentity(UGPixelbuffer* _Src)
	{
		return _Src;
	}

	internal static unsafe random_access_iterator_tag* RandomAccessTagFromPixelbufferPointer(random_access_iterator_tag* self, UGPixelbuffer** pointer)
	{
		return self;
	}

	/// <summary>
	/// Forwards the three pixel-buffer positions to deix with two null arguments.
	/// </summary>
	internal static unsafe void RotatePixelbuffers(UGPixelbuffer* _First, UGPixelbuffer* _Mid, UGPixelbuffer* _Last, random_access_iterator_tag tag)
	{
		deix(_First, _Mid, _Last, null, null);
	}

	/// <summary>
	/// In-place raw-pointer advance with a 24-byte step.
	/// </summary>
	internal static unsafe void AdvancePixelbufferPointer(UGPixelbuffer** _Where, long _Off)
	{
		*(long*)_Where += _Off * 24L;
	}

	/// <summary>
	/// Copy over mutable 48-byte iterators, forwarded to dejp with a default tag.
	/// </summary>
	internal static unsafe UGRectifyError* CopyRectifyErrorIteratorsForward(NativeRecord8Byte05 _First, NativeRecord8Byte05 _Last, UGRectifyError* _Dest, RectifyVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return dejp(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copy over mutable 24-byte iterators, forwarded to dejr with a default tag.
	/// </summary>
	internal static unsafe UGPixelbuffer* CopyPixelbufferIteratorsForward(NativeRecord8Byte02 _First, NativeRecord8Byte02 _Last, UGPixelbuffer* _Dest, PixelVector* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return dejr(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Yields null whatever value is passed.
	/// </summary>
	internal static unsafe UGRectifyError* NullRectifyError(UGRectifyError* value)
	{
		UGRectifyError* result = null;
		return result;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag RectifyErrorReverseTagOf(RectifyErrorReverseIterator* iterator, UGRectifyError** pointer)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe long* NullRectifyErrorPointer(UGRectifyError* value)
	{
		long* result = null;
		return result;
	}

	/// <summary>
	/// Same 48-byte pointer advance as AdvanceRectifyErrorPointer, reached through the overload
	/// that takes a random-access tag.
	/// </summary>
	internal static unsafe void AdvanceRectifyErrorPointerByTag(UGRectifyError** _Where, long _Off, random_access_iterator_tag tag)
	{
		*(long*)_Where += _Off * 48L;
	}

	internal static unsafe UGPixelbuffer* NullPixelbuffer(UGPixelbuffer* value)
	{
		UGPixelbuffer* result = null;
		return result;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag PixelbufferReverseTagOf(PixelbufferReverseIterator* iterator, UGPixelbuffer** pointer)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe long* NullPixelbufferPointer(UGPixelbuffer* value)
	{
		long* result = null;
		return result;
	}

	/// <summary>
	/// Same 24-byte pointer advance, reached through the overload that takes a random-access tag.
	/// </summary>
	internal static unsafe void AdvancePixelbufferPointerByTag(UGPixelbuffer** _Where, long _Off, random_access_iterator_tag tag)
	{
		*(long*)_Where += _Off * 24L;
	}

	/// <summary>
	/// Divides the byte difference by 48 to get an element count. Iterators 144 bytes apart give 3,
	/// and self before _Right gives a negative result. Division truncates, so the count is exact
	/// only when both addresses lie in the same 48-byte array.
	/// </summary>
	internal static unsafe long RectifyErrorIteratorDistance(NativeRecord8Byte05* self, NativeBlock025* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 48L;
	}

	/// <summary>
	/// Same scheme with 24-byte elements: addresses 72 bytes apart give 3.
	/// </summary>
	internal static unsafe long PixelbufferIteratorDistance(NativeRecord8Byte02* self, NativeBlock017* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 24L;
	}

	/// <summary>
	/// Returns the stored address as it is, with no offset applied.
	/// </summary>
	internal static unsafe UGRectifyError* DereferenceRectifyErrorReverseIterator(RectifyErrorReverseIterator* self)
	{
		return *(UGRectifyError**)self;
	}

	/// <summary>
	/// Adds 48 to the stored address, the same step the forward increment takes.
	/// </summary>
	internal static unsafe RectifyErrorReverseIterator* IncrementRectifyErrorReverseIterator(RectifyErrorReverseIterator* self)
	{
		*(long*)self += 48L;
		return self;
	}

	internal static unsafe UGPixelbuffer* DereferencePixelbufferReverseIterator(PixelbufferReverseIterator* self)
	{
		return *(UGPixelbuffer**)self;
	}

	/// <summary>
	/// Adds one 24-byte element, the same step as the forward pixel-buffer increment.
	/// </summary>
	internal static unsafe PixelbufferReverseIterator* IncrementPixelbufferReverseIterator(PixelbufferReverseIterator* self)
	{
		*(long*)self += 24L;
		return self;
	}

	/// <summary>
	/// Const-iterator distance: byte difference divided by 48.
	/// </summary>
	internal static unsafe long RectifyErrorConstIteratorDistance(NativeBlock025* self, NativeBlock025* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 48L;
	}

	/// <summary>
	/// Const-iterator distance: byte difference divided by 24.
	/// </summary>
	internal static unsafe long PixelbufferConstIteratorDistance(NativeBlock017* self, NativeBlock017* _Right)
	{
		return (*(long*)self - *(long*)_Right) / 24L;
	}

	internal static unsafe UGRectifyError* DereferenceRectifyErrorIteratorAlt(NativeRecord8Byte05* self)
	{
		return *(UGRectifyError**)self;
	}

	internal static unsafe NativeRecord8Byte05* IncrementRectifyErrorIteratorAlt(NativeRecord8Byte05* self)
	{
		*(long*)self += 48L;
		return self;
	}

	internal static unsafe UGPixelbuffer* DereferencePixelbufferIteratorAlt(NativeRecord8Byte02* self)
	{
		return *(UGPixelbuffer**)self;
	}

	internal static unsafe NativeRecord8Byte02* IncrementPixelbufferIteratorAlt(NativeRecord8Byte02* self)
	{
		*(long*)self += 24L;
		return self;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag RectifyErrorIteratorTagOf(NativeRecord8Byte05* iterator, UGRectifyError** pointer)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag PixelbufferIteratorTagOf(NativeRecord8Byte02* iterator, UGPixelbuffer** pointer)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Swaps the pointed-to elements rather than the pointers, unlike SwapRectifyErrors; dekb does
	/// the work.
	/// </summary>
	internal static unsafe void SwapRectifyErrorValues(UGRectifyError* _Left, UGRectifyError* _Right)
	{
		dekb(_Left, _Right);
	}

	/// <summary>
	/// Element swap for pixel buffers, done by dekf.
	/// </summary>
	internal static unsafe void SwapPixelbufferValues(UGPixelbuffer* _Left, UGPixelbuffer* _Right)
	{
		dekf(_Left, _Right);
	}

	internal static unsafe UGRectifyError* RectifyErrorValueIdentity(UGRectifyError* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGPixelbuffer* PixelbufferValueIdentity(UGPixelbuffer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGRectifyError* RectifyErrorValueIdentityAlt(UGRectifyError* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGPixelbuffer* PixelbufferValueIdentityAlt(UGPixelbuffer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads Module1.bimt once and passes that same value to signal for each of the seven signal
	/// numbers below, in ascending order. Adding or removing a number changes which signals receive
	/// it.
	/// </summary>
	internal static unsafe void RaiseRectifySignals()
	{
		long i = Module1.bimt;
		int signo = 2;
		signal(signo, i);
		signo = 4;
		signal(signo, i);
		signo = 8;
		signal(signo, i);
		signo = 11;
		signal(signo, i);
		signo = 15;
		signal(signo, i);
		signo = 21;
		signal(signo, i);
		signo = 22;
		signal(signo, i);
	}

	/// <summary>
	/// Same seven signal numbers in the same order, with the value read from Module1.binj.
	/// </summary>
	internal static unsafe void RaiseSignalsForBinj()
	{
		long i = Module1.binj;
		int signo = 2;
		signal(signo, i);
		signo = 4;
		signal(signo, i);
		signo = 8;
		signal(signo, i);
		signo = 11;
		signal(signo, i);
		signo = 15;
		signal(signo, i);
		signo = 21;
		signal(signo, i);
		signo = 22;
		signal(signo, i);
	}

	/// <summary>
	/// Same seven signal numbers, with the value read from Module1.bira.
	/// </summary>
	internal static unsafe void RaiseSignalsForBira()
	{
		long i = Module1.bira;
		int signo = 2;
		signal(signo, i);
		signo = 4;
		signal(signo, i);
		signo = 8;
		signal(signo, i);
		signo = 11;
		signal(signo, i);
		signo = 15;
		signal(signo, i);
		signo = 21;
		signal(signo, i);
		signo = 22;
		signal(signo, i);
	}

	/// <summary>
	/// Reinterprets the layout as NativeBlock242 and hands it to demn, the same path
	/// DestroyVersionInfoAllocatorBase takes, so both forms tear down the block identically.
	/// </summary>
	internal static unsafe void DestroyVersionInfoAllocator(NativeLayouts.OpaqueRecord32Idx49* self)
	{
		demn((NativeBlock242*)self);
	}

	internal static unsafe void DestroyVersionInfoAllocatorBase(NativeBlock242* self)
	{
		demn(self);
	}

	/// <summary>
	/// Copies the block's first 8-byte word into target, giving an iterator that points at whatever
	/// address the block stores first.
	/// </summary>
	internal static unsafe NativeBlock077* VersionInfoIteratorFromBase(NativeBlock242* self, NativeBlock077* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void CopyVersionInfoContainer(Block24Record99* self, VersionInfoContainerBase* other)
	{
	}

	internal static unsafe VersionInfoContainerBase* VersionInfoContainerIdentity(Block24Record99* self, VersionInfoContainerBase* target)
	{
		return target;
	}

	internal static unsafe VersionInfoContainerBase* VersionInfoContainerIdentityAlt(VersionInfoContainerBase* self, VersionInfoContainerBase* target)
	{
		return target;
	}

	/// <summary>
	/// Releases the whole array with one delete call; the count is not needed because the extern
	/// takes only the pointer.
	/// </summary>
	internal static unsafe void FreeVersionInfoArray(VersionInfoContainerBase* self, UGVersionInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Ceiling for 216-byte version-info elements; it matches the guards in the version-info
	/// allocators.
	/// </summary>
	internal static unsafe ulong VersionInfoMaxCount(NativeBlock242* self)
	{
		return 85401592933840516UL;
	}

	internal static unsafe VersionInfoAllocator* VersionInfoAllocatorIdentity(VersionInfoAllocator* self)
	{
		return self;
	}

	internal static unsafe void FreeVersionInfoAllocatorArray(VersionInfoAllocator* self, UGVersionInfo* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal static unsafe VersionInfoContainerBase* VersionInfoContainerSelf(VersionInfoContainerBase* self)
	{
		return self;
	}

	internal static unsafe VersionInfoContainerBase* VersionInfoContainerFromAllocator(VersionInfoContainerBase* self, VersionInfoAllocator* _Right)
	{
		return self;
	}

	/// <summary>
	/// Uses a 216-byte stride: 216 × 85401592933840516 = 18446744073709551456 fits in a ulong and
	/// one more element would not. Example: _Count = 2 requests 432 bytes. A zero count returns
	/// null with no report.
	/// </summary>
	internal static unsafe UGVersionInfo* AllocateVersionInfos(VersionInfoContainerBase* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0UL)
		{
			if (85401592933840516UL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 216UL);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGVersionInfo*)ptr;
	}

	internal static unsafe VersionInfoAllocator* VersionInfoAllocatorCopy(VersionInfoAllocator* self, VersionInfoAllocator* _Al)
	{
		return self;
	}

	/// <summary>
	/// Makes a version-info iterator by writing the element address into its first word.
	/// </summary>
	internal static unsafe NativeBlock077* InitVersionInfoIterator(NativeBlock077* self, UGVersionInfo* _Parg, _Container_base0* _Pvector)
	{
		*(UGVersionInfo**)self = _Parg;
		return self;
	}

	internal static unsafe VersionInfoAllocator* VersionInfoAllocatorIdentityAlt(VersionInfoAllocator* self, VersionInfoAllocator* target)
	{
		return target;
	}

	[SpecialName]
	internal static unsafe VersionInfoAllocator* VersionInfoAllocatorAssign(VersionInfoAllocator* self, VersionInfoAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Same checks, stride and results as AllocateVersionInfos; keep the two in step.
	/// </summary>
	internal static unsafe UGVersionInfo* AllocateVersionInfoArray(VersionInfoAllocator* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0UL)
		{
			if (85401592933840516UL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 216UL);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGVersionInfo*)ptr;
	}

	internal static unsafe ulong VersionInfoContainerMaxCount(VersionInfoContainerBase* self)
	{
		return 85401592933840516UL;
	}

	internal static unsafe ulong VersionInfoAllocatorMaxCount(VersionInfoAllocator* _Al)
	{
		return 85401592933840516UL;
	}

	internal static unsafe ulong VersionInfoAllocatorMaxCountAlt(VersionInfoAllocator* self)
	{
		return 85401592933840516UL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VersionInfoContainerNotEqual(VersionInfoContainerBase* _Left, VersionInfoContainerBase* _Right)
	{
		return false;
	}

	/// <summary>
	/// A third copy of the version-info allocation path, without a container argument.
	/// </summary>
	internal static unsafe UGVersionInfo* AllocateVersionInfoBlock(ulong _Count, UGVersionInfo* hint)
	{
		void* ptr = null;
		if (_Count != 0UL)
		{
			if (85401592933840516UL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 216UL);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGVersionInfo*)ptr;
	}

	/// <summary>
	/// Forwards the const-iterator range, destination and allocator to deoc with a default tag.
	/// </summary>
	internal static unsafe UGVersionInfo* CopyVersionInfosForward(NativeBlock077 _First, NativeBlock077 _Last, UGVersionInfo* _Dest, VersionInfoContainerBase* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return deoc(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VersionInfoContainerEqual(VersionInfoContainerBase* _Left, VersionInfoContainerBase* _Right)
	{
		return true;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag VersionInfoTagOf(UGVersionInfo* first, UGVersionInfo* second)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Raw-pointer move, forwarded to deoe with a default tag.
	/// </summary>
	internal static unsafe UGVersionInfo* MoveVersionInfosForward(UGVersionInfo* _First, UGVersionInfo* _Last, UGVersionInfo* _Dest, VersionInfoContainerBase* _Al)
	{
		_Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(_Nonscalar_ptr_iterator_tag);
		return deoe(_First, _Last, _Dest, _Al, ref nonscalar_ptr_iterator_tag);
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag VersionInfoPointerTagOf(NativeBlock077* iterator, UGVersionInfo** pointer)
	{
		_Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VersionInfoAllocatorsEqual(VersionInfoAllocator* first, VersionInfoAllocator* second)
	{
		return true;
	}

	/// <summary>
	/// Passes the element to deot with 0 as the second argument; this method does not call delete
	/// itself.
	/// </summary>
	internal static unsafe void DestroyVersionInfoElement(VersionInfoContainerBase* self, UGVersionInfo* _Ptr)
	{
		deot(_Ptr, 0U);
	}

	internal static unsafe UGVersionInfo* DereferenceVersionInfoIterator(NativeBlock077* self)
	{
		return *(UGVersionInfo**)self;
	}

	/// <summary>
	/// Pre-increment by one 216-byte element.
	/// </summary>
	internal static unsafe NativeBlock077* IncrementVersionInfoIterator(NativeBlock077* self)
	{
		*(long*)self += 216L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VersionInfoIteratorNotEqual(NativeBlock077* self, NativeBlock077* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VersionInfoIteratorEqual(NativeBlock077* self, NativeBlock077* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal static unsafe void CopyVersionInfoIterator(NativeBlock077* self, NativeBlock077* other)
	{
	}

	/// <summary>
	/// Builds the element at _Ptr from _V0 through delt, under a guard. A null _Ptr does nothing.
	/// If delt returns, the flag is set and nothing else happens. If delt throws, the finally block
	/// passes the storage to the two-argument delete and the exception still propagates.
	/// </summary>
	internal static unsafe void ConstructVersionInfoGuarded(VersionInfoContainerBase* self, UGVersionInfo* _Ptr, UGVersionInfo* _V0)
	{
		UGVersionInfo* ptr = _Ptr;
		// Stays false only when delt throws before the next assignment runs.
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				delt(_Ptr, _V0);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				// Runs only on the exceptional path; ptr keeps the original _Ptr, so the release
				// targets the storage the construction was attempted in.
				delete((void*)ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same guarded construction as ConstructVersionInfoGuarded, with the same null and throw
	/// behaviour.
	/// </summary>
	internal static unsafe void ConstructVersionInfoGuardedAlt(VersionInfoContainerBase* self, UGVersionInfo* _Ptr, UGVersionInfo* _V0)
	{
		UGVersionInfo* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				delt(_Ptr, _V0);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same deot call as DestroyVersionInfoElement, reached through the allocator type.
	/// </summary>
	internal static unsafe void FreeVersionInfoElement(VersionInfoAllocator* _Al, UGVersionInfo* _Ptr)
	{
		deot(_Ptr, 0U);
	}

	internal static unsafe UGVersionInfo* VersionInfoIdentity(UGVersionInfo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guard pattern, taking the allocator type as its first argument.
	/// </summary>
	internal static unsafe void ConstructVersionInfoWithAllocator(VersionInfoAllocator* _Al, UGVersionInfo* _Ptr, UGVersionInfo* _V0)
	{
		UGVersionInfo* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				delt(_Ptr, _V0);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, _Ptr);
			}
		}
	}

	internal static unsafe UGVersionInfo* VersionInfoIdentityAlt(UGVersionInfo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guard pattern as ConstructVersionInfoWithAllocator.
	/// </summary>
	internal static unsafe void ConstructVersionInfoWithAllocatorAlt(VersionInfoAllocator* _Al, UGVersionInfo* _Ptr, UGVersionInfo* _V0)
	{
		UGVersionInfo* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				delt(_Ptr, _V0);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, _Ptr);
			}
		}
	}

	internal static unsafe void FreeVersionInfoWithAllocator(VersionInfoAllocator* self, UGVersionInfo* _Ptr)
	{
		deot(_Ptr, 0U);
	}

	/// <summary>
	/// Same guard, building from _Val: a null _Ptr is skipped, and a throw from delt sends the
	/// storage to the two-argument delete.
	/// </summary>
	internal static unsafe void ConstructVersionInfoFromValue(VersionInfoAllocator* self, UGVersionInfo* _Ptr, UGVersionInfo* _Val)
	{
		UGVersionInfo* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				delt(_Ptr, _Val);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same guard pattern as ConstructVersionInfoFromValue.
	/// </summary>
	internal static unsafe void ConstructVersionInfoFromValueAlt(VersionInfoAllocator* self, UGVersionInfo* _Ptr, UGVersionInfo* _V0)
	{
		UGVersionInfo* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				delt(_Ptr, _V0);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same seven signal numbers in the same order, with the value read from Module1.bixc.
	/// </summary>
	internal static unsafe void RaiseSignalsForBixc()
	{
		long i = Module1.bixc;
		int signo = 2;
		signal(signo, i);
		signo = 4;
		signal(signo, i);
		signo = 8;
		signal(signo, i);
		signo = 11;
		signal(signo, i);
		signo = 15;
		signal(signo, i);
		signo = 21;
		signal(signo, i);
		signo = 22;
		signal(signo, i);
	}

	/// <summary>
	/// Maps the four listed workspace types to a lower-case extension with a leading dot; for
	/// example, WorkspaceType.SMWU gives ".smwu". Any other value falls through the switch and
	/// returns null, so callers must check for null before appending the result to a path.
	/// </summary>
	internal static string GetCorrectExt(WorkspaceType type)
	{
		string result = null;
		switch (type)
		{
		case WorkspaceType.SXW:
			result = ".sxw";
			break;
		case WorkspaceType.SMW:
			result = ".smw";
			break;
		case WorkspaceType.SXWU:
			result = ".sxwu";
			break;
		case WorkspaceType.SMWU:
			result = ".smwu";
			break;
		}
		return result;
	}

	/// <summary>
	/// Reinterprets the layout as NativeBlock292 and hands it to derh, the same call
	/// DestroyWorkspaceInfoAllocatorBase makes.
	/// </summary>
	internal static unsafe void DestroyWorkspaceInfoAllocator(NativeLayouts.OpaqueRecord32Idx54* self)
	{
		derh((NativeBlock292*)self);
	}

	internal static unsafe void DestroyWorkspaceInfoAllocatorBase(NativeBlock292* self)
	{
		derh(self);
	}

	/// <summary>
	/// Copies the block's first 8-byte word into target, giving an iterator at the first stored
	/// address.
	/// </summary>
	internal static unsafe NativeBlock082* WorkspaceInfoIteratorFromBase(NativeBlock292* self, NativeBlock082* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void CopyWorkspaceInfoContainer(Block24Record104* self, AllocatorType* other)
	{
	}

	internal static unsafe AllocatorType* WorkspaceInfoContainerIdentity(Block24Record104* self, AllocatorType* target)
	{
		return target;
	}

	internal static unsafe AllocatorType* WorkspaceInfoContainerIdentityAlt(AllocatorType* self, AllocatorType* target)
	{
		return target;
	}

	/// <summary>
	/// Releases the workspace-info array with a single delete call on the pointer.
	/// </summary>
	internal static unsafe void FreeWorkspaceInfoArray(AllocatorType* self, UGWorkspaceInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Fixed ceiling for workspace-info counts, returned regardless of the block passed in.
	/// </summary>
	internal static unsafe ulong WorkspaceInfoMaxCount(NativeBlock292* self)
	{
		return 135637824071393761UL;
	}

	internal static unsafe ContainerAllocatorType* WorkspaceInfoAllocatorIdentity(ContainerAllocatorType* self)
	{
		return self;
	}

	/// <summary>
	/// Same single-pointer release as FreeWorkspaceInfoArray, reached through the container
	/// allocator type.
	/// </summary>
	internal static unsafe void FreeWorkspaceInfoAllocatorArray(ContainerAllocatorType* self, UGWorkspaceInfo* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal static unsafe AllocatorType* WorkspaceInfoContainerSelf(AllocatorType* self)
	{
		return self;
	}

	/// <summary>
	/// Conversion from a container allocator returns self; nothing is read from _Right.
	/// </summary>
	internal static unsafe AllocatorType* WorkspaceInfoContainerFromAllocator(AllocatorType* self, ContainerAllocatorType* _Right)
	{
		return self;
	}
}
