internal partial class @Module1 {
	/// <summary>
	/// Native release routine. Every Deallocate, NodeDeallocate and Release helper in this class
	/// hands its block address here. It is declared cdecl with SetLastError, so the thread's last
	/// error is captured after the call. It takes only an address, so no element count or byte size
	/// ever reaches it.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	internal static unsafe extern void @delete(void* pointer);

	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	internal static extern void ReportAllocationFailure();

	private static unsafe void* AllocateArray(ulong count, ulong maxCount, ulong elementSize) {
		// A zero count returns null at once, without calling @new and without reporting a failure.
		// Null from a zero request therefore means an empty array, not an allocation error.
		if (count == 0ul) {
			return null;
		}
		// The cap test runs before the multiplication. With doubles, a count of
		// 2305843009213693952 would give a product of exactly 2^64, which wraps to 0. Instead that
		// count exceeds the cap, memory is set to null, and @new is not called.
		void* memory = count > maxCount ? null : @new(count * elementSize);
		// Null here covers both the over-cap case and a null result from @new, and both take the
		// same reporting path.
		if (memory == null) {
			ReportAllocationFailure();
		}
		// If ReportAllocationFailure returns instead of ending the call, the null pointer reaches
		// the caller. A nonzero request can therefore still come back as null.
		return memory;
	}

	/// <summary>
	/// Copies exactly the first 8 bytes of self into target and returns target, so the call can be
	/// used inline. Any bytes of target beyond the first 8 keep their old contents. Every
	/// *AllocatorCopy method in this class performs this same one-word copy; only the pointer types
	/// differ.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock79* DatasetVectorAllocatorCopy(NativeLayouts2.SizedNativeBlock016* self, NativeLayouts2.NativeBlock79* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// The body is empty. Nothing between _First and _Last is read, released or changed, and the
	/// UGDatasetVector objects those slots point at stay as they are. Each *RangeDestroy method in
	/// this class has the same empty shape.
	/// </summary>
	internal static unsafe void DatasetVectorRangeDestroy(NativeLayouts2.SizedNativeBlock016* self, UGNamespace.UGDatasetVector** _First, UGNamespace.UGDatasetVector** _Last) {}

	/// <summary>
	/// The body is empty, so neither self nor other is modified by the call.
	/// </summary>
	internal static unsafe void DatasetVectorAllocatorAssign(NativeLayouts2.Record24Byte95* self, NativeLayouts2.DatasetVectorAllocator2* other) {}

	/// <summary>
	/// Returns other exactly as passed. Self is not read, so a null self is accepted, and a null
	/// other comes back as null.
	/// </summary>
	internal static unsafe NativeLayouts2.DatasetVectorAllocator2* DatasetVectorAllocatorRebind(NativeLayouts2.Record24Byte95* self, NativeLayouts2.DatasetVectorAllocator2* other) {
		return other;
	}

	/// <summary>
	/// Returns the second argument, not self. The Sbyte, Uint, Double, Int and Byte
	/// *AllocatorIdentity methods further down return self instead, so check which form a caller
	/// relies on.
	/// </summary>
	internal static unsafe NativeLayouts2.DatasetVectorAllocator2* DatasetVectorAllocatorIdentity(NativeLayouts2.DatasetVectorAllocator2* self, NativeLayouts2.DatasetVectorAllocator2* other) {
		return other;
	}

