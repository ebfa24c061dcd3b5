// Stands in for the absent native engine: the allocator and the transfer-search parameter block
// that 005 calls through the bare NativeMethods class.
using SuperMap.Data;

internal static unsafe class NativeMethods
{
    internal static void* @new(ulong size) => NativeStore.Alloc((int)size);

    internal static void delete(void* block) => NativeStore.Free(block);

    /// <summary>Constructs the parameter block in place: the stand-in's block is already zeroed.</summary>
    internal static TransitGraph._UGPTSearchParams* ConstructSearchParams(TransitGraph._UGPTSearchParams* block) => block;

    internal static void DestructSearchParams(TransitGraph._UGPTSearchParams* block) { }

    /// <summary>Copies one parameter block into another: its bytes and the values its setters kept.</summary>
    internal static void AssignSearchParams(TransitGraph._UGPTSearchParams* target, TransitGraph._UGPTSearchParams* source)
    {
        *target = *source;
        NativeStore.CopyValues(source, target);
    }

    internal static void SetSearchParamsStops(TransitGraph._UGPTSearchParams* block, long startStopID, long endStopID, double startX, double startY, double endX, double endY)
    {
        NativeStore.Set(block, "StartStopID", startStopID);
        NativeStore.Set(block, "EndStopID", endStopID);
        NativeStore.Set(block, "StartX", startX);
        NativeStore.Set(block, "StartY", startY);
        NativeStore.Set(block, "EndX", endX);
        NativeStore.Set(block, "EndY", endY);
    }

    internal static void SetSearchParamsSolutionCount(TransitGraph._UGPTSearchParams* block, int count) => NativeStore.Set(block, "SolutionCount", count);

    internal static void SetSearchParamsWalkingRatio(TransitGraph._UGPTSearchParams* block, double ratio) => NativeStore.Set(block, "WalkingRatio", ratio);

    internal static void SetSearchParamsTactic(TransitGraph._UGPTSearchParams* block, int tactic) => NativeStore.Set(block, "Tactic", tactic);

    internal static void SetSearchParamsPreference(TransitGraph._UGPTSearchParams* block, int preference) => NativeStore.Set(block, "Preference", preference);

    internal static void SetSearchParamsTravelTime(TransitGraph._UGPTSearchParams* block, double time) => NativeStore.Set(block, "TravelTime", time);
}
