namespace SuperMap.Data {
public partial class Material3D {
/// <summary>
/// Frees each texture of the material, then forgets the array.
/// </summary>
private unsafe void ClearTextureHandle() {
if (m_arrUGTexture != null) {
for (int i = 0; i < m_arrUGTexture.Length; i++) {
if (m_arrUGTexture[i] != null) {
NativeMethods.OperatorDelete((void*)m_arrUGTexture[i]);
}
}
m_arrUGTexture = null;
}
} //end of ClearTextureHandle
} //end of class Material3D
} //end of namespace
