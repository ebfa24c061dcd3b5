/*
 * Unsafe helpers that walk, construct, copy, rotate and free arrays of
 * UGC.RasterCollectionItemInfo and several other native element types, mostly by reading the first
 * field of a native struct as an address and passing it to other routines. Raster iterators are
 * raw addresses moved in steps of 200 bytes, so advancing, offsetting and distance must all use
 * the same stride. The Allocate*Array methods refuse any count whose byte size would overflow;
 * they pair with the Deallocate methods and with the MaxSize values, which return the same limits.
 * Two callbacks turn a native pointer back into a GCHandle, recover the managed DatasetGroup and
 * raise its Added or Created event. Each NotifyRasterState method registers one stored handler for
 * the same seven signal numbers.
 */
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

internal partial class Module1
{
	/// <summary>
	/// Takes a first/last range of raster items and does nothing with it; the items between the two
	/// pointers are left as they are.
	/// </summary>
	internal static unsafe void NoOpRasterRange(NativeLayouts2.RasterCollection* self, UGC.RasterCollectionItemInfo* first, UGC.RasterCollectionItemInfo* last)
	{
	}
	
	/// <summary>
	/// Reads the first 8 bytes of the iterator block as the address of the current item and returns
	/// it; AdvanceRasterIterator moves that same field.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* GetRasterIteratorItem(NativeLayouts2.NativeBlock53* self)
	{
		return *((UGC.RasterCollectionItemInfo**) self);
	}
	
	/// <summary>
	/// Steps to the next raster item by adding 200 to the address in the block's first field, in
	/// place, and returns the same block so calls can be chained; an address of 1000 becomes 1200.
	/// DistanceRasterCursors divides by the same 200, so the stride must stay equal in every helper
	/// here.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock53* AdvanceRasterIterator(NativeLayouts2.NativeBlock53* self)
	{
		*(((long*)self)) = *(((long*)self)) + 200L;
		return self;
	}
	
	/// <summary>
	/// Builds one raster item in place at _Ptr from _V0 through cnjm. A null _Ptr skips the call
	/// and still counts as success. If cnjm throws, constructed is still false, so the finally
	/// block passes the slot to delete and the exception then continues outward; on success nothing
	/// is freed.
	/// </summary>
	internal static unsafe void ConstructRasterItemGuarded(NativeLayouts2.RasterCollectionAllocatorBase* self, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			// Reached only after cnjm returns normally, or when _Ptr is null; from here on the
			// slot needs no cleanup.
			constructed = true;
		}
		finally
		{
			// True only when an exception left the try block early, because every normal path sets
			// constructed first.
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Same guarded in-place construction as ConstructRasterItemGuarded: a null _Ptr does nothing,
	/// and a throw from cnjm makes the finally block delete the slot before the exception
	/// propagates.
	/// </summary>
	internal static unsafe void ConstructRasterItemChecked(NativeLayouts2.RasterCollectionAllocatorBase* self, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Returns the tag pointer it was given; the iterator argument is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.random_access_iterator_tag* ReturnRandomAccessTag(NativeLayouts2.random_access_iterator_tag* self, NativeLayouts2.NativeBlock114* iterator)
	{
		return self;
	}
	
	/// <summary>
	/// Passes the item address to cnof with a flag value of 0 and returns nothing; the allocator
	/// pointer is not read.
	/// </summary>
	internal static unsafe void DestroyRasterItemAt(NativeLayouts2.RasterCollectionAllocatorRef* _Al, UGC.RasterCollectionItemInfo* _Ptr)
	{
		cnof(_Ptr, 0u);
	}
	
	/// <summary>
	/// Returns its argument unchanged; the pointer passes straight through.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* IdentityRasterItem(UGC.RasterCollectionItemInfo* _Arg)
	{
		return _Arg;
	}
	
	internal static unsafe UGC.RasterCollectionItemInfo* IdentityRasterItemConst(UGC.RasterCollectionItemInfo* _Arg)
	{
		return _Arg;
	}
	
	/// <summary>
	/// Guarded construction again: cnjm builds the item from _V0, and the slot goes to delete only
	/// if that call throws.
	/// </summary>
	internal static unsafe void ConstructRasterItemForAllocator(NativeLayouts2.RasterCollectionAllocatorRef* _Al, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Returns the same pointer it receives.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* ForwardRasterItem(UGC.RasterCollectionItemInfo* _Arg)
	{
		return _Arg;
	}
	
	/// <summary>
	/// Same null-skip and delete-on-throw pattern as the other ConstructRasterItem methods, taking
	/// an allocator reference that it does not read.
	/// </summary>
	internal static unsafe void ConstructRasterItemForAllocatorSafe(NativeLayouts2.RasterCollectionAllocatorRef* _Al, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Same call as DestroyRasterItemAt: cnof on the item with flag 0.
	/// </summary>
	internal static unsafe void DestroyRasterItemStorage(NativeLayouts2.RasterCollectionAllocatorRef* self, UGC.RasterCollectionItemInfo* _Ptr)
	{
		cnof(_Ptr, 0u);
	}
	
	/// <summary>
	/// Makes a default-initialized non-scalar tag and hands the source range, destination,
	/// allocator and a zero long to cnom; whatever pointer cnom returns is passed back unchanged.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* CopyRasterItemsForward(UGC.RasterCollectionItemInfo* _First, UGC.RasterCollectionItemInfo* _Last, UGC.RasterCollectionItemInfo* _Dest, NativeLayouts2.RasterCollectionAllocatorBase* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
		tag = new NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return cnom(_First, _Last, _Dest, _Al, 0L, tag);
	}
	
	/// <summary>
	/// Same shape as CopyRasterItemsForward, but the two RandomAccessTag iterators are passed by
	/// value to cnoo and there is no zero argument.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* CopyRasterItemsFromIterators(NativeLayouts2.RandomAccessTag _First, NativeLayouts2.RandomAccessTag _Last, UGC.RasterCollectionItemInfo* _Dest, NativeLayouts2.RasterCollectionAllocatorBase* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
		tag = new NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return cnoo(_First, _Last, _Dest, _Al, tag);
	}
	
	internal static unsafe UGC.RasterCollectionItemInfo* ReturnRasterItemSource(UGC.RasterCollectionItemInfo* _Src)
	{
		return _Src;
	}
	
	/// <summary>
	/// Returns self; the iterator argument is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.random_access_iterator_tag* ReturnRandomAccessTagPointer(NativeLayouts2.random_access_iterator_tag* self, UGC.RasterCollectionItemInfo** iterator)
	{
		return self;
	}
	
	/// <summary>
	/// Passes the three range pointers to cnoq with two zero arguments; the incoming random-access
	/// tag is not forwarded.
	/// </summary>
	internal static unsafe void RotateRasterItemsTagged(UGC.RasterCollectionItemInfo* _First, UGC.RasterCollectionItemInfo* _Mid, UGC.RasterCollectionItemInfo* _Last, NativeLayouts2.random_access_iterator_tag tag)
	{
		cnoq(_First, _Mid, _Last, 0L, 0L);
	}
	
	/// <summary>
	/// Moves the address stored at _Where by _Off items of 200 bytes each, in place: _Off = 3 adds
	/// 600, and _Off = -1 moves it back 200.
	/// </summary>
	internal static unsafe void OffsetRasterItemPointer(UGC.RasterCollectionItemInfo** _Where, long _Off)
	{
		*(((long*)_Where)) = *(((long*)_Where)) + _Off * 200L;
	}
	
	/// <summary>
	/// Guarded in-place construction from _Val; on a throw from cnjm the finally block deletes the
	/// slot.
	/// </summary>
	internal static unsafe void ConstructRasterItemValue(NativeLayouts2.RasterCollectionAllocatorRef* self, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _Val)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Same guarded construction, used with a single source value _V0.
	/// </summary>
	internal static unsafe void ConstructRasterItemFill(NativeLayouts2.RasterCollectionAllocatorRef* self, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Hands the two NativeBlock114 iterator values, taken by value, to cnpb with the destination,
	/// the allocator and a new tag, and returns cnpb's result.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* CopyRasterItemsBackward(NativeLayouts2.NativeBlock114 _First, NativeLayouts2.NativeBlock114 _Last, UGC.RasterCollectionItemInfo* _Dest, NativeLayouts2.RasterCollectionAllocatorBase* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
		tag = new NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return cnpb(_First, _Last, _Dest, _Al, tag);
	}
	
	/// <summary>
	/// Returns null whatever item is passed.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* NullRasterItem(UGC.RasterCollectionItemInfo* item)
	{
		return null;
	}
	
	/// <summary>
	/// Returns a new default tag; neither pointer argument is read, so every call gives the same
	/// value.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag CreateRasterIteratorTag(NativeLayouts2.RandomAccessTag* iterator, UGC.RasterCollectionItemInfo** destination)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
		tag = new NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return tag;
	}
	
	/// <summary>
	/// Always returns a null long pointer; the item is not read.
	/// </summary>
	internal static unsafe long* NullRasterItemPointer(UGC.RasterCollectionItemInfo* item)
	{
		return null;
	}
	
	/// <summary>
	/// Same 200-byte step arithmetic as OffsetRasterItemPointer; the tag parameter has no effect on
	/// the result.
	/// </summary>
	internal static unsafe void AdvanceRasterItemPointerTagged(UGC.RasterCollectionItemInfo** _Where, long _Off, NativeLayouts2.random_access_iterator_tag tag)
	{
		*(((long*)_Where)) = *(((long*)_Where)) + _Off * 200L;
	}
	
	/// <summary>
	/// Counts raster items between two iterators: it subtracts the addresses in their first fields
	/// and divides by 200. For 1600 and 1000 the gap is 600 bytes, which gives 3. A negative result
	/// means self lies before _Right; long division drops any remainder toward zero.
	/// </summary>
	internal static unsafe long DistanceRasterIterators(NativeLayouts2.NativeBlock114* self, NativeLayouts2.NativeBlock53* _Right)
	{
		return (*(((long*)self)) - *(((long*)_Right))) / 200L;
	}
	
	/// <summary>
	/// Returns the item address held in the first field of a RandomAccessTag block.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* GetRasterIteratorCurrent(NativeLayouts2.RandomAccessTag* self)
	{
		return *((UGC.RasterCollectionItemInfo**) self);
	}
	
	/// <summary>
	/// Same in-place 200-byte step as AdvanceRasterIterator, applied to a RandomAccessTag block.
	/// </summary>
	internal static unsafe NativeLayouts2.RandomAccessTag* IncrementRasterIteratorForward(NativeLayouts2.RandomAccessTag* self)
	{
		*(((long*)self)) = *(((long*)self)) + 200L;
		return self;
	}
	
	/// <summary>
	/// Same distance formula as DistanceRasterIterators, for two NativeBlock53 cursors.
	/// </summary>
	internal static unsafe long DistanceRasterCursors(NativeLayouts2.NativeBlock53* self, NativeLayouts2.NativeBlock53* _Right)
	{
		return (*(((long*)self)) - *(((long*)_Right))) / 200L;
	}
	
	/// <summary>
	/// Reads the current item address from a NativeBlock114 iterator.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* GetRasterIteratorTarget(NativeLayouts2.NativeBlock114* self)
	{
		return *((UGC.RasterCollectionItemInfo**) self);
	}
	
	/// <summary>
	/// Moves a NativeBlock114 iterator forward one 200-byte item, in place, and returns it.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock114* IncrementRasterIteratorTarget(NativeLayouts2.NativeBlock114* self)
	{
		*(((long*)self)) = *(((long*)self)) + 200L;
		return self;
	}
	
	/// <summary>
	/// Returns a fresh default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag CreateRasterIteratorTagTarget(NativeLayouts2.NativeBlock114* iterator, UGC.RasterCollectionItemInfo** destination)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
		tag = new NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return tag;
	}
	
