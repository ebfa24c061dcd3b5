namespace SuperMap.Data {
public partial class Matrix {
/// <summary>
/// Frees the native matrix and forgets it.
/// </summary>
private unsafe void DisposeUnmanagedResources() {
if (m_pUGMatrix != null) {
Module1.delete(m_pUGMatrix);
m_pUGMatrix = null;
}
} //end of DisposeUnmanagedResources
} //end of class Matrix
} //end of namespace
