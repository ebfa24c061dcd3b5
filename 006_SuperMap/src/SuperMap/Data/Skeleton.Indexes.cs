namespace SuperMap.Data {
public partial class Skeleton {
/// <summary>
/// The indexes of the set (0 the vertex indexes, 1 the texture indexes), copied out of the engine.
/// </summary>
private unsafe int[] GetIndexValue(int indexSet) {
int count = NativeMethods.GetIndexCount(m_pSkeleton, indexSet);
int[] indexes = new int[count];
for (int i = 0; i < count; i++) {
indexes[i] = NativeMethods.GetIndexAt(m_pSkeleton, indexSet, i);
}
return indexes;
} //end of GetIndexValue
} //end of class Skeleton
} //end of namespace