	/// <summary>
	/// Guarded in-place construction: a null slot is skipped, and a throw from cnjm sends the slot
	/// to delete.
	/// </summary>
	internal static unsafe void ConstructRasterItemAllocated(NativeLayouts2.RasterCollectionAllocatorBase* self, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Passes both item addresses to cnpi and returns nothing.
	/// </summary>
	internal static unsafe void SwapRasterItems(UGC.RasterCollectionItemInfo* _Left, UGC.RasterCollectionItemInfo* _Right)
	{
		cnpi(_Left, _Right);
	}
	
	internal static unsafe UGC.RasterCollectionItemInfo* ForwardRasterItemTarget(UGC.RasterCollectionItemInfo* _Arg)
	{
		return _Arg;
	}
	
	/// <summary>
	/// Same construction guard as the other ConstructRasterItem methods.
	/// </summary>
	internal static unsafe void ConstructRasterItemAllocatedSafe(NativeLayouts2.RasterCollectionAllocatorRef* _Al, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	/// <summary>
	/// Same construction guard; the self allocator pointer is not read.
	/// </summary>
	internal static unsafe void ConstructRasterItemAllocatedChecked(NativeLayouts2.RasterCollectionAllocatorRef* self, UGC.RasterCollectionItemInfo* _Ptr, UGC.RasterCollectionItemInfo* _V0)
	{
		UGC.RasterCollectionItemInfo* item = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				cnjm(_Ptr, _V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(item, _Ptr);
			}
		}
	}
	
	internal static unsafe UGC.RasterCollectionItemInfo* ReturnRasterItemArgument(UGC.RasterCollectionItemInfo* _Arg)
	{
		return _Arg;
	}
	
	/// <summary>
	/// Reads the handler value stored in aoxr once, then registers it through signal for the
	/// numbers 2, 4, 8, 11, 15, 21 and 22 in turn. Any value that signal returns is not kept.
	/// </summary>
	internal static unsafe void NotifyRasterStateA()
	{
		long handler;
		// Copied into a local first, so all seven registrations use one and the same value.
		handler = aoxr;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Calls dfhf on the dataset raster info, then frees the memory only when bit 0 of flags is
	/// set: flags 1 or 3 free it, flags 0 or 2 leave the storage to the caller. The same address is
	/// returned either way, so after a freeing call the result must not be dereferenced.
	/// </summary>
	internal static unsafe void* ReleaseDatasetRasterInfo(UGC.UGDatasetRasterInfo* self, uint flags)
	{
		dfhf(self);
		if ((flags & 1u) != 0u)
		{
			delete(((void*) self));
		}
		return ((void*) self);
	}
	
	/// <summary>
	/// Same seven-signal registration as NotifyRasterStateA, using the handler stored in aozt.
	/// </summary>
	internal static unsafe void NotifyRasterStateB()
	{
		long handler;
		handler = aozt;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Same registration sequence, using the handler stored in apam.
	/// </summary>
	internal static unsafe void NotifyRasterStateC()
	{
		long handler;
		handler = apam;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Native callback for an item added to a dataset group. pData holds a GCHandle converted to a
	/// pointer, so that handle must still be allocated when this runs; it is only read here and is
	/// never freed. The table name is resolved to a Dataset through the group's datasource, and the
	/// event carries the dataset's Name, not the table name. A null target or an unknown table name
	/// ends the call with no event.
	/// </summary>
	internal static unsafe void AddDatasetGroupItemCallBack(void* pData, NativeLayouts.OgdcUnicodeString* strDatasetTableName)
	{
		DatasetGroup group;
		Dataset dataset;
		DatasetGroupItemAddedEventArgs args;
		System.String tableName;
		System.IntPtr handlePointer;
		System.Runtime.InteropServices.GCHandle handle;
		handlePointer = new System.IntPtr(pData);
		// Rebuilds the GCHandle from the raw pointer so that its Target, the managed group, can be
		// read.
		handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
		group = (SuperMap.Data.DatasetGroup)handle.Target;
		if (group != null)
		{
			tableName = Convertor.ToString(strDatasetTableName);
			// The lookup is by table name; a null result means no dataset matched and no event is
			// raised.
			dataset = group.Datasource.Datasets.GetDatasetByTableName(tableName);
			if (dataset != null)
			{
				args = new DatasetGroupItemAddedEventArgs(dataset.Name);
				group.OnAdded(args);
			}
		}
	}
	
	/// <summary>
	/// Same registration sequence, using the handler stored in apbf.
	/// </summary>
	internal static unsafe void NotifyRasterStateD()
	{
		long handler;
		handler = apbf;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Native callback for a new child group. The parent DatasetGroup is recovered from the
	/// GCHandle in pData, and dfhn is called with the parent's ChildGroups handle and the group
	/// name to get a native group pointer. A managed DatasetGroup wraps that pointer and records
	/// both the parent and the parent's datasource.
	/// </summary>
	internal static unsafe void CreateDatasetGroupCallBack(void* pData, NativeLayouts.OgdcUnicodeString* strGroupName)
	{
		DatasetGroup parentGroup;
		DatasetGroup childGroup;
		UGC.UGDatasetGroup* nativeGroup;
		DatasetGroupCreatedEventArgs args;
		System.IntPtr handlePointer;
		System.Runtime.InteropServices.GCHandle handle;
		handlePointer = new System.IntPtr(pData);
		handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
		parentGroup = (SuperMap.Data.DatasetGroup)handle.Target;
		if (parentGroup != null)
		{
			nativeGroup = dfhn(parentGroup.ChildGroups.ugcHandle, strGroupName);
			// A null native group means no wrapper is built and no Created event is raised.
			if (nativeGroup != null)
			{
				childGroup = new DatasetGroup(nativeGroup, parentGroup, parentGroup.Datasource);
				// The child is added to the list before OnCreated fires, so event handlers already
				// find it in ChildGroupsList.
				parentGroup.ChildGroups.ChildGroupsList.Add(childGroup);
				args = new DatasetGroupCreatedEventArgs(childGroup.Name);
				parentGroup.ChildGroups.OnCreated(args);
			}
		}
	}
	
	/// <summary>
	/// Same registration sequence, using the handler stored in apby.
	/// </summary>
	internal static unsafe void NotifyRasterStateE()
	{
		long handler;
		handler = apby;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Same registration sequence, using the handler stored in apcq.
	/// </summary>
	internal static unsafe void NotifyRasterStateF()
	{
		long handler;
		handler = apcq;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Same registration sequence, using the handler stored in apew.
	/// </summary>
	internal static unsafe void NotifyRasterStateG()
	{
		long handler;
		handler = apew;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Same registration sequence, using the handler stored in apgy.
	/// </summary>
	internal static unsafe void NotifyRasterStateH()
	{
		long handler;
		handler = apgy;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Same registration sequence, using the handler stored in aqjc.
	/// </summary>
	internal static unsafe void NotifyRasterStateI()
	{
		long handler;
		handler = aqjc;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}
	
	/// <summary>
	/// Views both records as HarborBlock, lets coci assign other into self, and returns self so
	/// assignments can be chained; AssignStdStorage makes the same call on the NativeLayouts2 type.
	/// </summary>
	internal static unsafe NativeLayouts.OpaqueRecord16Idx104* AssignOgdcStorage(NativeLayouts.OpaqueRecord16Idx104* self, NativeLayouts.OpaqueRecord16Idx104* other)
	{
		coci(((NativeLayouts2.HarborBlock*) self), ((NativeLayouts2.HarborBlock*) other));
		return self;
	}
	
	/// <summary>
	/// Destroys the block through cocw after viewing it as SizedNativeBlock097, the routine
	/// DestroyStdStorage also uses.
	/// </summary>
	internal static unsafe void DestroyOgdcStorage(NativeLayouts.LayoutBlock122* self)
	{
		cocw(((NativeLayouts2.SizedNativeBlock097*) self));
	}
	
	/// <summary>
	/// Assigns through codd on the AlphaChunk view of both records and returns self; AssignStdGroup
	/// makes the same call.
	/// </summary>
	internal static unsafe NativeLayouts.OpaqueRecord16Idx117* AssignOgdcGroup(NativeLayouts.OpaqueRecord16Idx117* self, NativeLayouts.OpaqueRecord16Idx117* other)
	{
		codd(((NativeLayouts2.AlphaChunk*) self), ((NativeLayouts2.AlphaChunk*) other));
		return self;
	}
	
	/// <summary>
	/// Assigns through codk on the FlintChunk view and returns self; AssignStdChunk shares this
	/// routine.
	/// </summary>
	internal static unsafe NativeLayouts.OpaqueRecord16Idx122* AssignOgdcChunk(NativeLayouts.OpaqueRecord16Idx122* self, NativeLayouts.OpaqueRecord16Idx122* other)
	{
		codk(((NativeLayouts2.FlintChunk*) self), ((NativeLayouts2.FlintChunk*) other));
		return self;
	}
	
	/// <summary>
	/// Destroys through codx, the same routine as DestroyStdChunk.
	/// </summary>
	internal static unsafe void DestroyOgdcChunk(NativeLayouts.LayoutBlock109* self)
	{
		codx(((NativeLayouts2.SizedNativeBlock081*) self));
	}
	
	/// <summary>
	/// Destroys through coel, the same routine as DestroyStdBuffer.
	/// </summary>
	internal static unsafe void DestroyOgdcBuffer(NativeLayouts.LayoutBlock110* self)
	{
		coel(((NativeLayouts2.SizedNativeBlock082*) self));
	}
	
	/// <summary>
	/// Destroys through coez, the same routine as DestroyStdIndex.
	/// </summary>
	internal static unsafe void DestroyOgdcIndex(NativeLayouts.LayoutBlock111* self)
	{
		coez(((NativeLayouts2.SizedNativeBlock083*) self));
	}
	
	/// <summary>
	/// Destroys through cofo, the same routine as DestroyStdTable.
	/// </summary>
	internal static unsafe void DestroyOgdcTable(NativeLayouts.OgdcTableLayout* self)
	{
		cofo(((NativeLayouts2.SizedNativeTableBlock*) self));
	}
	
	/// <summary>
	/// Counterpart of AssignOgdcStorage for StorageAssignable: same coci call, and self is
	/// returned.
	/// </summary>
	internal static unsafe NativeLayouts2.StorageAssignable* AssignStdStorage(NativeLayouts2.StorageAssignable* self, NativeLayouts2.StorageAssignable* _Right)
	{
		coci(((NativeLayouts2.HarborBlock*) self), ((NativeLayouts2.HarborBlock*) _Right));
		return self;
	}
	
	/// <summary>
	/// Passes the block straight to cocw.
	/// </summary>
	internal static unsafe void DestroyStdStorage(NativeLayouts2.SizedNativeBlock097* self)
	{
		cocw(self);
	}
	
	/// <summary>
	/// Counterpart of AssignOgdcGroup: codd on the AlphaChunk views, and self is returned.
	/// </summary>
	internal static unsafe NativeLayouts2.GroupAssignable* AssignStdGroup(NativeLayouts2.GroupAssignable* self, NativeLayouts2.GroupAssignable* _Right)
	{
		codd(((NativeLayouts2.AlphaChunk*) self), ((NativeLayouts2.AlphaChunk*) _Right));
		return self;
	}
	
	/// <summary>
	/// Counterpart of AssignOgdcChunk: codk on the FlintChunk views, and self is returned.
	/// </summary>
	internal static unsafe NativeLayouts2.ChunkAssignable* AssignStdChunk(NativeLayouts2.ChunkAssignable* self, NativeLayouts2.ChunkAssignable* _Right)
	{
		codk(((NativeLayouts2.FlintChunk*) self), ((NativeLayouts2.FlintChunk*) _Right));
		return self;
	}
	
	internal static unsafe void DestroyStdChunk(NativeLayouts2.SizedNativeBlock081* self)
	{
		codx(self);
	}
	
	internal static unsafe void DestroyStdBuffer(NativeLayouts2.SizedNativeBlock082* self)
	{
		coel(self);
	}
	
	internal static unsafe void DestroyStdIndex(NativeLayouts2.SizedNativeBlock083* self)
	{
		coez(self);
	}
	
	internal static unsafe void DestroyStdTable(NativeLayouts2.SizedNativeTableBlock* self)
	{
		cofo(self);
	}
	
	/// <summary>
	/// Frees the memory whose address is stored in the first pointer field of self; self itself is
	/// not freed.
	/// </summary>
	internal static unsafe void DeleteStdPointerN(NativeLayouts2.NetworkBlock* self)
	{
		delete(*((void**) self));
	}
	
	/// <summary>
	/// Same pattern: delete on the address held in the first field of the texture handle.
	/// </summary>
	internal static unsafe void DeleteStdPointerO(NativeLayouts2.TextureHandle* self)
	{
		delete(*((void**) self));
	}
	
	/// <summary>
	/// Same pattern: delete on the first field of the texture span.
	/// </summary>
	internal static unsafe void DeleteStdPointerP(NativeLayouts2.TextureSpan* self)
	{
		delete(*((void**) self));
	}
	
	/// <summary>
	/// Destroys through coji after viewing the block as SizedNativeBlock089, as DestroyStdRecord
	/// does.
	/// </summary>
	internal static unsafe void DestroyOgdcRecord(NativeLayouts.LayoutBlock117* self)
	{
		coji(((NativeLayouts2.SizedNativeBlock089*) self));
	}
	
	/// <summary>
	/// Frees the block whose address sits in the first field of the cursor tile.
	/// </summary>
	internal static unsafe void DeleteStdPointerR(NativeLayouts2.CursorTile* self)
	{
		delete(*((void**) self));
	}
	
	/// <summary>
	/// Frees the block addressed by the first field of the event cell.
	/// </summary>
	internal static unsafe void DeleteStdPointerS(NativeLayouts2.EventCell* self)
	{
		delete(*((void**) self));
	}
	
	/// <summary>
	/// Frees the block addressed by the first field of the event token.
	/// </summary>
	internal static unsafe void DeleteStdPointerT(NativeLayouts2.EventToken* self)
	{
		delete(*((void**) self));
	}
	
	/// <summary>
	/// Copies the 8-byte value at the start of self into result and returns result, so both then
	/// hold the same address.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part71* CopyStdHandle(NativeLayouts2.BravoChunk* self, NativeLayouts2.NativeBlock8Part71* result)
	{
		*((long*) result) = *((long*) self);
		return result;
	}
	
	/// <summary>
	/// Frees the address stored in the first field of the shard.
	/// </summary>
	internal static unsafe void DeleteStdPointerV(NativeLayouts2.HarborShard* self)
	{
		delete(*((void**) self));
	}
	
	/// <summary>
	/// Returns result untouched; self is not read, so nothing is copied from it.
	/// </summary>
	internal static unsafe NativeLayouts2.HarborShardAllocator* ReturnStdIteratorV(NativeLayouts2.HarborShard* self, NativeLayouts2.HarborShardAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.HarborShardAllocator* ReturnStdIteratorW(NativeLayouts2.HarborShardAllocator* self, NativeLayouts2.HarborShardAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Copies the first UGProgressEx** field of the storage block into result and returns result.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock019* CopyStdStorageToIterator(NativeLayouts2.SizedNativeBlock097* self, NativeLayouts2.NativeBlock019* result)
	{
		*(((UGC.UGProgressEx**) result)) = *(((UGC.UGProgressEx**) self));
		return result;
	}
	
	/// <summary>
	/// Takes a range of progress pointers and does nothing with it.
	/// </summary>
	internal static unsafe void NoOpProgressRange(NativeLayouts2.SizedNativeBlock097* self, UGC.UGProgressEx** _First, UGC.UGProgressEx** _Last)
	{
	}
	
	internal static unsafe void NoOpStdAssignX(NativeLayouts2.Block24Record40* self, NativeLayouts2.ProgressAllocator* allocator)
	{
	}
	
	internal static unsafe NativeLayouts2.ProgressAllocator* ReturnStdIteratorX(NativeLayouts2.Block24Record40* self, NativeLayouts2.ProgressAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.ProgressAllocator* ReturnStdIteratorZ(NativeLayouts2.ProgressAllocator* self, NativeLayouts2.ProgressAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Frees the whole array with one delete; _Count is not used, so it need not match the count
	/// passed to AllocateProgressArray.
	/// </summary>
	internal static unsafe void DeallocateProgressArray(NativeLayouts2.ProgressAllocator* self, UGC.UGProgressEx** _Ptr, ulong _Count)
	{
		delete(((void*) _Ptr));
	}
	
	/// <summary>
	/// Frees the address held in the first field of the AlphaSpan.
	/// </summary>
	internal static unsafe void DeleteStdPointerFad(NativeLayouts2.AlphaSpan* self)
	{
		delete(*((void**) self));
	}
	
	internal static unsafe NativeLayouts2.AlphaSpanAllocator* ReturnStdIteratorFad(NativeLayouts2.AlphaSpan* self, NativeLayouts2.AlphaSpanAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.AlphaSpanAllocator* ReturnStdIteratorFae(NativeLayouts2.AlphaSpanAllocator* self, NativeLayouts2.AlphaSpanAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Frees the address held in the first field of the FlintSpan.
	/// </summary>
	internal static unsafe void DeleteStdPointerFag(NativeLayouts2.FlintSpan* self)
	{
		delete(*((void**) self));
	}
	
	internal static unsafe NativeLayouts2.FlintSpanAllocator* ReturnStdIteratorFag(NativeLayouts2.FlintSpan* self, NativeLayouts2.FlintSpanAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.FlintSpanAllocator* ReturnStdIteratorFah(NativeLayouts2.FlintSpanAllocator* self, NativeLayouts2.FlintSpanAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Copies the first UGMosaicBandInfo* field of the chunk into result and returns result.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock005* CopyStdChunkToIterator(NativeLayouts2.SizedNativeBlock081* self, NativeLayouts2.NativeBlock005* result)
	{
		*(((UGC.UGMosaicBandInfo**) result)) = *(((UGC.UGMosaicBandInfo**) self));
		return result;
	}
	
	/// <summary>
	/// Leaves the band range as it is; the body is empty.
	/// </summary>
	internal static unsafe void NoOpMosaicBandRange(NativeLayouts2.SizedNativeBlock081* self, UGC.UGMosaicBandInfo* _First, UGC.UGMosaicBandInfo* _Last)
	{
	}
	
	internal static unsafe void NoOpStdFai(NativeLayouts2.Block24Record26* self, NativeLayouts2.MosaicBandAllocator* allocator)
	{
	}
	
	internal static unsafe NativeLayouts2.MosaicBandAllocator* ReturnStdIteratorFai(NativeLayouts2.Block24Record26* self, NativeLayouts2.MosaicBandAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.MosaicBandAllocator* ReturnStdIteratorFak(NativeLayouts2.MosaicBandAllocator* self, NativeLayouts2.MosaicBandAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Frees the band array with one delete; the count argument is not read.
	/// </summary>
	internal static unsafe void DeallocateMosaicBandArray(NativeLayouts2.MosaicBandAllocator* self, UGC.UGMosaicBandInfo* _Ptr, ulong _Count)
	{
		delete(((void*) _Ptr));
	}
	
	/// <summary>
	/// Copies the first UGMosaicPyramidInfo* field of the buffer into result and returns result.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock006* CopyStdBufferToIterator(NativeLayouts2.SizedNativeBlock082* self, NativeLayouts2.NativeBlock006* result)
	{
		*(((UGC.UGMosaicPyramidInfo**) result)) = *(((UGC.UGMosaicPyramidInfo**) self));
		return result;
	}
	
	internal static unsafe void NoOpMosaicPyramidRange(NativeLayouts2.SizedNativeBlock082* self, UGC.UGMosaicPyramidInfo* _First, UGC.UGMosaicPyramidInfo* _Last)
	{
	}
	
	internal static unsafe void NoOpStdFan(NativeLayouts2.Block24Record27* self, NativeLayouts2.MosaicPyramidAllocator* allocator)
	{
	}
	
	internal static unsafe NativeLayouts2.MosaicPyramidAllocator* ReturnStdIteratorFan(NativeLayouts2.Block24Record27* self, NativeLayouts2.MosaicPyramidAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.MosaicPyramidAllocator* ReturnStdIteratorFap(NativeLayouts2.MosaicPyramidAllocator* self, NativeLayouts2.MosaicPyramidAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Frees the pyramid array with one delete, whatever _Count is.
	/// </summary>
	internal static unsafe void DeallocateMosaicPyramidArray(NativeLayouts2.MosaicPyramidAllocator* self, UGC.UGMosaicPyramidInfo* _Ptr, ulong _Count)
	{
		delete(((void*) _Ptr));
	}
	
	/// <summary>
	/// Copies the first speed-tile pointer field of the index block into result and returns result.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock007* CopyStdIndexToIterator(NativeLayouts2.SizedNativeBlock083* self, NativeLayouts2.NativeBlock007* result)
	{
		*(((UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo**) result)) = *(((UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo**) self));
		return result;
	}
	
	internal static unsafe void NoOpStdFas(NativeLayouts2.Block24Record28* self, NativeLayouts2.SpeedTileAllocator* allocator)
	{
	}
	
	internal static unsafe NativeLayouts2.SpeedTileAllocator* ReturnStdIteratorFas(NativeLayouts2.Block24Record28* self, NativeLayouts2.SpeedTileAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.SpeedTileAllocator* ReturnStdIteratorFau(NativeLayouts2.SpeedTileAllocator* self, NativeLayouts2.SpeedTileAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Frees the speed-tile array with one delete; _Count is not read.
	/// </summary>
	internal static unsafe void DeallocateSpeedTileArray(NativeLayouts2.SpeedTileAllocator* self, UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo* _Ptr, ulong _Count)
	{
		delete(((void*) _Ptr));
	}
	
	/// <summary>
	/// Reads the address stored in self and returns that address plus 32 bytes; a stored 4096 gives
	/// 4128. GetStdHandleOffsetAlt computes the same value.
	/// </summary>
	internal static unsafe NativeLayouts2.NodePayload* GetStdHandleOffset(NativeLayouts2.NativeBlock8Part71* self)
	{
		return (NativeLayouts2.NodePayload*) (*((long*) self) + 32L);
	}
	
	/// <summary>
	/// Copies the first LayoutBlock117* field of the table block into result and returns result.
	/// </summary>
	internal static unsafe NativeLayouts2.Block8Record06* CopyStdTableToIterator(NativeLayouts2.SizedNativeTableBlock* self, NativeLayouts2.Block8Record06* result)
	{
		*(((NativeLayouts.LayoutBlock117**) result)) = *(((NativeLayouts.LayoutBlock117**) self));
		return result;
	}
	
	internal static unsafe void NoOpStdFax(NativeLayouts2.Record24Byte16* self, NativeLayouts2.OgdcRecordAllocator* allocator)
	{
	}
	
	internal static unsafe NativeLayouts2.OgdcRecordAllocator* ReturnStdIteratorFax(NativeLayouts2.Record24Byte16* self, NativeLayouts2.OgdcRecordAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.OgdcRecordAllocator* ReturnStdIteratorFaz(NativeLayouts2.OgdcRecordAllocator* self, NativeLayouts2.OgdcRecordAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Frees the record array with one delete, whatever _Count is.
	/// </summary>
	internal static unsafe void DeallocateOgdcRecordArray(NativeLayouts2.OgdcRecordAllocator* self, NativeLayouts.LayoutBlock117* _Ptr, ulong _Count)
	{
		delete(((void*) _Ptr));
	}
	
	/// <summary>
	/// Passes the block straight to coji.
	/// </summary>
	internal static unsafe void DestroyStdRecord(NativeLayouts2.SizedNativeBlock089* self)
	{
		coji(self);
	}
	
	internal static unsafe NativeLayouts2.NodeValue* ReturnStdCoz(NativeLayouts2.NodeValue* self)
	{
		return self;
	}
	
	/// <summary>
	/// Copies the first UGOverviewDefine* field of the HarborBlock into result and returns result.
	/// </summary>
	internal static unsafe NativeLayouts2.OverviewIterator* CopyStdRangeToIterator(NativeLayouts2.HarborBlock* self, NativeLayouts2.OverviewIterator* result)
	{
		*(((UGC.UGOverviewDefine**) result)) = *(((UGC.UGOverviewDefine**) self));
		return result;
	}
	
	internal static unsafe NativeLayouts2.HarborAllocator* ReturnStdIteratorEze(NativeLayouts2.HarborBlock* self, NativeLayouts2.HarborAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.HarborAllocator* ReturnStdIteratorN(NativeLayouts2.NetworkBlock* self, NativeLayouts2.HarborAllocator* result)
	{
		return result;
	}
	
	internal static unsafe void NoOpStdFbe(NativeLayouts2.NetworkBlock* self, NativeLayouts2.HarborAllocator* allocator)
	{
	}
	
	internal static unsafe void NoOpStdVw(NativeLayouts2.HarborShard* self, NativeLayouts2.HarborShardAllocator* allocator)
	{
	}
	
	/// <summary>
	/// Frees the node memory directly; the shard itself is not read.
	/// </summary>
	internal static unsafe void DeallocateStdNode(NativeLayouts2.HarborShard* self, NativeLayouts2.HarborNode* _Pnode)
	{
		delete(((void*) _Pnode));
	}
	
	internal static unsafe NativeLayouts2.HarborShardAllocator* ReturnStdIteratorWSelf(NativeLayouts2.HarborShardAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.HarborShardAllocator* ReturnStdIteratorWFromRight(NativeLayouts2.HarborShardAllocator* self, NativeLayouts2.HarborNodeAllocator* _Right)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.HarborNodeAllocator* ReturnStdIteratorFbg(NativeLayouts2.HarborNodeAllocator* self, NativeLayouts2.HarborNodeAllocator* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Equals ulong.MaxValue / 8, the largest count of 8-byte elements whose byte size fits in a
	/// ulong, and the same limit AllocateProgressArray checks.
	/// </summary>
	internal static unsafe ulong MaxSizeStdStorage(NativeLayouts2.SizedNativeBlock097* self)
	{
		return 2305843009213693951ul;
	}
	
	internal static unsafe void DeallocateProgressPointers(NativeLayouts2.ProgressAllocatorBase* self, UGC.UGProgressEx** _Ptr, ulong count)
	{
		delete(((void*) _Ptr));
	}
	
	internal static unsafe NativeLayouts2.ProgressAllocator* ReturnStdIteratorZSelf(NativeLayouts2.ProgressAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.ProgressAllocator* ReturnStdIteratorZFromRight(NativeLayouts2.ProgressAllocator* self, NativeLayouts2.ProgressAllocatorBase* _Right)
	{
		return self;
	}
	
	internal static unsafe UGC.UGProgressEx** AllocateProgressArray(NativeLayouts2.ProgressAllocator* self, ulong _Count)
	{
		void* block = null;
		if (_Count != 0ul)
		{
			if (_Count <= 2305843009213693951ul)
			{
				block = @new(_Count * 8ul);
			}
			if (block == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return ((UGC.UGProgressEx**) block);
	}
	
	internal static unsafe NativeLayouts2.ProgressAllocatorBase* ReturnStdIteratorY(NativeLayouts2.ProgressAllocatorBase* self, NativeLayouts2.ProgressAllocatorBase* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Copies the first PointerLessComparer* field of the AlphaChunk into result and returns
	/// result.
	/// </summary>
	internal static unsafe NativeLayouts2.AlphaIterator* CopyStdGroupToIterator(NativeLayouts2.AlphaChunk* self, NativeLayouts2.AlphaIterator* result)
	{
		*(((NativeLayouts2.PointerLessComparer**) result)) = *(((NativeLayouts2.PointerLessComparer**) self));
		return result;
	}
	
	internal static unsafe NativeLayouts2.PointerLessComparer* ReturnStdIteratorAkp(NativeLayouts2.AlphaChunk* self, NativeLayouts2.PointerLessComparer* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.PointerLessComparer* ReturnStdIteratorO(NativeLayouts2.TextureHandle* self, NativeLayouts2.PointerLessComparer* result)
	{
		return result;
	}
	
	internal static unsafe void NoOpStdOAkp(NativeLayouts2.TextureHandle* self, NativeLayouts2.PointerLessComparer* comparer)
	{
	}
	
	internal static unsafe void NoOpStdFadFae(NativeLayouts2.AlphaSpan* self, NativeLayouts2.AlphaSpanAllocator* allocator)
	{
	}
	
	/// <summary>
	/// Frees the AlphaNode memory with one delete.
	/// </summary>
	internal static unsafe void DeallocateStdFadNode(NativeLayouts2.AlphaSpan* self, NativeLayouts2.AlphaNode* _Pnode)
	{
		delete(((void*) _Pnode));
	}
	
	internal static unsafe NativeLayouts2.AlphaSpanAllocator* ReturnStdIteratorFaeSelf(NativeLayouts2.AlphaSpanAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.AlphaSpanAllocator* ReturnStdIteratorFaeFromRight(NativeLayouts2.AlphaSpanAllocator* self, NativeLayouts2.AlphaNodeAllocator* _Right)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.AlphaNodeAllocator* ReturnStdIteratorFbo(NativeLayouts2.AlphaNodeAllocator* self, NativeLayouts2.AlphaNodeAllocator* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Copies the first PointerLessComparer* field of the FlintChunk into result and returns
	/// result.
	/// </summary>
	internal static unsafe NativeLayouts2.FlintIterator* CopyStdChunkBToIterator(NativeLayouts2.FlintChunk* self, NativeLayouts2.FlintIterator* result)
	{
		*(((NativeLayouts2.PointerLessComparer**) result)) = *(((NativeLayouts2.PointerLessComparer**) self));
		return result;
	}
	
	internal static unsafe NativeLayouts2.PointerLessComparer* ReturnStdIteratorH(NativeLayouts2.FlintChunk* self, NativeLayouts2.PointerLessComparer* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.PointerLessComparer* ReturnStdIteratorP(NativeLayouts2.TextureSpan* self, NativeLayouts2.PointerLessComparer* result)
	{
		return result;
	}
	
	internal static unsafe void NoOpStdPAkp(NativeLayouts2.TextureSpan* self, NativeLayouts2.PointerLessComparer* comparer)
	{
	}
	
	internal static unsafe void NoOpStdFagFah(NativeLayouts2.FlintSpan* self, NativeLayouts2.FlintSpanAllocator* allocator)
	{
	}
	
	/// <summary>
	/// Frees the FlintNode memory with one delete.
	/// </summary>
	internal static unsafe void DeallocateStdFagNode(NativeLayouts2.FlintSpan* self, NativeLayouts2.FlintNode* _Pnode)
	{
		delete(((void*) _Pnode));
	}
	
	internal static unsafe NativeLayouts2.FlintSpanAllocator* ReturnStdIteratorFahSelf(NativeLayouts2.FlintSpanAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.FlintSpanAllocator* ReturnStdIteratorFahFromRight(NativeLayouts2.FlintSpanAllocator* self, NativeLayouts2.FlintNodeAllocator* _Right)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.FlintNodeAllocator* ReturnStdIteratorFbs(NativeLayouts2.FlintNodeAllocator* self, NativeLayouts2.FlintNodeAllocator* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Equals ulong.MaxValue / 32, the limit AllocateMosaicBandArray checks before it multiplies by
	/// 32; MaxSizeStdTable returns the same value.
	/// </summary>
	internal static unsafe ulong MaxSizeStdChunk(NativeLayouts2.SizedNativeBlock081* self)
	{
		return 576460752303423487ul;
	}
	
	/// <summary>
	/// Frees the band block with one delete; count is not read.
	/// </summary>
	internal static unsafe void DeallocateMosaicBandPointers(NativeLayouts2.MosaicBandAllocatorBase* self, UGC.UGMosaicBandInfo* _Ptr, ulong count)
	{
		delete(((void*) _Ptr));
	}
	
	internal static unsafe NativeLayouts2.MosaicBandAllocator* ReturnStdIteratorFakSelf(NativeLayouts2.MosaicBandAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.MosaicBandAllocator* ReturnStdIteratorFakFromRight(NativeLayouts2.MosaicBandAllocator* self, NativeLayouts2.MosaicBandAllocatorBase* _Right)
	{
		return self;
	}
	
	internal static unsafe UGC.UGMosaicBandInfo* AllocateMosaicBandArray(NativeLayouts2.MosaicBandAllocator* self, ulong _Count)
	{
		void* block = null;
		if (_Count != 0ul)
		{
			if (_Count <= 576460752303423487ul)
			{
				block = @new(_Count * 32ul);
			}
			if (block == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return ((UGC.UGMosaicBandInfo*) block);
	}
	
	internal static unsafe NativeLayouts2.MosaicBandAllocatorBase* ReturnStdIteratorFaj(NativeLayouts2.MosaicBandAllocatorBase* self, NativeLayouts2.MosaicBandAllocatorBase* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Equals ulong.MaxValue / 12, the limit AllocateMosaicPyramidArray uses for 12-byte elements.
	/// </summary>
	internal static unsafe ulong MaxSizeStdBuffer(NativeLayouts2.SizedNativeBlock082* self)
	{
		return 1537228672809129301ul;
	}
	
	internal static unsafe void DeallocateMosaicPyramidPointers(NativeLayouts2.MosaicPyramidAllocatorBase* self, UGC.UGMosaicPyramidInfo* _Ptr, ulong count)
	{
		delete(((void*) _Ptr));
	}
	
	internal static unsafe NativeLayouts2.MosaicPyramidAllocator* ReturnStdIteratorFapSelf(NativeLayouts2.MosaicPyramidAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.MosaicPyramidAllocator* ReturnStdIteratorFapFromRight(NativeLayouts2.MosaicPyramidAllocator* self, NativeLayouts2.MosaicPyramidAllocatorBase* _Right)
	{
		return self;
	}
	
	internal static unsafe UGC.UGMosaicPyramidInfo* AllocateMosaicPyramidArray(NativeLayouts2.MosaicPyramidAllocator* self, ulong _Count)
	{
		void* block = null;
		if (_Count != 0ul)
		{
			if (_Count <= 1537228672809129301ul)
			{
				block = @new(_Count * 12ul);
			}
			if (block == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return ((UGC.UGMosaicPyramidInfo*) block);
	}
	
	internal static unsafe NativeLayouts2.MosaicPyramidAllocatorBase* ReturnStdIteratorFao(NativeLayouts2.MosaicPyramidAllocatorBase* self, NativeLayouts2.MosaicPyramidAllocatorBase* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Equals ulong.MaxValue / 40, the limit AllocateSpeedTileArray checks before it multiplies by
	/// 40.
	/// </summary>
	internal static unsafe ulong MaxSizeStdIndex(NativeLayouts2.SizedNativeBlock083* self)
	{
		return 461168601842738790ul;
	}
	
	internal static unsafe NativeLayouts2.SpeedTileAllocatorBase* ReturnStdIteratorFat(NativeLayouts2.SpeedTileAllocatorBase* self)
	{
		return self;
	}
	
	internal static unsafe void DeallocateSpeedTilePointers(NativeLayouts2.SpeedTileAllocatorBase* self, UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo* _Ptr, ulong count)
	{
		delete(((void*) _Ptr));
	}
	
	internal static unsafe NativeLayouts2.SpeedTileAllocator* ReturnStdIteratorFauSelf(NativeLayouts2.SpeedTileAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.SpeedTileAllocator* ReturnStdIteratorFauFromRight(NativeLayouts2.SpeedTileAllocator* self, NativeLayouts2.SpeedTileAllocatorBase* _Right)
	{
		return self;
	}
	
	internal static unsafe UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo* AllocateSpeedTileArray(NativeLayouts2.SpeedTileAllocator* self, ulong _Count)
	{
		void* block = null;
		if (_Count != 0ul)
		{
			if (_Count <= 461168601842738790ul)
			{
				block = @new(_Count * 40ul);
			}
			if (block == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return ((UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo*) block);
	}
	
	internal static unsafe NativeLayouts2.SpeedTileAllocatorBase* ReturnStdIteratorFatAlloc(NativeLayouts2.SpeedTileAllocatorBase* self, NativeLayouts2.SpeedTileAllocatorBase* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Same as GetStdHandleOffset: the stored address plus 32 bytes.
	/// </summary>
	internal static unsafe NativeLayouts2.NodePayload* GetStdHandleOffsetAlt(NativeLayouts2.NativeBlock8Part71* self)
	{
		return (NativeLayouts2.NodePayload*) (*((long*) self) + 32L);
	}
	
	/// <summary>
	/// Same value as MaxSizeStdChunk, matching the 32-byte limit in AllocateOgdcRecordArray.
	/// </summary>
	internal static unsafe ulong MaxSizeStdTable(NativeLayouts2.SizedNativeTableBlock* self)
	{
		return 576460752303423487ul;
	}
	
	internal static unsafe NativeLayouts2.OgdcRecordAllocatorBase* ReturnStdIteratorFay(NativeLayouts2.OgdcRecordAllocatorBase* self)
	{
		return self;
	}
	
	/// <summary>
	/// Frees the record block with one delete; count is not read.
	/// </summary>
	internal static unsafe void DeallocateOgdcRecordPointers(NativeLayouts2.OgdcRecordAllocatorBase* self, NativeLayouts.LayoutBlock117* _Ptr, ulong count)
	{
		delete(((void*) _Ptr));
	}
	
	internal static unsafe NativeLayouts2.OgdcRecordAllocator* ReturnStdIteratorFazSelf(NativeLayouts2.OgdcRecordAllocator* self)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts2.OgdcRecordAllocator* ReturnStdIteratorFazFromRight(NativeLayouts2.OgdcRecordAllocator* self, NativeLayouts2.OgdcRecordAllocatorBase* _Right)
	{
		return self;
	}
	
	internal static unsafe NativeLayouts.LayoutBlock117* AllocateOgdcRecordArray(NativeLayouts2.OgdcRecordAllocator* self, ulong _Count)
	{
		void* block = null;
		if (_Count != 0ul)
		{
			if (_Count <= 576460752303423487ul)
			{
				block = @new(_Count * 32ul);
			}
			if (block == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return ((NativeLayouts.LayoutBlock117*) block);
	}
	
	internal static unsafe NativeLayouts2.OgdcRecordAllocatorBase* ReturnStdIteratorFayAlloc(NativeLayouts2.OgdcRecordAllocatorBase* self, NativeLayouts2.OgdcRecordAllocatorBase* _Al)
	{
		return self;
	}
	
	/// <summary>
	/// Points the iterator at _Parg by writing it into the first field; _Pvector is not stored, so
	/// the iterator keeps no link to its container.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock019* SetProgressIteratorParent(NativeLayouts2.NativeBlock019* self, UGC.UGProgressEx** _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(((UGC.UGProgressEx***) self)) = _Parg;
		return self;
	}
	
	/// <summary>
	/// Writes the band pointer into the iterator's first field; the container argument is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock005* SetMosaicBandIteratorParent(NativeLayouts2.NativeBlock005* self, UGC.UGMosaicBandInfo* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(((UGC.UGMosaicBandInfo**) self)) = _Parg;
		return self;
	}
	
	/// <summary>
	/// Writes the pyramid pointer into the iterator's first field; the container argument is not
	/// read.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock006* SetMosaicPyramidIteratorParent(NativeLayouts2.NativeBlock006* self, UGC.UGMosaicPyramidInfo* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(((UGC.UGMosaicPyramidInfo**) self)) = _Parg;
		return self;
	}
	
	/// <summary>
	/// Writes the speed-tile pointer into the iterator's first field; the container argument is not
	/// read.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock007* SetSpeedTileIteratorParent(NativeLayouts2.NativeBlock007* self, UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(((UGC.UGMosaicToolkit.UGMosaicSpeedTileInfo**) self)) = _Parg;
		return self;
	}
	
	/// <summary>
	/// Writes the record pointer into the iterator's first field; the container argument is not
	/// read.
	/// </summary>
	internal static unsafe NativeLayouts2.Block8Record06* SetOgdcRecordIteratorParent(NativeLayouts2.Block8Record06* self, NativeLayouts.LayoutBlock117* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(((NativeLayouts.LayoutBlock117**) self)) = _Parg;
		return self;
	}
	
	/// <summary>
	/// Copies the first UGOverviewDefine* field of the record block into result and returns result.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock013* CopyStdRecordToIterator(NativeLayouts2.SizedNativeBlock089* self, NativeLayouts2.NativeBlock013* result)
	{
		*(((UGC.UGOverviewDefine**) result)) = *(((UGC.UGOverviewDefine**) self));
		return result;
	}
	
	internal static unsafe void NoOpOverviewRange(NativeLayouts2.SizedNativeBlock089* self, UGC.UGOverviewDefine** _First, UGC.UGOverviewDefine** _Last)
	{
	}
	
	internal static unsafe void NoOpStdFckFcm(NativeLayouts2.Block24Record34* self, NativeLayouts2.OverviewAllocator* allocator)
	{
	}
	
	internal static unsafe NativeLayouts2.OverviewAllocator* ReturnStdIteratorFck(NativeLayouts2.Block24Record34* self, NativeLayouts2.OverviewAllocator* result)
	{
		return result;
	}
	
	internal static unsafe NativeLayouts2.OverviewAllocator* ReturnStdIteratorFcm(NativeLayouts2.OverviewAllocator* self, NativeLayouts2.OverviewAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Frees the overview pointer array with one delete; _Count is not read.
	/// </summary>
	internal static unsafe void DeallocateOverviewPointers(NativeLayouts2.OverviewAllocator* self, UGC.UGOverviewDefine** _Ptr, ulong _Count)
	{
		delete(((void*) _Ptr));
	}
	
	internal static unsafe NativeLayouts2.NodePayload* ReturnStdCpp(NativeLayouts2.NodePayload* _Val)
	{
		return _Val;
	}
	
	/// <summary>
	/// Returns the HarborNode** stored in the first field of self, with no offset.
	/// </summary>
	internal static unsafe NativeLayouts2.HarborNode** GetStdFirstPointer(NativeLayouts2.HarborBlock* self)
	{
		return *(((NativeLayouts2.HarborNode***) self));
	}
	
	/// <summary>
	/// Returns the stored pointer moved forward by two HarborNode* slots, 16 bytes when pointers
	/// are 8 bytes, not by two nodes.
	/// </summary>
	internal static unsafe NativeLayouts2.HarborNode** GetStdLastPointer(NativeLayouts2.HarborBlock* self)
	{
		return *(((NativeLayouts2.HarborNode***) self)) + 2L;
	}
	
	/// <summary>
	/// Returns the stored pointer moved forward by one HarborNode* slot.
	/// </summary>
	internal static unsafe NativeLayouts2.HarborNode** GetStdSizePointer(NativeLayouts2.HarborBlock* self)
	{
		return *(((NativeLayouts2.HarborNode***) self)) + 1L;
	}
	
	/// <summary>
	/// Frees the node array with one delete, whatever _Count is.
	/// </summary>
	internal static unsafe void DeallocateStdNodeArray(NativeLayouts2.HarborShardAllocator* self, NativeLayouts2.HarborNode* _Ptr, ulong _Count)
	{
		delete(((void*) _Ptr));
	}
	
	internal static unsafe NativeLayouts2.HarborNodeAllocator* ReturnStdIteratorFbgAlloc(NativeLayouts2.HarborNodeAllocator* self, NativeLayouts2.HarborNodeAllocator* result)
	{
		return result;
	}
	
	/// <summary>
	/// Returns self unchanged.
	/// </summary>
	internal static unsafe NativeLayouts2.HarborNodeAllocator* ReturnStdIteratorFbgSelf(NativeLayouts2.HarborNodeAllocator* self)
	{
		return self;
	}
}
