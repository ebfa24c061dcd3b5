using System;

namespace SuperMap.Data { /// <summary>
/// 一个表示三维球下多LOD的模型类。
/// <para>
/// 在 SuperMap Objects.NET 中，模型对象（Model）是一个 ZYT 模型文件引用。
/// Model 对象的主要功能包括：
/// 对模型进行平移、缩放、旋转操作；
/// 获得模型的骨架对象。
/// </para>
/// </summary>
public partial class Model : IDisposable {
private bool m_isDisposable;
private unsafe UGC.UGModelNode* m_pModelNode;
/// <summary>
/// 由指定的 Model 对象初始化该 Model 对象的新实例。
/// </summary>
/// <param name="model">指定的 Model 对象。</param>
public unsafe Model(Model model) {
if (model == null) {
throw new ArgumentNullException("model", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
}
if (model.m_pModelNode == null) {
throw new ObjectDisposedException("model", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
UGC.UGModelNode* modelNode;
// A native model node takes 128 bytes. If the constructor throws, the raw buffer is deleted so it
// does not leak. A null buffer leaves the node null.
UGC.UGModelNode* buffer = (UGC.UGModelNode*)NativeMethods.OperatorNew(128ul);
try
{
modelNode = buffer != null ? NativeMethods.ConstructModelNode(buffer) : null;
}
catch
{
NativeMethods.OperatorDelete(buffer);
throw;
}
m_pModelNode = modelNode;
// Copies the source node's contents into a node this wrapper owns, so disposing either model does
// not free the other's node.
NativeMethods.AssignModelNode(modelNode, model.m_pModelNode);
m_isDisposable = true;
} //end of unsafe Model
/// <summary>
/// 初始化 Model 的新实例。
/// </summary>
public unsafe Model() {
UGC.UGModelNode* buffer = (UGC.UGModelNode*)NativeMethods.OperatorNew(128ul);
UGC.UGModelNode* modelNode;
try
{
modelNode = buffer != null ? NativeMethods.ConstructModelNode(buffer) : null;
}
catch
{
NativeMethods.OperatorDelete(buffer);
throw;
}
m_pModelNode = modelNode;
m_isDisposable = true;
} //end of unsafe Model
/// <summary>
/// With isDisposable false, the node belongs to another owner. ClearHandle then only drops the
/// pointer and never frees it.
/// </summary>
internal unsafe Model(UGC.UGModelNode* ugcHandle, bool isDisposable) {
m_pModelNode = ugcHandle;
m_isDisposable = isDisposable;
} //end of unsafe Model
internal unsafe UGC.UGModelNode* ugcHandle {
get {
return m_pModelNode;
}
// Adopting a pointer through this setter marks it as owned, so a later ClearHandle will destruct
// and delete it.
set {
m_pModelNode = value;
m_isDisposable = true;
}
}
internal unsafe void ResetModel(UGC.UGModelNode* ugcHandle) {
if (ugcHandle == null) {
throw new ObjectDisposedException("model ugcHandle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
// The current node is released before the replacement is built. The argument is copied, not
// adopted, so the caller still owns ugcHandle.
ClearHandle();
UGC.UGModelNode* modelNode;
UGC.UGModelNode* buffer = (UGC.UGModelNode*)NativeMethods.OperatorNew(128ul);
try
{
modelNode = buffer != null ? NativeMethods.ConstructModelNode(buffer) : null;
}
catch
{
NativeMethods.OperatorDelete(buffer);
throw;
}
m_pModelNode = modelNode;
NativeMethods.AssignModelNode(modelNode, ugcHandle);
m_isDisposable = true;
} //end of unsafe void ResetModel
/// <summary>
/// Only owned nodes are destructed and deleted, but the pointer is always nulled. Afterwards,
/// members that check it throw ObjectDisposedException.
/// </summary>
internal unsafe void ClearHandle() {
if (m_isDisposable) {
UGC.UGModelNode* modelNode = m_pModelNode;
if (modelNode != null) {
NativeMethods.DestructModelNode(modelNode);
NativeMethods.OperatorDelete(modelNode);
}
}
m_pModelNode = null;
} //end of unsafe void ClearHandle
private void DisposeManagedResources() {
// Disposing a wrapper that does not own its node throws, and the handle stays in place.
if (!m_isDisposable) {
throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
}
ClearHandle();
} //end of void DisposeManagedResources
private void DisposeUnmanagedResources() {
ClearHandle();
} //end of void DisposeUnmanagedResources
/// <summary>
/// 根据指定的矩阵设置变换。
/// </summary>
/// <param name="matrix">矩阵信息</param>
public unsafe void SetMatrix(Matrix matrix) {
if (m_pModelNode == null) {
throw new ObjectDisposedException("Model", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
if (matrix == null) {
throw new ArgumentNullException("matrix", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
}
UGC.UGMatrix4d* matrixHandle = matrix.ugcUGMatrixHandle;
NativeMethods.SetModelNodeMatrix(m_pModelNode, matrixHandle);
} //end of unsafe void SetMatrix
/// <summary>
/// 将该模型从索引数据中移除。
/// </summary>
/// <returns>如果删除成功则为 true，否则函数返回false。</returns>
public unsafe bool RemoveLOD() {
UGC.UGModelNode* modelNode = m_pModelNode;
if (modelNode == null) {
throw new ObjectDisposedException("Model", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
NativeMethods.RemoveModelNodeLOD(modelNode);
// Always returns true; the native call's result is not inspected.
return true;
} //end of unsafe bool RemoveLOD
/// <summary>
/// 返回指定 Lod 的骨架的个数。
/// </summary>
/// <param name="Lod">Lod 级别</param>
/// <returns>骨架的个数。</returns>
public unsafe int GetSkeletonCount(int Lod) {
// There is no disposed check here; the pointer goes to the native call as it is.
return NativeMethods.GetModelNodeSkeletonCount(m_pModelNode, Lod);
} //end of unsafe int GetSkeletonCount
/// <summary>
/// 是否封闭。
/// </summary>
/// <returns>如果封闭则为 true，否则函数返回false。</returns>
public unsafe bool IsClosed() {
UGC.UGModelNode* modelNode = m_pModelNode;
if (modelNode == null) {
throw new ObjectDisposedException("Model", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
return NativeMethods.IsClosed(modelNode) != 0;
} //end of unsafe bool IsClosed
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose(bool disposing) {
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
} //end of class Model
} //end of SuperMap.Data
