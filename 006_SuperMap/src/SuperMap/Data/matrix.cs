using System;

namespace SuperMap.Data { /// <summary>
/// 矩阵类
/// </summary>
public partial class Matrix : IDisposable {
private unsafe UGC.UGMatrix4d* m_pUGMatrix;
// 矩阵的 Pointer 对象
internal unsafe UGC.UGMatrix4d* ugcUGMatrixHandle {
get {
return m_pUGMatrix;
}
// The setter copies the contents into the existing native matrix. A null value is ignored, and the
// stored pointer itself is never replaced.
set {
if (value != null) {
NativeMethods.CopyMatrix4d(m_pUGMatrix, value);
}
}
}
/// <summary>
/// Native memory is released only on the disposing path.
/// </summary>
protected virtual void Dispose(bool disposing) {
if (disposing) {
DisposeUnmanagedResources();
}
} //end of void Dispose
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
} //end of class Matrix
} //end of SuperMap.Data
