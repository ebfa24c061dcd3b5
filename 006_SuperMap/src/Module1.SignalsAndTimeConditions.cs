/*
 * Six more signal registrations, a disposer for UGQueryDef, and helpers for arrays of
 * UGTimeCondition. CopyTimeConditionRange passes the range bounds, destination and allocator to
 * cysa, adding a zero and an empty tag, and returns cysa's result. The AssignTimeCondition
 * routines copy-construct one element at _Ptr from _V0 through ConstructTimeCondition, and only if
 * that copy throws do they pass _Ptr to delete.
 */
using System.Windows.Forms;
using NativeLayouts;
using NativeLayouts2;
using UGNamespace;

internal partial class Module1
{
    internal static unsafe void RegisterSignalHandlers14()
    {
        // The value in bbvk goes to all seven signal numbers, in the same order as every other
        // registration.
        long prev_handler = bbvk;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers15()
    {
        // Same registration with the value in bbwg.
        long prev_handler = bbwg;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers16()
    {
        // Same registration with the value in bbxc.
        long prev_handler = bbxc;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers17()
    {
        // Same registration with the value in bbys.
        long prev_handler = bbys;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    /// <summary>
    /// 析构查询定义对象，按标志释放内存
    /// </summary>
    internal static unsafe void* DisposeQueryDef(UGQueryDef* queryDef, uint flags)
    {
        // DestructQueryDef always runs. Only bit 0 of flags triggers delete, so a flags value of 0
        // tears the object down but leaves its memory with the caller, and the address is returned
        // either way.
        DestructQueryDef(queryDef);
        if ((flags & 1u) != 0u)
        {
            delete((void*)queryDef);
        }
        return (void*)queryDef;
    }

    /// <summary>
    /// Takes a range but has an empty body, so calling it does nothing to the elements.
    /// </summary>
    internal static unsafe void NoOpTimeConditionPair(NativeBlock192* vector, UGTimeCondition* _First, UGTimeCondition* _Last)
    {
    }

    internal static unsafe UGTimeCondition* ReturnTimeConditionPointer(UGTimeCondition* _Val)
    {
        return _Val;
    }

    internal static unsafe UGTimeCondition* CopyTimeConditionRange(UGTimeCondition* _First, UGTimeCondition* _Last, UGTimeCondition* _Dest, TimeConditionAdapter* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Ptag = new _Nonscalar_ptr_iterator_tag();
        // The result comes straight from cysa. The tag and 0L are fixed, and only the bounds,
        // destination and allocator come from the caller.
        return cysa(_First, _Last, _Dest, _Al, 0L, _Ptag);
    }

    /// <summary>
    /// Returns null whatever pointer is passed.
    /// </summary>
    internal static unsafe UGTimeCondition* NullTimeConditionPointer(UGTimeCondition* _Unused)
    {
        return null;
    }

    /// <summary>
    /// 在指定位置复制构造时间条件，失败时释放该位置
    /// </summary>
    internal static unsafe void AssignTimeConditionWithRollback(TimeConditionAdapter* allocator, UGTimeCondition* _Ptr, UGTimeCondition* _V0)
    {
        // ConstructTimeCondition copies _V0 into _Ptr. If it throws, constructed stays false and _Ptr is passed to
        // delete.
        bool constructed = false;
        try
        {
            // A null _Ptr skips the copy and is still treated as constructed.
            if (_Ptr != null)
            {
                ConstructTimeCondition(_Ptr, _V0);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe UGTimeCondition* ReturnTimeConditionPointerAlt(UGTimeCondition* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same as AssignTimeConditionWithRollback, with a TimeConditionAllocator argument that is not
    /// read.
    /// </summary>
    internal static unsafe void AssignTimeConditionWithRollbackAlt(TimeConditionAllocator* _Al, UGTimeCondition* _Ptr, UGTimeCondition* _V0)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ConstructTimeCondition(_Ptr, _V0);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// A third copy of the rollback pattern, again ignoring the allocator.
    /// </summary>
    internal static unsafe void AssignTimeConditionWithRollbackB(TimeConditionAllocator* allocator, UGTimeCondition* _Ptr, UGTimeCondition* _V0)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ConstructTimeCondition(_Ptr, _V0);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void RegisterSignalHandlers18()
    {
        // Same seven-signal registration, using the value in bbzi.
        long prev_handler = bbzi;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers19()
    {
        // Same seven-signal registration, using the value in bcml.
        long prev_handler = bcml;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }
}