	internal static unsafe void DatasetVectorDeallocate(NativeLayouts2.DatasetVectorAllocator2* self, UGNamespace.UGDatasetVector** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same single 8-byte copy as DatasetVectorAllocatorCopy. It begins the data source set: copy,
	/// empty range destroy, empty assign, pass-through rebind and identity, and a deallocate that
	/// ignores the count, here for arrays of UGDataSource pointers.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock72* DataSourceAllocatorCopy(NativeLayouts2.SizedNativeBlock009* self, NativeLayouts2.NativeBlock72* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty body: the UGDataSource objects referenced by the range are neither visited nor
	/// released.
	/// </summary>
	internal static unsafe void DataSourceRangeDestroy(NativeLayouts2.SizedNativeBlock009* self, UGNamespace.UGDataSource** _First, UGNamespace.UGDataSource** _Last) {}

	internal static unsafe void DataSourceAllocatorAssign(NativeLayouts2.Record24Byte88* self, NativeLayouts2.DataSourceAllocator2* other) {}

	/// <summary>
	/// Returns other unchanged; self is unused.
	/// </summary>
	internal static unsafe NativeLayouts2.DataSourceAllocator2* DataSourceAllocatorRebind(NativeLayouts2.Record24Byte88* self, NativeLayouts2.DataSourceAllocator2* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.DataSourceAllocator2* DataSourceAllocatorIdentity(NativeLayouts2.DataSourceAllocator2* self, NativeLayouts2.DataSourceAllocator2* other) {
		return other;
	}

	internal static unsafe void DataSourceDeallocate(NativeLayouts2.DataSourceAllocator2* self, UGNamespace.UGDataSource** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Moves one 8-byte value from self to target. The target type may be larger, but only its
	/// leading 8 bytes are written.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock0232* RecordsetAllocatorCopy(NativeLayouts2.SizedNativeBlock101* self, NativeLayouts2.NativeBlock0232* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: the recordset pointers in the range are left in place, and the objects they point at
	/// are not released.
	/// </summary>
	internal static unsafe void RecordsetRangeDestroy(NativeLayouts2.SizedNativeBlock101* self, UGNamespace.UGRecordset** _First, UGNamespace.UGRecordset** _Last) {}

	internal static unsafe void RecordsetAllocatorAssign(NativeLayouts2.Block24Record44* self, NativeLayouts2.RecordsetAllocator3* other) {}

	internal static unsafe NativeLayouts2.RecordsetAllocator3* RecordsetAllocatorRebind(NativeLayouts2.Block24Record44* self, NativeLayouts2.RecordsetAllocator3* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.RecordsetAllocator3* RecordsetAllocatorIdentity(NativeLayouts2.RecordsetAllocator3* self, NativeLayouts2.RecordsetAllocator3* other) {
		return other;
	}

	/// <summary>
	/// Releases the UGRecordset pointer array by address; _Count plays no part in what gets freed.
	/// </summary>
	internal static unsafe void RecordsetDeallocate(NativeLayouts2.RecordsetAllocator3* self, UGNamespace.UGRecordset** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy. In this set the elements are ValidDataHistory values stored directly in
	/// the block, not pointers to separately allocated objects.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock084* ValidDataHistoryAllocatorCopy(NativeLayouts2.NativeBlock31* self, NativeLayouts2.NativeBlock084* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Because these elements are stored by value, the empty body means no per-element cleanup runs
	/// for the ValidDataHistory records in the range.
	/// </summary>
	internal static unsafe void ValidDataHistoryRangeDestroy(NativeLayouts2.NativeBlock31* self, UGNamespace.ValidDataHistory* _First, UGNamespace.ValidDataHistory* _Last) {}

	internal static unsafe void ValidDataHistoryAllocatorAssign(NativeLayouts2.Block24Record106* self, NativeLayouts2.ValidDataHistoryIterator* other) {}

	/// <summary>
	/// Pass-through: returns other unchanged and ignores self.
	/// </summary>
	internal static unsafe NativeLayouts2.ValidDataHistoryIterator* ValidDataHistoryAllocatorRebind(NativeLayouts2.Block24Record106* self, NativeLayouts2.ValidDataHistoryIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.ValidDataHistoryIterator* ValidDataHistoryAllocatorIdentity(NativeLayouts2.ValidDataHistoryIterator* self, NativeLayouts2.ValidDataHistoryIterator* other) {
		return other;
	}

	internal static unsafe void ValidDataHistoryDeallocate(NativeLayouts2.ValidDataHistoryIterator* self, UGNamespace.ValidDataHistory* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, here from the raster block traits record into NativeBlock17.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock17* RasterBlockAllocatorCopy(NativeLayouts2.RasterBlockAllocatorTraits* self, NativeLayouts2.NativeBlock17* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: the OgdcRasterBlock pointers in the range are not followed or released.
	/// </summary>
	internal static unsafe void RasterBlockRangeDestroy(NativeLayouts2.RasterBlockAllocatorTraits* self, NativeLayouts.OgdcRasterBlock** _First, NativeLayouts.OgdcRasterBlock** _Last) {}

	internal static unsafe void RasterBlockAllocatorAssign(NativeLayouts2.Record24Byte33* self, NativeLayouts2.RasterBlockPointerIterator* other) {}

	internal static unsafe NativeLayouts2.RasterBlockPointerIterator* RasterBlockAllocatorRebind(NativeLayouts2.Record24Byte33* self, NativeLayouts2.RasterBlockPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.RasterBlockPointerIterator* RasterBlockAllocatorIdentity(NativeLayouts2.RasterBlockPointerIterator* self, NativeLayouts2.RasterBlockPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees the array of OgdcRasterBlock pointers only; _Count is ignored.
	/// </summary>
	internal static unsafe void RasterBlockDeallocate(NativeLayouts2.RasterBlockPointerIterator* self, NativeLayouts.OgdcRasterBlock** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy. This set has no range-destroy helper; it consists of copy, assign, rebind,
	/// identity and deallocate.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1112* ImgBlocksManagerAllocatorCopy(NativeLayouts2.SizedNativeBlock049* self, NativeLayouts2.NativeBlock1112* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty body; both arguments keep their contents.
	/// </summary>
	internal static unsafe void ImgBlocksManagerAllocatorAssign(NativeLayouts2.Record24Byte127* self, NativeLayouts2.ImgBlocksManagerIterator* other) {}

	internal static unsafe NativeLayouts2.ImgBlocksManagerIterator* ImgBlocksManagerAllocatorRebind(NativeLayouts2.Record24Byte127* self, NativeLayouts2.ImgBlocksManagerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.ImgBlocksManagerIterator* ImgBlocksManagerAllocatorIdentity(NativeLayouts2.ImgBlocksManagerIterator* self, NativeLayouts2.ImgBlocksManagerIterator* other) {
		return other;
	}

	/// <summary>
	/// Elements here are UGImgBlocksManager values stored in the block itself. The whole block is
	/// freed by address, and no per-element cleanup runs first.
	/// </summary>
	internal static unsafe void ImgBlocksManagerDeallocate(NativeLayouts2.ImgBlocksManagerIterator* self, UGNamespace.UGImgBlocksManager* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe void ReleaseFirstBlockPointer(NativeLayouts2.JadeShard* self) {
		@delete((void*)*(long*)self);
	}

	/// <summary>
	/// Returns other unchanged; self is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.FirstBlockPointerIterator* FirstBlockPointerRebind(NativeLayouts2.JadeShard* self, NativeLayouts2.FirstBlockPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.FirstBlockPointerIterator* FirstBlockPointerIdentity(NativeLayouts2.FirstBlockPointerIterator* self, NativeLayouts2.FirstBlockPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Same 8-byte copy, for the set of helpers that manage arrays of UGOpenedImagePlugin pointers.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock012* OpenedImagePluginAllocatorCopy(NativeLayouts2.SizedNativeBlock088* self, NativeLayouts2.NativeBlock012* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: the plugin objects referenced in the range are left untouched.
	/// </summary>
	internal static unsafe void OpenedImagePluginRangeDestroy(NativeLayouts2.SizedNativeBlock088* self, UGNamespace.UGOpenedImagePlugin** _First, UGNamespace.UGOpenedImagePlugin** _Last) {}

	internal static unsafe void OpenedImagePluginAllocatorAssign(NativeLayouts2.Block24Record33* self, NativeLayouts2.OpenedImagePluginPointerIterator* other) {}

	internal static unsafe NativeLayouts2.OpenedImagePluginPointerIterator* OpenedImagePluginAllocatorRebind(NativeLayouts2.Block24Record33* self, NativeLayouts2.OpenedImagePluginPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.OpenedImagePluginPointerIterator* OpenedImagePluginAllocatorIdentity(NativeLayouts2.OpenedImagePluginPointerIterator* self, NativeLayouts2.OpenedImagePluginPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees the plugin pointer array by address; _Count is ignored and the plugins themselves are
	/// not released.
	/// </summary>
	internal static unsafe void OpenedImagePluginDeallocate(NativeLayouts2.OpenedImagePluginPointerIterator* self, UGNamespace.UGOpenedImagePlugin** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same as ReleaseFirstBlockPointer but on a JadeSpan. It deletes the address held in the
	/// leading 8 bytes and leaves that field's value unchanged.
	/// </summary>
	internal static unsafe void ReleaseSecondBlockPointer(NativeLayouts2.JadeSpan* self) {
		@delete((void*)*(long*)self);
	}

	internal static unsafe NativeLayouts2.SecondBlockPointerIterator* SecondBlockPointerRebind(NativeLayouts2.JadeSpan* self, NativeLayouts2.SecondBlockPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.SecondBlockPointerIterator* SecondBlockPointerIdentity(NativeLayouts2.SecondBlockPointerIterator* self, NativeLayouts2.SecondBlockPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Same 8-byte copy. This set has no range destroy and stores RasterCollectionErrorInfo values
	/// directly.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock52* RasterErrorInfoAllocatorCopy(NativeLayouts2.RasterErrorInfoAllocatorTraits* self, NativeLayouts2.NativeBlock52* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void RasterErrorInfoAllocatorAssign(NativeLayouts2.Record24Byte68* self, NativeLayouts2.RasterErrorInfoIterator* other) {}

	internal static unsafe NativeLayouts2.RasterErrorInfoIterator* RasterErrorInfoAllocatorRebind(NativeLayouts2.Record24Byte68* self, NativeLayouts2.RasterErrorInfoIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.RasterErrorInfoIterator* RasterErrorInfoAllocatorIdentity(NativeLayouts2.RasterErrorInfoIterator* self, NativeLayouts2.RasterErrorInfoIterator* other) {
		return other;
	}

	internal static unsafe void RasterErrorInfoDeallocate(NativeLayouts2.RasterErrorInfoIterator* self, UGNamespace.RasterCollectionErrorInfo* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for blocks that hold UGTopoDTPricision values by value.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock073* TopoDTPricisionAllocatorCopy(NativeLayouts2.NativeBlock20* self, NativeLayouts2.NativeBlock073* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: no cleanup runs for the UGTopoDTPricision values between _First and _Last.
	/// </summary>
	internal static unsafe void TopoDTPricisionRangeDestroy(NativeLayouts2.NativeBlock20* self, UGNamespace.UGTopoDTPricision* _First, UGNamespace.UGTopoDTPricision* _Last) {}

	internal static unsafe void TopoDTPricisionAllocatorAssign(NativeLayouts2.Block24Record95* self, NativeLayouts2.TopoDTPricisionIterator* other) {}

	internal static unsafe NativeLayouts2.TopoDTPricisionIterator* TopoDTPricisionAllocatorRebind(NativeLayouts2.Block24Record95* self, NativeLayouts2.TopoDTPricisionIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.TopoDTPricisionIterator* TopoDTPricisionAllocatorIdentity(NativeLayouts2.TopoDTPricisionIterator* self, NativeLayouts2.TopoDTPricisionIterator* other) {
		return other;
	}

	/// <summary>
	/// The UGTopoDTPricision block is released by address; _Count is unused.
	/// </summary>
	internal static unsafe void TopoDTPricisionDeallocate(NativeLayouts2.TopoDTPricisionIterator* self, UGNamespace.UGTopoDTPricision* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for blocks that hold UGTopoRule values directly.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock074* TopoRuleAllocatorCopy(NativeLayouts2.NativeBlock21* self, NativeLayouts2.NativeBlock074* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty body: the UGTopoRule values in the range get no per-element cleanup here.
	/// </summary>
	internal static unsafe void TopoRuleRangeDestroy(NativeLayouts2.NativeBlock21* self, UGNamespace.UGTopoRule* _First, UGNamespace.UGTopoRule* _Last) {}

	internal static unsafe void TopoRuleAllocatorAssign(NativeLayouts2.Block24Record96* self, NativeLayouts2.TopoRuleIterator* other) {}

	internal static unsafe NativeLayouts2.TopoRuleIterator* TopoRuleAllocatorRebind(NativeLayouts2.Block24Record96* self, NativeLayouts2.TopoRuleIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.TopoRuleIterator* TopoRuleAllocatorIdentity(NativeLayouts2.TopoRuleIterator* self, NativeLayouts2.TopoRuleIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees the UGTopoRule block by address regardless of _Count.
	/// </summary>
	internal static unsafe void TopoRuleDeallocate(NativeLayouts2.TopoRuleIterator* self, UGNamespace.UGTopoRule* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for arrays of OgdcDatasetVector pointers.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock04* DatasetVectorOgdcAllocatorCopy(NativeLayouts2.DatasetVectorOgdcAllocatorTraits* self, NativeLayouts2.NativeBlock04* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: the OgdcDatasetVector objects behind the range stay alive.
	/// </summary>
	internal static unsafe void DatasetVectorOgdcRangeDestroy(NativeLayouts2.DatasetVectorOgdcAllocatorTraits* self, NativeLayouts.OgdcDatasetVector** _First, NativeLayouts.OgdcDatasetVector** _Last) {}

	internal static unsafe void DatasetVectorOgdcAllocatorAssign(NativeLayouts2.Record24Byte20* self, NativeLayouts2.DatasetVectorOgdcPointerIterator* other) {}

	internal static unsafe NativeLayouts2.DatasetVectorOgdcPointerIterator* DatasetVectorOgdcAllocatorRebind(NativeLayouts2.Record24Byte20* self, NativeLayouts2.DatasetVectorOgdcPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.DatasetVectorOgdcPointerIterator* DatasetVectorOgdcAllocatorIdentity(NativeLayouts2.DatasetVectorOgdcPointerIterator* self, NativeLayouts2.DatasetVectorOgdcPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Releases only the array of OgdcDatasetVector pointers; _Count is ignored.
	/// </summary>
	internal static unsafe void DatasetVectorOgdcDeallocate(NativeLayouts2.DatasetVectorOgdcPointerIterator* self, NativeLayouts.OgdcDatasetVector** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for blocks that store UGRelRule values by value.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock026* RelRuleAllocatorCopy(NativeLayouts2.SizedNativeBlock104* self, NativeLayouts2.NativeBlock026* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty body: no per-element cleanup for the UGRelRule values in the range.
	/// </summary>
	internal static unsafe void RelRuleRangeDestroy(NativeLayouts2.SizedNativeBlock104* self, UGNamespace.UGRelRule* _First, UGNamespace.UGRelRule* _Last) {}

	internal static unsafe void RelRuleAllocatorAssign(NativeLayouts2.Block24Record47* self, NativeLayouts2.RelRuleListIterator* other) {}

	internal static unsafe NativeLayouts2.RelRuleListIterator* RelRuleAllocatorRebind(NativeLayouts2.Block24Record47* self, NativeLayouts2.RelRuleListIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.RelRuleListIterator* RelRuleAllocatorIdentity(NativeLayouts2.RelRuleListIterator* self, NativeLayouts2.RelRuleListIterator* other) {
		return other;
	}

	internal static unsafe void RelRuleDeallocate(NativeLayouts2.RelRuleListIterator* self, UGNamespace.UGRelRule* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for arrays of UGDDRMasterBase pointers.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock71* DDRMasterAllocatorCopy(NativeLayouts2.SizedNativeBlock008* self, NativeLayouts2.NativeBlock71* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: the UGDDRMasterBase objects referenced by the range are not released.
	/// </summary>
	internal static unsafe void DDRMasterRangeDestroy(NativeLayouts2.SizedNativeBlock008* self, UGNamespace.UGDDRMasterBase** _First, UGNamespace.UGDDRMasterBase** _Last) {}

	internal static unsafe void DDRMasterAllocatorAssign(NativeLayouts2.Record24Byte87* self, NativeLayouts2.DdrMasterPointerIterator* other) {}

	internal static unsafe NativeLayouts2.DdrMasterPointerIterator* DDRMasterAllocatorRebind(NativeLayouts2.Record24Byte87* self, NativeLayouts2.DdrMasterPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.DdrMasterPointerIterator* DDRMasterAllocatorIdentity(NativeLayouts2.DdrMasterPointerIterator* self, NativeLayouts2.DdrMasterPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees only the pointer array; the UGDDRMasterBase objects are left to whoever owns them.
	/// </summary>
	internal static unsafe void DDRMasterDeallocate(NativeLayouts2.DdrMasterPointerIterator* self, UGNamespace.UGDDRMasterBase** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for arrays of UGDatasetGroup pointers.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock74* DatasetGroupAllocatorCopy(NativeLayouts2.SizedNativeBlock011* self, NativeLayouts2.NativeBlock74* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: the referenced UGDatasetGroup objects are left untouched.
	/// </summary>
	internal static unsafe void DatasetGroupRangeDestroy(NativeLayouts2.SizedNativeBlock011* self, UGNamespace.UGDatasetGroup** _First, UGNamespace.UGDatasetGroup** _Last) {}

	internal static unsafe void DatasetGroupAllocatorAssign(NativeLayouts2.Record24Byte90* self, NativeLayouts2.DatasetGroupPointerIterator* other) {}

	internal static unsafe NativeLayouts2.DatasetGroupPointerIterator* DatasetGroupAllocatorRebind(NativeLayouts2.Record24Byte90* self, NativeLayouts2.DatasetGroupPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.DatasetGroupPointerIterator* DatasetGroupAllocatorIdentity(NativeLayouts2.DatasetGroupPointerIterator* self, NativeLayouts2.DatasetGroupPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Releases the UGDatasetGroup pointer array by address; _Count is unused.
	/// </summary>
	internal static unsafe void DatasetGroupDeallocate(NativeLayouts2.DatasetGroupPointerIterator* self, UGNamespace.UGDatasetGroup** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy. This set has no range destroy, and its elements are UGDatasetGroupItem
	/// values.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock75* DatasetGroupItemAllocatorCopy(NativeLayouts2.SizedNativeBlock012* self, NativeLayouts2.NativeBlock75* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void DatasetGroupItemAllocatorAssign(NativeLayouts2.Record24Byte91* self, NativeLayouts2.DatasetGroupItemIterator* other) {}

	internal static unsafe NativeLayouts2.DatasetGroupItemIterator* DatasetGroupItemAllocatorRebind(NativeLayouts2.Record24Byte91* self, NativeLayouts2.DatasetGroupItemIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.DatasetGroupItemIterator* DatasetGroupItemAllocatorIdentity(NativeLayouts2.DatasetGroupItemIterator* self, NativeLayouts2.DatasetGroupItemIterator* other) {
		return other;
	}

	/// <summary>
	/// The UGDatasetGroupItem block is freed whole with no per-element cleanup.
	/// </summary>
	internal static unsafe void DatasetGroupItemDeallocate(NativeLayouts2.DatasetGroupItemIterator* self, UGNamespace.UGDatasetGroupItem* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for blocks that store OgdcPoint values directly.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock152* OgdcPointAllocatorCopy(NativeLayouts2.AbaPointer* self, NativeLayouts2.NativeBlock152* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void OgdcPointAllocatorAssign(NativeLayouts2.Record24Byte28* self, NativeLayouts2.PointIterator* other) {}

	internal static unsafe NativeLayouts2.PointIterator* OgdcPointAllocatorRebind(NativeLayouts2.Record24Byte28* self, NativeLayouts2.PointIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.PointIterator* OgdcPointAllocatorIdentity(NativeLayouts2.PointIterator* self, NativeLayouts2.PointIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees the OgdcPoint block by address; _Count is ignored.
	/// </summary>
	internal static unsafe void OgdcPointDeallocate(NativeLayouts2.PointIterator* self, NativeLayouts.OgdcPoint* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Writes the 8 bytes read from self into a NativeBlock126. GetGeoRegionPointer, further down,
	/// reads the same 8 bytes of a NativeBlock126 back as a UGGeoRegion** pointer.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock126* GeoRegionAllocatorCopy(NativeLayouts2.SizedNativeBlock037* self, NativeLayouts2.NativeBlock126* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Identical to GeoRegionAllocatorCopy: it reads the same source type and copies the same 8
	/// bytes, and differs only in the target type.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock1002* GeoRegionAllocatorCopyAlt(NativeLayouts2.SizedNativeBlock037* self, NativeLayouts2.NativeBlock1002* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: the UGGeoRegion objects referenced in the range stay alive.
	/// </summary>
	internal static unsafe void GeoRegionRangeDestroy(NativeLayouts2.SizedNativeBlock037* self, UGNamespace.UGGeoRegion** _First, UGNamespace.UGGeoRegion** _Last) {}

	internal static unsafe void GeoRegionAllocatorAssign(NativeLayouts2.Record24Byte116* self, NativeLayouts2.GeoRegionPointerIterator* other) {}

	internal static unsafe NativeLayouts2.GeoRegionPointerIterator* GeoRegionAllocatorRebind(NativeLayouts2.Record24Byte116* self, NativeLayouts2.GeoRegionPointerIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.GeoRegionPointerIterator* GeoRegionAllocatorIdentity(NativeLayouts2.GeoRegionPointerIterator* self, NativeLayouts2.GeoRegionPointerIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees the UGGeoRegion pointer array by address, not the regions it refers to.
	/// </summary>
	internal static unsafe void GeoRegionDeallocate(NativeLayouts2.GeoRegionPointerIterator* self, UGNamespace.UGGeoRegion** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for blocks of TObjErrorEx values.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock57* TObjErrorExAllocatorCopy(NativeLayouts2.StateAllocatorBase* self, NativeLayouts2.NativeBlock57* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty body: the TObjErrorEx values in the range get no per-element cleanup.
	/// </summary>
	internal static unsafe void TObjErrorExRangeDestroy(NativeLayouts2.StateAllocatorBase* self, UGNamespace.TObjErrorEx* _First, UGNamespace.TObjErrorEx* _Last) {}

	internal static unsafe void TObjErrorExAllocatorAssign(NativeLayouts2.Record24Byte73* self, NativeLayouts2.ObjErrorIterator* other) {}

	internal static unsafe NativeLayouts2.ObjErrorIterator* TObjErrorExAllocatorRebind(NativeLayouts2.Record24Byte73* self, NativeLayouts2.ObjErrorIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.ObjErrorIterator* TObjErrorExAllocatorIdentity(NativeLayouts2.ObjErrorIterator* self, NativeLayouts2.ObjErrorIterator* other) {
		return other;
	}

	/// <summary>
	/// The TObjErrorEx block is freed whole, regardless of _Count.
	/// </summary>
	internal static unsafe void TObjErrorExDeallocate(NativeLayouts2.ObjErrorIterator* self, UGNamespace.TObjErrorEx* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for blocks of TRegionAttri values.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock58* RegionAttriAllocatorCopy(NativeLayouts2.ObjErrorAllocatorTraits* self, NativeLayouts2.NativeBlock58* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty: no per-element cleanup for the TRegionAttri values in the range.
	/// </summary>
	internal static unsafe void RegionAttriRangeDestroy(NativeLayouts2.ObjErrorAllocatorTraits* self, UGNamespace.TRegionAttri* _First, UGNamespace.TRegionAttri* _Last) {}

	internal static unsafe void RegionAttriAllocatorAssign(NativeLayouts2.Record24Byte74* self, NativeLayouts2.Iterator4* other) {}

	internal static unsafe NativeLayouts2.Iterator4* RegionAttriAllocatorRebind(NativeLayouts2.Record24Byte74* self, NativeLayouts2.Iterator4* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.Iterator4* RegionAttriAllocatorIdentity(NativeLayouts2.Iterator4* self, NativeLayouts2.Iterator4* other) {
		return other;
	}

	/// <summary>
	/// Frees the TRegionAttri block by address; _Count is unused.
	/// </summary>
	internal static unsafe void RegionAttriDeallocate(NativeLayouts2.Iterator4* self, UGNamespace.TRegionAttri* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy, for blocks of TRegionAttriEx values.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock59* RegionAttriExAllocatorCopy(NativeLayouts2.RegionAttriAllocatorTraits* self, NativeLayouts2.NativeBlock59* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Empty body: the TRegionAttriEx values are not visited.
	/// </summary>
	internal static unsafe void RegionAttriExRangeDestroy(NativeLayouts2.RegionAttriAllocatorTraits* self, UGNamespace.TRegionAttriEx* _First, UGNamespace.TRegionAttriEx* _Last) {}

	internal static unsafe void RegionAttriExAllocatorAssign(NativeLayouts2.Record24Byte75* self, NativeLayouts2.Iterator5* other) {}

	internal static unsafe NativeLayouts2.Iterator5* RegionAttriExAllocatorRebind(NativeLayouts2.Record24Byte75* self, NativeLayouts2.Iterator5* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.Iterator5* RegionAttriExAllocatorIdentity(NativeLayouts2.Iterator5* self, NativeLayouts2.Iterator5* other) {
		return other;
	}

	internal static unsafe void RegionAttriExDeallocate(NativeLayouts2.Iterator5* self, UGNamespace.TRegionAttriEx* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy. This set has no range destroy, and its elements are UGSubText values.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock058* SubTextAllocatorCopy(NativeLayouts2.NativeBlock03* self, NativeLayouts2.NativeBlock058* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void SubTextAllocatorAssign(NativeLayouts2.Block24Record78* self, NativeLayouts2.SubTextIterator* other) {}

	internal static unsafe NativeLayouts2.SubTextIterator* SubTextAllocatorRebind(NativeLayouts2.Block24Record78* self, NativeLayouts2.SubTextIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.SubTextIterator* SubTextAllocatorIdentity(NativeLayouts2.SubTextIterator* self, NativeLayouts2.SubTextIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees the UGSubText block by address with no per-element cleanup.
	/// </summary>
	internal static unsafe void SubTextDeallocate(NativeLayouts2.SubTextIterator* self, UGNamespace.UGSubText* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 8-byte copy. This set has no range destroy, and its elements are UGMemRecord values.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock130* MemRecordAllocatorCopy(NativeLayouts2.SizedNativeBlock071* self, NativeLayouts2.NativeBlock130* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void MemRecordAllocatorAssign(NativeLayouts2.Block24Record17* self, NativeLayouts2.MemRecordIterator* other) {}

	internal static unsafe NativeLayouts2.MemRecordIterator* MemRecordAllocatorRebind(NativeLayouts2.Block24Record17* self, NativeLayouts2.MemRecordIterator* other) {
		return other;
	}

	internal static unsafe NativeLayouts2.MemRecordIterator* MemRecordAllocatorIdentity(NativeLayouts2.MemRecordIterator* self, NativeLayouts2.MemRecordIterator* other) {
		return other;
	}

	/// <summary>
	/// Frees the UGMemRecord block by address; _Count is ignored.
	/// </summary>
	internal static unsafe void MemRecordDeallocate(NativeLayouts2.MemRecordIterator* self, UGNamespace.UGMemRecord* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Reinterprets the first 8 bytes of self as an address and returns it as byte*. Nothing is
	/// checked, so a zero field comes back as null.
	/// </summary>
	internal static unsafe byte* GetBytePointer(NativeLayouts2.NativeBlock100* self) {
		return (byte*)*(long*)self;
	}

	/// <summary>
	/// Reads the leading 8 bytes of self as the address of a UGVertexIndexPackage pointer array; no
	/// validation is done.
	/// </summary>
	internal static unsafe UGNamespace.UGVertexIndexPackage** GetVertexIndexPackagePointer(NativeLayouts2.NativeRecord8Byte07* self) {
		return (UGNamespace.UGVertexIndexPackage**)*(long*)self;
	}

	/// <summary>
	/// Same reinterpretation, returning the leading 8 bytes as a UGTexturePackage** pointer.
	/// </summary>
	internal static unsafe UGNamespace.UGTexturePackage** GetTexturePackagePointer(NativeLayouts2.NativeRecord8Byte06* self) {
		return (UGNamespace.UGTexturePackage**)*(long*)self;
	}

	/// <summary>
	/// Returns the value GeoRegionAllocatorCopy stored in the same NativeBlock126, reinterpreted as
	/// UGGeoRegion**.
	/// </summary>
	internal static unsafe UGNamespace.UGGeoRegion** GetGeoRegionPointer(NativeLayouts2.NativeBlock126* self) {
		return (UGNamespace.UGGeoRegion**)*(long*)self;
	}

	/// <summary>
	/// Returns self unchanged; nothing is read or written.
	/// </summary>
	internal static unsafe NativeLayouts2.SbyteAllocator2* SbyteAllocatorSelf(NativeLayouts2.SbyteAllocator2* self) {
		return self;
	}

	/// <summary>
	/// _Right is ignored and self is returned, so nothing is moved from _Right and neither object
	/// changes.
	/// </summary>
	internal static unsafe NativeLayouts2.SbyteAllocator2* SbyteAllocatorMoveFrom(NativeLayouts2.SbyteAllocator2* self, NativeLayouts2.SbyteAllocator* _Right) {
		return self;
	}

	/// <summary>
	/// Releases the sbyte block by address; _Count is ignored.
	/// </summary>
	internal static unsafe void SbyteDeallocate(NativeLayouts2.SbyteAllocator2* self, sbyte* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	/// <summary>
	/// Unlike the pointer-set Identity methods above, this returns self and ignores _Al.
	/// </summary>
	internal static unsafe NativeLayouts2.SbyteAllocator* SbyteAllocatorIdentity(NativeLayouts2.SbyteAllocator* self, NativeLayouts2.SbyteAllocator* _Al) {
		return self;
	}

	/// <summary>
	/// Same 8-byte copy from a NativeBlock492 into an 8-byte record.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeRecord8Byte14* UintAllocatorCopy(NativeLayouts2.NativeBlock492* self, NativeLayouts2.NativeRecord8Byte14* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Largest count of 4-byte elements whose byte size fits in a ulong: 4611686018427387903 × 4 =
	/// 18446744073709551612, which is 3 below ulong.MaxValue. It matches the cap UintAllocate
	/// passes to AllocateArray; self is not read.
	/// </summary>
	internal static unsafe ulong UintMaxCount(NativeLayouts2.NativeBlock492* self) {
		return 4611686018427387903ul;
	}

	/// <summary>
	/// Frees the uint array by address; _Count is unused.
	/// </summary>
	internal static unsafe void UintDeallocate(NativeLayouts2.UIntAllocator* self, uint* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.UIntAllocator2* UintAllocatorSelf(NativeLayouts2.UIntAllocator2* self) {
		return self;
	}

	/// <summary>
	/// Returns self and ignores _Right, so no state passes between the two allocators.
	/// </summary>
	internal static unsafe NativeLayouts2.UIntAllocator2* UintAllocatorMoveFrom(NativeLayouts2.UIntAllocator2* self, NativeLayouts2.UIntAllocator* _Right) {
		return self;
	}

	internal static unsafe uint* UintAllocate(NativeLayouts2.UIntAllocator2* self, ulong _Count) {
		return (uint*)AllocateArray(_Count, 4611686018427387903ul, 4ul);
	}

	internal static unsafe NativeLayouts2.UIntAllocator* UintAllocatorIdentity(NativeLayouts2.UIntAllocator* self, NativeLayouts2.UIntAllocator* _Al) {
		return self;
	}

	/// <summary>
	/// For 8-byte elements, 2305843009213693951 × 8 = 18446744073709551608 fits in a ulong; one
	/// more element would not. The same cap appears in the UGThreadEx, BytePointer and UGOORMaster
	/// pointer sets, which also pass an element size of 8.
	/// </summary>
	internal static unsafe ulong DoubleMaxCount(NativeLayouts2.NativeBlock342* self) {
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Frees the double array by address; _Count is ignored.
	/// </summary>
	internal static unsafe void DoubleDeallocate(NativeLayouts2.DoubleAllocator* self, double* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.DoubleAllocator2* DoubleAllocatorSelf(NativeLayouts2.DoubleAllocator2* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.DoubleAllocator2* DoubleAllocatorMoveFrom(NativeLayouts2.DoubleAllocator2* self, NativeLayouts2.DoubleAllocator* _Right) {
		return self;
	}

	/// <summary>
	/// Example: 3 doubles request 24 bytes. The 8-byte cap keeps count * 8 from wrapping.
	/// </summary>
	internal static unsafe double* DoubleAllocate(NativeLayouts2.DoubleAllocator2* self, ulong _Count) {
		return (double*)AllocateArray(_Count, 2305843009213693951ul, 8ul);
	}

	internal static unsafe NativeLayouts2.DoubleAllocator* DoubleAllocatorIdentity(NativeLayouts2.DoubleAllocator* self, NativeLayouts2.DoubleAllocator* _Al) {
		return self;
	}

	internal static unsafe NativeLayouts2.NativeRecord8Byte12* IntAllocatorCopy(NativeLayouts2.NativeBlock392* self, NativeLayouts2.NativeRecord8Byte12* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Same cap as UintMaxCount, because IntAllocate also passes an element size of 4; self is
	/// unused.
	/// </summary>
	internal static unsafe ulong IntMaxCount(NativeLayouts2.NativeBlock392* self) {
		return 4611686018427387903ul;
	}

	/// <summary>
	/// Frees the int array by address; _Count is ignored.
	/// </summary>
	internal static unsafe void IntDeallocate(NativeLayouts2.IntAllocator* self, int* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.IntAllocator2* IntAllocatorSelf(NativeLayouts2.IntAllocator2* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.IntAllocator2* IntAllocatorMoveFrom(NativeLayouts2.IntAllocator2* self, NativeLayouts2.IntAllocator* _Right) {
		return self;
	}

	internal static unsafe int* IntAllocate(NativeLayouts2.IntAllocator2* self, ulong _Count) {
		return (int*)AllocateArray(_Count, 4611686018427387903ul, 4ul);
	}

	internal static unsafe NativeLayouts2.IntAllocator* IntAllocatorIdentity(NativeLayouts2.IntAllocator* self, NativeLayouts2.IntAllocator* _Al) {
		return self;
	}

	/// <summary>
	/// With 1-byte elements the cap is ulong.MaxValue. No count can exceed it, so AllocateArray's
	/// over-cap branch is never taken for bytes, and count * 1 cannot wrap.
	/// </summary>
	internal static unsafe ulong ByteMaxCount(NativeLayouts2.NativeBlock482* self) {
		return ulong.MaxValue;
	}

	/// <summary>
	/// Frees the byte buffer by address; _Count is unused.
	/// </summary>
	internal static unsafe void ByteDeallocate(NativeLayouts2.ByteAllocator* self, byte* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.ByteAllocator2* ByteAllocatorSelf(NativeLayouts2.ByteAllocator2* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.ByteAllocator2* ByteAllocatorMoveFrom(NativeLayouts2.ByteAllocator2* self, NativeLayouts2.ByteAllocator* _Right) {
		return self;
	}

	internal static unsafe byte* ByteAllocate(NativeLayouts2.ByteAllocator2* self, ulong _Count) {
		return (byte*)AllocateArray(_Count, ulong.MaxValue, 1ul);
	}

	/// <summary>
	/// Returns self; _Al is not read.
	/// </summary>
	internal static unsafe NativeLayouts2.ByteAllocator* ByteAllocatorIdentity(NativeLayouts2.ByteAllocator* self, NativeLayouts2.ByteAllocator* _Al) {
		return self;
	}

	/// <summary>
	/// These elements are UGThreadEx pointers, 8 bytes each, so the cap is the same as the double
	/// cap.
	/// </summary>
	internal static unsafe ulong UGThreadExMaxCount(NativeLayouts2.NativeBlock172* self) {
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Frees the UGThreadEx pointer array only; the thread objects it refers to are not released.
	/// </summary>
	internal static unsafe void UGThreadExDeallocate(NativeLayouts2.Iterator11* self, UGNamespace.UGThreadEx** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.ThreadExAllocator* UGThreadExAllocatorSelf(NativeLayouts2.ThreadExAllocator* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.ThreadExAllocator* UGThreadExAllocatorMoveFrom(NativeLayouts2.ThreadExAllocator* self, NativeLayouts2.Iterator11* _Right) {
		return self;
	}

	/// <summary>
	/// Requests storage for _Count pointer slots only; no UGThreadEx objects are created here.
	/// Example: 4 slots need 32 bytes.
	/// </summary>
	internal static unsafe UGNamespace.UGThreadEx** UGThreadExAllocate(NativeLayouts2.ThreadExAllocator* self, ulong _Count) {
		return (UGNamespace.UGThreadEx**)AllocateArray(_Count, 2305843009213693951ul, 8ul);
	}

	internal static unsafe NativeLayouts2.Iterator11* UGThreadExAllocatorIdentity(NativeLayouts2.Iterator11* self, NativeLayouts2.Iterator11* _Al) {
		return self;
	}

	/// <summary>
	/// Same 8-byte copy, here from a BravoSlab into a NodeHandle.
	/// </summary>
	internal static unsafe NativeLayouts2.NodeHandle* ToAllocatorCopy(NativeLayouts2.BravoSlab* self, NativeLayouts2.NodeHandle* target) {
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Returns other unchanged; self is ignored.
	/// </summary>
	internal static unsafe NativeLayouts2.NodeIteratorBase* ToAllocatorRebind(NativeLayouts2.BravoSlab* self, NativeLayouts2.NodeIteratorBase* other) {
		return other;
	}

	/// <summary>
	/// Pass-through: returns other and does not read self.
	/// </summary>
	internal static unsafe NativeLayouts2.NodeIteratorBase* AbhAllocatorRebind(NativeLayouts2.NativeBlock16Part13* self, NativeLayouts2.NodeIteratorBase* other) {
		return other;
	}

	/// <summary>
	/// Empty body; neither argument changes.
	/// </summary>
	internal static unsafe void AbhAllocatorAssign(NativeLayouts2.NativeBlock16Part13* self, NativeLayouts2.NodeIteratorBase* other) {}

	internal static unsafe void AfxAllocatorAssign(NativeLayouts2.BravoRecord* self, NativeLayouts2.NodeAllocator* other) {}

	internal static unsafe void NodeDeallocateBju(NativeLayouts2.BravoRecord* self, NativeLayouts2.Element1* _Pnode) {
		@delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.NodeAllocator* AfyAllocatorSelf(NativeLayouts2.NodeAllocator* self) {
		return self;
	}

	/// <summary>
	/// Returns self; _Right is ignored, so nothing is transferred.
	/// </summary>
	internal static unsafe NativeLayouts2.NodeAllocator* AfyAllocatorMoveFrom(NativeLayouts2.NodeAllocator* self, NativeLayouts2.Allocator1* _Right) {
		return self;
	}

	internal static unsafe NativeLayouts2.Allocator1* BjvAllocatorIdentity(NativeLayouts2.Allocator1* self, NativeLayouts2.Allocator1* _Al) {
		return self;
	}

	/// <summary>
	/// Releases one TreeNode by address. Any nodes it links to are not followed.
	/// </summary>
	internal static unsafe void NodeDeallocateAbi(NativeLayouts2.NodeContainerBase* self, NativeLayouts2.TreeNode* _Pnode) {
		@delete((void*)_Pnode);
	}

	/// <summary>
	/// Same single-node release as NodeDeallocateAbi, reached through a TreeNodeContainer instead.
	/// </summary>
	internal static unsafe void NodeDeallocateAgb(NativeLayouts2.TreeNodeContainer* self, NativeLayouts2.TreeNode* _Pnode) {
		@delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.BidirectionalAllocator* AgcAllocatorSelf(NativeLayouts2.BidirectionalAllocator* self) {
		return self;
	}

	/// <summary>
	/// Returns self and ignores _Right.
	/// </summary>
	internal static unsafe NativeLayouts2.BidirectionalAllocator* AgcAllocatorMoveFrom(NativeLayouts2.BidirectionalAllocator* self, NativeLayouts2.Allocator53* _Right) {
		return self;
	}

	internal static unsafe NativeLayouts2.Allocator53* BjyAllocatorIdentity(NativeLayouts2.Allocator53* self, NativeLayouts2.Allocator53* _Al) {
		return self;
	}

	/// <summary>
	/// Reinterprets the node's address as a pointer to a TreeNode* slot, so dereferencing the
	/// result reads the node's first 8 bytes as a TreeNode pointer. No offset is added and nothing
	/// is checked.
	/// </summary>
	internal static unsafe NativeLayouts2.TreeNode** NodePointerCast(NativeLayouts2.TreeNode* _Pnode) {
		return (NativeLayouts2.TreeNode**)_Pnode;
	}

	/// <summary>
	/// 1152921504606846975 × 16 = 18446744073709551600 fits in a ulong; it is the cap for the
	/// 16-byte element size that OgdcPoint2DAllocate passes.
	/// </summary>
	internal static unsafe ulong OgdcPoint2DMaxCount(NativeLayouts2.PointSource* self) {
		return 1152921504606846975ul;
	}

	/// <summary>
	/// Frees the OgdcPoint2D array by address; _Count is ignored.
	/// </summary>
	internal static unsafe void OgdcPoint2DDeallocate(NativeLayouts2.Iterator12* self, NativeLayouts.OgdcPoint2D* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.Point2DAllocator* OgdcPoint2DAllocatorSelf(NativeLayouts2.Point2DAllocator* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.Point2DAllocator* OgdcPoint2DAllocatorMoveFrom(NativeLayouts2.Point2DAllocator* self, NativeLayouts2.Iterator12* _Right) {
		return self;
	}

	/// <summary>
	/// Example: 4 points request 64 bytes. Only raw storage is obtained; no point values are
	/// written.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcPoint2D* OgdcPoint2DAllocate(NativeLayouts2.Point2DAllocator* self, ulong _Count) {
		return (NativeLayouts.OgdcPoint2D*)AllocateArray(_Count, 1152921504606846975ul, 16ul);
	}

	internal static unsafe NativeLayouts2.Iterator12* OgdcPoint2DAllocatorIdentity(NativeLayouts2.Iterator12* self, NativeLayouts2.Iterator12* _Al) {
		return self;
	}

	/// <summary>
	/// 288230376151711743 × 64 = 18446744073709551552 fits, matching the 64-byte element size
	/// OgdcUnicodeStringAllocate uses.
	/// </summary>
	internal static unsafe ulong OgdcUnicodeStringMaxCount(NativeLayouts2.IteratorSourceB* self) {
		return 288230376151711743ul;
	}

	/// <summary>
	/// Releases the string array block by address. No per-string cleanup runs first, and _Count is
	/// unused.
	/// </summary>
	internal static unsafe void OgdcUnicodeStringDeallocate(NativeLayouts2.Iterator13* self, NativeLayouts.OgdcUnicodeString* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.UnicodeStringAllocator* OgdcUnicodeStringAllocatorSelf(NativeLayouts2.UnicodeStringAllocator* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.UnicodeStringAllocator* OgdcUnicodeStringAllocatorMoveFrom(NativeLayouts2.UnicodeStringAllocator* self, NativeLayouts2.Iterator13* _Right) {
		return self;
	}

	/// <summary>
	/// Example: 3 strings request 192 bytes. No OgdcUnicodeString is constructed in the returned
	/// storage.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcUnicodeString* OgdcUnicodeStringAllocate(NativeLayouts2.UnicodeStringAllocator* self, ulong _Count) {
		return (NativeLayouts.OgdcUnicodeString*)AllocateArray(_Count, 288230376151711743ul, 64ul);
	}

	internal static unsafe NativeLayouts2.Iterator13* OgdcUnicodeStringAllocatorIdentity(NativeLayouts2.Iterator13* self, NativeLayouts2.Iterator13* _Al) {
		return self;
	}

	/// <summary>
	/// 88686269585142075 × 208 = 18446744073709551600. Adding one more 208-byte element would
	/// exceed ulong.MaxValue.
	/// </summary>
	internal static unsafe ulong OgdcJoinItemMaxCount(NativeLayouts2.JoinItemSource* self) {
		return 88686269585142075ul;
	}

	/// <summary>
	/// Frees the join item block by address; _Count is ignored.
	/// </summary>
	internal static unsafe void OgdcJoinItemDeallocate(NativeLayouts2.Iterator14* self, NativeLayouts.OgdcJoinItem* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.JoinItemAllocator* OgdcJoinItemAllocatorSelf(NativeLayouts2.JoinItemAllocator* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.JoinItemAllocator* OgdcJoinItemAllocatorMoveFrom(NativeLayouts2.JoinItemAllocator* self, NativeLayouts2.Iterator14* _Right) {
		return self;
	}

	internal static unsafe NativeLayouts.OgdcJoinItem* OgdcJoinItemAllocate(NativeLayouts2.JoinItemAllocator* self, ulong _Count) {
		return (NativeLayouts.OgdcJoinItem*)AllocateArray(_Count, 88686269585142075ul, 208ul);
	}

	internal static unsafe NativeLayouts2.Iterator14* OgdcJoinItemAllocatorIdentity(NativeLayouts2.Iterator14* self, NativeLayouts2.Iterator14* _Al) {
		return self;
	}

	/// <summary>
	/// 23058430092136939 × 800 = 18446744073709551200 fits; one more 800-byte element would
	/// overflow.
	/// </summary>
	internal static unsafe ulong OgdcLinkItemMaxCount(NativeLayouts2.NativeObject* self) {
		return 23058430092136939ul;
	}

	/// <summary>
	/// Frees the link item block by address; no per-item cleanup runs.
	/// </summary>
	internal static unsafe void OgdcLinkItemDeallocate(NativeLayouts2.Iterator15* self, NativeLayouts.OgdcLinkItem* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.LinkItemAllocator* OgdcLinkItemAllocatorSelf(NativeLayouts2.LinkItemAllocator* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.LinkItemAllocator* OgdcLinkItemAllocatorMoveFrom(NativeLayouts2.LinkItemAllocator* self, NativeLayouts2.Iterator15* _Right) {
		return self;
	}

	/// <summary>
	/// Example: 3 link items request 2400 bytes. No OgdcLinkItem is constructed in the returned
	/// storage.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcLinkItem* OgdcLinkItemAllocate(NativeLayouts2.LinkItemAllocator* self, ulong _Count) {
		return (NativeLayouts.OgdcLinkItem*)AllocateArray(_Count, 23058430092136939ul, 800ul);
	}

	internal static unsafe NativeLayouts2.Iterator15* OgdcLinkItemAllocatorIdentity(NativeLayouts2.Iterator15* self, NativeLayouts2.Iterator15* _Al) {
		return self;
	}

	/// <summary>
	/// 26812128014112720 × 688 = 18446744073709551360 fits in a ulong; one more 688-byte element
	/// would not.
	/// </summary>
	internal static unsafe ulong OgdcFieldInfoMaxCount(NativeLayouts2.FieldInfoSource* self) {
		return 26812128014112720ul;
	}

	/// <summary>
	/// Frees the field info block by address; _Count is unused.
	/// </summary>
	internal static unsafe void OgdcFieldInfoDeallocate(NativeLayouts2.FieldInfoAllocator* self, NativeLayouts.OgdcFieldInfo* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.FieldInfoAllocator2* OgdcFieldInfoAllocatorSelf(NativeLayouts2.FieldInfoAllocator2* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.FieldInfoAllocator2* OgdcFieldInfoAllocatorMoveFrom(NativeLayouts2.FieldInfoAllocator2* self, NativeLayouts2.FieldInfoAllocator* _Right) {
		return self;
	}

	/// <summary>
	/// Example: 5 field infos request 3440 bytes.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcFieldInfo* OgdcFieldInfoAllocate(NativeLayouts2.FieldInfoAllocator2* self, ulong _Count) {
		return (NativeLayouts.OgdcFieldInfo*)AllocateArray(_Count, 26812128014112720ul, 688ul);
	}

	internal static unsafe NativeLayouts2.FieldInfoAllocator* OgdcFieldInfoAllocatorIdentity(NativeLayouts2.FieldInfoAllocator* self, NativeLayouts2.FieldInfoAllocator* _Al) {
		return self;
	}

	/// <summary>
	/// 230584300921369395 × 80 = 18446744073709551600, so any larger count of 80-byte elements
	/// would wrap.
	/// </summary>
	internal static unsafe ulong OgdcFieldDefineMaxCount(NativeLayouts2.FieldDefineSource* self) {
		return 230584300921369395ul;
	}

	/// <summary>
	/// Frees the field definition block by address; no per-element cleanup runs.
	/// </summary>
	internal static unsafe void OgdcFieldDefineDeallocate(NativeLayouts2.Iterator17* self, NativeLayouts.OgdcFeature.OgdcFieldDefine* _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.FieldDefineAllocator* OgdcFieldDefineAllocatorSelf(NativeLayouts2.FieldDefineAllocator* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.FieldDefineAllocator* OgdcFieldDefineAllocatorMoveFrom(NativeLayouts2.FieldDefineAllocator* self, NativeLayouts2.Iterator17* _Right) {
		return self;
	}

	internal static unsafe NativeLayouts.OgdcFeature.OgdcFieldDefine* OgdcFieldDefineAllocate(NativeLayouts2.FieldDefineAllocator* self, ulong _Count) {
		return (NativeLayouts.OgdcFeature.OgdcFieldDefine*)AllocateArray(_Count, 230584300921369395ul, 80ul);
	}

	internal static unsafe NativeLayouts2.Iterator17* OgdcFieldDefineAllocatorIdentity(NativeLayouts2.Iterator17* self, NativeLayouts2.Iterator17* _Al) {
		return self;
	}

	/// <summary>
	/// Elements are byte* slots of 8 bytes each, so the 8-byte cap applies.
	/// </summary>
	internal static unsafe ulong BytePointerMaxCount(NativeLayouts2.NativeBlock472* self) {
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Frees only the array of byte* slots; the buffers those slots point at are not released.
	/// </summary>
	internal static unsafe void BytePointerDeallocate(NativeLayouts2.BytePointerAllocator* self, byte** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.BytePointerPointerAllocator* BytePointerAllocatorSelf(NativeLayouts2.BytePointerPointerAllocator* self) {
		return self;
	}

	internal static unsafe NativeLayouts2.BytePointerPointerAllocator* BytePointerAllocatorMoveFrom(NativeLayouts2.BytePointerPointerAllocator* self, NativeLayouts2.BytePointerAllocator* _Right) {
		return self;
	}

	/// <summary>
	/// Returns storage for _Count byte* slots. Any buffers the slots will point at are allocated
	/// separately, for example through ByteAllocate. Example: 5 slots request 40 bytes.
	/// </summary>
	internal static unsafe byte** BytePointerAllocate(NativeLayouts2.BytePointerPointerAllocator* self, ulong _Count) {
		return (byte**)AllocateArray(_Count, 2305843009213693951ul, 8ul);
	}

	internal static unsafe NativeLayouts2.BytePointerAllocator* BytePointerAllocatorIdentity(NativeLayouts2.BytePointerAllocator* self, NativeLayouts2.BytePointerAllocator* _Al) {
		return self;
	}

	/// <summary>
	/// Empty body; the DeltaShard and the node allocator are left unchanged.
	/// </summary>
	internal static unsafe void AhoAllocatorAssign(NativeLayouts2.DeltaShard* self, NativeLayouts2.NodeAllocator2* other) {}

	/// <summary>
	/// Frees one Element2 node by address without visiting its contents.
	/// </summary>
	internal static unsafe void NodeDeallocateBlf(NativeLayouts2.DeltaShard* self, NativeLayouts2.Element2* _Pnode) {
		@delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.NodeAllocator2* AhpAllocatorSelf(NativeLayouts2.NodeAllocator2* self) {
		return self;
	}

	/// <summary>
	/// Returns self and ignores _Right.
	/// </summary>
	internal static unsafe NativeLayouts2.NodeAllocator2* AhpAllocatorMoveFrom(NativeLayouts2.NodeAllocator2* self, NativeLayouts2.Allocator2* _Right) {
		return self;
	}

	internal static unsafe NativeLayouts2.Allocator2* BlgAllocatorIdentity(NativeLayouts2.Allocator2* self, NativeLayouts2.Allocator2* _Al) {
		return self;
	}

	/// <summary>
	/// The UGOORMasterBase pointer slots are 8 bytes each, so the cap matches the one
	/// UGOORMasterPointerAllocate passes.
	/// </summary>
	internal static unsafe ulong UGOORMasterPointerMaxCount(NativeLayouts2.SizedNativeBlock087* self) {
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Returns self; this Iterator19 is the same type UGOORMasterPointerDeallocate takes as its
	/// self argument.
	/// </summary>
	internal static unsafe NativeLayouts2.Iterator19* UGOORMasterAllocatorSelf(NativeLayouts2.Iterator19* self) {
		return self;
	}

	/// <summary>
	/// Frees only the pointer array; the UGOORMasterBase objects it lists are not released.
	/// </summary>
	internal static unsafe void UGOORMasterPointerDeallocate(NativeLayouts2.Iterator19* self, UGNamespace.UGOORMasterBase** _Ptr, ulong _Count) {
		@delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.OORMasterAllocator* UGOORMasterPointerAllocatorSelf(NativeLayouts2.OORMasterAllocator* self) {
		return self;
	}

	/// <summary>
	/// Returns self; _Right is not read, so nothing moves between the allocators.
	/// </summary>
	internal static unsafe NativeLayouts2.OORMasterAllocator* UGOORMasterPointerAllocatorMoveFrom(NativeLayouts2.OORMasterAllocator* self, NativeLayouts2.Iterator19* _Right) {
		return self;
	}

	internal static unsafe UGNamespace.UGOORMasterBase** UGOORMasterPointerAllocate(NativeLayouts2.OORMasterAllocator* self, ulong _Count) {
		return (UGNamespace.UGOORMasterBase**)AllocateArray(_Count, 2305843009213693951ul, 8ul);
	}
}
