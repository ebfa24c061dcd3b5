/*
 * Wraps a native model skeleton, together with the material and vertex packages kept beside it,
 * and manages their native memory by hand through NativeMethods calls that allocate, construct,
 * destruct and free. The copy constructor builds an owned native copy and copies of the vertex
 * packages, InitVertexPack swaps those packages for one fresh empty package, and ClearHandle
 * releases them on disposal. Public members first test the native skeleton pointer and throw
 * ObjectDisposedException once ClearHandle has set it to null. The ownership flag decides whether
 * the native skeleton is freed here and whether Dispose() is allowed at all.
 */
using System;

namespace SuperMap.Data { /// <summary>
/// 骨架类
/// <para>
/// 骨架对象（Skeleton）是模型对象的组成部分之一，它包含有同一顶点坐标、同一材质属性的几何面，
/// 骨架对象的主要功能包括两个方面：
/// 提供骨架的主要信息，包括其材质对象等关键信息；
/// 将骨架附加到模型上，从而大大拓展了模型的功能。
/// </para>
/// </summary>
public partial class Skeleton : IDisposable {
/// <summary>
/// Native skeleton; ClearHandle sets it to null, and every disposed check tests this field.
/// </summary>
private unsafe UGC.UGModelSkeleton* m_pSkeleton;
private Material3D m_Material;
/// <summary>
/// True when this wrapper owns m_pSkeleton: only then does ClearHandle destruct and free it, and
/// when false, Dispose() throws.
/// </summary>
private bool m_isSkeDisposable;
/// <summary>
/// Vertex packages owned by this wrapper and freed by ClearHandle or InitVertexPack; InitVertexPack
/// leaves at most one of the two non-null.
/// </summary>
internal unsafe UGC.UGVertexPackageExact* m_pVertexPackExact;
internal unsafe UGC.UGVertexPackage* m_pVertexPack;
/// <summary>
/// Index packages start as null in the copy constructor, and ClearHandle does not free them.
/// </summary>
internal unsafe UGC.UGIndexPackage* m_pIndexPack;
internal unsafe UGC.UGIndexPackage* m_pLineIndexPack;
/// <summary>
/// 使用指定的骨架构造一个 Skeleton 对象。
/// <param name="skeletonSrc">要进行拷贝骨架</param>
/// </summary>
public unsafe Skeleton(Skeleton skeletonSrc) {
UGC.UGModelSkeleton* sourceSkeleton = skeletonSrc.m_pSkeleton;
// Raw allocation and construction are separate steps: the 776-byte block is allocated, then the
// native copy is constructed in it. If construction throws, the block is freed and the exception
// rethrown; a null block leaves the skeleton pointer null.
UGC.UGModelSkeleton* skeletonBuffer = (UGC.UGModelSkeleton*)NativeMethods.OperatorNew(776ul);
UGC.UGModelSkeleton* skeleton;
try
{
skeleton = skeletonBuffer != null ? NativeMethods.CopyConstructModelSkeleton(skeletonBuffer, sourceSkeleton) : null;
}
catch
{
NativeMethods.OperatorDelete(skeletonBuffer);
throw;
}
m_pSkeleton = skeleton;
m_isSkeDisposable = true;
// Goes through the source's Material getter, which itself builds a new wrapper, so this instance
// gets a material object of its own.
m_Material = new Material3D(skeletonSrc.Material);
m_pVertexPackExact = null;
m_pVertexPack = null;
m_pIndexPack = null;
m_pLineIndexPack = null;
// When the source wrapper holds either vertex package, only the ones it holds are copied;
// otherwise the packages are copied out of the newly built native skeleton.
if (skeletonSrc.m_pVertexPackExact != null || skeletonSrc.m_pVertexPack != null) {
if (skeletonSrc.m_pVertexPackExact != null) {
UGC.UGVertexPackageExact* exactBuffer = NativeMethods.OperatorNew(424ul);
UGC.UGVertexPackageExact* exactPack;
try
{
exactPack = exactBuffer != null ? NativeMethods.CopyConstructVertexPackageExact(exactBuffer, skeletonSrc.m_pVertexPackExact) : null;
}
catch
{
NativeMethods.OperatorDelete(exactBuffer);
throw;
}
m_pVertexPackExact = exactPack;
}
if (skeletonSrc.m_pVertexPack != null) {
UGC.UGVertexPackage* packBuffer = (UGC.UGVertexPackage*)NativeMethods.OperatorNew(424ul);
UGC.UGVertexPackage* pack;
try
{
pack = packBuffer != null ? NativeMethods.CopyConstructVertexPackage(packBuffer, skeletonSrc.m_pVertexPack) : null;
}
catch
{
NativeMethods.OperatorDelete(packBuffer);
throw;
}
m_pVertexPack = pack;
}
} else {
// GetVertexPackageExact returns the address of the skeleton's package slot, so both the slot
// address and the package stored in it must be non-null before copying.
if (NativeMethods.GetVertexPackageExact(m_pSkeleton) != null && *NativeMethods.GetVertexPackageExact(m_pSkeleton) != null) {
UGC.UGVertexPackageExact* exactBuffer = NativeMethods.OperatorNew(424ul);
UGC.UGVertexPackageExact* exactPack;
try
{
if (exactBuffer != null)
{
UGC.UGVertexPackageExact** skeletonExactPack = NativeMethods.GetVertexPackageExact(m_pSkeleton);
exactPack = NativeMethods.CopyConstructVertexPackageExact(exactBuffer, *skeletonExactPack);
}
else
{
exactPack = null;
}
}
catch
{
NativeMethods.OperatorDelete(exactBuffer);
throw;
}
m_pVertexPackExact = exactPack;
}
// Same two-level check as above, for the plain vertex package slot.
if (NativeMethods.GetVertexPackage(m_pSkeleton) != null && *NativeMethods.GetVertexPackage(m_pSkeleton) != null) {
UGC.UGVertexPackage* packBuffer = (UGC.UGVertexPackage*)NativeMethods.OperatorNew(424ul);
UGC.UGVertexPackage* pack;
try
{
if (packBuffer != null)
{
UGC.UGVertexPackage** skeletonPack = NativeMethods.GetVertexPackage(m_pSkeleton);
pack = NativeMethods.CopyConstructVertexPackage(packBuffer, *skeletonPack);
}
else
{
pack = null;
}
}
catch
{
NativeMethods.OperatorDelete(packBuffer);
throw;
}
m_pVertexPack = pack;
}
}
} //end of unsafe Skeleton
// 骨架对象的 Pointer 对象
internal unsafe UGC.UGModelSkeleton* ugcSkeletonHandle {
get {
return m_pSkeleton;
}
}
/// <summary>
/// The native skeleton is freed only when owned. The material and the vertex packages are always
/// released, and the index packages are not touched here.
/// </summary>
internal unsafe void ClearHandle() {
if (m_isSkeDisposable) {
UGC.UGModelSkeleton* skeleton = m_pSkeleton;
if (skeleton != null) {
NativeMethods.DestructModelSkeleton(skeleton);
NativeMethods.OperatorDelete(skeleton);
}
}
m_pSkeleton = null;
UGC.UGVertexPackageExact* exactPack = m_pVertexPackExact;
if (exactPack != null) {
NativeMethods.DestructVertexPackageExact(exactPack);
NativeMethods.OperatorDelete(exactPack);
m_pVertexPackExact = null;
}
UGC.UGVertexPackage* pack = m_pVertexPack;
if (pack != null) {
NativeMethods.DestructVertexPackage(pack);
NativeMethods.OperatorDelete(pack);
m_pVertexPack = null;
}
Material3D material = m_Material;
if (material != null) {
material.ClearHandle();
m_Material = null;
}
} //end of unsafe void ClearHandle
/// <summary>
/// Frees both existing packages first, then builds a single empty one: exact when bExact is
/// nonzero, plain otherwise. For example, bExact = 1 leaves m_pVertexPackExact set and
/// m_pVertexPack null. The same flag is then handed to the native skeleton.
/// </summary>
internal unsafe void InitVertexPack(byte bExact) {
UGC.UGVertexPackageExact* oldExactPack = m_pVertexPackExact;
if (oldExactPack != null) {
NativeMethods.DestructVertexPackageExact(oldExactPack);
NativeMethods.OperatorDelete(oldExactPack);
m_pVertexPackExact = null;
}
UGC.UGVertexPackage* oldPack = m_pVertexPack;
if (oldPack != null) {
NativeMethods.DestructVertexPackage(oldPack);
NativeMethods.OperatorDelete(oldPack);
m_pVertexPack = null;
}
if (bExact != 0) {
UGC.UGVertexPackageExact* exactBuffer = NativeMethods.OperatorNew(424ul);
UGC.UGVertexPackageExact* exactPack;
try
{
if (exactBuffer != null)
{
NativeMethods.ConstructVertexPackageExact(exactBuffer);
exactPack = exactBuffer;
}
else
{
exactPack = null;
}
}
catch
{
NativeMethods.OperatorDelete(exactBuffer);
throw;
}
m_pVertexPackExact = exactPack;
} else {
UGC.UGVertexPackage* packBuffer = (UGC.UGVertexPackage*)NativeMethods.OperatorNew(424ul);
UGC.UGVertexPackage* pack;
try
{
if (packBuffer != null)
{
NativeMethods.ConstructVertexPackage(packBuffer);
pack = packBuffer;
}
else
{
pack = null;
}
}
catch
{
NativeMethods.OperatorDelete(packBuffer);
throw;
}
m_pVertexPack = pack;
}
NativeMethods.InitSkeletonVertexPack(m_pSkeleton, bExact);
} //end of unsafe void InitVertexPack
/// <summary>
/// Finalizer-side path: clears regardless of the ownership flag, although ClearHandle still frees
/// the native skeleton only when owned.
/// </summary>
private void DisposeUnmanagedResources() {
ClearHandle();
} //end of void DisposeUnmanagedResources
/// <summary>
/// Explicit Dispose() path: a skeleton that is not owned makes it throw before anything is
/// released, so the material and the vertex packages stay allocated too.
/// </summary>
private void DisposeManagedResources() {
if (!m_isSkeDisposable) {
throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
}
ClearHandle();
} //end of void DisposeManagedResources
/// <summary>
/// 返回骨架是否封闭。
/// </summary>
/// <returns>如果封闭则为 true，否则函数返回false。</returns>
/// <exception cref="System.ObjectDisposedException">当访问非法资源时抛出异常。</exception>
public unsafe bool IsClosed() {
UGC.UGModelSkeleton* skeleton = m_pSkeleton;
if (skeleton == null) {
throw new ObjectDisposedException("Skeleton", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
return NativeMethods.IsClosed(skeleton) != 0;
} //end of unsafe bool IsClosed
/// <summary>
/// 判断两个骨架对象是否相同
/// </summary>
/// <param name="skeletonCompared">要比较的骨架对象</param>
/// <returns>相同判断的结果。</returns>
/// <exception cref="System.ObjectDisposedException">当访问非法资源时抛出异常。</exception>
/// <exception cref="System.ArgumentNullException">当 skeletonCompared 为空时抛出异常。</exception>
public unsafe bool IsSameWith(Skeleton skeletonCompared) {
if (skeletonCompared == null) {
throw new ArgumentNullException("skeletonCompared", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
}
UGC.UGModelSkeleton* skeleton = m_pSkeleton;
if (skeleton == null) {
throw new ObjectDisposedException("Skeleton", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
UGC.UGModelSkeleton* comparedSkeleton = skeletonCompared.m_pSkeleton;
return NativeMethods.IsSameSkeleton(skeleton, comparedSkeleton) != 0;
} //end of unsafe bool IsSameWith
/// <summary>
/// 骨架的材质对象
/// </summary>
/// <exception cref="System.ObjectDisposedException">当访问非法资源时抛出异常。</exception>
public unsafe Material3D Material {
get {
if (m_pSkeleton == null) {
throw new ObjectDisposedException("Skeleton", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
// Each call returns a new wrapper. Any type other than Common is copied as PBR, which requires
// m_Material to actually be a Material3DPBR for the cast.
if (m_Material.Type == MaterialType.Common) {
return new Material3D(m_Material);
}
return new Material3DPBR((Material3DPBR)m_Material);
} //end of get
} //end of Material
/// <summary>
/// 获取骨架的顶点索引数据。
/// </summary>
/// <exception cref="System.ObjectDisposedException">当访问非法资源时抛出异常。</exception>
public unsafe int[] Indexes {
get {
if (m_pSkeleton == null) {
throw new ObjectDisposedException("Skeleton", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
// Index set 0, the same query that VertexIndexes makes.
return GetIndexValue(0);
} //end of get
} //end of Indexes
/// <summary>
/// 骨架顶点索引
/// </summary>
/// <exception cref="System.ObjectDisposedException">当访问非法资源时抛出异常。</exception>
public unsafe int[] VertexIndexes {
get {
if (m_pSkeleton == null) {
throw new ObjectDisposedException("Skeleton", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
return GetIndexValue(0);
} //end of get
} //end of VertexIndexes
/// <summary>
/// 纹理顶点索引。
/// </summary>
/// <exception cref="System.ObjectDisposedException">当访问非法资源时抛出异常。</exception>
public unsafe int[] TextureIndexes {
get {
UGC.UGModelSkeleton* skeleton = m_pSkeleton;
if (skeleton == null) {
throw new ObjectDisposedException("Skeleton", ResourceStrings.GetString(ResourceStrings.HasDisposed));
}
// A skeleton with no texture indexes yields null, not an empty array.
if (NativeMethods.GetTextureIndexCount(skeleton) == 0) {
return null;
}
return GetIndexValue(1);
} //end of get
} //end of TextureIndexes
/// <summary>
/// disposing true takes the owned-only managed path, and false takes the unconditional clear path.
/// </summary>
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
// When Dispose(true) throws for a skeleton that is not owned, this call is never reached.
GC.SuppressFinalize(this);
}
} //end of class Skeleton
} //end of SuperMap.Data
