/*
 * Helpers for two kinds of native list: one of UGDatasetRelClass pointers at 8 bytes each, and one
 * of RelObjects records at 96 bytes each. The allocation routines check a fixed maximum count
 * before calling @new and report failure through ReportAllocationFailure. The matching free
 * routines pass the block straight to delete and ignore the count. Iterators are blocks whose
 * first 8 bytes hold an element address: constructing one stores a pointer, copying one copies
 * those 8 bytes, and the two advance helpers step 24 bytes at a time. Clearing forwards to cyvl or
 * cywf, and many of the remaining members return an argument unchanged or have empty bodies.
 */
using System.Windows.Forms;
using NativeLayouts;
using NativeLayouts2;
using UGNamespace;

internal partial class Module1
{
    internal static unsafe void ClearDatasetRelClassList(LayoutBlock049* list)
    {
        // Only the pointer type changes here. cyvl does the clearing and is the same call
        // ClearRelClassList makes.
        cyvl((SizedNativeBlock015*)list);
    }

    internal static unsafe void ClearRelClassCollectionGqk(LayoutBlock027* collection)
    {
        cywf((gqm*)collection);
    }

    internal static unsafe void ResetRelClassList(LayoutBlock049* list)
    {
        // Two steps on one list: cyvi gets it viewed as a SizedNativeBlock015, and then cyvc gets
        // the original LayoutBlock049 pointer.
        cyvi((SizedNativeBlock015*)list);
        cyvc(list);
    }

    internal static unsafe void ClearRelClassList(SizedNativeBlock015* list)
    {
        cyvl(list);
    }

    internal static unsafe void ClearRelObjectsList(gqm* list)
    {
        cywf(list);
    }

    /// <summary>
    /// Copies only the list's first 8 bytes into the result block, so the iterator points wherever
    /// that first field points.
    /// </summary>
    internal static unsafe NativeBlock78* CopyGqlIntoGqf(SizedNativeBlock015* source, NativeBlock78* result)
    {
        *(long*)result = *(long*)source;
        return result;
    }

    /// <summary>
    /// Takes a range but has an empty body, so the elements between _First and _Last are left as
    /// they are.
    /// </summary>
    internal static unsafe void NoOpDatasetRelClassRange(SizedNativeBlock015* list, UGDatasetRelClass** _First, UGDatasetRelClass** _Last)
    {
    }

    internal static unsafe void NoOpGqqPair(Record24Byte94* record, gqq* _Unused)
    {
    }

