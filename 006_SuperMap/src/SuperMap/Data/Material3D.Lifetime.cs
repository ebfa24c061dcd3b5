namespace SuperMap.Data {
public partial class Material3D {
/// <summary>
/// 根据给定的材质复制一个新的材质。
/// </summary>
public unsafe Material3D(Material3D material) {
if (material == null) {
throw new System.ArgumentNullException("material", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
}
if (material.m_pMaterial == null) {
throw new System.ObjectDisposedException("material", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
m_pMaterial = UGC.UGModelMaterial.Clone(material.m_pMaterial);
// The line material is optional. It is cloned only when the source has one.
m_pLineMaterial = material.m_pLineMaterial == null ? null : UGC.UGModelMaterial.Clone(material.m_pLineMaterial);
// Textures are not copied. The new material starts with no texture handles of its own.
m_arrUGTexture = null;
}
/// <summary>
/// Frees each texture of the material, then forgets the array.
/// </summary>
private unsafe void ClearTextureHandle() {
if (m_arrUGTexture != null) {
for (int i = 0; i < m_arrUGTexture.Length; i++) {
if (m_arrUGTexture[i] != null) {
NativeMethods.OperatorDelete(m_arrUGTexture[i]);
}
}
// Dropping the array means a second call deletes nothing twice.
m_arrUGTexture = null;
}
} //end of ClearTextureHandle
} //end of class Material3D
} //end of namespace
