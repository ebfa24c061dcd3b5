/*
 * Provides the raw-memory layer for a set of native containers: typed array allocators that turn
 * an element count into a byte size, release helpers that hand arrays and single list or tree
 * nodes back to the external delete entry point, and many overloads that return one of their
 * pointers unchanged or do nothing, so every container type can use the same call shape. Each
 * Allocate method checks the count against a fixed bound before multiplying by the element size,
 * so the byte count cannot wrap. Both an over-large count and a null result from new go to
 * ReportAllocationFailure. An array from an Allocate method goes back through the Free method of
 * the same element type, which releases the whole block with one delete and never looks at the
 * count. The MaxCount methods return a constant without reading their argument; where an allocator
 * for the same element type is shown, that constant is the bound it tests.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using UGNamespace;

internal partial class Module1
{
	/// <summary>
	/// External release entry point that every Free and FreeNode method here funnels into. It
	/// receives only the block address, never a size or element count, so no size travels with a
	/// release.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// Called by each Allocate method both when the count exceeds its bound and when new returns
	/// null. It takes no arguments, so the failing count and element type are not passed on, and if
	/// it returns, the allocator still returns null to its caller.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void ReportAllocationFailure();

	/// <summary>
	/// Pass-through overload that returns m and ignores e. Neither pointer is dereferenced, so a
	/// null in either slot is simply returned or dropped. The overloads below share this name and
	/// differ only in pointer types, so the static argument types decide which one runs.
	/// </summary>
	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.MemorySpan* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	/// <summary>
	/// Has no body, so calling it changes nothing: the iterator at _Where is neither cleared nor
	/// freed, and e is not read.
	/// </summary>
	internal static unsafe void ReleaseIterator(NativeLayouts2.MemorySpan* e, NativeLayouts2.Iterator* _Where)
	{
	}

	/// <summary>
	/// Copies exactly the first 8 bytes at e into the first 8 bytes at m, whatever the declared
	/// struct types, and returns m so the call can be chained. Both pointers are dereferenced, so
	/// neither may be null, and any bytes past the first 8 of either struct are left as they were.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part120* CopyLongValue(NativeLayouts2.Record40Storage* e, NativeLayouts2.NativeBlock8Part120* m)
	{
		*(long*)m = *(long*)e;
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.Record40Storage* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.LayerEntry* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.LayerEntry* e, NativeLayouts2.Iterator* _Where)
	{
	}

	/// <summary>
	/// Empty like the other ReleaseIterator overloads; the allocator pointer passed as _Other is
	/// never touched.
	/// </summary>
	internal static unsafe void ReleaseIterator(NativeLayouts2.LumenCell* e, NativeLayouts2.MaterialBlockAllocator* _Other)
	{
	}

	/// <summary>
	/// Releases one node with a single delete. The owner e is not read and nothing inside the node
	/// is released first, so anything the node points to has to be released by the caller
	/// beforehand or it stays allocated.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.LumenCell* e, NativeLayouts2.Element16* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.MaterialBlockAllocator* ForwardPointer(NativeLayouts2.MaterialBlockAllocator* e)
	{
		return e;
	}

	/// <summary>
	/// Returns e unchanged; _Right exists only to match the call shape and is never read.
	/// </summary>
	internal static unsafe NativeLayouts2.MaterialBlockAllocator* ForwardPointer(NativeLayouts2.MaterialBlockAllocator* e, NativeLayouts2.Allocator16* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator16* ForwardPointer(NativeLayouts2.Allocator16* e, NativeLayouts2.Allocator16* _Al)
	{
		return e;
	}

	/// <summary>
	/// Fixed bound that matches the check in AllocateQuaternion4ds, where each element takes 40
	/// bytes: 461168601842738790 * 40 = 18446744073709551600, just under the ulong maximum of
	/// 18446744073709551615. One more element, 461168601842738791 * 40 = 18446744073709551640,
	/// would exceed it.
	/// </summary>
	internal static unsafe ulong MaxCountQuaternion4d(NativeLayouts2.SizedNativeBlock098* e)
	{
		return 461168601842738790uL;
	}

	/// <summary>
	/// Frees the whole array with one delete. _Count and e take no part, so pass the start address
	/// AllocateQuaternion4ds returned rather than the address of some element inside the block.
	/// </summary>
	internal static unsafe void FreeQuaternion4ds(NativeLayouts2.OpaqueHandleAuw* e, UGQuaternion4d* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.Quaternion4dAllocator* ForwardPointer(NativeLayouts2.Quaternion4dAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Quaternion4dAllocator* ForwardPointer(NativeLayouts2.Quaternion4dAllocator* e, NativeLayouts2.OpaqueHandleAuw* _Right)
	{
		return e;
	}

	/// <summary>
	/// Asks for a block of _Count 40-byte elements and writes nothing into it. There are three
	/// outcomes: a count of 0 gives null without calling new or reporting; a count from 1 to
	/// 461168601842738790 asks new for _Count * 40 bytes, so 3 elements give 120 bytes; a larger
	/// count, or a null from new, calls ReportAllocationFailure and returns null. e is never read.
	/// </summary>
	internal static unsafe UGQuaternion4d* AllocateQuaternion4ds(NativeLayouts2.Quaternion4dAllocator* e, ulong _Count)
	{
		void* ptr = null;
		// A zero count skips allocation entirely, so an empty request returns null just like a
		// failure. Callers can tell the two apart only by the count they passed, because only the
		// failure path reports.
		if (_Count != 0)
		{
			// The bound keeps the multiply below from wrapping. In unchecked ulong arithmetic a
			// count of 4611686018427387904 times 40 wraps to 0 bytes, which would return a block
			// far smaller than the caller asked for.
			if (_Count <= 461168601842738790uL)
			{
				ptr = Module1.@new(_Count * 40uL);
			}
			// ptr is still null here in two cases: the bound check failed and new was never
			// called, or new itself returned null. Both cases share one report.
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		// For a nonzero count this is the block from new; for a zero count it is the null set at
		// the start.
		return (UGQuaternion4d*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAuw* ForwardPointer(NativeLayouts2.OpaqueHandleAuw* e, NativeLayouts2.OpaqueHandleAuw* _Al)
	{
		return e;
	}

	/// <summary>
	/// 2305843009213693951 * 8 = 18446744073709551608, the largest multiple of 8 that fits in a
	/// ulong. It matches the check in AllocateKeyFramePointers, whose multiply sizes each slot at 8
	/// bytes.
	/// </summary>
	internal static unsafe ulong MaxCountKeyFramePointer(NativeLayouts2.SizedNativeBlock055* e)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.KeyFrameAllocator* ForwardPointer(NativeLayouts2.KeyFrameAllocator* e)
	{
		return e;
	}

	/// <summary>
	/// Releases only the array of slots. The UGKeyFrame objects those slots point to are not
	/// touched, so they have to be released separately or stay owned elsewhere.
	/// </summary>
	internal static unsafe void FreeKeyFramePointers(NativeLayouts2.KeyFrameAllocator* e, UGKeyFrame** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.KeyFrameAdapter* ForwardPointer(NativeLayouts2.KeyFrameAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.KeyFrameAdapter* ForwardPointer(NativeLayouts2.KeyFrameAdapter* e, NativeLayouts2.KeyFrameAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Follows the AllocateQuaternion4ds pattern with 8-byte slots: 0 gives null with no report; up
	/// to 2305843009213693951 gives new(_Count * 8), so 16 slots give 128 bytes; beyond that, or on
	/// a null from new, it calls ReportAllocationFailure and returns null. The slots are not set
	/// here, so the caller fills them before reading.
	/// </summary>
	internal static unsafe UGKeyFrame** AllocateKeyFramePointers(NativeLayouts2.KeyFrameAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGKeyFrame**)ptr;
	}

	internal static unsafe NativeLayouts2.KeyFrameAllocator* ForwardPointer(NativeLayouts2.KeyFrameAllocator* e, NativeLayouts2.KeyFrameAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Performs the same 8-byte copy as the Record40Storage overload, only for a different pair of
	/// struct types; m comes back for chaining.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part112* CopyLongValue(NativeLayouts2.KeyFrameStorage* e, NativeLayouts2.NativeBlock8Part112* m)
	{
		*(long*)m = *(long*)e;
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.KeyFrameStorage* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.LayerBlock* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.LayerBlock* e, NativeLayouts2.Iterator* _Where)
	{
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.DeltaCell* e, NativeLayouts2.KeyFrameBlockAllocator* _Other)
	{
	}

	/// <summary>
	/// Releases one Element17 node whole; the DeltaCell owner is only there for overload selection.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.DeltaCell* e, NativeLayouts2.Element17* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.KeyFrameBlockAllocator* ForwardPointer(NativeLayouts2.KeyFrameBlockAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.KeyFrameBlockAllocator* ForwardPointer(NativeLayouts2.KeyFrameBlockAllocator* e, NativeLayouts2.Allocator17* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator17* ForwardPointer(NativeLayouts2.Allocator17* e, NativeLayouts2.Allocator17* _Al)
	{
		return e;
	}

	/// <summary>
	/// Uses the same 8-byte-slot bound as the other pointer arrays here;
	/// AllocateRenderOperationPointers checks this value.
	/// </summary>
	internal static unsafe ulong MaxCountRenderOperationPointer(NativeLayouts2.SizedNativeBlock108* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Takes the OpaqueHandleAvn handle, while the allocate side takes RenderOperation3DAllocator.
	/// Neither object is read, so only the UGRenderOperation3D** element type ties the two calls
	/// together.
	/// </summary>
	internal static unsafe void FreeRenderOperationPointers(NativeLayouts2.OpaqueHandleAvn* e, UGRenderOperation3D** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.RenderOperation3DAllocator* ForwardPointer(NativeLayouts2.RenderOperation3DAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.RenderOperation3DAllocator* ForwardPointer(NativeLayouts2.RenderOperation3DAllocator* e, NativeLayouts2.OpaqueHandleAvn* _Right)
	{
		return e;
	}

	/// <summary>
	/// Uses the same three-way pattern with 8-byte slots: 0 gives null silently, and up to
	/// 2305843009213693951 slots are sized as _Count * 8, so 100 slots give 800 bytes. Anything
	/// else reports and returns null.
	/// </summary>
	internal static unsafe UGRenderOperation3D** AllocateRenderOperationPointers(NativeLayouts2.RenderOperation3DAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGRenderOperation3D**)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAvn* ForwardPointer(NativeLayouts2.OpaqueHandleAvn* e, NativeLayouts2.OpaqueHandleAvn* _Al)
	{
		return e;
	}

	/// <summary>
	/// Returns 256204778801521550 without reading e. No allocator in this file checks this value,
	/// and AllocateModifyRegionInfoPointers below checks the 8-byte-slot bound instead.
	/// </summary>
	internal static unsafe ulong MaxCountModifyRegionInfo(NativeLayouts2.SizedNativeBlock032* e)
	{
		return 256204778801521550uL;
	}

	/// <summary>
	/// One of two MaxCountStaticGeometryPointer overloads. This one takes a SizedNativeBlock080,
	/// the other a NativeBlock0110; both return the same 8-byte-slot bound, so either choice gives
	/// the same result.
	/// </summary>
	internal static unsafe ulong MaxCountStaticGeometryPointer(NativeLayouts2.SizedNativeBlock080* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Releases the slot array only; the UGModifyRegionInfo objects the slots point to are left as
	/// they are.
	/// </summary>
	internal static unsafe void FreeModifyRegionInfoPointers(NativeLayouts2.ModifyRegionAllocator* e, UGModifyRegionInfo** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.ModifyRegionAdapterB* ForwardPointer(NativeLayouts2.ModifyRegionAdapterB* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.ModifyRegionAdapterB* ForwardPointer(NativeLayouts2.ModifyRegionAdapterB* e, NativeLayouts2.ModifyRegionAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Sizes the slot array as _Count * 8 after checking the 8-byte-slot bound, so 7 slots give 56
	/// bytes. A zero count returns null without a report, and an oversized count or a null from new
	/// reports and returns null.
	/// </summary>
	internal static unsafe UGModifyRegionInfo** AllocateModifyRegionInfoPointers(NativeLayouts2.ModifyRegionAdapterB* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGModifyRegionInfo**)ptr;
	}

	internal static unsafe NativeLayouts2.ModifyRegionAllocator* ForwardPointer(NativeLayouts2.ModifyRegionAllocator* e, NativeLayouts2.ModifyRegionAllocator* _Al)
	{
		return e;
	}

	internal static unsafe ulong MaxCountStaticGeometryPointer(NativeLayouts2.NativeBlock0110* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Deletes the array of UGStaticGeometry slots in one call, whatever _Count is.
	/// </summary>
	internal static unsafe void FreeStaticGeometryPointers(NativeLayouts2.StaticGeometryAllocator* e, UGStaticGeometry** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.StaticGeometryAdapter* ForwardPointer(NativeLayouts2.StaticGeometryAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.StaticGeometryAdapter* ForwardPointer(NativeLayouts2.StaticGeometryAdapter* e, NativeLayouts2.StaticGeometryAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Checks _Count against 2305843009213693951 before the multiply by 8, so the byte count can
	/// reach at most 18446744073709551608. It returns null both for zero and, after reporting, for
	/// failure.
	/// </summary>
	internal static unsafe UGStaticGeometry** AllocateStaticGeometryPointers(NativeLayouts2.StaticGeometryAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGStaticGeometry**)ptr;
	}

	internal static unsafe NativeLayouts2.StaticGeometryAllocator* ForwardPointer(NativeLayouts2.StaticGeometryAllocator* e, NativeLayouts2.StaticGeometryAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same 8-byte-slot bound, read by AllocateTextureImagePointers.
	/// </summary>
	internal static unsafe ulong MaxCountTextureImagePointer(NativeLayouts2.NativeBlock134* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// The handle e and _Count are unused; the block is released whole through delete.
	/// </summary>
	internal static unsafe void FreeTextureImagePointers(NativeLayouts2.OpaqueHandleAwe* e, UGTextureImageEx** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.TextureImageAdapter* ForwardPointer(NativeLayouts2.TextureImageAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.TextureImageAdapter* ForwardPointer(NativeLayouts2.TextureImageAdapter* e, NativeLayouts2.OpaqueHandleAwe* _Right)
	{
		return e;
	}

	/// <summary>
	/// Uses the 8-byte-slot pattern: 2 slots give 16 bytes, 0 slots give null with no report, and
	/// an over-bound count reports without calling new.
	/// </summary>
	internal static unsafe UGTextureImageEx** AllocateTextureImagePointers(NativeLayouts2.TextureImageAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGTextureImageEx**)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAwe* ForwardPointer(NativeLayouts2.OpaqueHandleAwe* e, NativeLayouts2.OpaqueHandleAwe* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same 8-byte-slot bound, matching AllocateRenderFeaturePointers.
	/// </summary>
	internal static unsafe ulong MaxCountRenderFeaturePointer(NativeLayouts2.SizedNativeBlock105* e)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.RenderFeatureAllocator* ForwardPointer(NativeLayouts2.RenderFeatureAllocator* e)
	{
		return e;
	}

	/// <summary>
	/// Releases the slot array only; each UGRenderFeature a slot points to stays allocated until
	/// released on its own.
	/// </summary>
	internal static unsafe void FreeRenderFeaturePointers(NativeLayouts2.RenderFeatureAllocator* e, UGRenderFeature** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.RenderFeatureAdapter* ForwardPointer(NativeLayouts2.RenderFeatureAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.RenderFeatureAdapter* ForwardPointer(NativeLayouts2.RenderFeatureAdapter* e, NativeLayouts2.RenderFeatureAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Sizes the array as _Count * 8 once the count passes the bound. On a null from new it reports
	/// and returns null rather than an empty block.
	/// </summary>
	internal static unsafe UGRenderFeature** AllocateRenderFeaturePointers(NativeLayouts2.RenderFeatureAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGRenderFeature**)ptr;
	}

	internal static unsafe NativeLayouts2.RenderFeatureAllocator* ForwardPointer(NativeLayouts2.RenderFeatureAllocator* e, NativeLayouts2.RenderFeatureAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same 8-byte-slot bound, matching AllocateEntityPointers.
	/// </summary>
	internal static unsafe ulong MaxCountEntityPointer(NativeLayouts2.SizedNativeBlock025* e)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.EntityAllocator* ForwardPointer(NativeLayouts2.EntityAllocator* e)
	{
		return e;
	}

	/// <summary>
	/// One delete for the whole slot array; the UGEntity objects are not released here.
	/// </summary>
	internal static unsafe void FreeEntityPointers(NativeLayouts2.EntityAllocator* e, UGEntity** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.EntityAdapter* ForwardPointer(NativeLayouts2.EntityAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.EntityAdapter* ForwardPointer(NativeLayouts2.EntityAdapter* e, NativeLayouts2.EntityAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// 8-byte-slot allocation: 50 entities give a 400-byte slot array. Zero and failure both return
	/// null, and only failure reports.
	/// </summary>
	internal static unsafe UGEntity** AllocateEntityPointers(NativeLayouts2.EntityAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGEntity**)ptr;
	}

	internal static unsafe NativeLayouts2.EntityAllocator* ForwardPointer(NativeLayouts2.EntityAllocator* e, NativeLayouts2.EntityAllocator* _Al)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.awt* ForwardPointer(NativeLayouts2.awt* e)
	{
		return e;
	}

	/// <summary>
	/// Two FreeNode overloads take a NodeHead: this one with an acm owner and the next with a
	/// NodeHandleOwner. Both release the node with delete alone and ignore the owner.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.acm* e, NativeLayouts2.NodeHead* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe void FreeNode(NativeLayouts2.NodeHandleOwner* e, NativeLayouts2.NodeHead* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.Container21* ForwardPointer(NativeLayouts2.Container21* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Container21* ForwardPointer(NativeLayouts2.Container21* e, NativeLayouts2.Allocator58* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator58* ForwardPointer(NativeLayouts2.Allocator58* e, NativeLayouts2.Allocator58* _Al)
	{
		return e;
	}

	/// <summary>
	/// Reinterprets a node address as the address of a NodeHead* slot, so the node's first 8 bytes
	/// can be read or written as a link to another node. Nothing is copied, and a null node gives a
	/// null result.
	/// </summary>
	internal static unsafe NativeLayouts2.NodeHead** NodeAsPointerArray(NativeLayouts2.NodeHead* _Pnode)
	{
		return (NativeLayouts2.NodeHead**)_Pnode;
	}

	/// <summary>
	/// This bound is the one AllocateAwwElements checks before multiplying by 40, the same as for
	/// quaternions: 461168601842738790 * 40 = 18446744073709551600.
	/// </summary>
	internal static unsafe ulong MaxCountAwwElement(NativeLayouts2.NativeBlock422* e)
	{
		return 461168601842738790uL;
	}

	/// <summary>
	/// Releases an array of AllocatorRefA elements with one delete; the OpaqueHandleAwy handle and
	/// the count are ignored.
	/// </summary>
	internal static unsafe void FreeAwwElements(NativeLayouts2.OpaqueHandleAwy* e, NativeLayouts2.AllocatorRefA* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.AwwAllocator* ForwardPointer(NativeLayouts2.AwwAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.AwwAllocator* ForwardPointer(NativeLayouts2.AwwAllocator* e, NativeLayouts2.OpaqueHandleAwy* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 40-byte AllocatorRefA elements: 4 elements give 160 bytes. A zero count gives null
	/// without a report, and anything above 461168601842738790, or a null from new, reports and
	/// returns null.
	/// </summary>
	internal static unsafe NativeLayouts2.AllocatorRefA* AllocateAwwElements(NativeLayouts2.AwwAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 461168601842738790uL)
			{
				ptr = Module1.@new(_Count * 40uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts2.AllocatorRefA*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAwy* ForwardPointer(NativeLayouts2.OpaqueHandleAwy* e, NativeLayouts2.OpaqueHandleAwy* _Al)
	{
		return e;
	}

	/// <summary>
	/// Releases a FlyOptionsNode with one delete. This overload and the FlyOptionsStorage one after
	/// it behave the same; only the owner type differs.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.acn* e, NativeLayouts2.FlyOptionsNode* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe void FreeNode(NativeLayouts2.FlyOptionsStorage* e, NativeLayouts2.FlyOptionsNode* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.AxeAllocator* ForwardPointer(NativeLayouts2.AxeAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.AxeAllocator* ForwardPointer(NativeLayouts2.AxeAllocator* e, NativeLayouts2.Allocator59* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator59* ForwardPointer(NativeLayouts2.Allocator59* e, NativeLayouts2.Allocator59* _Al)
	{
		return e;
	}

	/// <summary>
	/// Lets the first 8 bytes of a FlyOptionsNode be used as a FlyOptionsNode* link. It is a pure
	/// pointer cast, so no memory is touched.
	/// </summary>
	internal static unsafe NativeLayouts2.FlyOptionsNode** NodeAsPointerArray(NativeLayouts2.FlyOptionsNode* _Pnode)
	{
		return (NativeLayouts2.FlyOptionsNode**)_Pnode;
	}

	/// <summary>
	/// 230584300921369395 * 80 = 18446744073709551600, so it is the largest count whose 80-byte
	/// total fits in a ulong. AllocateFlyRotationOptions checks exactly this value.
	/// </summary>
	internal static unsafe ulong MaxCountFlyRotationOptions(NativeLayouts2.FlyRotationSource* e)
	{
		return 230584300921369395uL;
	}

	internal static unsafe NativeLayouts2.FlyOptionsAllocator* ForwardPointer(NativeLayouts2.FlyOptionsAllocator* e)
	{
		return e;
	}

	/// <summary>
	/// Releases the FlyRotationOptions array whole. _Count is not used to visit the elements, so
	/// nothing inside them is released.
	/// </summary>
	internal static unsafe void FreeFlyRotationOptions(NativeLayouts2.FlyOptionsAllocator* e, FlyRotationOptions* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.FlyOptionsLimits* ForwardPointer(NativeLayouts2.FlyOptionsLimits* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.FlyOptionsLimits* ForwardPointer(NativeLayouts2.FlyOptionsLimits* e, NativeLayouts2.FlyOptionsAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 80-byte FlyRotationOptions elements: 2 elements give 160 bytes. A zero count gives
	/// null without a report, and a count past 230584300921369395, or a null from new, reports and
	/// returns null.
	/// </summary>
	internal static unsafe FlyRotationOptions* AllocateFlyRotationOptions(NativeLayouts2.FlyOptionsLimits* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 230584300921369395uL)
			{
				ptr = Module1.@new(_Count * 80uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (FlyRotationOptions*)ptr;
	}

	internal static unsafe NativeLayouts2.FlyOptionsAllocator* ForwardPointer(NativeLayouts2.FlyOptionsAllocator* e, NativeLayouts2.FlyOptionsAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// 88686269585142075 * 208 = 18446744073709551600, the largest count of 208-byte FlyCameraState
	/// elements whose byte total fits in a ulong. AllocateFlyCameraStates checks it.
	/// </summary>
	internal static unsafe ulong MaxCountFlyCameraState(NativeLayouts2.FlyCameraSource* e)
	{
		return 88686269585142075uL;
	}

	/// <summary>
	/// Releases the FlyCameraState array in one delete; the count is ignored.
	/// </summary>
	internal static unsafe void FreeFlyCameraStates(NativeLayouts2.FlyCameraAllocator* e, FlyCameraState* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.FlyCameraAdapter* ForwardPointer(NativeLayouts2.FlyCameraAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.FlyCameraAdapter* ForwardPointer(NativeLayouts2.FlyCameraAdapter* e, NativeLayouts2.FlyCameraAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 208-byte elements: 5 states give 1040 bytes. The bound check runs before the
	/// multiply so that a huge count cannot wrap to a small size.
	/// </summary>
	internal static unsafe FlyCameraState* AllocateFlyCameraStates(NativeLayouts2.FlyCameraAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 88686269585142075uL)
			{
				ptr = Module1.@new(_Count * 208uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (FlyCameraState*)ptr;
	}

	internal static unsafe NativeLayouts2.FlyCameraAllocator* ForwardPointer(NativeLayouts2.FlyCameraAllocator* e, NativeLayouts2.FlyCameraAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Copies the leading 8 bytes of e into m and returns m, as the other CopyLongValue overloads
	/// do.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part98* CopyLongValue(NativeLayouts2.ImageGridStorage* e, NativeLayouts2.NativeBlock8Part98* m)
	{
		*(long*)m = *(long*)e;
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.ImageGridStorage* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.GlyphSpan* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.GlyphSpan* e, NativeLayouts2.Iterator* _Where)
	{
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.JadeSlab* e, NativeLayouts2.FlyCameraHandleIterator* _Other)
	{
	}

	/// <summary>
	/// Releases an Element18 node whole; the JadeSlab owner is not read.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.JadeSlab* e, NativeLayouts2.Element18* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.FlyCameraHandleIterator* ForwardPointer(NativeLayouts2.FlyCameraHandleIterator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.FlyCameraHandleIterator* ForwardPointer(NativeLayouts2.FlyCameraHandleIterator* e, NativeLayouts2.Allocator18* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator18* ForwardPointer(NativeLayouts2.Allocator18* e, NativeLayouts2.Allocator18* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same 8-byte-slot bound, matching AllocateImageGridTilePointers.
	/// </summary>
	internal static unsafe ulong MaxCountImageGridTilePointer(NativeLayouts2.SizedNativeBlock048* e)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.ImageGridAllocator* ForwardPointer(NativeLayouts2.ImageGridAllocator* e)
	{
		return e;
	}

	/// <summary>
	/// Releases only the slot array; the UGImageGridTile objects it points to are untouched.
	/// </summary>
	internal static unsafe void FreeImageGridTilePointers(NativeLayouts2.ImageGridAllocator* e, UGImageGridTile** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.ImageGridAdapter* ForwardPointer(NativeLayouts2.ImageGridAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.ImageGridAdapter* ForwardPointer(NativeLayouts2.ImageGridAdapter* e, NativeLayouts2.ImageGridAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// 8-byte-slot allocation: 9 tiles give 72 bytes. Zero gives null silently, and failure reports
	/// before returning null.
	/// </summary>
	internal static unsafe UGImageGridTile** AllocateImageGridTilePointers(NativeLayouts2.ImageGridAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGImageGridTile**)ptr;
	}

	internal static unsafe NativeLayouts2.ImageGridAllocator* ForwardPointer(NativeLayouts2.ImageGridAllocator* e, NativeLayouts2.ImageGridAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// 8-byte-slot bound for untyped pointer arrays, matching AllocateVoidPointers.
	/// </summary>
	internal static unsafe ulong MaxCountVoidPointer(NativeLayouts2.NativeBlock512* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Deletes the array of untyped slots only. Because the slots are void*, nothing here could
	/// release what they point to.
	/// </summary>
	internal static unsafe void FreeVoidPointers(NativeLayouts2.VoidPointerAllocator* e, void** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.RawPointerAdapter* ForwardPointer(NativeLayouts2.RawPointerAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.RawPointerAdapter* ForwardPointer(NativeLayouts2.RawPointerAdapter* e, NativeLayouts2.VoidPointerAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates _Count untyped 8-byte slots, so 12 slots give 96 bytes. It follows the same zero,
	/// bound and null handling as the typed pointer arrays.
	/// </summary>
	internal static unsafe void** AllocateVoidPointers(NativeLayouts2.RawPointerAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (void**)ptr;
	}

	internal static unsafe NativeLayouts2.VoidPointerAllocator* ForwardPointer(NativeLayouts2.VoidPointerAllocator* e, NativeLayouts2.VoidPointerAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Copies 8 bytes from e into m and returns m.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part107* CopyLongValue(NativeLayouts2.VoidStorage* e, NativeLayouts2.NativeBlock8Part107* m)
	{
		*(long*)m = *(long*)e;
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.VoidStorage* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.InputToken* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.InputToken* e, NativeLayouts2.Iterator* _Where)
	{
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.SableSlab* e, NativeLayouts2.RawPointerHandleIterator* _Other)
	{
	}

	/// <summary>
	/// Releases an Element19 node whole; the SableSlab owner is ignored.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.SableSlab* e, NativeLayouts2.Element19* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.RawPointerHandleIterator* ForwardPointer(NativeLayouts2.RawPointerHandleIterator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.RawPointerHandleIterator* ForwardPointer(NativeLayouts2.RawPointerHandleIterator* e, NativeLayouts2.Allocator19* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator19* ForwardPointer(NativeLayouts2.Allocator19* e, NativeLayouts2.Allocator19* _Al)
	{
		return e;
	}

	/// <summary>
	/// A second MaxCountVoidPointer overload, taking a SizedNativeBlock003. It returns the same
	/// 8-byte-slot bound, which AllocateCellPointers also checks.
	/// </summary>
	internal static unsafe ulong MaxCountVoidPointer(NativeLayouts2.SizedNativeBlock003* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Releases the UGCell slot array only; the cells stay allocated.
	/// </summary>
	internal static unsafe void FreeCellPointers(NativeLayouts2.CellAllocator* e, UGCell** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.CellAdapter* ForwardPointer(NativeLayouts2.CellAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.CellAdapter* ForwardPointer(NativeLayouts2.CellAdapter* e, NativeLayouts2.CellAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// 8-byte-slot allocation: 3 cells give 24 bytes. A count over 2305843009213693951 never
	/// reaches new and goes straight to the report.
	/// </summary>
	internal static unsafe UGCell** AllocateCellPointers(NativeLayouts2.CellAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGCell**)ptr;
	}

	internal static unsafe NativeLayouts2.CellAllocator* ForwardPointer(NativeLayouts2.CellAllocator* e, NativeLayouts2.CellAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Copies the first 8 bytes at e into m and returns m; both pointers must be valid.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part122* CopyLongValue(NativeLayouts2.yx* e, NativeLayouts2.NativeBlock8Part122* m)
	{
		*(long*)m = *(long*)e;
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.yx* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.LayerTile* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.LayerTile* e, NativeLayouts2.Iterator* _Where)
	{
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.NovaCell* e, NativeLayouts2.CellHandleIterator* _Other)
	{
	}

	/// <summary>
	/// Releases an Element20 node whole; the NovaCell owner is not read.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.NovaCell* e, NativeLayouts2.Element20* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.CellHandleIterator* ForwardPointer(NativeLayouts2.CellHandleIterator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.CellHandleIterator* ForwardPointer(NativeLayouts2.CellHandleIterator* e, NativeLayouts2.Allocator20* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator20* ForwardPointer(NativeLayouts2.Allocator20* e, NativeLayouts2.Allocator20* _Al)
	{
		return e;
	}

	/// <summary>
	/// 4611686018427387903 * 4 = 18446744073709551612, the largest count of 4-byte GpuProgramType
	/// values whose byte total fits in a ulong. AllocateGpuProgramTypes checks it.
	/// </summary>
	internal static unsafe ulong MaxCountGpuProgramType(NativeLayouts2.NativeBlock352* e)
	{
		return 4611686018427387903uL;
	}

	/// <summary>
	/// Releases the GpuProgramType array in one delete, whatever _Count says.
	/// </summary>
	internal static unsafe void FreeGpuProgramTypes(NativeLayouts2.GpuProgramAllocator* e, GpuProgramType* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.GpuProgramAdapter* ForwardPointer(NativeLayouts2.GpuProgramAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.GpuProgramAdapter* ForwardPointer(NativeLayouts2.GpuProgramAdapter* e, NativeLayouts2.GpuProgramAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 4-byte elements: 10 values give 40 bytes. Zero returns null with no report, and an
	/// over-bound count or a null from new reports and returns null.
	/// </summary>
	internal static unsafe GpuProgramType* AllocateGpuProgramTypes(NativeLayouts2.GpuProgramAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 4611686018427387903uL)
			{
				ptr = Module1.@new(_Count * 4uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (GpuProgramType*)ptr;
	}

	internal static unsafe NativeLayouts2.GpuProgramAllocator* ForwardPointer(NativeLayouts2.GpuProgramAllocator* e, NativeLayouts2.GpuProgramAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// 576460752303423487 * 32 = 18446744073709551584, the bound AllocateVector4ds checks for its
	/// 32-byte elements.
	/// </summary>
	internal static unsafe ulong MaxCountVector4d(NativeLayouts2.NativeBlock232* e)
	{
		return 576460752303423487uL;
	}

	/// <summary>
	/// Releases the UGVector4d array whole; the handle and count are not read.
	/// </summary>
	internal static unsafe void FreeVector4ds(NativeLayouts2.OpaqueHandleAyv* e, UGVector4d* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.Vector4dAdapter* ForwardPointer(NativeLayouts2.Vector4dAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Vector4dAdapter* ForwardPointer(NativeLayouts2.Vector4dAdapter* e, NativeLayouts2.OpaqueHandleAyv* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 32-byte UGVector4d elements: 6 vectors give 192 bytes. It returns null for zero,
	/// and for failure after reporting.
	/// </summary>
	internal static unsafe UGVector4d* AllocateVector4ds(NativeLayouts2.Vector4dAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 576460752303423487uL)
			{
				ptr = Module1.@new(_Count * 32uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGVector4d*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAyv* ForwardPointer(NativeLayouts2.OpaqueHandleAyv* e, NativeLayouts2.OpaqueHandleAyv* _Al)
	{
		return e;
	}

	/// <summary>
	/// 1152921504606846975 * 16 = 18446744073709551600, the bound AllocateAyzElements checks for
	/// its 16-byte elements.
	/// </summary>
	internal static unsafe ulong MaxCountAyzElement(NativeLayouts2.NativeBlock412* e)
	{
		return 1152921504606846975uL;
	}

	/// <summary>
	/// Releases the AllocatorRefB array in one delete.
	/// </summary>
	internal static unsafe void FreeAyzElements(NativeLayouts2.OpaqueHandleAzb* e, NativeLayouts2.AllocatorRefB* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.AyzAllocator* ForwardPointer(NativeLayouts2.AyzAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.AyzAllocator* ForwardPointer(NativeLayouts2.AyzAllocator* e, NativeLayouts2.OpaqueHandleAzb* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 16-byte AllocatorRefB elements: 8 elements give 128 bytes. It uses the same zero,
	/// bound and null handling as the other allocators.
	/// </summary>
	internal static unsafe NativeLayouts2.AllocatorRefB* AllocateAyzElements(NativeLayouts2.AyzAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 1152921504606846975uL)
			{
				ptr = Module1.@new(_Count * 16uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts2.AllocatorRefB*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAzb* ForwardPointer(NativeLayouts2.OpaqueHandleAzb* e, NativeLayouts2.OpaqueHandleAzb* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same 8-byte-slot bound, matching AllocateGlobalBatchPointers.
	/// </summary>
	internal static unsafe ulong MaxCountGlobalBatchPointer(NativeLayouts2.SizedNativeBlock040* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Releases the slot array only; the UGGlobalBatch objects are not released.
	/// </summary>
	internal static unsafe void FreeGlobalBatchPointers(NativeLayouts2.GlobalBatchAllocator* e, UGGlobalBatch** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.GlobalBatchAdapter* ForwardPointer(NativeLayouts2.GlobalBatchAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.GlobalBatchAdapter* ForwardPointer(NativeLayouts2.GlobalBatchAdapter* e, NativeLayouts2.GlobalBatchAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// 8-byte-slot allocation: 20 batches give 160 bytes. A null from new is reported and turned
	/// into a null return.
	/// </summary>
	internal static unsafe UGGlobalBatch** AllocateGlobalBatchPointers(NativeLayouts2.GlobalBatchAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGGlobalBatch**)ptr;
	}

	internal static unsafe NativeLayouts2.GlobalBatchAllocator* ForwardPointer(NativeLayouts2.GlobalBatchAllocator* e, NativeLayouts2.GlobalBatchAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Releases a cbh node with one delete; the BatchHandleOwner is ignored.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.BatchHandleOwner* e, NativeLayouts2.cbh* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.BatchHandleAdapter* ForwardPointer(NativeLayouts2.BatchHandleAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.BatchHandleAdapter* ForwardPointer(NativeLayouts2.BatchHandleAdapter* e, NativeLayouts2.Allocator60* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator60* ForwardPointer(NativeLayouts2.Allocator60* e, NativeLayouts2.Allocator60* _Al)
	{
		return e;
	}

	/// <summary>
	/// Pure cast that lets a cbh node's first 8 bytes be used as a cbh* link.
	/// </summary>
	internal static unsafe NativeLayouts2.cbh** NodeAsPointerArray(NativeLayouts2.cbh* _Pnode)
	{
		return (NativeLayouts2.cbh**)_Pnode;
	}

	/// <summary>
	/// Copies the first 8 bytes at e into m and returns m.
	/// </summary>
	internal static unsafe NativeLayouts2.NativeBlock8Part110* CopyLongValue(NativeLayouts2.zj* e, NativeLayouts2.NativeBlock8Part110* m)
	{
		*(long*)m = *(long*)e;
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.zj* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe NativeLayouts2.Iterator* ForwardPointer(NativeLayouts2.InputFrame* e, NativeLayouts2.Iterator* m)
	{
		return m;
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.InputFrame* e, NativeLayouts2.Iterator* _Where)
	{
	}

	internal static unsafe void ReleaseIterator(NativeLayouts2.BravoCell* e, NativeLayouts2.BatchHandleAltIterator* _Other)
	{
	}

	/// <summary>
	/// Releases an Element21 node whole; the BravoCell owner is not read.
	/// </summary>
	internal static unsafe void FreeNode(NativeLayouts2.BravoCell* e, NativeLayouts2.Element21* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}

	internal static unsafe NativeLayouts2.BatchHandleAltIterator* ForwardPointer(NativeLayouts2.BatchHandleAltIterator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.BatchHandleAltIterator* ForwardPointer(NativeLayouts2.BatchHandleAltIterator* e, NativeLayouts2.Allocator21* _Right)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.Allocator21* ForwardPointer(NativeLayouts2.Allocator21* e, NativeLayouts2.Allocator21* _Al)
	{
		return e;
	}

	/// <summary>
	/// 768614336404564650 * 24 = 18446744073709551600, the bound AllocateTileStorageLevelInfos
	/// checks for its 24-byte elements.
	/// </summary>
	internal static unsafe ulong MaxCountTileStorageLevelInfo(NativeLayouts2.NativeBlock182* e)
	{
		return 768614336404564650uL;
	}

	/// <summary>
	/// Releases the UGTileStorageLevelInfo array in one delete.
	/// </summary>
	internal static unsafe void FreeTileStorageLevelInfos(NativeLayouts2.OpaqueHandleAzs* e, UGTileStorageLevelInfo* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.TileStorageAdapter* ForwardPointer(NativeLayouts2.TileStorageAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.TileStorageAdapter* ForwardPointer(NativeLayouts2.TileStorageAdapter* e, NativeLayouts2.OpaqueHandleAzs* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 24-byte elements: 4 levels give 96 bytes. A zero count gives null without a
	/// report.
	/// </summary>
	internal static unsafe UGTileStorageLevelInfo* AllocateTileStorageLevelInfos(NativeLayouts2.TileStorageAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 768614336404564650uL)
			{
				ptr = Module1.@new(_Count * 24uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGTileStorageLevelInfo*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAzs* ForwardPointer(NativeLayouts2.OpaqueHandleAzs* e, NativeLayouts2.OpaqueHandleAzs* _Al)
	{
		return e;
	}

	/// <summary>
	/// 144115188075855871 * 128 = 18446744073709551488. One more element would give exactly 2^64
	/// bytes, which wraps to 0, and that is why the allocator checks this bound first.
	/// </summary>
	internal static unsafe ulong MaxCountExtendInfo(NativeLayouts2.ExtendInfoSource* e)
	{
		return 144115188075855871uL;
	}

	/// <summary>
	/// Releases the ExtendInfo array whole; the count is ignored.
	/// </summary>
	internal static unsafe void FreeExtendInfos(NativeLayouts2.OpaqueHandleAzx* e, ExtendInfo* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.ExtendInfoAdapter* ForwardPointer(NativeLayouts2.ExtendInfoAdapter* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.ExtendInfoAdapter* ForwardPointer(NativeLayouts2.ExtendInfoAdapter* e, NativeLayouts2.OpaqueHandleAzx* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 128-byte ExtendInfo elements: 3 elements give 384 bytes. An over-bound count
	/// reports without calling new.
	/// </summary>
	internal static unsafe ExtendInfo* AllocateExtendInfos(NativeLayouts2.ExtendInfoAdapter* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 144115188075855871uL)
			{
				ptr = Module1.@new(_Count * 128uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (ExtendInfo*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleAzx* ForwardPointer(NativeLayouts2.OpaqueHandleAzx* e, NativeLayouts2.OpaqueHandleAzx* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same bound as the 32-byte Vector4d case, and AllocateOwElements checks it before multiplying
	/// by 32.
	/// </summary>
	internal static unsafe ulong MaxCountOwElement(NativeLayouts2.OwSource* e)
	{
		return 576460752303423487uL;
	}

	/// <summary>
	/// Releases an array of NativeLayouts.OpaqueRecord32Idx37 elements, a type from NativeLayouts
	/// rather than NativeLayouts2, with one delete.
	/// </summary>
	internal static unsafe void FreeOwElements(NativeLayouts2.OpaqueHandleBac* e, NativeLayouts.OpaqueRecord32Idx37* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.OgdcBufferItemAllocator* ForwardPointer(NativeLayouts2.OgdcBufferItemAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.OgdcBufferItemAllocator* ForwardPointer(NativeLayouts2.OgdcBufferItemAllocator* e, NativeLayouts2.OpaqueHandleBac* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 32-byte OpaqueRecord32Idx37 elements: 5 elements give 160 bytes. Zero and failure
	/// both return null, and only failure reports.
	/// </summary>
	internal static unsafe NativeLayouts.OpaqueRecord32Idx37* AllocateOwElements(NativeLayouts2.OgdcBufferItemAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 576460752303423487uL)
			{
				ptr = Module1.@new(_Count * 32uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.OpaqueRecord32Idx37*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleBac* ForwardPointer(NativeLayouts2.OpaqueHandleBac* e, NativeLayouts2.OpaqueHandleBac* _Al)
	{
		return e;
	}

	/// <summary>
	/// 32-byte element bound, matching the check in AllocateColorValue3Ds.
	/// </summary>
	internal static unsafe ulong MaxCountColorValue3D(NativeLayouts2.SizedNativeBlock006* e)
	{
		return 576460752303423487uL;
	}

	/// <summary>
	/// Releases the UGColorValue3D array in one delete.
	/// </summary>
	internal static unsafe void FreeColorValue3Ds(NativeLayouts2.OpaqueHandleBah* e, UGColorValue3D* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.ColorValue3DAllocator* ForwardPointer(NativeLayouts2.ColorValue3DAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.ColorValue3DAllocator* ForwardPointer(NativeLayouts2.ColorValue3DAllocator* e, NativeLayouts2.OpaqueHandleBah* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates 32-byte color elements: 256 colors give 8192 bytes. It uses the same zero, bound
	/// and null handling as the other allocators.
	/// </summary>
	internal static unsafe UGColorValue3D* AllocateColorValue3Ds(NativeLayouts2.ColorValue3DAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 576460752303423487uL)
			{
				ptr = Module1.@new(_Count * 32uL);
			}
			if (ptr == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGColorValue3D*)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleBah* ForwardPointer(NativeLayouts2.OpaqueHandleBah* e, NativeLayouts2.OpaqueHandleBah* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same 8-byte-slot bound, matching AllocateRenderTinTerrainTilePointers.
	/// </summary>
	internal static unsafe ulong MaxCountRenderTinTerrainTilePointer(NativeLayouts2.SizedNativeBlock110* e)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleBam* ForwardPointer(NativeLayouts2.OpaqueHandleBam* e)
	{
		return e;
	}

	/// <summary>
	/// Releases only the slot array; the UGRenderTINTerrainTile objects are untouched.
	/// </summary>
	internal static unsafe void FreeRenderTinTerrainTilePointers(NativeLayouts2.OpaqueHandleBam* e, UGRenderTINTerrainTile** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.RenderTINTerrainTileAllocator* ForwardPointer(NativeLayouts2.RenderTINTerrainTileAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.RenderTINTerrainTileAllocator* ForwardPointer(NativeLayouts2.RenderTINTerrainTileAllocator* e, NativeLayouts2.OpaqueHandleBam* _Right)
	{
		return e;
	}

	/// <summary>
	/// 8-byte-slot allocation: 64 tiles give 512 bytes. Failure reports before returning null.
	/// </summary>
	internal static unsafe UGRenderTINTerrainTile** AllocateRenderTinTerrainTilePointers(NativeLayouts2.RenderTINTerrainTileAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGRenderTINTerrainTile**)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleBam* ForwardPointer(NativeLayouts2.OpaqueHandleBam* e, NativeLayouts2.OpaqueHandleBam* _Al)
	{
		return e;
	}

	/// <summary>
	/// Same 8-byte-slot bound, matching AllocateTinTerrainTilePointers.
	/// </summary>
	internal static unsafe ulong MaxCountTinTerrainTilePointer(NativeLayouts2.NativeBlock0810* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Releases the UGTINTerrainTile slot array only.
	/// </summary>
	internal static unsafe void FreeTinTerrainTilePointers(NativeLayouts2.OpaqueHandleBar* e, UGTINTerrainTile** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe NativeLayouts2.TINTerrainTileAllocator* ForwardPointer(NativeLayouts2.TINTerrainTileAllocator* e)
	{
		return e;
	}

	internal static unsafe NativeLayouts2.TINTerrainTileAllocator* ForwardPointer(NativeLayouts2.TINTerrainTileAllocator* e, NativeLayouts2.OpaqueHandleBar* _Right)
	{
		return e;
	}

	/// <summary>
	/// 8-byte-slot allocation with the usual outcomes: 0 gives null silently, an over-bound count
	/// or a null from new reports and returns null, and anything else gives _Count * 8 bytes.
	/// </summary>
	internal static unsafe UGTINTerrainTile** AllocateTinTerrainTilePointers(NativeLayouts2.TINTerrainTileAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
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
		return (UGTINTerrainTile**)ptr;
	}

	internal static unsafe NativeLayouts2.OpaqueHandleBar* ForwardPointer(NativeLayouts2.OpaqueHandleBar* e, NativeLayouts2.OpaqueHandleBar* _Al)
	{
		return e;
	}

	/// <summary>
	/// Returns 576460752303423487 without reading e, the same value AllocateVector4ds checks before
	/// multiplying by 32.
	/// </summary>
	internal static unsafe ulong MaxCountWorkItem(NativeLayouts2.MgSource* e)
	{
		return 576460752303423487uL;
	}
}
