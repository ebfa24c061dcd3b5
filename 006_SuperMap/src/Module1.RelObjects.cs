/*
 * Supplies the low-level memory helpers behind native arrays of UGDatasetRelClass pointers,
 * 96-byte RelObjects records, OgdcVariant values and a string-keyed map of UGSceneStorage
 * pointers, and also installs process signal handlers. Iterators here are blocks whose first 8
 * bytes hold an element address, read and written as a long. Advancing one adds 8 bytes for
 * pointer elements or 96 for RelObjects, and distance is the byte difference shifted right by 3.
 * Allocation checks a count limit before multiplying, and construction helpers copy into raw
 * slots, calling the two-argument delete if the copy throws. Range copy, move and destroy calls
 * only build an empty tag and forward to a tagged overload.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns a fixed limit and ignores _This. It equals the bound AllocatePointerArray checks,
    /// and 2305843009213693951 times 8 is 18446744073709551608, which still fits in a ulong, so the
    /// byte size cannot wrap.
    /// </summary>
    internal unsafe static ulong MaxPointerCount(NativeLayouts2.PointerAllocator* _This)
    {
        return 2305843009213693951ul;
    }
    
    /// <summary>
    /// Returns a fixed limit and ignores _This. It equals the bound AllocateRelObjectsArray checks,
    /// and 192153584101141162 times 96 is 18446744073709551552, the largest multiple of 96 that
    /// fits in a ulong.
    /// </summary>
    internal unsafe static ulong MaxRelObjectsCount(NativeLayouts2.RelObjectsAllocator* _This)
    {
        return 192153584101141162ul;
    }
    
    /// <summary>
    /// Returns false for every pair of allocator references, even when both arguments are the same
    /// address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NeverEqual(NativeLayouts2.PointerAllocatorRef* _Left, NativeLayouts2.PointerAllocatorRef* _Right)
    {
        return false;
    }
    
    /// <summary>
    /// Returns false for every pair of RelObjects allocator references, so neither argument ever
    /// orders before the other.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NeverLess(NativeLayouts2.RelObjectsAllocatorRef* _Left, NativeLayouts2.RelObjectsAllocatorRef* _Right)
    {
        return false;
    }
    
    /// <summary>
    /// Does nothing: the elements in the range are raw pointers, so no element is destroyed and the
    /// objects they point to are left untouched.
    /// </summary>
    internal unsafe static void DestroyPointerRange(UGNamespace.UGDatasetRelClass** _First, UGNamespace.UGDatasetRelClass** _Last, NativeLayouts2.PointerAllocatorRef* _Al)
    {
    }
    
    /// <summary>
    /// Forwards a start-plus-count range to the tagged overload with an extra 0L. The
    /// default-constructed tag carries no data; its type alone selects the overload.
    /// </summary>
    internal unsafe static void DestroyVariantRange(NativeLayouts.OgdcVariant* _First, ulong _Count, NativeLayouts2.VariantAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        DestroyVariantRangeTagged(_First, _Count, _Al, 0L, _Auto_discard_dest);
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* IdentityRelObjects(UGNamespace.RelObjects* _Val)
    {
        return _Val;
    }
    
    /// <summary>
    /// Copy-constructs a RelObjects into the raw slot _Ptr from _V0; the allocator argument is not
    /// read. A null slot skips the copy but still counts as success. If CopyConstructRelObjects
    /// throws, _Success is still false when the finally block runs, so delete(_Protect, _Ptr) is
    /// called with the slot address before the exception continues to the caller.
    /// </summary>
    internal unsafe static void ConstructRelObjectsAt(NativeLayouts2.RelObjectsAllocatorRef* _This, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            // Set only after the copy returns, so this flag tells the finally block whether
            // construction completed.
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }
    
    /// <summary>
    /// Same guarded copy as ConstructRelObjectsAt: a null slot skips the copy, a throw from the
    /// copy leads to delete(_Protect, _Ptr), and the allocator argument is ignored.
    /// </summary>
    internal unsafe static void ConstructRelObjectsCopy(NativeLayouts2.RelObjectsAllocatorRef* _This, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }
    
    /// <summary>
    /// Returns true for every pair, so any two pointer allocator references compare as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqual(NativeLayouts2.PointerAllocatorRef* _Left, NativeLayouts2.PointerAllocatorRef* _Right)
    {
        return true;
    }
    
    /// <summary>
    /// Swaps two UGDatasetRelClass** values stored at the given addresses through a temporary, in
    /// three steps. When both arguments are the same address, the value is left as it was.
    /// </summary>
    internal unsafe static void SwapPointers(UGNamespace.UGDatasetRelClass*** _Left, UGNamespace.UGDatasetRelClass*** _Right)
    {
        UGNamespace.UGDatasetRelClass** _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static NativeLayouts2.SizedNativeBlock015* ForwardArg(NativeLayouts2.SizedNativeBlock015* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns its argument unchanged, like ForwardArg.
    /// </summary>
    internal unsafe static NativeLayouts2.SizedNativeBlock015* PassThroughArg(NativeLayouts2.SizedNativeBlock015* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns a block big enough for _Count pointers of 8 bytes each; for example, a count of 4
    /// requests 32 bytes. A zero count returns null without reporting a failure. A count above the
    /// limit is handled like an allocation that returned null: ReportAllocationFailure runs and
    /// null comes back. _U_Ptr is not read.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** AllocatePointerArray(ulong _Count, UGNamespace.UGDatasetRelClass** _U_Ptr)
    {
        void* _Ptr = null;
        if ((_Count != 0))
        {
            // The count is checked before the multiplication, so the product count times 8 can
            // never wrap around and yield a small block.
            if ((_Count <= 2305843009213693951ul))
            {
                _Ptr = @new((_Count * 8ul));
            }
            if ((_Ptr == null))
            {
                // Execution continues after the report, so callers must test the result for null
                // themselves.
                ReportAllocationFailure();
                return null;
            }
        }
        return ((UGNamespace.UGDatasetRelClass**)(_Ptr));
    }

    internal unsafe static UGNamespace.RelObjects* AllocateRelObjectsArray(ulong _Count, UGNamespace.RelObjects* _U_Ptr)
    {
        void* _Ptr = null;
        if ((_Count != 0))
        {
            // The check runs before the multiplication, so count times 96 stays within a ulong;
            // see MaxRelObjectsCount for the product at the limit.
            if ((_Count <= 192153584101141162ul))
            {
                _Ptr = @new((_Count * 96ul));
            }
            if ((_Ptr == null))
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return ((UGNamespace.RelObjects*)(_Ptr));
    }

    /// <summary>
    /// Compares the first 8 bytes of both iterator blocks as longs, so two iterators are equal
    /// exactly when they hold the same element address, whatever is stored there.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool EqualPointers(NativeLayouts2.NativeBlock78* _This, NativeLayouts2.NativeBlock78* _Right)
    {
        return (*((long*)_This) == *((long*)_Right));
    }

    /// <summary>
    /// Exact negation of EqualPointers, reading the same 8-byte address field from each block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NotEqualPointers(NativeLayouts2.NativeBlock78* _This, NativeLayouts2.NativeBlock78* _Right)
    {
        return !((*((long*)_This) == *((long*)_Right)));
    }

    /// <summary>
    /// Does nothing with either iterator.
    /// </summary>
    internal unsafe static void NoOpPointer(NativeLayouts2.NativeBlock78* _This, NativeLayouts2.NativeBlock78* _Other)
    {
    }

    /// <summary>
    /// Passes both iterators by value, together with an empty non-scalar tag, to
    /// CopyPointerRangeTagged and returns its result, which is the destination position that
    /// function reports.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** CopyPointerRange(NativeLayouts2.NativeBlock78 _First, NativeLayouts2.NativeBlock78 _Last, UGNamespace.UGDatasetRelClass** _Dest, NativeLayouts2.PointerAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return CopyPointerRangeTagged(_First, _Last, _Dest, _Al, _Auto_discard_dest);
    }

    /// <summary>
    /// Ignores both arguments and returns a default scalar tag. Only the tag's type matters, as
    /// shown by DestroyPointerRangeTagged, which takes this tag type.
    /// </summary>
    internal unsafe static NativeLayouts2._Scalar_ptr_iterator_tag MakeScalarTag(UGNamespace.UGDatasetRelClass** _First, UGNamespace.UGDatasetRelClass** _Last)
    {
        NativeLayouts2._Scalar_ptr_iterator_tag _V = default(NativeLayouts2._Scalar_ptr_iterator_tag);
        return _V;
    }

    /// <summary>
    /// Passes the RelObjects iterator pair, destination and allocator, with an empty non-scalar
    /// tag, to CopyRelObjectsRangeTagged and returns its result.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* CopyRelObjectsRange(NativeLayouts2.NativeBlock55 _First, NativeLayouts2.NativeBlock55 _Last, UGNamespace.RelObjects* _Dest, NativeLayouts2.RelObjectsAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return CopyRelObjectsRangeTagged(_First, _Last, _Dest, _Al, _Auto_discard_dest);
    }

    /// <summary>
    /// Returns true for every pair of RelObjects allocator references, the opposite of NeverLess.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysLess(NativeLayouts2.RelObjectsAllocatorRef* _Left, NativeLayouts2.RelObjectsAllocatorRef* _Right)
    {
        return true;
    }

    /// <summary>
    /// Ignores both pointers and returns a default non-scalar tag, used only to pick an overload.
    /// </summary>
    internal unsafe static NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarTag(UGNamespace.RelObjects* _First, UGNamespace.RelObjects* _Last)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _V = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return _V;
    }

    /// <summary>
    /// Forwards the raw RelObjects range to MoveRelObjectsRangeTagged with an empty non-scalar tag
    /// and returns its result.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* MoveRelObjectsRange(UGNamespace.RelObjects* _First, UGNamespace.RelObjects* _Last, UGNamespace.RelObjects* _Dest, NativeLayouts2.RelObjectsAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return MoveRelObjectsRangeTagged(_First, _Last, _Dest, _Al, _Auto_discard_dest);
    }

    /// <summary>
    /// Scalar-tag overload for pointer ranges: it returns at once, because raw pointer elements
    /// need no per-element destruction.
    /// </summary>
    internal unsafe static void DestroyPointerRangeTagged(UGNamespace.UGDatasetRelClass** _First, UGNamespace.UGDatasetRelClass** _Last, NativeLayouts2.PointerAllocatorRef* _Al, NativeLayouts2._Scalar_ptr_iterator_tag _Tag)
    {
        return;
    }

    /// <summary>
    /// Always returns null; the argument is not read.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcVariant* NullVariant(NativeLayouts.OgdcVariant* _Ptr)
    {
        return null;
    }

    internal unsafe static UGNamespace.RelObjects* IdentityRelObjectsArg(UGNamespace.RelObjects* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded copy of a RelObjects into _Ptr as ConstructRelObjectsAt, but it takes the
    /// allocator itself rather than a reference; the allocator is still not read.
    /// </summary>
    internal unsafe static void ConstructRelObjectsWithAlloc(NativeLayouts2.RelObjectsAllocator* _Al, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* IdentityRelObjectsPtr(UGNamespace.RelObjects* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded RelObjects copy: a null slot skips the copy, and a throw from
    /// CopyConstructRelObjects leads to delete(_Protect, _Ptr) before the exception propagates.
    /// </summary>
    internal unsafe static void ConstructRelObjectsAlloc(NativeLayouts2.RelObjectsAllocator* _Al, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns true for every pair of pointer allocators, so all such allocators compare as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqualPointer(NativeLayouts2.PointerAllocator* _Left, NativeLayouts2.PointerAllocator* _Right)
    {
        return true;
    }

    /// <summary>
    /// Same three-step swap as SwapPointers, exchanging the UGDatasetRelClass** values stored at
    /// the two addresses.
    /// </summary>
    internal unsafe static void SwapPointerPairs(UGNamespace.UGDatasetRelClass*** _Left, UGNamespace.UGDatasetRelClass*** _Right)
    {
        UGNamespace.UGDatasetRelClass** _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Copies an OgdcVariant range by forwarding to CopyVariantRangeTagged with an extra 0L and an
    /// empty non-scalar tag, and returns that function's result.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcVariant* CopyVariantRange(NativeLayouts.OgdcVariant* _First, NativeLayouts.OgdcVariant* _Last, NativeLayouts.OgdcVariant* _Dest, NativeLayouts2.VariantAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return CopyVariantRangeTagged(_First, _Last, _Dest, _Al, 0L, _Auto_discard_dest);
    }

    /// <summary>
    /// Forwards the raw RelObjects range to CopyRelObjectsRangeAltTagged with an extra 0L and an
    /// empty non-scalar tag.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* CopyRelObjectsRangeAlt(UGNamespace.RelObjects* _First, UGNamespace.RelObjects* _Last, UGNamespace.RelObjects* _Dest, NativeLayouts2.RelObjectsAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return CopyRelObjectsRangeAltTagged(_First, _Last, _Dest, _Al, 0L, _Auto_discard_dest);
    }

    /// <summary>
    /// Default-initialises an OgdcVariant in the slot _Ptr through the one-argument InitVariant. It
    /// uses the same guard as the RelObjects construction helpers: a null slot skips the work, and
    /// a throw leads to delete(_Protect, _Ptr).
    /// </summary>
    internal unsafe static void ConstructVariant(NativeLayouts2.VariantAllocatorRef* _This, NativeLayouts.OgdcVariant* _Ptr)
    {
        NativeLayouts.OgdcVariant* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                InitVariant(_Ptr);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Copy-constructs a RelObjects from _Val into _Ptr with the same success flag and
    /// delete-on-throw guard; the allocator is not read.
    /// </summary>
    internal unsafe static void ConstructRelObjectsValue(NativeLayouts2.RelObjectsAllocator* _This, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _Val)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _Val);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Adds _Off times 8 bytes to the address held in the iterator and returns the same iterator so
    /// calls can be chained. For example, _Off of 3 moves 24 bytes, three pointer elements, and
    /// _Off of -2 moves back 16 bytes.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock1212* AdvancePointerRef(NativeLayouts2.NativeBlock1212* _This, long _Off)
    {
        *((long*)_This) += (_Off * 8L);
        return _This;
    }

    /// <summary>
    /// Same arithmetic as AdvancePointerRef on the other iterator layout: the stored address moves
    /// by _Off times 8 bytes, in place.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock78* AdvanceRefPointer(NativeLayouts2.NativeBlock78* _This, long _Off)
    {
        *((long*)_This) += (_Off * 8L);
        return _This;
    }

    /// <summary>
    /// Returns an empty non-scalar tag whatever iterator and pointer are passed.
    /// </summary>
    internal unsafe static NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarTagPointers(NativeLayouts2.NativeBlock78* _Iter, UGNamespace.UGDatasetRelClass*** _Ptr)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _V = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return _V;
    }

    /// <summary>
    /// Returns an empty non-scalar tag; neither argument is read.
    /// </summary>
    internal unsafe static NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarTagRelRefs(NativeLayouts2.NativeBlock55* _Iter, UGNamespace.RelObjects** _Ptr)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _V = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return _V;
    }

    /// <summary>
    /// Returns true for every pair of RelObjects allocators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqualAlloc(NativeLayouts2.RelObjectsAllocator* _Left, NativeLayouts2.RelObjectsAllocator* _Right)
    {
        return true;
    }

    /// <summary>
    /// Same guarded RelObjects copy into _Ptr as the other Construct helpers, with the allocator
    /// argument unused.
    /// </summary>
    internal unsafe static void ConstructRelObjectsTracked(NativeLayouts2.RelObjectsAllocator* _This, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Runs DestructRelObjects on the object in place. The memory is not freed here, and the
    /// allocator reference is not read.
    /// </summary>
    internal unsafe static void DestroyRelObjects(NativeLayouts2.RelObjectsAllocatorRef* _This, UGNamespace.RelObjects* _Ptr)
    {
        DestructRelObjects(_Ptr);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass*** IdentityPointerArg(UGNamespace.UGDatasetRelClass*** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcVariant* IdentityVariantArg(NativeLayouts.OgdcVariant* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always returns null and ignores the argument.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* NullRelObjects(UGNamespace.RelObjects* _Ptr)
    {
        return null;
    }

    /// <summary>
    /// Returns _This and does not look at the iterator.
    /// </summary>
    internal unsafe static NativeLayouts2.random_access_iterator_tag* IdentityRandomTag(NativeLayouts2.random_access_iterator_tag* _This, NativeLayouts2.PointerIterator* _Iter)
    {
        return _This;
    }

    /// <summary>
    /// Default-initialises a variant at _Ptr through InitVariant under the same guard, taking the
    /// allocator by pointer; the allocator is not read.
    /// </summary>
    internal unsafe static void ConstructVariantAlloc(NativeLayouts2.VariantAllocator* _Al, NativeLayouts.OgdcVariant* _Ptr)
    {
        NativeLayouts.OgdcVariant* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                InitVariant(_Ptr);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Does nothing with any of its three arguments.
    /// </summary>
    internal unsafe static void NoOpPointerPair(NativeLayouts2.SizedNativeBlock015* _This, UGNamespace.UGDatasetRelClass** _Left, UGNamespace.UGDatasetRelClass** _Right) { return; }

    /// <summary>
    /// Same guarded default initialisation of an OgdcVariant as ConstructVariant, differing only in
    /// the allocator parameter type.
    /// </summary>
    internal unsafe static void ConstructVariantSimple(NativeLayouts2.VariantAllocator* _This, NativeLayouts.OgdcVariant* _Ptr)
    {
        NativeLayouts.OgdcVariant* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                InitVariant(_Ptr);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Reads the element address stored in the iterator's first 8 bytes and returns it as a
    /// UGDatasetRelClass**; nothing checks that the address lies inside a valid range.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** DereferencePointer(NativeLayouts2.NativeBlock78* _This)
    {
        return *((UGNamespace.UGDatasetRelClass***)_This);
    }

    /// <summary>
    /// Moves the iterator forward by one pointer element, 8 bytes, in place, and returns the same
    /// iterator.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock78* IncrementPointer(NativeLayouts2.NativeBlock78* _This)
    {
        *((long*)_This) += 8L;
        return _This;
    }

    /// <summary>
    /// Returns the RelObjects address stored in the iterator's first 8 bytes.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* DereferenceRelObjects(NativeLayouts2.NativeBlock55* _This)
    {
        return *((UGNamespace.RelObjects**)_This);
    }

    /// <summary>
    /// Steps by 96 bytes, the element size AllocateRelObjectsArray uses, so the iterator stays on
    /// element boundaries; for example, two increments move 192 bytes.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock55* IncrementRelObjects(NativeLayouts2.NativeBlock55* _This)
    {
        *((long*)_This) += 96L;
        return _This;
    }

    /// <summary>
    /// True when the two iterators hold different addresses in their first 8 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NotEqualRelObjects(NativeLayouts2.NativeBlock55* _This, NativeLayouts2.NativeBlock55* _Right)
    {
        return !((*((long*)_This) == *((long*)_Right)));
    }

    /// <summary>
    /// True when both iterators hold the same address, regardless of the RelObjects stored there.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool EqualRelObjects(NativeLayouts2.NativeBlock55* _This, NativeLayouts2.NativeBlock55* _Right)
    {
        return (*((long*)_This) == *((long*)_Right));
    }

    /// <summary>
    /// Does nothing with either iterator.
    /// </summary>
    internal unsafe static void NoOpRelObjects(NativeLayouts2.NativeBlock55* _This, NativeLayouts2.NativeBlock55* _Other) { return; }

    /// <summary>
    /// Stores the pointer value read from _V0 into the slot _Ptr. A null slot is skipped silently,
    /// and _V0 is only read when the slot is non-null.
    /// </summary>
    internal unsafe static void AssignPointerValue(NativeLayouts2.PointerAllocatorRef* _This, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        if ((_Ptr != null))
        {
            *_Ptr = *_V0;
        }
    }

    /// <summary>
    /// Does nothing; a pointer slot needs no teardown.
    /// </summary>
    internal unsafe static void NoOpPointerDestroy(NativeLayouts2.PointerAllocatorRef* _This, UGNamespace.UGDatasetRelClass** _Ptr)
    {
        return;
    }

    /// <summary>
    /// Returns _This and ignores the iterator.
    /// </summary>
    internal unsafe static NativeLayouts2.random_access_iterator_tag* IdentityRandomTagAlt(NativeLayouts2.random_access_iterator_tag* _This, NativeLayouts2.NativeBlock1212* _Iter)
    {
        return _This;
    }

    /// <summary>
    /// Destroys the RelObjects at _Ptr in place through DestructRelObjects. The allocator is
    /// ignored and the memory is left allocated.
    /// </summary>
    internal unsafe static void DestroyRelObjectsAlloc(NativeLayouts2.RelObjectsAllocator* _Al, UGNamespace.RelObjects* _Ptr)
    {
        DestructRelObjects(_Ptr);
    }

    /// <summary>
    /// Initialises the variant at _Ptr as a copy of _V0 through the two-argument InitVariant. A
    /// null slot skips the copy, and if InitVariant throws, delete(_Protect, _Ptr) runs before the
    /// exception leaves.
    /// </summary>
    internal unsafe static void ConstructVariantCopy(NativeLayouts2.VariantAllocatorRef* _This, NativeLayouts.OgdcVariant* _Ptr, NativeLayouts.OgdcVariant* _V0)
    {
        NativeLayouts.OgdcVariant* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                InitVariant(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded RelObjects copy from _V0 into _Ptr as ConstructRelObjectsAt.
    /// </summary>
    internal unsafe static void ConstructRelObjectsCopyAlt(NativeLayouts2.RelObjectsAllocatorRef* _This, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** IdentityPointerArgAlt(UGNamespace.UGDatasetRelClass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same store as AssignPointerValue, copying the pointer in _V0 into a non-null _Ptr, but it
    /// takes the allocator by pointer.
    /// </summary>
    internal unsafe static void AssignPointerAlloc(NativeLayouts2.PointerAllocator* _Al, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        if ((_Ptr != null))
        {
            *_Ptr = *_V0;
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void NoOpPointerAlloc(NativeLayouts2.PointerAllocator* _Al, UGNamespace.UGDatasetRelClass** _Ptr)
    {
        return;
    }

    /// <summary>
    /// Runs DestructRelObjects on _Ptr without freeing it; the allocator is ignored.
    /// </summary>
    internal unsafe static void DestroyRelObjectsSimple(NativeLayouts2.RelObjectsAllocator* _This, UGNamespace.RelObjects* _Ptr)
    {
        DestructRelObjects(_Ptr);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcVariant* IdentityVariantAlt(NativeLayouts.OgdcVariant* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies _V0 into the variant slot _Ptr through the two-argument InitVariant, with the same
    /// null check and delete-on-throw guard.
    /// </summary>
    internal unsafe static void ConstructVariantAllocCopy(NativeLayouts2.VariantAllocator* _Al, NativeLayouts.OgdcVariant* _Ptr, NativeLayouts.OgdcVariant* _V0)
    {
        NativeLayouts.OgdcVariant* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                InitVariant(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.RelObjects* IdentityRelObjectsAlt(UGNamespace.RelObjects* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded RelObjects copy from _V0 into _Ptr, with the allocator taken by pointer and not
    /// read.
    /// </summary>
    internal unsafe static void ConstructRelObjectsAllocCopy(NativeLayouts2.RelObjectsAllocator* _Al, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Forwards a PointerIterator pair by value, with an empty non-scalar tag, to
    /// CopyPointerRangeIterTagged and returns its result.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** CopyPointerRangeIter(NativeLayouts2.PointerIterator _First, NativeLayouts2.PointerIterator _Last, UGNamespace.UGDatasetRelClass** _Dest, NativeLayouts2.PointerAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return CopyPointerRangeIterTagged(_First, _Last, _Dest, _Al, _Auto_discard_dest);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** IdentityPointerSource(UGNamespace.UGDatasetRelClass** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Returns _This; the pointer argument is not read.
    /// </summary>
    internal unsafe static NativeLayouts2.random_access_iterator_tag* IdentityRandomTagPtr(NativeLayouts2.random_access_iterator_tag* _This, UGNamespace.UGDatasetRelClass*** _Ptr)
    {
        return _This;
    }

    /// <summary>
    /// The iterator tag is ignored. The three range bounds go to RotatePointerRangeCore together
    /// with two 0L values, and nothing is returned.
    /// </summary>
    internal unsafe static void RotatePointerRange(UGNamespace.UGDatasetRelClass** _First, UGNamespace.UGDatasetRelClass** _Mid, UGNamespace.UGDatasetRelClass** _Last, NativeLayouts2.random_access_iterator_tag _Tag)
    {
        RotatePointerRangeCore(_First, _Mid, _Last, 0L, 0L);
    }

    /// <summary>
    /// Moves the caller's pointer variable itself by _Off elements of 8 bytes; for example, _Off of
    /// 5 adds 40 bytes to the stored address.
    /// </summary>
    internal unsafe static void AdvancePointerWhere(UGNamespace.UGDatasetRelClass*** _Where, long _Off)
    {
        *((long*)_Where) += (_Off * 8L);
    }

    /// <summary>
    /// The destructor always runs. The memory is passed to delete only when bit 0 of _Flags is set:
    /// flags of 1 or 3 free it, while 0 or 2 leave it allocated. The same address is returned in
    /// either case, so after freeing it must not be dereferenced.
    /// </summary>
    internal unsafe static void* ReleaseRelObjects(UGNamespace.RelObjects* _This, uint _Flags)
    {
        DestructRelObjects(_This);
        if (((_Flags & 1U) != 0U))
        {
            delete(_This);
        }
        return _This;
    }

    /// <summary>
    /// Writes the pointer held in _Val into a non-null slot _Ptr; a null slot leaves everything
    /// untouched.
    /// </summary>
    internal unsafe static void AssignPointerVal(NativeLayouts2.PointerAllocator* _This, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _Val)
    {
        if ((_Ptr != null))
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void NoOpPointerAllocVal(NativeLayouts2.PointerAllocator* _This, UGNamespace.UGDatasetRelClass** _Ptr)
    {
        return;
    }

    /// <summary>
    /// Despite the name, this copies UGDatasetRelClass pointer elements: the NativeBlock1212
    /// iterator pair goes by value, with an empty non-scalar tag, to CopyRelObjectsFromRangeTagged,
    /// which writes into the pointer destination.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** CopyRelObjectsFromRange(NativeLayouts2.NativeBlock1212 _First, NativeLayouts2.NativeBlock1212 _Last, UGNamespace.UGDatasetRelClass** _Dest, NativeLayouts2.PointerAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Auto_discard_dest = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return CopyRelObjectsFromRangeTagged(_First, _Last, _Dest, _Al, _Auto_discard_dest);
    }

    /// <summary>
    /// Copies _V0 into the variant slot _Ptr under the usual guard; the allocator is not read.
    /// </summary>
    internal unsafe static void ConstructVariantAt(NativeLayouts2.VariantAllocator* _This, NativeLayouts.OgdcVariant* _Ptr, NativeLayouts.OgdcVariant* _V0)
    {
        NativeLayouts.OgdcVariant* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                InitVariant(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded RelObjects copy from _V0 into _Ptr as the other Construct helpers.
    /// </summary>
    internal unsafe static void ConstructRelObjectsAtAlt(NativeLayouts2.RelObjectsAllocator* _This, UGNamespace.RelObjects* _Ptr, UGNamespace.RelObjects* _V0)
    {
        UGNamespace.RelObjects* _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                CopyConstructRelObjects(_Ptr, _V0);
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Always returns null.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** NullPointer(UGNamespace.UGDatasetRelClass** _Ptr)
    {
        return null;
    }

    /// <summary>
    /// Returns an empty non-scalar tag whatever is passed in.
    /// </summary>
    internal unsafe static NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarTagIter(NativeLayouts2.PointerIterator* _Iter, UGNamespace.UGDatasetRelClass*** _Ptr)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _V = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return _V;
    }

    /// <summary>
    /// Always returns null; the argument is not read.
    /// </summary>
    internal unsafe static long* NullLongPointer(UGNamespace.UGDatasetRelClass** _Ptr)
    {
        return null;
    }

    /// <summary>
    /// Same in-place move as AdvancePointerWhere, _Off times 8 bytes; the random-access tag is
    /// ignored.
    /// </summary>
    internal unsafe static void AdvancePointerTagged(UGNamespace.UGDatasetRelClass*** _Where, long _Off, NativeLayouts2.random_access_iterator_tag _Tag)
    {
        *((long*)_Where) += (_Off * 8L);
    }

    /// <summary>
    /// Subtracts the two stored addresses and shifts right by 3 to turn bytes into pointer
    /// elements. For example, 40 bytes apart gives 5; if _This lies 16 bytes before _Right, the
    /// arithmetic shift of -16 gives -2.
    /// </summary>
    internal unsafe static long DistanceGqh(NativeLayouts2.NativeBlock1212* _This, NativeLayouts2.NativeBlock78* _Right)
    {
        return (((*((long*)_This) - *((long*)_Right)) >> 3));
    }

    /// <summary>
    /// Returns the element address held in the PointerIterator's first 8 bytes.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** DereferenceIter(NativeLayouts2.PointerIterator* _This)
    {
        return *((UGNamespace.UGDatasetRelClass***)_This);
    }

    /// <summary>
    /// Moves the PointerIterator forward by one 8-byte element in place.
    /// </summary>
    internal unsafe static NativeLayouts2.PointerIterator* IncrementIter(NativeLayouts2.PointerIterator* _This)
    {
        *((long*)_This) += 8L;
        return _This;
    }

    /// <summary>
    /// Element distance between two NativeBlock78 iterators, computed as the byte difference
    /// shifted right by 3, as in DistanceGqh.
    /// </summary>
    internal unsafe static long DistanceGqf(NativeLayouts2.NativeBlock78* _This, NativeLayouts2.NativeBlock78* _Right)
    {
        return (((*((long*)_This) - *((long*)_Right)) >> 3));
    }

    /// <summary>
    /// Returns the element address stored in the NativeBlock1212 iterator.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** DereferenceGqh(NativeLayouts2.NativeBlock1212* _This)
    {
        return *((UGNamespace.UGDatasetRelClass***)_This);
    }

    /// <summary>
    /// Advances the NativeBlock1212 iterator by one 8-byte element and returns it.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock1212* IncrementGqh(NativeLayouts2.NativeBlock1212* _This)
    {
        *((long*)_This) += 8L;
        return _This;
    }

    /// <summary>
    /// Returns an empty non-scalar tag; neither argument is read.
    /// </summary>
    internal unsafe static NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarTagGqh(NativeLayouts2.NativeBlock1212* _Iter, UGNamespace.UGDatasetRelClass*** _Ptr)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _V = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return _V;
    }

    /// <summary>
    /// Stores the pointer from _V0 into the slot _Ptr using the same success flag and finally block
    /// as the RelObjects helpers. A null slot skips the store, and delete(_Protect, _Ptr) runs only
    /// if the store does not complete.
    /// </summary>
    internal unsafe static void ConstructPointerAt(NativeLayouts2.PointerAllocatorRef* _This, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        UGNamespace.UGDatasetRelClass** _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                *_Ptr = *_V0;
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Swaps the two UGDatasetRelClass* values themselves, one level below SwapPointers, which
    /// swaps array-start pointers.
    /// </summary>
    internal unsafe static void SwapPointerValues(UGNamespace.UGDatasetRelClass** _Left, UGNamespace.UGDatasetRelClass** _Right)
    {
        UGNamespace.UGDatasetRelClass* _Tmp = *_Left;
        *_Left = *_Right;
        * _Right = _Tmp;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** IdentityPointerCheck(UGNamespace.UGDatasetRelClass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded pointer store as ConstructPointerAt.
    /// </summary>
    internal unsafe static void ConstructPointerAtAlt(NativeLayouts2.PointerAllocatorRef* _This, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        UGNamespace.UGDatasetRelClass** _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                *_Ptr = *_V0;
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** IdentityPointerArgB(UGNamespace.UGDatasetRelClass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded pointer store, taking the allocator by pointer; the allocator is not read.
    /// </summary>
    internal unsafe static void ConstructPointerAlloc(NativeLayouts2.PointerAllocator* _Al, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        UGNamespace.UGDatasetRelClass** _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                *_Ptr = *_V0;
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same three-step swap of two UGDatasetRelClass* values as SwapPointerValues.
    /// </summary>
    internal unsafe static void SwapPointerValuesAlt(UGNamespace.UGDatasetRelClass** _Left, UGNamespace.UGDatasetRelClass** _Right)
    {
        UGNamespace.UGDatasetRelClass* _Tmp = *_Left;
        *_Left = *_Right;
        * _Right = _Tmp;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** IdentityPointerArgC(UGNamespace.UGDatasetRelClass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded pointer store from _V0 into _Ptr.
    /// </summary>
    internal unsafe static void ConstructPointerAllocAlt(NativeLayouts2.PointerAllocator* _Al, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        UGNamespace.UGDatasetRelClass** _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                *_Ptr = *_V0;
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded pointer store; a null _Ptr leaves _V0 unread.
    /// </summary>
    internal unsafe static void ConstructPointerAtB(NativeLayouts2.PointerAllocator* _This, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        UGNamespace.UGDatasetRelClass** _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                *_Ptr = *_V0;
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGDatasetRelClass** IdentityPointerArgD(UGNamespace.UGDatasetRelClass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded pointer store from _V0 into _Ptr.
    /// </summary>
    internal unsafe static void ConstructPointerAtC(NativeLayouts2.PointerAllocator* _This, UGNamespace.UGDatasetRelClass** _Ptr, UGNamespace.UGDatasetRelClass** _V0)
    {
        UGNamespace.UGDatasetRelClass** _Protect = _Ptr;
        bool _Success = false;
        try
        {
            if ((_Ptr != null))
            {
                *_Ptr = *_V0;
            }
            _Success = true;
        }
        finally
        {
            if ((_Success == false))
            {
                delete(_Protect, _Ptr);
            }
        }
    }

    /// <summary>
    /// Reads the handler address into a long and passes that same value to signal for seven signal
    /// numbers. The previous handlers that signal returns are discarded, so they cannot be restored
    /// from here.
    /// </summary>
    internal unsafe static void RegisterSignalsA2()
    {
        long _Ptr = SignalHandlerA2;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerB2 for the same seven signal numbers as RegisterSignalsA2. Whichever
    /// Register function runs last decides the handler for each number.
    /// </summary>
    internal unsafe static void RegisterSignalsB2()
    {
        long _Ptr = SignalHandlerB2;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Runs DestructGeoAction, then frees the memory only if bit 0 of _Flags is set; for example, a
    /// flag of 1 frees it and 0 does not. It returns _This either way.
    /// </summary>
    internal unsafe static void* ReleaseGeoAction(UGNamespace.UGGeoAction* _This, uint _Flags)
    {
        DestructGeoAction(_This);
        if (((_Flags & 1U) != 0U))
        {
            delete(_This);
        }
        return _This;
    }

    /// <summary>
    /// Installs SignalHandlerC2 for the same seven numbers, replacing any handler set earlier by
    /// another Register call.
    /// </summary>
    internal unsafe static void RegisterSignalsC2()
    {
        long _Ptr = SignalHandlerC2;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerD2 for the same seven signal numbers.
    /// </summary>
    internal unsafe static void RegisterSignalsD2()
    {
        long _Ptr = SignalHandlerD2;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerE2 for the same seven signal numbers.
    /// </summary>
    internal unsafe static void RegisterSignalsE2()
    {
        long _Ptr = SignalHandlerE2;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerF2 for the same seven signal numbers.
    /// </summary>
    internal unsafe static void RegisterSignalsF2()
    {
        long _Ptr = SignalHandlerF2;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerG for the same seven signal numbers.
    /// </summary>
    internal unsafe static void RegisterSignalsG()
    {
        long _Ptr = SignalHandlerG;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerH for the same seven signal numbers.
    /// </summary>
    internal unsafe static void RegisterSignalsH()
    {
        long _Ptr = SignalHandlerH;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerI for the same seven signal numbers.
    /// </summary>
    internal unsafe static void RegisterSignalsI()
    {
        long _Ptr = SignalHandlerI;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerJ for the same seven signal numbers.
    /// </summary>
    internal unsafe static void RegisterSignalsJ()
    {
        long _Ptr = SignalHandlerJ;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Installs SignalHandlerK for the same seven signal numbers, replacing whichever of these
    /// handlers was registered before.
    /// </summary>
    internal unsafe static void RegisterSignalsK()
    {
        long _Ptr = SignalHandlerK;
        signal(2, _Ptr);
        signal(4, _Ptr);
        signal(8, _Ptr);
        signal(11, _Ptr);
        signal(15, _Ptr);
        signal(21, _Ptr);
        signal(22, _Ptr);
    }

    /// <summary>
    /// Views the record as a SceneStorageMap, gets the value slot for rkey from GetOrInsertValue,
    /// and copies the pointer in *newValue into it. Only the pointer is copied, not the
    /// UGSceneStorage it points to.
    /// </summary>
    internal unsafe static void SetValueByKey(NativeLayouts.OpaqueRecord16Idx98* _This, NativeLayouts.OgdcUnicodeString* rkey, UGNamespace.UGSceneStorage** newValue)
    {
        *GetOrInsertValue(((NativeLayouts2.SceneStorageMap*)(_This)), rkey) = *newValue;
    }

    /// <summary>
    /// Views the same record as AllocatorTraits for CountKey. Any nonzero count gives 1 and zero
    /// gives 0, returned as a byte rather than a bool.
    /// </summary>
    internal unsafe static byte ContainsKey(NativeLayouts.OpaqueRecord16Idx98* _This, NativeLayouts.OgdcUnicodeString* rkey)
    {
        byte _V = ((byte)((CountKey(((NativeLayouts2.AllocatorTraits*)(_This)), rkey) != 0U) ? 1 : 0));
        return _V;
    }

    /// <summary>
    /// Returns the slot pointer from the same GetOrInsertValue call that SetValueByKey uses, so
    /// writing through it has the same effect as SetValueByKey.
    /// </summary>
    internal unsafe static UGNamespace.UGSceneStorage** GetValueRefByKey(NativeLayouts.OpaqueRecord16Idx98* _This, NativeLayouts.OgdcUnicodeString* rkey)
    {
        return GetOrInsertValue(((NativeLayouts2.SceneStorageMap*)(_This)), rkey);
    }

    /// <summary>
    /// Treats the key as an OgdcUnicodeString and hands it to FreeUnicodeString.
    /// </summary>
    internal unsafe static void DestroyUnicodeKey(NativeLayouts2.UnicodeKey* _This)
    {
        FreeUnicodeString(((NativeLayouts.OgdcUnicodeString*)(_This)));
    }

    /// <summary>
    /// Writes the node address from LowerBoundKey into the first 8 bytes of the caller's _Result
    /// and returns _Result. Whether that node's key actually equals _Keyval is not checked here.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock8Part125* FindKeyNode(NativeLayouts2.AllocatorTraits* _This, NativeLayouts2.NativeBlock8Part125* _Result, NativeLayouts.OgdcUnicodeString* _Keyval)
    {
        *((long*)_Result) = (long)LowerBoundKey(_This, _Keyval);
        return _Result;
    }

    /// <summary>
    /// The value inside a node starts 32 bytes after the node address held in the iterator; for
    /// example, a node at 4096 gives 4128.
    /// </summary>
    internal unsafe static NativeLayouts2.ErqPointer* NodeValueAddress(NativeLayouts2.NativeBlock8Part125* _This)
    {
        return ((NativeLayouts2.ErqPointer*)(*((long*)_This) + 32L));
    }

    /// <summary>
    /// Reinterprets the value's address as the key string, which works only because the key is
    /// stored at the very start of the value; _This is not read.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcUnicodeString* KeyFromValue(NativeLayouts2.AllocatorTraits* _This, NativeLayouts2.ErqPointer* _Val)
    {
        return ((NativeLayouts.OgdcUnicodeString*)(_Val));
    }

    /// <summary>
    /// Same 32-byte offset from the node address as NodeValueAddress.
    /// </summary>
    internal unsafe static NativeLayouts2.ErqPointer* NodeValueAddressAlt(NativeLayouts2.NativeBlock8Part125* _This)
    {
        return ((NativeLayouts2.ErqPointer*)(*((long*)_This) + 32L));
    }

    internal unsafe static NativeLayouts2.ErqPointer* IdentityValuePtr(NativeLayouts2.ErqPointer* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same 32-byte node-to-value offset, applied to the NativeBlock8Part48 iterator layout.
    /// </summary>
    internal unsafe static NativeLayouts2.ErqPointer* NodeValueAddressB(NativeLayouts2.NativeBlock8Part48* _This)
    {
        return ((NativeLayouts2.ErqPointer*)(*((long*)_This) + 32L));
    }

    /// <summary>
    /// Same reinterpretation as KeyFromValue: the key lies at offset 0 of the value.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcUnicodeString* KeyFromValueAlt(NativeLayouts2.ErqPointer* _Val)
    {
        return ((NativeLayouts.OgdcUnicodeString*)(_Val));
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock8Part125* IdentityNodePtr(NativeLayouts2.NativeBlock8Part125* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns _This; the node argument is not read.
    /// </summary>
    internal unsafe static NativeLayouts2.bidirectional_iterator_tag* IdentityBidirTag(NativeLayouts2.bidirectional_iterator_tag* _This, NativeLayouts2.NativeBlock8Part125* _Node)
    {
        return _This;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static UGNamespace.UGSceneStorage** IdentityScenePtr(UGNamespace.UGSceneStorage** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static NativeLayouts2.UnicodeKey* IdentityUnicodePtr(NativeLayouts2.UnicodeKey* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock8Part125* IdentityNodePtrAlt(NativeLayouts2.NativeBlock8Part125* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Clears the stored node address to 0, which leaves the iterator pointing at no node.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock8Part48* ZeroInitDbv(NativeLayouts2.NativeBlock8Part48* _This)
    {
        *((long*)_This) = 0L;
        return _This;
    }

    /// <summary>
    /// Passes the iterator, viewed as its 8-byte base, to DestroyIteratorBase and returns it.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock8Part48* DestroyDbv(NativeLayouts2.NativeBlock8Part48* _This)
    {
        DestroyIteratorBase(((NativeLayouts2.NativeBlock8Bytes17*)(_This)));
        return _This;
    }

    /// <summary>
    /// Unlike DestroyNodeAlt, this calls ReleaseIteratorBase on the 8-byte base before returning
    /// the iterator.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock8Part125* DestroyNode(NativeLayouts2.NativeBlock8Part125* _This)
    {
        ReleaseIteratorBase(((NativeLayouts2.NativeBlock8Bytes17*)(_This)));
        return _This;
    }

    /// <summary>
    /// Sets the 8-byte base to 0, the same empty state ZeroInitDbv produces.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeBlock8Bytes17* ZeroInitEsu(NativeLayouts2.NativeBlock8Bytes17* _This)
    {
        *((long*)_This) = 0L;
        return _This;
    }

    /// <summary>
    /// Returns a fixed element limit and ignores the allocator. The three functions below return
    /// the same value, so a change to one leaves them disagreeing unless all are changed together.
    /// </summary>
    internal unsafe static ulong ReturnMaxCountDii(NativeLayouts2.AllocatorTraits* _This)
    {
        return 177372539170284150ul;
    }

    internal unsafe static NativeLayouts2.NativeBlock8Part125* DestroyNodeAlt(NativeLayouts2.NativeBlock8Part125* _This)
    {
        DestroyIteratorBase(((NativeLayouts2.NativeBlock8Bytes17*)(_This)));
        return _This;
    }

    /// <summary>
    /// Returns the same fixed limit as ReturnMaxCountDii, ignoring _This.
    /// </summary>
    internal unsafe static ulong ReturnMaxCountDqp(NativeLayouts2.Allocator47* _This)
    {
        return 177372539170284150ul;
    }

    /// <summary>
    /// Returns the same fixed limit, ignoring _Al.
    /// </summary>
    internal unsafe static ulong ReturnMaxCountEfe(NativeLayouts2.Allocator83* _Al)
    {
        return 177372539170284150ul;
    }

    /// <summary>
    /// Returns the same fixed limit as the three functions above.
    /// </summary>
    internal unsafe static ulong ReturnMaxCountEfeAlt(NativeLayouts2.Allocator83* _This)
    {
        return 177372539170284150ul;
    }

}
