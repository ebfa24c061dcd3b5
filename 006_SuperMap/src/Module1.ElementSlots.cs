/*
 * Static helpers that act on single element slots of native containers: writing an element into a
 * slot, tearing one down, freeing tree nodes, and a few pointer-arithmetic routines. Assign*
 * helpers write into the slot directly, either the 8-byte pointer or the whole value, and skip the
 * write when the destination is null. Copy* helpers build the element in place through a
 * Construct* routine inside try/finally, so a throw hands the slot to the two-argument delete.
 * Destroy* helpers either forward to a Free* or Release* routine or have empty bodies. The code
 * here keeps no fields, and the self or _Al parameter is never read except in
 * ComputePointerDistance.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Stores the render-object pointer held at _V0 into the slot _Ptr, guarded the same way as the
    /// Copy* helpers. Only the 8-byte address moves; the object it points to is not touched, so
    /// both slots then refer to the same object.
    /// </summary>
    internal static unsafe void AssignRenderObjectPointer(NativeLayouts2.AxeAllocator* self, UGNamespace.UGRenderObject** _Ptr, UGNamespace.UGRenderObject** _V0)
    {
        // The slot address is saved before the try so the finally block can pass it to delete even
        // though _Ptr itself is never reassigned.
        UGNamespace.UGRenderObject** ugrenderObject_1 = _Ptr;
        // Stays false only if an exception leaves the try block before either branch finishes; the
        // finally block uses it to decide on cleanup.
        bool flag = false;
        try
        {
            // A null destination means there is nowhere to write, so the call just marks itself
            // complete and returns without touching _V0.
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(long*) _Ptr = *(long*) _V0;
                // Set after the write, so a throw while reading _V0 or writing _Ptr leaves flag
                // false.
                flag = true;
            }
        }
        finally
        {
            // Runs on every exit path, but delete is reached only when flag is still false, that
            // is, after an exception inside the try; normal returns, including the null case, skip
            // it.
            if (!flag)
                delete((void*) ugrenderObject_1, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Copy-constructs a fly-camera state in place at _Ptr from the state at _V0 by calling
    /// ConstructFlyCameraState. A null _Ptr is a no-op; if construction throws, the slot goes to
    /// the two-argument delete before the exception propagates.
    /// </summary>
    internal static unsafe void CopyFlyCameraState(NativeLayouts2.FlyCameraAdapter* self, UGNamespace.FlyCameraState* _Ptr, UGNamespace.FlyCameraState* _V0)
    {
        UGNamespace.FlyCameraState* flyCameraStatePtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                // Construction is the only step that can leave flag false; the success flag is set
                // only after ConstructFlyCameraState returns.
                ConstructFlyCameraState(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) flyCameraStatePtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Same steps as CopyFlyCameraState, line for line: null check, in-place construction from _V0,
    /// delete on an escaping exception.
    /// </summary>
    internal static unsafe void CopyFlyCameraStateChecked(NativeLayouts2.FlyCameraAdapter* self, UGNamespace.FlyCameraState* _Ptr, UGNamespace.FlyCameraState* _V0)
    {
        UGNamespace.FlyCameraState* flyCameraStatePtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructFlyCameraState(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) flyCameraStatePtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Copies the 8-byte tile pointer from _V0 into _Ptr with no cleanup path. _V0 is read without
    /// a null check, so callers must pass a valid source whenever _Ptr is non-null.
    /// </summary>
    internal static unsafe void AssignImageGridTilePointer(NativeLayouts2.ImageGridAdapter* self, UGNamespace.UGImageGridTile** _Ptr, UGNamespace.UGImageGridTile** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty body: tearing down a pointer slot neither frees nor changes the tile it points to.
    /// </summary>
    internal static unsafe void DestroyImageGridTilePointer(NativeLayouts2.ImageGridAdapter* self, UGNamespace.UGImageGridTile** _Ptr)
    {
    }

    /// <summary>
    /// Copies a raw void* slot as an 8-byte value; a null destination returns at once and _V0 is
    /// then never read.
    /// </summary>
    internal static unsafe void AssignVoidPointer(NativeLayouts2.RawPointerAdapter* self, void** _Ptr, void** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Does nothing, so whatever the void* slot pointed to stays allocated and untouched.
    /// </summary>
    internal static unsafe void DestroyVoidPointer(NativeLayouts2.RawPointerAdapter* self, void** _Ptr)
    {
    }

    /// <summary>
    /// Same 8-byte pointer store as AssignImageGridTilePointer, for cell pointers.
    /// </summary>
    internal static unsafe void AssignCellPointer(NativeLayouts2.CellAdapter* self, UGNamespace.UGCell** _Ptr, UGNamespace.UGCell** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// No-op teardown for a cell pointer slot.
    /// </summary>
    internal static unsafe void DestroyCellPointer(NativeLayouts2.CellAdapter* self, UGNamespace.UGCell** _Ptr)
    {
    }

    /// <summary>
    /// Unlike the pointer helpers, this copies the whole GpuProgramType value by struct assignment
    /// rather than an 8-byte address.
    /// </summary>
    internal static unsafe void AssignGpuProgramType(NativeLayouts2.GpuProgramAdapter* self, UGNamespace.GpuProgramType* _Ptr, UGNamespace.GpuProgramType* _V0)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *_V0;
    }

    /// <summary>
    /// No-op; a GpuProgramType held by value has no release step here.
    /// </summary>
    internal static unsafe void DestroyGpuProgramType(NativeLayouts2.GpuProgramAdapter* self, UGNamespace.GpuProgramType* _Ptr)
    {
    }

    /// <summary>
    /// Builds a 4D vector in place at _Ptr from _V0 through ConstructVector4d, with the same null
    /// skip and delete-on-exception guard as CopyFlyCameraState.
    /// </summary>
    internal static unsafe void CopyVector4d(NativeLayouts2.Vector4dAdapter* self, UGNamespace.UGVector4d* _Ptr, UGNamespace.UGVector4d* _V0)
    {
        UGNamespace.UGVector4d* ugvector4dPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructVector4d(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugvector4dPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Identical to CopyVector4d; both run ConstructVector4d under the same guard.
    /// </summary>
    internal static unsafe void CopyVector4dChecked(NativeLayouts2.Vector4dAdapter* self, UGNamespace.UGVector4d* _Ptr, UGNamespace.UGVector4d* _V0)
    {
        UGNamespace.UGVector4d* ugvector4dPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructVector4d(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugvector4dPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Stores the batch pointer from _V0 into _Ptr; null destination means no read and no write.
    /// </summary>
    internal static unsafe void AssignGlobalBatchPointer(NativeLayouts2.GlobalBatchAdapter* self, UGNamespace.UGGlobalBatch** _Ptr, UGNamespace.UGGlobalBatch** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Leaves the referenced batch alone; the body is empty.
    /// </summary>
    internal static unsafe void DestroyGlobalBatchPointer(NativeLayouts2.GlobalBatchAdapter* self, UGNamespace.UGGlobalBatch** _Ptr)
    {
    }

    /// <summary>
    /// 8-byte pointer store for TIN terrain render tiles, skipped when _Ptr is null.
    /// </summary>
    internal static unsafe void AssignRenderTinTerrainTilePointer(NativeLayouts2.RenderTINTerrainTileAllocator* self, UGNamespace.UGRenderTINTerrainTile** _Ptr, UGNamespace.UGRenderTINTerrainTile** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown for a render-tile pointer slot.
    /// </summary>
    internal static unsafe void DestroyRenderTinTerrainTilePointer(NativeLayouts2.RenderTINTerrainTileAllocator* self, UGNamespace.UGRenderTINTerrainTile** _Ptr)
    {
    }

    /// <summary>
    /// Same pointer store for TIN terrain tiles.
    /// </summary>
    internal static unsafe void AssignTinTerrainTilePointer(NativeLayouts2.TINTerrainTileAllocator* self, UGNamespace.UGTINTerrainTile** _Ptr, UGNamespace.UGTINTerrainTile** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown; the tile object is not released here.
    /// </summary>
    internal static unsafe void DestroyTinTerrainTilePointer(NativeLayouts2.TINTerrainTileAllocator* self, UGNamespace.UGTINTerrainTile** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for global TIN terrain objects, no exception guard.
    /// </summary>
    internal static unsafe void AssignGlobalTinTerrainPointer(NativeLayouts2.GlobalTINTerrainAllocator* self, UGNamespace.UGGlobalTINTerrain** _Ptr, UGNamespace.UGGlobalTINTerrain** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// No-op teardown for the terrain pointer slot.
    /// </summary>
    internal static unsafe void DestroyGlobalTinTerrainPointer(NativeLayouts2.GlobalTINTerrainAllocator* self, UGNamespace.UGGlobalTINTerrain** _Ptr)
    {
    }

    /// <summary>
    /// In-place construction of a NetCDF dimension from _V0 through ConstructNetCdfDim, guarded so
    /// a throw sends the slot to delete.
    /// </summary>
    internal static unsafe void CopyNetCdfDim(NativeLayouts2.NetCDFDimAllocator* self, UGNamespace.UGNetCDFDim* _Ptr, UGNamespace.UGNetCDFDim* _V0)
    {
        UGNamespace.UGNetCDFDim* ugnetCdfDimPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructNetCdfDim(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugnetCdfDimPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Same body as CopyNetCdfDim.
    /// </summary>
    internal static unsafe void CopyNetCdfDimChecked(NativeLayouts2.NetCDFDimAllocator* self, UGNamespace.UGNetCDFDim* _Ptr, UGNamespace.UGNetCDFDim* _V0)
    {
        UGNamespace.UGNetCDFDim* ugnetCdfDimPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructNetCdfDim(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugnetCdfDimPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Constructs a time condition in place from _V0; a null _Ptr is skipped, and a throw from
    /// ConstructTimeCondition triggers the delete in finally.
    /// </summary>
    internal static unsafe void CopyTimeCondition(NativeLayouts2.TimeConditionAdapter* self, UGNamespace.UGTimeCondition* _Ptr, UGNamespace.UGTimeCondition* _V0)
    {
        UGNamespace.UGTimeCondition* ugtimeConditionPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructTimeCondition(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugtimeConditionPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Duplicate of CopyTimeCondition's steps.
    /// </summary>
    internal static unsafe void CopyTimeConditionChecked(NativeLayouts2.TimeConditionAdapter* self, UGNamespace.UGTimeCondition* _Ptr, UGNamespace.UGTimeCondition* _V0)
    {
        UGNamespace.UGTimeCondition* ugtimeConditionPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructTimeCondition(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugtimeConditionPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Geometry pointer store; only the address is copied, so both slots share the same geometry
    /// object afterwards.
    /// </summary>
    internal static unsafe void AssignGeometryPointer(NativeLayouts2.GeometryAllocator* self, UGNamespace.UGGeometry** _Ptr, UGNamespace.UGGeometry** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty; the geometry the slot refers to is not freed.
    /// </summary>
    internal static unsafe void DestroyGeometryPointer(NativeLayouts2.GeometryAllocator* self, UGNamespace.UGGeometry** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for field-modification records.
    /// </summary>
    internal static unsafe void AssignModifyFieldInfoPointer(NativeLayouts2.ModifyFieldAdapter* self, UGNamespace.UGModifyFieldInfo** _Ptr, UGNamespace.UGModifyFieldInfo** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown for that pointer slot.
    /// </summary>
    internal static unsafe void DestroyModifyFieldInfoPointer(NativeLayouts2.ModifyFieldAdapter* self, UGNamespace.UGModifyFieldInfo** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for feature objects, null destination skipped.
    /// </summary>
    internal static unsafe void AssignFeaturePointer(NativeLayouts2.FeatureAdapter* self, UGNamespace.UGFeature** _Ptr, UGNamespace.UGFeature** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown; the feature stays alive.
    /// </summary>
    internal static unsafe void DestroyFeaturePointer(NativeLayouts2.FeatureAdapter* self, UGNamespace.UGFeature** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for modification-info records.
    /// </summary>
    internal static unsafe void AssignModifyInfoPointer(NativeLayouts2.ModifyInfoAdapter* self, UGNamespace.UGModifyInfo** _Ptr, UGNamespace.UGModifyInfo** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyModifyInfoPointer(NativeLayouts2.ModifyInfoAdapter* self, UGNamespace.UGModifyInfo** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for block handles; the pointee layout comes from NativeLayouts rather than
    /// UGNamespace, but the 8-byte copy is the same.
    /// </summary>
    internal static unsafe void AssignRxPointer(NativeLayouts2.OgdcBufferRecordAllocator* self, NativeLayouts.OgdcBlockHandle** _Ptr, NativeLayouts.OgdcBlockHandle** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown for block-handle slots.
    /// </summary>
    internal static unsafe void DestroyRxPointer(NativeLayouts2.OgdcBufferRecordAllocator* self, NativeLayouts.OgdcBlockHandle** _Ptr)
    {
    }

    /// <summary>
    /// Constructs a tree-node item in place like CopyDbrTreeNodeItem, but with no try/finally, so
    /// an exception from ConstructDbrTreeNodeItem propagates with no delete.
    /// </summary>
    internal static unsafe void AssignDbrTreeNodeItem(NativeLayouts2.DBRTreeNodeItemAllocator* self, UGNamespace.UGDBRTreeNodeItem* _Ptr,
        UGNamespace.UGDBRTreeNodeItem* _V0)
    {
        if (_Ptr == null)
            return;
        // Reached only for a non-null destination; _V0 is passed straight through as the source.
        ConstructDbrTreeNodeItem(_Ptr, _V0);
    }

    /// <summary>
    /// Guarded version of AssignDbrTreeNodeItem: same construction, plus delete on an escaping
    /// exception.
    /// </summary>
    internal static unsafe void CopyDbrTreeNodeItem(NativeLayouts2.DBRTreeNodeItemAllocator* self, UGNamespace.UGDBRTreeNodeItem* _Ptr, UGNamespace.UGDBRTreeNodeItem* _V0)
    {
        UGNamespace.UGDBRTreeNodeItem* ugdbrTreeNodeItemPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructDbrTreeNodeItem(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugdbrTreeNodeItemPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// In-place copy of a UGMaybeItem through ConstructMaybeItem, under the usual null skip and
    /// exception cleanup.
    /// </summary>
    internal static unsafe void CopyMaybeItem(NativeLayouts2.MaybeAdapter* self, UGNamespace.UGMaybeItem* _Ptr, UGNamespace.UGMaybeItem* _V0)
    {
        UGNamespace.UGMaybeItem* ugmaybeItemPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructMaybeItem(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugmaybeItemPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Same steps as CopyMaybeItem.
    /// </summary>
    internal static unsafe void CopyMaybeItemChecked(NativeLayouts2.MaybeAdapter* self, UGNamespace.UGMaybeItem* _Ptr, UGNamespace.UGMaybeItem* _V0)
    {
        UGNamespace.UGMaybeItem* ugmaybeItemPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructMaybeItem(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugmaybeItemPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Pointer store for vector datasets.
    /// </summary>
    internal static unsafe void AssignDatasetVectorPointer(NativeLayouts2.DatasetVectorAllocator2* self, UGNamespace.UGDatasetVector** _Ptr,
        UGNamespace.UGDatasetVector** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown; the dataset is not closed or freed.
    /// </summary>
    internal static unsafe void DestroyDatasetVectorPointer(NativeLayouts2.DatasetVectorAllocator2* self, UGNamespace.UGDatasetVector** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for data-source objects.
    /// </summary>
    internal static unsafe void AssignDataSourcePointer(NativeLayouts2.DataSourceAllocator2* self, UGNamespace.UGDataSource** _Ptr,
        UGNamespace.UGDataSource** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown for data-source slots.
    /// </summary>
    internal static unsafe void DestroyDataSourcePointer(NativeLayouts2.DataSourceAllocator2* self, UGNamespace.UGDataSource** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for recordset objects.
    /// </summary>
    internal static unsafe void AssignRecordsetPointer(NativeLayouts2.RecordsetAllocator3* self, UGNamespace.UGRecordset** _Ptr, UGNamespace.UGRecordset** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown; the recordset stays as it was.
    /// </summary>
    internal static unsafe void DestroyRecordsetPointer(NativeLayouts2.RecordsetAllocator3* self, UGNamespace.UGRecordset** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for raster blocks.
    /// </summary>
    internal static unsafe void AssignRasterBlockPointer(NativeLayouts2.RasterBlockPointerAllocator* self, NativeLayouts.OgdcRasterBlock** _Ptr,
        NativeLayouts.OgdcRasterBlock** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown for raster-block pointer slots.
    /// </summary>
    internal static unsafe void DestroyRasterBlockPointer(NativeLayouts2.RasterBlockPointerAllocator* self, NativeLayouts.OgdcRasterBlock** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for opened image-plugin records.
    /// </summary>
    internal static unsafe void AssignOpenedImagePluginPointer(NativeLayouts2.OpenedImagePluginAllocator* self, UGNamespace.UGOpenedImagePlugin** _Ptr,
        UGNamespace.UGOpenedImagePlugin** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyOpenedImagePluginPointer(NativeLayouts2.OpenedImagePluginAllocator* self, UGNamespace.UGOpenedImagePlugin** _Ptr)
    {
    }

    /// <summary>
    /// Constructs a raster collection error record in place from _V0, cleaning up with delete if
    /// ConstructRasterCollectionErrorInfo throws.
    /// </summary>
    internal static unsafe void CopyRasterCollectionErrorInfo(NativeLayouts2.RasterCollectionErrorAdapter* self, UGNamespace.RasterCollectionErrorInfo* _Ptr,
        UGNamespace.RasterCollectionErrorInfo* _V0)
    {
        UGNamespace.RasterCollectionErrorInfo* collectionErrorInfoPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructRasterCollectionErrorInfo(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) collectionErrorInfoPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Same body as CopyRasterCollectionErrorInfo.
    /// </summary>
    internal static unsafe void CopyRasterCollectionErrorInfoChecked(NativeLayouts2.RasterCollectionErrorAdapter* self, UGNamespace.RasterCollectionErrorInfo* _Ptr,
        UGNamespace.RasterCollectionErrorInfo* _V0)
    {
        UGNamespace.RasterCollectionErrorInfo* collectionErrorInfoPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructRasterCollectionErrorInfo(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) collectionErrorInfoPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Pointer store for the NativeLayouts vector-dataset type.
    /// </summary>
    internal static unsafe void AssignOgdcDatasetVectorPointer(NativeLayouts2.OgdcDatasetVectorAllocator* self, NativeLayouts.OgdcDatasetVector** _Ptr,
        NativeLayouts.OgdcDatasetVector** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyOgdcDatasetVectorPointer(NativeLayouts2.OgdcDatasetVectorAllocator* self, NativeLayouts.OgdcDatasetVector** _Ptr)
    {
    }

    /// <summary>
    /// In-place copy of a relation rule through ConstructRelRule under the guard.
    /// </summary>
    internal static unsafe void CopyRelRule(NativeLayouts2.RelRuleListIterator* self, UGNamespace.UGRelRule* _Ptr, UGNamespace.UGRelRule* _V0)
    {
        UGNamespace.UGRelRule* ugrelRulePtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructRelRule(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugrelRulePtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Same steps as CopyRelRule.
    /// </summary>
    internal static unsafe void CopyRelRuleChecked(NativeLayouts2.RelRuleListIterator* self, UGNamespace.UGRelRule* _Ptr, UGNamespace.UGRelRule* _V0)
    {
        UGNamespace.UGRelRule* ugrelRulePtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructRelRule(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugrelRulePtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Pointer store for DDR master base objects.
    /// </summary>
    internal static unsafe void AssignDdrMasterBasePointer(NativeLayouts2.DdrMasterPointerIterator* self, UGNamespace.UGDDRMasterBase** _Ptr,
        UGNamespace.UGDDRMasterBase** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyDdrMasterBasePointer(NativeLayouts2.DdrMasterPointerIterator* self, UGNamespace.UGDDRMasterBase** _Ptr)
    {
    }

    /// <summary>
    /// Pointer store for dataset groups.
    /// </summary>
    internal static unsafe void AssignDatasetGroupPointer(NativeLayouts2.DatasetGroupPointerIterator* self, UGNamespace.UGDatasetGroup** _Ptr,
        UGNamespace.UGDatasetGroup** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown; the group is not released.
    /// </summary>
    internal static unsafe void DestroyDatasetGroupPointer(NativeLayouts2.DatasetGroupPointerIterator* self, UGNamespace.UGDatasetGroup** _Ptr)
    {
    }

    /// <summary>
    /// In-place copy of a dataset group item via ConstructDatasetGroupItem, with delete if it
    /// throws.
    /// </summary>
    internal static unsafe void CopyDatasetGroupItem(NativeLayouts2.DatasetGroupItemIterator* self, UGNamespace.UGDatasetGroupItem* _Ptr,
        UGNamespace.UGDatasetGroupItem* _V0)
    {
        UGNamespace.UGDatasetGroupItem* datasetGroupItemPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructDatasetGroupItem(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) datasetGroupItemPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Identical to CopyDatasetGroupItem.
    /// </summary>
    internal static unsafe void CopyDatasetGroupItemChecked(NativeLayouts2.DatasetGroupItemIterator* self, UGNamespace.UGDatasetGroupItem* _Ptr,
        UGNamespace.UGDatasetGroupItem* _V0)
    {
        UGNamespace.UGDatasetGroupItem* datasetGroupItemPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructDatasetGroupItem(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) datasetGroupItemPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Pointer store for region geometries.
    /// </summary>
    internal static unsafe void AssignGeoRegionPointer(NativeLayouts2.GeoRegionPointerIterator* self, UGNamespace.UGGeoRegion** _Ptr, UGNamespace.UGGeoRegion** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyGeoRegionPointer(NativeLayouts2.GeoRegionPointerIterator* self, UGNamespace.UGGeoRegion** _Ptr)
    {
    }

    /// <summary>
    /// In-place copy of a sub-text element via ConstructSubText under the guard.
    /// </summary>
    internal static unsafe void CopySubText(NativeLayouts2.SubTextIterator* self, UGNamespace.UGSubText* _Ptr, UGNamespace.UGSubText* _V0)
    {
        UGNamespace.UGSubText* ugsubTextPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructSubText(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugsubTextPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Same steps as CopySubText.
    /// </summary>
    internal static unsafe void CopySubTextChecked(NativeLayouts2.SubTextIterator* self, UGNamespace.UGSubText* _Ptr, UGNamespace.UGSubText* _V0)
    {
        UGNamespace.UGSubText* ugsubTextPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructSubText(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) ugsubTextPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Hands back the caller-supplied tag buffer unchanged; the iterator argument is never read, so
    /// the result does not depend on it.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagGq(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeRecord8Byte14* iterator)
    {
        return result;
    }

    /// <summary>
    /// Same as PassThroughIteratorTagGq, for another iterator layout.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagGr(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeRecord8Byte12* iterator)
    {
        return result;
    }

    /// <summary>
    /// Returns result as given, ignoring iterator.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagGs(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeRecord8Byte13* iterator)
    {
        return result;
    }

    /// <summary>
    /// Destroying a 2D point slot delegates entirely to FreePoint2D on the same address; _Al is
    /// unused.
    /// </summary>
    internal static unsafe void DestroyPoint2D(NativeLayouts2.Iterator12* _Al, NativeLayouts.OgdcPoint2D* _Ptr)
    {
        FreePoint2D(_Ptr);
    }

    /// <summary>
    /// Teardown forwarded to FreeUnicodeString for the string stored in the slot.
    /// </summary>
    internal static unsafe void DestroyUnicodeString(NativeLayouts2.Iterator13* _Al, NativeLayouts.OgdcUnicodeString* _Ptr)
    {
        FreeUnicodeString(_Ptr);
    }

    /// <summary>
    /// Forwards to FreeFieldInfo.
    /// </summary>
    internal static unsafe void DestroyFieldInfo(NativeLayouts2.FieldInfoAllocator* _Al, NativeLayouts.OgdcFieldInfo* _Ptr)
    {
        FreeFieldInfo(_Ptr);
    }

    /// <summary>
    /// Forwards to FreeFieldDefine for the nested field-definition type.
    /// </summary>
    internal static unsafe void DestroyFieldDefine(NativeLayouts2.Iterator17* _Al, NativeLayouts.OgdcFeature.OgdcFieldDefine* _Ptr)
    {
        FreeFieldDefine(_Ptr);
    }

    /// <summary>
    /// Returns result unchanged; iterator unused.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagGw(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeRecord8Byte07* iterator)
    {
        return result;
    }

    /// <summary>
    /// Returns result unchanged; iterator unused.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagGx(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeRecord8Byte06* iterator)
    {
        return result;
    }

    /// <summary>
    /// Forwards to FreeRect2D.
    /// </summary>
    internal static unsafe void DestroyRect2D(NativeLayouts2.Iterator26* _Al, NativeLayouts.OgdcRect2D* _Ptr)
    {
        FreeRect2D(_Ptr);
    }

    /// <summary>
    /// Empty; the Element30 in the slot needs no teardown here.
    /// </summary>
    internal static unsafe void DestroyNoOpNode(NativeLayouts2.LineRefAllocator* _Al, NativeLayouts2.Element30* _Ptr)
    {
    }

    /// <summary>
    /// Releases the log item through ReleaseLogItem, passing 0u as its second argument.
    /// </summary>
    internal static unsafe void DestroyLogItem(NativeLayouts2.LogItemHandle* _Al, UGNamespace.UGLogItem* _Ptr)
    {
        ReleaseLogItem(_Ptr, 0u);
    }

    /// <summary>
    /// Forwards to FreePoint3D.
    /// </summary>
    internal static unsafe void DestroyPoint3D(NativeLayouts2.OpaqueHandleApv* _Al, NativeLayouts.OgdcPoint3D* _Ptr)
    {
        FreePoint3D(_Ptr);
    }

    /// <summary>
    /// Forwards to FreeRect.
    /// </summary>
    internal static unsafe void DestroyRect(NativeLayouts2.OpaqueHandleAqq* _Al, NativeLayouts.OgdcRect* _Ptr)
    {
        FreeRect(_Ptr);
    }

    /// <summary>
    /// Empty; palette entries get no per-element teardown.
    /// </summary>
    internal static unsafe void DestroyPaletteEntry(NativeLayouts2.OpaqueHandleAra* _Al, UGNamespace.UGPalette.UGPaletteEntry* _Ptr)
    {
    }

    /// <summary>
    /// Forwards to FreeRasterBandInfo.
    /// </summary>
    internal static unsafe void DestroyRasterBandInfo(NativeLayouts2.OpaqueHandleArf* _Al, UGNamespace.UGRasterBandInfo* _Ptr)
    {
        FreeRasterBandInfo(_Ptr);
    }

    /// <summary>
    /// Empty teardown for pyramid info.
    /// </summary>
    internal static unsafe void DestroyPyramidInfo(NativeLayouts2.OpaqueHandleArp* _Al, UGNamespace.PyramidInfo* _Ptr)
    {
    }

    /// <summary>
    /// Forwards to FreeSubmeshLodInfo.
    /// </summary>
    internal static unsafe void DestroySubmeshLodInfo(NativeLayouts2.OpaqueHandleAsz* _Al, UGNamespace.UGSubmeshLODInfo* _Ptr)
    {
        FreeSubmeshLodInfo(_Ptr);
    }

    /// <summary>
    /// Tag pass-through; iterator ignored.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagHn(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeBlock1242* iterator)
    {
        return result;
    }

    /// <summary>
    /// Empty teardown for LOD info of dynamic models.
    /// </summary>
    internal static unsafe void DestroyDynModelLodInfo(NativeLayouts2.DynModelLodAllocator* _Al, UGNamespace.UGDynModelLODInfo* _Ptr)
    {
    }

    /// <summary>
    /// Forwards to FreeLine3DSymToken.
    /// </summary>
    internal static unsafe void DestroyLine3DSymToken(NativeLayouts2.Line3DSymTokenAllocator* _Al, UGNamespace.Line3DSymToken* _Ptr)
    {
        FreeLine3DSymToken(_Ptr);
    }

    /// <summary>
    /// The slot type is reinterpreted as UGVector3d and the same address is handed to FreeVector3d,
    /// so the slot must actually hold a UGVector3d.
    /// </summary>
    internal static unsafe void DestroyVector3dNode(NativeLayouts2.OpaqueHandleAwy* _Al, NativeLayouts2.AllocatorRefA* _Ptr)
    {
        FreeVector3d((UGNamespace.UGVector3d*) _Ptr);
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyFlyRotationOptions(NativeLayouts2.FlyOptionsAllocator* _Al, UGNamespace.FlyRotationOptions* _Ptr)
    {
    }

    /// <summary>
    /// Empty; a UGVector4d slot has no release step, while CopyVector4d is what builds it.
    /// </summary>
    internal static unsafe void DestroyVector4d(NativeLayouts2.OpaqueHandleAyv* _Al, UGNamespace.UGVector4d* _Ptr)
    {
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyUnusedNode(NativeLayouts2.OpaqueHandleAzb* _Al, NativeLayouts2.AllocatorRefB* _Ptr)
    {
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyTileStorageLevelInfo(NativeLayouts2.OpaqueHandleAzs* _Al, UGNamespace.UGTileStorageLevelInfo* _Ptr)
    {
    }

    /// <summary>
    /// The slot address is reinterpreted as NativeBlock134 and freed through FreeNativeBlock134.
    /// </summary>
    internal static unsafe void DestroyOwNode(NativeLayouts2.OpaqueHandleBac* _Al, NativeLayouts.OpaqueRecord32Idx37* _Ptr)
    {
        FreeNativeBlock134((NativeLayouts2.NativeBlock134*) _Ptr);
    }

    /// <summary>
    /// Empty teardown for 3D color values.
    /// </summary>
    internal static unsafe void DestroyColorValue3D(NativeLayouts2.OpaqueHandleBah* _Al, UGNamespace.UGColorValue3D* _Ptr)
    {
    }

    /// <summary>
    /// Reinterprets the slot as SizedNativeBlock050 and frees it through FreeSizedNativeBlock050.
    /// </summary>
    internal static unsafe void DestroyMgNode(NativeLayouts2.OpaqueHandleBaw* _Al, NativeLayouts.LayoutBlock085* _Ptr)
    {
        FreeSizedNativeBlock050((NativeLayouts2.SizedNativeBlock050*) _Ptr);
    }

    /// <summary>
    /// Tag pass-through; iterator ignored.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagHy(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeBlock1332* iterator)
    {
        return result;
    }

    /// <summary>
    /// Forwards to FreeNetCdfDim, undoing what CopyNetCdfDim built.
    /// </summary>
    internal static unsafe void DestroyNetCdfDim(NativeLayouts2.NetCdfDimAllocator* _Al, UGNamespace.UGNetCDFDim* _Ptr)
    {
        FreeNetCdfDim(_Ptr);
    }

    /// <summary>
    /// Releases through ReleaseTimeCondition with 0u as its second argument.
    /// </summary>
    internal static unsafe void DestroyTimeCondition(NativeLayouts2.TimeConditionAllocator* _Al, UGNamespace.UGTimeCondition* _Ptr)
    {
        ReleaseTimeCondition(_Ptr, 0u);
    }

    /// <summary>
    /// Tag pass-through; iterator ignored.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagHz(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeBlock1322* iterator)
    {
        return result;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyBulkAddInfo(NativeLayouts2.BulkAddInfoAllocator* _Al, UGNamespace.UGBulkAddInfo* _Ptr)
    {
    }

    /// <summary>
    /// Empty, even though CopyDbrTreeNodeItem constructs these items in place.
    /// </summary>
    internal static unsafe void DestroyDbrTreeNodeItem(NativeLayouts2.DbrTreeNodeItemAllocator* _Al, UGNamespace.UGDBRTreeNodeItem* _Ptr)
    {
    }

    /// <summary>
    /// Forwards to FreeMaybeItem.
    /// </summary>
    internal static unsafe void DestroyMaybeItem(NativeLayouts2.MaybeItemAllocator* _Al, UGNamespace.UGMaybeItem* _Ptr)
    {
        FreeMaybeItem(_Ptr);
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyValidDataHistory(NativeLayouts2.ValidDataHistoryAllocator* _Al, UGNamespace.ValidDataHistory* _Ptr)
    {
    }

    /// <summary>
    /// Releases through ReleaseRasterCollectionErrorInfo with 0u as its second argument.
    /// </summary>
    internal static unsafe void DestroyRasterCollectionErrorInfo(NativeLayouts2.RasterCollectionErrorAllocator* _Al, UGNamespace.RasterCollectionErrorInfo* _Ptr)
    {
        ReleaseRasterCollectionErrorInfo(_Ptr, 0u);
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyTopoDtPrecision(NativeLayouts2.TopoDtPrecisionAllocator* _Al, UGNamespace.UGTopoDTPricision* _Ptr)
    {
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyTopoRule(NativeLayouts2.TopoRuleAllocator* _Al, UGNamespace.UGTopoRule* _Ptr)
    {
    }

    /// <summary>
    /// Empty; relation rules built by CopyRelRule get no release call here.
    /// </summary>
    internal static unsafe void DestroyRelRule(NativeLayouts2.RelRuleAllocator* _Al, UGNamespace.UGRelRule* _Ptr)
    {
    }

    /// <summary>
    /// Forwards to FreeDatasetGroupItem.
    /// </summary>
    internal static unsafe void DestroyDatasetGroupItem(NativeLayouts2.DatasetGroupItemAllocator* _Al, UGNamespace.UGDatasetGroupItem* _Ptr)
    {
        FreeDatasetGroupItem(_Ptr);
    }

    /// <summary>
    /// Forwards to FreePoint.
    /// </summary>
    internal static unsafe void DestroyPoint(NativeLayouts2.PointAllocator* _Al, NativeLayouts.OgdcPoint* _Ptr)
    {
        FreePoint(_Ptr);
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyTObjErrorEx(NativeLayouts2.ObjErrorAllocator* _Al, UGNamespace.TObjErrorEx* _Ptr)
    {
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyRegionAttri(NativeLayouts2.RegionAttriAllocator* _Al, UGNamespace.TRegionAttri* _Ptr)
    {
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyRegionAttriEx(NativeLayouts2.RegionAttriExAllocator* _Al, UGNamespace.TRegionAttriEx* _Ptr)
    {
    }

    /// <summary>
    /// Forwards to FreeSubText.
    /// </summary>
    internal static unsafe void DestroySubText(NativeLayouts2.SubTextAllocator* _Al, UGNamespace.UGSubText* _Ptr)
    {
        FreeSubText(_Ptr);
    }

    /// <summary>
    /// Works on the byte range [_First, _Last) split at _Mid, and returns _First + (_Last - _Mid).
    /// For example, with _First=100, _Mid=103, _Last=110 it calls RotateByteRange and returns 107.
    /// </summary>
    internal static unsafe byte* RotateBytes(byte* _First, byte* _Mid, byte* _Last)
    {
        // RotateByteRange is skipped when either part is empty. If _First == _Mid, the result is
        // _Last; if _Mid == _Last, it is _First.
        if ((IntPtr) _First != (IntPtr) _Mid && (IntPtr) _Mid != (IntPtr) _Last)
            RotateByteRange(_First, _Mid, _Last, 0L, 0L);
        // Evaluated as First - Mid + Last in 64-bit integers, so the result is the same whether or
        // not RotateByteRange was called.
        return (byte*) ((long) _First - (long) _Mid + (long) _Last);
    }

    /// <summary>
    /// Tag pass-through; iterator ignored.
    /// </summary>
    internal static unsafe NativeLayouts2.random_access_iterator_tag* PassThroughIteratorTagIu(NativeLayouts2.random_access_iterator_tag* result,
        NativeLayouts2.NativeRecord8Byte10* iterator)
    {
        return result;
    }

    /// <summary>
    /// In-place copy of an error-info entry via ConstructErrorInfo; a null _Ptr is skipped, and a
    /// throw sends the slot to delete.
    /// </summary>
    internal static unsafe void CopyErrorInfo(NativeLayouts2.ErrorInfoAdapter* self, UGNamespace.UGErrorObj.ErrorInfo* _Ptr,
        UGNamespace.UGErrorObj.ErrorInfo* _V0)
    {
        UGNamespace.UGErrorObj.ErrorInfo* errorInfoPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructErrorInfo(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) errorInfoPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Same steps as CopyErrorInfo.
    /// </summary>
    internal static unsafe void CopyErrorInfoChecked(NativeLayouts2.ErrorInfoAdapter* self, UGNamespace.UGErrorObj.ErrorInfo* _Ptr,
        UGNamespace.UGErrorObj.ErrorInfo* _V0)
    {
        UGNamespace.UGErrorObj.ErrorInfo* errorInfoPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                ConstructErrorInfo(_Ptr, _V0);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*) errorInfoPtr, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Releases through ReleaseErrorInfo with 0u as its second argument.
    /// </summary>
    internal static unsafe void DestroyErrorInfo(NativeLayouts2.ErrorInfoAllocator* _Al, UGNamespace.UGErrorObj.ErrorInfo* _Ptr)
    {
        ReleaseErrorInfo(_Ptr, 0u);
    }

    /// <summary>
    /// Identity helper: returns its argument unchanged, null included.
    /// </summary>
    internal static unsafe UGNamespace.UGDynModelLODInfo* PassThroughDynModelLodInfo(UGNamespace.UGDynModelLODInfo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity helper for NetCDF dimension pointers.
    /// </summary>
    internal static unsafe UGNamespace.UGNetCDFDim* PassThroughNetCdfDim(UGNamespace.UGNetCDFDim* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity helper.
    /// </summary>
    internal static unsafe UGNamespace.TRegionAttri* PassThroughRegionAttri(UGNamespace.TRegionAttri* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity helper.
    /// </summary>
    internal static unsafe UGNamespace.TRegionAttriEx* PassThroughRegionAttriEx(UGNamespace.TRegionAttriEx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Frees a tree node with the one-argument delete; self is never read, and the node's contents
    /// get no separate teardown here.
    /// </summary>
    internal static unsafe void FreeTreeNodeBju(NativeLayouts2.GlyphBlock* self, NativeLayouts2.Element1* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Same one-argument delete of the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBlf(NativeLayouts2.CursorToken* self, NativeLayouts2.Element2* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node; self unused.
    /// </summary>
    internal static unsafe void FreeTreeNodeBlr(NativeLayouts2.FileTile* self, NativeLayouts2.Element3* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBmi(NativeLayouts2.DisplayEntry* self, NativeLayouts2.Element4* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBnc(NativeLayouts2.AudioBlock* self, NativeLayouts2.Element6* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node; here the node type is BlockPointer.
    /// </summary>
    internal static unsafe void FreeTreeNodeBnq(NativeLayouts2.AudioSpan* self, NativeLayouts2.BlockPointer* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeAkc(NativeLayouts2.CacheSlot* self, NativeLayouts2.Element8* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBoh(NativeLayouts2.FileRecord* self, NativeLayouts2.Element9* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBqv(NativeLayouts2.CacheEntry* self, NativeLayouts2.BqvNodeBlock* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBry(NativeLayouts2.FileFrame* self, NativeLayouts2.BryBlock* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBsp(NativeLayouts2.AudioNode* self, NativeLayouts2.BspBlock* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBui(NativeLayouts2.FileBlock* self, NativeLayouts2.NodePointer* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBur(NativeLayouts2.GlyphNode* self, NativeLayouts2.Element14* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBwl(NativeLayouts2.AudioFrame* self, NativeLayouts2.Element15* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBwy(NativeLayouts2.CacheSpan* self, NativeLayouts2.Element16* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBxk(NativeLayouts2.AudioTile* self, NativeLayouts2.Element17* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCpg(NativeLayouts2.EventHandle* self, NativeLayouts2.Element28* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeBzu(NativeLayouts2.IrisRecord* self, NativeLayouts2.Element18* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCag(NativeLayouts2.AudioSlot* self, NativeLayouts2.Element19* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCao(NativeLayouts2.CacheFrame* self, NativeLayouts2.Element20* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCbm(NativeLayouts2.AudioEntry* self, NativeLayouts2.Element21* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCcw(NativeLayouts2.AudioRecord* self, NativeLayouts2.Element22* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCek(NativeLayouts2.CursorRecord* self, NativeLayouts2.Element23* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCew(NativeLayouts2.EventBlock* self, NativeLayouts2.Element24* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCfa(NativeLayouts2.DisplayTile* self, NativeLayouts2.Element25* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCgl(NativeLayouts2.DisplayCell* self, NativeLayouts2.Element26* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCgt(NativeLayouts2.EventTile* self, NativeLayouts2.Element27* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Reads the first 8 bytes of each block as an address and returns their difference in 4-byte
    /// units. For example, 0x1010 and 0x1000 give 16 / 4 = 4; reversed they give -4.
    /// </summary>
    internal static unsafe long ComputePointerDistance(NativeLayouts2.NativeBlock092* self, NativeLayouts2.NativeBlock092* _Right)
    {
        // Signed long division truncates toward zero, so a byte gap that is not a multiple of 4,
        // such as 10, yields 2.
        return (*(long*) self - *(long*) _Right) / 4L;
    }

    /// <summary>
    /// Deletes the node.
    /// </summary>
    internal static unsafe void FreeTreeNodeCpk(NativeLayouts2.EventNode* self, NativeLayouts2.Element29* _Pnode)
    {
        delete((void*) _Pnode);
    }

    /// <summary>
    /// Copies one uint value; a null destination returns before _V0 is read.
    /// </summary>
    internal static unsafe void AssignUIntPointer(NativeLayouts2.UIntAllocator* _Al, uint* _Ptr, uint* _V0)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *_V0;
    }

    /// <summary>
    /// Empty; plain integers need no teardown.
    /// </summary>
    internal static unsafe void DestroyUIntPointer(NativeLayouts2.UIntAllocator* _Al, uint* _Ptr)
    {
    }

    /// <summary>
    /// Identity helper for double pointers.
    /// </summary>
    internal static unsafe double* PassThroughDoublePointer2(double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one double from _V0 to _Ptr unless _Ptr is null.
    /// </summary>
    internal static unsafe void AssignDoubleValue(NativeLayouts2.DoubleAllocator* _Al, double* _Ptr, double* _V0)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *_V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyDoubleValue(NativeLayouts2.DoubleAllocator* _Al, double* _Ptr)
    {
    }

    /// <summary>
    /// The argument is ignored, so this always returns null.
    /// </summary>
    internal static unsafe long* NullLongPointer(int* _Result)
    {
        return null;
    }

    /// <summary>
    /// Moves the int pointer stored at *_Where by _Off elements, adding _Off * 4 bytes to the raw
    /// address. For example, _Off = 3 adds 12 and _Off = -2 subtracts 8. The tag argument is not
    /// read.
    /// </summary>
    internal static unsafe void AdvanceIntPointer(int** _Where, long _Off, NativeLayouts2.random_access_iterator_tag __unnamed002)
    {
        *(long*) _Where = *(long*) _Where + _Off * 4L;
    }

    /// <summary>
    /// Identity helper.
    /// </summary>
    internal static unsafe int* PassThroughIntPointer(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one int unless the destination is null.
    /// </summary>
    internal static unsafe void AssignIntValue(NativeLayouts2.IntAllocator* _Al, int* _Ptr, int* _V0)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *_V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyIntValue(NativeLayouts2.IntAllocator* _Al, int* _Ptr)
    {
    }

    /// <summary>
    /// Identity helper.
    /// </summary>
    internal static unsafe byte* PassThroughBytePointer(byte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one byte unless the destination is null.
    /// </summary>
    internal static unsafe void AssignByteValue(NativeLayouts2.ByteAllocator* _Al, byte* _Ptr, byte* _V0)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *_V0;
    }

    /// <summary>
    /// Empty teardown.
    /// </summary>
    internal static unsafe void DestroyByteValue(NativeLayouts2.ByteAllocator* _Al, byte* _Ptr)
    {
    }

    /// <summary>
    /// Identity helper for thread pointer slots.
    /// </summary>
    internal static unsafe UGNamespace.UGThreadEx** PassThroughThreadExPointer(UGNamespace.UGThreadEx** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Pointer store for thread objects; only the address is copied.
    /// </summary>
    internal static unsafe void AssignThreadExPointer(NativeLayouts2.Iterator11* _Al, UGNamespace.UGThreadEx** _Ptr, UGNamespace.UGThreadEx** _V0)
    {
        if (_Ptr == null)
            return;
        *(long*) _Ptr = *(long*) _V0;
    }

    /// <summary>
    /// Empty; the thread object is neither stopped nor freed here.
    /// </summary>
    internal static unsafe void DestroyThreadExPointer(NativeLayouts2.Iterator11* _Al, UGNamespace.UGThreadEx** _Ptr)
    {
    }

    /// <summary>
    /// Stores the listener pointer from _V0 into _Ptr inside the same guard as
    /// AssignRenderObjectPointer, with delete running only if the store throws.
    /// </summary>
    internal static unsafe void CopyListenerPointer(NativeLayouts2.Allocator53* _Al, UGNamespace.UGListener** _Ptr,
        UGNamespace.UGListener** _V0)
    {
        // Kept so the finally block still has the original slot address.
        UGNamespace.UGListener** ugListenerPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(long*) _Ptr = *(long*) _V0;
                flag = true;
            }
        }
        finally
        {
            // Reached with flag false only when an exception escapes the null check or the 8-byte
            // store.
            if (!flag)
                delete((void*) ugListenerPtr, (void*) _Ptr);
        }
    }
}
