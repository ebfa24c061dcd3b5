internal partial class Module1
{
	/// <summary>
	/// Copies the LinkNode pointer stored at _V0 into the slot at _Ptr. If the copy throws, the
	/// slot is handed to delete. The allocator argument is never read. When _Ptr is null nothing is
	/// written and _V0 is not read, but commit still becomes true, so the call returns normally and
	/// nothing is handed to delete.
	/// </summary>
	internal static unsafe void CopyPointerWithRollback(NativeLayouts.LinkNodeAllocator* _Al, NativeLayouts.LinkNode** _Ptr, [System.Runtime.InteropServices.InAttribute()] NativeLayouts.LinkNode** _V0)
	{
		// This saved slot address is what the rollback path passes on. _Ptr is never reassigned in
		// the body, so both arguments given to delete are the same address.
		NativeLayouts.LinkNode** _Ptr0 = _Ptr;
		// Stays false until the copy has finished. The finally block reads it to tell a normal
		// exit from an exception.
		bool commit = false;
		try
		{
			// A null slot is skipped rather than dereferenced, so callers may pass null to mean
			// there is nowhere to copy into.
			if (_Ptr != (void*)0)
			{
				*_Ptr = *_V0;
			}
			// This is set only after the write succeeds. Any exception raised while reading *_V0
			// or writing *_Ptr leaves it false.
			commit = true;
		}
		finally
		{
			// This branch runs only on the exceptional path. With no catch clause, the original
			// exception keeps propagating after delete returns.
			if (!commit)
			{
				// Hands the slot to delete so that a failed copy does not leave it in place.
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Returns the TreeNode slot pointer exactly as given. It does no null check and does not touch
	/// the pointee.
	/// </summary>
	internal static unsafe NativeLayouts.TreeNode** IdentityPointer(NativeLayouts.TreeNode** _Arg) => _Arg;
	
	/// <summary>
	/// Does the same guarded copy as the LinkNode overload, but for TreeNode slots. It writes *_V0
	/// into *_Ptr only when _Ptr is non-null. Only if that write throws is the slot passed to
	/// delete, and the exception then continues.
	/// </summary>
	internal static unsafe void CopyPointerWithRollback(NativeLayouts.TreeNodeAllocator* _Al, NativeLayouts.TreeNode** _Ptr, [System.Runtime.InteropServices.InAttribute()] NativeLayouts.TreeNode** _V0)
	{
		NativeLayouts.TreeNode** _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				*_Ptr = *_V0;
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Returns the ListNode slot pointer unchanged, with no null check.
	/// </summary>
	internal static unsafe NativeLayouts.ListNode** IdentityPointer(NativeLayouts.ListNode** _Arg) => _Arg;
	
	/// <summary>
	/// Does the guarded copy for ListNode slots. A null _Ptr means no write, no read of _V0 and no
	/// rollback. A throw during the write sends the unchanged _Ptr to delete.
	/// </summary>
	internal static unsafe void CopyPointerWithRollback(NativeLayouts.ListNodeAllocator* _Al, NativeLayouts.ListNode** _Ptr, [System.Runtime.InteropServices.InAttribute()] NativeLayouts.ListNode** _V0)
	{
		NativeLayouts.ListNode** _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				*_Ptr = *_V0;
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// The body is empty. Neither State pointer is read or written, so a call has no effect.
	/// </summary>
	internal static unsafe void NoOpPointerAssign(NativeLayouts.NativeBlock24Slot85* self, GeoComponents.UGHmmMapMatching.State** first, GeoComponents.UGHmmMapMatching.State** second)
	{
	}
	
	/// <summary>
	/// Passes the map node address to delete. The allocator pointer is not read; it only picks this
	/// overload. Each node address should reach this call once, because nothing here records that
	/// it was already handed over.
	/// </summary>
	internal static unsafe void ReleaseNode(NativeLayouts.MapNodeAllocatorBase* self, NativeLayouts.MapNode* _Newnode)
	{
		delete((void*)_Newnode);
	}
	
	/// <summary>
	/// Works like the MapNodeAllocatorBase overload, keyed on the copy allocator type. Only _Pnode
	/// is used.
	/// </summary>
	internal static unsafe void ReleaseNode(NativeLayouts.MapNodeAllocatorCopy* self, NativeLayouts.MapNode* _Pnode)
	{
		delete((void*)_Pnode);
	}
	
	/// <summary>
	/// Passes the LinkNode to delete. The allocator pointer is not read.
	/// </summary>
	internal static unsafe void ReleaseNode(NativeLayouts.LinkNodeAllocatorCopy* self, NativeLayouts.LinkNode* _Newnode)
	{
		delete((void*)_Newnode);
	}
	
	/// <summary>
	/// Passes the LinkNode to delete. It has the same body as the LinkNodeAllocatorCopy overload
	/// and differs only in the allocator type that selects it.
	/// </summary>
	internal static unsafe void ReleaseNode(NativeLayouts.LinkNodeAllocatorRelease* self, NativeLayouts.LinkNode* _Pnode)
	{
		delete((void*)_Pnode);
	}
	
	/// <summary>
	/// Passes the TreeNode to delete. The allocator pointer is not read.
	/// </summary>
	internal static unsafe void ReleaseNode(NativeLayouts.TreeNodeAllocatorCopy* self, NativeLayouts.TreeNode* _Newnode)
	{
		delete((void*)_Newnode);
	}
	
	/// <summary>
	/// Passes the TreeNode to delete, with the same effect as the TreeNodeAllocatorCopy overload.
	/// </summary>
	internal static unsafe void ReleaseNode(NativeLayouts.TreeNodeAllocatorRelease* self, NativeLayouts.TreeNode* _Pnode)
	{
		delete((void*)_Pnode);
	}
	
	/// <summary>
	/// Writes zero into the first 8 bytes of the handle, which clears the stored address. Any bytes
	/// after the first 8 are left as they were. The same pointer is returned so that calls can be
	/// chained.
	/// </summary>
	internal static unsafe NativeLayouts.IteratorHandleA* ResetToZero(NativeLayouts.IteratorHandleA* self)
	{
		*(long*)self = 0L;
		return self;
	}
	
	/// <summary>
	/// Reinterprets the handle as a LinkNodeHandle and passes it to auqb, then returns self. There
	/// is no null check, so self must point to a readable handle.
	/// </summary>
	internal static unsafe NativeLayouts.IteratorHandleA* DestroyForReuse(NativeLayouts.IteratorHandleA* self)
	{
		auqb((NativeLayouts.LinkNodeHandle*)self);
		return self;
	}
	
	/// <summary>
	/// Zeroes the stored 8-byte address of this handle type and returns self, as the
	/// IteratorHandleA overload does.
	/// </summary>
	internal static unsafe NativeLayouts.IteratorHandleB* ResetToZero(NativeLayouts.IteratorHandleB* self)
	{
		*(long*)self = 0L;
		return self;
	}
	
	/// <summary>
	/// Reinterprets the handle as a ListNodeHandle for auqc and returns self unchanged for
	/// chaining.
	/// </summary>
	internal static unsafe NativeLayouts.IteratorHandleB* DestroyForReuse(NativeLayouts.IteratorHandleB* self)
	{
		auqc((NativeLayouts.ListNodeHandle*)self);
		return self;
	}
	
	/// <summary>
	/// Zeroes the first 8 bytes of the handle and returns the same pointer.
	/// </summary>
	internal static unsafe NativeLayouts.IteratorHandleC* ResetToZero(NativeLayouts.IteratorHandleC* self)
	{
		*(long*)self = 0L;
		return self;
	}
	
	/// <summary>
	/// Reinterprets the handle as a TreeNodeHandle, passes it to auqd and returns self.
	/// </summary>
	internal static unsafe NativeLayouts.IteratorHandleC* DestroyForReuse(NativeLayouts.IteratorHandleC* self)
	{
		auqd((NativeLayouts.TreeNodeHandle*)self);
		return self;
	}
	
	/// <summary>
	/// Clears the stored address by writing 0L over the first 8 bytes. The result is self.
	/// </summary>
	internal static unsafe NativeLayouts.LinkNodeHandle* ResetToZero(NativeLayouts.LinkNodeHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}
	
	/// <summary>
	/// Clears the first 8 bytes of the ListNodeHandle and returns it.
	/// </summary>
	internal static unsafe NativeLayouts.ListNodeHandle* ResetToZero(NativeLayouts.ListNodeHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}
	
	/// <summary>
	/// Clears the first 8 bytes of the TreeNodeHandle and returns it.
	/// </summary>
	internal static unsafe NativeLayouts.TreeNodeHandle* ResetToZero(NativeLayouts.TreeNodeHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}
	
	/// <summary>
	/// Moves the stored address by _Off steps of 8 bytes and changes the iterator in place. For
	/// example, address 0x1000 with _Off 3 becomes 0x1018, and _Off -1 would make it 0x0FF8.
	/// Returns self.
	/// </summary>
	internal static unsafe NativeLayouts.EightByteRecord54* AdvanceIterator(NativeLayouts.EightByteRecord54* self, long _Off)
	{
		*(long*)self = *(long*)self + (_Off * 8L);
		return self;
	}
	
	/// <summary>
	/// Uses the same 8-byte step arithmetic as the EightByteRecord54 overload. For example, 0x2000
	/// with _Off 2 becomes 0x2010.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_063* AdvanceIterator(NativeLayouts.SizedBlock8_063* self, long _Off)
	{
		*(long*)self = *(long*)self + (_Off * 8L);
		return self;
	}
	
	/// <summary>
	/// Returns a tag local that the method never writes. Neither the iterator nor the element
	/// pointer is read; together they only decide which overload is bound.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.SizedBlock8_011* iterator, OpenGisDataCore.LayoutBlock32_118** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Reports the two allocators as equal without reading either pointer, so even null or
	/// unrelated allocators give true. The U1 marshalling returns the result as a single byte.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.PointBlockAllocator* left, NativeLayouts.PointBlockAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Returns an unwritten tag value. The arguments only select the overload for route-info
	/// iterators.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.EightByteRecord05* iterator, GeoComponents.tagUGCHRouteInfo** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Always reports equality for LinkNodeComparer pairs. Neither pointer is dereferenced.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.LinkNodeComparer* left, NativeLayouts.LinkNodeComparer* right)
	{
		return true;
	}
	
	/// <summary>
	/// Returns an unwritten tag value for the route-result iterator and element pair. No argument
	/// is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.SizedBlock8_062* iterator, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Treats any two RealTimeRouteAllocator pointers as equal.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.RealTimeRouteAllocator* left, NativeLayouts.RealTimeRouteAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Returns a tag value chosen by overload alone. The SequenceState iterator is not read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.SizedBlock8_063* iterator, GeoComponents.UGHmmMapMatching.SequenceState*** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Returns a tag value chosen by overload alone, for State pointer iterators.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.SizedBlock8_064* iterator, GeoComponents.UGHmmMapMatching.State*** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Returns a tag value for ExtendedState pointer iterators without reading either argument.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.SizedBlock8_066* iterator, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState*** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Always reports equality for ExtendedStateAllocator pairs.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.ExtendedStateAllocator* left, NativeLayouts.ExtendedStateAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Returns an unwritten tag value for TimeStep pointer iterators.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.SizedBlock8_065* iterator, GeoComponents.UGHmmMapMatching.TimeStep*** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Always reports equality for TimeStepAllocator pairs.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.TimeStepAllocator* left, NativeLayouts.TimeStepAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Returns an unwritten tag value for Observation iterators.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.SizedBlock8_061* iterator, GeoComponents.UGHmmMapMatching.Observation** pointer)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag tag;
		return tag;
	}
	
	/// <summary>
	/// Always reports equality for ObservationAllocator pairs.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.ObservationAllocator* left, NativeLayouts.ObservationAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Reinterprets the element pointer as NativeBlock28 and passes it to adbh. The releaser
	/// pointer is not read. The cast changes only the pointer type, so adbh sees the same bytes
	/// that start at _Ptr.
	/// </summary>
	internal static unsafe void ReleaseBlock(NativeLayouts.PointRecordReleaser* self, OpenGisDataCore.LayoutBlock32_118* _Ptr)
	{
		adbh((NativeLayouts.NativeBlock28*)_Ptr);
	}
	
	/// <summary>
	/// Passes the route to avaf. The holder argument is not read.
	/// </summary>
	internal static unsafe void ReleaseRoute(NativeLayouts.RealTimeRouteHolder* self, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr)
	{
		avaf(_Ptr);
	}
	
	/// <summary>
	/// Always reports equality for MapNodeAllocator pairs.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.MapNodeAllocator* left, NativeLayouts.MapNodeAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Always reports equality for LinkNodeAllocator pairs.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.LinkNodeAllocator* left, NativeLayouts.LinkNodeAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Always reports equality for TreeNodeAllocator pairs.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.TreeNodeAllocator* left, NativeLayouts.TreeNodeAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Always reports equality for ListNodeAllocator pairs.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueComparison(NativeLayouts.ListNodeAllocator* left, NativeLayouts.ListNodeAllocator* right)
	{
		return true;
	}
	
	/// <summary>
	/// Reinterprets the Observation as OgdcPoint2D and passes it to ayrk. ayrk reads whatever
	/// starts at _Ptr through that layout. The holder argument is not read.
	/// </summary>
	internal static unsafe void ReleaseObservation(NativeLayouts.ObservationHolder* self, GeoComponents.UGHmmMapMatching.Observation* _Ptr)
	{
		ayrk((OpenGisDataCore.OgdcPoint2D*)_Ptr);
	}
	
	/// <summary>
	/// Returns the SequenceState pointer-slot pointer unchanged.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.SequenceState*** IdentityPointer(GeoComponents.UGHmmMapMatching.SequenceState*** _Arg) => _Arg;
	
	/// <summary>
	/// Returns the State pointer-slot pointer unchanged.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.State*** IdentityPointer(GeoComponents.UGHmmMapMatching.State*** _Arg) => _Arg;
	
	/// <summary>
	/// Returns the MapNodeTag pointer unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.MapNodeTag* IdentityPointer(NativeLayouts.MapNodeTag* _Arg) => _Arg;
	
	/// <summary>
	/// The body is empty, so neither argument is read or changed.
	/// </summary>
	internal static unsafe void NoOpRelease(NativeLayouts.MapNodeAllocator* self, NativeLayouts.MapNode** unused)
	{
	}
	
	/// <summary>
	/// Returns the LinkNodeTag pointer unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.LinkNodeTag* IdentityPointer(NativeLayouts.LinkNodeTag* _Arg) => _Arg;
	
	/// <summary>
	/// The body is empty, so calling it has no effect.
	/// </summary>
	internal static unsafe void NoOpRelease(NativeLayouts.LinkNodeAllocator* self, NativeLayouts.LinkNode** unused)
	{
	}
	
	/// <summary>
	/// Returns the TreeNodeTag pointer unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.TreeNodeTag* IdentityPointer(NativeLayouts.TreeNodeTag* _Arg) => _Arg;
	
	internal static unsafe void NoOpRelease(NativeLayouts.TreeNodeAllocator* self, NativeLayouts.TreeNodeTag* unused)
	{
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.TreeNodeAllocator* self, NativeLayouts.TreeNode** unused)
	{
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.ListNodeAllocator* self, NativeLayouts.ListNode** unused)
	{
	}
	
	internal static unsafe GeoComponents.UGHmmMapMatching.Observation* IdentityObservationPointer(GeoComponents.UGHmmMapMatching.Observation* _Arg) => _Arg;
	
	/// <summary>
	/// Returns the tag pointer it was given. The iterator argument only picks the overload and is
	/// not read.
	/// </summary>
	internal static unsafe NativeLayouts.random_access_iterator_tag* AsRandomAccessIterator(NativeLayouts.random_access_iterator_tag* self, NativeLayouts.SequenceStateIterator* unused)
	{
		return self;
	}
	
	/// <summary>
	/// Returns the tag pointer it was given, for StateIterator.
	/// </summary>
	internal static unsafe NativeLayouts.random_access_iterator_tag* AsRandomAccessIterator(NativeLayouts.random_access_iterator_tag* self, NativeLayouts.StateIterator* unused)
	{
		return self;
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.MapNodeAllocator* self, NativeLayouts.MapNodeTag* unused)
	{
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.LinkNodeAllocator* self, NativeLayouts.LinkNodeTag* unused)
	{
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.ListNodeAllocator* self, NativeLayouts.AllocatorRef* unused)
	{
	}
	
	/// <summary>
	/// Does the guarded copy for MapNode slots. The write happens only when _Ptr is non-null, and
	/// the slot is handed to delete only if that write throws.
	/// </summary>
	internal static unsafe void CopyPointerWithRollback(NativeLayouts.MapNodeAllocator* self, NativeLayouts.MapNode** _Ptr, [System.Runtime.InteropServices.InAttribute()] NativeLayouts.MapNode** _V0)
	{
		NativeLayouts.MapNode** _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				*_Ptr = *_V0;
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Its body is identical to CopyPointerWithRollback for LinkNode slots, so either name gives
	/// the same result, including the null-slot skip and the rollback on a throw.
	/// </summary>
	internal static unsafe void CopyPointerWithRollbackAlt(NativeLayouts.LinkNodeAllocator* self, NativeLayouts.LinkNode** _Ptr, [System.Runtime.InteropServices.InAttribute()] NativeLayouts.LinkNode** _V0)
	{
		NativeLayouts.LinkNode** _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				*_Ptr = *_V0;
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Same as the non-Alt TreeNode guarded copy.
	/// </summary>
	internal static unsafe void CopyPointerWithRollbackAlt(NativeLayouts.TreeNodeAllocator* self, NativeLayouts.TreeNode** _Ptr, [System.Runtime.InteropServices.InAttribute()] NativeLayouts.TreeNode** _V0)
	{
		NativeLayouts.TreeNode** _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				*_Ptr = *_V0;
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Same as the non-Alt ListNode guarded copy.
	/// </summary>
	internal static unsafe void CopyPointerWithRollbackAlt(NativeLayouts.ListNodeAllocator* self, NativeLayouts.ListNode** _Ptr, [System.Runtime.InteropServices.InAttribute()] NativeLayouts.ListNode** _V0)
	{
		NativeLayouts.ListNode** _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				*_Ptr = *_V0;
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// The body is empty. Neither SequenceState pointer is touched.
	/// </summary>
	internal static unsafe void NoOpPointerAssign(NativeLayouts.NativeBlock24Slot84* self, GeoComponents.UGHmmMapMatching.SequenceState** first, GeoComponents.UGHmmMapMatching.SequenceState** second)
	{
	}
	
	/// <summary>
	/// Returns a fixed bound that does not depend on self. The Large overloads here all return one
	/// constant, and the Small overloads return another, smaller one.
	/// </summary>
	internal static unsafe ulong MaxElementCountLarge(NativeLayouts.MapNodeAllocatorBase* self)
	{
		return 384307168202282325UL;
	}
	
	/// <summary>
	/// Returns the shared Small constant. The copy allocator is not read.
	/// </summary>
	internal static unsafe ulong MaxElementCountSmall(NativeLayouts.LinkNodeAllocatorCopy* self)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// Returns the shared Small constant, the same value as the LinkNodeAllocatorCopy overload.
	/// </summary>
	internal static unsafe ulong MaxElementCountSmall(NativeLayouts.TreeNodeAllocatorCopy* self)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// Returns the address stored in the iterator, which is the location of the current element.
	/// The caller reads or writes the element through it. There is no null or range check.
	/// </summary>
	internal static unsafe OpenGisDataCore.LayoutBlock32_118* DereferenceIkIterator(NativeLayouts.SizedBlock8_011* self)
	{
		return *(OpenGisDataCore.LayoutBlock32_118**)self;
	}
	
	/// <summary>
	/// Adds 32 to the stored address, so consecutive elements are taken to be 32 bytes apart:
	/// 0x2000 becomes 0x2020. Each call moves exactly one element, and there is no count argument.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_011* IncrementIkIterator(NativeLayouts.SizedBlock8_011* self)
	{
		*(long*)self = *(long*)self + 32L;
		return self;
	}
	
	/// <summary>
	/// Compares only the stored addresses and gives true when they differ. A loop that steps with
	/// IncrementIkIterator stops on this test only if the end address lies a whole number of
	/// 32-byte steps from the start.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IteratorNotEquals(NativeLayouts.SizedBlock8_011* self, NativeLayouts.SizedBlock8_011* _Right)
	{
		return *(long*)self == *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Returns the stored address, which is the location of the current route-info element.
	/// </summary>
	internal static unsafe GeoComponents.tagUGCHRouteInfo* DereferenceRouteInfoIterator(NativeLayouts.EightByteRecord05* self)
	{
		return *(GeoComponents.tagUGCHRouteInfo**)self;
	}
	
	/// <summary>
	/// Steps the stored address forward by 96 bytes: 0x3000 becomes 0x3060.
	/// </summary>
	internal static unsafe NativeLayouts.EightByteRecord05* IncrementRouteInfoIterator(NativeLayouts.EightByteRecord05* self)
	{
		*(long*)self = *(long*)self + 96L;
		return self;
	}
	
	/// <summary>
	/// Gives true when the two stored addresses differ. Only the first 8 bytes of each iterator are
	/// compared.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool RouteInfoIteratorNotEquals(NativeLayouts.EightByteRecord05* self, NativeLayouts.EightByteRecord05* _Right)
	{
		return *(long*)self == *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Returns the stored address of the current route result.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* DereferenceRouteResultIterator(NativeLayouts.SizedBlock8_062* self)
	{
		return *(GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute**)self;
	}
	
	/// <summary>
	/// Steps forward by 104 bytes per call: 0x1000 becomes 0x1068.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_062* IncrementRouteResultIterator(NativeLayouts.SizedBlock8_062* self)
	{
		*(long*)self = *(long*)self + 104L;
		return self;
	}
	
	/// <summary>
	/// Gives true when the stored addresses differ.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool RealTimeRouteIteratorNotEquals(NativeLayouts.SizedBlock8_062* self, NativeLayouts.SizedBlock8_062* _Right)
	{
		return *(long*)self == *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Returns the stored position itself, which is the address of the current SequenceState* slot,
	/// not the SequenceState it points to.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.SequenceState** DereferenceSequenceStateIterator(NativeLayouts.SizedBlock8_063* self)
	{
		return *(GeoComponents.UGHmmMapMatching.SequenceState***)self;
	}
	
	/// <summary>
	/// Moves one pointer-sized slot, 8 bytes, forward: 0x4000 becomes 0x4008.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_063* IncrementSequenceStateIterator(NativeLayouts.SizedBlock8_063* self)
	{
		*(long*)self = *(long*)self + 8L;
		return self;
	}
	
	/// <summary>
	/// Returns the address of the current State* slot.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.State** DereferenceStateIterator(NativeLayouts.SizedBlock8_064* self)
	{
		return *(GeoComponents.UGHmmMapMatching.State***)self;
	}
	
	/// <summary>
	/// Moves forward by one 8-byte slot.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_064* IncrementStateIterator(NativeLayouts.SizedBlock8_064* self)
	{
		*(long*)self = *(long*)self + 8L;
		return self;
	}
	
	/// <summary>
	/// Returns the address of the current ExtendedState* slot.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** DereferenceExtendedStateIterator(NativeLayouts.SizedBlock8_066* self)
	{
		return *(GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState***)self;
	}
	
	/// <summary>
	/// Moves forward by one 8-byte slot.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_066* IncrementExtendedStateIterator(NativeLayouts.SizedBlock8_066* self)
	{
		*(long*)self = *(long*)self + 8L;
		return self;
	}
	
	/// <summary>
	/// Gives true when the stored addresses differ.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ExtendedStateIteratorNotEquals(NativeLayouts.SizedBlock8_066* self, NativeLayouts.SizedBlock8_066* _Right)
	{
		return *(long*)self == *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Returns the address of the current TimeStep* slot.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.TimeStep** DereferenceTimeStepIterator(NativeLayouts.SizedBlock8_065* self)
	{
		return *(GeoComponents.UGHmmMapMatching.TimeStep***)self;
	}
	
	/// <summary>
	/// Moves forward by one 8-byte slot.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_065* IncrementTimeStepIterator(NativeLayouts.SizedBlock8_065* self)
	{
		*(long*)self = *(long*)self + 8L;
		return self;
	}
	
	/// <summary>
	/// Gives true when the stored addresses differ.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool TimeStepIteratorNotEquals(NativeLayouts.SizedBlock8_065* self, NativeLayouts.SizedBlock8_065* _Right)
	{
		return *(long*)self == *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Returns the stored address of the current Observation.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.Observation* DereferenceObservationIterator(NativeLayouts.SizedBlock8_061* self)
	{
		return *(GeoComponents.UGHmmMapMatching.Observation**)self;
	}
	
	/// <summary>
	/// Steps forward by 40 bytes: 0x1000 becomes 0x1028.
	/// </summary>
	internal static unsafe NativeLayouts.SizedBlock8_061* IncrementObservationIterator(NativeLayouts.SizedBlock8_061* self)
	{
		*(long*)self = *(long*)self + 40L;
		return self;
	}
	
	/// <summary>
	/// Passes the MapNodeHandle to auqc, which reads it through the ListNodeHandle layout. This is
	/// the same routine the IteratorHandleB overload uses. Returns self.
	/// </summary>
	internal static unsafe NativeLayouts.MapNodeHandle* DestroyForReuse(NativeLayouts.MapNodeHandle* self)
	{
		auqc((NativeLayouts.ListNodeHandle*)self);
		return self;
	}
	
	/// <summary>
	/// Passes the handle to auqd through the TreeNodeHandle layout, then returns self.
	/// </summary>
	internal static unsafe NativeLayouts.ListNodeHandleB* DestroyForReuse(NativeLayouts.ListNodeHandleB* self)
	{
		auqd((NativeLayouts.TreeNodeHandle*)self);
		return self;
	}
	
	/// <summary>
	/// Passes the handle to auqb through the LinkNodeHandle layout, then returns self.
	/// </summary>
	internal static unsafe NativeLayouts.LinkNodeHandleB* DestroyForReuse(NativeLayouts.LinkNodeHandleB* self)
	{
		auqb((NativeLayouts.LinkNodeHandle*)self);
		return self;
	}
	
	/// <summary>
	/// Returns the Large constant, whatever the argument.
	/// </summary>
	internal static unsafe ulong MaxElementCountLarge(NativeLayouts.LinkNodeSize* self)
	{
		return 384307168202282325UL;
	}
	
	/// <summary>
	/// Returns the Small constant.
	/// </summary>
	internal static unsafe ulong MaxElementCountSmall(NativeLayouts.TreeNodeSize* self)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// Returns the Small constant.
	/// </summary>
	internal static unsafe ulong MaxElementCountSmall(NativeLayouts.ListNodeSize* self)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// Gives true only when the stored addresses match. For any pair it is the exact inverse of
	/// IteratorNotEquals.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(NativeLayouts.SizedBlock8_011* self, NativeLayouts.SizedBlock8_011* _Right)
	{
		return *(long*)self != *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Tests route-info iterators for equal stored addresses.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool RouteInfoIteratorEquals(NativeLayouts.EightByteRecord05* self, NativeLayouts.EightByteRecord05* _Right)
	{
		return *(long*)self != *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Tests route-result iterators for equal stored addresses.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool RealTimeRouteIteratorEquals(NativeLayouts.SizedBlock8_062* self, NativeLayouts.SizedBlock8_062* _Right)
	{
		return *(long*)self != *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Tests ExtendedState iterators for equal stored addresses.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ExtendedStateIteratorEquals(NativeLayouts.SizedBlock8_066* self, NativeLayouts.SizedBlock8_066* _Right)
	{
		return *(long*)self != *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Tests TimeStep iterators for equal stored addresses.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool TimeStepIteratorEquals(NativeLayouts.SizedBlock8_065* self, NativeLayouts.SizedBlock8_065* _Right)
	{
		return *(long*)self != *(long*)_Right ? false : true;
	}
	
	/// <summary>
	/// Returns the same Large constant as MaxElementCountLarge. The allocator is not read.
	/// </summary>
	internal static unsafe ulong MaxAllocationCountLarge(NativeLayouts.MapNodeAllocator* _Al)
	{
		return 384307168202282325UL;
	}
	
	/// <summary>
	/// Returns the same Small constant as MaxElementCountSmall.
	/// </summary>
	internal static unsafe ulong MaxAllocationCountSmall(NativeLayouts.LinkNodeAllocator* _Al)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// Returns the Small constant for the TreeNode allocator.
	/// </summary>
	internal static unsafe ulong MaxAllocationCountSmall(NativeLayouts.TreeNodeAllocator* _Al)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// The body is empty, so the target iterator keeps its stored address.
	/// </summary>
	internal static unsafe void NoOpIteratorAssign(NativeLayouts.SizedBlock8_011* self, NativeLayouts.SizedBlock8_011* unused)
	{
	}
	
	internal static unsafe void NoOpRouteInfoIteratorAssign(NativeLayouts.EightByteRecord05* self, NativeLayouts.EightByteRecord05* unused)
	{
	}
	
	internal static unsafe void NoOpRealTimeRouteIteratorAssign(NativeLayouts.SizedBlock8_062* self, NativeLayouts.SizedBlock8_062* unused)
	{
	}
	
	internal static unsafe void NoOpExtendedStateIteratorAssign(NativeLayouts.SizedBlock8_066* self, NativeLayouts.SizedBlock8_066* unused)
	{
	}
	
	internal static unsafe void NoOpTimeStepIteratorAssign(NativeLayouts.SizedBlock8_065* self, NativeLayouts.SizedBlock8_065* unused)
	{
	}
	
	/// <summary>
	/// Returns the Large constant.
	/// </summary>
	internal static unsafe ulong MaxElementCountLarge(NativeLayouts.MapNodeAllocator* self)
	{
		return 384307168202282325UL;
	}
	
	/// <summary>
	/// Returns the Small constant.
	/// </summary>
	internal static unsafe ulong MaxElementCountSmall(NativeLayouts.LinkNodeAllocator* self)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// Returns the Small constant.
	/// </summary>
	internal static unsafe ulong MaxElementCountSmall(NativeLayouts.TreeNodeAllocator* self)
	{
		return 329406144173384850UL;
	}
	
	/// <summary>
	/// Returns the bool pointer unchanged.
	/// </summary>
	internal static unsafe bool* IdentityBoolPointer(bool* _Arg) => _Arg;
	
	/// <summary>
	/// The copy is done by avao(_Ptr, _V0), not by a plain pointer store. Whatever avao throws
	/// therefore sends the route slot to delete before the exception propagates. A null _Ptr skips
	/// avao and commits.
	/// </summary>
	internal static unsafe void CopyRouteWithRollback(NativeLayouts.RealTimeRouteHolder* self, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _V0)
	{
		GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				// _V0 is handed on as a pointer and is not dereferenced here.
				avao(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Its body is identical to CopyRouteWithRollback, with the same null skip and the same
	/// rollback on a throw.
	/// </summary>
	internal static unsafe void CopyRouteWithRollbackAlt(NativeLayouts.RealTimeRouteHolder* self, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _V0)
	{
		GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				avao(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Performs the null-guarded pointer store without any try/finally. If the dereference faults,
	/// nothing is handed to delete. A null _Ptr leaves _V0 unread.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.SequenceStateAllocator* self, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.SequenceState** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	/// <summary>
	/// The body is empty.
	/// </summary>
	internal static unsafe void NoOpRelease(NativeLayouts.SequenceStateAllocator* self, GeoComponents.UGHmmMapMatching.SequenceState** unused)
	{
	}
	
	/// <summary>
	/// Returns the State pointer-slot pointer unchanged.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.State** IdentityPointer(GeoComponents.UGHmmMapMatching.State** _Src) => _Src;
	
	/// <summary>
	/// Returns the tag pointer. The iterator argument is not read.
	/// </summary>
	internal static unsafe NativeLayouts.random_access_iterator_tag* AsRandomAccessIterator(NativeLayouts.random_access_iterator_tag* self, GeoComponents.UGHmmMapMatching.State*** unused)
	{
		return self;
	}
	
	/// <summary>
	/// Passes the three positions to auye with two trailing zero arguments. The tag argument is not
	/// forwarded.
	/// </summary>
	internal static unsafe void SortStateRange(GeoComponents.UGHmmMapMatching.State** _First, GeoComponents.UGHmmMapMatching.State** _Mid, GeoComponents.UGHmmMapMatching.State** _Last, NativeLayouts.random_access_iterator_tag tag)
	{
		auye(_First, _Mid, _Last, 0L, 0L);
	}
	
	/// <summary>
	/// Changes the caller's iterator variable through _Where by _Off steps of 8 bytes. For example,
	/// _Off -2 moves it back 16 bytes. Nothing is returned.
	/// </summary>
	internal static unsafe void AdvanceStateIterator(GeoComponents.UGHmmMapMatching.State*** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + (_Off * 8L);
	}
	
	/// <summary>
	/// Writes *_V0 into *_Ptr only when _Ptr is non-null. There is no rollback.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.StateAllocator* self, GeoComponents.UGHmmMapMatching.State** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.State** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.StateAllocator* self, GeoComponents.UGHmmMapMatching.State** unused)
	{
	}
	
	/// <summary>
	/// Performs the null-guarded ExtendedState pointer store with no rollback.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.ExtendedStateAllocatorB* self, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.ExtendedStateAllocatorB* self, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** unused)
	{
	}
	
	/// <summary>
	/// Performs the null-guarded TimeStep pointer store with no rollback.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.TimeStepAllocatorB* self, GeoComponents.UGHmmMapMatching.TimeStep** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.TimeStep** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.TimeStepAllocatorB* self, GeoComponents.UGHmmMapMatching.TimeStep** unused)
	{
	}
	
	/// <summary>
	/// The Observation copy is done by atjk. If atjk throws, the slot is handed to delete and the
	/// exception continues. A null _Ptr skips atjk entirely.
	/// </summary>
	internal static unsafe void CopyObservationWithRollback(NativeLayouts.ObservationHolder* self, GeoComponents.UGHmmMapMatching.Observation* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.Observation* _V0)
	{
		GeoComponents.UGHmmMapMatching.Observation* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				atjk(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Has the same body as CopyObservationWithRollback for the holder type.
	/// </summary>
	internal static unsafe void CopyObservationWithRollbackAlt(NativeLayouts.ObservationHolder* self, GeoComponents.UGHmmMapMatching.Observation* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.Observation* _V0)
	{
		GeoComponents.UGHmmMapMatching.Observation* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				atjk(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Releases the block through adbh exactly as the PointRecordReleaser overload does, but is
	/// keyed on the allocator type.
	/// </summary>
	internal static unsafe void ReleaseBlock(NativeLayouts.PointBlockAllocator* _Al, OpenGisDataCore.LayoutBlock32_118* _Ptr)
	{
		adbh((NativeLayouts.NativeBlock28*)_Ptr);
	}
	
	/// <summary>
	/// Passes the route to avaf, as the holder overload does.
	/// </summary>
	internal static unsafe void ReleaseRoute(NativeLayouts.RealTimeRouteAllocator* _Al, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr)
	{
		avaf(_Ptr);
	}
	
	/// <summary>
	/// Returns the tag pointer. The iterator argument is not read.
	/// </summary>
	internal static unsafe NativeLayouts.random_access_iterator_tag* AsRandomAccessIterator(NativeLayouts.random_access_iterator_tag* self, NativeLayouts.EightByteRecord54* unused)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts.random_access_iterator_tag* AsRandomAccessIterator(NativeLayouts.random_access_iterator_tag* self, NativeLayouts.EightByteRecord55* unused)
	{
		return self;
	}
	
	/// <summary>
	/// Passes the Observation to ayrk through the OgdcPoint2D layout. The allocator is not read.
	/// </summary>
	internal static unsafe void ReleaseObservation(NativeLayouts.ObservationAllocator* _Al, GeoComponents.UGHmmMapMatching.Observation* _Ptr)
	{
		ayrk((OpenGisDataCore.OgdcPoint2D*)_Ptr);
	}
	
	/// <summary>
	/// Returns _Node unchanged. The allocator and tag only choose the overload.
	/// </summary>
	internal static unsafe NativeLayouts.MapNode* ReturnNodeArgument(NativeLayouts.MapNodeAllocatorBase* self, NativeLayouts.MapNode* _Node, NativeLayouts.MapNodeTag* unused) => _Node;
	
	internal static unsafe NativeLayouts.LinkNode* ReturnNodeArgument(NativeLayouts.LinkNodeAllocatorCopy* self, NativeLayouts.LinkNode* _Node, NativeLayouts.LinkNodeTag* unused) => _Node;
	
	internal static unsafe NativeLayouts.TreeNode* ReturnNodeArgument(NativeLayouts.TreeNodeAllocatorCopy* self, NativeLayouts.TreeNode* _Node, NativeLayouts.TreeNodeTag* unused) => _Node;
	
	/// <summary>
	/// A third copy with the same body as CopyObservationWithRollback.
	/// </summary>
	internal static unsafe void CopyObservationWithRollbackAltB(NativeLayouts.ObservationHolder* self, GeoComponents.UGHmmMapMatching.Observation* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.Observation* _V0)
	{
		GeoComponents.UGHmmMapMatching.Observation* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				atjk(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Passes the list node to delete. The releaser is not read.
	/// </summary>
	internal static unsafe void ReleaseNode(NativeLayouts.ListNodeReleaser* self, NativeLayouts.ListNode* _Pnode)
	{
		delete((void*)_Pnode);
	}
	
	/// <summary>
	/// Divides the byte gap by 8 using an arithmetic shift. For example, 0x1040 - 0x1000 = 64 gives
	/// 8. If self lies before _Right the result is negative, so 0x1000 - 0x1040 gives -8.
	/// </summary>
	internal static unsafe long StateIteratorDistance(NativeLayouts.SizedBlock8_064* self, NativeLayouts.SizedBlock8_064* _Right)
	{
		return (*(long*)self - *(long*)_Right) >> 3;
	}
	
	/// <summary>
	/// Returns the element pointer unchanged.
	/// </summary>
	internal static unsafe OpenGisDataCore.LayoutBlock32_118* IdentityIkPointer(OpenGisDataCore.LayoutBlock32_118* _Arg) => _Arg;
	
	internal static unsafe OpenGisDataCore.LayoutBlock32_118* PassIkPointer(OpenGisDataCore.LayoutBlock32_118* _Arg) => _Arg;
	
	internal static unsafe GeoComponents.tagUGCHRouteInfo* IdentityRouteInfoPointer(GeoComponents.tagUGCHRouteInfo* _Arg) => _Arg;
	
	internal static unsafe GeoComponents.tagUGCHRouteInfo* PassRouteInfoPointer(GeoComponents.tagUGCHRouteInfo* _Arg) => _Arg;
	
	internal static unsafe GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* IdentityRouteResultPointer(GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Arg) => _Arg;
	
	/// <summary>
	/// The route copy is done through avao, with rollback to delete on a throw. Its body is the
	/// same as CopyRouteWithRollback, but it is keyed on the allocator type.
	/// </summary>
	internal static unsafe void CopyRouteWithRollbackB(NativeLayouts.RealTimeRouteAllocator* _Al, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _V0)
	{
		GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				avao(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	internal static unsafe GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* PassRouteResultPointer(GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Arg) => _Arg;
	
	/// <summary>
	/// Same as CopyRouteWithRollbackB.
	/// </summary>
	internal static unsafe void CopyRouteWithRollbackC(NativeLayouts.RealTimeRouteAllocator* _Al, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _V0)
	{
		GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				avao(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	internal static unsafe GeoComponents.UGHmmMapMatching.SequenceState** IdentityPointer(GeoComponents.UGHmmMapMatching.SequenceState** _Arg) => _Arg;
	
	/// <summary>
	/// Performs the null-guarded SequenceState pointer store with no rollback.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.SequenceStateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.SequenceState** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.SequenceStateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.SequenceState** unused)
	{
	}
	
	/// <summary>
	/// Ignores its argument and always returns null typed as State**.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.State** NullStatePointer(GeoComponents.UGHmmMapMatching.State** state) => (GeoComponents.UGHmmMapMatching.State**)null;
	
	/// <summary>
	/// Ignores its argument and returns null typed as long*.
	/// </summary>
	internal static unsafe long* NullStatePointerAsLong(GeoComponents.UGHmmMapMatching.State** state) => (long*)null;
	
	/// <summary>
	/// Uses the same 8-byte step arithmetic as AdvanceStateIterator. The tag is not read.
	/// </summary>
	internal static unsafe void AdvanceStateIteratorWithTag(GeoComponents.UGHmmMapMatching.State*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + (_Off * 8L);
	}
	
	/// <summary>
	/// Performs the null-guarded State pointer store with no rollback.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.StateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.State** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.State** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.StateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.State** unused)
	{
	}
	
	internal static unsafe GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** IdentityPointer(GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _Arg) => _Arg;
	
	/// <summary>
	/// Performs the null-guarded ExtendedState pointer store for this allocator type.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.ExtendedStateAllocator* _Al, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.ExtendedStateAllocator* _Al, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** unused)
	{
	}
	
	internal static unsafe GeoComponents.UGHmmMapMatching.TimeStep** IdentityPointer(GeoComponents.UGHmmMapMatching.TimeStep** _Arg) => _Arg;
	
	/// <summary>
	/// Performs the null-guarded TimeStep pointer store for this allocator type.
	/// </summary>
	internal static unsafe void AssignIfNonNull(NativeLayouts.TimeStepAllocator* _Al, GeoComponents.UGHmmMapMatching.TimeStep** _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.TimeStep** _V0)
	{
		if (_Ptr != (void*)0)
		{
			*_Ptr = *_V0;
		}
	}
	
	internal static unsafe void NoOpRelease(NativeLayouts.TimeStepAllocator* _Al, GeoComponents.UGHmmMapMatching.TimeStep** unused)
	{
	}
	
	internal static unsafe GeoComponents.UGHmmMapMatching.Observation* PassObservationPointer(GeoComponents.UGHmmMapMatching.Observation* _Arg) => _Arg;
	
	/// <summary>
	/// The Observation copy goes through atjk. The slot is handed to delete only if atjk throws,
	/// and the exception then continues.
	/// </summary>
	internal static unsafe void CopyObservationWithRollback(NativeLayouts.ObservationAllocator* _Al, GeoComponents.UGHmmMapMatching.Observation* _Ptr, [System.Runtime.InteropServices.InAttribute()] GeoComponents.UGHmmMapMatching.Observation* _V0)
	{
		GeoComponents.UGHmmMapMatching.Observation* _Ptr0 = _Ptr;
		bool commit = false;
		try
		{
			if (_Ptr != (void*)0)
			{
				atjk(_Ptr, _V0);
			}
			commit = true;
		}
		finally
		{
			if (!commit)
			{
				delete((void*)_Ptr0, (void*)_Ptr);
			}
		}
	}
	
	/// <summary>
	/// Returns the Observation pointer unchanged.
	/// </summary>
	internal static unsafe GeoComponents.UGHmmMapMatching.Observation* ReturnObservationPointer(GeoComponents.UGHmmMapMatching.Observation* _Arg) => _Arg;
}
