/*
 * Supplies the low-level storage helpers behind several native vectors: pointer vectors of model
 * materials, model nodes, geodes and file-parse definitions, plus value vectors of extension
 * objects and bounding spheres. It also holds disposal routines for a few model objects.
 * Allocation goes through Module1.@new behind an element-count ceiling chosen so that count times
 * element size fits in 64 bits, and release goes through Module1.delete, which never receives the
 * count. Iterator blocks hold their position as an 8-byte address in their first field: begin
 * helpers copy a vector's first field into one, advance adds 8, and comparisons read the raw
 * addresses. Many allocator helpers only hand back one of their arguments, several range and
 * destroy helpers have empty bodies, and a group of methods registers one field with signal for
 * the same seven numbers each.
 */
using System.Runtime.InteropServices;
using NativeLayouts2;

internal partial class Module1
{
	/// <summary>
	/// Frees a tree node with Module1.delete without reading self, so the node is released the same
	/// way whichever container owns it; the next two methods follow the same pattern for their node
	/// types.
	/// </summary>
	unsafe internal static void  FreeMaterialNodeA(CacheTile* self, TreeNodeA* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}
	unsafe internal static void  FreeMaterialNodeB(FileToken* self, TreeNodeB* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}
	unsafe internal static void  FreeMaterialNodeC(CacheToken* self, TreeNodeC* _Pnode)
	{
		Module1.delete((void*)_Pnode);
	}
	/// <summary>
	/// Returns _Arg unchanged; this and the other Forward* helpers in this file never copy or
	/// dereference what they are given.
	/// </summary>
	unsafe internal static UGNamespace.UGModelSkeleton** ForwardSkeletonPointer(UGNamespace.UGModelSkeleton** _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Copies the 8-byte pointer held at _V0 into the slot at _Ptr. When _Ptr is null nothing is
	/// written, but _V0 is not checked and must point at a readable pointer. _Al is not used.
	/// </summary>
	unsafe internal static void  AssignSkeletonPointer(MaterialNodeAllocator* _Al, UGNamespace.UGModelSkeleton** _Ptr, UGNamespace.UGModelSkeleton** _V0)
	{
		if (_Ptr != null)
		{
			*((long*)_Ptr) = *((long*)_V0);
		}
	}
	/// <summary>
	/// Empty body: the slot at _Ptr keeps its pointer, and the skeleton it refers to is neither
	/// destroyed nor freed here.
	/// </summary>
	unsafe internal static void  DestroySkeletonPointer(MaterialNodeAllocator* _Al, UGNamespace.UGModelSkeleton** _Ptr)
	{
	}
	unsafe internal static MaterialNodeA* ForwardMaterialNodeA(MaterialNodeA* _Arg)
	{
		return _Arg;
	}
	unsafe internal static MaterialNodeA* ForwardMaterialNodeB(MaterialNodeA* _Arg)
	{
		return _Arg;
	}
	unsafe internal static TreeNodeD* ForwardTreeNodeA(TreeNodeD* _Arg)
	{
		return _Arg;
	}
	unsafe internal static TreeNodeE* ForwardTreeNodeB(TreeNodeE* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Also empty; neither self nor _Ptr is read or written.
	/// </summary>
	unsafe internal static void  DestroyMaterialNode(MaterialNodeB* self, MaterialNodeA* _Ptr)
	{
	}
	unsafe internal static TreeNodeF* ForwardTreeNodeC(TreeNodeF* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Same null-guarded 8-byte copy as AssignSkeletonPointer, reading the source from _Val.
	/// </summary>
	unsafe internal static void  AssignSkeletonPointerCopy(MaterialNodeAllocator* self, UGNamespace.UGModelSkeleton** _Ptr, UGNamespace.UGModelSkeleton** _Val)
	{
		if (_Ptr != null)
		{
			*((long*)_Ptr) = *((long*)_Val);
		}
	}
	unsafe internal static void  DestroySkeletonPointerCopy(MaterialNodeAllocator* self, UGNamespace.UGModelSkeleton** _Ptr)
	{
	}
	/// <summary>
	/// Calls signal with Module1.atnv for seven signal numbers in turn. The later Signal*Events
	/// methods repeat these same seven numbers, each with its own field, so a change to the list
	/// has to be made in every one of them.
	/// </summary>
	unsafe internal static void  SignalAtnvEvents()
	{
		signal(2, Module1.atnv);
		signal(4, Module1.atnv);
		signal(8, Module1.atnv);
		signal(11, Module1.atnv);
		signal(15, Module1.atnv);
		signal(21, Module1.atnv);
		signal(22, Module1.atnv);
	}
	/// <summary>
	/// Reads the element address stored in the first 8 bytes of self and steps _Pos elements past
	/// it. Each element is a pointer, so _Pos 3 lands 24 bytes in. _Pos must lie within the vector,
	/// because nothing here checks it.
	/// </summary>
	unsafe internal static UGNamespace.UGTetrahedron** GetTetrahedronAt(NativeBlock097* self, ulong _Pos)
	{
		return *((UGNamespace.UGTetrahedron***)self) + _Pos;
	}
	/// <summary>
	/// Same seven registrations as SignalAtnvEvents, passing Module1.atqd.
	/// </summary>
	unsafe internal static void  SignalAtqdEvents()
	{
		signal(2, Module1.atqd);
		signal(4, Module1.atqd);
		signal(8, Module1.atqd);
		signal(11, Module1.atqd);
		signal(15, Module1.atqd);
		signal(21, Module1.atqd);
		signal(22, Module1.atqd);
	}
	/// <summary>
	/// Same seven registrations, passing Module1.atqz.
	/// </summary>
	unsafe internal static void  SignalAtqzEvents()
	{
		signal(2, Module1.atqz);
		signal(4, Module1.atqz);
		signal(8, Module1.atqz);
		signal(11, Module1.atqz);
		signal(15, Module1.atqz);
		signal(21, Module1.atqz);
		signal(22, Module1.atqz);
	}
	/// <summary>
	/// Same seven registrations, passing Module1.atrs.
	/// </summary>
	unsafe internal static void  SignalAtrsEvents()
	{
		signal(2, Module1.atrs);
		signal(4, Module1.atrs);
		signal(8, Module1.atrs);
		signal(11, Module1.atrs);
		signal(15, Module1.atrs);
		signal(21, Module1.atrs);
		signal(22, Module1.atrs);
	}
	/// <summary>
	/// Same seven registrations, passing Module1.atwq.
	/// </summary>
	unsafe internal static void  SignalAtwqEvents()
	{
		signal(2, Module1.atwq);
		signal(4, Module1.atwq);
		signal(8, Module1.atwq);
		signal(11, Module1.atwq);
		signal(15, Module1.atwq);
		signal(21, Module1.atwq);
		signal(22, Module1.atwq);
	}
	/// <summary>
	/// The cast changes only the pointer's type, not the address, so cryx receives the OgdcBlockA's
	/// own memory viewed as a SizedNativeBlock074.
	/// </summary>
	unsafe internal static void  CryxOgdcBlock(NativeLayouts.OgdcBlockA* self)
	{
		Module1.cryx((SizedNativeBlock074*)self);
	}
	/// <summary>
	/// Runs dfth on self first, then frees the storage only when bit 0 of flags is set. Flags 0
	/// leaves the memory for the caller, and flags 1 releases it. Self is returned in both cases,
	/// so after a freeing call the result must not be dereferenced.
	/// </summary>
	unsafe internal static void* DisposeMaterial(UGNamespace.UGModelMaterial* self, uint flags)
	{
		Module1.dfth(self);
		if ((flags & 1) != 0)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}
	/// <summary>
	/// Same flag rule as DisposeMaterial: DestructModelTexture always runs, and delete only runs when bit 0 is set.
	/// The pointer returned may already be freed.
	/// </summary>
	unsafe internal static void* DisposeTexture(UGNamespace.UGModelTexture* self, uint flags)
	{
		Module1.DestructModelTexture(self);
		if ((flags & 1) != 0)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}
	/// <summary>
	/// Calls cryx on the vector block directly; CryxOgdcBlock reaches the same call through a cast.
	/// </summary>
	unsafe internal static void  CryxMaterialVector(SizedNativeBlock074* self)
	{
		Module1.cryx(self);
	}
	/// <summary>
	/// Copies the vector block's first 8-byte field into result's position field and returns
	/// result, so the iterator starts wherever that field points.
	/// </summary>
	unsafe internal static NativeBlock132* MaterialVectorBegin(SizedNativeBlock074* self, NativeBlock132* result)
	{
		*((long*)result) = *((long*)self);
		return result;
	}
	/// <summary>
	/// Empty body: _First and _Last are ignored and the vector is left unchanged.
	/// </summary>
	unsafe internal static void  MaterialVectorRange(SizedNativeBlock074* self, UGNamespace.UGModelMaterial** _First, UGNamespace.UGModelMaterial** _Last)
	{
	}
	unsafe internal static void  MaterialAllocatorInit(Block24Record20* self, MaterialAllocator3* allocator)
	{
	}
	/// <summary>
	/// Returns result as passed in, without writing anything into it or reading self.
	/// </summary>
	unsafe internal static MaterialAllocator3* MaterialAllocatorSelf(Block24Record20* self, MaterialAllocator3* result)
	{
		return result;
	}
	unsafe internal static MaterialAllocator3* MaterialAllocatorAssign(MaterialAllocator3* self, MaterialAllocator3* result)
	{
		return result;
	}
	/// <summary>
	/// Releases a block with Module1.delete. _Count is ignored, so a count that differs from the
	/// allocated one changes nothing about what is freed.
	/// </summary>
	unsafe internal static void  FreeMaterialBlock(MaterialAllocator3* self, UGNamespace.UGModelMaterial** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	/// <summary>
	/// The ceiling is the largest count whose byte size, count × 8, stays within 64 bits:
	/// 2305843009213693951 × 8 = 18446744073709551608, just below 2^64.
	/// </summary>
	unsafe internal static ulong MaterialMaxSize(SizedNativeBlock074* self)
	{
		return 2305843009213693951;
	}
	unsafe internal static void  FreeMaterialBlockBase(MaterialAllocatorBase* self, UGNamespace.UGModelMaterial** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	unsafe internal static MaterialAllocator3* MaterialAllocatorCreate(MaterialAllocator3* self)
	{
		return self;
	}
	unsafe internal static MaterialAllocator3* MaterialAllocatorCreate(MaterialAllocator3* self, MaterialAllocatorBase* _Right)
	{
		return self;
	}
	unsafe internal static UGNamespace.UGModelMaterial** AllocateMaterialBlock(MaterialAllocator3* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			// This guard keeps _Count * 8 from wrapping. A count above the ceiling leaves memory
			// null, so it takes the same failure path as a failed @new.
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				// If ReportAllocationFailure returns, null comes back, so callers must expect null
				// for a nonzero count as well as for zero.
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGModelMaterial**)memory;
	}
	unsafe internal static MaterialAllocatorBase* MaterialAllocatorBaseRef(MaterialAllocatorBase* self, MaterialAllocatorBase* _Al)
	{
		return self;
	}
	/// <summary>
	/// Stores _Parg as the iterator's position. _Pvector is never read, so the iterator keeps no
	/// link back to its container.
	/// </summary>
	unsafe internal static NativeBlock132* MaterialIteratorInit(NativeBlock132* self, UGNamespace.UGModelMaterial** _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}
	/// <summary>
	/// Returns other, while the two MaterialAllocatorBaseCreate overloads below return self;
	/// nothing is copied in any of them.
	/// </summary>
	unsafe internal static MaterialAllocatorBase* MaterialAllocatorBaseAssign(MaterialAllocatorBase* self, MaterialAllocatorBase* other)
	{
		return other;
	}
	unsafe internal static MaterialAllocatorBase* MaterialAllocatorBaseCreate(MaterialAllocatorBase* self)
	{
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	unsafe internal static MaterialAllocatorBase* MaterialAllocatorBaseCreate(MaterialAllocatorBase* self, MaterialAllocatorBase* other)
	{
		return self;
	}
	/// <summary>
	/// Same count rules, byte size and null results as AllocateMaterialBlock, reached through the
	/// base allocator type.
	/// </summary>
	unsafe internal static UGNamespace.UGModelMaterial** AllocateMaterialBlockBase(MaterialAllocatorBase* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGModelMaterial**)memory;
	}
	/// <summary>
	/// These three max-size variants return the same ceiling that AllocateMaterialBlock checks, so
	/// an element-size change must update them together with the allocation guards.
	/// </summary>
	unsafe internal static ulong MaterialAllocatorMaxSize(MaterialAllocator3* self)
	{
		return 2305843009213693951;
	}
	unsafe internal static ulong MaterialAllocatorBaseMaxSize(MaterialAllocatorBase* _Al)
	{
		return 2305843009213693951;
	}
	unsafe internal static ulong MaterialAllocatorBaseMaxSizeB(MaterialAllocatorBase* self)
	{
		return 2305843009213693951;
	}
	unsafe internal static NativeLayouts.OgdcUnicodeString* OgdcStringRef(NativeLayouts.OgdcUnicodeString* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Returns false for every pair, even when both arguments are the same pointer. The result is
	/// marshalled as a one-byte bool.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool MaterialAllocatorEquals(MaterialAllocator3* _Left, MaterialAllocator3* _Right)
	{
		return false;
	}
	/// <summary>
	/// Exchanges the two stored pointers through a temporary. When _Left and _Right are the same
	/// slot, the value ends up unchanged.
	/// </summary>
	unsafe internal static void  SwapTexturePointers(UGNamespace.UGModelTexture** _Left, UGNamespace.UGModelTexture** _Right)
	{
		UGNamespace.UGModelTexture* _Temp = *_Left;
		*_Left = *_Right;
		*_Right = _Temp;
	}
	/// <summary>
	/// Empty body: nothing in [_First, _Last) is destroyed, and the allocator is not touched.
	/// </summary>
	unsafe internal static void  MaterialRangeDestroy(UGNamespace.UGModelMaterial** _First, UGNamespace.UGModelMaterial** _Last, MaterialAllocator3* _Al)
	{
	}
	/// <summary>
	/// typeTag is never read and only fixes the element type. The ceiling, the zero-count null and
	/// the failure path match AllocateMaterialBlock.
	/// </summary>
	unsafe internal static UGNamespace.UGModelMaterial** AllocateMaterialArray(ulong _Count, UGNamespace.UGModelMaterial** typeTag)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGModelMaterial**)memory;
	}
	/// <summary>
	/// Stores the address of _Right itself, not a copy of the string, as the iterator's position
	/// and returns _Iter.
	/// </summary>
	unsafe internal static NativeBlock1122* SetStringIterator(NativeBlock1122* _Iter, NativeLayouts.OgdcUnicodeString* _Right)
	{
		*((long*)_Iter) = (long)_Right;
		return _Iter;
	}
	/// <summary>
	/// Hands the range, the destination and the allocator to csav together with a default
	/// _Nonscalar_ptr_iterator_tag, and returns whatever csav returns.
	/// </summary>
	unsafe internal static UGNamespace.UGModelMaterial** CopyMaterialRange(NativeBlock132 _First, NativeBlock132 _Last, UGNamespace.UGModelMaterial** _Dest, MaterialAllocator3* _Al)
	{
		_Nonscalar_ptr_iterator_tag other = default(_Nonscalar_ptr_iterator_tag);
		return Module1.csav(_First, _Last, _Dest, _Al, other);
	}
	/// <summary>
	/// Returns true for every pair, the opposite constant from MaterialAllocatorEquals.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool MaterialAllocatorAlwaysEqual(MaterialAllocator3* _Left, MaterialAllocator3* _Right)
	{
		return true;
	}
	/// <summary>
	/// Returns a default tag value; first and last are not read.
	/// </summary>
	unsafe internal static _Scalar_ptr_iterator_tag ScalarIteratorMake(UGNamespace.UGModelMaterial** first, UGNamespace.UGModelMaterial** last)
	{
		return default(_Scalar_ptr_iterator_tag);
	}
	unsafe internal static UGNamespace.UGModelTexture** ForwardTexturePointer(UGNamespace.UGModelTexture** _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Empty body: none of the arguments, including the tag, is used.
	/// </summary>
	unsafe internal static void  ReleaseMaterialRange(UGNamespace.UGModelMaterial** _First, UGNamespace.UGModelMaterial** _Last, MaterialAllocator3* _Al, _Scalar_ptr_iterator_tag iteratorTag)
	{
	}
	/// <summary>
	/// Same store as SetStringIterator, writing into self.
	/// </summary>
	unsafe internal static NativeBlock1122* AssignStringIterator(NativeBlock1122* self, NativeLayouts.OgdcUnicodeString* _Right)
	{
		*((long*)self) = (long)_Right;
		return self;
	}
	/// <summary>
	/// Reads back the string address that SetStringIterator or AssignStringIterator stored.
	/// </summary>
	unsafe internal static NativeLayouts.OgdcUnicodeString* DerefStringIterator(NativeBlock1122* self)
	{
		return *((NativeLayouts.OgdcUnicodeString**)self);
	}
	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	unsafe internal static _Nonscalar_ptr_iterator_tag NonscalarIteratorMake(NativeBlock132* iterator, UGNamespace.UGModelMaterial*** pointer)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}
	/// <summary>
	/// Returns true for every pair of base allocators.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool MaterialAllocatorBaseEquals(MaterialAllocatorBase* left, MaterialAllocatorBase* right)
	{
		return true;
	}
	/// <summary>
	/// Returns the stored position, the address of the current slot, not the material pointer held
	/// in that slot.
	/// </summary>
	unsafe internal static UGNamespace.UGModelMaterial** DerefMaterialIterator(NativeBlock132* self)
	{
		return *((UGNamespace.UGModelMaterial***)self);
	}
	/// <summary>
	/// Moves forward one element by adding 8, the size of one pointer slot, to the stored address,
	/// so 4096 becomes 4104. Nothing checks the end, so the caller must stop at the end iterator.
	/// </summary>
	unsafe internal static NativeBlock132* AdvanceMaterialIterator(NativeBlock132* self)
	{
		*((long*)self) = *((long*)self) + 8;
		return self;
	}
	/// <summary>
	/// Compares raw addresses only. Iterators into different vectors differ unless their addresses
	/// happen to match.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool MaterialIteratorNotEquals(NativeBlock132* self, NativeBlock132* _Right)
	{
		return *((long*)self) != *((long*)_Right);
	}
	/// <summary>
	/// Equal exactly when both positions hold the same 8-byte address.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool MaterialIteratorEquals(NativeBlock132* self, NativeBlock132* _Right)
	{
		return *((long*)self) == *((long*)_Right);
	}
	/// <summary>
	/// Empty body: other's position is not copied into self.
	/// </summary>
	unsafe internal static void  MaterialIteratorAssign(NativeBlock132* self, NativeBlock132* other)
	{
	}
	/// <summary>
	/// Null-guarded 8-byte copy of the material pointer at _V0 into the slot at _Ptr. self is not
	/// used.
	/// </summary>
	unsafe internal static void  AssignMaterialPointer(MaterialAllocator3* self, UGNamespace.UGModelMaterial** _Ptr, UGNamespace.UGModelMaterial** _V0)
	{
		if (_Ptr != null)
		{
			*((long*)_Ptr) = *((long*)_V0);
		}
	}
	/// <summary>
	/// Leaves the slot untouched; the material it points at is not released here.
	/// </summary>
	unsafe internal static void  DestroyMaterialPointer(MaterialAllocator3* self, UGNamespace.UGModelMaterial** _Ptr)
	{
	}
	unsafe internal static UGNamespace.UGModelMaterial** ForwardMaterialPointer(UGNamespace.UGModelMaterial** _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Same null-guarded copy through the base allocator type. _Al is ignored.
	/// </summary>
	unsafe internal static void  AssignMaterialBaseCopy(MaterialAllocatorBase* _Al, UGNamespace.UGModelMaterial** _Ptr, UGNamespace.UGModelMaterial** _V0)
	{
		if (_Ptr != null)
		{
			*((long*)_Ptr) = *((long*)_V0);
		}
	}
	unsafe internal static void  DestroyMaterialBaseCopy(MaterialAllocatorBase* _Al, UGNamespace.UGModelMaterial** _Ptr)
	{
	}
	/// <summary>
	/// Same null-guarded copy, reading from _Val.
	/// </summary>
	unsafe internal static void  AssignMaterialBaseValue(MaterialAllocatorBase* self, UGNamespace.UGModelMaterial** _Ptr, UGNamespace.UGModelMaterial** _Val)
	{
		if (_Ptr != null)
		{
			*((long*)_Ptr) = *((long*)_Val);
		}
	}
	unsafe internal static void  DestroyMaterialBaseValue(MaterialAllocatorBase* self, UGNamespace.UGModelMaterial** _Ptr)
	{
	}
	/// <summary>
	/// Same seven registrations as SignalAtnvEvents, passing Module1.atyo.
	/// </summary>
	unsafe internal static void  SignalAtyoEvents()
	{
		signal(2, Module1.atyo);
		signal(4, Module1.atyo);
		signal(8, Module1.atyo);
		signal(11, Module1.atyo);
		signal(15, Module1.atyo);
		signal(21, Module1.atyo);
		signal(22, Module1.atyo);
	}
	/// <summary>
	/// Same seven registrations, passing Module1.aubi.
	/// </summary>
	unsafe internal static void  SignalAubiEvents()
	{
		signal(2, Module1.aubi);
		signal(4, Module1.aubi);
		signal(8, Module1.aubi);
		signal(11, Module1.aubi);
		signal(15, Module1.aubi);
		signal(21, Module1.aubi);
		signal(22, Module1.aubi);
	}
	/// <summary>
	/// Same seven registrations, passing Module1.auqf.
	/// </summary>
	unsafe internal static void  SignalAuqfEvents()
	{
		signal(2, Module1.auqf);
		signal(4, Module1.auqf);
		signal(8, Module1.auqf);
		signal(11, Module1.auqf);
		signal(15, Module1.auqf);
		signal(21, Module1.auqf);
		signal(22, Module1.auqf);
	}
	/// <summary>
	/// Reinterprets the block's address as a SizedNativeBlock030 for cshs. The next two methods do
	/// the same for csig and csiu.
	/// </summary>
	unsafe internal static void  FileParseIteratorCast(NativeLayouts.LayoutBlock064* self)
	{
		Module1.cshs((SizedNativeBlock030*)self);
	}
	unsafe internal static void  ExtensionIteratorCast(NativeLayouts.LayoutBlock061* self)
	{
		Module1.csig((SizedNativeBlock027*)self);
	}
	unsafe internal static void  BoundingIteratorCast(NativeLayouts.LayoutBlock035* self)
	{
		Module1.csiu((SizedNativeBlock001*)self);
	}
	/// <summary>
	/// Runs dfuz on self, then frees the storage only when bit 0 of flags is set. The returned
	/// pointer may already be freed.
	/// </summary>
	unsafe internal static void* DisposeModelNode(UGNamespace.UGModelNode* self, uint flags)
	{
		Module1.dfuz(self);
		if ((flags & 1) != 0)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}
	/// <summary>
	/// Same address-only cast, passing the block to csjo as a SizedNativeBlock075.
	/// </summary>
	unsafe internal static void  ModelNodeIteratorCast(NativeLayouts.NativeHandleBlock* self)
	{
		Module1.csjo((SizedNativeBlock075*)self);
	}
	unsafe internal static void  ModelGeodeBaseCast(SizedNativeBlock073* self)
	{
		Module1.cshj(self);
	}
	/// <summary>
	/// Same addressing as GetTetrahedronAt: the first field plus _Pos pointer slots, with no range
	/// check.
	/// </summary>
	unsafe internal static UGNamespace.UGModelGeode** GetModelGeodeAt(SizedNativeBlock073* self, ulong _Pos)
	{
		return *((UGNamespace.UGModelGeode***)self) + _Pos;
	}
	/// <summary>
	/// Calls cshs on the vector block directly; the three methods after it do the same with csig,
	/// csiu and csjo.
	/// </summary>
	unsafe internal static void  FileParseVectorCast(SizedNativeBlock030* self)
	{
		Module1.cshs(self);
	}
	unsafe internal static void  ExtensionVectorCast(SizedNativeBlock027* self)
	{
		Module1.csig(self);
	}
	unsafe internal static void  BoundingVectorCast(SizedNativeBlock001* self)
	{
		Module1.csiu(self);
	}
	unsafe internal static void  ModelNodeVectorCast(SizedNativeBlock075* self)
	{
		Module1.csjo(self);
	}
	/// <summary>
	/// Runs dfum on self, then frees the storage only when bit 0 of flags is set. Self is returned
	/// either way.
	/// </summary>
	unsafe internal static void* DisposeModelSkeleton(UGNamespace.UGModelSkeleton* self, uint flags)
	{
		Module1.dfum(self);
		if ((flags & 1) != 0)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}
	/// <summary>
	/// Copies the vector's first 8-byte field into result's position, the same scheme
	/// MaterialVectorBegin uses.
	/// </summary>
	unsafe internal static NativeBlock93* FileParseVectorBegin(SizedNativeBlock030* self, NativeBlock93* result)
	{
		*((long*)result) = *((long*)self);
		return result;
	}
	unsafe internal static void  FileParseVectorRange(SizedNativeBlock030* self, UGNamespace.UGFileParseDefine** _First, UGNamespace.UGFileParseDefine** _Last)
	{
	}
	unsafe internal static void  FileParseAllocatorInit(Record24Byte109* self, FileParseAllocator* allocator)
	{
	}
	/// <summary>
	/// Returns result untouched; the allocator argument is not written.
	/// </summary>
	unsafe internal static FileParseAllocator* FileParseAllocatorSelf(Record24Byte109* self, FileParseAllocator* result)
	{
		return result;
	}
	unsafe internal static FileParseAllocator* FileParseAllocatorAssign(FileParseAllocator* self, FileParseAllocator* result)
	{
		return result;
	}
	/// <summary>
	/// Deletes _Ptr and ignores _Count, like the material release.
	/// </summary>
	unsafe internal static void  FreeFileParseBlock(FileParseAllocator* self, UGNamespace.UGFileParseDefine** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	/// <summary>
	/// The vector's elements are 144-byte values rather than pointers, but the iterator still holds
	/// only the starting address copied from the first field.
	/// </summary>
	unsafe internal static NativeBlock90* ExtensionIteratorMake(SizedNativeBlock027* self, NativeBlock90* result)
	{
		*((long*)result) = *((long*)self);
		return result;
	}
	unsafe internal static void  ExtensionAllocatorInit(Record24Byte106* self, ExtensionObjectAllocator* allocator)
	{
	}
	unsafe internal static ExtensionObjectAllocator* ExtensionAllocatorSelf(Record24Byte106* self, ExtensionObjectAllocator* result)
	{
		return result;
	}
	unsafe internal static ExtensionObjectAllocator* ExtensionAllocatorAssign(ExtensionObjectAllocator* self, ExtensionObjectAllocator* result)
	{
		return result;
	}
	/// <summary>
	/// Frees the value block with Module1.delete. _Count is not used, and nothing here destroys the
	/// individual values first.
	/// </summary>
	unsafe internal static void  FreeExtensionBlock(ExtensionObjectAllocator* self, UGNamespace.UGExtensionObjectValue* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	/// <summary>
	/// Copies the vector's first field into result, so result's position is that field's address
	/// value.
	/// </summary>
	unsafe internal static NativeBlock64* BoundingIteratorMake(SizedNativeBlock001* self, NativeBlock64* result)
	{
		*((long*)result) = *((long*)self);
		return result;
	}
	unsafe internal static void  BoundingAllocatorInit(Record24Byte80* self, BoundingSphereAllocator* allocator)
	{
	}
	unsafe internal static BoundingSphereAllocator* BoundingAllocatorSelf(Record24Byte80* self, BoundingSphereAllocator* result)
	{
		return result;
	}
	unsafe internal static BoundingSphereAllocator* BoundingAllocatorAssign(BoundingSphereAllocator* self, BoundingSphereAllocator* result)
	{
		return result;
	}
	/// <summary>
	/// Releases the bounding-sphere block with delete; _Count is ignored.
	/// </summary>
	unsafe internal static void  FreeBoundingBlock(BoundingSphereAllocator* self, UGNamespace.UGBoundingSphere* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	/// <summary>
	/// Same begin scheme for the model-node vector.
	/// </summary>
	unsafe internal static NativeBlock133* ModelNodeIteratorMake(SizedNativeBlock075* self, NativeBlock133* result)
	{
		*((long*)result) = *((long*)self);
		return result;
	}
	unsafe internal static void  ModelNodeVectorRange(SizedNativeBlock075* self, UGNamespace.UGModelNode** _First, UGNamespace.UGModelNode** _Last)
	{
	}
	unsafe internal static void  ModelNodeAllocatorInit(Block24Record21* self, ModelNodeAllocator* allocator)
	{
	}
	unsafe internal static ModelNodeAllocator* ModelNodeAllocatorSelf(Block24Record21* self, ModelNodeAllocator* result)
	{
		return result;
	}
	unsafe internal static ModelNodeAllocator* ModelNodeAllocatorAssign(ModelNodeAllocator* self, ModelNodeAllocator* result)
	{
		return result;
	}
	/// <summary>
	/// Deletes the node pointer array only. The UGModelNode objects it points at are not freed
	/// here.
	/// </summary>
	unsafe internal static void  FreeModelNodeBlock(ModelNodeAllocator* self, UGNamespace.UGModelNode** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	unsafe internal static void  ModelGeodeVectorRange(SizedNativeBlock073* self, UGNamespace.UGModelGeode** _First, UGNamespace.UGModelGeode** _Last)
	{
	}
	unsafe internal static ModelGeodeAllocator* ModelGeodeAllocatorSelf(Block24Record19* self, ModelGeodeAllocator* result)
	{
		return result;
	}
	/// <summary>
	/// Deletes the geode pointer array; the geodes themselves are not released.
	/// </summary>
	unsafe internal static void  FreeModelGeodeBlock(ModelGeodeAllocator* self, UGNamespace.UGModelGeode** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	/// <summary>
	/// Same 8-byte-element ceiling as MaterialMaxSize, matching the guard in
	/// AllocateFileParseBlock.
	/// </summary>
	unsafe internal static ulong FileParseMaxSize(SizedNativeBlock030* self)
	{
		return 2305843009213693951;
	}
	unsafe internal static void  FreeFileParseBlockB(FileParseAllocatorBase* self, UGNamespace.UGFileParseDefine** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	unsafe internal static FileParseAllocator* FileParseAllocatorCreate(FileParseAllocator* self)
	{
		return self;
	}
	unsafe internal static FileParseAllocator* FileParseAllocatorCreate(FileParseAllocator* self, FileParseAllocatorBase* _Right)
	{
		return self;
	}
	/// <summary>
	/// Allocates _Count pointer slots. Zero returns null without a report, and count 5 requests 40
	/// bytes.
	/// </summary>
	unsafe internal static UGNamespace.UGFileParseDefine** AllocateFileParseBlock(FileParseAllocator* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGFileParseDefine**)memory;
	}
	unsafe internal static FileParseAllocatorBase* FileParseAllocatorCopy(FileParseAllocatorBase* self, FileParseAllocatorBase* _Al)
	{
		return self;
	}
	/// <summary>
	/// 128102389400760775 × 144 = 18446744073709551600, the largest multiple of 144 not above 2^64
	/// − 1, so the product in AllocateExtensionBlock cannot wrap.
	/// </summary>
	unsafe internal static ulong ExtensionMaxSize(SizedNativeBlock027* self)
	{
		return 128102389400760775;
	}
	unsafe internal static void  FreeExtensionBlockB(ExtensionObjectAllocatorBase* self, UGNamespace.UGExtensionObjectValue* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	unsafe internal static ExtensionObjectAllocator* ExtensionAllocatorCreate(ExtensionObjectAllocator* self)
	{
		return self;
	}
	unsafe internal static ExtensionObjectAllocator* ExtensionAllocatorCreate(ExtensionObjectAllocator* self, ExtensionObjectAllocatorBase* _Right)
	{
		return self;
	}
	unsafe internal static UGNamespace.UGExtensionObjectValue* AllocateExtensionBlock(ExtensionObjectAllocator* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 128102389400760775)
			{
				memory = Module1.@new(_Count * 144);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGExtensionObjectValue*)memory;
	}
	unsafe internal static ExtensionObjectAllocatorBase* ExtensionAllocatorCopy(ExtensionObjectAllocatorBase* self, ExtensionObjectAllocatorBase* _Al)
	{
		return self;
	}
	/// <summary>
	/// 384307168202282325 × 48 = 18446744073709551600, the largest multiple of 48 within 64 bits.
	/// </summary>
	unsafe internal static ulong BoundingMaxSize(SizedNativeBlock001* self)
	{
		return 384307168202282325;
	}
	unsafe internal static BoundingSphereAllocatorBase* BoundingAllocatorBaseCreate(BoundingSphereAllocatorBase* self)
	{
		return self;
	}
	unsafe internal static void  FreeBoundingBlockB(BoundingSphereAllocatorBase* self, UGNamespace.UGBoundingSphere* _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	unsafe internal static BoundingSphereAllocator* BoundingAllocatorCreate(BoundingSphereAllocator* self)
	{
		return self;
	}
	unsafe internal static BoundingSphereAllocator* BoundingAllocatorCreate(BoundingSphereAllocator* self, BoundingSphereAllocatorBase* _Right)
	{
		return self;
	}
	unsafe internal static UGNamespace.UGBoundingSphere* AllocateBoundingBlock(BoundingSphereAllocator* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 384307168202282325)
			{
				memory = Module1.@new(_Count * 48);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGBoundingSphere*)memory;
	}
	unsafe internal static BoundingSphereAllocatorBase* BoundingAllocatorCopy(BoundingSphereAllocatorBase* self, BoundingSphereAllocatorBase* _Al)
	{
		return self;
	}
	/// <summary>
	/// Empty body: the material vector is not reassigned from first and last.
	/// </summary>
	unsafe internal static void  MaterialRangeAssign(SizedNativeBlock074* self, UGNamespace.UGModelMaterial** first, UGNamespace.UGModelMaterial** last)
	{
	}
	unsafe internal static ulong ModelNodeMaxSize(SizedNativeBlock075* self)
	{
		return 2305843009213693951;
	}
	/// <summary>
	/// Empty body for the model-node vector as well.
	/// </summary>
	unsafe internal static void  ModelNodeRangeAssign(SizedNativeBlock075* self, UGNamespace.UGModelNode** first, UGNamespace.UGModelNode** last)
	{
	}
	unsafe internal static ModelNodeAllocatorBase* ModelNodeAllocatorBaseCreate(ModelNodeAllocatorBase* self)
	{
		return self;
	}
	unsafe internal static void  FreeModelNodeBlockB(ModelNodeAllocatorBase* self, UGNamespace.UGModelNode** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	unsafe internal static ModelNodeAllocator* ModelNodeAllocatorCreate(ModelNodeAllocator* self)
	{
		return self;
	}
	unsafe internal static ModelNodeAllocator* ModelNodeAllocatorCreate(ModelNodeAllocator* self, ModelNodeAllocatorBase* _Right)
	{
		return self;
	}
	/// <summary>
	/// Pointer-slot allocation for model nodes, using the same 8-byte ceiling and zero-count null
	/// as the material version.
	/// </summary>
	unsafe internal static UGNamespace.UGModelNode** AllocateModelNodeBlock(ModelNodeAllocator* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGModelNode**)memory;
	}
	unsafe internal static ModelNodeAllocatorBase* ModelNodeAllocatorCopy(ModelNodeAllocatorBase* self, ModelNodeAllocatorBase* _Al)
	{
		return self;
	}
	/// <summary>
	/// Stores _Parg as the position and ignores _Pvector, like MaterialIteratorInit.
	/// </summary>
	unsafe internal static NativeBlock93* FileParseIteratorInit(NativeBlock93* self, UGNamespace.UGFileParseDefine** _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}
	/// <summary>
	/// Stores the address of the first 144-byte value as the position.
	/// </summary>
	unsafe internal static NativeBlock90* ExtensionIteratorInit(NativeBlock90* self, UGNamespace.UGExtensionObjectValue* _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}
	/// <summary>
	/// Stores the sphere address as the position; _Pvector is ignored.
	/// </summary>
	unsafe internal static NativeBlock64* BoundingIteratorInit(NativeBlock64* self, UGNamespace.UGBoundingSphere* _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}
	/// <summary>
	/// Stores the node slot address as the position.
	/// </summary>
	unsafe internal static NativeBlock133* ModelNodeIteratorInit(NativeBlock133* self, UGNamespace.UGModelNode** _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}
	unsafe internal static void  FreeModelGeodeBlockB(ModelGeodeAllocatorBase* self, UGNamespace.UGModelGeode** _Ptr, ulong _Count)
	{
		Module1.delete((void*)_Ptr);
	}
	unsafe internal static ModelGeodeAllocator* ModelGeodeAllocatorSelfB(ModelGeodeAllocator* self)
	{
		return self;
	}
	/// <summary>
	/// Returns other, while the two FileParseAllocatorBaseCreate overloads that follow return self.
	/// </summary>
	unsafe internal static FileParseAllocatorBase* FileParseAllocatorCopyB(FileParseAllocatorBase* self, FileParseAllocatorBase* other)
	{
		return other;
	}
	unsafe internal static FileParseAllocatorBase* FileParseAllocatorBaseCreate(FileParseAllocatorBase* self)
	{
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	unsafe internal static FileParseAllocatorBase* FileParseAllocatorBaseCreate(FileParseAllocatorBase* self, FileParseAllocatorBase* other)
	{
		return self;
	}
	/// <summary>
	/// Same rules as AllocateFileParseBlock through the base type.
	/// </summary>
	unsafe internal static UGNamespace.UGFileParseDefine** AllocateFileParseBlockB(FileParseAllocatorBase* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGFileParseDefine**)memory;
	}
	unsafe internal static ulong FileParseMaxSizeB(FileParseAllocator* self)
	{
		return 2305843009213693951;
	}
	/// <summary>
	/// Returns other, the same pattern as the file-parse copy.
	/// </summary>
	unsafe internal static ExtensionObjectAllocatorBase* ExtensionAllocatorCopyB(ExtensionObjectAllocatorBase* self, ExtensionObjectAllocatorBase* other)
	{
		return other;
	}
	unsafe internal static ExtensionObjectAllocatorBase* ExtensionAllocatorBaseCreate(ExtensionObjectAllocatorBase* self)
	{
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	unsafe internal static ExtensionObjectAllocatorBase* ExtensionAllocatorBaseCreate(ExtensionObjectAllocatorBase* self, ExtensionObjectAllocatorBase* other)
	{
		return self;
	}
	/// <summary>
	/// Same 144-byte sizing and ceiling as AllocateExtensionBlock through the base type.
	/// </summary>
	unsafe internal static UGNamespace.UGExtensionObjectValue* AllocateExtensionBlockB(ExtensionObjectAllocatorBase* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 128102389400760775)
			{
				memory = Module1.@new(_Count * 144);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGExtensionObjectValue*)memory;
	}
	unsafe internal static ulong ExtensionMaxSizeB(ExtensionObjectAllocator* self)
	{
		return 128102389400760775;
	}
	/// <summary>
	/// Returns other rather than self.
	/// </summary>
	unsafe internal static BoundingSphereAllocatorBase* BoundingAllocatorCopyB(BoundingSphereAllocatorBase* self, BoundingSphereAllocatorBase* other)
	{
		return other;
	}
	[System.Runtime.CompilerServices.SpecialName]
	unsafe internal static BoundingSphereAllocatorBase* BoundingAllocatorBaseCreate(BoundingSphereAllocatorBase* self, BoundingSphereAllocatorBase* other)
	{
		return self;
	}
	/// <summary>
	/// Same 48-byte sizing and ceiling as AllocateBoundingBlock.
	/// </summary>
	unsafe internal static UGNamespace.UGBoundingSphere* AllocateBoundingBlockB(BoundingSphereAllocatorBase* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 384307168202282325)
			{
				memory = Module1.@new(_Count * 48);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGBoundingSphere*)memory;
	}
	unsafe internal static ulong BoundingMaxSizeB(BoundingSphereAllocator* self)
	{
		return 384307168202282325;
	}
	unsafe internal static ModelNodeAllocatorBase* ModelNodeAllocatorCopyB(ModelNodeAllocatorBase* self, ModelNodeAllocatorBase* other)
	{
		return other;
	}
	[System.Runtime.CompilerServices.SpecialName]
	unsafe internal static ModelNodeAllocatorBase* ModelNodeAllocatorBaseCreate(ModelNodeAllocatorBase* self, ModelNodeAllocatorBase* other)
	{
		return self;
	}
	/// <summary>
	/// Same 8-byte sizing and ceiling as AllocateModelNodeBlock.
	/// </summary>
	unsafe internal static UGNamespace.UGModelNode** AllocateModelNodeBlockB(ModelNodeAllocatorBase* self, ulong _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGModelNode**)memory;
	}
	unsafe internal static ulong ModelNodeMaxSizeB(ModelNodeAllocator* self)
	{
		return 2305843009213693951;
	}
	unsafe internal static ModelGeodeAllocatorBase* ModelGeodeAllocatorSelfC(ModelGeodeAllocatorBase* self)
	{
		return self;
	}
	/// <summary>
	/// Each max-size method from here on returns the ceiling its element type's allocate guard
	/// checks. If an element size changes, that type's guards and all of its max-size returns must
	/// change together.
	/// </summary>
	unsafe internal static ulong FileParseAllocatorMaxSize(FileParseAllocatorBase* _Al)
	{
		return 2305843009213693951;
	}
	unsafe internal static ulong ExtensionAllocatorMaxSize(ExtensionObjectAllocatorBase* _Al)
	{
		return 128102389400760775;
	}
	unsafe internal static ulong BoundingAllocatorMaxSize(BoundingSphereAllocatorBase* _Al)
	{
		return 384307168202282325;
	}
	unsafe internal static ulong ModelNodeAllocatorMaxSize(ModelNodeAllocatorBase* _Al)
	{
		return 2305843009213693951;
	}
	unsafe internal static ulong FileParseMaxSizeC(FileParseAllocatorBase* self)
	{
		return 2305843009213693951;
	}
	unsafe internal static ulong ExtensionMaxSizeC(ExtensionObjectAllocatorBase* self)
	{
		return 128102389400760775;
	}
	unsafe internal static ulong BoundingMaxSizeC(BoundingSphereAllocatorBase* self)
	{
		return 384307168202282325;
	}
	unsafe internal static ulong ModelNodeMaxSizeC(ModelNodeAllocatorBase* self)
	{
		return 2305843009213693951;
	}
	/// <summary>
	/// Returns false for every pair, including identical pointers.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool FileParseAllocatorEquals(FileParseAllocator* _Left, FileParseAllocator* _Right)
	{
		return false;
	}
	/// <summary>
	/// Returns false for every pair.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool ExtensionAllocatorEquals(ExtensionObjectAllocator* _Left, ExtensionObjectAllocator* _Right)
	{
		return false;
	}
	/// <summary>
	/// Returns false for every pair.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool BoundingAllocatorEquals(BoundingSphereAllocator* _Left, BoundingSphereAllocator* _Right)
	{
		return false;
	}
	/// <summary>
	/// Swaps two stored skeleton pointers through a temporary; the skeletons themselves are not
	/// touched.
	/// </summary>
	unsafe internal static void  SwapSkeletonPointers(UGNamespace.UGModelSkeleton** _Left, UGNamespace.UGModelSkeleton** _Right)
	{
		UGNamespace.UGModelSkeleton* _Temp = *_Left;
		*_Left = *_Right;
		*_Right = _Temp;
	}
	/// <summary>
	/// Same temporary-based exchange for material pointers.
	/// </summary>
	unsafe internal static void  SwapMaterialPointers(UGNamespace.UGModelMaterial** _Left, UGNamespace.UGModelMaterial** _Right)
	{
		UGNamespace.UGModelMaterial* _Temp = *_Left;
		*_Left = *_Right;
		*_Right = _Temp;
	}
	/// <summary>
	/// Returns false for every pair.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	unsafe internal static bool ModelNodeAllocatorEquals(ModelNodeAllocator* _Left, ModelNodeAllocator* _Right)
	{
		return false;
	}
	/// <summary>
	/// Empty body: the file-parse definitions in the range are left as they are.
	/// </summary>
	unsafe internal static void  FileParseRangeDestroy(UGNamespace.UGFileParseDefine** _First, UGNamespace.UGFileParseDefine** _Last, FileParseAllocator* _Al)
	{
	}
	/// <summary>
	/// Returns _Val unchanged.
	/// </summary>
	unsafe internal static UGNamespace.UGModelMaterial** MaterialPointerSelf(UGNamespace.UGModelMaterial** _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Runs the null-guarded 8-byte copy inside try/finally, and constructed becomes true only
	/// after the copy. If the copy throws, the finally calls the two-argument Module1.delete with
	/// the slot address for both arguments before the exception continues. On success nothing is
	/// released.
	/// </summary>
	unsafe internal static void  AssignMaterialPointerChecked(MaterialAllocator3* self, UGNamespace.UGModelMaterial** _Ptr, UGNamespace.UGModelMaterial** _V0)
	{
		UGNamespace.UGModelMaterial** placement = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*((long*)_Ptr) = *((long*)_V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)placement, (void*)_Ptr);
			}
		}
	}
	unsafe internal static UGNamespace.UGModelNode** ModelNodePointerSelf(UGNamespace.UGModelNode** _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Same guarded copy and same cleanup on a throw, for model-node slots.
	/// </summary>
	unsafe internal static void  AssignModelNodePointerChecked(ModelNodeAllocator* self, UGNamespace.UGModelNode** _Ptr, UGNamespace.UGModelNode** _V0)
	{
		UGNamespace.UGModelNode** placement = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*((long*)_Ptr) = *((long*)_V0);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)placement, (void*)_Ptr);
			}
		}
	}
	/// <summary>
	/// Same copy without the try/finally, so nothing is released if the store fails.
	/// </summary>
	unsafe internal static void  AssignModelNodePointer(ModelNodeAllocator* self, UGNamespace.UGModelNode** _Ptr, UGNamespace.UGModelNode** _V0)
	{
		if (_Ptr != null)
		{
			*((long*)_Ptr) = *((long*)_V0);
		}
	}
	/// <summary>
	/// Empty body: the nodes in the range are neither destroyed nor freed.
	/// </summary>
	unsafe internal static void  ModelNodeRangeDestroy(UGNamespace.UGModelNode** _First, UGNamespace.UGModelNode** _Last, ModelNodeAllocator* _Al)
	{
	}
	/// <summary>
	/// Empty body for geode ranges as well.
	/// </summary>
	unsafe internal static void  ModelGeodeRangeDestroy(UGNamespace.UGModelGeode** _First, UGNamespace.UGModelGeode** _Last, ModelGeodeAllocator* _Al)
	{
	}
	/// <summary>
	/// typeTag only fixes the element type and is never read. Zero returns null and count 2
	/// requests 16 bytes.
	/// </summary>
	unsafe internal static UGNamespace.UGFileParseDefine** AllocateFileParseArray(ulong _Count, UGNamespace.UGFileParseDefine** typeTag)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGFileParseDefine**)memory;
	}
	/// <summary>
	/// typeTag is unread; each value takes 144 bytes, checked against the same ceiling as
	/// AllocateExtensionBlock.
	/// </summary>
	unsafe internal static UGNamespace.UGExtensionObjectValue* AllocateExtensionArray(ulong _Count, UGNamespace.UGExtensionObjectValue* typeTag)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 128102389400760775)
			{
				memory = Module1.@new(_Count * 144);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGExtensionObjectValue*)memory;
	}
	/// <summary>
	/// typeTag is unread; each sphere takes 48 bytes, so count 10 requests 480.
	/// </summary>
	unsafe internal static UGNamespace.UGBoundingSphere* AllocateBoundingArray(ulong _Count, UGNamespace.UGBoundingSphere* typeTag)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 384307168202282325)
			{
				memory = Module1.@new(_Count * 48);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGBoundingSphere*)memory;
	}
	/// <summary>
	/// typeTag is unread; each node slot takes 8 bytes. A zero count returns null without a failure
	/// report.
	/// </summary>
	unsafe internal static UGNamespace.UGModelNode** AllocateModelNodeArray(ulong _Count, UGNamespace.UGModelNode** typeTag)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count <= 2305843009213693951)
			{
				memory = Module1.@new(_Count * 8);
			}
			if (memory == null)
			{
				Module1.ReportAllocationFailure();
				return null;
			}
		}
		return (UGNamespace.UGModelNode**)memory;
	}
}
