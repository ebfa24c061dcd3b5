/*
 * Two signal registrations, helpers for arrays of UGMesh and UGMaterial pointers, and a disposer
 * for UGNetCDFDatasetRasterInfo. Mesh iterators hold an element address in their first 8 bytes and
 * advance by 8 bytes per step. The AssignMeshSlot and AssignMaterialSlot routines copy one pointer
 * into a slot inside a try block. Only if that step throws do they pass the slot to delete, and
 * the exception then continues outward. FillMeshRangeCopy passes the vector, result block,
 * position, count and value to cycu and returns the result block it was given.
 */
using System.Windows.Forms;
using NativeLayouts;
using NativeLayouts2;
using UGNamespace;

internal partial class Module1
{
    internal static unsafe void RegisterSignalHandlers04()
    {
        // Handler value taken from bbde and installed for all seven signal numbers.
        long prev_handler = bbde;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe void RegisterSignalHandlers05()
    {
        // Same seven-signal registration, here using the value in bbgk.
        long prev_handler = bbgk;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    internal static unsafe NativeBlock1312* CopyWoIntoGoa(SizedNativeBlock072* source, NativeBlock1312* result)
    {
        *(long*)result = *(long*)source;
        return result;
    }

    internal static unsafe NativeBlock1312* FillMeshRangeCopy(SizedNativeBlock072* vector, NativeBlock1312* result, NativeBlock131 _Where, ulong _Count, UGMesh** _Val)
    {
        // cycu fills result itself; this wrapper only returns the same pointer afterwards.
        cycu(vector, result, _Where, _Count, _Val);
        return result;
    }

    internal static unsafe void NoOpMeshPairWo(SizedNativeBlock072* vector, UGMesh** _First, UGMesh** _Last)
    {
    }

    internal static unsafe void NoOpMaterialPairXs(SizedNativeBlock066* vector, UGMaterial** _First, UGMaterial** _Last)
    {
    }

    internal static unsafe NativeBlock1312* ConstructMeshIterator(NativeBlock1312* iterator, UGMesh** _Parg, _Container_base0* _Pvector)
    {
        *(UGMesh***)iterator = _Parg;
        return iterator;
    }

    /// <summary>
    /// Advances by _Off × 8 bytes, one pointer per step: an offset of 4 moves 32 bytes forward.
    /// </summary>
    internal static unsafe NativeBlock1312* AdvanceMeshIterator(NativeBlock1312* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 8L;
        return iterator;
    }

    /// <summary>
    /// Same 8-byte stride for a NativeBlock131, the type FillMeshRangeCopy takes as its position.
    /// </summary>
    internal static unsafe NativeBlock131* AdvanceDaIterator(NativeBlock131* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 8L;
        return iterator;
    }

    internal static unsafe UGMesh** ReturnMeshSlot(UGMesh** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// 在指定位置构造网格指针，失败时释放该位置
    /// </summary>
    internal static unsafe void AssignMeshSlotWithRollback(MeshAllocator* allocator, UGMesh** _Ptr, UGMesh** _V0)
    {
        // constructed becomes true only after the copy. The finally block therefore deletes _Ptr
        // only when an exception left the slot unfilled, and the exception still propagates
        // afterwards.
        bool constructed = false;
        try
        {
            // A null slot is skipped without error and still counts as constructed.
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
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

    internal static unsafe UGMaterial** ReturnMaterialSlot(UGMaterial** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same rollback pattern as AssignMeshSlotWithRollback, for a UGMaterial pointer slot. The
    /// allocator is never read.
    /// </summary>
    internal static unsafe void AssignMaterialSlotWithRollback(MaterialAllocator2* allocator, UGMaterial** _Ptr, UGMaterial** _V0)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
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

    internal static unsafe UGMesh** ReturnMeshSlotAlt(UGMesh** _Val)
    {
        return _Val;
    }

    internal static unsafe UGMesh** NullMeshSlot(UGMesh** _Unused)
    {
        return null;
    }

    internal static unsafe UGMesh** ReturnMeshSlotRef(UGMesh** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Matches AssignMeshSlotWithRollback apart from the allocator's type, which is not used.
    /// </summary>
    internal static unsafe void AssignMeshSlotWithRollbackAlt(MeshPtrHandle* _Al, UGMesh** _Ptr, UGMesh** _V0)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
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

    internal static unsafe UGMaterial** ReturnMaterialSlotRef(UGMaterial** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Matches AssignMaterialSlotWithRollback; the MaterialAllocator argument is not used.
    /// </summary>
    internal static unsafe void AssignMaterialSlotWithRollbackAlt(MaterialAllocator* _Al, UGMaterial** _Ptr, UGMaterial** _V0)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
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

    internal static unsafe UGMesh** ReturnMeshSlotSource(UGMesh** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// A third copy of the mesh-slot rollback pattern, with a MeshPtrHandle that is not read.
    /// </summary>
    internal static unsafe void AssignMeshSlotWithRollbackB(MeshPtrHandle* allocator, UGMesh** _Ptr, UGMesh** _V0)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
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
    /// A third copy of the material-slot rollback pattern, again ignoring the allocator.
    /// </summary>
    internal static unsafe void AssignMaterialSlotWithRollbackB(MaterialAllocator* allocator, UGMaterial** _Ptr, UGMaterial** _V0)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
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

    internal static unsafe UGMaterial** NullMaterialSlot(UGMaterial** _Unused)
    {
        return null;
    }

    internal static unsafe void RegisterSignalHandlers06()
    {
        // Same seven-signal registration, using bbhh.
        long prev_handler = bbhh;

        signal((int)XC_INT, prev_handler);
        signal((int)XC_ILL, prev_handler);
        signal((int)XC_FPE, prev_handler);
        signal((int)XC_SEGV, prev_handler);
        signal((int)XC_TERM, prev_handler);
        signal((int)XC_BREAK, prev_handler);
        signal((int)XC_ABRT, prev_handler);
    }

    /// <summary>
    /// 析构栅格信息对象，按标志释放内存
    /// </summary>
    internal static unsafe void* DisposeRasterInfo(UGNetCDFDatasetRasterInfo* info, uint flags)
    {
        // dhmh runs first. Bit 0 of flags decides whether delete also frees the memory, and the
        // same address is returned in both cases.
        dhmh(info);
        if ((flags & 1u) != 0u)
        {
            delete((void*)info);
        }
        return (void*)info;
    }
}
