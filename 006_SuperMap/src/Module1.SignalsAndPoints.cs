/*
 * Seven more signal registrations, plus construction helpers for arrays of OgdcPoint and
 * OgdcPoint3D. CopyPointRange and CopyPoint3DRange pass the start, count and allocator to cyls and
 * cymx, adding a zero and a fresh _Nonscalar_ptr_iterator_tag. Each AssignPoint routine
 * initializes one element in place through dffx or dgea inside a try block. It passes the
 * element's address to delete only if that call throws, and the exception then carries on. Two
 * iterator advances move a stored address 24 bytes per step.
 */
using System.Windows.Forms;
using NativeLayouts;
using NativeLayouts2;

internal partial class Module1
{
    internal static unsafe void RegisterSignalHandlers07()
    {
        // bbhx is read once and installed for all seven signal numbers. The previous handlers that
        // signal returns are not kept.
        long prev_handler = bbhx;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers08()
    {
        // Same registration with the value in bbjy.
        long prev_handler = bbjy;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers09()
    {
        // Same registration with the value in bbme.
        long prev_handler = bbme;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers10()
    {
        // Same registration with the value in bbnc.
        long prev_handler = bbnc;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers11()
    {
        // Same registration with the value in bboa.
        long prev_handler = bboa;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers12()
    {
        // Same registration with the value in bbqc.
        long prev_handler = bbqc;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void CopyPointRange(OgdcPoint* _First, ulong _Count, PointIterator* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Ptag = new _Nonscalar_ptr_iterator_tag();
        // The 0L and the empty tag are fixed. Only _First, _Count and _Al vary between calls.
        cyls(_First, _Count, _Al, 0L, _Ptag);
    }

    /// <summary>
    /// 在指定位置构造点，失败时释放该位置
    /// </summary>
    internal static unsafe void AssignPointWithRollback(PointIterator* allocator, OgdcPoint* _Ptr)
    {
        // constructed turns true only after dffx returns, so the finally block deletes _Ptr only
        // when dffx threw; the exception keeps propagating afterwards.
        bool constructed = false;
        try
        {
            // A null _Ptr skips dffx and still counts as success.
            if (_Ptr != null)
            {
                dffx(_Ptr);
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
    /// Same as AssignPointWithRollback; the PointAllocator argument is never read.
    /// </summary>
    internal static unsafe void AssignPointWithRollbackAlt(PointAllocator* _Al, OgdcPoint* _Ptr)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                dffx(_Ptr);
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
    /// Same in-place dffx step with rollback; only the parameter name differs from the Alt version.
    /// </summary>
    internal static unsafe void AssignPointWithRollbackB(PointAllocator* allocator, OgdcPoint* _Ptr)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                dffx(_Ptr);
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
    /// Moves the stored address by _Off × 24 bytes: an _Off of 2 adds 48, and a negative _Off moves
    /// it back.
    /// </summary>
    internal static unsafe NativeBlock1102* AdvanceGbrIterator(NativeBlock1102* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 24L;
        return iterator;
    }

    /// <summary>
    /// Same 24-byte stride, for a NativeBlock14 iterator.
    /// </summary>
    internal static unsafe NativeBlock14* AdvancePointDbIterator(NativeBlock14* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 24L;
        return iterator;
    }

    internal static unsafe void CopyPoint3DRange(OgdcPoint3D* _First, ulong _Count, Point3DAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Ptag = new _Nonscalar_ptr_iterator_tag();
        // Mirrors CopyPointRange for 3D points, with cymx as the callee.
        cymx(_First, _Count, _Al, 0L, _Ptag);
    }

    internal static unsafe void AssignPoint3DWithRollback(Point3DAllocator* allocator, OgdcPoint3D* _Ptr)
    {
        // Same rollback pattern as AssignPointWithRollback, with dgea as the in-place initializer
        // for the 3D point.
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                dgea(_Ptr);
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

    internal static unsafe OgdcPoint3D* ReturnPoint3DPointer(OgdcPoint3D* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Behaves like AssignPoint3DWithRollback; the OpaqueHandleApv argument is not read.
    /// </summary>
    internal static unsafe void AssignPoint3DWithRollbackAlt(OpaqueHandleApv* _Al, OgdcPoint3D* _Ptr)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                dgea(_Ptr);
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
    /// A further copy of the dgea rollback pattern, differing only in parameter name.
    /// </summary>
    internal static unsafe void AssignPoint3DWithRollbackB(OpaqueHandleApv* allocator, OgdcPoint3D* _Ptr)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                dgea(_Ptr);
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

    internal static unsafe void RegisterSignalHandlers13()
    {
        // Same seven-signal registration, using the value in bbug.
        long prev_handler = bbug;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }
}
