/*
 * Native-memory helpers for containers of fly routes, route stops, rotation items and 3D edit
 * geometries, working on raw pointers into layouts from NativeLayouts and NativeLayouts2.
 * Allocation goes through @new with a fixed element size: 8 bytes for pointer arrays, 24 for
 * geometry list nodes and 80 for route and stop nodes. Each allocation is guarded by a count
 * limit, and each release goes through the native delete import. Iterators are structs holding one
 * pointer; Begin and Init methods fill it, and GetValue, GetRoutePointer and AdvanceRouteIterator
 * read or move it. Many members are identity or no-op forms: allocator getters return an argument
 * unchanged, allocator comparisons return constants, and destroy methods on pointer elements do
 * nothing. The Release wrappers cast between the two layout classes and hand off to the vector and
 * list teardown routines.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void RaiseBadAllocation();

	/// <summary>
	/// Runs the native teardown of a fly manager without releasing its storage. DeleteFlyManager
	/// pairs it with delete when asked to.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyFlyManager(UGC.UGFlyManager* p0);

	/// <summary>
	/// Copies the pointer stored at _V0 into the slot at _Ptr, and accepts a null slot without
	/// touching it. The allocator argument is never read.
	/// </summary>
	internal static unsafe void ConstructStopNodeSlot([In] NativeLayouts2.AllocatorBase* allocator, [In][Out] NativeLayouts2.StopNodeAllocator** _Ptr, [In][Out] NativeLayouts2.StopNodeAllocator** _V0)
	{
		// Keeps the slot address so the cleanup in the finally block refers to the same slot the
		// body used.
		NativeLayouts2.StopNodeAllocator** ptr = _Ptr;
		// The flag records that the slot was handled. Both branches set it, so the finally cleanup
		// runs only if the copy through the pointers does not complete.
		bool flag = false;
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
			// Reached with flag still false only when dereferencing _Ptr or _V0 threw. The slot is
			// then handed to the two-argument delete while the exception propagates.
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe NativeLayouts2.RouteNodeAllocator* AllocateRouteNodes(ulong _Count, [In] NativeLayouts2.RouteNodeAllocator* typeHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is the largest count whose byte size still fits in a ulong:
			// 230584300921369395 × 80 = 18446744073709551600, while one more node would wrap past
			// 18446744073709551615. Because of the short-circuit, @new is never called with a
			// wrapped size.
			if (230584300921369395 < _Count || (ptr = @new(_Count * 80)) == null)
			{
				// A too-large count and an out-of-memory result both end here, so the caller sees
				// the same null pointer for either cause.
				RaiseBadAllocation();
				return null;
			}
		}
		return (NativeLayouts2.RouteNodeAllocator*)ptr;
	}

	/// <summary>
	/// Stop-node twin of AllocateRouteNodes, with the same 80-byte element size and the same limit.
	/// Keep the multiplier and the limit in step if the node size changes.
	/// </summary>
	internal static unsafe NativeLayouts2.StopNodeAllocator* AllocateStopNodes(ulong _Count, [In] NativeLayouts2.StopNodeAllocator* typeHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (230584300921369395 < _Count || (ptr = @new(_Count * 80)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (NativeLayouts2.StopNodeAllocator*)ptr;
	}

	/// <summary>
	/// Reports equal for any two route allocators regardless of their contents. Callers that branch
	/// on this result always take the equal path.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteAllocatorsEqual([In] NativeLayouts2.RouteAllocator* _Left, [In] NativeLayouts2.RouteAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Constant true: allocator bases are never distinguished, so any code comparing them treats
	/// them as interchangeable.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorBasesEqual([In] NativeLayouts2.AllocatorBase* _Left, [In] NativeLayouts2.AllocatorBase* _Right)
	{
		return true;
	}

	/// <summary>
	/// Does nothing. The slot holds a raw pointer, so ending its lifetime leaves the pointed-to
	/// node alive, and neither argument is read.
	/// </summary>
	internal static unsafe void DestroyRouteNodeSlot([In] NativeLayouts2.RouteNodeList* _Al, [In][Out] NativeLayouts2.RouteNodeAllocator** _Ptr)
	{
	}

	/// <summary>
	/// Stop-node counterpart of DestroyRouteNodeSlot, equally empty; the node behind the slot is
	/// not freed here.
	/// </summary>
	internal static unsafe void DestroyStopNodeSlot([In] NativeLayouts2.StopNodeList* _Al, [In][Out] NativeLayouts2.StopNodeAllocator** _Ptr)
	{
	}

	/// <summary>
	/// Returns its argument unchanged, so a forwarded slot is the same address as the original.
	/// </summary>
	internal static unsafe NativeLayouts2.RouteNodeAllocator** ForwardRouteNodeSlot([In] NativeLayouts2.RouteNodeAllocator** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Route-node version of the slot construction. It copies *_V0 into *_Ptr unless _Ptr is null,
	/// with the same flag-guarded cleanup if the copy does not complete. The list argument is not
	/// read.
	/// </summary>
	internal static unsafe void ConstructRouteNodeSlot([In] NativeLayouts2.RouteNodeList* _Al, [In][Out] NativeLayouts2.RouteNodeAllocator** _Ptr, [In][Out] NativeLayouts2.RouteNodeAllocator** _V0)
	{
		NativeLayouts2.RouteNodeAllocator** ptr = _Ptr;
		bool flag = false;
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
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Identity forward for stop-node slots; no copy is made.
	/// </summary>
	internal static unsafe NativeLayouts2.StopNodeAllocator** ForwardStopNodeSlot([In] NativeLayouts2.StopNodeAllocator** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Overload taking a stop node list in place of an allocator base. The list is not read, and
	/// the copy and cleanup match the allocator-base form.
	/// </summary>
	internal static unsafe void ConstructStopNodeSlot([In] NativeLayouts2.StopNodeList* _Al, [In][Out] NativeLayouts2.StopNodeAllocator** _Ptr, [In][Out] NativeLayouts2.StopNodeAllocator** _V0)
	{
		NativeLayouts2.StopNodeAllocator** ptr = _Ptr;
		bool flag = false;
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
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Constant true, so two route node lists always compare as using equal allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteNodeListsEqual([In] NativeLayouts2.RouteNodeList* left, [In] NativeLayouts2.RouteNodeList* right)
	{
		return true;
	}

	/// <summary>
	/// Constant true for stop node lists, mirroring RouteNodeListsEqual.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StopNodeListsEqual([In] NativeLayouts2.StopNodeList* left, [In] NativeLayouts2.StopNodeList* right)
	{
		return true;
	}

	/// <summary>
	/// Empty in-place destroy: the list and slot are left as they are, and no memory is released.
	/// </summary>
	internal static unsafe void DestroyRouteNodeSlotInPlace([In] NativeLayouts2.RouteNodeList* list, [In][Out] NativeLayouts2.RouteNodeAllocator** _Ptr)
	{
	}

	/// <summary>
	/// Empty in-place destroy for stop node slots; nothing is freed.
	/// </summary>
	internal static unsafe void DestroyStopNodeSlotInPlace([In] NativeLayouts2.StopNodeList* list, [In][Out] NativeLayouts2.StopNodeAllocator** _Ptr)
	{
	}

	/// <summary>
	/// In-place variant of ConstructRouteNodeSlot with identical behaviour: a null _Ptr is skipped,
	/// and otherwise the pointer is copied from _V0.
	/// </summary>
	internal static unsafe void ConstructRouteNodeSlotInPlace([In] NativeLayouts2.RouteNodeList* _Al, [In][Out] NativeLayouts2.RouteNodeAllocator** _Ptr, [In][Out] NativeLayouts2.RouteNodeAllocator** _V0)
	{
		NativeLayouts2.RouteNodeAllocator** ptr = _Ptr;
		bool flag = false;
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
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// In-place variant for stop node slots. It copies *_V0 into *_Ptr when _Ptr is non-null, and
	/// the finally block only acts if that copy is interrupted.
	/// </summary>
	internal static unsafe void ConstructStopNodeSlotInPlace([In] NativeLayouts2.StopNodeList* _Al, [In][Out] NativeLayouts2.StopNodeAllocator** _Ptr, [In][Out] NativeLayouts2.StopNodeAllocator** _V0)
	{
		NativeLayouts2.StopNodeAllocator** ptr = _Ptr;
		bool flag = false;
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
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Frees one route node with delete. The owner record is not read, so only the node pointer
	/// matters.
	/// </summary>
	internal static unsafe void FreeRouteNode([In] NativeLayouts2.SizedRecord048* owner, [In][Out] NativeLayouts2.RouteNodeAllocator* _Pnode)
	{
		delete(_Pnode);
	}

	/// <summary>
	/// Frees one stop node; like FreeRouteNode, the owner argument is ignored.
	/// </summary>
	internal static unsafe void FreeStopNode([In] NativeLayouts2.SizedRecord049* owner, [In][Out] NativeLayouts2.StopNodeAllocator* _Pnode)
	{
		delete(_Pnode);
	}

	/// <summary>
	/// Identity forward: the returned vector base is the same address that was passed in.
	/// </summary>
	internal static unsafe NativeLayouts2.RouteVectorBase* ForwardRouteVectorBase([In] NativeLayouts2.RouteVectorBase* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity forward for a route iterator pointer; the iterator is neither copied nor changed.
	/// </summary>
	internal static unsafe NativeLayouts2.RouteIterator* ForwardRouteIterator([In] NativeLayouts2.RouteIterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Registers the handler value held in num for each of seven signal numbers, one signal call
	/// per number. Adding or removing a number means adding or removing one call here.
	/// </summary>
	internal static unsafe void InstallSignalHandlers()
	{
		long num = 10544L;
		signal(2, num);
		signal(4, num);
		signal(8, num);
		signal(11, num);
		signal(15, num);
		signal(21, num);
		signal(22, num);
	}

	/// <summary>
	/// Treats the NativeLayouts block as the NativeLayouts2 route vector layout and tears it down.
	/// The cast relies on both layouts describing the same memory.
	/// </summary>
	internal static unsafe void ReleaseRouteBlock([In] NativeLayouts.NativeBlock045* block)
	{
		DestroyRouteVector((NativeLayouts2.NativeBlock007*)block);
	}

	/// <summary>
	/// Same reinterpretation for a route-stop block before handing it to DestroyRouteStopVector.
	/// </summary>
	internal static unsafe void ReleaseRouteStopBlock([In] NativeLayouts.NativeBlock046* block)
	{
		DestroyRouteStopVector((NativeLayouts2.NativeBlock008*)block);
	}

	/// <summary>
	/// Reinterprets the rotation slot block as the payload layout expected by
	/// DestroyRotationItemVector.
	/// </summary>
	internal static unsafe void ReleaseRotationBlock([In] NativeLayouts.Record32Slot40* block)
	{
		DestroyRotationItemVector((NativeLayouts2.PayloadBlock05*)block);
	}

	/// <summary>
	/// Assigns the items of source into target through the GeometryList view of both blocks. It
	/// returns target so the call can be used like an assignment expression.
	/// </summary>
	internal static unsafe NativeLayouts.GeometryListBlock* AssignGeometryListBlock([In] NativeLayouts.GeometryListBlock* target, [In] NativeLayouts.GeometryListBlock* source)
	{
		AssignGeometryListItems((NativeLayouts2.GeometryList*)target, (NativeLayouts2.GeometryList*)source);
		return target;
	}

	/// <summary>
	/// Copy form of AssignGeometryListBlock. It passes both blocks as GeometryList to
	/// CopyGeometryListItems and returns target.
	/// </summary>
	internal static unsafe NativeLayouts.GeometryListBlock* CopyGeometryListBlock([In] NativeLayouts.GeometryListBlock* target, [In] NativeLayouts.GeometryListBlock* source)
	{
		CopyGeometryListItems((NativeLayouts2.GeometryList*)target, (NativeLayouts2.GeometryList*)source);
		return target;
	}


	/// <summary>
	/// Destroys the fly manager, then frees its memory only when bit 0 of flags is set. Example:
	/// flags 1 destroys and frees, while flags 0 destroys only and leaves the storage to the
	/// caller. The same address is returned in both cases, so after a freeing call it must not be
	/// dereferenced.
	/// </summary>
	internal static unsafe void* DeleteFlyManager([In][Out] UGC.UGFlyManager* flyManager, uint flags)
	{
		DestroyFlyManager(flyManager);
		if ((flags & 1) != 0)
		{
			delete(flyManager);
		}
		return flyManager;
	}

	/// <summary>
	/// Thin wrapper: the route vector is passed straight to DestroyRouteVector with no cast.
	/// </summary>
	internal static unsafe void ReleaseRouteVector([In] NativeLayouts2.NativeBlock007* vector)
	{
		DestroyRouteVector(vector);
	}

	/// <summary>
	/// Direct pass-through to DestroyRouteStopVector.
	/// </summary>
	internal static unsafe void ReleaseRouteStopVector([In] NativeLayouts2.NativeBlock008* vector)
	{
		DestroyRouteStopVector(vector);
	}

	/// <summary>
	/// Direct pass-through to DestroyRotationItemVector.
	/// </summary>
	internal static unsafe void ReleaseRotationItemVector([In] NativeLayouts2.PayloadBlock05* vector)
	{
		DestroyRotationItemVector(vector);
	}

	/// <summary>
	/// Frees only the head node stored in the holder. Nodes linked from the head are not walked by
	/// this call.
	/// </summary>
	internal static unsafe void FreeGeometryListHead([In] NativeLayouts2.GeometryListHeadHolder* holder)
	{
		delete(holder->_Myhead);
	}

	/// <summary>
	/// Reads the first pointer-sized field of the vector as its begin pointer and stores it in the
	/// iterator. The filled iterator is returned for immediate use.
	/// </summary>
	internal static unsafe NativeLayouts2.Block8Item077* RouteVectorBegin([In] NativeLayouts2.NativeBlock007* vector, [In][Out] NativeLayouts2.Block8Item077* iterator)
	{
		iterator->_Ptr = *(UGC.UGFlyRoute***)vector;
		return iterator;
	}

	/// <summary>
	/// Empty: the range holds UGFlyRoute pointers, and the routes they point to are not destroyed
	/// here.
	/// </summary>
	internal static unsafe void DestroyRoutes([In] NativeLayouts2.NativeBlock007* vector, [In][Out] UGC.UGFlyRoute** _First, [In][Out] UGC.UGFlyRoute** _Last)
	{
	}

	/// <summary>
	/// No-op. Neither the owner nor the source vector is read or written.
	/// </summary>
	internal static unsafe void ConstructRouteAllocator([In] NativeLayouts2.SizedRecord24Item77* owner, [In] NativeLayouts2.FlyRouteVector* source)
	{
	}

	/// <summary>
	/// Returns the caller's result pointer unchanged without writing into it; owner is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteVector* GetRouteAllocator([In] NativeLayouts2.SizedRecord24Item77* owner, [In][Out] NativeLayouts2.FlyRouteVector* result)
	{
		return result;
	}

	/// <summary>
	/// Identity selection: the result argument is returned and the vector is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteVector* SelectRouteAllocator([In][Out] NativeLayouts2.FlyRouteVector* vector, [In] NativeLayouts2.FlyRouteVector* result)
	{
		return result;
	}

	/// <summary>
	/// Frees the route pointer array with one delete. _Count is not used, so the same call releases
	/// an array of any length.
	/// </summary>
	internal static unsafe void DeallocateRoutes([In][Out] NativeLayouts2.FlyRouteVector* vector, [In][Out] UGC.UGFlyRoute** _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Route-stop begin: the vector's first pointer-sized field becomes the iterator's element
	/// pointer.
	/// </summary>
	internal static unsafe NativeLayouts2.Block8Item078* RouteStopVectorBegin([In] NativeLayouts2.NativeBlock008* vector, [In][Out] NativeLayouts2.Block8Item078* iterator)
	{
		iterator->_Ptr = *(UGC.UGFlyRouteStop***)vector;
		return iterator;
	}

	/// <summary>
	/// Empty: destroying route-stop pointers leaves the stops themselves untouched.
	/// </summary>
	internal static unsafe void DestroyRouteStops([In] NativeLayouts2.NativeBlock008* vector, [In][Out] UGC.UGFlyRouteStop** _First, [In][Out] UGC.UGFlyRouteStop** _Last)
	{
	}

	/// <summary>
	/// No-op allocator construction for route stops; both arguments are ignored.
	/// </summary>
	internal static unsafe void ConstructRouteStopAllocator([In] NativeLayouts2.SizedRecord24Item78* owner, [In] NativeLayouts2.FlyRouteStopVector* source)
	{
	}

	/// <summary>
	/// Returns result unchanged; owner is not consulted.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopVector* GetRouteStopAllocator([In] NativeLayouts2.SizedRecord24Item78* owner, [In][Out] NativeLayouts2.FlyRouteStopVector* result)
	{
		return result;
	}

	/// <summary>
	/// Returns result unchanged and ignores vector.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopVector* SelectRouteStopAllocator([In][Out] NativeLayouts2.FlyRouteStopVector* vector, [In] NativeLayouts2.FlyRouteStopVector* result)
	{
		return result;
	}

	/// <summary>
	/// Frees the route-stop pointer array; the count is ignored.
	/// </summary>
	internal static unsafe void DeallocateRouteStops([In][Out] NativeLayouts2.FlyRouteStopVector* vector, [In][Out] UGC.UGFlyRouteStop** _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Rotation-item begin: the vector's first pointer-sized field is copied into the iterator.
	/// </summary>
	internal static unsafe NativeLayouts2.OpaqueRecord100* RotationItemVectorBegin([In] NativeLayouts2.PayloadBlock05* vector, [In][Out] NativeLayouts2.OpaqueRecord100* iterator)
	{
		iterator->_Ptr = *(UGC._RotationItem***)vector;
		return iterator;
	}

	/// <summary>
	/// Empty: the rotation items behind the pointers in [_First, _Last) are not destroyed.
	/// </summary>
	internal static unsafe void DestroyRotationItems([In] NativeLayouts2.PayloadBlock05* vector, [In][Out] UGC._RotationItem** _First, [In][Out] UGC._RotationItem** _Last)
	{
	}

	/// <summary>
	/// No-op. Owner and source are not read.
	/// </summary>
	internal static unsafe void ConstructRotationItemAllocator([In] NativeLayouts2.NativeRecord125* owner, [In] NativeLayouts2.RotationItemVector* source)
	{
	}

	/// <summary>
	/// Returns result as given, with nothing written.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemVector* GetRotationItemAllocator([In] NativeLayouts2.NativeRecord125* owner, [In][Out] NativeLayouts2.RotationItemVector* result)
	{
		return result;
	}

	/// <summary>
	/// Returns result and ignores the vector argument.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemVector* SelectRotationItemAllocator([In][Out] NativeLayouts2.RotationItemVector* vector, [In] NativeLayouts2.RotationItemVector* result)
	{
		return result;
	}

	/// <summary>
	/// Frees the rotation-item pointer array with one delete, whatever _Count is.
	/// </summary>
	internal static unsafe void DeallocateRotationItems([In][Out] NativeLayouts2.RotationItemVector* vector, [In][Out] UGC._RotationItem** _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies the list's _Myhead pointer into the iterator's _Myhead field and returns the
	/// iterator.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListIterator* GeometryListBegin([In] NativeLayouts2.GeometryList* list, [In][Out] NativeLayouts2.GeometryListIterator* iterator)
	{
		iterator->_Myhead = list->_Myhead;
		return iterator;
	}

	/// <summary>
	/// Teardown of the list is delegated entirely to TidyGeometryList.
	/// </summary>
	internal static unsafe void DestroyGeometryList([In] NativeLayouts2.GeometryList* list)
	{
		TidyGeometryList(list);
	}

	/// <summary>
	/// Overload taking the list value layout: it frees that value's head node only.
	/// </summary>
	internal static unsafe void FreeGeometryListHead([In] NativeLayouts2.GeometryListValue* value)
	{
		delete(value->_Myhead);
	}

	/// <summary>
	/// No-op: the value and source vector are not read.
	/// </summary>
	internal static unsafe void ConstructGeometryAllocator([In] NativeLayouts2.GeometryListValue* value, [In] NativeLayouts2.GeometryVector* source)
	{
	}

	/// <summary>
	/// Returns result unchanged; value is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryVector* GetGeometryAllocator([In] NativeLayouts2.GeometryListValue* value, [In][Out] NativeLayouts2.GeometryVector* result)
	{
		return result;
	}

	/// <summary>
	/// Identity selection returning result.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryVector* SelectGeometryAllocator([In][Out] NativeLayouts2.GeometryVector* vector, [In] NativeLayouts2.GeometryVector* result)
	{
		return result;
	}

	/// <summary>
	/// Same limit as the guard in AllocateRoutes: 2305843009213693951 × 8 = 18446744073709551608,
	/// the largest multiple of 8 that fits in a ulong. A larger maximum would let byte sizes wrap.
	/// </summary>
	internal static unsafe ulong MaxRouteCount([In] NativeLayouts2.NativeBlock007* vector)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Allocator-based overload: it frees the route pointer array, and the count is ignored.
	/// </summary>
	internal static unsafe void DeallocateRoutes([In] NativeLayouts2.FlyRouteAllocator* allocator, [In][Out] UGC.UGFlyRoute** _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns the vector unchanged; no allocator state is set up.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteVector* InitRouteVectorAllocator([In][Out] NativeLayouts2.FlyRouteVector* vector)
	{
		return vector;
	}

	/// <summary>
	/// Copy form: _Right is not read and the vector is returned as is.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteVector* InitRouteVectorAllocator([In][Out] NativeLayouts2.FlyRouteVector* vector, [In] NativeLayouts2.FlyRouteAllocator* _Right)
	{
		return vector;
	}

	internal static unsafe UGC.UGFlyRoute** AllocateRoutes([In] NativeLayouts2.FlyRouteVector* vector, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC.UGFlyRoute**)ptr;
	}

	/// <summary>
	/// Returns allocator unchanged; _Al is not copied from.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteAllocator* InitRouteAllocator([In][Out] NativeLayouts2.FlyRouteAllocator* allocator, [In] NativeLayouts2.FlyRouteAllocator* _Al)
	{
		return allocator;
	}

	/// <summary>
	/// Route-stop limit, equal to the guard used in AllocateRouteStops for 8-byte elements.
	/// </summary>
	internal static unsafe ulong MaxRouteStopCount([In] NativeLayouts2.NativeBlock008* vector)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Frees a route-stop pointer array; count is ignored.
	/// </summary>
	internal static unsafe void DeallocateRouteStops([In] NativeLayouts2.FlyRouteStopAllocator* allocator, [In][Out] UGC.UGFlyRouteStop** _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns the vector unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopVector* InitRouteStopVectorAllocator([In][Out] NativeLayouts2.FlyRouteStopVector* vector)
	{
		return vector;
	}

	/// <summary>
	/// Returns the vector; _Right is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopVector* InitRouteStopVectorAllocator([In][Out] NativeLayouts2.FlyRouteStopVector* vector, [In] NativeLayouts2.FlyRouteStopAllocator* _Right)
	{
		return vector;
	}

	/// <summary>
	/// Same scheme as AllocateRoutes for route-stop pointers: 8 bytes per element, null for zero,
	/// and a failure report over the limit.
	/// </summary>
	internal static unsafe UGC.UGFlyRouteStop** AllocateRouteStops([In] NativeLayouts2.FlyRouteStopVector* vector, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC.UGFlyRouteStop**)ptr;
	}

	/// <summary>
	/// Returns allocator; _Al is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopAllocator* InitRouteStopAllocator([In][Out] NativeLayouts2.FlyRouteStopAllocator* allocator, [In] NativeLayouts2.FlyRouteStopAllocator* _Al)
	{
		return allocator;
	}

	/// <summary>
	/// Rotation-item limit, matching the 8-byte guard in AllocateRotationItems.
	/// </summary>
	internal static unsafe ulong MaxRotationItemCount([In] NativeLayouts2.PayloadBlock05* vector)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Frees a rotation-item pointer array with one delete.
	/// </summary>
	internal static unsafe void DeallocateRotationItems([In] NativeLayouts2.RotationItemAllocator* allocator, [In][Out] UGC._RotationItem** _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns the vector unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemVector* InitRotationItemVectorAllocator([In][Out] NativeLayouts2.RotationItemVector* vector)
	{
		return vector;
	}

	/// <summary>
	/// Returns the vector; _Right is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemVector* InitRotationItemVectorAllocator([In][Out] NativeLayouts2.RotationItemVector* vector, [In] NativeLayouts2.RotationItemAllocator* _Right)
	{
		return vector;
	}

	/// <summary>
	/// Rotation-item pointer array of _Count × 8 bytes. Example: _Count 10 requests 80 bytes; zero
	/// returns null.
	/// </summary>
	internal static unsafe UGC._RotationItem** AllocateRotationItems([In] NativeLayouts2.RotationItemVector* vector, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC._RotationItem**)ptr;
	}

	/// <summary>
	/// Returns allocator; _Al is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemAllocator* InitRotationItemAllocator([In][Out] NativeLayouts2.RotationItemAllocator* allocator, [In] NativeLayouts2.RotationItemAllocator* _Al)
	{
		return allocator;
	}

	/// <summary>
	/// Frees one geometry list node; the holder is not read.
	/// </summary>
	internal static unsafe void FreeGeometryListNode([In] NativeLayouts2.GeometryListHeadHolder* holder, [In][Out] NativeLayouts2.GeometryListNode* _Pnode)
	{
		delete(_Pnode);
	}

	/// <summary>
	/// Overload taking the list value; it also ignores its first argument and deletes only _Pnode.
	/// </summary>
	internal static unsafe void FreeGeometryListNode([In] NativeLayouts2.GeometryListValue* value, [In][Out] NativeLayouts2.GeometryListNode* _Pnode)
	{
		delete(_Pnode);
	}

	/// <summary>
	/// Returns the vector unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryVector* InitGeometryVectorAllocator([In][Out] NativeLayouts2.GeometryVector* vector)
	{
		return vector;
	}

	/// <summary>
	/// Returns the vector; _Right is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryVector* InitGeometryVectorAllocator([In][Out] NativeLayouts2.GeometryVector* vector, [In] NativeLayouts2.GeometryAllocator* _Right)
	{
		return vector;
	}

	/// <summary>
	/// Returns allocator; _Al is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryAllocator* InitGeometryAllocator([In][Out] NativeLayouts2.GeometryAllocator* allocator, [In] NativeLayouts2.GeometryAllocator* _Al)
	{
		return allocator;
	}

	/// <summary>
	/// Reinterprets the node address as the address of its first field. The link this method
	/// exposes therefore sits at offset 0 of each 24-byte node, and writing through the result
	/// changes that link.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode** GetNodeNextSlot([In] NativeLayouts2.GeometryListNode* _Pnode)
	{
		return (NativeLayouts2.GeometryListNode**)_Pnode;
	}

	/// <summary>
	/// Only the element pointer is stored; _Pvector is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.Block8Item077* InitRouteIterator([In][Out] NativeLayouts2.Block8Item077* iterator, [In] UGC.UGFlyRoute** _Parg, [In] NativeLayouts2._Container_base0* _Pvector)
	{
		iterator->_Ptr = _Parg;
		return iterator;
	}

	/// <summary>
	/// Stores _Parg as the route-stop iterator's element pointer; _Pvector is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.Block8Item078* InitRouteStopIterator([In][Out] NativeLayouts2.Block8Item078* iterator, [In] UGC.UGFlyRouteStop** _Parg, [In] NativeLayouts2._Container_base0* _Pvector)
	{
		iterator->_Ptr = _Parg;
		return iterator;
	}

	/// <summary>
	/// Stores _Parg in the rotation-item iterator; the container argument is unused.
	/// </summary>
	internal static unsafe NativeLayouts2.OpaqueRecord100* InitRotationItemIterator([In][Out] NativeLayouts2.OpaqueRecord100* iterator, [In] UGC._RotationItem** _Parg, [In] NativeLayouts2._Container_base0* _Pvector)
	{
		iterator->_Ptr = _Parg;
		return iterator;
	}

	/// <summary>
	/// Const geometry iterator: the node pointer goes into _Ptr, and _Plist is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListConstIterator* InitGeometryIterator([In][Out] NativeLayouts2.GeometryListConstIterator* iterator, [In] NativeLayouts2.GeometryListNode* _Pnode, [In] NativeLayouts2.GeometryListContainer* _Plist)
	{
		iterator->_Ptr = _Pnode;
		return iterator;
	}

	/// <summary>
	/// This iterator layout keeps its node in a field named _Myhead, so the node pointer is written
	/// there instead of _Ptr.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListIterator* InitGeometryIterator([In][Out] NativeLayouts2.GeometryListIterator* iterator, [In] NativeLayouts2.GeometryListNode* _Pnode, [In] NativeLayouts2.GeometryListContainer* _Plist)
	{
		iterator->_Myhead = _Pnode;
		return iterator;
	}

	/// <summary>
	/// Returns result and ignores allocator.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteAllocator* SelectRouteAllocator([In][Out] NativeLayouts2.FlyRouteAllocator* allocator, [In] NativeLayouts2.FlyRouteAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Returns allocator unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteAllocator* CopyRouteAllocator([In][Out] NativeLayouts2.FlyRouteAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Returns allocator; source is not copied.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteAllocator* CopyRouteAllocator([In][Out] NativeLayouts2.FlyRouteAllocator* allocator, [In] NativeLayouts2.FlyRouteAllocator* source)
	{
		return allocator;
	}

	/// <summary>
	/// Allocator-based AllocateRoutes: 8 bytes per route pointer under the same limit, with null
	/// for zero or on failure.
	/// </summary>
	internal static unsafe UGC.UGFlyRoute** AllocateRoutes([In] NativeLayouts2.FlyRouteAllocator* allocator, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC.UGFlyRoute**)ptr;
	}

	/// <summary>
	/// Same route limit reported through the vector overload.
	/// </summary>
	internal static unsafe ulong MaxRouteCount([In] NativeLayouts2.FlyRouteVector* vector)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Returns result unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopAllocator* SelectRouteStopAllocator([In][Out] NativeLayouts2.FlyRouteStopAllocator* allocator, [In] NativeLayouts2.FlyRouteStopAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Returns allocator unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopAllocator* CopyRouteStopAllocator([In][Out] NativeLayouts2.FlyRouteStopAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Returns allocator; source is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyRouteStopAllocator* CopyRouteStopAllocator([In][Out] NativeLayouts2.FlyRouteStopAllocator* allocator, [In] NativeLayouts2.FlyRouteStopAllocator* source)
	{
		return allocator;
	}

	/// <summary>
	/// Allocator-based AllocateRouteStops with the same 8-byte size, limit and null cases.
	/// </summary>
	internal static unsafe UGC.UGFlyRouteStop** AllocateRouteStops([In] NativeLayouts2.FlyRouteStopAllocator* allocator, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC.UGFlyRouteStop**)ptr;
	}

	/// <summary>
	/// Route-stop limit via the vector overload.
	/// </summary>
	internal static unsafe ulong MaxRouteStopCount([In] NativeLayouts2.FlyRouteStopVector* vector)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Returns result unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemAllocator* SelectRotationItemAllocator([In][Out] NativeLayouts2.RotationItemAllocator* allocator, [In] NativeLayouts2.RotationItemAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Returns allocator unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemAllocator* CopyRotationItemAllocator([In][Out] NativeLayouts2.RotationItemAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Returns allocator; source is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.RotationItemAllocator* CopyRotationItemAllocator([In][Out] NativeLayouts2.RotationItemAllocator* allocator, [In] NativeLayouts2.RotationItemAllocator* source)
	{
		return allocator;
	}

	/// <summary>
	/// Allocator-based rotation-item allocation with the same 8-byte size and limit.
	/// </summary>
	internal static unsafe UGC._RotationItem** AllocateRotationItems([In] NativeLayouts2.RotationItemAllocator* allocator, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC._RotationItem**)ptr;
	}

	/// <summary>
	/// Rotation-item limit via the vector overload.
	/// </summary>
	internal static unsafe ulong MaxRotationItemCount([In] NativeLayouts2.RotationItemVector* vector)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Builds the head node by calling CreateGeometryListNode with null for both node arguments.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode* CreateGeometryListHead([In] NativeLayouts2.GeometryListValue* value)
	{
		return CreateGeometryListNode(value, null, null);
	}

	/// <summary>
	/// Frees a geometry node block with one delete, whatever the count.
	/// </summary>
	internal static unsafe void DeallocateGeometryNodes([In][Out] NativeLayouts2.GeometryVector* vector, [In][Out] NativeLayouts2.GeometryListNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns result unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryAllocator* SelectGeometryAllocator([In][Out] NativeLayouts2.GeometryAllocator* allocator, [In] NativeLayouts2.GeometryAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Returns allocator unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryAllocator* CopyGeometryAllocator([In][Out] NativeLayouts2.GeometryAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Returns allocator; source is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryAllocator* CopyGeometryAllocator([In][Out] NativeLayouts2.GeometryAllocator* allocator, [In] NativeLayouts2.GeometryAllocator* source)
	{
		return allocator;
	}

	/// <summary>
	/// Unchecked geometry iterator: it stores _Pnode in _Ptr and ignores _Plist.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListUncheckedIterator* InitGeometryIterator([In][Out] NativeLayouts2.GeometryListUncheckedIterator* iterator, [In] NativeLayouts2.GeometryListNode* _Pnode, [In] NativeLayouts2.GeometryListContainer* _Plist)
	{
		iterator->_Ptr = _Pnode;
		return iterator;
	}

	/// <summary>
	/// Traits-level route limit, kept equal to the allocation guard.
	/// </summary>
	internal static unsafe ulong AllocatorTraitsMaxRouteCount([In] NativeLayouts2.FlyRouteAllocator* _Al)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Traits-level route-stop limit, kept equal to the allocation guard.
	/// </summary>
	internal static unsafe ulong AllocatorTraitsMaxRouteStopCount([In] NativeLayouts2.FlyRouteStopAllocator* _Al)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Traits-level rotation-item limit, kept equal to the allocation guard.
	/// </summary>
	internal static unsafe ulong AllocatorTraitsMaxRotationItemCount([In] NativeLayouts2.RotationItemAllocator* _Al)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Allocator overload: it frees the node block, and count is not used.
	/// </summary>
	internal static unsafe void DeallocateGeometryNodes([In][Out] NativeLayouts2.GeometryAllocator* allocator, [In][Out] NativeLayouts2.GeometryListNode* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Route limit via the allocator overload.
	/// </summary>
	internal static unsafe ulong MaxRouteCount([In] NativeLayouts2.FlyRouteAllocator* allocator)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Route-stop limit via the allocator overload.
	/// </summary>
	internal static unsafe ulong MaxRouteStopCount([In] NativeLayouts2.FlyRouteStopAllocator* allocator)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Rotation-item limit via the allocator overload.
	/// </summary>
	internal static unsafe ulong MaxRotationItemCount([In] NativeLayouts2.RotationItemAllocator* allocator)
	{
		return 2305843009213693951L;
	}

	/// <summary>
	/// Allocates _Count geometry list nodes of 24 bytes each; example: _Count 2 asks for 48 bytes.
	/// The limit keeps the size in range: 768614336404564650 × 24 = 18446744073709551600, and one
	/// more node would pass the ulong maximum.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode* AllocateGeometryNodes([In] NativeLayouts2.GeometryVector* vector, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (768614336404564650L < _Count || (ptr = @new(_Count * 24)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (NativeLayouts2.GeometryListNode*)ptr;
	}

	/// <summary>
	/// Allocator overload with the same 24-byte node size, limit and null cases.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode* AllocateGeometryNodes([In] NativeLayouts2.GeometryAllocator* allocator, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (768614336404564650L < _Count || (ptr = @new(_Count * 24)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (NativeLayouts2.GeometryListNode*)ptr;
	}

	/// <summary>
	/// Constant false: route vector allocators are never reported as different.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteVectorAllocatorsDiffer([In] NativeLayouts2.FlyRouteVector* _Left, [In] NativeLayouts2.FlyRouteVector* _Right)
	{
		return false;
	}

	/// <summary>
	/// Constant false for route-stop vectors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteStopVectorAllocatorsDiffer([In] NativeLayouts2.FlyRouteStopVector* _Left, [In] NativeLayouts2.FlyRouteStopVector* _Right)
	{
		return false;
	}

	/// <summary>
	/// Constant false for rotation-item vectors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RotationItemVectorAllocatorsDiffer([In] NativeLayouts2.RotationItemVector* _Left, [In] NativeLayouts2.RotationItemVector* _Right)
	{
		return false;
	}

	/// <summary>
	/// Returns holder unchanged; allocator is not stored in it.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryAllocatorHolder* InitGeometryAllocatorHolder([In][Out] NativeLayouts2.GeometryAllocatorHolder* holder, [In] NativeLayouts2.GeometryAllocator* allocator)
	{
		return holder;
	}

	/// <summary>
	/// Constant false for geometry vectors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GeometryAllocatorsDiffer([In] NativeLayouts2.GeometryVector* _Left, [In] NativeLayouts2.GeometryVector* _Right)
	{
		return false;
	}

	/// <summary>
	/// Empty: the routes behind the pointers in the range are not destroyed.
	/// </summary>
	internal static unsafe void DestroyRoutes([In][Out] UGC.UGFlyRoute** _First, [In][Out] UGC.UGFlyRoute** _Last, [In] NativeLayouts2.FlyRouteVector* _Al)
	{
	}

	/// <summary>
	/// Empty: nothing is done to the route stops in the range.
	/// </summary>
	internal static unsafe void DestroyRouteStops([In][Out] UGC.UGFlyRouteStop** _First, [In][Out] UGC.UGFlyRouteStop** _Last, [In] NativeLayouts2.FlyRouteStopVector* _Al)
	{
	}

	/// <summary>
	/// Empty: the rotation items in the range stay as they are.
	/// </summary>
	internal static unsafe void DestroyRotationItems([In][Out] UGC._RotationItem** _First, [In][Out] UGC._RotationItem** _Last, [In] NativeLayouts2.RotationItemVector* _Al)
	{
	}

	/// <summary>
	/// Returns the slot address itself, so the "moved" value is the original slot.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode** MoveGeometryNodeSlot([In] NativeLayouts2.GeometryListNode** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty slot destroy; the node is not freed.
	/// </summary>
	internal static unsafe void DestroyGeometryNodeSlot([In] NativeLayouts2.GeometryVector* vector, [In][Out] NativeLayouts2.GeometryListNode** _Ptr)
	{
	}

	/// <summary>
	/// Returns the same pointer-to-pointer without copying.
	/// </summary>
	internal static unsafe UGC.EditGeometry3D** MoveGeometryPointer([In] UGC.EditGeometry3D** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty: the EditGeometry3D object behind the pointer is not destroyed.
	/// </summary>
	internal static unsafe void DestroyGeometryPointer([In] NativeLayouts2.GeometryVector* vector, [In][Out] UGC.EditGeometry3D** _Ptr)
	{
	}

	/// <summary>
	/// Type-hinted route allocation; typeHint is never read. Example: _Count 5 requests 40 bytes.
	/// </summary>
	internal static unsafe UGC.UGFlyRoute** AllocateRoutes(ulong _Count, [In] UGC.UGFlyRoute** typeHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC.UGFlyRoute**)ptr;
	}

	/// <summary>
	/// Type-hinted route-stop allocation at 8 bytes per element; typeHint is never read.
	/// </summary>
	internal static unsafe UGC.UGFlyRouteStop** AllocateRouteStops(ulong _Count, [In] UGC.UGFlyRouteStop** typeHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC.UGFlyRouteStop**)ptr;
	}

	/// <summary>
	/// Type-hinted rotation-item allocation at 8 bytes per element; typeHint is never read.
	/// </summary>
	internal static unsafe UGC._RotationItem** AllocateRotationItems(ulong _Count, [In] UGC._RotationItem** typeHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (2305843009213693951L < _Count || (ptr = @new(_Count * 8)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (UGC._RotationItem**)ptr;
	}

	/// <summary>
	/// Geometry version of the slot construction: it copies *_V0 into *_Ptr unless _Ptr is null,
	/// with the vector argument unused.
	/// </summary>
	internal static unsafe void ConstructGeometryNodeSlot([In] NativeLayouts2.GeometryVector* vector, [In][Out] NativeLayouts2.GeometryListNode** _Ptr, [In][Out] NativeLayouts2.GeometryListNode** _V0)
	{
		NativeLayouts2.GeometryListNode** ptr = _Ptr;
		bool flag = false;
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
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Type-hinted geometry node allocation at 24 bytes per node, null for zero.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode* AllocateGeometryNodes(ulong _Count, [In] NativeLayouts2.GeometryListNode* typeHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (768614336404564650L < _Count || (ptr = @new(_Count * 24)) == null)
			{
				RaiseBadAllocation();
				return null;
			}
		}
		return (NativeLayouts2.GeometryListNode*)ptr;
	}

	/// <summary>
	/// Const begin: the list head pointer is written into the iterator's _Ptr.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListConstIterator* GeometryListBegin([In] NativeLayouts2.GeometryList* list, [In][Out] NativeLayouts2.GeometryListConstIterator* iterator)
	{
		iterator->_Ptr = list->_Myhead;
		return iterator;
	}

	/// <summary>
	/// Node-iterator begin: it likewise copies _Myhead into _Ptr.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNodeIterator* GeometryListBegin([In] NativeLayouts2.GeometryList* list, [In][Out] NativeLayouts2.GeometryListNodeIterator* iterator)
	{
		iterator->_Ptr = list->_Myhead;
		return iterator;
	}

	/// <summary>
	/// Returns the address 16 bytes into the current node. With 24-byte nodes and the link at
	/// offset 0, the EditGeometry3D pointer occupies bytes 16 to 23. The iterator must be on a node
	/// that holds a value.
	/// </summary>
	internal static unsafe UGC.EditGeometry3D** GetGeometryValue([In] NativeLayouts2.GeometryListConstIterator* iterator)
	{
		return (UGC.EditGeometry3D**)((byte*)iterator->_Ptr + 16);
	}

	/// <summary>
	/// Copies the node pointer from the checked iterator's _Myhead field into the unchecked
	/// iterator's _Ptr field.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListUncheckedIterator* UnwrapGeometryIterator([In] NativeLayouts2.GeometryListIterator* iterator, [In][Out] NativeLayouts2.GeometryListUncheckedIterator* result)
	{
		result->_Ptr = iterator->_Myhead;
		return result;
	}

	/// <summary>
	/// Same 16-byte offset as the const overload, read through the _Myhead field.
	/// </summary>
	internal static unsafe UGC.EditGeometry3D** GetGeometryValue([In] NativeLayouts2.GeometryListIterator* iterator)
	{
		return (UGC.EditGeometry3D**)((byte*)iterator->_Myhead + 16);
	}

	/// <summary>
	/// Iterators are equal exactly when they hold the same node address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GeometryIteratorsEqual([In] NativeLayouts2.GeometryListIterator* iterator, [In] NativeLayouts2.GeometryListIterator* _Right)
	{
		return iterator->_Myhead == _Right->_Myhead;
	}

	/// <summary>
	/// Logical negation of GeometryIteratorsEqual, again comparing only node addresses.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GeometryIteratorsDiffer([In] NativeLayouts2.GeometryListIterator* iterator, [In] NativeLayouts2.GeometryListIterator* _Right)
	{
		if (iterator->_Myhead == _Right->_Myhead)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Stores _Pnode in _Ptr; _Plist is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNodeIterator* InitGeometryIterator([In][Out] NativeLayouts2.GeometryListNodeIterator* iterator, [In] NativeLayouts2.GeometryListNode* _Pnode, [In] NativeLayouts2.GeometryListContainer* _Plist)
	{
		iterator->_Ptr = _Pnode;
		return iterator;
	}

	/// <summary>
	/// Exposes the node pointer held by the unchecked iterator.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode* GetGeometryNode([In] NativeLayouts2.GeometryListUncheckedIterator* iterator)
	{
		return iterator->_Ptr;
	}

	/// <summary>
	/// Hands the iterator range and destination to CopyRoutesUninitialized with a non-scalar tag;
	/// that tag's type selects the overload for wrapped iterators. It returns that call's result.
	/// </summary>
	internal static unsafe UGC.UGFlyRoute** CopyRoutes(NativeLayouts2.Block8Item077 _First, NativeLayouts2.Block8Item077 _Last, [In] UGC.UGFlyRoute** _Dest, [In] NativeLayouts2.FlyRouteVector* _Al)
	{
		return CopyRoutesUninitialized(_First, _Last, _Dest, _Al, default(NativeLayouts2._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Constant true for route vectors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteVectorAllocatorsEqual([In] NativeLayouts2.FlyRouteVector* _Left, [In] NativeLayouts2.FlyRouteVector* _Right)
	{
		return true;
	}

	/// <summary>
	/// Classifies raw route pointer ranges with the scalar tag; only the returned type matters.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag GetRoutePointerCategory([In] UGC.UGFlyRoute** first, [In] UGC.UGFlyRoute** last)
	{
		return default(NativeLayouts2._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Route-stop copy: it forwards to CopyRouteStopsUninitialized with the non-scalar tag.
	/// </summary>
	internal static unsafe UGC.UGFlyRouteStop** CopyRouteStops(NativeLayouts2.Block8Item078 _First, NativeLayouts2.Block8Item078 _Last, [In] UGC.UGFlyRouteStop** _Dest, [In] NativeLayouts2.FlyRouteStopVector* _Al)
	{
		return CopyRouteStopsUninitialized(_First, _Last, _Dest, _Al, default(NativeLayouts2._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Constant true for route-stop vectors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteStopVectorAllocatorsEqual([In] NativeLayouts2.FlyRouteStopVector* _Left, [In] NativeLayouts2.FlyRouteStopVector* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar tag for raw route-stop pointers.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag GetRouteStopPointerCategory([In] UGC.UGFlyRouteStop** first, [In] UGC.UGFlyRouteStop** last)
	{
		return default(NativeLayouts2._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Rotation-item copy: it forwards to CopyRotationItemsUninitialized with the non-scalar tag.
	/// </summary>
	internal static unsafe UGC._RotationItem** CopyRotationItems(NativeLayouts2.OpaqueRecord100 _First, NativeLayouts2.OpaqueRecord100 _Last, [In] UGC._RotationItem** _Dest, [In] NativeLayouts2.RotationItemVector* _Al)
	{
		return CopyRotationItemsUninitialized(_First, _Last, _Dest, _Al, default(NativeLayouts2._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Constant true for rotation-item vectors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RotationItemVectorAllocatorsEqual([In] NativeLayouts2.RotationItemVector* _Left, [In] NativeLayouts2.RotationItemVector* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar tag for raw rotation-item pointers.
	/// </summary>
	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag GetRotationItemPointerCategory([In] UGC._RotationItem** first, [In] UGC._RotationItem** last)
	{
		return default(NativeLayouts2._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns the tag pointer it was given; the iterator is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.bidirectional_iterator_tag* GetGeometryIteratorCategory([In] NativeLayouts2.bidirectional_iterator_tag* tag, [In] NativeLayouts2.GeometryListIterator* iterator)
	{
		return tag;
	}

	/// <summary>
	/// Constant true for geometry vectors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GeometryAllocatorsEqual([In] NativeLayouts2.GeometryVector* _Left, [In] NativeLayouts2.GeometryVector* _Right)
	{
		return true;
	}

	/// <summary>
	/// Tagged overload, also empty, so scalar pointer ranges need no per-element work.
	/// </summary>
	internal static unsafe void DestroyRoutes([In][Out] UGC.UGFlyRoute** _First, [In][Out] UGC.UGFlyRoute** _Last, [In] NativeLayouts2.FlyRouteVector* _Al, NativeLayouts2._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Empty tagged destroy for route stops.
	/// </summary>
	internal static unsafe void DestroyRouteStops([In][Out] UGC.UGFlyRouteStop** _First, [In][Out] UGC.UGFlyRouteStop** _Last, [In] NativeLayouts2.FlyRouteStopVector* _Al, NativeLayouts2._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Empty tagged destroy for rotation items.
	/// </summary>
	internal static unsafe void DestroyRotationItems([In][Out] UGC._RotationItem** _First, [In][Out] UGC._RotationItem** _Last, [In] NativeLayouts2.RotationItemVector* _Al, NativeLayouts2._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Allocator overload; empty, with no node freed.
	/// </summary>
	internal static unsafe void DestroyGeometryNodeSlot([In] NativeLayouts2.GeometryAllocator* _Al, [In] NativeLayouts2.GeometryListNode** _Ptr)
	{
	}

	/// <summary>
	/// Allocator overload; the geometry object is left alive.
	/// </summary>
	internal static unsafe void DestroyGeometryPointer([In] NativeLayouts2.GeometryAllocator* _Al, [In] UGC.EditGeometry3D** _Ptr)
	{
	}

	/// <summary>
	/// Identity forward of a geometry node slot.
	/// </summary>
	internal static unsafe NativeLayouts2.GeometryListNode** ForwardGeometryNodeSlot([In] NativeLayouts2.GeometryListNode** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocator-based geometry slot construction, with the same null check and copy from _V0.
	/// </summary>
	internal static unsafe void ConstructGeometryNodeSlot([In] NativeLayouts2.GeometryAllocator* _Al, [In][Out] NativeLayouts2.GeometryListNode** _Ptr, [In][Out] NativeLayouts2.GeometryListNode** _V0)
	{
		NativeLayouts2.GeometryListNode** ptr = _Ptr;
		bool flag = false;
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
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Geometry node limit, equal to the 24-byte guard in AllocateGeometryNodes.
	/// </summary>
	internal static unsafe ulong MaxGeometryNodeCount([In] NativeLayouts2.GeometryList* list)
	{
		return 768614336404564650L;
	}

	/// <summary>
	/// Same limit via the vector overload.
	/// </summary>
	internal static unsafe ulong MaxGeometryNodeCount([In] NativeLayouts2.GeometryVector* vector)
	{
		return 768614336404564650L;
	}

	/// <summary>
	/// Traits-level geometry node limit.
	/// </summary>
	internal static unsafe ulong AllocatorTraitsMaxGeometryNodeCount([In] NativeLayouts2.GeometryAllocator* _Al)
	{
		return 768614336404564650L;
	}

	/// <summary>
	/// Same limit via the allocator overload.
	/// </summary>
	internal static unsafe ulong MaxGeometryNodeCount([In] NativeLayouts2.GeometryAllocator* allocator)
	{
		return 768614336404564650L;
	}

	/// <summary>
	/// Wrapped route iterators map to the non-scalar tag, which is what CopyRoutes passes along.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag GetRouteIteratorCategory([In] NativeLayouts2.Block8Item077* iterator, [In] UGC.UGFlyRoute*** destination)
	{
		return default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Constant true for route allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteAllocatorsEqual([In] NativeLayouts2.FlyRouteAllocator* left, [In] NativeLayouts2.FlyRouteAllocator* right)
	{
		return true;
	}

	/// <summary>
	/// Non-scalar tag for route-stop iterators.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag GetRouteStopIteratorCategory([In] NativeLayouts2.Block8Item078* iterator, [In] UGC.UGFlyRouteStop*** destination)
	{
		return default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Constant true for route-stop allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RouteStopAllocatorsEqual([In] NativeLayouts2.FlyRouteStopAllocator* left, [In] NativeLayouts2.FlyRouteStopAllocator* right)
	{
		return true;
	}

	/// <summary>
	/// Non-scalar tag for rotation-item iterators.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag GetRotationItemIteratorCategory([In] NativeLayouts2.OpaqueRecord100* iterator, [In] UGC._RotationItem*** destination)
	{
		return default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Constant true for rotation-item allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RotationItemAllocatorsEqual([In] NativeLayouts2.RotationItemAllocator* left, [In] NativeLayouts2.RotationItemAllocator* right)
	{
		return true;
	}

	/// <summary>
	/// Constant true for geometry allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GeometryAllocatorsEqual([In] NativeLayouts2.GeometryAllocator* left, [In] NativeLayouts2.GeometryAllocator* right)
	{
		return true;
	}

	/// <summary>
	/// Identity forward of a geometry pointer slot.
	/// </summary>
	internal static unsafe UGC.EditGeometry3D** ForwardGeometryPointer([In] UGC.EditGeometry3D** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Empty in-place destroy; the node is not released.
	/// </summary>
	internal static unsafe void DestroyGeometryNodeSlotInPlace([In] NativeLayouts2.GeometryAllocator* allocator, [In][Out] NativeLayouts2.GeometryListNode** _Ptr)
	{
	}

	/// <summary>
	/// Empty in-place destroy; the geometry object is not released.
	/// </summary>
	internal static unsafe void DestroyGeometryPointerInPlace([In] NativeLayouts2.GeometryAllocator* allocator, [In][Out] UGC.EditGeometry3D** _Ptr)
	{
	}

	/// <summary>
	/// In-place geometry slot construction with the same null check, copy and flag-guarded cleanup.
	/// </summary>
	internal static unsafe void ConstructGeometryNodeSlotInPlace([In] NativeLayouts2.GeometryAllocator* _Al, [In][Out] NativeLayouts2.GeometryListNode** _Ptr, [In][Out] NativeLayouts2.GeometryListNode** _V0)
	{
		NativeLayouts2.GeometryListNode** ptr = _Ptr;
		bool flag = false;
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
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns the raw element pointer held by the route iterator.
	/// </summary>
	internal static unsafe UGC.UGFlyRoute** GetRoutePointer([In] NativeLayouts2.Block8Item077* iterator)
	{
		return iterator->_Ptr;
	}

	/// <summary>
	/// Adding one to a UGFlyRoute** moves the pointer one element, 8 bytes; for example, an address
	/// 0x1000 becomes 0x1008. The updated iterator is returned for chaining.
	/// </summary>
	internal static unsafe NativeLayouts2.Block8Item077* AdvanceRouteIterator([In][Out] NativeLayouts2.Block8Item077* iterator)
	{
		iterator->_Ptr = iterator->_Ptr + 1;
		return iterator;
	}
}
