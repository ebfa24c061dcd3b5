/*
 * Helpers for working with native containers from managed code. Iterators here are blocks whose
 * first 8 bytes hold a raw address: Deref helpers read that address, and Advance or Offset helpers
 * move it by a fixed element stride. Allocate helpers bound the requested count, call new and call
 * ReportAllocationFailure when no memory comes back. Their slot sizes match the Offset strides: 8
 * bytes for dataset raster pointers and 200 bytes for raster collection items. Release helpers
 * pass such arrays to delete without using the count. The remaining members are single-pointer
 * element constructors, swaps, identity and constant helpers, signal handler registration and thin
 * wrappers that forward to native calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Native imports declared with the C calling convention and SetLastError; the Release helpers
	/// below pass whole arrays to this single-argument delete.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// Called by every Allocate helper when a nonzero count exceeds its bound or new returns null;
	/// the helper then returns null itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void ReportAllocationFailure();

	/// <summary>
	/// Also reached through DisposeProjectListener, which casts a UGPrjListener pointer to this
	/// parameter type.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyRefTranslaterListener(UGC.UGRefTranslaterListener* p0);

	/// <summary>
	/// FreeMutexAndReturn always calls this first and only then decides whether to delete the mutex
	/// storage.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyMutex(UGC.UGMutex* p0);

	/// <summary>
	/// Reads the address stored in the iterator's first 8 bytes and reinterprets it as the current
	/// geometry slot; there is no bounds or null check.
	/// </summary>
	internal static unsafe UGC.UGGeometry** DerefGeometryPtr(NativeLayouts2.NativeBlock1272* _Iter)
	{
		return (UGC.UGGeometry**)(*(long*)_Iter);
	}

	/// <summary>
	/// Moves the iterator in place by one 8-byte slot, so a stored 0x1000 becomes 0x1008; it
	/// returns the same iterator so calls can chain.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1272* AdvanceGeometryPtr(NativeLayouts2.NativeBlock1272* _Iter)
	{
		*(long*)_Iter += 8L;
		return _Iter;
	}

	/// <summary>
	/// Same pattern as DerefGeometryPtr, but here the stored address names a string element.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcUnicodeString* DerefStringPtr(NativeLayouts2.NativeBlock1122* _Iter)
	{
		return (NativeLayouts.OgdcUnicodeString*)(*(long*)_Iter);
	}

	/// <summary>
	/// String elements are 64 bytes apart, so one call turns a stored 0x1000 into 0x1040.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1122* AdvanceStringPtr(NativeLayouts2.NativeBlock1122* _Iter)
	{
		*(long*)_Iter += 64L;
		return _Iter;
	}

	/// <summary>
	/// The stored address is returned as a word item; AdvanceWordItemPtr moves it.
	/// </summary>
	internal static unsafe UGC.tagWordItem* DerefWordItemPtr(NativeLayouts2.NativeRecord8Byte08* _Iter)
	{
		return (UGC.tagWordItem*)(*(long*)_Iter);
	}

	/// <summary>
	/// Word items use a 16-byte stride, so 0x2000 becomes 0x2010.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeRecord8Byte08* AdvanceWordItemPtr(NativeLayouts2.NativeRecord8Byte08* _Iter)
	{
		*(long*)_Iter += 16L;
		return _Iter;
	}

	/// <summary>
	/// Reads the current layer-null element from the iterator's first 8 bytes.
	/// </summary>
	internal static unsafe UGC.UGLayerIsNullRecordset* DerefLayerNullPtr(NativeLayouts2.NativeBlock129* _Iter)
	{
		return (UGC.UGLayerIsNullRecordset*)(*(long*)_Iter);
	}

	/// <summary>
	/// Layer-null elements are 16 bytes apart.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock129* AdvanceLayerNullPtr(NativeLayouts2.NativeBlock129* _Iter)
	{
		*(long*)_Iter += 16L;
		return _Iter;
	}

	/// <summary>
	/// Reads the current recordset element; AdvanceRecordsetPtr steps by 64 bytes.
	/// </summary>
	internal static unsafe UGC.UGRecordsetWithLayer* DerefRecordsetPtr(NativeLayouts2.NativeRecord8Byte04* _Iter)
	{
		return (UGC.UGRecordsetWithLayer*)(*(long*)_Iter);
	}

	/// <summary>
	/// Recordset elements use a 64-byte stride, the same as strings.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeRecord8Byte04* AdvanceRecordsetPtr(NativeLayouts2.NativeRecord8Byte04* _Iter)
	{
		*(long*)_Iter += 64L;
		return _Iter;
	}

	/// <summary>
	/// Neither argument is read; this and the five makers below it each return a
	/// default-initialized nonscalar tag value.
	/// </summary>
	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakePointIteratorTag(NativeLayouts2.NativeBlock111* iter, NativeLayouts.OgdcPoint** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeGeometryIteratorTag(NativeLayouts2.NativeBlock1272* iter, UGC.UGGeometry*** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeStringIteratorTag(NativeLayouts2.NativeBlock1122* iter, NativeLayouts.OgdcUnicodeString** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeWordItemIteratorTag(NativeLayouts2.NativeRecord8Byte08* iter, UGC.tagWordItem** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeLayerNullIteratorTag(NativeLayouts2.NativeBlock129* iter, UGC.UGLayerIsNullRecordset** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeRecordsetIteratorTag(NativeLayouts2.NativeRecord8Byte04* iter, UGC.UGRecordsetWithLayer** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Copies one geometry pointer from _V0 into the slot _Ptr; a null slot skips the copy, and the
	/// allocator argument is never used.
	/// </summary>
	internal static unsafe void ConstructGeometryElement(NativeLayouts2.GeometryAllocator* _Al, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			// The flag is set only after the copy finishes, so it stays false only when the copy
			// threw.
			b = true;
		}
		finally
		{
			// Runs only on the exception path and passes the slot address to the two-argument
			// delete; a normal return touches nothing.
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Exchanges the two stored geometry pointers through a temporary, so the pointed-to geometries
	/// themselves are not moved.
	/// </summary>
	internal static unsafe void SwapGeometryPtr(UGC.UGGeometry** _Left, UGC.UGGeometry** _Right)
	{
		UGC.UGGeometry* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Delegates the whole exchange to cnae with the two string addresses in the same order.
	/// </summary>
	internal static unsafe void SwapStrings(NativeLayouts.OgdcUnicodeString* _Left, NativeLayouts.OgdcUnicodeString* _Right)
	{
		Module1.cnae(_Left, _Right);
	}

	/// <summary>
	/// Same guarded pattern as ConstructGeometryElement, but the copy into the slot is done by cmoz
	/// with the destination first.
	/// </summary>
	internal static unsafe void ConstructRecordsetElement(NativeLayouts2.RecordsetAllocator* _Al, UGC.UGRecordsetWithLayer* _Ptr, UGC.UGRecordsetWithLayer* _V0)
	{
		UGC.UGRecordsetWithLayer* tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				Module1.cmoz(_Ptr, _V0);
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Delegates the whole exchange to cnaq.
	/// </summary>
	internal static unsafe void SwapRecordsets(UGC.UGRecordsetWithLayer* _Left, UGC.UGRecordsetWithLayer* _Right)
	{
		Module1.cnaq(_Left, _Right);
	}

	/// <summary>
	/// Returns its argument unchanged; the other Identity helpers in this file do the same for
	/// their own types.
	/// </summary>
	internal static unsafe UGC.UGGeometry** IdentityGeometryPtr(UGC.UGGeometry** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Its body is the same as ConstructGeometryElement: copy one pointer and call delete only if
	/// the copy threw.
	/// </summary>
	internal static unsafe void ConstructGeometryElementAlt(NativeLayouts2.GeometryAllocator* _Al, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	internal static unsafe NativeLayouts.OgdcPoint* IdentityPoint(NativeLayouts.OgdcPoint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGC.UGGeometry** IdentityGeometryPtrAlt(UGC.UGGeometry** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same body as ConstructGeometryElement; only the allocator parameter type differs, and it is
	/// not read.
	/// </summary>
	internal static unsafe void ConstructGeometryAllocElement(NativeLayouts2.GeometryAllocatorRef* _Al, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void SwapGeometryPtrAlt(UGC.UGGeometry** _Left, UGC.UGGeometry** _Right)
	{
		UGC.UGGeometry* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe UGC.tagWordItem* IdentityWordItem(UGC.tagWordItem* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGC.UGLayerIsNullRecordset* IdentityLayerNull(UGC.UGLayerIsNullRecordset* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGC.UGRecordsetWithLayer* IdentityRecordset(UGC.UGRecordsetWithLayer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same as ConstructRecordsetElement, with a GeometryAllocatorRef-style allocator parameter
	/// that is not read.
	/// </summary>
	internal static unsafe void ConstructRecordsetAllocElement(NativeLayouts2.RecordsetAllocatorRef* _Al, UGC.UGRecordsetWithLayer* _Ptr, UGC.UGRecordsetWithLayer* _V0)
	{
		UGC.UGRecordsetWithLayer* tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				Module1.cmoz(_Ptr, _V0);
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	internal static unsafe UGC.UGGeometry** IdentityGeometryPtrB(UGC.UGGeometry** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Another copy of the guarded one-pointer construct, taking a GeometryAllocatorRef.
	/// </summary>
	internal static unsafe void ConstructGeometryAllocElementB(NativeLayouts2.GeometryAllocatorRef* _Al, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	internal static unsafe NativeLayouts.OgdcPoint* IdentityPointB(NativeLayouts.OgdcPoint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guarded one-pointer construct as above.
	/// </summary>
	internal static unsafe void ConstructGeometryElementC(NativeLayouts2.GeometryAllocatorRef* _Al, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	internal static unsafe UGC.UGGeometry** IdentityGeometryPtrC(UGC.UGGeometry** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.OgdcUnicodeString* IdentityStringPtr(NativeLayouts.OgdcUnicodeString* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGC.tagWordItem* IdentityWordItemB(UGC.tagWordItem* _Arg)
	{
		return _Arg;
	}

	internal static unsafe UGC.UGLayerIsNullRecordset* IdentityLayerNullB(UGC.UGLayerIsNullRecordset* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same as ConstructRecordsetAllocElement: cmoz copies into a non-null slot, and delete runs
	/// only if cmoz threw.
	/// </summary>
	internal static unsafe void ConstructRecordsetElementB(NativeLayouts2.RecordsetAllocatorRef* _Al, UGC.UGRecordsetWithLayer* _Ptr, UGC.UGRecordsetWithLayer* _V0)
	{
		UGC.UGRecordsetWithLayer* tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				Module1.cmoz(_Ptr, _V0);
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	internal static unsafe UGC.UGRecordsetWithLayer* IdentityRecordsetB(UGC.UGRecordsetWithLayer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guarded one-pointer construct as above.
	/// </summary>
	internal static unsafe void ConstructGeometryElementD(NativeLayouts2.GeometryAllocatorRef* _Al, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** tmp = _Ptr;
		bool b = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			b = true;
		}
		finally
		{
			if (!b)
			{
				Module1.delete((void*)tmp, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Reads the handler value from aoft once, then passes that same value to signal for seven
	/// numbers in a fixed order. The other RaiseSignalsSet helpers differ only in the field they
	/// read.
	/// </summary>
	internal static unsafe void RaiseSignalsSetA()
	{
		long handler = Module1.aoft;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Copies the 8-byte address from the source into the result, so both now refer to the same 2D
	/// point.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1092* CopyPointSource(NativeLayouts2.PointSource* _Val, NativeLayouts2.NativeBlock1092* _Result)
	{
		*(long*)_Result = *(long*)_Val;
		return _Result;
	}

	/// <summary>
	/// Returns the stored address as the current 2D point without checking it.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcPoint2D* GetPoint2DPtr(NativeLayouts2.NativeBlock1092* _Iter)
	{
		return (NativeLayouts.OgdcPoint2D*)(*(long*)_Iter);
	}

	/// <summary>
	/// Stores _Parg as the iterator's address; _Pvector is ignored, so no container is recorded.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1092* SetPoint2DPtr(NativeLayouts2.NativeBlock1092* _Iter, NativeLayouts.OgdcPoint2D* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)_Iter = (long)_Parg;
		return _Iter;
	}

	/// <summary>
	/// Registers aogj for the same seven signal numbers as RaiseSignalsSetA.
	/// </summary>
	internal static unsafe void RaiseSignalsSetB()
	{
		long handler = Module1.aogj;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Reinterprets the listener pointer as a UGRefTranslaterListener and passes it to the native
	/// destroy call.
	/// </summary>
	internal unsafe static void DisposeProjectListener(UGPrjListener* _Arg)
	{
		Module1.DestroyRefTranslaterListener((UGC.UGRefTranslaterListener*)_Arg);
	}

	/// <summary>
	/// Registers aoia for the same seven signal numbers.
	/// </summary>
	internal static unsafe void RaiseSignalsSetC()
	{
		long handler = Module1.aoia;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Registers aoom for the same seven signal numbers.
	/// </summary>
	internal static unsafe void RaiseSignalsSetD()
	{
		long handler = Module1.aoom;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Casts the node to the sized block type and forwards it to cneu, the same call
	/// ReleaseRasterNode makes.
	/// </summary>
	internal unsafe static void ReleaseDatasetNode(NativeLayouts.LayoutBlock048* node)
	{
		Module1.cneu((NativeLayouts2.SizedNativeBlock014*)node);
	}

	/// <summary>
	/// Destroys the mutex, then frees its storage only when bit 0 of flags is set. For example,
	/// flags 1 or 3 free it, while 0 or 2 leave the storage alone.
	/// </summary>
	internal unsafe static void* FreeMutexAndReturn(UGC.UGMutex* mutex, uint flags)
	{
		Module1.DestroyMutex(mutex);
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)mutex);
		}
		// The input address is returned in both cases, whether or not the storage was freed.
		return (void*)mutex;
	}

	/// <summary>
	/// Forwards the cast handle and key pointer to cneh and returns its result unchanged.
	/// </summary>
	internal unsafe static UGC.UGRasterStatisticsInfo* GetRasterStatisticsInfo(NativeLayouts.OpaqueRecord16Idx127* map, int* rkey)
	{
		return Module1.cneh((NativeLayouts2.RasterStatisticsHandle*)map, rkey);
	}

	/// <summary>
	/// Forwards the node to cneu.
	/// </summary>
	internal static unsafe void ReleaseRasterNode(NativeLayouts2.SizedNativeBlock014* _Off)
	{
		Module1.cneu(_Off);
	}

	/// <summary>
	/// Copies the 8-byte node address from raw into _Ans.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part80* CopyHashSource(NativeLayouts2.KestrelChunk* raw, NativeLayouts2.NativeBlock8Part80* _Ans)
	{
		*(long*)_Ans = *(long*)raw;
		return _Ans;
	}

	/// <summary>
	/// The value sits 32 bytes into the node the iterator points at, so a node at 0x2000 gives
	/// 0x2020. GetHashValuePtrB, C and D use the same offset.
	/// </summary>
	internal static unsafe NativeLayouts2.ValuePointer* GetHashValuePtr(NativeLayouts2.NativeBlock8Part80* _Where)
	{
		return (NativeLayouts2.ValuePointer*)(*(long*)_Where + 32L);
	}

	/// <summary>
	/// Copies the first 8 bytes of the raster block into the result iterator.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock77* CopyRasterVector(NativeLayouts2.SizedNativeBlock014* _Tmap, NativeLayouts2.NativeBlock77* _Result)
	{
		*(long*)_Result = *(long*)_Tmap;
		return _Result;
	}

	/// <summary>
	/// Empty body: no element in the range is touched.
	/// </summary>
	internal static unsafe void InitRasterRange(NativeLayouts2.SizedNativeBlock014* raster, UGC.UGDatasetRaster** _First, UGC.UGDatasetRaster** _Last)
	{
	}

	/// <summary>
	/// Empty body; the allocator is not stored.
	/// </summary>
	internal unsafe static void NoOpAllocatorInit(NativeLayouts2.Record24Byte93* self, NativeLayouts2.DatasetRasterAllocatorBase* _Al)
	{
	}

	/// <summary>
	/// Ignores _Arg and returns the caller's _Result pointer as given.
	/// </summary>
	internal static unsafe NativeLayouts2.DatasetRasterAllocatorBase* GetAllocatorPtr(NativeLayouts2.Record24Byte93* _Arg, NativeLayouts2.DatasetRasterAllocatorBase* _Result)
	{
		return _Result;
	}

	internal static unsafe NativeLayouts2.DatasetRasterAllocatorBase* GetAllocatorPtrB(NativeLayouts2.DatasetRasterAllocatorBase* _Arg, NativeLayouts2.DatasetRasterAllocatorBase* _Result)
	{
		return _Result;
	}

	/// <summary>
	/// Passes the whole array to delete; the allocator and _Count are not used, so the count need
	/// not match the allocation.
	/// </summary>
	internal unsafe static void ReleaseRasterArray(NativeLayouts2.DatasetRasterAllocatorBase* _Al, UGC.UGDatasetRaster** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessThanInt(NativeLayouts2.PointerLessComparer* comparer, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	/// <summary>
	/// Stores the address returned by dpuq for the key into the iterator; the overload below
	/// differs only in its result type and in calling cnfu.
	/// </summary>
	internal static unsafe NativeLayouts2.HashValueIterator* BuildHashIterator(NativeLayouts2.KestrelChunk* raw, NativeLayouts2.HashValueIterator* _Ans, int* _Keyval)
	{
		*(long*)_Ans = (long)Module1.dpuq(raw, _Keyval);
		return _Ans;
	}

	internal static unsafe NativeLayouts2.NativeBlock8Part80* BuildHashIterator(NativeLayouts2.KestrelChunk* raw, NativeLayouts2.NativeBlock8Part80* _Ans, int* _Keyval)
	{
		*(long*)_Ans = (long)Module1.cnfu(raw, _Keyval);
		return _Ans;
	}

	internal static unsafe NativeLayouts2.ValuePointer* GetHashValuePtrB(NativeLayouts2.NativeBlock8Part80* _Where)
	{
		return (NativeLayouts2.ValuePointer*)(*(long*)_Where + 32L);
	}

	internal static unsafe NativeLayouts2.NativeBlock1202* CopyDatasetRasterVector(NativeLayouts2.SizedNativeBlock014* _Tmap, NativeLayouts2.NativeBlock1202* _Result)
	{
		*(long*)_Result = *(long*)_Tmap;
		return _Result;
	}

	/// <summary>
	/// Largest count whose size at 8 bytes per slot still fits in 64 bits: 2305843009213693951 × 8
	/// = 18446744073709551608.
	/// </summary>
	internal unsafe static ulong MaxDatasetRasterCount(NativeLayouts2.SizedNativeBlock014* raster)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.DatasetRasterAllocatorRef* GetDatasetRasterPtr(NativeLayouts2.DatasetRasterAllocatorRef* self)
	{
		return self;
	}

	internal unsafe static void ReleaseDatasetRasterArray(NativeLayouts2.DatasetRasterAllocatorRef* _Off, UGC.UGDatasetRaster** _Ptr, ulong count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.DatasetRasterAllocatorBase* GetAllocatorPtrC(NativeLayouts2.DatasetRasterAllocatorBase* allocator)
	{
		return allocator;
	}

	internal static unsafe NativeLayouts2.DatasetRasterAllocatorBase* GetAllocatorPtrC(NativeLayouts2.DatasetRasterAllocatorBase* allocator, NativeLayouts2.DatasetRasterAllocatorRef* _Right)
	{
		return allocator;
	}

	/// <summary>
	/// Returns null for a zero count without reporting a failure. Otherwise it allocates _Count × 8
	/// bytes, so a count of 3 asks new for 24 bytes.
	/// </summary>
	internal static unsafe UGC.UGDatasetRaster** AllocateDatasetRasters(NativeLayouts2.DatasetRasterAllocatorBase* allocator, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			// This bound keeps _Count × 8 from wrapping around; a larger count leaves ptr null and
			// falls into the failure branch.
			if (_Count <= 2305843009213693951uL)
			{
				ptr = Module1.@new(_Count * 8uL);
			}
			// Covers both an oversized count and new returning null: ReportAllocationFailure is
			// called and null is returned.
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.UGDatasetRaster**)ptr;
	}

	internal static unsafe NativeLayouts2.DatasetRasterAllocatorRef* GetAllocatorRef(NativeLayouts2.DatasetRasterAllocatorRef* allocator, NativeLayouts2.DatasetRasterAllocatorRef* _Al)
	{
		return allocator;
	}

	/// <summary>
	/// Stores _Parg as the iterator's address; _Pvector is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock77* SetDatasetRasterPtr(NativeLayouts2.NativeBlock77* _Tmap, UGC.UGDatasetRaster** _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)_Tmap = (long)_Parg;
		return _Tmap;
	}

	internal static unsafe NativeLayouts2.ValuePointer* GetHashValuePtrC(NativeLayouts2.HashValueIterator* self)
	{
		return (NativeLayouts2.ValuePointer*)(*(long*)self + 32L);
	}

	internal static unsafe NativeLayouts2.ValuePointer* IdentityValuePtr(NativeLayouts2.ValuePointer* value)
	{
		return value;
	}

	/// <summary>
	/// Reinterprets the value pointer as an int pointer, so the int read is the first 4 bytes of
	/// the value; self is not used.
	/// </summary>
	internal static unsafe int* GetIntPtrFromValue(NativeLayouts2.KestrelChunk* self, NativeLayouts2.ValuePointer* _Val)
	{
		return (int*)_Val;
	}

	/// <summary>
	/// Returns the second argument, unlike GetAllocatorRef, which returns the first.
	/// </summary>
	internal static unsafe NativeLayouts2.DatasetRasterAllocatorRef* GetAllocatorIdentity(NativeLayouts2.DatasetRasterAllocatorRef* self, NativeLayouts2.DatasetRasterAllocatorRef* _Al)
	{
		return _Al;
	}

	/// <summary>
	/// The two-argument form returns self and ignores _Right.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeLayouts2.DatasetRasterAllocatorRef* GetDatasetRasterPtr(NativeLayouts2.DatasetRasterAllocatorRef* self, NativeLayouts2.DatasetRasterAllocatorRef* _Right)
	{
		return self;
	}

	/// <summary>
	/// Same bounds and failure handling as AllocateDatasetRasters, with a different allocator
	/// parameter type that is not read.
	/// </summary>
	internal static unsafe UGC.UGDatasetRaster** AllocateDatasetRastersB(NativeLayouts2.DatasetRasterAllocatorRef* allocator, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			if (_Count <= 2305843009213693951uL)
			{
				ptr = Module1.@new(_Count * 8uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.UGDatasetRaster**)ptr;
	}

	internal static unsafe ulong MaxDatasetRasterCountB(NativeLayouts2.DatasetRasterAllocatorBase* allocator)
	{
		return 2305843009213693951uL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualsPointers(NativeLayouts2.NativeBlock77* self, NativeLayouts2.NativeBlock77* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualsPointers(NativeLayouts2.NativeBlock77* self, NativeLayouts2.NativeBlock77* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	internal static unsafe NativeLayouts2.ValuePointer* GetHashValuePtrD(NativeLayouts2.HashValueIterator* self)
	{
		return (NativeLayouts2.ValuePointer*)(*(long*)self + 32L);
	}

	internal static unsafe NativeLayouts2.NativeBlock1202* SetDatasetRasterPtrB(NativeLayouts2.NativeBlock1202* self, UGC.UGDatasetRaster** _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Moves by whole 8-byte slots, so _Off of -2 subtracts 16 bytes from the stored address.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1202* OffsetRasterPtr(NativeLayouts2.NativeBlock1202* self, long _Off)
	{
		*(long*)self += _Off * 8L;
		return self;
	}

	internal static unsafe NativeLayouts2.ValuePointer* IdentityValuePtrB(NativeLayouts2.ValuePointer* self)
	{
		return self;
	}

	internal static unsafe ulong MaxAllocCountA(NativeLayouts2.DatasetRasterAllocatorRef* allocator)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// The same 8-byte stride applied to a NativeBlock77 iterator, the type AdvanceDatasetRasterPtr
	/// also walks.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock77* OffsetPointPtr(NativeLayouts2.NativeBlock77* self, long _Off)
	{
		*(long*)self += _Off * 8L;
		return self;
	}

	internal static unsafe void NoOpPointInit(NativeLayouts2.NativeBlock77* self, NativeLayouts2.NativeBlock77* other)
	{
	}

	internal static unsafe ulong MaxAllocCountB(NativeLayouts2.DatasetRasterAllocatorRef* allocator)
	{
		return 2305843009213693951uL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysFalseCompare(NativeLayouts2.DatasetRasterAllocatorBase* left, NativeLayouts2.DatasetRasterAllocatorBase* right)
	{
		return false;
	}

	/// <summary>
	/// Empty body: no per-element work is done on the range.
	/// </summary>
	internal static unsafe void ReleaseDatasetRasterRange(UGC.UGDatasetRaster** _First, UGC.UGDatasetRaster** _Last, NativeLayouts2.DatasetRasterAllocatorBase* allocator)
	{
	}

	internal static unsafe NativeLayouts2.ValuePointer* IdentityValuePtrC(NativeLayouts2.ValuePointer* self)
	{
		return self;
	}

	internal static unsafe int* GetIntPtrFromValueB(NativeLayouts2.ValuePointer* self)
	{
		return (int*)self;
	}

	/// <summary>
	/// Same allocation rules as AllocateDatasetRasters; the hint is never read.
	/// </summary>
	internal static unsafe UGC.UGDatasetRaster** AllocateDatasetRastersC(ulong _Count, UGC.UGDatasetRaster** hint)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			if (_Count <= 2305843009213693951uL)
			{
				ptr = Module1.@new(_Count * 8uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.UGDatasetRaster**)ptr;
	}

	/// <summary>
	/// Takes both iterators by value, builds a fresh default nonscalar tag and forwards everything
	/// to cnhx, returning its result.
	/// </summary>
	internal static unsafe UGC.UGDatasetRaster** CopyDatasetRasters(NativeLayouts2.NativeBlock77 _First, NativeLayouts2.NativeBlock77 _Last, UGC.UGDatasetRaster** _Dest, NativeLayouts2.DatasetRasterAllocatorBase* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.cnhx(_First, _Last, _Dest, _Al, tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueCompare(NativeLayouts2.DatasetRasterAllocatorBase* left, NativeLayouts2.DatasetRasterAllocatorBase* right)
	{
		return true;
	}

	internal static unsafe NativeLayouts2._Scalar_ptr_iterator_tag MakeScalarIteratorTag(UGC.UGDatasetRaster** first, UGC.UGDatasetRaster** last)
	{
		NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe UGC.UGRasterStatisticsInfo* IdentityRasterStatisticsInfo(UGC.UGRasterStatisticsInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts2.RandomAccessTagHolder* IdentityEvy(NativeLayouts2.RandomAccessTagHolder* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns null whatever is passed in.
	/// </summary>
	internal static unsafe UGC.UGDatasetRaster** NullDatasetRasterPtr(UGC.UGDatasetRaster** value)
	{
		return null;
	}

	internal static unsafe void ReleaseDatasetRasterRangeB(UGC.UGDatasetRaster** _First, UGC.UGDatasetRaster** _Last, NativeLayouts2.DatasetRasterAllocatorBase* allocator, NativeLayouts2._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Clears the 8-byte address in place and returns the same block.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part80* ZeroHashValue(NativeLayouts2.NativeBlock8Part80* _Pnext)
	{
		*(long*)_Pnext = 0L;
		return _Pnext;
	}

	/// <summary>
	/// Casts the node and hands it to cnhv; unlike ZeroHashValue, it writes nothing itself.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part80* ZeroHashValueB(NativeLayouts2.NativeBlock8Part80* _Node)
	{
		Module1.cnhv((NativeLayouts2.NativeBlock8Bytes49*)_Node);
		return _Node;
	}

	internal static unsafe NativeLayouts2.NativeBlock8Bytes49* ZeroNodeValue(NativeLayouts2.NativeBlock8Bytes49* _Left)
	{
		*(long*)_Left = 0L;
		return _Left;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarDatasetIteratorTag(NativeLayouts2.NativeBlock77* iter, UGC.UGDatasetRaster*** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueCompareB(NativeLayouts2.DatasetRasterAllocatorRef* left, NativeLayouts2.DatasetRasterAllocatorRef* right)
	{
		return true;
	}

	/// <summary>
	/// Returns a fixed constant, the same value HashSeedA, B and C return; the chunk is not read.
	/// </summary>
	internal static unsafe ulong GetHashSeed(NativeLayouts2.KestrelChunk* chunk)
	{
		return 104811045873349725uL;
	}

	/// <summary>
	/// Reads the current dataset raster slot from the iterator's first 8 bytes.
	/// </summary>
	internal static unsafe UGC.UGDatasetRaster** GetDatasetRasterPtrB(NativeLayouts2.NativeBlock77* _Iter)
	{
		return (UGC.UGDatasetRaster**)(*(long*)_Iter);
	}

	/// <summary>
	/// One 8-byte slot per step, the same stride as OffsetRasterPtr with _Off of 1.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock77* AdvanceDatasetRasterPtr(NativeLayouts2.NativeBlock77* _Iter)
	{
		*(long*)_Iter += 8L;
		return _Iter;
	}

	/// <summary>
	/// Same as ZeroHashValueB, applied to a HashValueIterator.
	/// </summary>
	internal static unsafe NativeLayouts2.HashValueIterator* ZeroHashValueC(NativeLayouts2.HashValueIterator* _Node)
	{
		Module1.cnhv((NativeLayouts2.NativeBlock8Bytes49*)_Node);
		return _Node;
	}

	internal static unsafe ulong HashSeedA(NativeLayouts2.HashSeed* seed)
	{
		return 104811045873349725uL;
	}

	internal static unsafe ulong HashSeedB(NativeLayouts2.HashAllocator* _Al)
	{
		return 104811045873349725uL;
	}

	internal static unsafe ulong HashSeedC(NativeLayouts2.HashAllocator* allocator)
	{
		return 104811045873349725uL;
	}

	/// <summary>
	/// The same one-pointer copy as the Construct helpers, but without the try/finally cleanup.
	/// </summary>
	internal static unsafe void CopyDatasetRasterIfNotNull(NativeLayouts2.DatasetRasterAllocatorBase* allocator, UGC.UGDatasetRaster** _Ptr, UGC.UGDatasetRaster** _V0)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_V0;
		}
	}

	/// <summary>
	/// Empty body, so the slot keeps whatever it held before.
	/// </summary>
	internal static unsafe void NoOpDatasetRasterInit(NativeLayouts2.DatasetRasterAllocatorBase* allocator, UGC.UGDatasetRaster** _Ptr)
	{
	}

	/// <summary>
	/// Returns the node argument; value and self are not read.
	/// </summary>
	internal static unsafe NativeLayouts2.NodePointer* ReturnNodeArg(NativeLayouts2.KestrelChunk* self, NativeLayouts2.NodePointer* _Node, NativeLayouts2.ValuePointer* value)
	{
		return _Node;
	}

	internal static unsafe UGC.UGDatasetRaster** IdentityDatasetRasterPtr(UGC.UGDatasetRaster** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same conditional copy as CopyDatasetRasterIfNotNull.
	/// </summary>
	internal static unsafe void CopyDatasetRasterIfNotNullB(NativeLayouts2.DatasetRasterAllocatorRef* _Al, UGC.UGDatasetRaster** _Ptr, UGC.UGDatasetRaster** _V0)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_V0;
		}
	}

	internal static unsafe void NoOpDatasetRasterInitB(NativeLayouts2.DatasetRasterAllocatorRef* _Al, UGC.UGDatasetRaster** _Ptr)
	{
	}

	internal static unsafe NativeLayouts2.HashValueIterator* IdentityHashValue(NativeLayouts2.HashValueIterator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* IdentityBoolPtr(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts2.HashValueIterator* IdentityHashValueB(NativeLayouts2.HashValueIterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same conditional copy, with the source parameter named _Val.
	/// </summary>
	internal static unsafe void CopyDatasetRasterIfNotNullC(NativeLayouts2.DatasetRasterAllocatorRef* self, UGC.UGDatasetRaster** _Ptr, UGC.UGDatasetRaster** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static unsafe void NoOpDatasetRasterInitC(NativeLayouts2.DatasetRasterAllocatorRef* self, UGC.UGDatasetRaster** _Ptr)
	{
	}

	/// <summary>
	/// Registers aovo for the same seven signal numbers as the other RaiseSignalsSet helpers.
	/// </summary>
	internal static unsafe void RaiseSignalsSetE()
	{
		long handler = Module1.aovo;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Casts the node and passes it to cnkg, the same call DestroyRasterCollectionNodeC makes.
	/// </summary>
	internal unsafe static void DestroyRasterCollectionNode(NativeLayouts.LayoutBlock025* node)
	{
		Module1.cnkg((NativeLayouts2.RasterCollection*)node);
	}

	/// <summary>
	/// Calls cnkd on the collection view first and then cnjw on the original node pointer, in that
	/// order.
	/// </summary>
	internal unsafe static void DestroyRasterCollectionNodeB(NativeLayouts.LayoutBlock025* node)
	{
		Module1.cnkd((NativeLayouts2.RasterCollection*)node);
		Module1.cnjw(node);
	}

	internal static unsafe void DestroyRasterCollectionNodeC(NativeLayouts2.RasterCollection* collection)
	{
		Module1.cnkg(collection);
	}

	/// <summary>
	/// Copies the first 8 bytes of the collection into the result iterator.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock53* CopyRasterCollectionIter(NativeLayouts2.RasterCollection* _Tmap, NativeLayouts2.NativeBlock53* _Result)
	{
		*(long*)_Result = *(long*)_Tmap;
		return _Result;
	}

	internal static unsafe void NoOpRasterCollectionInit(NativeLayouts2.Record24Byte69* self, NativeLayouts2.RasterCollectionAllocatorBase* _Al)
	{
	}

	/// <summary>
	/// Returns the allocator argument; owner is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.RasterCollectionAllocatorBase* GetRasterCollectionPtr(NativeLayouts2.Record24Byte69* owner, NativeLayouts2.RasterCollectionAllocatorBase* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Returns the second argument, not self.
	/// </summary>
	internal unsafe static NativeLayouts2.RasterCollectionAllocatorBase* GetRasterCollectionPtrB(NativeLayouts2.RasterCollectionAllocatorBase* self, NativeLayouts2.RasterCollectionAllocatorBase* other)
	{
		return other;
	}

	/// <summary>
	/// Passes the item array to delete; the count is ignored.
	/// </summary>
	internal unsafe static void ReleaseRasterCollectionArray(NativeLayouts2.RasterCollectionAllocatorBase* allocator, UGC.RasterCollectionItemInfo* _Ptr, ulong count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.NativeBlock114* CopyRasterCollectionIterB(NativeLayouts2.RasterCollection* _Tmap, NativeLayouts2.NativeBlock114* _Result)
	{
		*(long*)_Result = *(long*)_Tmap;
		return _Result;
	}

	/// <summary>
	/// Largest count whose size at 200 bytes per item fits in 64 bits: 92233720368547758 × 200 =
	/// 18446744073709551600.
	/// </summary>
	internal static unsafe ulong MaxRasterCollectionCount(NativeLayouts2.RasterCollection* self)
	{
		return 92233720368547758uL;
	}

	internal unsafe static NativeLayouts2.RasterCollectionAllocatorRef* GetRasterCollectionPtrC(NativeLayouts2.RasterCollectionAllocatorRef* self)
	{
		return self;
	}

	internal unsafe static void ReleaseRasterCollectionArrayB(NativeLayouts2.RasterCollectionAllocatorRef* allocator, UGC.RasterCollectionItemInfo* _Ptr, ulong count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.RasterCollectionAllocatorBase* GetRasterCollectionPtrD(NativeLayouts2.RasterCollectionAllocatorBase* self)
	{
		return self;
	}

	internal static unsafe NativeLayouts2.RasterCollectionAllocatorBase* GetRasterCollectionPtrD(NativeLayouts2.RasterCollectionAllocatorBase* allocator, NativeLayouts2.RasterCollectionAllocatorRef* _Right)
	{
		return allocator;
	}

	/// <summary>
	/// Same zero, bound and failure rules as AllocateDatasetRasters, but each item takes 200 bytes,
	/// so a count of 2 asks new for 400 bytes.
	/// </summary>
	internal unsafe static UGC.RasterCollectionItemInfo* AllocateRasterCollectionItems(NativeLayouts2.RasterCollectionAllocatorBase* allocator, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			if (_Count <= 92233720368547758uL)
			{
				ptr = Module1.@new(_Count * 200uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.RasterCollectionItemInfo*)ptr;
	}

	internal static unsafe NativeLayouts2.RasterCollectionAllocatorRef* IdentityRasterCollectionPtr(NativeLayouts2.RasterCollectionAllocatorRef* self, NativeLayouts2.RasterCollectionAllocatorRef* _Al)
	{
		return self;
	}

	internal unsafe static NativeLayouts2.NativeBlock53* SetRasterCollectionPtr(NativeLayouts2.NativeBlock53* _Tmap, UGC.RasterCollectionItemInfo* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)_Tmap = (long)_Parg;
		return _Tmap;
	}

	/// <summary>
	/// When both pointers name the same node, neither native call runs. Otherwise cnkg runs on self
	/// and then cnld copies from _Right into self.
	/// </summary>
	internal static unsafe NativeLayouts2.RasterCollection* AssignRasterCollectionNode(NativeLayouts2.RasterCollection* self, NativeLayouts2.RasterCollection* _Right)
	{
		if (self != _Right)
		{
			Module1.cnkg(self);
			Module1.cnld(self, _Right);
		}
		return self;
	}

	/// <summary>
	/// Returns the second argument, while GetRasterCollectionPtrF below returns the first.
	/// </summary>
	internal static unsafe NativeLayouts2.RasterCollectionAllocatorRef* GetRasterCollectionPtrE(NativeLayouts2.RasterCollectionAllocatorRef* self, NativeLayouts2.RasterCollectionAllocatorRef* other)
	{
		return other;
	}

	[SpecialName]
	internal unsafe static NativeLayouts2.RasterCollectionAllocatorRef* GetRasterCollectionPtrF(NativeLayouts2.RasterCollectionAllocatorRef* self, NativeLayouts2.RasterCollectionAllocatorRef* other)
	{
		return self;
	}

	/// <summary>
	/// Same rules as AllocateRasterCollectionItems, with a Ref allocator that is not read.
	/// </summary>
	internal unsafe static UGC.RasterCollectionItemInfo* AllocateRasterCollectionItemsB(NativeLayouts2.RasterCollectionAllocatorRef* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			if (_Count <= 92233720368547758uL)
			{
				ptr = Module1.@new(_Count * 200uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.RasterCollectionItemInfo*)ptr;
	}

	internal static unsafe void NoOpRasterCollectionInitB(NativeLayouts2.Record24Byte69* self, NativeLayouts2.Record24Byte69* other)
	{
	}

	internal static unsafe ulong MaxRasterCollectionCountB(NativeLayouts2.RasterCollectionAllocatorBase* allocator)
	{
		return 92233720368547758uL;
	}

	/// <summary>
	/// Stores _Parg as the iterator's address; _Pvector is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock114* SetRasterCollectionPtrB(NativeLayouts2.NativeBlock114* _Tmap, UGC.RasterCollectionItemInfo* _Parg, NativeLayouts2._Container_base0* _Pvector)
	{
		*(long*)_Tmap = (long)_Parg;
		return _Tmap;
	}

	internal static unsafe ulong MaxRasterCollectionCountC(NativeLayouts2.RasterCollectionAllocatorRef* _Al)
	{
		return 92233720368547758uL;
	}

	internal static unsafe ulong MaxRasterCollectionCountD(NativeLayouts2.RasterCollectionAllocatorRef* self)
	{
		return 92233720368547758uL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysFalseCompareB(NativeLayouts2.RasterCollectionAllocatorBase* left, NativeLayouts2.RasterCollectionAllocatorBase* right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueCompareC(NativeLayouts2.RasterCollectionAllocatorBase* left, NativeLayouts2.RasterCollectionAllocatorBase* right)
	{
		return true;
	}

	/// <summary>
	/// Exchanges two item pointers through a temporary; the 200-byte items stay where they are.
	/// </summary>
	internal static unsafe void SwapRasterCollectionPtr(UGC.RasterCollectionItemInfo** _Left, UGC.RasterCollectionItemInfo** _Right)
	{
		UGC.RasterCollectionItemInfo* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal static unsafe NativeLayouts2.RasterCollection* IdentityRasterCollectionNode(NativeLayouts2.RasterCollection* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts2.RasterCollection* IdentityRasterCollectionNodeB(NativeLayouts2.RasterCollection* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same allocation rules as AllocateRasterCollectionItems; the hint is never read.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* AllocateRasterCollectionItemsC(ulong _Count, UGC.RasterCollectionItemInfo* hint)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			if (_Count <= 92233720368547758uL)
			{
				ptr = Module1.@new(_Count * 200uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.RasterCollectionItemInfo*)ptr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualsRasterCollectionPtr(NativeLayouts2.NativeBlock53* self, NativeLayouts2.NativeBlock53* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualsRasterCollectionPtr(NativeLayouts2.NativeBlock53* self, NativeLayouts2.NativeBlock53* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	internal static unsafe void NoOpRasterCollectionInitC(NativeLayouts2.NativeBlock53* self, NativeLayouts2.NativeBlock53* other)
	{
	}

	/// <summary>
	/// Forwards the by-value iterators, destination, allocator and a default nonscalar tag to cnmu.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* CopyRasterCollectionRange(NativeLayouts2.NativeBlock53 _First, NativeLayouts2.NativeBlock53 _Last, UGC.RasterCollectionItemInfo* _Dest, NativeLayouts2.RasterCollectionAllocatorBase* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.cnmu(_First, _Last, _Dest, _Al, tag);
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeRasterCollectionIteratorTag(UGC.RasterCollectionItemInfo* first, UGC.RasterCollectionItemInfo* last)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// The raw-pointer form, which forwards the same way to cnmv.
	/// </summary>
	internal static unsafe UGC.RasterCollectionItemInfo* CopyRasterCollectionRangeB(UGC.RasterCollectionItemInfo* _First, UGC.RasterCollectionItemInfo* _Last, UGC.RasterCollectionItemInfo* _Dest, NativeLayouts2.RasterCollectionAllocatorBase* _Al)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return Module1.cnmv(_First, _Last, _Dest, _Al, tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueCompareD(NativeLayouts2.RasterCollectionAllocatorRef* left, NativeLayouts2.RasterCollectionAllocatorRef* right)
	{
		return true;
	}

	internal static unsafe void SwapRasterCollectionPtrB(UGC.RasterCollectionItemInfo** _Left, UGC.RasterCollectionItemInfo** _Right)
	{
		UGC.RasterCollectionItemInfo* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Moves by whole 200-byte items, so _Off of 3 adds 600 bytes to the stored address.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock114* OffsetRasterCollectionIter(NativeLayouts2.NativeBlock114* self, long _Off)
	{
		*(long*)self += _Off * 200L;
		return self;
	}

	/// <summary>
	/// The same 200-byte stride on the other iterator type.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock53* OffsetRasterCollectionPtr(NativeLayouts2.NativeBlock53* self, long _Off)
	{
		*(long*)self += _Off * 200L;
		return self;
	}

	internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag MakeRasterCollectionIteratorTagB(NativeLayouts2.NativeBlock53* iter, UGC.RasterCollectionItemInfo** first)
	{
		NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Passes the item to cnof with a flag value of 0; the allocator is not used.
	/// </summary>
	internal static unsafe void ReleaseRasterCollectionItem(NativeLayouts2.RasterCollectionAllocatorBase* self, UGC.RasterCollectionItemInfo* _Ptr)
	{
		Module1.cnof(_Ptr, 0u);
	}

	internal static unsafe UGC.RasterCollectionItemInfo** IdentityRasterCollectionPtrB(UGC.RasterCollectionItemInfo** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Result as given; the tag argument is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.random_access_iterator_tag* IdentityRandomAccessTag(NativeLayouts2.random_access_iterator_tag* _Result, NativeLayouts2.RandomAccessTag* tag)
	{
		return _Result;
	}
}
