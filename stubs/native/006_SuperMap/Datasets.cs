// Stands in for the absent native engine: a vector dataset's child dataset (as a network's node
// dataset) is the engine's own; here there is none.
internal unsafe partial class Module1
{
    internal static UGC.UGDatasetVector* dfmm(UGC.UGDatasetVector* dataset) => null;
}
