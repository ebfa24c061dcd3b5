internal partial class Module1
{
    /// <summary>
    /// Native release routine that every Deallocate method in this class passes its pointer to. The
    /// binding uses the Cdecl calling convention and records the native last-error value after each
    /// call (SetLastError). SuppressUnmanagedCodeSecurity skips the per-call permission stack walk.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ReportAllocationFailure();

    /// <summary>
    /// Frees a block from AllocateMgBlocks by passing only its start pointer to delete. self and
    /// count are not read, so the count has no effect and a sub-range cannot be freed on its own.
    /// </summary>
    internal static unsafe void DeallocateMgBlock(NativeLayouts2.OpaqueHandleBaw* self, NativeLayouts.LayoutBlock085* _Ptr, ulong count) => delete(_Ptr);

    /// <summary>
    /// The allocator has no fields that this code reads or writes, so construction just hands back
    /// the same pointer for chained use.
    /// </summary>
    internal static unsafe NativeLayouts2.MgAdapter* ConstructMgAllocator(NativeLayouts2.MgAdapter* self) => self;

    /// <summary>
    /// Converting construction from another allocator. _Right is ignored and nothing is copied,
    /// since there is no per-instance state to carry over.
    /// </summary>
    internal static unsafe NativeLayouts2.MgAdapter* ConstructMgAllocator(NativeLayouts2.MgAdapter* self, NativeLayouts2.OpaqueHandleBaw* _Right) => self;

    internal static unsafe NativeLayouts.LayoutBlock085* AllocateMgBlocks(NativeLayouts2.MgAdapter* self, ulong _Count)
    {
        // Starts as null so that an over-cap count, which skips @new, is caught by the same null
        // check as a failed allocation.
        void* result = null;
        // Zero-length requests skip both the allocation and the failure report, and fall through
        // with result still null.
        if (_Count != 0)
        {
            // Overflow guard. 576460752303423487 is 2^59 - 1, the largest count whose byte size
            // fits in a ulong: 576460752303423487 * 32 = 18446744073709551584. One more element
            // would make the product exactly 2^64, which wraps to 0.
            if (_Count <= 576460752303423487ul)
            {
                // The byte size is count times element size. For example, _Count = 3 requests 96
                // bytes.
                result = @new(_Count * 32);
            }

            // Two paths reach here: the cap check failed and result was never assigned, or @new
            // returned null.
            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        // For a zero count result is still null here. Otherwise it is the block from @new,
        // reinterpreted as the element pointer type.
        return (NativeLayouts.LayoutBlock085*)result;
    }

    /// <summary>
    /// Allocator assignment. _Al is ignored and self is returned unchanged, as there is no state to
    /// copy.
    /// </summary>
    internal static unsafe NativeLayouts2.OpaqueHandleBaw* CopyMgAllocator(NativeLayouts2.OpaqueHandleBaw* self, NativeLayouts2.OpaqueHandleBaw* _Al) => self;

    /// <summary>
    /// Returns 2^61 - 1, the largest count of 8-byte elements whose size fits in a ulong. It equals
    /// the cap that AllocateGlobalTinTerrainBlocks enforces; self is not read.
    /// </summary>
    internal static unsafe ulong MaxMgCount(NativeLayouts2.SizedNativeBlock042* self) => 2305843009213693951uL;

    /// <summary>
    /// Passes the array pointer to delete without walking its slots, so nothing here touches the
    /// UGGlobalTINTerrain objects the slots refer to. count is unused.
    /// </summary>
    internal static unsafe void DeallocateGlobalTinTerrainBlock(NativeLayouts2.GlobalTinTerrainAllocator* self, UGC.UGGlobalTINTerrain** _Ptr, ulong count) => delete(_Ptr);

    /// <summary>
    /// Returns self unchanged; there is nothing to initialize.
    /// </summary>
    internal static unsafe NativeLayouts2.GlobalTINTerrainAllocator* ConstructGlobalTinTerrainAllocator(NativeLayouts2.GlobalTINTerrainAllocator* self) => self;

    /// <summary>
    /// Converting construction between the two allocator types. _Right is not read.
    /// </summary>
    internal static unsafe NativeLayouts2.GlobalTINTerrainAllocator* ConstructGlobalTinTerrainAllocator(NativeLayouts2.GlobalTINTerrainAllocator* self, NativeLayouts2.GlobalTinTerrainAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count pointer-sized slots of 8 bytes each, using the same zero, over-cap and
    /// failure rules as AllocateMgBlocks. This method writes nothing into the slots.
    /// </summary>
    internal static unsafe UGC.UGGlobalTINTerrain** AllocateGlobalTinTerrainBlocks(NativeLayouts2.GlobalTINTerrainAllocator* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // (2^61 - 1) * 8 = 2^64 - 8, so any count up to this cap multiplies without wrapping.
            if (_Count <= 2305843009213693951ul)
            {
                // Example: 10 slots need 80 bytes.
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGGlobalTINTerrain**)result;
    }

    /// <summary>
    /// Assignment that ignores _Al and returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.GlobalTinTerrainAllocator* CopyGlobalTinTerrainAllocator(NativeLayouts2.GlobalTinTerrainAllocator* self, NativeLayouts2.GlobalTinTerrainAllocator* _Al) => self;

    /// <summary>
    /// Moves exactly the first 8 bytes of self into result and returns result for use in an
    /// expression. Any bytes after the first 8 in either layout are left untouched.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock8Part106* CopyPointerValue(NativeLayouts2.PointerSource* self, NativeLayouts2.NativeBlock8Part106* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Returns result as given. self is not read and nothing is written, so result keeps whatever
    /// the caller stored in it.
    /// </summary>
    internal static unsafe NativeLayouts2.Iterator* ConvertIteratorValue(NativeLayouts2.PointerSource* self, NativeLayouts2.Iterator* result) => result;

    /// <summary>
    /// Same pass-through: result is returned unchanged and self is ignored.
    /// </summary>
    internal static unsafe NativeLayouts2.Iterator* ReturnIteratorValue(NativeLayouts2.InputSlot* self, NativeLayouts2.Iterator* result) => result;

    /// <summary>
    /// An assignment with no effect: neither self nor source is read or written.
    /// </summary>
    internal static unsafe void AssignIteratorValue(NativeLayouts2.InputSlot* self, NativeLayouts2.Iterator* source)
    {
    }

    /// <summary>
    /// Empty node assignment; self keeps its prior contents.
    /// </summary>
    internal static unsafe void AssignTreeNode(NativeLayouts2.RavenSlab* self, NativeLayouts2.GlobalTinHandleIterator* source)
    {
    }

    /// <summary>
    /// Releases a single node by passing _Pnode to delete. No other node is visited, and no links
    /// pointing at this node are cleared here.
    /// </summary>
    internal static unsafe void DeallocateTreeNode(NativeLayouts2.RavenSlab* self, NativeLayouts2.Element22* _Pnode) => delete(_Pnode);

    /// <summary>
    /// Returns self; the node allocator has no state to set up.
    /// </summary>
    internal static unsafe NativeLayouts2.GlobalTinHandleIterator* ConstructTreeNodeAllocator(NativeLayouts2.GlobalTinHandleIterator* self) => self;

    /// <summary>
    /// Converting construction that ignores _Right and returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.GlobalTinHandleIterator* ConstructTreeNodeAllocator(NativeLayouts2.GlobalTinHandleIterator* self, NativeLayouts2.Allocator22* _Right) => self;

    /// <summary>
    /// Assignment that ignores _Al and returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.Allocator22* CopyTreeNodeAllocator(NativeLayouts2.Allocator22* self, NativeLayouts2.Allocator22* _Al) => self;

    /// <summary>
    /// Returns floor((2^64 - 1) / 576). 32025597350190193 * 576 = 18446744073709551168, and one
    /// more 576-byte element would pass 2^64 - 1. This equals the cap in AllocateDatasetInfoBlocks.
    /// </summary>
    internal static unsafe ulong MaxTreeNodeCount(NativeLayouts2.SizedNativeBlock013* self) => 32025597350190193uL;

    /// <summary>
    /// Frees the whole block of 576-byte elements with one delete of its start. Elements are not
    /// visited one by one, and count is unused.
    /// </summary>
    internal static unsafe void DeallocateDatasetInfoBlock(NativeLayouts2.OpaqueHandleBbj* self, UGC.UGDatasetInfo* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.DatasetAdapter* ConstructDatasetInfoAllocator(NativeLayouts2.DatasetAdapter* self) => self;

    internal static unsafe NativeLayouts2.DatasetAdapter* ConstructDatasetInfoAllocator(NativeLayouts2.DatasetAdapter* self, NativeLayouts2.OpaqueHandleBbj* _Right) => self;

    /// <summary>
    /// Allocates _Count elements of 576 bytes each, with the same null rules as the other Allocate
    /// methods.
    /// </summary>
    internal static unsafe UGC.UGDatasetInfo* AllocateDatasetInfoBlocks(NativeLayouts2.DatasetAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // Example: _Count = 2 passes and requests 1152 bytes. _Count = 32025597350190194 fails
            // this check, skips @new and ends in ReportAllocationFailure.
            if (_Count <= 32025597350190193ul)
            {
                result = @new(_Count * 576);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGDatasetInfo*)result;
    }

    /// <summary>
    /// Assignment; returns self and ignores _Al.
    /// </summary>
    internal static unsafe NativeLayouts2.OpaqueHandleBbj* CopyDatasetInfoAllocator(NativeLayouts2.OpaqueHandleBbj* self, NativeLayouts2.OpaqueHandleBbj* _Al) => self;

    /// <summary>
    /// 65881228834676970 * 280 = 18446744073709551600, the largest multiple of 280 not above 2^64 -
    /// 1. It equals the cap in AllocateOgdcBandInfoBlocks.
    /// </summary>
    internal static unsafe ulong MaxDatasetInfoCount(NativeLayouts2.BandSource* self) => 65881228834676970uL;

    /// <summary>
    /// One delete of the block start. self and count are not read.
    /// </summary>
    internal static unsafe void DeallocateOgdcBandInfoBlock(NativeLayouts2.OgdcBandInfoAllocator* self, NativeLayouts.OgdcBandInfo* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.BandAdapter* ConstructOgdcBandInfoAllocator(NativeLayouts2.BandAdapter* self) => self;

    internal static unsafe NativeLayouts2.BandAdapter* ConstructOgdcBandInfoAllocator(NativeLayouts2.BandAdapter* self, NativeLayouts2.OgdcBandInfoAllocator* _Right) => self;

    internal static unsafe NativeLayouts.OgdcBandInfo* AllocateOgdcBandInfoBlocks(NativeLayouts2.BandAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // Any count up to this cap keeps _Count * 280 within a ulong, as the
            // MaxDatasetInfoCount product shows.
            if (_Count <= 65881228834676970ul)
            {
                // Example: 4 elements request 1120 bytes.
                result = @new(_Count * 280);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.OgdcBandInfo*)result;
    }

    /// <summary>
    /// Assignment with no state to copy; returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.OgdcBandInfoAllocator* CopyOgdcBandInfoAllocator(NativeLayouts2.OgdcBandInfoAllocator* self, NativeLayouts2.OgdcBandInfoAllocator* _Al) => self;

    /// <summary>
    /// 49060489557738169 * 376 = 18446744073709551544, leaving 71 bytes, less than one more
    /// element. It equals the cap in AllocateBandInfoBlocks.
    /// </summary>
    internal static unsafe ulong MaxOgdcBandInfoCount(NativeLayouts2.UgBandSource* self) => 49060489557738169uL;

    /// <summary>
    /// Passes the block start to delete; the UGBandInfo elements are not visited.
    /// </summary>
    internal static unsafe void DeallocateBandInfoBlock(NativeLayouts2.BandInfoAllocatorBase* self, UGC.UGBandInfo* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.BandInfoAllocator* ConstructBandInfoAllocator(NativeLayouts2.BandInfoAllocator* self) => self;

    internal static unsafe NativeLayouts2.BandInfoAllocator* ConstructBandInfoAllocator(NativeLayouts2.BandInfoAllocator* self, NativeLayouts2.BandInfoAllocatorBase* _Right) => self;

    /// <summary>
    /// Allocates _Count elements of 376 bytes each.
    /// </summary>
    internal static unsafe UGC.UGBandInfo* AllocateBandInfoBlocks(NativeLayouts2.BandInfoAllocator* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // This cap is floor((2^64 - 1) / 376), so the multiplication below cannot wrap.
            if (_Count <= 49060489557738169ul)
            {
                // Example: 5 elements request 1880 bytes.
                result = @new(_Count * 376);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGBandInfo*)result;
    }

    /// <summary>
    /// Returns self; _Al is not read.
    /// </summary>
    internal static unsafe NativeLayouts2.BandInfoAllocatorBase* CopyBandInfoAllocator(NativeLayouts2.BandInfoAllocatorBase* self, NativeLayouts2.BandInfoAllocatorBase* _Al) => self;

    /// <summary>
    /// Copies the leading 8 bytes of self into result and returns result. The two types differ, and
    /// only that first long is moved.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock1332* CopyNetCdfValue(NativeLayouts2.SizedNativeBlock084* self, NativeLayouts2.NativeBlock1332* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// 209622091746699450 * 88 = 18446744073709551600, so this is the largest count of 88-byte
    /// elements that fits. It equals the cap in AllocateNetCdfDimBlocks.
    /// </summary>
    internal static unsafe ulong MaxNetCdfDimCount(NativeLayouts2.SizedNativeBlock084* self) => 209622091746699450uL;

    /// <summary>
    /// Overload taking NetCdfDimAllocator. The overload on NetCDFDimAllocator below is chosen by
    /// pointer type, so the casing of the type name decides which runs; both return self.
    /// </summary>
    internal static unsafe NativeLayouts2.NetCdfDimAllocator* ConstructNetCdfDimAllocator(NativeLayouts2.NetCdfDimAllocator* self) => self;

    /// <summary>
    /// One delete of the block start; count is unused.
    /// </summary>
    internal static unsafe void DeallocateNetCdfDimBlock(NativeLayouts2.NetCdfDimAllocator* self, UGC.UGNetCDFDim* _Ptr, ulong count) => delete(_Ptr);

    /// <summary>
    /// Parameterless construction for the NetCDFDimAllocator type; returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.NetCDFDimAllocator* ConstructNetCdfDimAllocator(NativeLayouts2.NetCDFDimAllocator* self) => self;

    /// <summary>
    /// Converting construction from NetCdfDimAllocator. _Right is not read.
    /// </summary>
    internal static unsafe NativeLayouts2.NetCDFDimAllocator* ConstructNetCdfDimAllocator(NativeLayouts2.NetCDFDimAllocator* self, NativeLayouts2.NetCdfDimAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGNetCDFDim elements at 88 bytes each, with the shared zero, over-cap and
    /// failure rules.
    /// </summary>
    internal static unsafe UGC.UGNetCDFDim* AllocateNetCdfDimBlocks(NativeLayouts2.NetCDFDimAllocator* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // The largest accepted count, 209622091746699450, maps to 18446744073709551600 bytes,
            // just under 2^64.
            if (_Count <= 209622091746699450ul)
            {
                // Example: 3 dims need 264 bytes.
                result = @new(_Count * 88);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGNetCDFDim*)result;
    }

    /// <summary>
    /// Assignment; returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.NetCdfDimAllocator* CopyNetCdfDimAllocator(NativeLayouts2.NetCdfDimAllocator* self, NativeLayouts2.NetCdfDimAllocator* _Al) => self;

    /// <summary>
    /// 92233720368547758 * 200 = 18446744073709551600. It equals the cap in
    /// AllocateTimeConditionBlocks.
    /// </summary>
    internal static unsafe ulong MaxTimeConditionCount(NativeLayouts2.NativeBlock192* self) => 92233720368547758uL;

    /// <summary>
    /// Releases the whole block through delete. The count passed is ignored.
    /// </summary>
    internal static unsafe void DeallocateTimeConditionBlock(NativeLayouts2.TimeConditionAllocator* self, UGC.UGTimeCondition* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.TimeConditionAdapter* ConstructTimeConditionAllocator(NativeLayouts2.TimeConditionAdapter* self) => self;

    internal static unsafe NativeLayouts2.TimeConditionAdapter* ConstructTimeConditionAllocator(NativeLayouts2.TimeConditionAdapter* self, NativeLayouts2.TimeConditionAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGTimeCondition elements at 200 bytes each.
    /// </summary>
    internal static unsafe UGC.UGTimeCondition* AllocateTimeConditionBlocks(NativeLayouts2.TimeConditionAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // Above this cap the product would exceed 2^64 - 1, so @new is skipped and the null
            // path reports failure.
            if (_Count <= 92233720368547758ul)
            {
                // Example: 7 conditions request 1400 bytes.
                result = @new(_Count * 200);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGTimeCondition*)result;
    }

    /// <summary>
    /// Assignment that returns self unchanged.
    /// </summary>
    internal static unsafe NativeLayouts2.TimeConditionAllocator* CopyTimeConditionAllocator(NativeLayouts2.TimeConditionAllocator* self, NativeLayouts2.TimeConditionAllocator* _Al) => self;

    /// <summary>
    /// 2^61 - 1 is the cap for 8-byte pointer slots. It equals the cap in
    /// AllocateGeometryPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxGeometryPointerCount(NativeLayouts2.SizedNativeBlock038* self) => 2305843009213693951uL;

    /// <summary>
    /// Frees the slot array only; the UGGeometry objects its slots refer to are not visited here.
    /// </summary>
    internal static unsafe void DeallocateGeometryPointerBlock(NativeLayouts2.GeometryAllocatorRef* self, UGC.UGGeometry** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.GeometryAllocator* ConstructGeometryPointerAllocator(NativeLayouts2.GeometryAllocator* self) => self;

    internal static unsafe NativeLayouts2.GeometryAllocator* ConstructGeometryPointerAllocator(NativeLayouts2.GeometryAllocator* self, NativeLayouts2.GeometryAllocatorRef* _Right) => self;

    /// <summary>
    /// Allocates _Count UGGeometry pointer slots, 8 bytes each, without writing into them.
    /// </summary>
    internal static unsafe UGC.UGGeometry** AllocateGeometryPointerBlocks(NativeLayouts2.GeometryAllocator* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                // Example: 16 slots need 128 bytes.
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGGeometry**)result;
    }

    /// <summary>
    /// Assignment; returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.GeometryAllocatorRef* CopyGeometryPointerAllocator(NativeLayouts2.GeometryAllocatorRef* self, NativeLayouts2.GeometryAllocatorRef* _Al) => self;

    /// <summary>
    /// An 8-byte copy from self into result, returning result; nothing past the first long is
    /// moved.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock1322* CopyFieldValue(NativeLayouts2.SizedNativeBlock078* self, NativeLayouts2.NativeBlock1322* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Returns 2^61 - 1, equal to the cap in AllocateModifyFieldInfoPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxFieldCount(NativeLayouts2.SizedNativeBlock078* self) => 2305843009213693951uL;

    /// <summary>
    /// Overload on ModifyFieldAllocatorRef; the one on ModifyFieldAdapter below is picked by
    /// pointer type. Both return self.
    /// </summary>
    internal static unsafe NativeLayouts2.ModifyFieldAllocatorRef* ConstructModifyFieldInfoAllocator(NativeLayouts2.ModifyFieldAllocatorRef* self) => self;

    /// <summary>
    /// Passes the slot array to delete; the pointed-to UGModifyFieldInfo objects are not visited.
    /// </summary>
    internal static unsafe void DeallocateModifyFieldInfoPointerBlock(NativeLayouts2.ModifyFieldAllocatorRef* self, UGC.UGModifyFieldInfo** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.ModifyFieldAdapter* ConstructModifyFieldInfoAllocator(NativeLayouts2.ModifyFieldAdapter* self) => self;

    internal static unsafe NativeLayouts2.ModifyFieldAdapter* ConstructModifyFieldInfoAllocator(NativeLayouts2.ModifyFieldAdapter* self, NativeLayouts2.ModifyFieldAllocatorRef* _Right) => self;

    /// <summary>
    /// Allocates _Count 8-byte slots for UGModifyFieldInfo pointers under the 2^61 - 1 cap.
    /// </summary>
    internal static unsafe UGC.UGModifyFieldInfo** AllocateModifyFieldInfoPointerBlocks(NativeLayouts2.ModifyFieldAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGModifyFieldInfo**)result;
    }

    /// <summary>
    /// Returns self; _Al is not read.
    /// </summary>
    internal static unsafe NativeLayouts2.ModifyFieldAllocatorRef* CopyModifyFieldInfoAllocator(NativeLayouts2.ModifyFieldAllocatorRef* self, NativeLayouts2.ModifyFieldAllocatorRef* _Al) => self;

    /// <summary>
    /// 2^61 - 1 again, equal to the cap in AllocateFeaturePointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxModifyFieldInfoCount(NativeLayouts2.SizedNativeBlock028* self) => 2305843009213693951uL;

    /// <summary>
    /// Slot-array release only; count is unused.
    /// </summary>
    internal static unsafe void DeallocateFeaturePointerBlock(NativeLayouts2.FeatureAllocator* self, UGC.UGFeature** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.FeatureAdapter* ConstructFeatureAllocator(NativeLayouts2.FeatureAdapter* self) => self;

    internal static unsafe NativeLayouts2.FeatureAdapter* ConstructFeatureAllocator(NativeLayouts2.FeatureAdapter* self, NativeLayouts2.FeatureAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for UGFeature pointers. A zero count returns null without any report.
    /// </summary>
    internal static unsafe UGC.UGFeature** AllocateFeaturePointerBlocks(NativeLayouts2.FeatureAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGFeature**)result;
    }

    internal static unsafe NativeLayouts2.FeatureAllocator* CopyFeatureAllocator(NativeLayouts2.FeatureAllocator* self, NativeLayouts2.FeatureAllocator* _Al) => self;

    /// <summary>
    /// Equals the 2^61 - 1 cap in AllocateModifyInfoPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxFeatureCount(NativeLayouts2.SizedNativeBlock079* self) => 2305843009213693951uL;

    /// <summary>
    /// Slot array to delete; the UGModifyInfo objects are not visited.
    /// </summary>
    internal static unsafe void DeallocateModifyInfoPointerBlock(NativeLayouts2.ModifyInfoAllocator* self, UGC.UGModifyInfo** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.ModifyInfoAdapter* ConstructModifyInfoAllocator(NativeLayouts2.ModifyInfoAdapter* self) => self;

    internal static unsafe NativeLayouts2.ModifyInfoAdapter* ConstructModifyInfoAllocator(NativeLayouts2.ModifyInfoAdapter* self, NativeLayouts2.ModifyInfoAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for UGModifyInfo pointers. For example, 5 slots request 40 bytes.
    /// </summary>
    internal static unsafe UGC.UGModifyInfo** AllocateModifyInfoPointerBlocks(NativeLayouts2.ModifyInfoAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGModifyInfo**)result;
    }

    internal static unsafe NativeLayouts2.ModifyInfoAllocator* CopyModifyInfoAllocator(NativeLayouts2.ModifyInfoAllocator* self, NativeLayouts2.ModifyInfoAllocator* _Al) => self;

    /// <summary>
    /// Copies the first 8 bytes of self into result and returns result.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock8Part128* CopyAacValue(NativeLayouts2.BravoBlock* self, NativeLayouts2.NativeBlock8Part128* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Pass-through: returns result unchanged without reading self.
    /// </summary>
    internal static unsafe NativeLayouts2.Iterator* ConvertAacIterator(NativeLayouts2.BravoBlock* self, NativeLayouts2.Iterator* result) => result;

    /// <summary>
    /// Returns result as given.
    /// </summary>
    internal static unsafe NativeLayouts2.Iterator* ReturnAcuIterator(NativeLayouts2.MemorySlot* self, NativeLayouts2.Iterator* result) => result;

    /// <summary>
    /// No-op assignment; source is not read.
    /// </summary>
    internal static unsafe void AssignAcuIterator(NativeLayouts2.MemorySlot* self, NativeLayouts2.Iterator* source)
    {
    }

    /// <summary>
    /// No-op node assignment.
    /// </summary>
    internal static unsafe void AssignBdcNode(NativeLayouts2.BravoShard* self, NativeLayouts2.ModifyInfoHandleIterator* source)
    {
    }

    /// <summary>
    /// Frees one node with delete; no neighboring nodes are touched.
    /// </summary>
    internal static unsafe void DeallocateBdcNode(NativeLayouts2.BravoShard* self, NativeLayouts2.Element23* _Pnode) => delete(_Pnode);

    /// <summary>
    /// Returns self; there is no state to initialize.
    /// </summary>
    internal static unsafe NativeLayouts2.ModifyInfoHandleIterator* ConstructBddAllocator(NativeLayouts2.ModifyInfoHandleIterator* self) => self;

    internal static unsafe NativeLayouts2.ModifyInfoHandleIterator* ConstructBddAllocator(NativeLayouts2.ModifyInfoHandleIterator* self, NativeLayouts2.Allocator23* _Right) => self;

    /// <summary>
    /// Assignment returning self.
    /// </summary>
    internal static unsafe NativeLayouts2.Allocator23* CopyBddAllocator(NativeLayouts2.Allocator23* self, NativeLayouts2.Allocator23* _Al) => self;

    /// <summary>
    /// 512409557603043100 * 36 = 18446744073709551600. It equals the cap in
    /// AllocateBulkAddInfoBlocks.
    /// </summary>
    internal static unsafe ulong MaxBddCount(NativeLayouts2.SizedNativeBlock002* self) => 512409557603043100uL;

    /// <summary>
    /// Releases the block with one delete; count is ignored.
    /// </summary>
    internal static unsafe void DeallocateBulkAddInfoBlock(NativeLayouts2.BulkAddInfoAllocator* self, UGC.UGBulkAddInfo* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.BulkAddAdapter* ConstructBulkAddInfoAllocator(NativeLayouts2.BulkAddAdapter* self) => self;

    internal static unsafe NativeLayouts2.BulkAddAdapter* ConstructBulkAddInfoAllocator(NativeLayouts2.BulkAddAdapter* self, NativeLayouts2.BulkAddInfoAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGBulkAddInfo elements at 36 bytes each.
    /// </summary>
    internal static unsafe UGC.UGBulkAddInfo* AllocateBulkAddInfoBlocks(NativeLayouts2.BulkAddAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // Keeps _Count * 36 within a ulong; the largest accepted count gives
            // 18446744073709551600 bytes.
            if (_Count <= 512409557603043100ul)
            {
                // Example: 10 entries request 360 bytes.
                result = @new(_Count * 36);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGBulkAddInfo*)result;
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.BulkAddInfoAllocator* CopyBulkAddInfoAllocator(NativeLayouts2.BulkAddInfoAllocator* self, NativeLayouts2.BulkAddInfoAllocator* _Al) => self;

    /// <summary>
    /// 2^61 - 1, equal to the cap in AllocateRxPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxBulkAddInfoCount(NativeLayouts2.RxSource* self) => 2305843009213693951uL;

    /// <summary>
    /// Frees the OgdcBlockHandle slot array only.
    /// </summary>
    internal static unsafe void DeallocateRxPointerBlock(NativeLayouts2.OgdcBlockHandleAllocator* self, NativeLayouts.OgdcBlockHandle** _Ptr, ulong count) => delete(_Ptr);

    /// <summary>
    /// Constructs the OgdcBufferRecordAllocator type by returning self.
    /// </summary>
    internal static unsafe NativeLayouts2.OgdcBufferRecordAllocator* ConstructRxPointerAllocator(NativeLayouts2.OgdcBufferRecordAllocator* self) => self;

    /// <summary>
    /// Converting construction from OgdcBlockHandleAllocator; _Right is not read.
    /// </summary>
    internal static unsafe NativeLayouts2.OgdcBufferRecordAllocator* ConstructRxPointerAllocator(NativeLayouts2.OgdcBufferRecordAllocator* self, NativeLayouts2.OgdcBlockHandleAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for OgdcBlockHandle pointers, with the same null rules.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcBlockHandle** AllocateRxPointerBlocks(NativeLayouts2.OgdcBufferRecordAllocator* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.OgdcBlockHandle**)result;
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.OgdcBlockHandleAllocator* CopyRxPointerAllocator(NativeLayouts2.OgdcBlockHandleAllocator* self, NativeLayouts2.OgdcBlockHandleAllocator* _Al) => self;

    /// <summary>
    /// Copies 8 bytes from self into result and returns result.
    /// </summary>
    internal static unsafe NativeLayouts2.TundraValue* CopyAafValue(NativeLayouts2.TundraBlock* self, NativeLayouts2.TundraValue* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Returns result untouched.
    /// </summary>
    internal static unsafe NativeLayouts2.PointerLessComparer* ConvertAafIterator(NativeLayouts2.TundraBlock* self, NativeLayouts2.PointerLessComparer* result) => result;

    internal static unsafe NativeLayouts2.PointerLessComparer* ReturnAcvIterator(NativeLayouts2.TextureCell* self, NativeLayouts2.PointerLessComparer* result) => result;

    /// <summary>
    /// Empty assignment; no memory is written.
    /// </summary>
    internal static unsafe void AssignAcvIterator(NativeLayouts2.TextureCell* self, NativeLayouts2.PointerLessComparer* source)
    {
    }

    /// <summary>
    /// Empty node assignment.
    /// </summary>
    internal static unsafe void AssignBdpNode(NativeLayouts2.TundraShard* self, NativeLayouts2.RxHandleIterator* source)
    {
    }

    /// <summary>
    /// Releases a single node through delete.
    /// </summary>
    internal static unsafe void DeallocateBdpNode(NativeLayouts2.TundraShard* self, NativeLayouts2.Element24* _Pnode) => delete(_Pnode);

    internal static unsafe NativeLayouts2.RxHandleIterator* ConstructBdqAllocator(NativeLayouts2.RxHandleIterator* self) => self;

    internal static unsafe NativeLayouts2.RxHandleIterator* ConstructBdqAllocator(NativeLayouts2.RxHandleIterator* self, NativeLayouts2.Allocator24* _Right) => self;

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.Allocator24* CopyBdqAllocator(NativeLayouts2.Allocator24* self, NativeLayouts2.Allocator24* _Al) => self;

    /// <summary>
    /// The same 8-byte leading copy, here between the Sable types.
    /// </summary>
    internal static unsafe NativeLayouts2.SableValue* CopyAagValue(NativeLayouts2.SableBlock* self, NativeLayouts2.SableValue* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts2.PointerLessComparer* ConvertAagIterator(NativeLayouts2.SableBlock* self, NativeLayouts2.PointerLessComparer* result) => result;

    internal static unsafe NativeLayouts2.PointerLessComparer* ReturnAcwIterator(NativeLayouts2.TextureBlock* self, NativeLayouts2.PointerLessComparer* result) => result;

    /// <summary>
    /// Empty assignment.
    /// </summary>
    internal static unsafe void AssignAcwIterator(NativeLayouts2.TextureBlock* self, NativeLayouts2.PointerLessComparer* source)
    {
    }

    internal static unsafe void AssignBdsNode(NativeLayouts2.SableShard* self, NativeLayouts2.RxHandleAltIterator* source)
    {
    }

    /// <summary>
    /// Releases one node with delete.
    /// </summary>
    internal static unsafe void DeallocateBdsNode(NativeLayouts2.SableShard* self, NativeLayouts2.Element25* _Pnode) => delete(_Pnode);

    internal static unsafe NativeLayouts2.RxHandleAltIterator* ConstructBdtAllocator(NativeLayouts2.RxHandleAltIterator* self) => self;

    internal static unsafe NativeLayouts2.RxHandleAltIterator* ConstructBdtAllocator(NativeLayouts2.RxHandleAltIterator* self, NativeLayouts2.Allocator25* _Right) => self;

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.Allocator25* CopyBdtAllocator(NativeLayouts2.Allocator25* self, NativeLayouts2.Allocator25* _Al) => self;

    /// <summary>
    /// 2^59 - 1, the cap for 32-byte elements. It equals the cap in AllocateDbrTreeNodeItemBlocks.
    /// </summary>
    internal static unsafe ulong MaxBdtCount(NativeLayouts2.SizedNativeBlock007* self) => 576460752303423487uL;

    /// <summary>
    /// One delete of the block start; count is unused.
    /// </summary>
    internal static unsafe void DeallocateDbrTreeNodeItemBlock(NativeLayouts2.DbrTreeNodeItemAllocator* self, UGC.UGDBRTreeNodeItem* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.DBRTreeNodeItemAllocator* ConstructDbrTreeNodeItemAllocator(NativeLayouts2.DBRTreeNodeItemAllocator* self) => self;

    internal static unsafe NativeLayouts2.DBRTreeNodeItemAllocator* ConstructDbrTreeNodeItemAllocator(NativeLayouts2.DBRTreeNodeItemAllocator* self, NativeLayouts2.DbrTreeNodeItemAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGDBRTreeNodeItem elements at 32 bytes each.
    /// </summary>
    internal static unsafe UGC.UGDBRTreeNodeItem* AllocateDbrTreeNodeItemBlocks(NativeLayouts2.DBRTreeNodeItemAllocator* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 576460752303423487ul)
            {
                // Example: 8 items request 256 bytes.
                result = @new(_Count * 32);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGDBRTreeNodeItem*)result;
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.DbrTreeNodeItemAllocator* CopyDbrTreeNodeItemAllocator(NativeLayouts2.DbrTreeNodeItemAllocator* self, NativeLayouts2.DbrTreeNodeItemAllocator* _Al) => self;

    /// <summary>
    /// 461168601842738790 * 40 = 18446744073709551600. It equals the cap in
    /// AllocateMaybeItemBlocks.
    /// </summary>
    internal static unsafe ulong MaxDbrTreeNodeItemCount(NativeLayouts2.SizedNativeBlock070* self) => 461168601842738790uL;

    /// <summary>
    /// Frees the block through delete without visiting elements.
    /// </summary>
    internal static unsafe void DeallocateMaybeItemBlock(NativeLayouts2.MaybeItemAllocator* self, UGC.UGMaybeItem* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.MaybeAdapter* ConstructMaybeItemAllocator(NativeLayouts2.MaybeAdapter* self) => self;

    internal static unsafe NativeLayouts2.MaybeAdapter* ConstructMaybeItemAllocator(NativeLayouts2.MaybeAdapter* self, NativeLayouts2.MaybeItemAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGMaybeItem elements at 40 bytes each.
    /// </summary>
    internal static unsafe UGC.UGMaybeItem* AllocateMaybeItemBlocks(NativeLayouts2.MaybeAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 461168601842738790ul)
            {
                // Example: 6 items request 240 bytes.
                result = @new(_Count * 40);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGMaybeItem*)result;
    }

    internal static unsafe NativeLayouts2.MaybeItemAllocator* CopyMaybeItemAllocator(NativeLayouts2.MaybeItemAllocator* self, NativeLayouts2.MaybeItemAllocator* _Al) => self;

    /// <summary>
    /// 2^61 - 1, equal to the cap in AllocateDatasetVectorPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxMaybeItemCount(NativeLayouts2.SizedNativeBlock016* self) => 2305843009213693951uL;

    /// <summary>
    /// Overload on DatasetVectorAllocator; the one on DatasetVectorAllocator2 is selected by
    /// pointer type. Both return self.
    /// </summary>
    internal static unsafe NativeLayouts2.DatasetVectorAllocator* ConstructDatasetVectorPointerAllocator(NativeLayouts2.DatasetVectorAllocator* self) => self;

    /// <summary>
    /// Frees the slot array; the UGDatasetVector objects are not visited.
    /// </summary>
    internal static unsafe void DeallocateDatasetVectorPointerBlock(NativeLayouts2.DatasetVectorAllocator* self, UGC.UGDatasetVector** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.DatasetVectorAllocator2* ConstructDatasetVectorPointerAllocator(NativeLayouts2.DatasetVectorAllocator2* self) => self;

    internal static unsafe NativeLayouts2.DatasetVectorAllocator2* ConstructDatasetVectorPointerAllocator(NativeLayouts2.DatasetVectorAllocator2* self, NativeLayouts2.DatasetVectorAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for UGDatasetVector pointers.
    /// </summary>
    internal static unsafe UGC.UGDatasetVector** AllocateDatasetVectorPointerBlocks(NativeLayouts2.DatasetVectorAllocator2* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGDatasetVector**)result;
    }

    internal static unsafe NativeLayouts2.DatasetVectorAllocator* CopyDatasetVectorPointerAllocator(NativeLayouts2.DatasetVectorAllocator* self, NativeLayouts2.DatasetVectorAllocator* _Al) => self;

    /// <summary>
    /// 2^61 - 1, equal to the cap in AllocateDataSourcePointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxDatasetVectorPointerCount(NativeLayouts2.SizedNativeBlock009* self) => 2305843009213693951uL;

    /// <summary>
    /// Slot-array release; count is unused.
    /// </summary>
    internal static unsafe void DeallocateDataSourcePointerBlock(NativeLayouts2.DataSourceAllocator* self, UGC.UGDataSource** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.DataSourceAllocator2* ConstructDataSourcePointerAllocator(NativeLayouts2.DataSourceAllocator2* self) => self;

    internal static unsafe NativeLayouts2.DataSourceAllocator2* ConstructDataSourcePointerAllocator(NativeLayouts2.DataSourceAllocator2* self, NativeLayouts2.DataSourceAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for UGDataSource pointers.
    /// </summary>
    internal static unsafe UGC.UGDataSource** AllocateDataSourcePointerBlocks(NativeLayouts2.DataSourceAllocator2* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGDataSource**)result;
    }

    internal static unsafe NativeLayouts2.DataSourceAllocator* CopyDataSourcePointerAllocator(NativeLayouts2.DataSourceAllocator* self, NativeLayouts2.DataSourceAllocator* _Al) => self;

    /// <summary>
    /// 2^61 - 1, equal to the cap in AllocateRecordsetPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxDataSourcePointerCount(NativeLayouts2.SizedNativeBlock101* self) => 2305843009213693951uL;

    /// <summary>
    /// Frees the UGRecordset slot array only.
    /// </summary>
    internal static unsafe void DeallocateRecordsetPointerBlock(NativeLayouts2.RecordsetAllocator2* self, UGC.UGRecordset** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.RecordsetAllocator3* ConstructRecordsetPointerAllocator(NativeLayouts2.RecordsetAllocator3* self) => self;

    internal static unsafe NativeLayouts2.RecordsetAllocator3* ConstructRecordsetPointerAllocator(NativeLayouts2.RecordsetAllocator3* self, NativeLayouts2.RecordsetAllocator2* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for UGRecordset pointers.
    /// </summary>
    internal static unsafe UGC.UGRecordset** AllocateRecordsetPointerBlocks(NativeLayouts2.RecordsetAllocator3* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGRecordset**)result;
    }

    internal static unsafe NativeLayouts2.RecordsetAllocator2* CopyRecordsetPointerAllocator(NativeLayouts2.RecordsetAllocator2* self, NativeLayouts2.RecordsetAllocator2* _Al) => self;

    /// <summary>
    /// 2^60 - 1, since (2^60 - 1) * 16 = 2^64 - 16. It equals the cap in
    /// AllocateValidDataHistoryBlocks.
    /// </summary>
    internal static unsafe ulong MaxRecordsetPointerCount(NativeLayouts2.NativeBlock31* self) => 1152921504606846975uL;

    /// <summary>
    /// One delete of the block start.
    /// </summary>
    internal static unsafe void DeallocateValidDataHistoryBlock(NativeLayouts2.ValidDataHistoryAllocator* self, UGC.ValidDataHistory* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.ValidDataHistoryAdapter* ConstructValidDataHistoryAllocator(NativeLayouts2.ValidDataHistoryAdapter* self) => self;

    internal static unsafe NativeLayouts2.ValidDataHistoryAdapter* ConstructValidDataHistoryAllocator(NativeLayouts2.ValidDataHistoryAdapter* self, NativeLayouts2.ValidDataHistoryAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count ValidDataHistory elements at 16 bytes each.
    /// </summary>
    internal static unsafe UGC.ValidDataHistory* AllocateValidDataHistoryBlocks(NativeLayouts2.ValidDataHistoryAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 1152921504606846975ul)
            {
                // Example: 8 entries request 128 bytes.
                result = @new(_Count * 16);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.ValidDataHistory*)result;
    }

    internal static unsafe NativeLayouts2.ValidDataHistoryAllocator* CopyValidDataHistoryAllocator(NativeLayouts2.ValidDataHistoryAllocator* self, NativeLayouts2.ValidDataHistoryAllocator* _Al) => self;

    /// <summary>
    /// 2^61 - 1, equal to the cap in AllocateRasterBlockPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxValidDataHistoryCount(NativeLayouts2.HistorySource* self) => 2305843009213693951uL;

    /// <summary>
    /// Frees the OgdcRasterBlock slot array only.
    /// </summary>
    internal static unsafe void DeallocateRasterBlockPointerBlock(NativeLayouts2.OgdcRasterBlockAllocator* self, NativeLayouts.OgdcRasterBlock** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.RasterBlockAdapter* ConstructRasterBlockPointerAllocator(NativeLayouts2.RasterBlockAdapter* self) => self;

    internal static unsafe NativeLayouts2.RasterBlockAdapter* ConstructRasterBlockPointerAllocator(NativeLayouts2.RasterBlockAdapter* self, NativeLayouts2.OgdcRasterBlockAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for OgdcRasterBlock pointers.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcRasterBlock** AllocateRasterBlockPointerBlocks(NativeLayouts2.RasterBlockAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.OgdcRasterBlock**)result;
    }

    internal static unsafe NativeLayouts2.OgdcRasterBlockAllocator* CopyRasterBlockPointerAllocator(NativeLayouts2.OgdcRasterBlockAllocator* self, NativeLayouts2.OgdcRasterBlockAllocator* _Al) => self;

    /// <summary>
    /// 82351536043346212 * 224 = 18446744073709551488, leaving 127 bytes, less than one more
    /// element. It equals the cap in AllocateImgBlocksManagerBlocks.
    /// </summary>
    internal static unsafe ulong MaxRasterBlockPointerCount(NativeLayouts2.SizedNativeBlock049* self) => 82351536043346212uL;

    /// <summary>
    /// Passes the block start to delete; count is ignored.
    /// </summary>
    internal static unsafe void DeallocateImgBlocksManagerBlock(NativeLayouts2.ImgBlocksManagerAllocator* self, UGC.UGImgBlocksManager* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.ImgBlocksManagerAdapter* ConstructImgBlocksManagerAllocator(NativeLayouts2.ImgBlocksManagerAdapter* self) => self;

    internal static unsafe NativeLayouts2.ImgBlocksManagerAdapter* ConstructImgBlocksManagerAllocator(NativeLayouts2.ImgBlocksManagerAdapter* self, NativeLayouts2.ImgBlocksManagerAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGImgBlocksManager elements at 224 bytes each.
    /// </summary>
    internal static unsafe UGC.UGImgBlocksManager* AllocateImgBlocksManagerBlocks(NativeLayouts2.ImgBlocksManagerAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 82351536043346212ul)
            {
                // Example: 2 managers request 448 bytes.
                result = @new(_Count * 224);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGImgBlocksManager*)result;
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe NativeLayouts2.ImgBlocksManagerAllocator* CopyImgBlocksManagerAllocator(NativeLayouts2.ImgBlocksManagerAllocator* self, NativeLayouts2.ImgBlocksManagerAllocator* _Al) => self;

    /// <summary>
    /// Copies 8 bytes from self into result and returns result.
    /// </summary>
    internal static unsafe NativeLayouts2.JadeValue* CopyAapValue(NativeLayouts2.JadeBlock* self, NativeLayouts2.JadeValue* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts2.Pointer01* ConvertAapIterator(NativeLayouts2.JadeBlock* self, NativeLayouts2.Pointer01* result) => result;

    internal static unsafe NativeLayouts2.Pointer01* ReturnAcxIterator(NativeLayouts2.NetworkHandle* self, NativeLayouts2.Pointer01* result) => result;

    /// <summary>
    /// Empty assignment.
    /// </summary>
    internal static unsafe void AssignAcxIterator(NativeLayouts2.NetworkHandle* self, NativeLayouts2.Pointer01* source)
    {
    }

    internal static unsafe void AssignBfjNode(NativeLayouts2.JadeShard* self, NativeLayouts2.JadeNodeIterator* source)
    {
    }

    /// <summary>
    /// Releases one node with delete.
    /// </summary>
    internal static unsafe void DeallocateBfjNode(NativeLayouts2.JadeShard* self, NativeLayouts2.Element26* _Pnode) => delete(_Pnode);

    internal static unsafe NativeLayouts2.JadeNodeIterator* ConstructBfkAllocator(NativeLayouts2.JadeNodeIterator* self) => self;

    internal static unsafe NativeLayouts2.JadeNodeIterator* ConstructBfkAllocator(NativeLayouts2.JadeNodeIterator* self, NativeLayouts2.Allocator26* _Right) => self;

    internal static unsafe NativeLayouts2.Allocator26* CopyBfkAllocator(NativeLayouts2.Allocator26* self, NativeLayouts2.Allocator26* _Al) => self;

    /// <summary>
    /// 2^61 - 1, equal to the cap in AllocateOpenedImagePluginPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxBfkCount(NativeLayouts2.SizedNativeBlock088* self) => 2305843009213693951uL;

    /// <summary>
    /// Slot-array release only.
    /// </summary>
    internal static unsafe void DeallocateOpenedImagePluginPointerBlock(NativeLayouts2.OpenedImagePluginAllocator* self, UGC.UGOpenedImagePlugin** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.OpenedImagePluginAdapter* ConstructOpenedImagePluginPointerAllocator(NativeLayouts2.OpenedImagePluginAdapter* self) => self;

    internal static unsafe NativeLayouts2.OpenedImagePluginAdapter* ConstructOpenedImagePluginPointerAllocator(NativeLayouts2.OpenedImagePluginAdapter* self, NativeLayouts2.OpenedImagePluginAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for UGOpenedImagePlugin pointers.
    /// </summary>
    internal static unsafe UGC.UGOpenedImagePlugin** AllocateOpenedImagePluginPointerBlocks(NativeLayouts2.OpenedImagePluginAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGOpenedImagePlugin**)result;
    }

    internal static unsafe NativeLayouts2.OpenedImagePluginAllocator* CopyOpenedImagePluginPointerAllocator(NativeLayouts2.OpenedImagePluginAllocator* self, NativeLayouts2.OpenedImagePluginAllocator* _Al) => self;

    /// <summary>
    /// The same leading 8-byte copy into result.
    /// </summary>
    internal static unsafe NativeLayouts2.JadeChunkValue* CopyAarValue(NativeLayouts2.JadeChunk* self, NativeLayouts2.JadeChunkValue* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts2.PointerLessComparer* ConvertAarIterator(NativeLayouts2.JadeChunk* self, NativeLayouts2.PointerLessComparer* result) => result;

    internal static unsafe NativeLayouts2.PointerLessComparer* ReturnAcyIterator(NativeLayouts2.NativeBlock16Part01* self, NativeLayouts2.PointerLessComparer* result) => result;

    /// <summary>
    /// Empty assignment.
    /// </summary>
    internal static unsafe void AssignAcyIterator(NativeLayouts2.NativeBlock16Part01* self, NativeLayouts2.PointerLessComparer* source)
    {
    }

    internal static unsafe void AssignBfrNode(NativeLayouts2.JadeSpan* self, NativeLayouts2.JadeSpanIterator* source)
    {
    }

    /// <summary>
    /// Frees one node through delete.
    /// </summary>
    internal static unsafe void DeallocateBfrNode(NativeLayouts2.JadeSpan* self, NativeLayouts2.Element27* _Pnode) => delete(_Pnode);

    internal static unsafe NativeLayouts2.JadeSpanIterator* ConstructBfsAllocator(NativeLayouts2.JadeSpanIterator* self) => self;

    internal static unsafe NativeLayouts2.JadeSpanIterator* ConstructBfsAllocator(NativeLayouts2.JadeSpanIterator* self, NativeLayouts2.Allocator27* _Right) => self;

    internal static unsafe NativeLayouts2.Allocator27* CopyBfsAllocator(NativeLayouts2.Allocator27* self, NativeLayouts2.Allocator27* _Al) => self;

    /// <summary>
    /// 96076792050570581 * 192 = 18446744073709551552. It equals the cap in
    /// AllocateRasterCollectionErrorInfoBlocks.
    /// </summary>
    internal static unsafe ulong MaxBfsCount(NativeLayouts2.RasterErrorSource* self) => 96076792050570581uL;

    /// <summary>
    /// One delete for the whole block.
    /// </summary>
    internal static unsafe void DeallocateRasterCollectionErrorInfoBlock(NativeLayouts2.RasterCollectionErrorAllocator* self, UGC.RasterCollectionErrorInfo* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.RasterCollectionErrorAdapter* ConstructRasterCollectionErrorInfoAllocator(NativeLayouts2.RasterCollectionErrorAdapter* self) => self;

    internal static unsafe NativeLayouts2.RasterCollectionErrorAdapter* ConstructRasterCollectionErrorInfoAllocator(NativeLayouts2.RasterCollectionErrorAdapter* self, NativeLayouts2.RasterCollectionErrorAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count RasterCollectionErrorInfo elements at 192 bytes each.
    /// </summary>
    internal static unsafe UGC.RasterCollectionErrorInfo* AllocateRasterCollectionErrorInfoBlocks(NativeLayouts2.RasterCollectionErrorAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 96076792050570581ul)
            {
                // Example: 3 entries request 576 bytes.
                result = @new(_Count * 192);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.RasterCollectionErrorInfo*)result;
    }

    internal static unsafe NativeLayouts2.RasterCollectionErrorAllocator* CopyRasterCollectionErrorInfoAllocator(NativeLayouts2.RasterCollectionErrorAllocator* self, NativeLayouts2.RasterCollectionErrorAllocator* _Al) => self;

    /// <summary>
    /// 2^60 - 1, equal to the 16-byte cap in AllocateTopoDtPrecisionBlocks.
    /// </summary>
    internal static unsafe ulong MaxRasterCollectionErrorInfoCount(NativeLayouts2.NativeBlock20* self) => 1152921504606846975uL;

    /// <summary>
    /// Block release; count is unused.
    /// </summary>
    internal static unsafe void DeallocateTopoDtPrecisionBlock(NativeLayouts2.TopoDtPrecisionAllocator* self, UGC.UGTopoDTPricision* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.TopoDtPrecisionAdapter* ConstructTopoDtPrecisionAllocator(NativeLayouts2.TopoDtPrecisionAdapter* self) => self;

    internal static unsafe NativeLayouts2.TopoDtPrecisionAdapter* ConstructTopoDtPrecisionAllocator(NativeLayouts2.TopoDtPrecisionAdapter* self, NativeLayouts2.TopoDtPrecisionAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGTopoDTPricision elements at 16 bytes each.
    /// </summary>
    internal static unsafe UGC.UGTopoDTPricision* AllocateTopoDtPrecisionBlocks(NativeLayouts2.TopoDtPrecisionAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 1152921504606846975ul)
            {
                result = @new(_Count * 16);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGTopoDTPricision*)result;
    }

    internal static unsafe NativeLayouts2.TopoDtPrecisionAllocator* CopyTopoDtPrecisionAllocator(NativeLayouts2.TopoDtPrecisionAllocator* self, NativeLayouts2.TopoDtPrecisionAllocator* _Al) => self;

    /// <summary>
    /// 2^59 - 1, equal to the 32-byte cap in AllocateTopoRuleBlocks.
    /// </summary>
    internal static unsafe ulong MaxTopoDtPrecisionCount(NativeLayouts2.NativeBlock21* self) => 576460752303423487uL;

    /// <summary>
    /// Frees the rule block with one delete.
    /// </summary>
    internal static unsafe void DeallocateTopoRuleBlock(NativeLayouts2.TopoRuleAllocator* self, UGC.UGTopoRule* _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.TopoRuleAdapter* ConstructTopoRuleAllocator(NativeLayouts2.TopoRuleAdapter* self) => self;

    internal static unsafe NativeLayouts2.TopoRuleAdapter* ConstructTopoRuleAllocator(NativeLayouts2.TopoRuleAdapter* self, NativeLayouts2.TopoRuleAllocator* _Right) => self;

    /// <summary>
    /// Allocates _Count UGTopoRule elements at 32 bytes each.
    /// </summary>
    internal static unsafe UGC.UGTopoRule* AllocateTopoRuleBlocks(NativeLayouts2.TopoRuleAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 576460752303423487ul)
            {
                // Example: 4 rules request 128 bytes.
                result = @new(_Count * 32);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (UGC.UGTopoRule*)result;
    }

    internal static unsafe NativeLayouts2.TopoRuleAllocator* CopyTopoRuleAllocator(NativeLayouts2.TopoRuleAllocator* self, NativeLayouts2.TopoRuleAllocator* _Al) => self;

    /// <summary>
    /// 2^61 - 1, equal to the cap in AllocateOgdcDatasetVectorPointerBlocks.
    /// </summary>
    internal static unsafe ulong MaxTopoRuleCount(NativeLayouts2.TopoRuleSource* self) => 2305843009213693951uL;

    /// <summary>
    /// Frees the OgdcDatasetVector slot array only.
    /// </summary>
    internal static unsafe void DeallocateOgdcDatasetVectorPointerBlock(NativeLayouts2.OgdcDatasetVectorAllocator* self, NativeLayouts.OgdcDatasetVector** _Ptr, ulong count) => delete(_Ptr);

    internal static unsafe NativeLayouts2.OgdcDatasetVectorAdapter* ConstructOgdcDatasetVectorPointerAllocator(NativeLayouts2.OgdcDatasetVectorAdapter* self) => self;

    internal static unsafe NativeLayouts2.OgdcDatasetVectorAdapter* ConstructOgdcDatasetVectorPointerAllocator(NativeLayouts2.OgdcDatasetVectorAdapter* self, NativeLayouts2.OgdcDatasetVectorAllocator* _Right) => self;

    /// <summary>
    /// Allocates 8-byte slots for OgdcDatasetVector pointers.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcDatasetVector** AllocateOgdcDatasetVectorPointerBlocks(NativeLayouts2.OgdcDatasetVectorAdapter* self, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951ul)
            {
                // Example: 12 slots need 96 bytes.
                result = @new(_Count * 8);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        // Null for a zero count or a failure; otherwise the new slot array.
        return (NativeLayouts.OgdcDatasetVector**)result;
    }
}
