/*
 * Walks native arrays through cursors: small blocks whose first 8 bytes hold the address of the
 * current element. Each element type has up to three helpers. Read reinterprets the stored address
 * as a pointer to that element type. Advance adds the element's byte stride to the stored address
 * in place and returns the same cursor. NotEquals compares the stored addresses of two cursors. A
 * caller starts with a begin cursor and an end cursor, tests NotEquals, reads, then advances; the
 * helpers do no bounds or null checks, so the end test must come before each Read.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Compares only the first 8 bytes of each block as 64-bit integers, so two cursors are equal
	/// exactly when they hold the same address, whatever else the blocks contain. When this method
	/// is marshaled across interop, the attribute makes the bool a one-byte value rather than the
	/// default four-byte BOOL.
	/// </summary>
	[return : MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ObjectCursorOneNotEquals(NativeLayouts2.NativeBlock10* cursor, NativeLayouts2.NativeBlock10* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Copies no data: the returned pointer is the stored address itself, so it points into the
	/// native array and is only valid while that array is. Reading a cursor that already equals its
	/// end cursor yields an address one past the last element.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcFieldInfo* FieldInfoCursorRead(NativeLayouts2.NativeBlock07* cursor)
	{
		return *(NativeLayouts.OgdcFieldInfo**)cursor;
	}

	/// <summary>
	/// Moves the stored address forward by 688 bytes, the distance this cursor uses between
	/// consecutive field-info entries. A cursor holding 0x1000 holds 0x12B0 after one call and
	/// 0x1560 after two.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock07* FieldInfoCursorAdvance(NativeLayouts2.NativeBlock07* cursor)
	{
		*(long*)cursor += 688L;
		// The update is made through the pointer, so every holder of this cursor sees the new
		// position. Returning the same pointer only lets calls be chained, for example passing the
		// result straight to the read helper.
		return cursor;
	}

	/// <summary>
	/// Serves as the loop test against an end cursor. With three 688-byte entries starting at
	/// address A, the end holds A+2064; after three advances the addresses match and this returns
	/// false, which stops the loop.
	/// </summary>
	[return : MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FieldInfoCursorNotEquals(NativeLayouts2.NativeBlock07* cursor, NativeLayouts2.NativeBlock07* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Same pattern as the field-info cursor, except the stored address is read as a field-define
	/// pointer.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcFeature.OgdcFieldDefine* FieldDefineCursorRead(NativeLayouts2.NativeBlock06* cursor)
	{
		return *(NativeLayouts.OgdcFeature.OgdcFieldDefine**)cursor;
	}

	/// <summary>
	/// Field-define entries are stepped 80 bytes apart, so a range of four entries from address A
	/// ends at A+320.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock06* FieldDefineCursorAdvance(NativeLayouts2.NativeBlock06* cursor)
	{
		*(long*)cursor += 80L;
		return cursor;
	}

	/// <summary>
	/// Only compares addresses; it cannot tell whether the cursor has passed its end. Both cursors
	/// must therefore come from the same array and advance in exact 80-byte steps, or the
	/// inequality stays true forever.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FieldDefineCursorNotEquals(NativeLayouts2.NativeBlock06* cursor, NativeLayouts2.NativeBlock06* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Returns a pointer to a slot that itself holds a byte pointer, so the caller dereferences
	/// once more to reach the bytes. A null value stored in the slot is returned unchanged.
	/// </summary>
	internal static unsafe byte** ByteHandleCursorRead(NativeLayouts2.NativeBlock099* cursor)
	{
		return *(byte***)cursor;
	}

	/// <summary>
	/// The 8-byte step matches one 64-bit pointer slot, so the cursor walks an array of pointers,
	/// not the bytes they point to.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock099* ByteHandleCursorAdvance(NativeLayouts2.NativeBlock099* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ByteHandleCursorNotEquals(NativeLayouts2.NativeBlock099* cursor, NativeLayouts2.NativeBlock099* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Same double-pointer form as the byte-handle cursor: each element is a slot holding the
	/// address of a master-base object, and the objects themselves are not touched.
	/// </summary>
	internal static unsafe UGNamespace.UGOORMasterBase** MasterBaseCursorRead(NativeLayouts2.NativeBlock011* cursor)
	{
		return *(UGNamespace.UGOORMasterBase***)cursor;
	}

	/// <summary>
	/// An 8-byte step per pointer slot; a range of n slots from A ends at A+8n.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock011* MasterBaseCursorAdvance(NativeLayouts2.NativeBlock011* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MasterBaseCursorNotEquals(NativeLayouts2.NativeBlock011* cursor, NativeLayouts2.NativeBlock011* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGDynSegInfo** DynSegCursorRead(NativeLayouts2.NativeBlock86* cursor)
	{
		return *(UGNamespace.UGDynSegInfo***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock86* DynSegCursorAdvance(NativeLayouts2.NativeBlock86* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DynSegCursorNotEquals(NativeLayouts2.NativeBlock86* cursor, NativeLayouts2.NativeBlock86* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Yields the slot, not the dataset, so writing through the result replaces which dataset that
	/// array slot refers to.
	/// </summary>
	internal static unsafe UGNamespace.UGDataset** DatasetCursorRead(NativeLayouts2.NativeBlock73* cursor)
	{
		return *(UGNamespace.UGDataset***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock73* DatasetCursorAdvance(NativeLayouts2.NativeBlock73* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DatasetCursorNotEquals(NativeLayouts2.NativeBlock73* cursor, NativeLayouts2.NativeBlock73* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// This cursor and the next have no read or compare helper here; they only step their stored
	/// address by one 8-byte slot.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock079* SlotCursorBxAdvance(NativeLayouts2.NativeBlock079* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock067* SlotCursorBzAdvance(NativeLayouts2.NativeBlock067* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	/// <summary>
	/// Unlike the pointer-slot cursors, this returns a direct float pointer: the array holds the
	/// floats themselves.
	/// </summary>
	internal static unsafe float* FloatCursorRead(NativeLayouts2.NativeBlock091* cursor)
	{
		return *(float**)cursor;
	}

	/// <summary>
	/// The 4-byte step equals sizeof(float). Starting at A, three advances give A+12, which is the
	/// end address for a three-float range.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock091* FloatCursorAdvance(NativeLayouts2.NativeBlock091* cursor)
	{
		*(long*)cursor += 4L;
		return cursor;
	}

	/// <summary>
	/// The end cursor for a float range of n values holds the start address plus 4n; any other end
	/// value never matches exactly.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FloatCursorNotEquals(NativeLayouts2.NativeBlock091* cursor, NativeLayouts2.NativeBlock091* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGPass** PassCursorRead(NativeLayouts2.NativeBlock016* cursor)
	{
		return *(UGNamespace.UGPass***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock016* PassCursorAdvance(NativeLayouts2.NativeBlock016* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PassCursorNotEquals(NativeLayouts2.NativeBlock016* cursor, NativeLayouts2.NativeBlock016* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGTextureData** TextureDataCursorRead(NativeLayouts2.NativeBlock064* cursor)
	{
		return *(UGNamespace.UGTextureData***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock064* TextureDataCursorAdvance(NativeLayouts2.NativeBlock064* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TextureDataCursorNotEquals(NativeLayouts2.NativeBlock064* cursor, NativeLayouts2.NativeBlock064* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Returns a direct pointer to 16-bit unsigned values stored inline in the array.
	/// </summary>
	internal static unsafe ushort* UShortCursorRead(NativeLayouts2.NativeBlock102* cursor)
	{
		return *(ushort**)cursor;
	}

	/// <summary>
	/// The 2-byte step equals sizeof(ushort): a five-value range from A ends at A+10.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock102* UShortCursorAdvance(NativeLayouts2.NativeBlock102* cursor)
	{
		*(long*)cursor += 2L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UShortCursorNotEquals(NativeLayouts2.NativeBlock102* cursor, NativeLayouts2.NativeBlock102* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Rectangles are stored inline, so the result points at the rectangle data itself rather than
	/// at a pointer to it.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcRect2D* Rect2DCursorRead(NativeLayouts2.NativeBlock18* cursor)
	{
		return *(NativeLayouts.OgdcRect2D**)cursor;
	}

	/// <summary>
	/// Steps 32 bytes per rectangle; the second rectangle of a range starting at A is read at A+32.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock18* Rect2DCursorAdvance(NativeLayouts2.NativeBlock18* cursor)
	{
		*(long*)cursor += 32L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Rect2DCursorNotEquals(NativeLayouts2.NativeBlock18* cursor, NativeLayouts2.NativeBlock18* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Returns a single-level pointer to the element type, yet advances by 8 bytes, so successive
	/// reads land 8 bytes apart.
	/// </summary>
	internal static unsafe NativeLayouts2.Element30* AkyCursorRead(NativeLayouts2.NativeBlock096* cursor)
	{
		return *(NativeLayouts2.Element30**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock096* AkyCursorAdvance(NativeLayouts2.NativeBlock096* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AkyCursorNotEquals(NativeLayouts2.NativeBlock096* cursor, NativeLayouts2.NativeBlock096* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGIndexPackage** IndexPackageCursorRead(NativeLayouts2.NativeBlock112* cursor)
	{
		return *(UGNamespace.UGIndexPackage***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock112* IndexPackageCursorAdvance(NativeLayouts2.NativeBlock112* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IndexPackageCursorNotEquals(NativeLayouts2.NativeBlock112* cursor, NativeLayouts2.NativeBlock112* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Selection-info records are inline in the array and stepped 80 bytes apart.
	/// </summary>
	internal static unsafe UGNamespace.UGSelectionInfo* SelectionInfoCursorRead(NativeLayouts2.NativeBlock053* cursor)
	{
		return *(UGNamespace.UGSelectionInfo**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock053* SelectionInfoCursorAdvance(NativeLayouts2.NativeBlock053* cursor)
	{
		*(long*)cursor += 80L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SelectionInfoCursorNotEquals(NativeLayouts2.NativeBlock053* cursor, NativeLayouts2.NativeBlock053* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGRenderOperationGeometry** GeometryOperationCursorRead(NativeLayouts2.NativeBlock031* cursor)
	{
		return *(UGNamespace.UGRenderOperationGeometry***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock031* GeometryOperationCursorAdvance(NativeLayouts2.NativeBlock031* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GeometryOperationCursorNotEquals(NativeLayouts2.NativeBlock031* cursor, NativeLayouts2.NativeBlock031* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// This cursor and the next both yield animation keys. This one walks 8-byte pointer slots and
	/// returns the slot; the other walks inline keys 120 bytes apart. Using one helper on the
	/// other's array misaligns every read after the first.
	/// </summary>
	internal static unsafe UGNamespace.UGAnimationKey** AnimationKeyRefCursorRead(NativeLayouts2.NativeBlock61* cursor)
	{
		return *(UGNamespace.UGAnimationKey***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock61* AnimationKeyRefCursorAdvance(NativeLayouts2.NativeBlock61* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AnimationKeyRefCursorNotEquals(NativeLayouts2.NativeBlock61* cursor, NativeLayouts2.NativeBlock61* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGAnimationKey* AnimationKeyCursorRead(NativeLayouts2.NativeBlock62* cursor)
	{
		return *(UGNamespace.UGAnimationKey**)cursor;
	}

	/// <summary>
	/// A range of two inline animation keys from A ends at A+240.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock62* AnimationKeyCursorAdvance(NativeLayouts2.NativeBlock62* cursor)
	{
		*(long*)cursor += 120L;
		return cursor;
	}

	/// <summary>
	/// Both arguments must have advanced by the same 120-byte stride from one base, or the
	/// addresses never coincide.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AnimationKeyCursorNotEquals(NativeLayouts2.NativeBlock62* cursor, NativeLayouts2.NativeBlock62* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGNodeAnimationListener** NodeAnimationListenerCursorRead(NativeLayouts2.NativeBlock010* cursor)
	{
		return *(UGNamespace.UGNodeAnimationListener***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock010* NodeAnimationListenerCursorAdvance(NativeLayouts2.NativeBlock010* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NodeAnimationListenerCursorNotEquals(NativeLayouts2.NativeBlock010* cursor, NativeLayouts2.NativeBlock010* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Walks slots that hold matrix pointers, 8 bytes apart. Matrix4dValueCursorRead further down
	/// walks matrices stored inline with a different step.
	/// </summary>
	internal static unsafe UGNamespace.UGMatrix4d** Matrix4dRefCursorRead(NativeLayouts2.NativeBlock127* cursor)
	{
		return *(UGNamespace.UGMatrix4d***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock127* Matrix4dRefCursorAdvance(NativeLayouts2.NativeBlock127* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Matrix4dRefCursorNotEquals(NativeLayouts2.NativeBlock127* cursor, NativeLayouts2.NativeBlock127* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Plane values sit inline, 48 bytes apart; the third plane of a range from A is read at A+96.
	/// </summary>
	internal static unsafe UGNamespace.UGPlane* PlaneCursorRead(NativeLayouts2.NativeBlock018* cursor)
	{
		return *(UGNamespace.UGPlane**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock018* PlaneCursorAdvance(NativeLayouts2.NativeBlock018* cursor)
	{
		*(long*)cursor += 48L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PlaneCursorNotEquals(NativeLayouts2.NativeBlock018* cursor, NativeLayouts2.NativeBlock018* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGInstancing** InstancingCursorRead(NativeLayouts2.NativeBlock113* cursor)
	{
		return *(UGNamespace.UGInstancing***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock113* InstancingCursorAdvance(NativeLayouts2.NativeBlock113* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InstancingCursorNotEquals(NativeLayouts2.NativeBlock113* cursor, NativeLayouts2.NativeBlock113* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGRenderObject** RenderObjectCursorRead(NativeLayouts2.NativeBlock028* cursor)
	{
		return *(UGNamespace.UGRenderObject***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock028* RenderObjectCursorAdvance(NativeLayouts2.NativeBlock028* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RenderObjectCursorNotEquals(NativeLayouts2.NativeBlock028* cursor, NativeLayouts2.NativeBlock028* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Each element is an inline array object, and the cursor steps 24 bytes per element; the
	/// result points at the element, not at the objects it holds.
	/// </summary>
	internal static unsafe UGNamespace.UGSortRenderObjectArray* SortRenderObjectCursorRead(NativeLayouts2.NativeBlock054* cursor)
	{
		return *(UGNamespace.UGSortRenderObjectArray**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock054* SortRenderObjectCursorAdvance(NativeLayouts2.NativeBlock054* cursor)
	{
		*(long*)cursor += 24L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SortRenderObjectCursorNotEquals(NativeLayouts2.NativeBlock054* cursor, NativeLayouts2.NativeBlock054* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Vectors sit inline 32 bytes apart, the same step the Rect2D cursor uses.
	/// </summary>
	internal static unsafe UGNamespace.UGVector3d* Vector3dCursorRead(NativeLayouts2.NativeBlock075* cursor)
	{
		return *(UGNamespace.UGVector3d**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock075* Vector3dCursorAdvance(NativeLayouts2.NativeBlock075* cursor)
	{
		*(long*)cursor += 32L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3dCursorNotEquals(NativeLayouts2.NativeBlock075* cursor, NativeLayouts2.NativeBlock075* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Log items are large inline records, stepped 224 bytes apart; a two-item range from A ends at
	/// A+448.
	/// </summary>
	internal static unsafe UGNamespace.UGLogItem* LogItemCursorRead(NativeLayouts2.NativeBlock122* cursor)
	{
		return *(UGNamespace.UGLogItem**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock122* LogItemCursorAdvance(NativeLayouts2.NativeBlock122* cursor)
	{
		*(long*)cursor += 224L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LogItemCursorNotEquals(NativeLayouts2.NativeBlock122* cursor, NativeLayouts2.NativeBlock122* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Returns a direct pointer to 64-bit integers stored inline.
	/// </summary>
	internal static unsafe long* LongCursorRead(NativeLayouts2.NativeBlock086* cursor)
	{
		return *(long**)cursor;
	}

	/// <summary>
	/// The 8-byte step equals sizeof(long); this cursor has no compare helper here, so the caller
	/// needs another way to find the end.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock086* LongCursorAdvance(NativeLayouts2.NativeBlock086* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	internal static unsafe UGNamespace.UGNode** NodeCursorRead(NativeLayouts2.NativeBlock009* cursor)
	{
		return *(UGNamespace.UGNode***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock009* NodeCursorAdvance(NativeLayouts2.NativeBlock009* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NodeCursorNotEquals(NativeLayouts2.NativeBlock009* cursor, NativeLayouts2.NativeBlock009* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGMesh** MeshCursorRead(NativeLayouts2.NativeBlock131* cursor)
	{
		return *(UGNamespace.UGMesh***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock131* MeshCursorAdvance(NativeLayouts2.NativeBlock131* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MeshCursorNotEquals(NativeLayouts2.NativeBlock131* cursor, NativeLayouts2.NativeBlock131* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Points are inline and stepped 24 bytes apart; the fourth point of a range from A is read at
	/// A+72.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcPoint3D* Point3DCursorRead(NativeLayouts2.NativeBlock14* cursor)
	{
		return *(NativeLayouts.OgdcPoint3D**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock14* Point3DCursorAdvance(NativeLayouts2.NativeBlock14* cursor)
	{
		*(long*)cursor += 24L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Point3DCursorNotEquals(NativeLayouts2.NativeBlock14* cursor, NativeLayouts2.NativeBlock14* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGTextureImage** TextureImageCursorRead(NativeLayouts2.NativeBlock065* cursor)
	{
		return *(UGNamespace.UGTextureImage***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock065* TextureImageCursorAdvance(NativeLayouts2.NativeBlock065* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TextureImageCursorNotEquals(NativeLayouts2.NativeBlock065* cursor, NativeLayouts2.NativeBlock065* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Slot cursor: the result is the address of a tile pointer, which the caller dereferences to
	/// reach the tile.
	/// </summary>
	internal static unsafe UGNamespace.UGGlobalGridTile** GlobalGridTileCursorRead(NativeLayouts2.NativeBlock1042* cursor)
	{
		return *(UGNamespace.UGGlobalGridTile***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock1042* GlobalGridTileCursorAdvance(NativeLayouts2.NativeBlock1042* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GlobalGridTileCursorNotEquals(NativeLayouts2.NativeBlock1042* cursor, NativeLayouts2.NativeBlock1042* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGTexture** TextureCursorRead(NativeLayouts2.NativeBlock063* cursor)
	{
		return *(UGNamespace.UGTexture***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock063* TextureCursorAdvance(NativeLayouts2.NativeBlock063* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TextureCursorNotEquals(NativeLayouts2.NativeBlock063* cursor, NativeLayouts2.NativeBlock063* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Integer rectangles are inline, 16 bytes apart, half the step of the Rect2D cursor.
	/// </summary>
	internal static unsafe NativeLayouts.OgdcRect* RectCursorRead(NativeLayouts2.NativeBlock19* cursor)
	{
		return *(NativeLayouts.OgdcRect**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock19* RectCursorAdvance(NativeLayouts2.NativeBlock19* cursor)
	{
		*(long*)cursor += 16L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RectCursorNotEquals(NativeLayouts2.NativeBlock19* cursor, NativeLayouts2.NativeBlock19* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGTheme3D** Theme3DCursorRead(NativeLayouts2.NativeBlock069* cursor)
	{
		return *(UGNamespace.UGTheme3D***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock069* Theme3DCursorAdvance(NativeLayouts2.NativeBlock069* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Theme3DCursorNotEquals(NativeLayouts2.NativeBlock069* cursor, NativeLayouts2.NativeBlock069* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Palette entries are inline and stepped 4 bytes apart; a 256-entry range from A ends at
	/// A+1024.
	/// </summary>
	internal static unsafe UGNamespace.UGPalette.UGPaletteEntry* PaletteEntryCursorRead(NativeLayouts2.NativeBlock014* cursor)
	{
		return *(UGNamespace.UGPalette.UGPaletteEntry**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock014* PaletteEntryCursorAdvance(NativeLayouts2.NativeBlock014* cursor)
	{
		*(long*)cursor += 4L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PaletteEntryCursorNotEquals(NativeLayouts2.NativeBlock014* cursor, NativeLayouts2.NativeBlock014* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Band-info records are inline and stepped 368 bytes apart, so the second band of a range from
	/// A is read at A+368.
	/// </summary>
	internal static unsafe UGNamespace.UGRasterBandInfo* RasterBandInfoCursorRead(NativeLayouts2.NativeBlock022* cursor)
	{
		return *(UGNamespace.UGRasterBandInfo**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock022* RasterBandInfoCursorAdvance(NativeLayouts2.NativeBlock022* cursor)
	{
		*(long*)cursor += 368L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RasterBandInfoCursorNotEquals(NativeLayouts2.NativeBlock022* cursor, NativeLayouts2.NativeBlock022* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Raster-info records are inline and stepped 448 bytes apart; a three-record range from A ends
	/// at A+1344.
	/// </summary>
	internal static unsafe UGNamespace.RasterInfo* RasterInfoCursorRead(NativeLayouts2.NativeBlock54* cursor)
	{
		return *(UGNamespace.RasterInfo**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock54* RasterInfoCursorAdvance(NativeLayouts2.NativeBlock54* cursor)
	{
		*(long*)cursor += 448L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RasterInfoCursorNotEquals(NativeLayouts2.NativeBlock54* cursor, NativeLayouts2.NativeBlock54* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Pyramid-info records are inline, 36 bytes apart.
	/// </summary>
	internal static unsafe UGNamespace.PyramidInfo* PyramidInfoCursorRead(NativeLayouts2.NativeBlock51* cursor)
	{
		return *(UGNamespace.PyramidInfo**)cursor;
	}

	/// <summary>
	/// Because 36 is not a multiple of 8, successive elements alternate between 8-byte and 4-byte
	/// alignment: from A the reads fall at A, A+36, A+72.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock51* PyramidInfoCursorAdvance(NativeLayouts2.NativeBlock51* cursor)
	{
		*(long*)cursor += 36L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PyramidInfoCursorNotEquals(NativeLayouts2.NativeBlock51* cursor, NativeLayouts2.NativeBlock51* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGRenderOperation** RenderOperationCursorRead(NativeLayouts2.NativeBlock029* cursor)
	{
		return *(UGNamespace.UGRenderOperation***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock029* RenderOperationCursorAdvance(NativeLayouts2.NativeBlock029* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RenderOperationCursorNotEquals(NativeLayouts2.NativeBlock029* cursor, NativeLayouts2.NativeBlock029* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGImageData** ImageDataCursorRead(NativeLayouts2.NativeBlock109* cursor)
	{
		return *(UGNamespace.UGImageData***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock109* ImageDataCursorAdvance(NativeLayouts2.NativeBlock109* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImageDataCursorNotEquals(NativeLayouts2.NativeBlock109* cursor, NativeLayouts2.NativeBlock109* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Matrices are inline here, each 136 bytes apart, unlike the 8-byte slots walked by
	/// Matrix4dRefCursorRead.
	/// </summary>
	internal static unsafe UGNamespace.UGMatrix4d* Matrix4dValueCursorRead(NativeLayouts2.NativeBlock128* cursor)
	{
		return *(UGNamespace.UGMatrix4d**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock128* Matrix4dValueCursorAdvance(NativeLayouts2.NativeBlock128* cursor)
	{
		*(long*)cursor += 136L;
		return cursor;
	}

	/// <summary>
	/// The end of an inline matrix range of n elements holds the start plus 136n; compare only
	/// cursors built that way.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Matrix4dValueCursorNotEquals(NativeLayouts2.NativeBlock128* cursor, NativeLayouts2.NativeBlock128* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Follows the same slot pattern as the other 8-byte cursors: the result addresses a pointer
	/// slot, and the advance moves to the next slot.
	/// </summary>
	internal static unsafe UGNamespace.Bb** BbCursorRead(NativeLayouts2.NativeBlock078* cursor)
	{
		return *(UGNamespace.Bb***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock078* BbCursorAdvance(NativeLayouts2.NativeBlock078* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool BbCursorNotEquals(NativeLayouts2.NativeBlock078* cursor, NativeLayouts2.NativeBlock078* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Returns a single-level pointer to the element type while stepping 8 bytes, so each read
	/// addresses the start of one 8-byte element.
	/// </summary>
	internal static unsafe UGNamespace.UGSubmeshLODInfo* SubmeshLodCursorRead(NativeLayouts2.NativeBlock059* cursor)
	{
		return *(UGNamespace.UGSubmeshLODInfo**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock059* SubmeshLodCursorAdvance(NativeLayouts2.NativeBlock059* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SubmeshLodCursorNotEquals(NativeLayouts2.NativeBlock059* cursor, NativeLayouts2.NativeBlock059* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Inline records stepped 24 bytes apart; this cursor has no compare helper here, so its loop
	/// end must be found another way.
	/// </summary>
	internal static unsafe UGNamespace.UGDynModelLODInfo* DynModelLodCursorRead(NativeLayouts2.NativeBlock85* cursor)
	{
		return *(UGNamespace.UGDynModelLODInfo**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock85* DynModelLodCursorAdvance(NativeLayouts2.NativeBlock85* cursor)
	{
		*(long*)cursor += 24L;
		return cursor;
	}

	internal static unsafe UGNamespace.Line3DSymStrokeParam** StrokeParamCursorRead(NativeLayouts2.NativeBlock322* cursor)
	{
		return *(UGNamespace.Line3DSymStrokeParam***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock322* StrokeParamCursorAdvance(NativeLayouts2.NativeBlock322* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StrokeParamCursorNotEquals(NativeLayouts2.NativeBlock322* cursor, NativeLayouts2.NativeBlock322* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.LineSymbolModelBaseParam** SymbolModelParamCursorRead(NativeLayouts2.NativeBlock34* cursor)
	{
		return *(UGNamespace.LineSymbolModelBaseParam***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock34* SymbolModelParamCursorAdvance(NativeLayouts2.NativeBlock34* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SymbolModelParamCursorNotEquals(NativeLayouts2.NativeBlock34* cursor, NativeLayouts2.NativeBlock34* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Tokens are inline and stepped 80 bytes apart; a range of five tokens from A ends at A+400.
	/// </summary>
	internal static unsafe UGNamespace.Line3DSymToken* SymTokenCursorRead(NativeLayouts2.NativeBlock33* cursor)
	{
		return *(UGNamespace.Line3DSymToken**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock33* SymTokenCursorAdvance(NativeLayouts2.NativeBlock33* cursor)
	{
		*(long*)cursor += 80L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SymTokenCursorNotEquals(NativeLayouts2.NativeBlock33* cursor, NativeLayouts2.NativeBlock33* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Slot cursor over section-parameter pointers; the caller dereferences the result once to
	/// reach the parameter object.
	/// </summary>
	internal static unsafe UGNamespace.LineSymbolSectionBaseParam** SymbolSectionParamCursorRead(NativeLayouts2.NativeBlock35* cursor)
	{
		return *(UGNamespace.LineSymbolSectionBaseParam***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock35* SymbolSectionParamCursorAdvance(NativeLayouts2.NativeBlock35* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SymbolSectionParamCursorNotEquals(NativeLayouts2.NativeBlock35* cursor, NativeLayouts2.NativeBlock35* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGMaterial** MaterialCursorRead(NativeLayouts2.NativeBlock1252* cursor)
	{
		return *(UGNamespace.UGMaterial***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock1252* MaterialCursorAdvance(NativeLayouts2.NativeBlock1252* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MaterialCursorNotEquals(NativeLayouts2.NativeBlock1252* cursor, NativeLayouts2.NativeBlock1252* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGMaterial3D** Material3DCursorRead(NativeLayouts2.NativeBlock1262* cursor)
	{
		return *(UGNamespace.UGMaterial3D***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock1262* Material3DCursorAdvance(NativeLayouts2.NativeBlock1262* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Material3DCursorNotEquals(NativeLayouts2.NativeBlock1262* cursor, NativeLayouts2.NativeBlock1262* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Quaternion values are inline and stepped 40 bytes apart.
	/// </summary>
	internal static unsafe UGNamespace.UGQuaternion4d* Quaternion4dCursorRead(NativeLayouts2.NativeBlock020* cursor)
	{
		return *(UGNamespace.UGQuaternion4d**)cursor;
	}

	/// <summary>
	/// From A, the second quaternion is read at A+40 and the third at A+80.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock020* Quaternion4dCursorAdvance(NativeLayouts2.NativeBlock020* cursor)
	{
		*(long*)cursor += 40L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Quaternion4dCursorNotEquals(NativeLayouts2.NativeBlock020* cursor, NativeLayouts2.NativeBlock020* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGKeyFrame** KeyFrameCursorRead(NativeLayouts2.NativeBlock1152* cursor)
	{
		return *(UGNamespace.UGKeyFrame***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock1152* KeyFrameCursorAdvance(NativeLayouts2.NativeBlock1152* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KeyFrameCursorNotEquals(NativeLayouts2.NativeBlock1152* cursor, NativeLayouts2.NativeBlock1152* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGRenderOperation3D** RenderOperation3DCursorRead(NativeLayouts2.NativeBlock030* cursor)
	{
		return *(UGNamespace.UGRenderOperation3D***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock030* RenderOperation3DCursorAdvance(NativeLayouts2.NativeBlock030* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RenderOperation3DCursorNotEquals(NativeLayouts2.NativeBlock030* cursor, NativeLayouts2.NativeBlock030* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Font keys are inline records, stepped 72 bytes apart; a two-key range from A ends at A+144.
	/// </summary>
	internal static unsafe UGNamespace.UGFontKey* FontKeyCursorRead(NativeLayouts2.NativeBlock95* cursor)
	{
		return *(UGNamespace.UGFontKey**)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock95* FontKeyCursorAdvance(NativeLayouts2.NativeBlock95* cursor)
	{
		*(long*)cursor += 72L;
		return cursor;
	}

	/// <summary>
	/// Compares addresses only, so two distinct keys with equal contents still count as different
	/// positions.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FontKeyCursorNotEquals(NativeLayouts2.NativeBlock95* cursor, NativeLayouts2.NativeBlock95* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	internal static unsafe UGNamespace.UGModifyRegionInfo** ModifyRegionCursorRead(NativeLayouts2.NativeBlock004* cursor)
	{
		return *(UGNamespace.UGModifyRegionInfo***)cursor;
	}

	internal static unsafe NativeLayouts2.NativeBlock004* ModifyRegionCursorAdvance(NativeLayouts2.NativeBlock004* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ModifyRegionCursorNotEquals(NativeLayouts2.NativeBlock004* cursor, NativeLayouts2.NativeBlock004* other)
	{
		return *(long*)cursor != *(long*)other;
	}

	/// <summary>
	/// Yields the pointer slot for a static geometry. The stored address is returned as is, with no
	/// check against an end position.
	/// </summary>
	internal static unsafe UGNamespace.UGStaticGeometry** StaticGeometryCursorRead(NativeLayouts2.NativeBlock055* cursor)
	{
		return *(UGNamespace.UGStaticGeometry***)cursor;
	}

	/// <summary>
	/// Steps one 8-byte pointer slot. This cursor has no compare helper here, so the loop end must
	/// be tested some other way.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock055* StaticGeometryCursorAdvance(NativeLayouts2.NativeBlock055* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}
}