    internal static unsafe gqq* ReturnGqqArg(Record24Byte94* record, gqq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe gqq* ReturnGqqAlt(gqq* self, gqq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void FreeDatasetRelClassArray(gqq* allocator, UGDatasetRelClass** _Ptr, ulong _Count)
    {
        // _Count is ignored. The block is released by its address alone.
        delete((void*)_Ptr);
    }

    internal static unsafe NativeBlock55* CopyGqmIntoGqg(gqm* source, NativeBlock55* result)
    {
        *(long*)result = *(long*)source;
        return result;
    }

    internal static unsafe void NoOpGqxPair(Record24Byte71* record, gqx* _Unused)
    {
    }

    internal static unsafe gqx* ReturnGqxArg(Record24Byte71* record, gqx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe gqx* ReturnGqxAlt(gqx* self, gqx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void FreeRelObjectsArray(gqx* allocator, RelObjects* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe NativeBlock1212* CopyGqlIntoGqh(SizedNativeBlock015* source, NativeBlock1212* result)
    {
        *(long*)result = *(long*)source;
        return result;
    }

    internal static unsafe ulong MaxDatasetRelClassCount(SizedNativeBlock015* list)
    {
        // Returns the same limit for every list. It is the bound AllocateDatasetRelClassArray
        // checks: 2305843009213693951 × 8 = 18446744073709551608, which still fits in an unsigned
        // 64-bit value, so the byte count cannot wrap.
        return 2305843009213693951ul;
    }

    internal static unsafe void FreeDatasetRelClassArrayAlt(gqp* allocator, UGDatasetRelClass** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe gqq* ReturnGqqSelf(gqq* self)
    {
        return self;
    }

    internal static unsafe gqq* ReturnGqqSelfWithGqp(gqq* self, gqp* _Right)
    {
        return self;
    }

    /// <summary>
    /// 分配_Count个关系类指针的空间，超出上限或分配失败时报告错误
    /// </summary>
    internal static unsafe UGDatasetRelClass** AllocateDatasetRelClassArray(gqq* allocator, ulong _Count)
    {
        // A zero count skips allocation and returns null without reporting anything. A null result
        // therefore means either zero elements or a reported failure.
        void* memory = null;
        if (_Count != 0ul)
        {
            // The limit is tested first, so an oversized count never reaches @new. For example, a
            // count of 3 asks @new for 24 bytes.
            if (_Count > 2305843009213693951ul || (memory = @new(_Count * 8ul)) == null)
            {
                // If ReportAllocationFailure returns, the caller gets null and must check for it
                // before writing.
                ReportAllocationFailure();
                return null;
            }
        }
        return (UGDatasetRelClass**)memory;
    }

    internal static unsafe gqp* ReturnGqpSelf(gqp* self, gqp* _Al)
    {
        return self;
    }

    internal static unsafe NativeBlock1132* CopyGcyIntoGre(gcy* source, NativeBlock1132* result)
    {
        *(long*)result = *(long*)source;
        return result;
    }

    internal static unsafe ulong MaxRelObjectsCount(gqm* list)
    {
        // The limit for 96-byte RelObjects records: 192153584101141162 × 96 =
        // 18446744073709551552, the largest multiple of 96 that fits in 64 bits.
        return 192153584101141162ul;
    }

    internal static unsafe void NoOpRelObjectsPair(gqm* list, RelObjects* _First, RelObjects* _Last)
    {
    }

    internal static unsafe gqw* ReturnGqwSelf(gqw* self)
    {
        return self;
    }

    internal static unsafe void FreeRelObjectsArrayAlt(gqw* allocator, RelObjects* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe gqx* ReturnGqxSelf(gqx* self)
    {
        return self;
    }

    internal static unsafe gqx* ReturnGqxSelfWithGqw(gqx* self, gqw* _Right)
    {
        return self;
    }

    /// <summary>
    /// 分配_Count个关系对象的空间（每个96字节），超出上限或分配失败时报告错误
    /// </summary>
    internal static unsafe RelObjects* AllocateRelObjectsArray(gqx* allocator, ulong _Count)
    {
        void* memory = null;
        if (_Count != 0ul)
        {
            // Same pattern as the pointer array but at 96 bytes per element. A count of 2 requests
            // 192 bytes, and any count above 192153584101141162 is reported without calling @new.
            if (_Count > 192153584101141162ul || (memory = @new(_Count * 96ul)) == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (RelObjects*)memory;
    }

    internal static unsafe gqw* ReturnGqwSelfAlt(gqw* self, gqw* _Al)
    {
        return self;
    }

    /// <summary>
    /// Stores _Parg in the iterator's first 8 bytes. _Pvector is not recorded, so the iterator
    /// carries no link back to its container.
    /// </summary>
    internal static unsafe NativeBlock78* ConstructGqfFromPointer(NativeBlock78* iterator, UGDatasetRelClass** _Parg, _Container_base0* _Pvector)
    {
        *(UGDatasetRelClass***)iterator = _Parg;
        return iterator;
    }

    internal static unsafe NativeBlock55* ConstructGqgFromPointer(NativeBlock55* iterator, RelObjects* _Parg, _Container_base0* _Pvector)
    {
        *(RelObjects**)iterator = _Parg;
        return iterator;
    }

    internal static unsafe SizedNativeBlock015* AssignGqlFromOther(SizedNativeBlock015* list, SizedNativeBlock015* _Right)
    {
        // Self-assignment is detected by address and leaves the list untouched.
        if (list != _Right)
        {
            // The list is cleared before cyyd copies from _Right, so the old contents are gone
            // before copying starts.
            cyvl(list);
            cyyd(list, _Right);
        }
        return list;
    }

    internal static unsafe gqp* ReturnGqpArg(gqp* self, gqp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe gqp* ReturnGqpSelfAlt(gqp* self)
    {
        return self;
    }

    internal static unsafe gqp* ReturnGqpSelfSpecial(gqp* self, gqp* _Unused)
    {
        return self;
    }

    /// <summary>
    /// Same logic as AllocateDatasetRelClassArray; only the allocator argument's type differs, and
    /// it is not read.
    /// </summary>
    internal static unsafe UGDatasetRelClass** AllocateDatasetRelClassArrayAlt(gqp* allocator, ulong _Count)
    {
        void* memory = null;
        if (_Count != 0ul)
        {
            if (_Count > 2305843009213693951ul || (memory = @new(_Count * 8ul)) == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (UGDatasetRelClass**)memory;
    }

    internal static unsafe void NoOpGqoPair(Record24Byte94* record, Record24Byte94* _Unused)
    {
    }

    internal static unsafe ulong MaxGqqCount(gqq* allocator)
    {
        // Returns the pointer-array limit no matter which allocator is passed, as MaxGqpCount
        // does.
        return 2305843009213693951ul;
    }

    internal static unsafe gqw* ReturnGqwArg(gqw* self, gqw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe gqw* ReturnGqwSelfSpecial(gqw* self, gqw* _Unused)
    {
        return self;
    }

    /// <summary>
    /// Same logic as AllocateRelObjectsArray, with a gqw allocator that is never read.
    /// </summary>
    internal static unsafe RelObjects* AllocateRelObjectsArrayAlt(gqw* allocator, ulong _Count)
    {
        void* memory = null;
        if (_Count != 0ul)
        {
            if (_Count > 192153584101141162ul || (memory = @new(_Count * 96ul)) == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (RelObjects*)memory;
    }

    internal static unsafe ulong MaxGqxCount(gqx* allocator)
    {
        // Same 96-byte-record limit as MaxRelObjectsCount, returned for any allocator.
        return 192153584101141162ul;
    }

    internal static unsafe NativeBlock1212* ConstructGqhFromPointer(NativeBlock1212* iterator, UGDatasetRelClass** _Parg, _Container_base0* _Pvector)
    {
        *(UGDatasetRelClass***)iterator = _Parg;
        return iterator;
    }

    /// <summary>
    /// Stores the variant address as the iterator's current position. Later advances on this
    /// iterator move it in 24-byte steps.
    /// </summary>
    internal static unsafe NativeBlock1132* ConstructGreFromVariant(NativeBlock1132* iterator, OgdcVariant* _Parg, _Container_base0* _Pvector)
    {
        *(OgdcVariant**)iterator = _Parg;
        return iterator;
    }

    /// <summary>
    /// Moves the stored address by _Off × 24 bytes in place: an offset of 3 adds 72, and a negative
    /// offset moves it back.
    /// </summary>
    internal static unsafe NativeBlock1132* AdvanceGreIterator(NativeBlock1132* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 24L;
        return iterator;
    }

    internal static unsafe ulong MaxGqpCount(gqp* _Al)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ulong MaxGqwCount(gqw* _Al)
    {
        return 192153584101141162ul;
    }

    /// <summary>
    /// Same 24-byte stride as AdvanceGreIterator, applied to a NativeBlock212 iterator.
    /// </summary>
    internal static unsafe NativeBlock212* AdvanceGcmIterator(NativeBlock212* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 24L;
        return iterator;
    }
}
