/*
 * Helpers for natively laid-out containers: handles and iterators that hold one raw node pointer
 * in their first 8 bytes, allocation routines that turn an element count into a byte request for
 * @new, and construct, destroy and copy hooks for element, pointer and struct arrays. Each
 * Allocate method checks the count against a per-type limit before multiplying by the entry size,
 * so the byte total cannot wrap. On a too-large count or a null result from @new, it calls
 * ReportAllocationFailure and returns null. The GetMaxCount and GetMaxBytes methods return
 * constants, and each constant also serves as the count limit in one of the Allocate methods.
 * Handles are filled by an Init method, compared through their stored pointer, read back by a Get
 * method, and released by forwarding to a release routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Single-pointer release routine. FreeNodeBlock and FreeListNodeBlock pass their block
	/// straight to it and drop the element count.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReportAllocationFailure();

	/// <summary>
	/// Reads the first 8 bytes of each handle as a long, which is where InitNodeHandle stores the
	/// node pointer. Two handles therefore differ exactly when they name different nodes. The list
	/// argument given at init is never stored, so it plays no part in the comparison.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NodeNotEqual(global::NativeLayouts2.NativeBlock8Part22* self, global::NativeLayouts2.NativeBlock8Part22* _Right)
	{
		// Comparing as long instead of as typed pointers gives the same answer, because the slot
		// holds nothing but the 64-bit address.
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Writes only _Pnode into the first 8 bytes and ignores _Plist, so the iterator keeps no link
	/// back to its list. Returns self so the call can sit inside an expression. InitListIterator
	/// has the same body for a different block type.
	/// </summary>
	internal static unsafe global::NativeLayouts2.NativeBlock8Part100* InitNodeIterator(global::NativeLayouts2.NativeBlock8Part100* self, global::NativeLayouts2.ListNode* _Pnode, global::NativeLayouts2.NativeBlock16Bytes06* _Plist)
	{
		*(global::NativeLayouts2.ListNode**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Two iterators built by InitListIterator are equal when their stored ListNode pointers are
	/// equal as 64-bit integers. IteratorNotEqual below is the exact negation of this test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEqual(global::NativeLayouts2.NativeBlock8Part23* self, global::NativeLayouts2.NativeBlock8Part23* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorNotEqual(global::NativeLayouts2.NativeBlock8Part23* self, global::NativeLayouts2.NativeBlock8Part23* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Ignores _Al and returns a constant. AllocateElements (192-byte entries) and
	/// AllocateMiUnitStructs use the same constant as their count limit.
	/// </summary>
	internal static unsafe ulong GetMaxCountHdf(global::NativeLayouts2.ElementAllocator* _Al)
	{
		ulong result = 96076792050570581uL;
		return result;
	}

	/// <summary>
	/// Same value as the limit in AllocateElementPointers and AllocateGeoModelPointers, whose
	/// entries are 8 bytes. Worked: 2305843009213693951 × 8 = 18446744073709551608, which still
	/// fits below ulong.MaxValue.
	/// </summary>
	internal static unsafe ulong GetMaxCountHdk(global::NativeLayouts2.ElementHandleAllocator* _Al)
	{
		ulong result = 2305843009213693951uL;
		return result;
	}

	/// <summary>
	/// Same value as the count limit in AllocateDauStructs and AllocateWktEpsgStructs, both of
	/// which use 136-byte entries.
	/// </summary>
	internal static unsafe ulong GetMaxCountHdp(global::NativeLayouts2.ElementMaxTraitsC* _Al)
	{
		ulong result = 135637824071393761uL;
		return result;
	}

	/// <summary>
	/// Same value as the limit shared by the 72-byte allocations for SPHstruct, PIMstruct,
	/// MIORIstruct, ESRIPrjType and EPSGPROJ4struct. GetMaxCountHdz, Hee, Hfd and Hfx return this
	/// same number.
	/// </summary>
	internal static unsafe ulong GetMaxCountHdu(global::NativeLayouts2.ElementMaxTraitsD* _Al)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	internal static unsafe ulong GetMaxCountHdz(global::NativeLayouts2.ElementMaxTraitsE* _Al)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	internal static unsafe ulong GetMaxCountHee(global::NativeLayouts2.ElementMaxTraitsF* _Al)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	/// <summary>
	/// Same value as the limit AllocateMiPrjStructs applies to its 224-byte entries.
	/// </summary>
	internal static unsafe ulong GetMaxCountHej(global::NativeLayouts2.ElementMaxTraitsG* _Al)
	{
		ulong result = 82351536043346212uL;
		return result;
	}

	/// <summary>
	/// Same value as the limit AllocateMiDatumStructs applies to its 256-byte entries.
	/// </summary>
	internal static unsafe ulong GetMaxCountHeo(global::NativeLayouts2.ElementMaxTraitsH* _Al)
	{
		ulong result = 72057594037927935uL;
		return result;
	}

	/// <summary>
	/// Returns the same constant as GetMaxCountHdf.
	/// </summary>
	internal static unsafe ulong GetMaxCountHet(global::NativeLayouts2.ElementMaxTraitsI* _Al)
	{
		ulong result = 96076792050570581uL;
		return result;
	}

	/// <summary>
	/// Same value as the limit AllocateMiEllipsoidStructs applies to its 208-byte entries.
	/// </summary>
	internal static unsafe ulong GetMaxCountHey(global::NativeLayouts2.ElementMaxTraitsJ* _Al)
	{
		ulong result = 88686269585142075uL;
		return result;
	}

	internal static unsafe ulong GetMaxCountHfd(global::NativeLayouts2.ElementMaxTraitsK* _Al)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	/// <summary>
	/// Same value as the PCS_Struct limit for 664-byte entries. Worked: 27781241074863782 × 664 =
	/// 18446744073709551248, which is 367 below ulong.MaxValue.
	/// </summary>
	internal static unsafe ulong GetMaxCountHfi(global::NativeLayouts2.ElementMaxTraitsL* _Al)
	{
		ulong result = 27781241074863782uL;
		return result;
	}

	/// <summary>
	/// Same value as the limit AllocateGcsStructs applies to its 168-byte entries.
	/// </summary>
	internal static unsafe ulong GetMaxCountHfn(global::NativeLayouts2.ElementMaxTraitsM* _Al)
	{
		ulong result = 109802048057794950uL;
		return result;
	}

	/// <summary>
	/// Same value as the limit AllocateEpsgEllipsoidStructs applies to its 272-byte entries.
	/// </summary>
	internal static unsafe ulong GetMaxCountHfs(global::NativeLayouts2.ElementMaxTraitsN* _Al)
	{
		ulong result = 67818912035696880uL;
		return result;
	}

	internal static unsafe ulong GetMaxCountHfx(global::NativeLayouts2.ElementMaxTraitsO* _Al)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	/// <summary>
	/// Returns the same constant as GetMaxCountHdp.
	/// </summary>
	internal static unsafe ulong GetMaxCountHgc(global::NativeLayouts2.ElementMaxTraitsP* _Al)
	{
		ulong result = 135637824071393761uL;
		return result;
	}

	/// <summary>
	/// Neither self nor count is used. Whatever _Ptr holds, null included, is passed on to delete
	/// unchecked and in a single call.
	/// </summary>
	internal static unsafe void FreeNodeBlock(global::NativeLayouts2.NodeBlockAllocator* self, global::NativeLayouts2.Node* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// List-node counterpart of FreeNodeBlock, with the same unused self and count.
	/// </summary>
	internal static unsafe void FreeListNodeBlock(global::NativeLayouts2.ListBlockAllocator* self, global::NativeLayouts2.ListNode* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns the same constant as GetMaxCountHdk.
	/// </summary>
	internal static unsafe ulong GetMaxCountHgn(global::NativeLayouts2.GeoModelHandleAllocator* _Al)
	{
		ulong result = 2305843009213693951uL;
		return result;
	}

	/// <summary>
	/// Stores _Pnode as the handle's only content and ignores _Plist. NodeNotEqual and
	/// ReleaseIteratorHandle both rely on the pointer sitting in the first 8 bytes.
	/// </summary>
	internal static unsafe global::NativeLayouts2.NativeBlock8Part22* InitNodeHandle(global::NativeLayouts2.NativeBlock8Part22* self, global::NativeLayouts2.Node* _Pnode, global::NativeLayouts2.NativeBlock16Bytes05* _Plist)
	{
		*(global::NativeLayouts2.Node**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Reinterprets the block as a NodeHandle and forwards it to ReleaseNodeHandle. This works
	/// because InitNodeHandle and InitSentinelHandle both put the node pointer in the first 8
	/// bytes. Returns the same pointer so calls can chain.
	/// </summary>
	internal static unsafe global::NativeLayouts2.NativeBlock8Part22* ReleaseIteratorHandle(global::NativeLayouts2.NativeBlock8Part22* self)
	{
		ReleaseNodeHandle((global::NativeLayouts2.NodeHandle*)self);
		return self;
	}

	/// <summary>
	/// Reads back the pointer InitSentinelHandle wrote, with no null check, so a handle built with
	/// a null node yields null.
	/// </summary>
	internal static unsafe global::NativeLayouts2.Node* GetNodeFromHandle(global::NativeLayouts2.NodeHandle* self)
	{
		return *(global::NativeLayouts2.Node**)self;
	}

	/// <summary>
	/// List-node version of InitNodeHandle. Only _Pnode is kept; _Plist is not stored.
	/// </summary>
	internal static unsafe global::NativeLayouts2.NativeBlock8Part23* InitListIterator(global::NativeLayouts2.NativeBlock8Part23* self, global::NativeLayouts2.ListNode* _Pnode, global::NativeLayouts2.NativeBlock16Bytes06* _Plist)
	{
		*(global::NativeLayouts2.ListNode**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Same reinterpret-and-forward step as ReleaseIteratorHandle, here passing the block to
	/// ReleaseListHandle.
	/// </summary>
	internal static unsafe global::NativeLayouts2.NativeBlock8Part23* ReleaseListIterator(global::NativeLayouts2.NativeBlock8Part23* self)
	{
		ReleaseListHandle((global::NativeLayouts2.ListHandle*)self);
		return self;
	}

	/// <summary>
	/// Reads the ListNode pointer that InitListHandle or InitListIterator placed in the first 8
	/// bytes.
	/// </summary>
	internal static unsafe global::NativeLayouts2.ListNode* GetListNode(global::NativeLayouts2.ListHandle* self)
	{
		return *(global::NativeLayouts2.ListNode**)self;
	}

	/// <summary>
	/// Ignores self and returns the same constant as GetMaxCountHdf. Each GetMaxBytes method in
	/// this group returns the same number as the GetMaxCount method with the same suffix.
	/// </summary>
	internal static unsafe ulong GetMaxBytesHdf(global::NativeLayouts2.ElementAllocator* self)
	{
		ulong result = 96076792050570581uL;
		return result;
	}

	/// <summary>
	/// Mirrors GetMaxCountHdk: the 8-byte pointer limit.
	/// </summary>
	internal static unsafe ulong GetMaxBytesHdk(global::NativeLayouts2.ElementHandleAllocator* self)
	{
		ulong result = 2305843009213693951uL;
		return result;
	}

	/// <summary>
	/// Mirrors GetMaxCountHdp: the 136-byte entry limit.
	/// </summary>
	internal static unsafe ulong GetMaxBytesHdp(global::NativeLayouts2.ElementMaxTraitsC* self)
	{
		ulong result = 135637824071393761uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHdu(global::NativeLayouts2.ElementMaxTraitsD* self)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHdz(global::NativeLayouts2.ElementMaxTraitsE* self)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHee(global::NativeLayouts2.ElementMaxTraitsF* self)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	/// <summary>
	/// Mirrors GetMaxCountHej: the 224-byte MIPRJstruct limit.
	/// </summary>
	internal static unsafe ulong GetMaxBytesHej(global::NativeLayouts2.ElementMaxTraitsG* self)
	{
		ulong result = 82351536043346212uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHeo(global::NativeLayouts2.ElementMaxTraitsH* self)
	{
		ulong result = 72057594037927935uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHet(global::NativeLayouts2.ElementMaxTraitsI* self)
	{
		ulong result = 96076792050570581uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHey(global::NativeLayouts2.ElementMaxTraitsJ* self)
	{
		ulong result = 88686269585142075uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHfd(global::NativeLayouts2.ElementMaxTraitsK* self)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHfi(global::NativeLayouts2.ElementMaxTraitsL* self)
	{
		// Mirrors GetMaxCountHfi: the 664-byte PCS_Struct limit.
		ulong result = 27781241074863782uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHfn(global::NativeLayouts2.ElementMaxTraitsM* self)
	{
		ulong result = 109802048057794950uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHfs(global::NativeLayouts2.ElementMaxTraitsN* self)
	{
		ulong result = 67818912035696880uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHfx(global::NativeLayouts2.ElementMaxTraitsO* self)
	{
		ulong result = 256204778801521550uL;
		return result;
	}

	internal static unsafe ulong GetMaxBytesHgc(global::NativeLayouts2.ElementMaxTraitsP* self)
	{
		ulong result = 135637824071393761uL;
		return result;
	}

	/// <summary>
	/// Mirrors GetMaxCountHgn: the 8-byte UGGeoModelPro pointer limit.
	/// </summary>
	internal static unsafe ulong GetMaxBytesHgn(global::NativeLayouts2.GeoModelHandleAllocator* self)
	{
		ulong result = 2305843009213693951uL;
		return result;
	}

	/// <summary>
	/// Same store as InitNodeHandle, but typed as a NodeHandle so GetNodeFromHandle can read it
	/// back directly.
	/// </summary>
	internal static unsafe global::NativeLayouts2.NodeHandle* InitSentinelHandle(global::NativeLayouts2.NodeHandle* self, global::NativeLayouts2.Node* _Pnode, global::NativeLayouts2.NativeBlock16Bytes05* _Plist)
	{
		*(global::NativeLayouts2.Node**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Fills a ListHandle for GetListNode. _Plist is accepted and dropped.
	/// </summary>
	internal static unsafe global::NativeLayouts2.ListHandle* InitListHandle(global::NativeLayouts2.ListHandle* self, global::NativeLayouts2.ListNode* _Pnode, global::NativeLayouts2.NativeBlock16Bytes06* _Plist)
	{
		*(global::NativeLayouts2.ListNode**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Returns a raw block for _Count entries of 112 bytes each. self is unused. The caller gets
	/// null either for a zero count or after ReportAllocationFailure has been called.
	/// </summary>
	internal static unsafe global::NativeLayouts2.Node* AllocateNodes(global::NativeLayouts2.NodeAllocator* self, ulong _Count)
	{
		void* ptr = null;
		// A zero count skips both the limit check and @new and returns null without reporting. A
		// null result therefore signals an error only when _Count was positive.
		if (_Count > 0)
		{
			// The limit is checked before multiplying so the byte size cannot wrap. Worked:
			// 164703072086692425 × 112 = 18446744073709551600, which is 15 below ulong.MaxValue.
			// One more entry would exceed the ulong range.
			if (164703072086692425uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			// Example: _Count 3 asks @new for 336 bytes.
			ptr = @new(_Count * 112);
			// @new is treated as able to return null, and that case is routed through
			// ReportAllocationFailure just like an oversize count.
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (global::NativeLayouts2.Node*)ptr;
	}

	/// <summary>
	/// Same steps and limits as AllocateNodes, returned as ListNode pointers.
	/// </summary>
	internal static unsafe global::NativeLayouts2.ListNode* AllocateListNodes(global::NativeLayouts2.ListNodeAllocator* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (164703072086692425uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 112);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (global::NativeLayouts2.ListNode*)ptr;
	}

	/// <summary>
	/// Same steps and limits as AllocateNodes, for the block allocator that FreeNodeBlock releases.
	/// </summary>
	internal static unsafe global::NativeLayouts2.Node* AllocateNodeBlock(global::NativeLayouts2.NodeBlockAllocator* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (164703072086692425uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 112);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (global::NativeLayouts2.Node*)ptr;
	}

	/// <summary>
	/// Same steps and limits as AllocateNodes, for the list block allocator that FreeListNodeBlock
	/// releases.
	/// </summary>
	internal static unsafe global::NativeLayouts2.ListNode* AllocateListNodeBlock(global::NativeLayouts2.ListBlockAllocator* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (164703072086692425uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 112);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (global::NativeLayouts2.ListNode*)ptr;
	}

	/// <summary>
	/// Returns false for any pair, even the same pointer passed twice. AlwaysEqualHdg further down
	/// returns true for the same allocator type, so the caller's choice of method fixes the answer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHdg(global::NativeLayouts2.ElementAllocator2* _Left, global::NativeLayouts2.ElementAllocator2* _Right)
	{
		return false;
	}

	/// <summary>
	/// Constant false for any pair of element-pointer allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHdl(global::NativeLayouts2.ElementPointerAllocator* _Left, global::NativeLayouts2.ElementPointerAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHdq(global::NativeLayouts2.DauAllocator* _Left, global::NativeLayouts2.DauAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHdv(global::NativeLayouts2.SphAllocator* _Left, global::NativeLayouts2.SphAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHea(global::NativeLayouts2.PimAllocator* _Left, global::NativeLayouts2.PimAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHef(global::NativeLayouts2.MiOriAllocator* _Left, global::NativeLayouts2.MiOriAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHek(global::NativeLayouts2.MiPrjAllocator* _Left, global::NativeLayouts2.MiPrjAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHep(global::NativeLayouts2.MiDatumAllocator* _Left, global::NativeLayouts2.MiDatumAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHeu(global::NativeLayouts2.MiUnitAllocator* _Left, global::NativeLayouts2.MiUnitAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHez(global::NativeLayouts2.MiEllipsoidAllocator* _Left, global::NativeLayouts2.MiEllipsoidAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHfe(global::NativeLayouts2.EsriPrjAllocator* _Left, global::NativeLayouts2.EsriPrjAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHfj(global::NativeLayouts2.PcsAllocator* _Left, global::NativeLayouts2.PcsAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHfo(global::NativeLayouts2.GcsAllocator* _Left, global::NativeLayouts2.GcsAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHft(global::NativeLayouts2.EpsgEllipsoidAllocator* _Left, global::NativeLayouts2.EpsgEllipsoidAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHfy(global::NativeLayouts2.EpsgProj4Allocator* _Left, global::NativeLayouts2.EpsgProj4Allocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHgd(global::NativeLayouts2.WktEpsgAllocator* _Left, global::NativeLayouts2.WktEpsgAllocator* _Right)
	{
		return false;
	}

	/// <summary>
	/// Returns self unchanged; other is not read.
	/// </summary>
	internal static unsafe global::NativeLayouts2.NodeAllocatorBase* IdentityNodeAllocator(global::NativeLayouts2.NodeAllocatorBase* self, global::NativeLayouts2.NodeBlockAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Returns self unchanged; other is not read.
	/// </summary>
	internal static unsafe global::NativeLayouts2.ListNodeAllocatorBase* IdentityListNodeAllocator(global::NativeLayouts2.ListNodeAllocatorBase* self, global::NativeLayouts2.ListBlockAllocator* other)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHgo(global::NativeLayouts2.GeoModelAllocator* _Left, global::NativeLayouts2.GeoModelAllocator* _Right)
	{
		return false;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe UGC.UGWKTMarkup.Element* ForwardElementPointer(UGC.UGWKTMarkup.Element* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// A null _Ptr returns at once with nothing copied. The flag is set only after
	/// CopyConstructElement returns. If that call throws, the finally block runs delete(_Ptr, _Ptr)
	/// before the exception moves on; on success the finally block does nothing.
	/// </summary>
	internal static unsafe void ConstructElementChecked(global::NativeLayouts2.ElementAllocator2* self, UGC.UGWKTMarkup.Element* _Ptr, UGC.UGWKTMarkup.Element* _V0)
	{
		if (_Ptr == null)
		{
			return;
		}
		bool constructed = false;
		try
		{
			CopyConstructElement(_Ptr, _V0);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same steps as ConstructElementChecked; the two bodies are identical.
	/// </summary>
	internal static unsafe void ConstructElement(global::NativeLayouts2.ElementAllocator2* self, UGC.UGWKTMarkup.Element* _Ptr, UGC.UGWKTMarkup.Element* _V0)
	{
		if (_Ptr == null)
		{
			return;
		}
		bool constructed = false;
		try
		{
			CopyConstructElement(_Ptr, _V0);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static unsafe UGC.UGWKTMarkup.Element** ForwardElementPointerPointer(UGC.UGWKTMarkup.Element** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the 8-byte pointer value from _V0 into _Ptr as a ulong. Only _Ptr is null-checked, so
	/// _V0 must point at a readable slot. The try/finally follows the same cleanup pattern as
	/// ConstructElementChecked.
	/// </summary>
	internal static unsafe void ConstructElementPointerChecked(global::NativeLayouts2.ElementPointerAllocator* self, UGC.UGWKTMarkup.Element** _Ptr, UGC.UGWKTMarkup.Element** _V0)
	{
		if (_Ptr == null)
		{
			return;
		}
		bool constructed = false;
		try
		{
			*(ulong*)_Ptr = *(ulong*)_V0;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The same 8-byte copy without the try/finally. A null _Ptr simply skips the write.
	/// </summary>
	internal static unsafe void AssignElementPointer(global::NativeLayouts2.ElementPointerAllocator* self, UGC.UGWKTMarkup.Element** _Ptr, UGC.UGWKTMarkup.Element** _V0)
	{
		if (_Ptr != null)
		{
			*(ulong*)_Ptr = *(ulong*)_V0;
		}
	}

	/// <summary>
	/// Empty body: destroying a range of element-pointer slots leaves the memory as it is and frees
	/// nothing.
	/// </summary>
	internal static unsafe void DestroyElementPointers(UGC.UGWKTMarkup.Element** _First, UGC.UGWKTMarkup.Element** _Last, global::NativeLayouts2.ElementPointerAllocator* _Al)
	{
	}

	/// <summary>
	/// Constant false for any pair of node allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHgi(global::NativeLayouts2.NodeAllocator* _Left, global::NativeLayouts2.NodeAllocator* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NeverEqualHgl(global::NativeLayouts2.ListNodeAllocator* _Left, global::NativeLayouts2.ListNodeAllocator* _Right)
	{
		return false;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe UGC.UGGeoModelPro** ForwardGeoModelPointer(UGC.UGGeoModelPro** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the UGGeoModelPro pointer value into _Ptr. The null handling and the cleanup on
	/// failure match ConstructElementPointerChecked.
	/// </summary>
	internal static unsafe void ConstructGeoModelPointerChecked(global::NativeLayouts2.GeoModelAllocator* self, UGC.UGGeoModelPro** _Ptr, UGC.UGGeoModelPro** _V0)
	{
		if (_Ptr == null)
		{
			return;
		}
		bool constructed = false;
		try
		{
			*(ulong*)_Ptr = *(ulong*)_V0;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Plain pointer copy with only a null check on _Ptr.
	/// </summary>
	internal static unsafe void AssignGeoModelPointer(global::NativeLayouts2.GeoModelAllocator* self, UGC.UGGeoModelPro** _Ptr, UGC.UGGeoModelPro** _V0)
	{
		if (_Ptr != null)
		{
			*(ulong*)_Ptr = *(ulong*)_V0;
		}
	}

	/// <summary>
	/// Empty body: destroying geo-model pointer slots performs no work.
	/// </summary>
	internal static unsafe void DestroyGeoModelPointers(UGC.UGGeoModelPro** _First, UGC.UGGeoModelPro** _Last, global::NativeLayouts2.GeoModelAllocator* _Al)
	{
	}

	internal static unsafe global::NativeLayouts2.Node** ForwardNodePointer(global::NativeLayouts2.Node** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty body: the slot is left as it is.
	/// </summary>
	internal static unsafe void DestroyNodePointer(global::NativeLayouts2.NodeAllocator* self, global::NativeLayouts2.Node** _Ptr)
	{
	}

	internal static unsafe global::NativeLayouts2.ListNode** ForwardListNodePointer(global::NativeLayouts2.ListNode** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty body: the slot is left as it is.
	/// </summary>
	internal static unsafe void DestroyListNodePointer(global::NativeLayouts2.ListNodeAllocator* self, global::NativeLayouts2.ListNode** _Ptr)
	{
	}

	/// <summary>
	/// typeHint is never read; only its type differs between these overloads. Entries are 192
	/// bytes, and the limit equals GetMaxCountHdf. Example: _Count 2 requests 384 bytes.
	/// </summary>
	internal static unsafe UGC.UGWKTMarkup.Element* AllocateElements(ulong _Count, UGC.UGWKTMarkup.Element* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (96076792050570581uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 192);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.UGWKTMarkup.Element*)ptr;
	}

	internal static unsafe UGC.UGWKTMarkup.Element** AllocateElementPointers(ulong _Count, UGC.UGWKTMarkup.Element** typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (2305843009213693951uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 8);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.UGWKTMarkup.Element**)ptr;
	}

	internal static unsafe UGC.OGCSrsHelper.DAUstruct* AllocateDauStructs(ulong _Count, UGC.OGCSrsHelper.DAUstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (135637824071393761uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 136);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.DAUstruct*)ptr;
	}

	/// <summary>
	/// 72-byte entries, with the same limit as the PIM, MIORI, ESRIPrjType and EPSGPROJ4
	/// allocators.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.SPHstruct* AllocateSphStructs(ulong _Count, UGC.OGCSrsHelper.SPHstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (256204778801521550uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 72);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.SPHstruct*)ptr;
	}

	internal static unsafe UGC.OGCSrsHelper.PIMstruct* AllocatePimStructs(ulong _Count, UGC.OGCSrsHelper.PIMstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (256204778801521550uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 72);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.PIMstruct*)ptr;
	}

	internal static unsafe UGC.OGCSrsHelper.MIORIstruct* AllocateMiOriStructs(ulong _Count, UGC.OGCSrsHelper.MIORIstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (256204778801521550uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 72);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.MIORIstruct*)ptr;
	}

	/// <summary>
	/// 224-byte entries. The limit equals GetMaxCountHej.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.MIPRJstruct* AllocateMiPrjStructs(ulong _Count, UGC.OGCSrsHelper.MIPRJstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (82351536043346212uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 224);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.MIPRJstruct*)ptr;
	}

	/// <summary>
	/// 256-byte entries. Example: _Count 4 requests 1024 bytes.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.MIDatumstruct* AllocateMiDatumStructs(ulong _Count, UGC.OGCSrsHelper.MIDatumstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (72057594037927935uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 256);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.MIDatumstruct*)ptr;
	}

	internal static unsafe UGC.OGCSrsHelper.MIUnitstruct* AllocateMiUnitStructs(ulong _Count, UGC.OGCSrsHelper.MIUnitstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (96076792050570581uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 192);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.MIUnitstruct*)ptr;
	}

	/// <summary>
	/// 208-byte entries. The limit equals GetMaxCountHey.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.MIEllipsoidstruct* AllocateMiEllipsoidStructs(ulong _Count, UGC.OGCSrsHelper.MIEllipsoidstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (88686269585142075uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 208);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.MIEllipsoidstruct*)ptr;
	}

	internal static unsafe UGC.OGCSrsHelper.ESRIPrjType* AllocateEsriPrjTypes(ulong _Count, UGC.OGCSrsHelper.ESRIPrjType* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (256204778801521550uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 72);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.ESRIPrjType*)ptr;
	}

	/// <summary>
	/// 664-byte entries, the largest in this file, hence the smallest count limit.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.PCS_Struct* AllocatePcsStructs(ulong _Count, UGC.OGCSrsHelper.PCS_Struct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (27781241074863782uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 664);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.PCS_Struct*)ptr;
	}

	/// <summary>
	/// 168-byte entries. The limit equals GetMaxCountHfn.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.GCS_Struct* AllocateGcsStructs(ulong _Count, UGC.OGCSrsHelper.GCS_Struct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (109802048057794950uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 168);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.GCS_Struct*)ptr;
	}

	/// <summary>
	/// 272-byte entries. The limit equals GetMaxCountHfs.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.EPSGEllipsoidstruct* AllocateEpsgEllipsoidStructs(ulong _Count, UGC.OGCSrsHelper.EPSGEllipsoidstruct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (67818912035696880uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 272);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.EPSGEllipsoidstruct*)ptr;
	}

	internal static unsafe UGC.OGCSrsHelper.EPSGPROJ4struct* AllocateEpsgProj4Structs(ulong _Count, UGC.OGCSrsHelper.EPSGPROJ4struct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (256204778801521550uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 72);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.EPSGPROJ4struct*)ptr;
	}

	/// <summary>
	/// 136-byte entries, the same size and limit as AllocateDauStructs.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.WKT_EPSG_Struct* AllocateWktEpsgStructs(ulong _Count, UGC.OGCSrsHelper.WKT_EPSG_Struct* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (135637824071393761uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 136);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.OGCSrsHelper.WKT_EPSG_Struct*)ptr;
	}

	internal static unsafe global::NativeLayouts2.HjrPointer* ForwardHjrPointer(global::NativeLayouts2.HjrPointer* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// self is unused. Passes the pointer to ReleaseHjr with 0 as its second argument.
	/// </summary>
	internal static unsafe void DestroyHjrPointer(global::NativeLayouts2.NodeAllocator* self, global::NativeLayouts2.HjrPointer* _Ptr)
	{
		ReleaseHjr(_Ptr, 0u);
	}

	internal static unsafe global::NativeLayouts2.HjsPointer* ForwardHjsPointer(global::NativeLayouts2.HjsPointer* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// List-side counterpart of DestroyHjrPointer: passes the pointer to ReleaseHjs with 0.
	/// </summary>
	internal static unsafe void DestroyHjsPointer(global::NativeLayouts2.ListNodeAllocator* self, global::NativeLayouts2.HjsPointer* _Ptr)
	{
		ReleaseHjs(_Ptr, 0u);
	}

	/// <summary>
	/// 8-byte entries for UGGeoModelPro pointers, with the same limit as AllocateElementPointers.
	/// </summary>
	internal static unsafe UGC.UGGeoModelPro** AllocateGeoModelPointers(ulong _Count, UGC.UGGeoModelPro** typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (2305843009213693951uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 8);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (UGC.UGGeoModelPro**)ptr;
	}

	/// <summary>
	/// Copies a node pointer value into the slot, using the null check and cleanup pattern of
	/// ConstructElementPointerChecked.
	/// </summary>
	internal static unsafe void ConstructNodePointer(global::NativeLayouts2.NodeAllocator* self, global::NativeLayouts2.Node** _Ptr, global::NativeLayouts2.Node** _V0)
	{
		if (_Ptr == null)
		{
			return;
		}
		bool constructed = false;
		try
		{
			*(ulong*)_Ptr = *(ulong*)_V0;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// ListNode version of ConstructNodePointer.
	/// </summary>
	internal static unsafe void ConstructListNodePointer(global::NativeLayouts2.ListNodeAllocator* self, global::NativeLayouts2.ListNode** _Ptr, global::NativeLayouts2.ListNode** _V0)
	{
		if (_Ptr == null)
		{
			return;
		}
		bool constructed = false;
		try
		{
			*(ulong*)_Ptr = *(ulong*)_V0;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Takes no allocator, only a typeHint that is never read. Otherwise the same as
	/// AllocateNodeBlock, including the 112-byte size and its limit.
	/// </summary>
	internal static unsafe global::NativeLayouts2.Node* AllocateNodeBlocks(ulong _Count, global::NativeLayouts2.Node* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (164703072086692425uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 112);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (global::NativeLayouts2.Node*)ptr;
	}

	/// <summary>
	/// Same as AllocateNodeBlocks, returned as ListNode pointers.
	/// </summary>
	internal static unsafe global::NativeLayouts2.ListNode* AllocateListNodeBlocks(ulong _Count, global::NativeLayouts2.ListNode* typeHint)
	{
		void* ptr = null;
		if (_Count > 0)
		{
			if (164703072086692425uL < _Count)
			{
				ReportAllocationFailure();
				return null;
			}
			ptr = @new(_Count * 112);
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (global::NativeLayouts2.ListNode*)ptr;
	}

	/// <summary>
	/// Builds a non-scalar iterator tag and passes it with the range, destination and allocator to
	/// UninitCopyElementsImpl, returning that call's result.
	/// </summary>
	internal static unsafe UGC.UGWKTMarkup.Element* UninitCopyElementsTagged(global::NativeLayouts2.NativeBlock081 _First, global::NativeLayouts2.NativeBlock081 _Last, UGC.UGWKTMarkup.Element* _Dest, global::NativeLayouts2.ElementAllocator2* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopyElementsImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Returns true for any pair. Contrast NeverEqualHdg, which returns false for the same
	/// allocator type.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualHdg(global::NativeLayouts2.ElementAllocator2* _Left, global::NativeLayouts2.ElementAllocator2* _Right)
	{
		return true;
	}

	/// <summary>
	/// Both arguments are ignored. Element pointers always get the non-scalar tag.
	/// </summary>
	internal static unsafe global::NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTag(UGC.UGWKTMarkup.Element* first, UGC.UGWKTMarkup.Element* last)
	{
		return new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
	}

	/// <summary>
	/// Pointer-range variant: forwards _First, _Last, _Dest and _Al with a non-scalar tag to
	/// UninitCopyElementsToDestImpl.
	/// </summary>
	internal static unsafe UGC.UGWKTMarkup.Element* UninitCopyElements(UGC.UGWKTMarkup.Element* _First, UGC.UGWKTMarkup.Element* _Last, UGC.UGWKTMarkup.Element* _Dest, global::NativeLayouts2.ElementAllocator2* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopyElementsToDestImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Although the entries are pointers, this passes a non-scalar tag to
	/// UninitCopyElementPointersImpl, while ScalarIteratorTag below returns the scalar tag for the
	/// same pointer type.
	/// </summary>
	internal static unsafe UGC.UGWKTMarkup.Element** UninitCopyElementPointers(global::NativeLayouts2.NativeBlock080 _First, global::NativeLayouts2.NativeBlock080 _Last, UGC.UGWKTMarkup.Element** _Dest, global::NativeLayouts2.ElementPointerAllocator* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopyElementPointersImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Constant true for any pair of element-pointer allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualHdl(global::NativeLayouts2.ElementPointerAllocator* _Left, global::NativeLayouts2.ElementPointerAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Both arguments are ignored. Ranges of Element** get the scalar tag.
	/// </summary>
	internal static unsafe global::NativeLayouts2._Scalar_ptr_iterator_tag ScalarIteratorTag(UGC.UGWKTMarkup.Element** first, UGC.UGWKTMarkup.Element** last)
	{
		return new global::NativeLayouts2._Scalar_ptr_iterator_tag();
	}

	/// <summary>
	/// Forwards to UninitCopyDauStructsImpl with a non-scalar tag and returns its result.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.DAUstruct* UninitCopyDauStructs(global::NativeLayouts2.NativeBlock362 _First, global::NativeLayouts2.NativeBlock362 _Last, UGC.OGCSrsHelper.DAUstruct* _Dest, global::NativeLayouts2.DauAllocator* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopyDauStructsImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Constant true for any pair of DAU allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualHdq(global::NativeLayouts2.DauAllocator* _Left, global::NativeLayouts2.DauAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Ignores the range and returns the non-scalar tag.
	/// </summary>
	internal static unsafe global::NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagDau(UGC.OGCSrsHelper.DAUstruct* first, UGC.OGCSrsHelper.DAUstruct* last)
	{
		return new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
	}

	/// <summary>
	/// Raw-pointer variant that forwards to UninitCopyDauStructsToDestImpl with a non-scalar tag.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.DAUstruct* UninitCopyDauStructsToDest(UGC.OGCSrsHelper.DAUstruct* _First, UGC.OGCSrsHelper.DAUstruct* _Last, UGC.OGCSrsHelper.DAUstruct* _Dest, global::NativeLayouts2.DauAllocator* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopyDauStructsToDestImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Forwards to UninitCopySphStructsImpl with a non-scalar tag.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.SPHstruct* UninitCopySphStructs(global::NativeLayouts2.NativeBlock48 _First, global::NativeLayouts2.NativeBlock48 _Last, UGC.OGCSrsHelper.SPHstruct* _Dest, global::NativeLayouts2.SphAllocator* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopySphStructsImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Constant true for any pair of SPH allocators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualHdv(global::NativeLayouts2.SphAllocator* _Left, global::NativeLayouts2.SphAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// Ignores both pointers and returns the non-scalar tag.
	/// </summary>
	internal static unsafe global::NativeLayouts2._Nonscalar_ptr_iterator_tag NonscalarIteratorTagSph(UGC.OGCSrsHelper.SPHstruct* first, UGC.OGCSrsHelper.SPHstruct* last)
	{
		return new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
	}

	/// <summary>
	/// Raw-pointer variant that forwards to UninitCopySphStructsToDestImpl with a non-scalar tag.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.SPHstruct* UninitCopySphStructsToDest(UGC.OGCSrsHelper.SPHstruct* _First, UGC.OGCSrsHelper.SPHstruct* _Last, UGC.OGCSrsHelper.SPHstruct* _Dest, global::NativeLayouts2.SphAllocator* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopySphStructsToDestImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Forwards to UninitCopyPimStructsImpl with a non-scalar tag and returns its result.
	/// </summary>
	internal static unsafe UGC.OGCSrsHelper.PIMstruct* UninitCopyPimStructs(global::NativeLayouts2.NativeBlock47 _First, global::NativeLayouts2.NativeBlock47 _Last, UGC.OGCSrsHelper.PIMstruct* _Dest, global::NativeLayouts2.PimAllocator* _Al)
	{
		global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = new global::NativeLayouts2._Nonscalar_ptr_iterator_tag();
		return UninitCopyPimStructsImpl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Constant true for any pair of PIM allocators, while NeverEqualHea returns false for the same
	/// type.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysEqualHea(global::NativeLayouts2.PimAllocator* _Left, global::NativeLayouts2.PimAllocator* _Right)
	{
		return true;
	}
}
