using System;

namespace SuperMap.Data { /// <summary>
/// 一般材质类
/// </summary>
public partial class Material3D : IDisposable {
private protected unsafe UGC.UGModelMaterial* m_pMaterial;
private protected unsafe UGC.UGModelMaterial* m_pLineMaterial;
private protected unsafe UGC.UGModelTexture*[] m_arrUGTexture;
private bool m_bOwnsMaterial = true;
/// <summary>
/// The pointer is stored as given. The byte flag is kept, and ClearHandle frees this material
/// only when it is nonzero.
/// </summary>
internal unsafe Material3D(UGC.UGModelMaterial* pMaterial, byte bDisposable) {
m_pMaterial = pMaterial;
m_bOwnsMaterial = bDisposable != 0;
m_arrUGTexture = null;
}
internal unsafe UGC.UGModelMaterial* ugcMaterialHandle {
get {
return m_pMaterial;
}
}
internal unsafe UGC.UGModelMaterial* ugcLineMaterialHandle {
get {
return m_pLineMaterial;
}
}
internal unsafe UGC.UGModelTexture*[] ugcTextureHandle {
get {
return m_arrUGTexture;
}
}
/// <summary>
/// Frees the main material when owned, then the line material, then the textures. Each pointer is set to null
/// after release, so a repeated call skips what is already gone.
/// </summary>
internal unsafe void ClearHandle() {
UGC.UGModelMaterial* material = m_pMaterial;
if (material != null && m_bOwnsMaterial)
{
NativeMethods.DestructModelMaterial(material);
NativeMethods.OperatorDelete(material);
}
m_pMaterial = null;
UGC.UGModelMaterial* lineMaterial = m_pLineMaterial;
if (lineMaterial != null)
{
NativeMethods.DestructModelMaterial(lineMaterial);
NativeMethods.OperatorDelete(lineMaterial);
}
m_pLineMaterial = null;
ClearTextureHandle();
} //end of unsafe void ClearHandle
private void DisposeUnmanagedResources() {
ClearHandle();
} //end of void DisposeUnmanagedResources
private void DisposeManagedResources() {
ClearHandle();
} //end of void DisposeManagedResources
/// <summary>
/// 材质的类型。
/// </summary>
public unsafe MaterialType Type {
get {
MaterialType type = MaterialType.Common;
// Both metallic-roughness and specular-glossiness parameters count as PBR. Any other parameter
// type reports Common.
UGC.UGMaterialParamType paramType = NativeMethods.GetMaterialParamType(m_pMaterial);
if (paramType == UGC.UGMaterialParamType.PBRMetallicRough || paramType == UGC.UGMaterialParamType.PBRSpecularGlossy) {
type = MaterialType.PBR;
} else if (paramType == UGC.UGMaterialParamType.Common) {
type = MaterialType.Common;
}
return type;
} //end of get
} //end of Type
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose(bool disposing) {
// Both branches end in ClearHandle, so explicit disposal and the finalizer path free the same
// native memory.
if (disposing) {
DisposeManagedResources();
} else {
DisposeUnmanagedResources();
}
} //end of void Dispose
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
}
} //end of SuperMap.Data
