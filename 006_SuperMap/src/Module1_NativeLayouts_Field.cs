internal partial class Module1
{
    /// <summary>
    /// Hands the value of avjx to signal for each of seven signal numbers in one fixed order.
    /// RaiseDefaultSignalsB through RaiseDefaultSignalsO use the same numbers in the same order and
    /// differ only in which value they pass.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsA()
    {
        // The value is read once into a local, so all seven calls get the same value even if avjx
        // changes while the method runs.
        long handler = avjx;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven signal numbers in the same order as RaiseDefaultSignalsA, but every call gets
    /// avoc as the handler value.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsB()
    {
        long handler = avoc;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Deleting destructor. DestructFieldInfos always runs on self; bit 0 of flags decides whether the memory is
    /// freed as well. With flags 0 or 2 the object is only torn down in place; with 1 or 3 it is
    /// also freed.
    /// </summary>
    internal unsafe static void* DestroyFieldInfos(global::NativeLayouts.OgdcFieldInfos* self, uint flags)
    {
        // DestructFieldInfos runs before any delete, so the object is torn down while its memory
        // is still valid. Running them the other way round would tear down freed memory.
        DestructFieldInfos(self);
        // Only bit 0 is tested. Any higher bits in flags have no effect here, so flags 2 acts like
        // 0 and flags 3 acts like 1.
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        // The pointer is returned as a plain value even when the memory was freed. After a call
        // with an odd flags value, the caller may compare the pointer but must not read through
        // it.
        return self;
    }

    /// <summary>
    /// Passes all arguments unchanged to ctis and then returns the same result pointer that was
    /// passed in, whatever ctis does with it. This lets callers chain on result.
    /// </summary>
    internal unsafe static global::NativeLayouts2.NativeBlock1052* UninitializedFillFieldInfos(global::NativeLayouts2.tu* self, global::NativeLayouts2.NativeBlock1052* result, global::NativeLayouts2.NativeBlock07 _Where, ulong _Count, global::NativeLayouts.OgdcFieldInfo* _Val)
    {
        ctis(self, result, _Where, _Count, _Val);
        return result;
    }

    /// <summary>
    /// The body is empty, so first and last are not touched. Calling it has no effect on the range.
    /// </summary>
    internal unsafe static void NoOpFieldInfoCopy(global::NativeLayouts2.tu* self, global::NativeLayouts.OgdcFieldInfo* first, global::NativeLayouts.OgdcFieldInfo* last)
    {
    }

    /// <summary>
    /// The result is self in both branches, so a caller can chain assignments as with an assignment
    /// operator.
    /// </summary>
    internal unsafe static global::NativeLayouts2.tu* AssignIfDifferent(global::NativeLayouts2.tu* self, global::NativeLayouts2.tu* right)
    {
        // On self-assignment neither call runs. If the two pointers were equal, blee would act on
        // right as well, before ctiy reads from it.
        if (self != right)
        {
            // blee works on self before ctiy copies from right. The order matters: swapping it
            // would let blee act on what ctiy had just written.
            blee(self);
            ctiy(self, right);
        }
        return self;
    }

    /// <summary>
    /// The body is empty, so neither self nor other is read or written.
    /// </summary>
    internal unsafe static void NoOpAllocatorCopy(global::NativeLayouts2.Record24Byte23* self, global::NativeLayouts2.Record24Byte23* other)
    {
    }

    /// <summary>
    /// Returns value unchanged. Null goes in and comes out as null.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* IdentityFieldInfo(global::NativeLayouts.OgdcFieldInfo* value)
    {
        return value;
    }

    /// <summary>
    /// Swaps the two pointers stored at left and right through one temporary. The OgdcFieldInfo
    /// objects they point to are not moved or copied.
    /// </summary>
    internal unsafe static void SwapFieldInfoPointers(global::NativeLayouts.OgdcFieldInfo** left, global::NativeLayouts.OgdcFieldInfo** right)
    {
        global::NativeLayouts.OgdcFieldInfo* temp;
        // The temporary is needed because the write to *left would otherwise lose the old value
        // before it could be copied into *right. If left and right are the same address, the value
        // stays as it was.
        temp = *left;
        *left = *right;
        *right = temp;
    }

    /// <summary>
    /// Returns its argument unchanged, including null.
    /// </summary>
    internal unsafe static global::NativeLayouts2.tu* IdentityTu(global::NativeLayouts2.tu* value)
    {
        return value;
    }

    /// <summary>
    /// Pass-through: the same address comes back, and nothing behind it is read.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* IdentityFieldInfoPtr(global::NativeLayouts.OgdcFieldInfo* value)
    {
        return value;
    }

    /// <summary>
    /// Pass-through for tu pointers, matching IdentityTu.
    /// </summary>
    internal unsafe static global::NativeLayouts2.tu* IdentityTuPtr(global::NativeLayouts2.tu* value)
    {
        return value;
    }

    /// <summary>
    /// Passes the range start, the element count and the fill value on to ctkb. It adds a fresh
    /// default iterator tag and a zero argument of its own.
    /// </summary>
    internal unsafe static void FillFieldInfos(global::NativeLayouts.OgdcFieldInfo* first, ulong count, global::NativeLayouts.OgdcFieldInfo* value, global::NativeLayouts2.FieldInfoAllocator2* allocator)
    {
        global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
        // The tag is a default-initialized value. Only its type can matter to ctkb, since no field
        // of it is set.
        tag = default(global::NativeLayouts2._Nonscalar_ptr_iterator_tag);
        // Nothing is returned, so any result ctkb produces is dropped here.
        ctkb(first, count, value, allocator, 0L, tag);
    }

    /// <summary>
    /// Same pointer swap as SwapFieldInfoPointers: only the two stored addresses change places.
    /// </summary>
    internal unsafe static void SwapFieldInfoHandles(global::NativeLayouts.OgdcFieldInfo** left, global::NativeLayouts.OgdcFieldInfo** right)
    {
        global::NativeLayouts.OgdcFieldInfo* temp;
        temp = *left;
        *left = *right;
        *right = temp;
    }

    /// <summary>
    /// Returns whatever ctke returns for the copy of [first, last) into destination. The caller
    /// gets that pointer unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* CopyFieldInfoRange(global::NativeLayouts.OgdcFieldInfo* first, global::NativeLayouts.OgdcFieldInfo* last, global::NativeLayouts.OgdcFieldInfo* destination, global::NativeLayouts2.FieldInfoAllocator2* allocator)
    {
        global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
        tag = default(global::NativeLayouts2._Nonscalar_ptr_iterator_tag);
        // As in FillFieldInfos, a default tag and a zero argument are added before the call.
        return ctke(first, last, destination, allocator, 0L, tag);
    }

    /// <summary>
    /// Returns source unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* IdentityFieldInfoSource(global::NativeLayouts.OgdcFieldInfo* source)
    {
        return source;
    }

    /// <summary>
    /// Always returns null. The argument is never read, so any value gives the same result.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* NullFieldInfo(global::NativeLayouts.OgdcFieldInfo* value)
    {
        return null;
    }

    /// <summary>
    /// Returns the handle itself, not the pointer stored behind it.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo** IdentityFieldInfoHandle(global::NativeLayouts.OgdcFieldInfo** value)
    {
        return value;
    }

    /// <summary>
    /// Returns tag as given. The iterator argument is not read, so only the tag pointer matters.
    /// </summary>
    internal unsafe static global::NativeLayouts2.random_access_iterator_tag* IdentityRandomAccessTag(global::NativeLayouts2.random_access_iterator_tag* tag, global::NativeLayouts2.fvz* iterator)
    {
        return tag;
    }

    /// <summary>
    /// Like IdentityRandomAccessTag, but for NativeBlock1052 iterators. The iterator is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.random_access_iterator_tag* IdentityRandomAccessTagB(global::NativeLayouts2.random_access_iterator_tag* tag, global::NativeLayouts2.NativeBlock1052* iterator)
    {
        return tag;
    }

    /// <summary>
    /// Copy-constructs value into target through ConstructFieldInfo. A null target skips construction and still
    /// counts as done. If ConstructFieldInfo throws, constructed stays false, the finally passes the slot to the
    /// two-argument delete, and the exception then continues to the caller.
    /// </summary>
    internal unsafe static void ConstructFieldInfoGuarded(global::NativeLayouts2.FieldInfoAllocator2* allocator, global::NativeLayouts.OgdcFieldInfo* target, global::NativeLayouts.OgdcFieldInfo* value)
    {
        // original keeps the slot address so the finally block can pass it to delete. target is
        // not reassigned in this method, so both arguments of that delete are the same address.
        global::NativeLayouts.OgdcFieldInfo* original;
        original = target;
        var constructed = false;
        try
        {
            if (target != null)
            {
                ConstructFieldInfo(target, value);
            }
            // Reached only after ConstructFieldInfo returns normally; an exception leaves the flag false, and
            // that is what the finally tests.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)target);
            }
        }
    }

    internal unsafe static global::NativeLayouts.OgdcFieldInfo* IdentityFieldInfoArg(global::NativeLayouts.OgdcFieldInfo* value)
    {
        return value;
    }

    /// <summary>
    /// Same sequence as ConstructFieldInfoGuarded, but takes the other allocator type, which is not
    /// read here either.
    /// </summary>
    internal unsafe static void ConstructFieldInfoWithAllocator(global::NativeLayouts2.FieldInfoAllocator* allocator, global::NativeLayouts.OgdcFieldInfo* target, global::NativeLayouts.OgdcFieldInfo* value)
    {
        global::NativeLayouts.OgdcFieldInfo* original;
        original = target;
        var constructed = false;
        try
        {
            if (target != null)
            {
                ConstructFieldInfo(target, value);
            }
            // This line is reached only if ConstructFieldInfo returned normally or was skipped
            // because target was null. Both cases leave the slot alone in the finally.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // This runs only while an exception is propagating. The slot is passed to delete,
                // and the exception then continues past this method.
                delete((void*)original, (void*)target);
            }
        }
    }

    /// <summary>
    /// Copies the fvz range [first, last) into destination through ctlc and returns ctlc's result.
    /// Both iterators are passed by value, so the caller's copies are not moved.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* CopyFieldInfoFromIterators(global::NativeLayouts2.fvz first, global::NativeLayouts2.fvz last, global::NativeLayouts.OgdcFieldInfo* destination, global::NativeLayouts2.FieldInfoAllocator2* allocator)
    {
        global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
        tag = default(global::NativeLayouts2._Nonscalar_ptr_iterator_tag);
        // Unlike CopyFieldInfoRange, no zero argument is passed here: just the tag.
        return ctlc(first, last, destination, allocator, tag);
    }

    /// <summary>
    /// Returns tag unchanged. The iterator argument is not read.
    /// </summary>
    internal unsafe static global::NativeLayouts2.random_access_iterator_tag* IdentityRandomAccessTagC(global::NativeLayouts2.random_access_iterator_tag* tag, global::NativeLayouts.OgdcFieldInfo** iterator)
    {
        return tag;
    }

    /// <summary>
    /// The tag parameter is not passed on. ctle gets the three range pointers and two zero
    /// arguments.
    /// </summary>
    internal unsafe static void RotateFieldInfos(global::NativeLayouts.OgdcFieldInfo* first, global::NativeLayouts.OgdcFieldInfo* middle, global::NativeLayouts.OgdcFieldInfo* last, global::NativeLayouts2.random_access_iterator_tag tag)
    {
        ctle(first, middle, last, 0L, 0L);
    }

    /// <summary>
    /// Moves the address stored at where by offset elements, treating 688 bytes as one element. For
    /// example, offset 3 adds 2064, and offset -1 subtracts 688. There is no bounds or null check.
    /// </summary>
    internal unsafe static void AdvanceFieldInfoHandle(global::NativeLayouts.OgdcFieldInfo** where, long offset)
    {
        *(long*)where = *(long*)where + offset * 688L;
    }

    /// <summary>
    /// Same pattern as CopyFieldInfoFromIterators, but takes NativeBlock1052 iterators by value and
    /// calls ctlp.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* CopyFieldInfoFromRange(global::NativeLayouts2.NativeBlock1052 first, global::NativeLayouts2.NativeBlock1052 last, global::NativeLayouts.OgdcFieldInfo* destination, global::NativeLayouts2.FieldInfoAllocator2* allocator)
    {
        global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag;
        tag = default(global::NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return ctlp(first, last, destination, allocator, tag);
    }

    /// <summary>
    /// Same guarded construction as ConstructFieldInfoGuarded: a null target counts as success, and
    /// a throw from ConstructFieldInfo releases the slot before propagating.
    /// </summary>
    internal unsafe static void ConstructFieldInfoAt(global::NativeLayouts2.FieldInfoAllocator* allocator, global::NativeLayouts.OgdcFieldInfo* target, global::NativeLayouts.OgdcFieldInfo* value)
    {
        // Keeps the slot address for the failure path in the finally block, as in the other
        // guarded constructors.
        global::NativeLayouts.OgdcFieldInfo* original;
        original = target;
        var constructed = false;
        try
        {
            if (target != null)
            {
                ConstructFieldInfo(target, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)target);
            }
        }
    }

    /// <summary>
    /// Returns a default tag. Neither argument is read, so the result is the same for any input.
    /// </summary>
    internal unsafe static global::NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarTagFromVz(global::NativeLayouts2.fvz* iterator, global::NativeLayouts.OgdcFieldInfo** destination)
    {
        global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(global::NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Always returns null. value is never read.
    /// </summary>
    internal unsafe static long* NullFieldInfoAddress(global::NativeLayouts.OgdcFieldInfo* value)
    {
        return null;
    }

    /// <summary>
    /// Same arithmetic as AdvanceFieldInfoHandle. The tag parameter only picks this overload and
    /// has no effect on the step.
    /// </summary>
    internal unsafe static void AdvanceFieldInfoHandleTagged(global::NativeLayouts.OgdcFieldInfo** where, long offset, global::NativeLayouts2.random_access_iterator_tag tag)
    {
        *(long*)where = *(long*)where + offset * 688L;
    }

    /// <summary>
    /// Distance in 688-byte elements between the addresses stored in self and right.
    /// </summary>
    internal unsafe static long DistanceInFieldInfos(global::NativeLayouts2.NativeBlock1052* self, global::NativeLayouts2.NativeBlock07* right)
    {
        // For example, stored addresses 1376 bytes apart give 2, and -688 gives -1. Integer
        // division truncates toward zero, so 1000 bytes give 1. Callers should keep both addresses
        // inside the same array.
        return (*(long*)self - *(long*)right) / 688L;
    }

    /// <summary>
    /// Reads the first 8 bytes of the iterator as the element address. Nothing is dereferenced
    /// beyond that, so a null stored value simply comes back as null.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* ReadFieldInfoAt(global::NativeLayouts2.fvz* self)
    {
        return (global::NativeLayouts.OgdcFieldInfo*)(*(long*)self);
    }

    /// <summary>
    /// Steps the stored address forward by one 688-byte element in place and returns the same
    /// iterator, like a prefix increment.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fvz* AdvanceVzIterator(global::NativeLayouts2.fvz* self)
    {
        *(long*)self = *(long*)self + 688L;
        return self;
    }

    /// <summary>
    /// Same read as ReadFieldInfoAt, for NativeBlock1052 iterators.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* ReadFieldInfoFhg(global::NativeLayouts2.NativeBlock1052* self)
    {
        return (global::NativeLayouts.OgdcFieldInfo*)(*(long*)self);
    }

    /// <summary>
    /// Prefix-style increment: adds one 688-byte element to the stored address and returns self, so
    /// the new position is visible through both.
    /// </summary>
    internal unsafe static global::NativeLayouts2.NativeBlock1052* AdvanceFhgIterator(global::NativeLayouts2.NativeBlock1052* self)
    {
        *(long*)self = *(long*)self + 688L;
        return self;
    }

    /// <summary>
    /// Same element distance as DistanceInFieldInfos, for two NativeBlock07 values. It is negative
    /// when self is before right.
    /// </summary>
    internal unsafe static long DistanceBetweenBr(global::NativeLayouts2.NativeBlock07* self, global::NativeLayouts2.NativeBlock07* right)
    {
        return (*(long*)self - *(long*)right) / 688L;
    }

    /// <summary>
    /// Returns a default tag without reading either argument.
    /// </summary>
    internal unsafe static global::NativeLayouts2._Nonscalar_ptr_iterator_tag MakeNonscalarTagFromFhg(global::NativeLayouts2.NativeBlock1052* iterator, global::NativeLayouts.OgdcFieldInfo** destination)
    {
        global::NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(global::NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Forwards both pointers to ctlt as given, with no checks of its own.
    /// </summary>
    internal unsafe static void MoveFieldInfoRange(global::NativeLayouts.OgdcFieldInfo* left, global::NativeLayouts.OgdcFieldInfo* right)
    {
        ctlt(left, right);
    }

    /// <summary>
    /// Returns value unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts.OgdcFieldInfo* IdentityFieldInfoValue(global::NativeLayouts.OgdcFieldInfo* value)
    {
        return value;
    }

    /// <summary>
    /// Same seven signal numbers and order as the other RaiseDefaultSignals methods. Each call gets
    /// avqk.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsC()
    {
        long handler = avqk;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same destroy-then-maybe-free pattern as DestroyFieldInfos. dgce always runs on self, and
    /// only bit 0 of flags leads to delete.
    /// </summary>
    internal unsafe static void* DestroyImageData(global::UGC.UGImageData* self, uint flags)
    {
        // dgce has to run before the delete below, while self still points to live memory.
        dgce(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        // self is returned even after it has been freed, so it must not be read through when flags
        // had bit 0 set.
        return self;
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets avrp.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsD()
    {
        long handler = avrp;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets avsj.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsE()
    {
        long handler = avsj;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets avvt.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsF()
    {
        long handler = avvt;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets avxb.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsG()
    {
        long handler = avxb;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets avyj.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsH()
    {
        long handler = avyj;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets avzj.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsI()
    {
        long handler = avzj;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets awar.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsJ()
    {
        long handler = awar;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets awbr.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsK()
    {
        long handler = awbr;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets awcz.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsL()
    {
        long handler = awcz;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets awfh.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsM()
    {
        long handler = awfh;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets awgb.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsN()
    {
        long handler = awgb;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Seven signal calls in the shared order. Each call gets axed.
    /// </summary>
    internal unsafe static void RaiseDefaultSignalsO()
    {
        long handler = axed;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Reinterprets both fyq pointers as Iterator216 and lets ctzb do the work. It then returns
    /// self so the call can be chained. No check is made that the two differ.
    /// </summary>
    internal unsafe static global::NativeLayouts.fyq* AddAssignFyq(global::NativeLayouts.fyq* self, global::NativeLayouts.fyq* other)
    {
        ctzb((global::NativeLayouts2.Iterator216*)self, (global::NativeLayouts2.Iterator216*)other);
        return self;
    }

    /// <summary>
    /// Same cast-and-forward shape as AddAssignFyq, but through ctzd. self comes back as the
    /// result.
    /// </summary>
    internal unsafe static global::NativeLayouts.fyq* AssignFyq(global::NativeLayouts.fyq* self, global::NativeLayouts.fyq* other)
    {
        ctzd((global::NativeLayouts2.Iterator216*)self, (global::NativeLayouts2.Iterator216*)other);
        return self;
    }

    /// <summary>
    /// Works on fyr through its Iterator88 view with ctzg and returns self.
    /// </summary>
    internal unsafe static global::NativeLayouts.fyr* AddAssignFyr(global::NativeLayouts.fyr* self, global::NativeLayouts.fyr* other)
    {
        ctzg((global::NativeLayouts2.Iterator88*)self, (global::NativeLayouts2.Iterator88*)other);
        return self;
    }

    /// <summary>
    /// Assignment counterpart for fyr: ctzi on the Iterator88 views, then self is returned.
    /// </summary>
    internal unsafe static global::NativeLayouts.fyr* AssignFyr(global::NativeLayouts.fyr* self, global::NativeLayouts.fyr* other)
    {
        ctzi((global::NativeLayouts2.Iterator88*)self, (global::NativeLayouts2.Iterator88*)other);
        return self;
    }

    /// <summary>
    /// fys is treated as Iterator32. ctzk receives both pointers, and self is returned.
    /// </summary>
    internal unsafe static global::NativeLayouts.fys* AddAssignFys(global::NativeLayouts.fys* self, global::NativeLayouts.fys* other)
    {
        ctzk((global::NativeLayouts2.Iterator32*)self, (global::NativeLayouts2.Iterator32*)other);
        return self;
    }

    /// <summary>
    /// Assignment for fys through ctzm on the Iterator32 views. The result is self.
    /// </summary>
    internal unsafe static global::NativeLayouts.fys* AssignFys(global::NativeLayouts.fys* self, global::NativeLayouts.fys* other)
    {
        ctzm((global::NativeLayouts2.Iterator32*)self, (global::NativeLayouts2.Iterator32*)other);
        return self;
    }

    /// <summary>
    /// fyt is handled as Iterator48 by ctzo, and self is returned.
    /// </summary>
    internal unsafe static global::NativeLayouts.fyt* AddAssignFyt(global::NativeLayouts.fyt* self, global::NativeLayouts.fyt* other)
    {
        ctzo((global::NativeLayouts2.Iterator48*)self, (global::NativeLayouts2.Iterator48*)other);
        return self;
    }

    /// <summary>
    /// Assignment for fyt through ctzq. Like the others, it does no self-assignment test of its
    /// own.
    /// </summary>
    internal unsafe static global::NativeLayouts.fyt* AssignFyt(global::NativeLayouts.fyt* self, global::NativeLayouts.fyt* other)
    {
        ctzq((global::NativeLayouts2.Iterator48*)self, (global::NativeLayouts2.Iterator48*)other);
        return self;
    }

    /// <summary>
    /// NativeCell is reinterpreted as NativeBuffer for ctzx, and self is returned.
    /// </summary>
    internal unsafe static global::NativeLayouts.NativeCell* AddAssignFyd(global::NativeLayouts.NativeCell* self, global::NativeLayouts.NativeCell* other)
    {
        ctzx((global::NativeLayouts2.NativeBuffer*)self, (global::NativeLayouts2.NativeBuffer*)other);
        return self;
    }

    /// <summary>
    /// Assignment for NativeCell through ctzz on the NativeBuffer views.
    /// </summary>
    internal unsafe static global::NativeLayouts.NativeCell* AssignFyd(global::NativeLayouts.NativeCell* self, global::NativeLayouts.NativeCell* other)
    {
        ctzz((global::NativeLayouts2.NativeBuffer*)self, (global::NativeLayouts2.NativeBuffer*)other);
        return self;
    }

    /// <summary>
    /// Uses cuck on GaleChunk views. AssignFyv below calls the same cuck, so both types share one
    /// assignment routine.
    /// </summary>
    internal unsafe static global::NativeLayouts.OpaqueRecord16Idx123* AssignFyu(global::NativeLayouts.OpaqueRecord16Idx123* self, global::NativeLayouts.OpaqueRecord16Idx123* other)
    {
        cuck((global::NativeLayouts2.GaleChunk*)self, (global::NativeLayouts2.GaleChunk*)other);
        return self;
    }

    /// <summary>
    /// The LayerInfo address is passed as an OgdcUnicodeString, so the string is read from the
    /// start of LayerInfo. Anything stored after it is not touched here.
    /// </summary>
    internal unsafe static void ReleaseLayerInfoString(global::UGC.UGGeoLegend.LayerInfo* self)
    {
        FreeUnicodeString((global::NativeLayouts.OgdcUnicodeString*)self);
    }

    /// <summary>
    /// Calls cuao on the Iterator216 view. DestroyFyw calls the same routine directly on an
    /// Iterator216.
    /// </summary>
    internal unsafe static void DestroyFyq(global::NativeLayouts.fyq* self)
    {
        cuao((global::NativeLayouts2.Iterator216*)self);
    }

    /// <summary>
    /// Calls cuay on the Iterator88 view, the same call DestroyFyx makes.
    /// </summary>
    internal unsafe static void DestroyFyr(global::NativeLayouts.fyr* self)
    {
        cuay((global::NativeLayouts2.Iterator88*)self);
    }

    /// <summary>
    /// Calls cubh on the Iterator32 view, shared with DestroyFyy.
    /// </summary>
    internal unsafe static void DestroyFys(global::NativeLayouts.fys* self)
    {
        cubh((global::NativeLayouts2.Iterator32*)self);
    }

    /// <summary>
    /// Calls cubq on the Iterator48 view, shared with DestroyFyz.
    /// </summary>
    internal unsafe static void DestroyFyt(global::NativeLayouts.fyt* self)
    {
        cubq((global::NativeLayouts2.Iterator48*)self);
    }

    /// <summary>
    /// Same body as AssignFyu: cuck on GaleChunk views, then self is returned.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fyv* AssignFyv(global::NativeLayouts2.fyv* self, global::NativeLayouts2.fyv* right)
    {
        cuck((global::NativeLayouts2.GaleChunk*)self, (global::NativeLayouts2.GaleChunk*)right);
        return self;
    }

    /// <summary>
    /// Frees the block whose address is stored in the first 8 bytes of self. self itself is not
    /// freed, and its stored address is not cleared, so a second call would pass the same address
    /// again.
    /// </summary>
    internal unsafe static void FreeFzd(global::NativeLayouts2.fzd* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Frees the address held in the first 8 bytes of self. That word is left as it was afterward.
    /// </summary>
    internal unsafe static void FreeFze(global::NativeLayouts2.fze* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Same as FreeFzd: only the pointed-to block is released, and self keeps the old address.
    /// </summary>
    internal unsafe static void FreeFzf(global::NativeLayouts2.fzf* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Releases the block addressed by the first word of self, and does nothing else.
    /// </summary>
    internal unsafe static void FreeFzg(global::NativeLayouts2.fzg* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Releases the block addressed by the first word of self.
    /// </summary>
    internal unsafe static void FreeFzh(global::NativeLayouts2.fzh* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// TextureEntry gets the same treatment: its first word is passed to delete.
    /// </summary>
    internal unsafe static void FreeFzi(global::NativeLayouts2.TextureEntry* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// The first word of the EventSpan is passed to delete. The EventSpan memory stays.
    /// </summary>
    internal unsafe static void FreeFzj(global::NativeLayouts2.EventSpan* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Copies only the first 8 bytes from self into result and returns result. Any bytes after the
    /// first word are not copied.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorBase* CopyFywToFye(global::NativeLayouts2.Iterator216* self, global::NativeLayouts2.IteratorBase* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Runs cuao directly, the routine DestroyFyq reaches through a cast.
    /// </summary>
    internal unsafe static void DestroyFyw(global::NativeLayouts2.Iterator216* self)
    {
        cuao(self);
    }

    /// <summary>
    /// Frees the block addressed by the first word of self.
    /// </summary>
    internal unsafe static void FreeFzm(global::NativeLayouts2.fzm* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// The body is empty, so neither argument is read or changed.
    /// </summary>
    internal unsafe static void NoOpFzmFzn(global::NativeLayouts2.fzm* self, global::NativeLayouts2.EntryAllocator304* allocator)
    {
    }

    /// <summary>
    /// Returns the allocator argument. self is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.EntryAllocator304* IdentityFzn(global::NativeLayouts2.fzm* self, global::NativeLayouts2.EntryAllocator304* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns the second argument, other, not self.
    /// </summary>
    internal unsafe static global::NativeLayouts2.EntryAllocator304* IdentityFznPair(global::NativeLayouts2.EntryAllocator304* self, global::NativeLayouts2.EntryAllocator304* other)
    {
        return other;
    }

    /// <summary>
    /// Copies the first word from the Iterator88 into result and returns result.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorBase88* CopyFyxToFyf(global::NativeLayouts2.Iterator88* self, global::NativeLayouts2.IteratorBase88* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Calls cuay, matching DestroyFyr.
    /// </summary>
    internal unsafe static void DestroyFyx(global::NativeLayouts2.Iterator88* self)
    {
        cuay(self);
    }

    /// <summary>
    /// Frees the block addressed by the first word of self.
    /// </summary>
    internal unsafe static void FreeFzq(global::NativeLayouts2.fzq* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Empty: neither argument is read or changed.
    /// </summary>
    internal unsafe static void NoOpFzqFzr(global::NativeLayouts2.fzq* self, global::NativeLayouts2.NodeAllocator216Base* allocator)
    {
    }

    /// <summary>
    /// Returns the allocator argument. self is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.NodeAllocator216Base* IdentityFzr(global::NativeLayouts2.fzq* self, global::NativeLayouts2.NodeAllocator216Base* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns other; self is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.NodeAllocator216Base* IdentityFzrPair(global::NativeLayouts2.NodeAllocator216Base* self, global::NativeLayouts2.NodeAllocator216Base* other)
    {
        return other;
    }

    /// <summary>
    /// Copies the first word of the Iterator32 into the IteratorBase48 result and returns result.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorBase48* CopyFyyToFyg(global::NativeLayouts2.Iterator32* self, global::NativeLayouts2.IteratorBase48* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Calls cubh, matching DestroyFys.
    /// </summary>
    internal unsafe static void DestroyFyy(global::NativeLayouts2.Iterator32* self)
    {
        cubh(self);
    }

    /// <summary>
    /// Frees the block addressed by the first word of self.
    /// </summary>
    internal unsafe static void FreeFzu(global::NativeLayouts2.fzu* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Empty body; the arguments are not used.
    /// </summary>
    internal unsafe static void NoOpFzuFzv(global::NativeLayouts2.fzu* self, global::NativeLayouts2.Allocator322* allocator)
    {
    }

    /// <summary>
    /// Returns allocator unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Allocator322* IdentityFzv(global::NativeLayouts2.fzu* self, global::NativeLayouts2.Allocator322* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns other, so the second of the two pointers wins.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Allocator322* IdentityFzvPair(global::NativeLayouts2.Allocator322* self, global::NativeLayouts2.Allocator322* other)
    {
        return other;
    }

    /// <summary>
    /// Copies the first word of the Iterator48 into result, which is returned.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorBase32* CopyFyzToFyh(global::NativeLayouts2.Iterator48* self, global::NativeLayouts2.IteratorBase32* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Calls cubq, matching DestroyFyt.
    /// </summary>
    internal unsafe static void DestroyFyz(global::NativeLayouts2.Iterator48* self)
    {
        cubq(self);
    }

    /// <summary>
    /// Frees the block addressed by the first word of self.
    /// </summary>
    internal unsafe static void FreeFzy(global::NativeLayouts2.fzy* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Empty body; the arguments are not used.
    /// </summary>
    internal unsafe static void NoOpFzyFzz(global::NativeLayouts2.fzy* self, global::NativeLayouts2.fzz* allocator)
    {
    }

    /// <summary>
    /// Returns allocator unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fzz* IdentityFzz(global::NativeLayouts2.fzy* self, global::NativeLayouts2.fzz* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns other, the second argument.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fzz* IdentityFzzPair(global::NativeLayouts2.fzz* self, global::NativeLayouts2.fzz* other)
    {
        return other;
    }

    /// <summary>
    /// Copies the first word of the NativeBuffer into the fyi result and returns result.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fyi* CopyFzaToFyi(global::NativeLayouts2.NativeBuffer* self, global::NativeLayouts2.fyi* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// The same first-word copy as CopyFzaToFyi, into an IteratorEquality that EqualFyj can then
    /// compare.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorEquality* CopyFzaToFyj(global::NativeLayouts2.NativeBuffer* self, global::NativeLayouts2.IteratorEquality* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Calls cucc on the buffer.
    /// </summary>
    internal unsafe static void DestroyFza(global::NativeLayouts2.NativeBuffer* self)
    {
        cucc(self);
    }

    /// <summary>
    /// Frees the block addressed by the first word of self.
    /// </summary>
    internal unsafe static void FreeGab(global::NativeLayouts2.gab* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Empty body; the arguments are not used.
    /// </summary>
    internal unsafe static void NoOpGabGac(global::NativeLayouts2.gab* self, global::NativeLayouts2.Allocator882* allocator)
    {
    }

    /// <summary>
    /// Returns allocator unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Allocator882* IdentityGac(global::NativeLayouts2.gab* self, global::NativeLayouts2.Allocator882* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns other, the second argument.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Allocator882* IdentityGacPair(global::NativeLayouts2.Allocator882* self, global::NativeLayouts2.Allocator882* other)
    {
        return other;
    }

    /// <summary>
    /// Frees the block addressed by the first word of the GaleSpan.
    /// </summary>
    internal unsafe static void FreeGae(global::NativeLayouts2.GaleSpan* self)
    {
        delete(*(long*)self);
    }

    /// <summary>
    /// Returns allocator; the GaleSpan is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Allocator482* IdentityGaf(global::NativeLayouts2.GaleSpan* self, global::NativeLayouts2.Allocator482* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns other, the second argument.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Allocator482* IdentityGafPair(global::NativeLayouts2.Allocator482* self, global::NativeLayouts2.Allocator482* other)
    {
        return other;
    }

    /// <summary>
    /// Reads the node address stored in self and returns the address 16 bytes past it as a
    /// LayerInfo pointer. For example, a stored 0x1000 gives 0x1010. Nothing is dereferenced beyond
    /// the first word of self, so a null node gives address 16, not null.
    /// </summary>
    internal unsafe static global::UGC.UGGeoLegend.LayerInfo* LayerInfoFromFyi(global::NativeLayouts2.fyi* self)
    {
        return (global::UGC.UGGeoLegend.LayerInfo*)(*(long*)self + 16L);
    }

    /// <summary>
    /// Two iterators are equal when their first 8 bytes, the stored node address, match. Anything
    /// after that word is not compared.
    /// </summary>
    internal unsafe static bool EqualFyj(global::NativeLayouts2.IteratorEquality* self, global::NativeLayouts2.IteratorEquality* right)
    {
        return *(long*)self == *(long*)right;
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fzl* IdentityFzl(global::NativeLayouts2.fzl* self)
    {
        return self;
    }

    /// <summary>
    /// Frees node in one delete call. self is not read.
    /// </summary>
    internal unsafe static void FreeFzmNode(global::NativeLayouts2.fzm* self, global::NativeLayouts2.Entry304* node)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts2.EntryAllocator304* IdentityFznSingle(global::NativeLayouts2.EntryAllocator304* self)
    {
        return self;
    }

    /// <summary>
    /// Returns self. right is not read.
    /// </summary>
    internal unsafe static global::NativeLayouts2.EntryAllocator304* IdentityFznWithAlloc(global::NativeLayouts2.EntryAllocator304* self, global::NativeLayouts2.gah* right)
    {
        return self;
    }

    /// <summary>
    /// Returns self. The allocator argument is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gah* IdentityGah(global::NativeLayouts2.gah* self, global::NativeLayouts2.gah* allocator)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the node as a pointer to an Entry304 pointer, so its first word can be read or
    /// written as a link. No memory is touched by the cast.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Entry304** CastGagNode(global::NativeLayouts2.Entry304* node)
    {
        return (global::NativeLayouts2.Entry304**)node;
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fzp* IdentityFzp(global::NativeLayouts2.fzp* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the Node216 in one delete call. self is ignored.
    /// </summary>
    internal unsafe static void FreeFzqNode(global::NativeLayouts2.fzq* self, global::NativeLayouts2.Node216* node)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.NodeAllocator216Base* IdentityFzrSingle(global::NativeLayouts2.NodeAllocator216Base* self)
    {
        return self;
    }

    /// <summary>
    /// Returns self. right is not read.
    /// </summary>
    internal unsafe static global::NativeLayouts2.NodeAllocator216Base* IdentityFzrWithAlloc(global::NativeLayouts2.NodeAllocator216Base* self, global::NativeLayouts2.NodeAllocator216* right)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.NodeAllocator216* IdentityGal(global::NativeLayouts2.NodeAllocator216* self, global::NativeLayouts2.NodeAllocator216* allocator)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the node so its first word can be used as a Node216 pointer.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node216** CastGakNode(global::NativeLayouts2.Node216* node)
    {
        return (global::NativeLayouts2.Node216**)node;
    }

    internal unsafe static global::NativeLayouts2.fzt* IdentityFzt(global::NativeLayouts2.fzt* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the Node32 in one delete call. self is ignored.
    /// </summary>
    internal unsafe static void FreeFzuNode(global::NativeLayouts2.fzu* self, global::NativeLayouts2.Node32* node)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.Allocator322* IdentityFzvSingle(global::NativeLayouts2.Allocator322* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.Allocator322* IdentityFzvWithAlloc(global::NativeLayouts2.Allocator322* self, global::NativeLayouts2.gap* right)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gap* IdentityGap(global::NativeLayouts2.gap* self, global::NativeLayouts2.gap* allocator)
    {
        return self;
    }

    /// <summary>
    /// Views the node's first word as a Node32 pointer. Nothing is read by the cast.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node32** CastGaoNode(global::NativeLayouts2.Node32* node)
    {
        return (global::NativeLayouts2.Node32**)node;
    }

    internal unsafe static global::NativeLayouts2.fzx* IdentityFzx(global::NativeLayouts2.fzx* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the gas node in one delete call. self is ignored.
    /// </summary>
    internal unsafe static void FreeFzyNode(global::NativeLayouts2.fzy* self, global::NativeLayouts2.gas* node)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.fzz* IdentityFzzSingle(global::NativeLayouts2.fzz* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.fzz* IdentityFzzWithAlloc(global::NativeLayouts2.fzz* self, global::NativeLayouts2.gat* right)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gat* IdentityGat(global::NativeLayouts2.gat* self, global::NativeLayouts2.gat* allocator)
    {
        return self;
    }

    /// <summary>
    /// Views the node's first word as a gas pointer.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gas** CastGasNode(global::NativeLayouts2.gas* node)
    {
        return (global::NativeLayouts2.gas**)node;
    }

    /// <summary>
    /// Copies the first word of the NativeBuffer into the gaw result and returns result, like
    /// CopyFzaToFyi.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gaw* CopyFzaToGaw(global::NativeLayouts2.NativeBuffer* self, global::NativeLayouts2.gaw* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Frees the Node88 in one delete call. self is ignored.
    /// </summary>
    internal unsafe static void FreeGabNode(global::NativeLayouts2.gab* self, global::NativeLayouts2.Node88* node)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.Allocator882* IdentityGacSingle(global::NativeLayouts2.Allocator882* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.Allocator882* IdentityGacWithAlloc(global::NativeLayouts2.Allocator882* self, global::NativeLayouts2.gay* right)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gay* IdentityGay(global::NativeLayouts2.gay* self, global::NativeLayouts2.gay* allocator)
    {
        return self;
    }

    /// <summary>
    /// Views the node's first word as a Node88 pointer.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node88** CastGaxNode(global::NativeLayouts2.Node88* node)
    {
        return (global::NativeLayouts2.Node88**)node;
    }

    /// <summary>
    /// Copies the first word of the GaleChunk into result and returns result.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gbb* CopyFzbToGbb(global::NativeLayouts2.GaleChunk* self, global::NativeLayouts2.gbb* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Returns comparer. The GaleChunk is not read.
    /// </summary>
    internal unsafe static global::NativeLayouts2.PointerLessComparer* IdentityAkp(global::NativeLayouts2.GaleChunk* self, global::NativeLayouts2.PointerLessComparer* comparer)
    {
        return comparer;
    }

    /// <summary>
    /// Returns comparer. The TextureEntry is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.PointerLessComparer* IdentityAkpFromFzi(global::NativeLayouts2.TextureEntry* self, global::NativeLayouts2.PointerLessComparer* comparer)
    {
        return comparer;
    }

    /// <summary>
    /// Empty body; the arguments are not used.
    /// </summary>
    internal unsafe static void NoOpFziAkp(global::NativeLayouts2.TextureEntry* self, global::NativeLayouts2.PointerLessComparer* comparer)
    {
    }

    /// <summary>
    /// Empty body; the arguments are not used.
    /// </summary>
    internal unsafe static void NoOpGaeGaf(global::NativeLayouts2.GaleSpan* self, global::NativeLayouts2.Allocator482* allocator)
    {
    }

    /// <summary>
    /// Frees the Node48 in one delete call. self is ignored.
    /// </summary>
    internal unsafe static void FreeGaeNode(global::NativeLayouts2.GaleSpan* self, global::NativeLayouts2.Node48* node)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.Allocator482* IdentityGafSingle(global::NativeLayouts2.Allocator482* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.Allocator482* IdentityGafWithAlloc(global::NativeLayouts2.Allocator482* self, global::NativeLayouts2.gbd* right)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gbd* IdentityGbd(global::NativeLayouts2.gbd* self, global::NativeLayouts2.gbd* allocator)
    {
        return self;
    }

    /// <summary>
    /// Clears the stored node address to zero and returns self. Methods that read the word as a
    /// node address, such as LayerInfoFromFyi, then see address 0.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fyi* ResetFyi(global::NativeLayouts2.fyi* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Stores node as the iterator's only word. list is not read, so nothing ties the iterator to a
    /// container here.
    /// </summary>
    internal unsafe static global::NativeLayouts2.fyi* InitFyiFromNode(global::NativeLayouts2.fyi* self, global::NativeLayouts2.Node88* node, global::NativeLayouts2.gba* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Same as InitFyiFromNode: the node address goes into the first word, and list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorEquality* InitFyjFromNode(global::NativeLayouts2.IteratorEquality* self, global::NativeLayouts2.Node88* node, global::NativeLayouts2.gba* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Copies the stored node address from the IteratorEquality into the NodeIteratorPointer and
    /// returns result.
    /// </summary>
    internal unsafe static global::NativeLayouts2.NodeIteratorPointer* CopyFyjToFyk(global::NativeLayouts2.IteratorEquality* self, global::NativeLayouts2.NodeIteratorPointer* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Same 16-byte offset from the stored node address as LayerInfoFromFyi, but read through an
    /// IteratorEquality.
    /// </summary>
    internal unsafe static global::UGC.UGGeoLegend.LayerInfo* LayerInfoFromFyj(global::NativeLayouts2.IteratorEquality* self)
    {
        return (global::UGC.UGGeoLegend.LayerInfo*)(*(long*)self + 16L);
    }

    /// <summary>
    /// Returns the stored first word as a Node88 pointer. ReadFykNode and InitFykFromNode use the
    /// same word, so a value stored by one is read back unchanged by the other.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node88* ReadFykNode(global::NativeLayouts2.NodeIteratorPointer* self)
    {
        return (global::NativeLayouts2.Node88*)(*(long*)self);
    }

    /// <summary>
    /// Stores the Entry304 node address in the first word. list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Pointer216* InitFzkFromNode(global::NativeLayouts2.Pointer216* self, global::NativeLayouts2.Entry304* node, global::NativeLayouts2.gaj* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Stores the Entry304 address in the IteratorBase, matching InitFzkFromNode.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorBase* InitFyeFromNode(global::NativeLayouts2.IteratorBase* self, global::NativeLayouts2.Entry304* node, global::NativeLayouts2.gaj* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Stores the Node216 address in the first word. list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Pointer88* InitFzoFromNode(global::NativeLayouts2.Pointer88* self, global::NativeLayouts2.Node216* node, global::NativeLayouts2.gan* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal unsafe static global::NativeLayouts2.IteratorBase88* InitFyfFromNode(global::NativeLayouts2.IteratorBase88* self, global::NativeLayouts2.Node216* node, global::NativeLayouts2.gan* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Stores the Node32 address in the first word. list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Pointer48* InitFzsFromNode(global::NativeLayouts2.Pointer48* self, global::NativeLayouts2.Node32* node, global::NativeLayouts2.gar* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal unsafe static global::NativeLayouts2.IteratorBase48* InitFygFromNode(global::NativeLayouts2.IteratorBase48* self, global::NativeLayouts2.Node32* node, global::NativeLayouts2.gar* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Stores the gas node address in the first word. list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Pointer32* InitFzwFromNode(global::NativeLayouts2.Pointer32* self, global::NativeLayouts2.gas* node, global::NativeLayouts2.gav* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal unsafe static global::NativeLayouts2.IteratorBase32* InitFyhFromNode(global::NativeLayouts2.IteratorBase32* self, global::NativeLayouts2.gas* node, global::NativeLayouts2.gav* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Gets an Entry304 from cuhk, passing two zero arguments, and returns whatever cuhk returns.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Entry304* AllocateGagNodes(global::NativeLayouts2.fzm* self)
    {
        return cuhk(self, 0L, 0L);
    }

    /// <summary>
    /// node is freed in one delete call, whatever count is, and self is not read.
    /// </summary>
    internal unsafe static void FreeFznNodes(global::NativeLayouts2.EntryAllocator304* self, global::NativeLayouts2.Entry304* node, ulong count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Returns other, the second argument.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gah* IdentityGahPair(global::NativeLayouts2.gah* self, global::NativeLayouts2.gah* other)
    {
        return other;
    }

    internal unsafe static global::NativeLayouts2.gah* IdentityGahSingle(global::NativeLayouts2.gah* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gah* IdentityGahWithAlloc(global::NativeLayouts2.gah* self, global::NativeLayouts2.gah* other)
    {
        return self;
    }

    /// <summary>
    /// Gets a Node216 from cuhm with two zero arguments.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node216* AllocateGakNodes(global::NativeLayouts2.fzq* self)
    {
        return cuhm(self, 0L, 0L);
    }

    /// <summary>
    /// One delete of node, whatever count is.
    /// </summary>
    internal unsafe static void FreeFzrNodes(global::NativeLayouts2.NodeAllocator216Base* self, global::NativeLayouts2.Node216* node, ulong count)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.NodeAllocator216* IdentityGalPair(global::NativeLayouts2.NodeAllocator216* self, global::NativeLayouts2.NodeAllocator216* other)
    {
        return other;
    }

    internal unsafe static global::NativeLayouts2.NodeAllocator216* IdentityGalSingle(global::NativeLayouts2.NodeAllocator216* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.NodeAllocator216* IdentityGalWithAlloc(global::NativeLayouts2.NodeAllocator216* self, global::NativeLayouts2.NodeAllocator216* other)
    {
        return self;
    }

    /// <summary>
    /// Gets a Node32 from cuho with two zero arguments.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node32* AllocateGaoNodes(global::NativeLayouts2.fzu* self)
    {
        return cuho(self, 0L, 0L);
    }

    /// <summary>
    /// One delete of node, whatever count is.
    /// </summary>
    internal unsafe static void FreeFzvNodes(global::NativeLayouts2.Allocator322* self, global::NativeLayouts2.Node32* node, ulong count)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.gap* IdentityGapPair(global::NativeLayouts2.gap* self, global::NativeLayouts2.gap* other)
    {
        return other;
    }

    internal unsafe static global::NativeLayouts2.gap* IdentityGapSingle(global::NativeLayouts2.gap* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gap* IdentityGapWithAlloc(global::NativeLayouts2.gap* self, global::NativeLayouts2.gap* other)
    {
        return self;
    }

    /// <summary>
    /// Gets a gas node from cuhq with two zero arguments.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gas* AllocateGasNodes(global::NativeLayouts2.fzy* self)
    {
        return cuhq(self, 0L, 0L);
    }

    /// <summary>
    /// One delete of node, whatever count is.
    /// </summary>
    internal unsafe static void FreeFzzNodes(global::NativeLayouts2.fzz* self, global::NativeLayouts2.gas* node, ulong count)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.gat* IdentityGatPair(global::NativeLayouts2.gat* self, global::NativeLayouts2.gat* other)
    {
        return other;
    }

    internal unsafe static global::NativeLayouts2.gat* IdentityGatSingle(global::NativeLayouts2.gat* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gat* IdentityGatWithAlloc(global::NativeLayouts2.gat* self, global::NativeLayouts2.gat* other)
    {
        return self;
    }

    /// <summary>
    /// Gets a Node88 from cuhs with two zero arguments.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node88* AllocateGaxNodes(global::NativeLayouts2.gab* self)
    {
        return cuhs(self, 0L, 0L);
    }

    /// <summary>
    /// One delete of node, whatever count is.
    /// </summary>
    internal unsafe static void FreeGacNodes(global::NativeLayouts2.Allocator882* self, global::NativeLayouts2.Node88* node, ulong count)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.gay* IdentityGayPair(global::NativeLayouts2.gay* self, global::NativeLayouts2.gay* other)
    {
        return other;
    }

    internal unsafe static global::NativeLayouts2.gay* IdentityGaySingle(global::NativeLayouts2.gay* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gay* IdentityGayWithAlloc(global::NativeLayouts2.gay* self, global::NativeLayouts2.gay* other)
    {
        return self;
    }

    /// <summary>
    /// Returns the address stored in the first word of self, retyped. The block at that address is
    /// not read.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node48** HeadOfFzb(global::NativeLayouts2.GaleChunk* self)
    {
        return (global::NativeLayouts2.Node48**)(*(long*)self);
    }

    /// <summary>
    /// The stored address plus 16 bytes, retyped as a Node48 slot pointer. If the stored address is
    /// 0x2000, the result is 0x2010, and nothing is dereferenced.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node48** SentinelOfFzb(global::NativeLayouts2.GaleChunk* self)
    {
        return (global::NativeLayouts2.Node48**)(*(long*)self + 16L);
    }

    /// <summary>
    /// The stored address plus 8 bytes, retyped in the same way. It lies between the two slots
    /// returned by HeadOfFzb and SentinelOfFzb.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node48** SizeSlotOfFzb(global::NativeLayouts2.GaleChunk* self)
    {
        return (global::NativeLayouts2.Node48**)(*(long*)self + 8L);
    }

    /// <summary>
    /// One delete of node, whatever count is.
    /// </summary>
    internal unsafe static void FreeGafNodes(global::NativeLayouts2.Allocator482* self, global::NativeLayouts2.Node48* node, ulong count)
    {
        delete((void*)node);
    }

    internal unsafe static global::NativeLayouts2.gbd* IdentityGbdPair(global::NativeLayouts2.gbd* self, global::NativeLayouts2.gbd* other)
    {
        return other;
    }

    internal unsafe static global::NativeLayouts2.gbd* IdentityGbdSingle(global::NativeLayouts2.gbd* self)
    {
        return self;
    }

    internal unsafe static global::NativeLayouts2.gbd* IdentityGbdWithAlloc(global::NativeLayouts2.gbd* self, global::NativeLayouts2.gbd* other)
    {
        return self;
    }

    /// <summary>
    /// Views the node's first word as a Node48 pointer.
    /// </summary>
    internal unsafe static global::NativeLayouts2.Node48** CastGbcNode(global::NativeLayouts2.Node48* node)
    {
        return (global::NativeLayouts2.Node48**)node;
    }

    /// <summary>
    /// Sets the stored address to zero and returns self, the same reset that ResetFyi does.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorEquality* ResetFyj(global::NativeLayouts2.IteratorEquality* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Stores the Node88 address in the first word, the word that ReadFykNode reads back.
    /// </summary>
    internal unsafe static global::NativeLayouts2.NodeIteratorPointer* InitFykFromNode(global::NativeLayouts2.NodeIteratorPointer* self, global::NativeLayouts2.Node88* node, global::NativeLayouts2.gba* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Stores the Entry304 address in the first word. list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.IteratorRef* InitFymFromNode(global::NativeLayouts2.IteratorRef* self, global::NativeLayouts2.Entry304* node, global::NativeLayouts2.gaj* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal unsafe static global::NativeLayouts2.IteratorRef88* InitFynFromNode(global::NativeLayouts2.IteratorRef88* self, global::NativeLayouts2.Node216* node, global::NativeLayouts2.gan* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal unsafe static global::NativeLayouts2.IteratorRef48* InitFyoFromNode(global::NativeLayouts2.IteratorRef48* self, global::NativeLayouts2.Node32* node, global::NativeLayouts2.gar* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal unsafe static global::NativeLayouts2.IteratorRef32* InitFypFromNode(global::NativeLayouts2.IteratorRef32* self, global::NativeLayouts2.gas* node, global::NativeLayouts2.gav* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Stores the Node88 address in the gaw's first word. list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gaw* InitGawFromNode(global::NativeLayouts2.gaw* self, global::NativeLayouts2.Node88* node, global::NativeLayouts2.gba* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Stores the Node48 address in the gbb's first word. list is ignored.
    /// </summary>
    internal unsafe static global::NativeLayouts2.gbb* InitGbbFromNode(global::NativeLayouts2.gbb* self, global::NativeLayouts2.Node48* node, global::NativeLayouts2.NativeBlock16Bytes61* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Compares only the first 8 bytes of each block, so two blocks that differ only after their
    /// first word count as equal.
    /// </summary>
    internal unsafe static bool EqualFyl(global::NativeLayouts2.NativeBlock8Part76* self, global::NativeLayouts2.NativeBlock8Part76* right)
    {
        return *(long*)self == *(long*)right;
    }

    /// <summary>
    /// Exact negation of EqualFyl over the same first word.
    /// </summary>
    internal unsafe static bool NotEqualFyl(global::NativeLayouts2.NativeBlock8Part76* self, global::NativeLayouts2.NativeBlock8Part76* right)
    {
        return *(long*)self != *(long*)right;
    }

    /// <summary>
    /// node is freed in one delete call. Neither count nor self changes what happens.
    /// </summary>
    internal unsafe static void FreeGahNodes(global::NativeLayouts2.gah* self, global::NativeLayouts2.Entry304* node, ulong count)
    {
        delete((void*)node);
    }
}
