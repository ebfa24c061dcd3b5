/*
 * Two routines that install one value as the handler for seven signal numbers, plus helpers for a
 * native map from OgdcUnicodeString keys to UGMapStorage pointers. Lookups go through cxyr, which
 * returns the address of a value slot, and through cfei, whose result ContainsMapKey turns into 0
 * or 1. Map iterators and nodes hold a node address in their first 8 bytes, and the value record
 * is read 32 bytes past that address. The file ends with DisposeMaterial, which runs dhlj on a
 * UGMaterial and frees it only when bit 0 of flags is set.
 */
using System.Windows.Forms;
using NativeLayouts;
using NativeLayouts2;
using UGNamespace;

internal partial class Module1
{
    internal static unsafe void RegisterSignalHandlers02()
    {
        // Same seven-signal registration as RegisterSignalHandlers01, using the value in bbbn.
        long prev_handler = bbbn;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    /// <summary>
    /// 按键值保存存储对象
    /// </summary>
    internal static unsafe void StoreMapStorageByKey(OpaqueRecord16Idx91* map, OgdcUnicodeString* rkey, UGMapStorage** newValue)
    {
        *cxyr((def*)map, rkey) = *newValue;
    }

    /// <summary>
    /// 判断是否包含键值
    /// </summary>
    internal static unsafe byte ContainsMapKey(OpaqueRecord16Idx91* map, OgdcUnicodeString* rkey)
    {
        // Any nonzero result from cfei, whatever its size, becomes 1; only zero means the key is
        // absent.
        byte found = (byte)(cfei((IteratorSourceG*)map, rkey) != 0ul ? 1 : 0);
        return found;
    }

    internal static unsafe UGMapStorage** FindMapStorageSlot(OpaqueRecord16Idx91* map, OgdcUnicodeString* rkey)
    {
        // Returns the slot address from the same cxyr call that StoreMapStorageByKey writes
        // through.
        return cxyr((def*)map, rkey);
    }

    internal static unsafe void ClearMapKeyAt(gno* key)
    {
        // The key object is released with FreeUnicodeString.
        FreeUnicodeString((OgdcUnicodeString*)key);
    }

    internal static unsafe NativeBlock8Part116* AssignMapIteratorByKey(IteratorSourceG* tree, NativeBlock8Part116* result, OgdcUnicodeString* _Keyval)
    {
        *(long*)result = (long)cxyy(tree, _Keyval);
        return result;
    }

    internal static unsafe EroPointer* ReadMapIteratorValueAddress(NativeBlock8Part116* iterator)
    {
        // The value record starts 32 bytes into the node whose address the iterator holds.
        // ReadMapIteratorValueAddressAlt and ReadMapValueAddress use the same offset.
        return (EroPointer*)(*(long*)iterator + 32L);
    }

    internal static unsafe OgdcUnicodeString* ConvertValueToKey(IteratorSourceG* tree, EroPointer* _Val)
    {
        // Returns the value address reinterpreted as a key pointer, so the key occupies the start
        // of the value record.
        return (OgdcUnicodeString*)_Val;
    }

    internal static unsafe EroPointer* ReadMapIteratorValueAddressAlt(NativeBlock8Part116* iterator)
    {
        return (EroPointer*)(*(long*)iterator + 32L);
    }

    internal static unsafe EroPointer* ReturnMapValueAddress(EroPointer* _Val)
    {
        return _Val;
    }

    internal static unsafe EroPointer* ReadMapValueAddress(NativeBlock8Part39* node)
    {
        return (EroPointer*)(*(long*)node + 32L);
    }

    internal static unsafe OgdcUnicodeString* ConvertValueToKeyAlt(EroPointer* _Val)
    {
        return (OgdcUnicodeString*)_Val;
    }

    internal static unsafe NativeBlock8Part116* ReturnMapIteratorRef(NativeBlock8Part116* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bidirectional_iterator_tag* PassThroughBidirectionalIterator(bidirectional_iterator_tag* _Iter, NativeBlock8Part116* _Unused)
    {
        return _Iter;
    }

    internal static unsafe UGMapStorage** ReturnMapStorageSlot(UGMapStorage** _Arg)
    {
        return _Arg;
    }

    internal static unsafe gno* ReturnMapKey(gno* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeBlock8Part116* ReturnMapIteratorRefAlt(NativeBlock8Part116* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroing the first 8 bytes leaves the head holding a null node address.
    /// </summary>
    internal static unsafe NativeBlock8Part39* ZeroMapNodeHead(NativeBlock8Part39* node)
    {
        *(long*)node = 0L;
        return node;
    }

    internal static unsafe NativeBlock8Part39* DestroyMapNodeHead(NativeBlock8Part39* node)
    {
        // cyac does the teardown. DestroyMapIteratorAlt uses the same call, while
        // DestroyMapIterator uses chzb.
        cyac((NativeBlock8Bytes08*)node);
        return node;
    }

    internal static unsafe NativeBlock8Part116* DestroyMapIterator(NativeBlock8Part116* iterator)
    {
        chzb((NativeBlock8Bytes08*)iterator);
        return iterator;
    }

    internal static unsafe NativeBlock8Bytes08* ZeroMapSentinel(NativeBlock8Bytes08* sentinel)
    {
        *(long*)sentinel = 0L;
        return sentinel;
    }

    internal static unsafe ulong MaxMapSizeForDig(IteratorSourceG* tree)
    {
        // Returns a fixed limit whatever tree is passed. MaxSizeForDqj and both MaxSizeForEew
        // routines return the same constant.
        return 177372539170284150ul;
    }

    internal static unsafe NativeBlock8Part116* DestroyMapIteratorAlt(NativeBlock8Part116* iterator)
    {
        cyac((NativeBlock8Bytes08*)iterator);
        return iterator;
    }

    internal static unsafe ulong MaxSizeForDqj(Allocator45* allocator)
    {
        return 177372539170284150ul;
    }

    internal static unsafe ulong MaxSizeForEew(Allocator81* _Al)
    {
        return 177372539170284150ul;
    }

    internal static unsafe ulong MaxSizeForEewAlt(Allocator81* allocator)
    {
        return 177372539170284150ul;
    }

    internal static unsafe EevPointerSlot* ReturnMapNode(IteratorSourceG* tree, EevPointerSlot* _Node, EroPointer* _Unused)
    {
        return _Node;
    }

    internal static unsafe void RegisterSignalHandlers03()
    {
        // Same registration, here with the value in bbcg.
        long prev_handler = bbcg;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    /// <summary>
    /// 析构材质对象，按标志释放内存
    /// </summary>
    internal static unsafe void* DisposeMaterial(UGMaterial* material, uint flags)
    {
        // dhlj runs on the material first. The memory is released only when bit 0 of flags is set,
        // and the pointer is returned either way, so a caller that passed 1 must not dereference
        // the result.
        dhlj(material);
        if ((flags & 1u) != 0u)
        {
            delete((void*)material);
        }
        return (void*)material;
    }
}
