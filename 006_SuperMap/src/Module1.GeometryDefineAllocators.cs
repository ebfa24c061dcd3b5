/*
 * Supplies the memory and iterator plumbing for native containers held in raw unmanaged blocks:
 * geometry-define pointers, 72-byte point elements, Point2D pointers and model skeleton pointers.
 * Allocators check a count against a ceiling so the byte size cannot overflow, call @new, and send
 * failure to ReportAllocationFailure. Deallocators hand whole blocks back to delete. Iterators are
 * blocks whose first 8 bytes hold a raw address, so copying, advancing, offsetting, comparing and
 * subtracting them is arithmetic on that word with the element stride. Range copy, move and
 * destroy calls attach an empty tag and forward to tagged variants. Three initializers register a
 * handler for a fixed set of signal numbers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Allocates uninitialized storage for _Count pointer slots of 8 bytes each; the construct
	/// helpers below fill the slots later. A zero count returns null without reporting anything.
	/// </summary>
	internal static unsafe UGNamespace.UGGeometryDefine** AllocateGeometryDefinePointers(NativeLayouts2.AllocatorGeometryDefine* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The ceiling is the largest count whose byte size still fits a ulong:
			// 2305843009213693951 × 8 = 18446744073709551608. One more would wrap past
			// ulong.MaxValue and request a tiny block.
			if (_Count <= 2305843009213693951uL)
			{
				// @new receives the size in bytes, for example 32 bytes when _Count is 4.
				ptr = @new(_Count * 8);
			}
			// Reached both when the count exceeds the ceiling, so ptr was never set, and when @new
			// yields null. The two cases share one failure report and a null result.
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGGeometryDefine**)ptr;
	}

	/// <summary>
	/// Returns its own allocator and ignores _Al, so copying from another allocator of this kind
	/// carries no state across.
	/// </summary>
	internal static unsafe NativeLayouts2.AllocatorGeometryDefinePointer* ReturnFirstAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* self, NativeLayouts2.AllocatorGeometryDefinePointer* _Al)
	{
		return self;
	}

	/// <summary>
	/// Returns the ceiling used by the 72-byte allocators: ulong.MaxValue divided by 72, rounded
	/// down.
	/// </summary>
	internal static unsafe ulong GetMaxGeometryDefineCount(NativeLayouts2.NativeBlock40* self)
	{
		return 256204778801521550uL;
	}

	/// <summary>
	/// Frees the whole block in one call and does not consult count. _Ptr must be the exact address
	/// returned by one of the 72-byte allocators.
	/// </summary>
	internal static unsafe void DeallocateElements(NativeLayouts2.AllocatorElement* self, NativeLayouts2.Point2DElement* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal static unsafe NativeLayouts2.AllocatorNode* ReturnNodeAllocator(NativeLayouts2.AllocatorNode* self)
	{
		return self;
	}

	/// <summary>
	/// Builds a node allocator from an element allocator by returning self unchanged; nothing is
	/// read from _Right.
	/// </summary>
	internal static unsafe NativeLayouts2.AllocatorNode* ReturnNodeAllocatorFromRebind(NativeLayouts2.AllocatorNode* self, NativeLayouts2.AllocatorElement* _Right)
	{
		return self;
	}

	/// <summary>
	/// Same pattern as AllocateGeometryDefinePointers, but for 72-byte elements.
	/// </summary>
	internal static unsafe NativeLayouts2.Point2DElement* AllocateNodes(NativeLayouts2.AllocatorNode* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// 256204778801521550 × 72 = 18446744073709551600, the largest multiple of 72 not above
			// ulong.MaxValue, so the multiplication below cannot wrap.
			if (_Count <= 256204778801521550uL)
			{
				// For example, a _Count of 3 requests 216 bytes.
				ptr = @new(_Count * 72);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts2.Point2DElement*)ptr;
	}

	internal static unsafe NativeLayouts2.AllocatorElement* ReturnFirstElementAllocator(NativeLayouts2.AllocatorElement* self, NativeLayouts2.AllocatorElement* _Al)
	{
		return self;
	}

	/// <summary>
	/// Stores _Parg in the first 8 bytes of the iterator block. _Pvector is accepted but never
	/// read, so the iterator keeps no link back to its container.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1022* InitializeGeometryDefineIterator(NativeLayouts2.NativeBlock1022* self, UGNamespace.UGGeometryDefine** _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Same single-word layout as the geometry-define iterator, holding an element address instead.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock093* InitializeElementIterator(NativeLayouts2.NativeBlock093* self, NativeLayouts2.Point2DElement* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Returns the caller-supplied result slot untouched, leaving whatever the caller already
	/// placed there.
	/// </summary>
	internal static unsafe NativeLayouts2.AllocatorGeometryDefinePointer* ReturnSecondAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* self, NativeLayouts2.AllocatorGeometryDefinePointer* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.AllocatorGeometryDefinePointer* ReturnAllocatorCopy(NativeLayouts2.AllocatorGeometryDefinePointer* self)
	{
		return self;
	}

	/// <summary>
	/// Assignment that returns self as it was; nothing of other is copied.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeLayouts2.AllocatorGeometryDefinePointer* AssignAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* self, NativeLayouts2.AllocatorGeometryDefinePointer* other)
	{
		return self;
	}

	/// <summary>
	/// Same allocation, ceiling and failure path as AllocateGeometryDefinePointers, reached through
	/// the pointer-allocator type.
	/// </summary>
	internal static unsafe UGNamespace.UGGeometryDefine** AllocateGeometryDefinePointersForAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951uL)
			{
				ptr = @new(_Count * 8);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGGeometryDefine**)ptr;
	}

	/// <summary>
	/// Matches the ceiling tested by the 8-byte allocators, so a container that checks its size
	/// against this value never asks them for more than they accept.
	/// </summary>
	internal static unsafe ulong GetMaxGeometryDefinePointerCount(NativeLayouts2.AllocatorGeometryDefine* self)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.AllocatorElement* ReturnSecondElementAllocator(NativeLayouts2.AllocatorElement* self, NativeLayouts2.AllocatorElement* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.AllocatorElement* ReturnElementAllocatorCopy(NativeLayouts2.AllocatorElement* self)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe NativeLayouts2.AllocatorElement* AssignElementAllocator(NativeLayouts2.AllocatorElement* self, NativeLayouts2.AllocatorElement* other)
	{
		return self;
	}

	/// <summary>
	/// Twin of AllocateNodes for the element allocator type; the same 72-byte stride and ceiling
	/// apply.
	/// </summary>
	internal static unsafe NativeLayouts2.Point2DElement* AllocateElementsForAllocator(NativeLayouts2.AllocatorElement* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 256204778801521550uL)
			{
				ptr = @new(_Count * 72);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts2.Point2DElement*)ptr;
	}

	/// <summary>
	/// Equals the element limit because nodes are allocated as the same 72-byte records.
	/// </summary>
	internal static unsafe ulong GetMaxNodeCount(NativeLayouts2.AllocatorNode* self)
	{
		return 256204778801521550uL;
	}

	internal static unsafe ulong GetMaxGeometryDefinePointerCountForAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* _Al)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe ulong GetMaxElementCountForAllocator(NativeLayouts2.AllocatorElement* _Al)
	{
		return 256204778801521550uL;
	}

	internal static unsafe ulong GetMaxPointerCountForAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* self)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe ulong GetMaxElementCount(NativeLayouts2.AllocatorElement* self)
	{
		return 256204778801521550uL;
	}

	/// <summary>
	/// Reports false for every pair of arguments; the addresses are not compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualGeometryDefineAllocator(NativeLayouts2.AllocatorGeometryDefine* _Left, NativeLayouts2.AllocatorGeometryDefine* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualNodeAllocator(NativeLayouts2.AllocatorNode* _Left, NativeLayouts2.AllocatorNode* _Right)
	{
		return false;
	}

	/// <summary>
	/// Takes no action on the range. The slots hold raw pointers, and their memory goes back only
	/// when a deallocator frees the block.
	/// </summary>
	internal static unsafe void DestroyGeometryDefineRange(UGNamespace.UGGeometryDefine** _First, UGNamespace.UGGeometryDefine** _Last, NativeLayouts2.AllocatorGeometryDefine* _Al)
	{
	}

	/// <summary>
	/// Allocator-free variant of the 8-byte allocation. The second argument only fixes the result
	/// type and is not read.
	/// </summary>
	internal static unsafe UGNamespace.UGGeometryDefine** AllocateGeometryDefineArray(ulong _Count, UGNamespace.UGGeometryDefine** unused)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951uL)
			{
				ptr = @new(_Count * 8);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGGeometryDefine**)ptr;
	}

	/// <summary>
	/// Allocator-free variant of the 72-byte allocation, with the same ceiling and null-on-zero
	/// behaviour.
	/// </summary>
	internal static unsafe NativeLayouts2.Point2DElement* AllocateElementArray(ulong _Count, NativeLayouts2.Point2DElement* unused)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 256204778801521550uL)
			{
				ptr = @new(_Count * 72);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts2.Point2DElement*)ptr;
	}

	/// <summary>
	/// Builds an empty non-scalar tag and forwards to CopyGeometryDefineRangeTagged. The tag
	/// carries no data; only its type is passed along.
	/// </summary>
	internal static unsafe UGNamespace.UGGeometryDefine** CopyGeometryDefineRange(NativeLayouts2.NativeBlock1022 _First, NativeLayouts2.NativeBlock1022 _Last, UGNamespace.UGGeometryDefine** _Dest, NativeLayouts2.AllocatorGeometryDefine* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return CopyGeometryDefineRangeTagged(_First, _Last, _Dest, _Al, _Tag);
	}

	/// <summary>
	/// Returns true for any two allocators of this type, without reading either one.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualGeometryDefineAllocator(NativeLayouts2.AllocatorGeometryDefine* _Left, NativeLayouts2.AllocatorGeometryDefine* _Right)
	{
		return true;
	}

	/// <summary>
	/// Ignores both pointers and returns an empty scalar tag value.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag SelectScalarIteratorTag(UGNamespace.UGGeometryDefine** first, UGNamespace.UGGeometryDefine** second)
	{
		NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Forwards like CopyGeometryDefineRange, passing a non-scalar tag for the 72-byte elements and
	/// iterator blocks as the source bounds.
	/// </summary>
	internal static unsafe NativeLayouts2.Point2DElement* CopyElementRange(NativeLayouts2.NativeBlock093 _First, NativeLayouts2.NativeBlock093 _Last, NativeLayouts2.Point2DElement* _Dest, NativeLayouts2.AllocatorNode* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return CopyElementRangeTagged(_First, _Last, _Dest, _Al, _Tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualNodeAllocator(NativeLayouts2.AllocatorNode* _Left, NativeLayouts2.AllocatorNode* _Right)
	{
		return true;
	}

	/// <summary>
	/// Returns an empty non-scalar tag; neither element pointer is read.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag SelectNonscalarIteratorTag(NativeLayouts2.Point2DElement* first, NativeLayouts2.Point2DElement* second)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Source and destination are raw element pointers rather than iterator blocks; the actual
	/// moving happens in MoveElementRangeTagged.
	/// </summary>
	internal static unsafe NativeLayouts2.Point2DElement* MoveElementRange(NativeLayouts2.Point2DElement* _First, NativeLayouts2.Point2DElement* _Last, NativeLayouts2.Point2DElement* _Dest, NativeLayouts2.AllocatorNode* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return MoveElementRangeTagged(_First, _Last, _Dest, _Al, _Tag);
	}

	/// <summary>
	/// Scalar-tagged destroy of pointer slots; it takes no action on the range.
	/// </summary>
	internal static unsafe void DestroyGeometryDefineRangeScalar(UGNamespace.UGGeometryDefine** _First, UGNamespace.UGGeometryDefine** _Last, NativeLayouts2.AllocatorGeometryDefine* _Al, NativeLayouts2._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Returns a non-scalar tag for an iterator-block source and a raw pointer destination; neither
	/// argument is read.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag SelectGeometryDefineIteratorTag(NativeLayouts2.NativeBlock1022* first, UGNamespace.UGGeometryDefine*** second)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualGeometryDefineAllocatorCopy(NativeLayouts2.AllocatorGeometryDefinePointer* first, NativeLayouts2.AllocatorGeometryDefinePointer* second)
	{
		return true;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag SelectElementIteratorTag(NativeLayouts2.NativeBlock093* first, NativeLayouts2.Point2DElement** second)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualElementAllocator(NativeLayouts2.AllocatorElement* first, NativeLayouts2.AllocatorElement* second)
	{
		return true;
	}

	/// <summary>
	/// Passes the element's address to FreeUnicodeString, treating the record as if it begins with
	/// a string. The 72-byte block itself stays allocated and must still go through a deallocator.
	/// </summary>
	internal static unsafe void DestroyNodeElement(NativeLayouts2.AllocatorNode* self, NativeLayouts2.Point2DElement* _Ptr)
	{
		FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)_Ptr);
	}

	/// <summary>
	/// Reads back the address that InitializeGeometryDefineIterator stored in the first 8 bytes.
	/// </summary>
	internal static unsafe UGNamespace.UGGeometryDefine** GetGeometryDefineIteratorPointer(NativeLayouts2.NativeBlock1022* self)
	{
		return *(UGNamespace.UGGeometryDefine***)self;
	}

	/// <summary>
	/// Adds 8 bytes, one pointer slot, to the stored address, so 1000 becomes 1008. It returns the
	/// same block so calls can be chained.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1022* AdvanceGeometryDefineIterator(NativeLayouts2.NativeBlock1022* self)
	{
		long* ptr = (long*)self;
		long* ptr2 = ptr;
		*ptr2 += 8L;
		return self;
	}

	/// <summary>
	/// Compares only the stored addresses. Two iterators are therefore equal whenever they hold the
	/// same address, whatever container they came from.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqualGeometryDefineIterator(NativeLayouts2.NativeBlock1022* self, NativeLayouts2.NativeBlock1022* _Right)
	{
		return ((long*)self)[0] != ((long*)_Right)[0];
	}

	internal static unsafe NativeLayouts2.Point2DElement* GetElementIteratorPointer(NativeLayouts2.NativeBlock093* self)
	{
		return *(NativeLayouts2.Point2DElement**)self;
	}

	/// <summary>
	/// Advances by 72 bytes, one element. Starting at address 1000 over three elements, three calls
	/// reach 1216, the end address.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock093* AdvanceElementIterator(NativeLayouts2.NativeBlock093* self)
	{
		long* ptr = (long*)self;
		long* ptr2 = ptr;
		*ptr2 += 72L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqualElementIterator(NativeLayouts2.NativeBlock093* self, NativeLayouts2.NativeBlock093* _Right)
	{
		return ((long*)self)[0] != ((long*)_Right)[0];
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualGeometryDefineIterator(NativeLayouts2.NativeBlock1022* self, NativeLayouts2.NativeBlock1022* _Right)
	{
		// Exact complement of IsNotEqualGeometryDefineIterator on the same stored word.
		return ((long*)self)[0] == ((long*)_Right)[0];
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualElementIterator(NativeLayouts2.NativeBlock093* self, NativeLayouts2.NativeBlock093* _Right)
	{
		return ((long*)self)[0] == ((long*)_Right)[0];
	}

	/// <summary>
	/// Assignment that copies nothing, so the target keeps its current address.
	/// </summary>
	internal static unsafe void NoOpGeometryDefineIteratorAssign(NativeLayouts2.NativeBlock1022* self, NativeLayouts2.NativeBlock1022* other)
	{
	}

	internal static unsafe void NoOpElementIteratorAssign(NativeLayouts2.NativeBlock093* self, NativeLayouts2.NativeBlock093* other)
	{
	}

	/// <summary>
	/// Writes the pointer value held at _V0 into the slot _Ptr. A null _Ptr skips the write;
	/// otherwise _V0 must be readable.
	/// </summary>
	internal static unsafe void ConstructGeometryDefinePointer(NativeLayouts2.AllocatorGeometryDefine* self, UGNamespace.UGGeometryDefine** _Ptr, UGNamespace.UGGeometryDefine** _V0)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_V0;
		}
	}

	/// <summary>
	/// Destroying a pointer slot takes no action.
	/// </summary>
	internal static unsafe void NoOpGeometryDefinePointerDestroy(NativeLayouts2.AllocatorGeometryDefine* self, UGNamespace.UGGeometryDefine** _Ptr)
	{
	}

	/// <summary>
	/// Same string release as DestroyNodeElement, called through the element allocator; the block
	/// stays allocated.
	/// </summary>
	internal static unsafe void DestroyElement(NativeLayouts2.AllocatorElement* _Al, NativeLayouts2.Point2DElement* _Ptr)
	{
		FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)_Ptr);
	}

	internal static unsafe UGNamespace.UGGeometryDefine** ReturnGeometryDefinePointer(UGNamespace.UGGeometryDefine** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructGeometryDefinePointerWithAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* _Al, UGNamespace.UGGeometryDefine** _Ptr, UGNamespace.UGGeometryDefine** _V0)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_V0;
		}
	}

	internal static unsafe void NoOpGeometryDefinePointerDestroyWithAllocator(NativeLayouts2.AllocatorGeometryDefinePointer* _Al, UGNamespace.UGGeometryDefine** _Ptr)
	{
	}

	internal static unsafe NativeLayouts2.Point2DElement* ReturnElementPointer(NativeLayouts2.Point2DElement* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts2.Point2DElement* ReturnElementPointerCopy(NativeLayouts2.Point2DElement* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyElementWithAllocator(NativeLayouts2.AllocatorElement* self, NativeLayouts2.Point2DElement* _Ptr)
	{
		FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)_Ptr);
	}

	/// <summary>
	/// Releases the element's string part first. When bit 0 of flags is set it also frees the
	/// element's memory; other bits are not examined.
	/// </summary>
	internal static unsafe void* ReleaseElementStorage(NativeLayouts2.Point2DElement* self, uint flags)
	{
		FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)self);
		if ((flags & 1u) != 0)
		{
			delete(self);
		}
		// The original address is returned even after delete ran, so callers that passed bit 0
		// must not dereference it.
		return self;
	}

	/// <summary>
	/// Releases only the string part; the caller keeps ownership of the memory.
	/// </summary>
	internal static unsafe void DestroyElementValue(NativeLayouts2.Point2DElement* self)
	{
		FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)self);
	}

	/// <summary>
	/// Same guarded write as ConstructGeometryDefinePointer, for the pointer-allocator type.
	/// </summary>
	internal static unsafe void ConstructGeometryDefinePointerFromValue(NativeLayouts2.AllocatorGeometryDefinePointer* self, UGNamespace.UGGeometryDefine** _Ptr, UGNamespace.UGGeometryDefine** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	internal static unsafe void NoOpGeometryDefinePointerRelease(NativeLayouts2.AllocatorGeometryDefinePointer* self, UGNamespace.UGGeometryDefine** _Ptr)
	{
	}

	/// <summary>
	/// Installs GeometrySignalHandler for seven signal numbers in turn. Each signal call replaces
	/// the handler set before for that number, so whichever of the three initializers in this file
	/// runs last decides the active handler.
	/// </summary>
	internal static unsafe void InitializeGeometryCallbackSignals()
	{
		long handler = GeometrySignalHandler;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	/// <summary>
	/// Registers ViewSignalHandler for the same seven numbers used by
	/// InitializeGeometryCallbackSignals.
	/// </summary>
	internal static unsafe void InitializeViewCallbackSignals()
	{
		long handler = ViewSignalHandler;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	/// <summary>
	/// Runs DestructGeometriesQuery first, then frees the object only when bit 0 of flags is set. A
	/// caller that owns the storage elsewhere passes 0 and keeps the memory. The address is
	/// returned in both cases.
	/// </summary>
	internal static unsafe void* ReleaseGeometriesQuery(UGNamespace.UGGeometriesQuery* self, uint flags)
	{
		DestructGeometriesQuery(self);
		if ((flags & 1u) != 0)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// The order matters: the Point2D pointer storage is tidied first, then DestroyOgdcObjectBase
	/// runs on the same address.
	/// </summary>
	internal static unsafe void DestroyOgdcObject(NativeLayouts.Point2DPointerHolder* self)
	{
		TidyPoint2DPointer((NativeLayouts2.Point2DPointer*)self);
		DestroyOgdcObjectBase(self);
	}

	/// <summary>
	/// Copies the 8-byte address at the start of the container into result, giving an iterator
	/// positioned at that address.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1082* CopyPointerIterator(NativeLayouts2.Point2DPointer* self, NativeLayouts2.NativeBlock1082* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// The self != _Right test is required. If both point to the same object, ClearPoint2DPointer
	/// would empty the source before CopyPoint2DPointerFrom reads it.
	/// </summary>
	internal static unsafe NativeLayouts2.Point2DPointer* AssignOgdcPoint2DPointer(NativeLayouts2.Point2DPointer* self, NativeLayouts2.Point2DPointer* _Right)
	{
		if (self != _Right)
		{
			ClearPoint2DPointer(self);
			CopyPoint2DPointerFrom(self, _Right);
		}
		return self;
	}

	internal static unsafe void NoOpCwmAssign(NativeLayouts2.Record24Byte29* self, NativeLayouts2.Record24Byte29* other)
	{
	}

	/// <summary>
	/// Moves the stored address by _Off records of 16 bytes. A negative _Off moves backward; for
	/// example, -2 subtracts 32.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1092* OffsetEvgPointer16(NativeLayouts2.NativeBlock1092* self, long _Off)
	{
		*(long*)self = *(long*)self + _Off * 16;
		return self;
	}

	internal static unsafe NativeLayouts2.NativeBlock1082* InitializePoint2DIterator(NativeLayouts2.NativeBlock1082* self, NativeLayouts.OgdcPoint2D** _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Same arithmetic with an 8-byte stride, so an _Off of 3 adds 24.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1082* OffsetPoint2DIterator(NativeLayouts2.NativeBlock1082* self, long _Off)
	{
		*(long*)self = *(long*)self + _Off * 8;
		return self;
	}

	/// <summary>
	/// Uses a 16-byte stride like OffsetEvgPointer16, on a different block type.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock13* OffsetBnPointer(NativeLayouts2.NativeBlock13* self, long _Off)
	{
		*(long*)self = *(long*)self + _Off * 16;
		return self;
	}

	internal static unsafe NativeLayouts2.NativeBlock12* OffsetCvePointer(NativeLayouts2.NativeBlock12* self, long _Off)
	{
		*(long*)self = *(long*)self + _Off * 8;
		return self;
	}

	internal static unsafe int* ReturnIntPointer(int* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Passes 0 as the fourth argument and an empty non-scalar tag to DestroyPoint2DRangeTagged.
	/// </summary>
	internal static unsafe void DestroyPoint2DRange(NativeLayouts.OgdcPoint2D* _First, ulong _Count, NativeLayouts2.Point2DAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		DestroyPoint2DRangeTagged(_First, _Count, _Al, 0L, _Tag);
	}

	internal static unsafe UGNamespace.UGGeometry** ReturnGeometryPointer(UGNamespace.UGGeometry** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Exchanges the pointer-to-pointer values held at _Left and _Right through a temporary; the
	/// arrays they point to are not touched.
	/// </summary>
	internal static unsafe void SwapPoint2DPointers(NativeLayouts.OgdcPoint2D*** _Left, NativeLayouts.OgdcPoint2D*** _Right)
	{
		NativeLayouts.OgdcPoint2D** ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe NativeLayouts2.Point2DPointer* ReturnCvwPointer(NativeLayouts2.Point2DPointer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts2.Point2DPointer* ReturnCvwPointerCopy(NativeLayouts2.Point2DPointer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Ignores its argument and returns null.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcPoint2D* GetNullPoint2D(NativeLayouts.OgdcPoint2D* unused)
	{
		return null;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** GetNullPoint2DPointer(NativeLayouts.OgdcPoint2D** unused)
	{
		return null;
	}

	internal static unsafe void SwapPoint2DPointerRefs(NativeLayouts.OgdcPoint2D*** _Left, NativeLayouts.OgdcPoint2D*** _Right)
	{
		NativeLayouts.OgdcPoint2D** ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Forwards to CopyPoint2DRangeTagged with a literal 0 and an empty non-scalar tag.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcPoint2D* CopyPoint2DRange(NativeLayouts.OgdcPoint2D* _First, NativeLayouts.OgdcPoint2D* _Last, NativeLayouts.OgdcPoint2D* _Dest, NativeLayouts2.Point2DAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return CopyPoint2DRangeTagged(_First, _Last, _Dest, _Al, 0L, _Tag);
	}

	/// <summary>
	/// Constructs a Point2D in place. completed is set only after construction, so if
	/// ConstructPoint2D throws, the finally block calls delete(ptr, _Ptr) before the exception
	/// continues outward.
	/// </summary>
	internal static unsafe void ConstructPoint2DWithCleanup(NativeLayouts2.Point2DAllocator* self, NativeLayouts.OgdcPoint2D* _Ptr)
	{
		NativeLayouts.OgdcPoint2D* ptr = _Ptr;
		bool completed = false;
		try
		{
			// A null _Ptr skips construction but still marks completion, so nothing is deleted.
			if (_Ptr != null)
			{
				ConstructPoint2D(_Ptr);
			}
			completed = true;
		}
		finally
		{
			// On the normal path completed is true and the finally block frees nothing; the caller
			// keeps the constructed object.
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe NativeLayouts.OgdcPoint2D* ReturnPoint2D(NativeLayouts.OgdcPoint2D* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D*** ReturnPoint2DPointer(NativeLayouts.OgdcPoint2D*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts2.random_access_iterator_tag* ReturnRandomAccessTagFromFku(NativeLayouts2.random_access_iterator_tag* self, NativeLayouts2.Point2DPointerRangeIterator* other)
	{
		return self;
	}

	/// <summary>
	/// Same guarded construction as ConstructPoint2DWithCleanup; the Iterator12 argument is not
	/// read.
	/// </summary>
	internal static unsafe void ConstructPoint2DWithAllocatorCleanup(NativeLayouts2.Iterator12* _Al, NativeLayouts.OgdcPoint2D* _Ptr)
	{
		NativeLayouts.OgdcPoint2D* ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				ConstructPoint2D(_Ptr);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructPoint2DWithAllocatorCleanupCopy(NativeLayouts2.Iterator12* self, NativeLayouts.OgdcPoint2D* _Ptr)
	{
		NativeLayouts.OgdcPoint2D* ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				ConstructPoint2D(_Ptr);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe void NoOpCvwPoint2DAssign(NativeLayouts2.Point2DPointer* self, NativeLayouts.OgdcPoint2D** first, NativeLayouts.OgdcPoint2D** second)
	{
	}

	internal static unsafe NativeLayouts2.random_access_iterator_tag* ReturnRandomAccessTagFromFkt(NativeLayouts2.random_access_iterator_tag* self, NativeLayouts2.NativeBlock1082* other)
	{
		return self;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D* ReturnPoint2DCopy(NativeLayouts.OgdcPoint2D* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to CopyPoint2DPointerRangeTagged with an empty non-scalar tag. Here the source
	/// bounds are range-iterator values.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcPoint2D** CopyPoint2DPointerRange(NativeLayouts2.Point2DPointerRangeIterator _First, NativeLayouts2.Point2DPointerRangeIterator _Last, NativeLayouts.OgdcPoint2D** _Dest, NativeLayouts2.Point2DPointerAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return CopyPoint2DPointerRangeTagged(_First, _Last, _Dest, _Al, _Tag);
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** ReturnPoint2DPointerSource(NativeLayouts.OgdcPoint2D** _Src)
	{
		return _Src;
	}

	internal static unsafe NativeLayouts2.random_access_iterator_tag* ReturnRandomAccessTagFromPointer(NativeLayouts2.random_access_iterator_tag* self, NativeLayouts.OgdcPoint2D*** other)
	{
		return self;
	}

	/// <summary>
	/// Passes the three positions through with two zero arguments; the tag is received but not
	/// forwarded.
	/// </summary>
	internal static unsafe void SortPoint2DPointers(NativeLayouts.OgdcPoint2D** _First, NativeLayouts.OgdcPoint2D** _Mid, NativeLayouts.OgdcPoint2D** _Last, NativeLayouts2.random_access_iterator_tag tag)
	{
		SortPoint2DPointerRange(_First, _Mid, _Last, 0L, 0L);
	}

	/// <summary>
	/// Moves the pointer stored at _Where by _Off slots of 8 bytes, in place.
	/// </summary>
	internal static unsafe void OffsetPoint2DPointerRef(NativeLayouts.OgdcPoint2D*** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 8;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** CopyPoint2DPointerRangeFromIterators(NativeLayouts2.NativeBlock1082 _First, NativeLayouts2.NativeBlock1082 _Last, NativeLayouts.OgdcPoint2D** _Dest, NativeLayouts2.Point2DPointerAllocator* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return CopyPoint2DPointerRangeFromIteratorsTagged(_First, _Last, _Dest, _Al, _Tag);
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag SelectPoint2DIteratorTag(NativeLayouts2.Point2DPointerRangeIterator* first, NativeLayouts.OgdcPoint2D*** second)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe long* GetNullLongPointer(NativeLayouts.OgdcPoint2D** unused)
	{
		return null;
	}

	internal static unsafe void OffsetPoint2DPointerRefTagged(NativeLayouts.OgdcPoint2D*** _Where, long _Off, NativeLayouts2.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 8;
	}

	/// <summary>
	/// Takes the byte difference of the two stored addresses and shifts it right by 3, dividing by
	/// the 8-byte slot size, so addresses 1040 and 1000 give 5. The arithmetic shift keeps the
	/// sign, so a lower left address gives a negative count.
	/// </summary>
	internal static unsafe long DistancePoint2DIterators(NativeLayouts2.NativeBlock1082* self, NativeLayouts2.NativeBlock12* _Right)
	{
		return (((long*)self)[0] - ((long*)_Right)[0]) >> 3;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** GetPoint2DPointerFromIterator(NativeLayouts2.Point2DPointerRangeIterator* self)
	{
		return *(NativeLayouts.OgdcPoint2D***)self;
	}

	internal static unsafe NativeLayouts2.Point2DPointerRangeIterator* AdvancePoint2DIterator(NativeLayouts2.Point2DPointerRangeIterator* self)
	{
		long* ptr = (long*)self;
		long* ptr2 = ptr;
		*ptr2 += 8L;
		return self;
	}

	/// <summary>
	/// Same distance computation as DistancePoint2DIterators, here with both operands of the same
	/// block type.
	/// </summary>
	internal static unsafe long DistanceCveIterators(NativeLayouts2.NativeBlock12* self, NativeLayouts2.NativeBlock12* _Right)
	{
		return (((long*)self)[0] - ((long*)_Right)[0]) >> 3;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** GetPoint2DPointerFromFkt(NativeLayouts2.NativeBlock1082* self)
	{
		return *(NativeLayouts.OgdcPoint2D***)self;
	}

	internal static unsafe NativeLayouts2.NativeBlock1082* AdvancePoint2DIteratorFkt(NativeLayouts2.NativeBlock1082* self)
	{
		long* ptr = (long*)self;
		long* ptr2 = ptr;
		*ptr2 += 8L;
		return self;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag SelectPoint2DIteratorTagFkt(NativeLayouts2.NativeBlock1082* first, NativeLayouts.OgdcPoint2D*** second)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Copies *_V0 into *_Ptr inside try/finally. completed becomes true right after the write, so
	/// the finally block deletes the slot only if the write step does not finish.
	/// </summary>
	internal static unsafe void ConstructPoint2DPointerWithCleanup(NativeLayouts2.Point2DPointerAllocator* self, NativeLayouts.OgdcPoint2D** _Ptr, NativeLayouts.OgdcPoint2D** _V0)
	{
		NativeLayouts.OgdcPoint2D** ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				*(long*)_Ptr = *(long*)_V0;
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Swaps the two Point2D pointers stored at _Left and _Right.
	/// </summary>
	internal static unsafe void SwapPoint2DValues(NativeLayouts.OgdcPoint2D** _Left, NativeLayouts.OgdcPoint2D** _Right)
	{
		NativeLayouts.OgdcPoint2D* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** ReturnPoint2DPointerArg(NativeLayouts.OgdcPoint2D** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructPoint2DPointerWithCleanupCopy(NativeLayouts2.Point2DPointerAllocator* self, NativeLayouts.OgdcPoint2D** _Ptr, NativeLayouts.OgdcPoint2D** _V0)
	{
		NativeLayouts.OgdcPoint2D** ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				*(long*)_Ptr = *(long*)_V0;
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** ReturnPoint2DPointerArgCopy(NativeLayouts.OgdcPoint2D** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guarded slot write as ConstructPoint2DPointerWithCleanup, reached through the node
	/// allocator type.
	/// </summary>
	internal static unsafe void ConstructPoint2DPointerWithAllocator(NativeLayouts2.Point2DPointerNodeAllocator* _Al, NativeLayouts.OgdcPoint2D** _Ptr, NativeLayouts.OgdcPoint2D** _V0)
	{
		NativeLayouts.OgdcPoint2D** ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				*(long*)_Ptr = *(long*)_V0;
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe void SwapPoint2DPointerValues(NativeLayouts.OgdcPoint2D** _Left, NativeLayouts.OgdcPoint2D** _Right)
	{
		NativeLayouts.OgdcPoint2D* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** ReturnPoint2DPointerArgAlias(NativeLayouts.OgdcPoint2D** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructPoint2DPointerWithAllocatorAlias(NativeLayouts2.Point2DPointerNodeAllocator* _Al, NativeLayouts.OgdcPoint2D** _Ptr, NativeLayouts.OgdcPoint2D** _V0)
	{
		NativeLayouts.OgdcPoint2D** ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				*(long*)_Ptr = *(long*)_V0;
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructPoint2DPointerWithAllocatorCleanup(NativeLayouts2.Point2DPointerNodeAllocator* self, NativeLayouts.OgdcPoint2D** _Ptr, NativeLayouts.OgdcPoint2D** _V0)
	{
		NativeLayouts.OgdcPoint2D** ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				*(long*)_Ptr = *(long*)_V0;
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe NativeLayouts.OgdcPoint2D** ReturnPoint2DPointerArgKey(NativeLayouts.OgdcPoint2D** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructPoint2DPointerWithAllocatorKey(NativeLayouts2.Point2DPointerNodeAllocator* self, NativeLayouts.OgdcPoint2D** _Ptr, NativeLayouts.OgdcPoint2D** _V0)
	{
		NativeLayouts.OgdcPoint2D** ptr = _Ptr;
		bool completed = false;
		try
		{
			if (_Ptr != null)
			{
				*(long*)_Ptr = *(long*)_V0;
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Registers AtomicSignalHandler for the same seven numbers as the other two initializers and,
	/// like them, replaces any earlier handler.
	/// </summary>
	internal static unsafe void InitializeAtomicSignals()
	{
		long handler = AtomicSignalHandler;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	/// <summary>
	/// Reinterprets the object as a sized native block and destroys it as one, so both layouts must
	/// agree from the first byte.
	/// </summary>
	internal static unsafe void DestroyFldObject(NativeLayouts.LayoutBlock105* self)
	{
		DestroySizedNativeBlock((NativeLayouts2.SizedNativeBlock077*)self);
	}

	/// <summary>
	/// Copies contents by handing both objects, reinterpreted, to AssignListStorageA, then returns
	/// self so assignments can be chained.
	/// </summary>
	internal static unsafe NativeLayouts.OpaqueRecord16Idx96* AssignFleObject(NativeLayouts.OpaqueRecord16Idx96* self, NativeLayouts.OpaqueRecord16Idx96* other)
	{
		AssignListStorageA((NativeLayouts2.ListStorageA*)self, (NativeLayouts2.ListStorageA*)other);
		return self;
	}

	internal static unsafe NativeLayouts.OpaqueRecordPair* AssignFlfObject(NativeLayouts.OpaqueRecordPair* self, NativeLayouts.OpaqueRecordPair* other)
	{
		AssignQuartzChunk((NativeLayouts2.QuartzChunk*)self, (NativeLayouts2.QuartzChunk*)other);
		return self;
	}

	/// <summary>
	/// Destroys the object as a NativeBlock46 through a reinterpreting cast.
	/// </summary>
	internal static unsafe void DestroyFlgObject(NativeLayouts.OpaqueRecord32Idx68* self)
	{
		DestroyNativeBlock46((NativeLayouts2.NativeBlock46*)self);
	}

	internal static unsafe void DestroyFllObject(NativeLayouts2.SizedNativeBlock077* self)
	{
		DestroySizedNativeBlock(self);
	}

	internal static unsafe NativeLayouts2.ListHeaderA* AssignFlhObject(NativeLayouts2.ListHeaderA* self, NativeLayouts2.ListHeaderA* _Right)
	{
		AssignListStorageA((NativeLayouts2.ListStorageA*)self, (NativeLayouts2.ListStorageA*)_Right);
		return self;
	}

	internal static unsafe NativeLayouts2.ListHeaderB* AssignFliObject(NativeLayouts2.ListHeaderB* self, NativeLayouts2.ListHeaderB* _Right)
	{
		AssignQuartzChunk((NativeLayouts2.QuartzChunk*)self, (NativeLayouts2.QuartzChunk*)_Right);
		return self;
	}

	internal static unsafe void DestroyFloObject(NativeLayouts2.NativeBlock46* self)
	{
		DestroyNativeBlock46(self);
	}

	internal static unsafe NativeLayouts2.ListHeaderC* AssignFljObject(NativeLayouts2.ListHeaderC* self, NativeLayouts2.ListHeaderC* _Right)
	{
		AssignListStorageC((NativeLayouts2.ListStorageC*)self, (NativeLayouts2.ListStorageC*)_Right);
		return self;
	}

	/// <summary>
	/// Frees the block whose address sits in the first 8 bytes of self; the storage of self itself
	/// is left to its owner.
	/// </summary>
	internal static unsafe void DeleteFltHandle(NativeLayouts2.MemoryBlock* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe void DeleteFluHandle(NativeLayouts2.NativeBlock16Part08* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe void DeleteFlvHandle(NativeLayouts2.LayerSpan* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe void DeleteFlwHandle(NativeLayouts2.CacheTile* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe void DeleteFlxHandle(NativeLayouts2.FileToken* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe void DeleteFlyHandle(NativeLayouts2.CacheToken* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe NativeLayouts2.NodeRecord* ReturnAjmObject(NativeLayouts2.NodeRecord* self)
	{
		return self;
	}

	/// <summary>
	/// Copies the leading address into result, producing an iterator at the block's first stored
	/// position.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock001* CopyFllIterator(NativeLayouts2.SizedNativeBlock077* self, NativeLayouts2.NativeBlock001* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe void NoOpFllSkeletonRange(NativeLayouts2.SizedNativeBlock077* self, UGNamespace.UGModelSkeleton** _First, UGNamespace.UGModelSkeleton** _Last)
	{
	}

	internal static unsafe void NoOpFmaObject(NativeLayouts2.Block24Record22* self, NativeLayouts2.SkeletonPointerAllocator* other)
	{
	}

	internal static unsafe NativeLayouts2.SkeletonPointerAllocator* ReturnFmcFromFma(NativeLayouts2.Block24Record22* self, NativeLayouts2.SkeletonPointerAllocator* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.SkeletonPointerAllocator* ReturnFmcCopy(NativeLayouts2.SkeletonPointerAllocator* self, NativeLayouts2.SkeletonPointerAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Frees the array in one delete and does not consult _Count.
	/// </summary>
	internal static unsafe void DeallocateModelSkeletons(NativeLayouts2.SkeletonPointerAllocator* self, UGNamespace.UGModelSkeleton** _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal static unsafe void DeleteFmgHandle(NativeLayouts2.QuartzCell* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe NativeLayouts2.QuartzCellAllocator* ReturnFmhFromFmg(NativeLayouts2.QuartzCell* self, NativeLayouts2.QuartzCellAllocator* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.QuartzCellAllocator* ReturnFmhCopy(NativeLayouts2.QuartzCellAllocator* self, NativeLayouts2.QuartzCellAllocator* result)
	{
		return result;
	}

	internal static unsafe void DeleteFmjHandle(NativeLayouts2.QuartzSpan* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe NativeLayouts2.QuartzSpanAllocator* ReturnFmkFromFmj(NativeLayouts2.QuartzSpan* self, NativeLayouts2.QuartzSpanAllocator* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.QuartzSpanAllocator* ReturnFmkCopy(NativeLayouts2.QuartzSpanAllocator* self, NativeLayouts2.QuartzSpanAllocator* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.NativeBlock098* CopyFloIterator(NativeLayouts2.NativeBlock46* self, NativeLayouts2.NativeBlock098* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe void NoOpFloRange(NativeLayouts2.NativeBlock46* self, NativeLayouts2.MaterialNodeA* _First, NativeLayouts2.MaterialNodeA* _Last)
	{
	}

	internal static unsafe void NoOpFmmObject(NativeLayouts2.Block24Record121* self, NativeLayouts2.MaterialNodeArrayAllocator* other)
	{
	}

	internal static unsafe NativeLayouts2.MaterialNodeArrayAllocator* ReturnFmoFromFmm(NativeLayouts2.Block24Record121* self, NativeLayouts2.MaterialNodeArrayAllocator* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.MaterialNodeArrayAllocator* ReturnFmoCopy(NativeLayouts2.MaterialNodeArrayAllocator* self, NativeLayouts2.MaterialNodeArrayAllocator* result)
	{
		return result;
	}

	internal static unsafe void DeallocateFmlArray(NativeLayouts2.MaterialNodeArrayAllocator* self, NativeLayouts2.MaterialNodeA* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal static unsafe NativeLayouts2.HandleRecord* ReturnFmrObject(NativeLayouts2.HandleRecord* self)
	{
		return self;
	}

	internal static unsafe void DeleteFmsHandle(NativeLayouts2.KestrelCell* self)
	{
		delete(*(long*)self);
	}

	internal static unsafe NativeLayouts2.CommandRecord* ReturnAurObject(NativeLayouts2.CommandRecord* self)
	{
		return self;
	}

	/// <summary>
	/// Equals the 8-byte pointer-slot ceiling, ulong.MaxValue divided by 8.
	/// </summary>
	internal static unsafe ulong GetMaxFllCount(NativeLayouts2.SizedNativeBlock077* self)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.MaterialNodeAllocator* ReturnFmbObject(NativeLayouts2.MaterialNodeAllocator* self)
	{
		return self;
	}

	internal static unsafe void DeallocateFmbSkeletons(NativeLayouts2.MaterialNodeAllocator* self, UGNamespace.UGModelSkeleton** _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal static unsafe NativeLayouts2.SkeletonPointerAllocator* ReturnFmcObject(NativeLayouts2.SkeletonPointerAllocator* self)
	{
		return self;
	}

	internal static unsafe NativeLayouts2.SkeletonPointerAllocator* ReturnFmcFromFmb(NativeLayouts2.SkeletonPointerAllocator* self, NativeLayouts2.MaterialNodeAllocator* _Right)
	{
		return self;
	}

	/// <summary>
	/// Allocates 8-byte slots for model skeleton pointers, with the same ceiling, null result for a
	/// zero count, and failure report as AllocateGeometryDefinePointers.
	/// </summary>
	internal static unsafe UGNamespace.UGModelSkeleton** AllocateModelSkeletons(NativeLayouts2.SkeletonPointerAllocator* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951uL)
			{
				ptr = @new(_Count * 8);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGModelSkeleton**)ptr;
	}

	internal static unsafe NativeLayouts2.MaterialNodeAllocator* ReturnFmbAllocator(NativeLayouts2.MaterialNodeAllocator* self, NativeLayouts2.MaterialNodeAllocator* _Al)
	{
		return self;
	}

	internal static unsafe NativeLayouts2.NativeBlock8Part123* CopyFlmIterator(NativeLayouts2.ListStorageA* self, NativeLayouts2.NativeBlock8Part123* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Returns result unchanged; self is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.Iterator* ReturnAiyFromFlm(NativeLayouts2.ListStorageA* self, NativeLayouts2.Iterator* result)
	{
		return result;
	}

	internal static unsafe NativeLayouts2.Iterator* ReturnAiyFromFlt(NativeLayouts2.MemoryBlock* self, NativeLayouts2.Iterator* result)
	{
		return result;
	}

	internal static unsafe void NoOpFltAiy(NativeLayouts2.MemoryBlock* self, NativeLayouts2.Iterator* other)
	{
	}

	internal static unsafe void NoOpFmgFmh(NativeLayouts2.QuartzCell* self, NativeLayouts2.QuartzCellAllocator* other)
	{
	}

	/// <summary>
	/// Frees the node passed in; self is not consulted.
	/// </summary>
	internal static unsafe void DeleteFncNode(NativeLayouts2.QuartzCell* self, NativeLayouts2.TreeNodeA* _Pnode)
	{
		delete(_Pnode);
	}

	internal static unsafe NativeLayouts2.QuartzCellAllocator* ReturnFmhObject(NativeLayouts2.QuartzCellAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Rebinding from the tree-node allocator returns self unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.QuartzCellAllocator* ReturnFmhFromFnd(NativeLayouts2.QuartzCellAllocator* self, NativeLayouts2.TreeNodeRebindAllocator* _Right)
	{
		return self;
	}
}
