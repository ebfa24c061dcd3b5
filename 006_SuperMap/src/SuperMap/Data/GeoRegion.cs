/*
 * Wraps a native multi-part region geometry and keeps a managed list of point-collection wrappers
 * in step with it, with one wrapper for each native part and in the same order. The constructor,
 * FromXML, Mirror and both Reset overloads build or resync that list from the native part count;
 * RemovePart removes a single entry and renumbers the entries after it. Each wrapper holds an
 * InternalPoints that reads its part's points from the native object on every edit, changes a
 * managed copy and writes the whole part back. Because of that, a wrapper's stored index must
 * always equal its native part index. Disposal and ClearHandle call ClearHandle on every wrapper,
 * and a cleared InternalPoints rejects further edits with ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.ExceptionServices;
namespace SuperMap.Data
{
    /// <summary>
    /// <para>区对象。</para>
    /// </summary>
    /// <seealso cref="SuperMap.Data.Geometry"/>
    public partial class GeoRegion : Geometry
    {
        /// <summary>
        /// 空间多边形对象点组子项点串列表。
        /// </summary>
        private List<Point2Ds> m_subPoints;

        private unsafe void CheckIsNotDisposed()
        {
            // A null native pointer is how this class marks itself as released, so every public
            // member that touches the geometry checks it first.
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRegion", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        private void CheckIndex(int index)
        {
            // Valid range is 0 to PartCount - 1; with zero parts, every index is rejected.
            if (index < 0 || index >= this.PartCount)
            {
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        private void CheckInsertPartIndex(int index)
        {
            // Unlike CheckIndex, this accepts index == PartCount, so a part can be appended after
            // the last one.
            if (index < 0 || index > this.PartCount)
            {
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        private static void CheckPoints(Point2Ds points)
        {
            // Fewer than three points cannot form a ring, so such input is rejected before any
            // native call.
            if (points.Count < 3)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.GeoRegion_InvalidPoints), "points");
            }
        }

        unsafe private bool ugcSetPart(int index, NativeLayouts.OgdcPoint2D* pUGPoint2Ds, int pointCount)
        {
            // Replaces part index in place: the new part is inserted at index, which pushes the
            // old part to index + 1, and that old part is then removed. Because of &&, the removal
            // runs only if the insert succeeded, and the method returns true only when both native
            // calls return nonzero.
            return UGNamespace.UGGeoRegion.ugcInsertPart((UGNamespace.UGGeoRegion*)this.m_pGeometry, index, pUGPoint2Ds, pointCount) != 0 && UGNamespace.UGGeoRegion.ugcRemovePart((UGNamespace.UGGeoRegion*)this.m_pGeometry, index + 1) != 0;
        }

        internal unsafe GeoRegion(UGNamespace.UGGeoRegion* pUGGeoRegion, bool cloneable)
        {
            // Stays false until the whole list of wrappers is built, so the finally block can tell
            // whether construction failed partway.
            bool isSuccess = false;
            try
            {
                // With cloneable set, this object owns a private native copy; otherwise it wraps
                // the caller's pointer directly, and both objects then refer to the same native
                // region.
                if (cloneable)
                {
                    this.m_pGeometry = UGNamespace.UGGeometry.ugcClone((UGNamespace.UGGeometry*)pUGGeoRegion);
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pUGGeoRegion;
                }
                this.m_subPoints = new List<Point2Ds>();
                int i = 0;
                // PartCount is read once before the loop; each wrapper is bound to the native
                // region and to its part number, starting at 0.
                for (int count = this.PartCount; i < count; i++)
                {
                    this.m_subPoints.Add(new Point2Ds(new InternalPoints((UGNamespace.UGGeoRegion*)this.m_pGeometry, i)));
                }
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    // If cloning or building a wrapper threw, the native handle acquired above is
                    // released before the exception propagates, so a half-built object holds no
                    // native memory.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 根据当前对象的新的点，更新全部子点串
        /// </summary>
        internal unsafe void Reset()
        {
            // When the native object has no parts, every wrapper is cleared and the list emptied,
            // so no stale Point2Ds stays usable.
            if (this.PartCount == 0)
            {
                for (int i = 0; i < this.m_subPoints.Count; i++)
                {
                    this.m_subPoints[i].ClearHandle();
                }
                this.m_subPoints.Clear();
                return;
            }
            // When the native side has fewer parts, wrappers are dropped from the tail. Wrappers
            // that stay are not renumbered, so this assumes the surviving parts are still at their
            // old indices.
            if (this.PartCount < this.m_subPoints.Count)
            {
                int subCount = this.m_subPoints.Count;
                int partCount = this.PartCount;
                if (partCount < subCount)
                {
                    int removeCount = subCount - partCount;
                    // Each pass removes the entry at position partCount, and the tail shifts down
                    // into that slot. Example: 5 wrappers and 3 parts gives removeCount 2, so
                    // positions 3 and 4 are cleared and removed.
                    do
                    {
                        this.m_subPoints[partCount].ClearHandle();
                        this.m_subPoints.RemoveAt(partCount);
                        removeCount--;
                    }
                    while (removeCount != 0);
                }
                return;
            }
            // Reached only when the list is no longer than PartCount. Missing wrappers are
            // appended for parts m_subPoints.Count through PartCount - 1; if the counts already
            // match, nothing changes.
            int index = this.m_subPoints.Count;
            if (index < this.PartCount)
            {
                for (index = this.m_subPoints.Count; index < this.PartCount; index++)
                {
                    this.m_subPoints.Add(new Point2Ds(new InternalPoints((UGNamespace.UGGeoRegion*)this.m_pGeometry, index)));
                }
            }
        }

        /// <summary>
        /// 复制指定对象的点到当前对象，并更新全部子点串
        /// </summary>
        /// <param name="value"> 源 GeoRegion </param>
        internal unsafe void Reset(GeoRegion value)
        {
            // The native copy runs first so that Reset then sees the new part count. Existing
            // wrappers keep their indices and read the copied points the next time they are used.
            UGNamespace.UGGeometry.ugcCopy(value.m_pGeometry, this.m_pGeometry);
            this.Reset();
        }

        internal override void ClearHandle()
        {
            // The base handle is released before the wrappers are cleared; null entries in the
            // list are skipped.
            base.ClearHandle();

            if (this.m_subPoints != null)
            {
                foreach (Point2Ds point in this.m_subPoints)
                {
                    if (point != null)
                    {
                        point.ClearHandle();
                    }
                }

                this.m_subPoints.Clear();
                // Setting the list to null (not only clearing it) means members that iterate
                // m_subPoints after this point will fail.
                this.m_subPoints = null;
            }
        }

        private void DisposeUnmanaged()
        {
            // A region that does not own its native handle refuses explicit disposal with
            // InvalidOperationException; Dispose still releases the base in its finally block.
            if (!base.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.DisposeManaged();
        }

        private void DisposeManaged()
        {
            List<Point2Ds> list = this.m_subPoints;
            if (list != null)
            {
                foreach (Point2Ds point in list)
                {
                    point.ClearHandle();
                }
                // Each wrapper is cleared so that outstanding Point2Ds references stop editing the
                // native region; the list itself is dropped.
                this.m_subPoints = null;
            }
        }

        /// <summary>
        /// 获取指定索引的面子对象。
        /// </summary>
        /// <value> 索引指定的面对象。</value>
        /// <exception cref="System.ArgumentOutOfRangeException">索引小于 0 或大于等于 PartCount。</exception>
        /// <exception cref="System.ObjectDisposedException">GeoRegion 已经被释放。</exception>
        /// <returns>面对象。</returns>
        public Point2Ds this[int index]
        {
            get
            {
                this.CheckIsNotDisposed();
                this.CheckIndex(index);
                // Returns the cached wrapper rather than a new one, so repeated calls with the
                // same index give the same instance for as long as the part count stays the same.
                return this.m_subPoints[index];
            }
        }

        /// <summary>
        ///
        /// 从当前 GeoRegion 中移除索引为 index 的面部分。
        /// </summary>
        /// <param name="index"> 待移除的面部分索引。 </param>
        /// <exception cref="System.ArgumentOutOfRangeException">指定的面部分索引超出范围。</exception>
        /// <returns>布尔型，如果成功移除返回 <c>true</c>，否则返回 <c>false</c>。</returns>
        unsafe public bool RemovePart(int index)
        {
            this.CheckIsNotDisposed();
            this.CheckIndex(index);
            bool result;
            // The managed list is touched only after the native removal succeeds; on failure both
            // sides stay as they were and false is returned.
            if (UGNamespace.UGGeoRegion.ugcRemovePart((UGNamespace.UGGeoRegion*)this.m_pGeometry, index) != 0)
            {
                result = true;
                this.m_subPoints[index].ClearHandle();
                this.m_subPoints.RemoveAt(index);
                // Wrappers after the removed one now point at parts shifted down by one, so each
                // is renumbered to its new position. Example: removing part 1 of 4 renumbers the
                // old parts 2 and 3 to indices 1 and 2.
                for (int i = index; i < this.PartCount; i++)
                {
                    this.m_subPoints[i].ChangeIndex(i);
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 克隆当前的 GeoRegion。
        /// </summary>
        /// <returns>克隆操作的结果，类型为 GeoRegion。</returns>
        /// <exception cref="System.ObjectDisposedException">Geometry 已经被释放。</exception>
        /// <seealso cref="System.ICloneable"/>
        /// <seealso cref="SuperMap.Data.Geometry"/>
        public override Geometry Clone()
        {
            this.CheckIsNotDisposed();
            // Uses another constructor of this class that takes a GeoRegion and produces an
            // independent region.
            return new GeoRegion(this);
        }

        /// <summary>
        /// 将指定的 XML 字符串转换为一个几何对象。
        /// </summary>
        /// <param name="xml"> 指定的 XML 字符串。</param>
        /// <returns>如果能够成功地将字符串转换为几何对象，则为 <c>true</c>，否则为<c>false</c>。</returns>
        public override unsafe bool FromXML(string xml)
        {
            // If parsing fails, false is returned and the existing wrappers are left unchanged.
            if (base.FromXML(xml))
            {
                // The parsed geometry can have a different number of parts, so every old wrapper
                // is cleared and the list is rebuilt from index 0 instead of being resynced.
                foreach (Point2Ds points in this.m_subPoints)
                {
                    points.ClearHandle();
                }
                this.m_subPoints.Clear();
                int i = 0;
                int partCount = this.PartCount;
                while (i < partCount)
                {
                    this.m_subPoints.Add(new Point2Ds(new InternalPoints((UGNamespace.UGGeoRegion*)this.m_pGeometry, i)));
                    i++;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 返回输入几何体的镜像对象。
        /// </summary>
        /// <param name="startPoint"> 镜像线的起点。</param>
        /// <param name="endPoint"> 镜像线的终点。</param>
        /// <returns> 镜像后的几何体，类型为 Geometry。</returns>
        /// <exception cref="System.ArgumentNullException">起点或终点为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">Geometry 已经被释放。</exception>
        public override unsafe Geometry Mirror(Point2D startPoint, Point2D endPoint)
        {
            // The base returns a new geometry; its wrapper list is replaced here with wrappers
            // bound to the mirrored object's own native pointer, not to this one.
            GeoRegion region = (GeoRegion)base.Mirror(startPoint, endPoint);
            region.m_subPoints = new List<Point2Ds>();
            int i = 0;
            int partCount = region.PartCount;
            while (i < partCount)
            {
                UGNamespace.UGGeometry* m_pGeometry = region.m_pGeometry;
                region.m_subPoints.Add(new Point2Ds(new InternalPoints((UGNamespace.UGGeoRegion*)m_pGeometry, i)));
                i++;
            }
            return region;
        }

        /// <summary>
        /// 移动几何对象。
        /// </summary>
        /// <param name="dx"> 待移动几何体在 X 轴方向上的位移量。 </param>
        /// <param name="dy"> 待移动几何体在 Y 轴方向上的位移量。 </param>
        /// <exception cref="System.ObjectDisposedException">Geometry 已经被释放。</exception>
        /// <seealso cref="Rotate"/>
        /// <seealso cref="Resize"/>
        /// <seealso cref="Mirror"/>
        public override void Offset(double dx, double dy)
        {
            // Moving points does not change the part count, and wrappers read their points from
            // the native object on every use, so the list needs no resync.
            base.Offset(dx, dy);
        }

        /// <summary>
        /// 使几何体对象缩小或放大到指定的范围。
        /// </summary>
        /// <param name="bounds"> 缩放的范围。</param>
        /// <exception cref="System.ArgumentNullException">范围为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">Geometry 已经被释放。</exception>
        /// <seealso cref="Offset"/>
        /// <seealso cref="Rotate"/>
        /// <seealso cref="Mirror"/>
        public override void Resize(Rectangle2D bounds)
        {
            // Like Offset, this keeps the part count, so the existing wrappers stay valid without
            // rebuilding.
            base.Resize(bounds);
        }

        /// <summary>
        /// 使几何体对象旋转指定的旋转角度。
        /// </summary>
        /// <param name="basePoint"> 基准点。</param>
        /// <param name="angle"> 旋转角度。</param>
        /// <exception cref="System.ArgumentNullException">基准点为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">Geometry 已经被释放。</exception>
        /// <seealso cref="Offset"/>
        /// <seealso cref="Resize"/>
        /// <seealso cref="Mirror"/>
        public override void Rotate(Point2D basePoint, double angle)
        {
            // Rotation changes coordinates only, not parts, so it delegates straight to the base.
            base.Rotate(basePoint, angle);
        }

        /// <summary>
        /// 获取指定的面在当前区对象中的索引。
        /// </summary>
        /// <param name="part"> 指定的面。</param>
        /// <returns> 指定的面在当前区对象中的索引。</returns>
        /// <exception cref="System.ObjectDisposedException">GeoRegion 已经被释放。</exception>
        public int IndexOf(Point2Ds part)
        {
            this.CheckIsNotDisposed();
            // Looks the wrapper up with List.IndexOf, which returns -1 when the given object is
            // not one of this region's wrappers.
            return this.m_subPoints.IndexOf(part);
        }

        /// <summary>
        /// 返回指定的面是否逆时针存储。
        /// </summary>
        /// <param name="index"> 索引。 </param>
        /// <returns> 如果指定的面逆时针存储，则为 <c>true</c>，否则为 <c>false</c>。</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">指定的面索引超出范围。</exception>
        unsafe public bool IsCounterClockwise(int index)
        {
            if (index < 0 || index >= this.PartCount)
            {
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            // Any positive native result counts as counter-clockwise; zero or a negative value
            // gives false.
            return UGNamespace.UGGeoRegion.ugcIsCounterClockwise((UGNamespace.UGGeoRegion*)this.m_pGeometry, index) > 0;
        }

        /// <summary>
        /// 返回精确的面积。
        /// </summary>
        /// <param name="prjCoordSys"> 输入的几何对象所用的地图投影坐标系。</param>
        /// <param name="deleteDeltaCenter">是否删除跨投影中央子午线增加的细节量。</param>
        /// <param name="precisionGaussBefore"> 高斯投影坐标系下使用的精度参数，小于等于 0 时取 4。</param>
        /// <param name="precisionGaussAfter"> 高斯投影坐标系下使用的精度参数，小于等于 0 时取 6。</param>
        /// <returns>返回精确的面积。</returns>
        /// <exception cref="System.ArgumentNullException">投影坐标系为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">Geometry 已经被释放。</exception>
        /// <seealso cref="SuperMap.Data.GeoRegion.GetPreciseArea(PrjCoordSys)"/>
        unsafe public double GetPreciseArea(PrjCoordSys prjCoordSys, bool deleteDeltaCenter, int precisionGaussBefore, int precisionGaussAfter)
        {
            this.CheckIsNotDisposed();
            if (prjCoordSys == null)
            {
                throw new ArgumentNullException("prjCoordSys", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            UGNamespace.UGPrjCoordSys* ugcHandle = prjCoordSys.ugcHandle;
            // Values of zero or less fall back to defaults. Example: passing 0 and -2 gives before
            // 4 and after 6, while 8 and 10 are passed through unchanged.
            int before = (precisionGaussBefore > 0) ? precisionGaussBefore : 4;
            int after = (precisionGaussAfter > 0) ? precisionGaussAfter : 6;
            // The detailed native call is used only when the geographic system's type is egcsMAP
            // and the projection is Gauss-Kruger. Otherwise, deleteDeltaCenter and both precision
            // values are ignored and the single-argument overload is used.
            if (UGNamespace.UGGeoCoordSys.ugcGetType(UGNamespace.UGPrjCoordSys.ugcGetGeoCoordSys(ugcHandle)) == UGNamespace.tagGeoCoordSysType.egcsMAP && UGNamespace.UGMapInfo.ugcGetProjectionType(UGNamespace.UGPrjCoordSys.ugcGetMapInfo(ugcHandle)) == UGNamespace.tagPJObjectType.epjGaussKruger)
            {
                // The bool is passed to native code as the byte 1 or 0.
                return UGNamespace.UGGeoRegion.ugcGetPreciseArea((UGNamespace.UGGeoRegion*)this.m_pGeometry, ugcHandle, deleteDeltaCenter ? ((byte)1) : ((byte)0), before, after);
            }
            return this.GetPreciseArea(prjCoordSys);
        }

        /// <summary>
        /// 返回精确的面积。
        /// </summary>
        /// <param name="prjCoordSys"> 输入的几何对象所用的地图投影坐标系。</param>
        /// <returns> 返回精确的面积算法结果。</returns>
        /// <exception cref="System.ArgumentNullException">投影坐标系为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">Geometry 已经被释放。</exception>
        /// <seealso cref="SuperMap.Data.GeoRegion.GetPreciseArea(PrjCoordSys, bool, int, int)"/>
        unsafe public double GetPreciseArea(PrjCoordSys prjCoordSys)
        {
            this.CheckIsNotDisposed();
            if (prjCoordSys == null)
            {
                throw new ArgumentNullException("prjCoordSys", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            UGNamespace.UGPrjCoordSys* ugcPrj = prjCoordSys.ugcHandle;
            // Area is computed natively from the region's points in the given projection; the
            // managed wrappers are not involved.
            return UGNamespace.UGGeoRegion.ugcGetPreciseArea((UGNamespace.UGGeoRegion*)this.m_pGeometry, ugcPrj);
        }

        #region IDisposable

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Explicit disposal checks that the region may be disposed and clears the
                    // wrappers. The finally block makes sure the base releases the native handle
                    // even when that check throws.
                    this.DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // On the finalizer path, only the wrappers are detached, without the
                    // disposability check, before the base runs its non-disposing cleanup.
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion IDisposable

        private partial class InternalPoints : IPoints<Point2D>
        {
            /// <summary>
            /// Raw pointer to the owning region's native object; it is shared with the owner, not
            /// owned by this object.
            /// </summary>
            unsafe private UGNamespace.UGGeoRegion* m_pGeoRegion;
            /// <summary>
            /// Native part number this collection edits; -1 marks it as detached, and every edit
            /// first checks for a negative value.
            /// </summary>
            private int m_indexInGeoRegion;

            internal int IndexInGeoRegion
            {
                get
                {
                    return this.m_indexInGeoRegion;
                }
                set
                {
                    this.m_indexInGeoRegion = value;
                }
            }

            unsafe public InternalPoints(UGNamespace.UGGeoRegion* pGeoRegion, int index)
            {
                m_pGeoRegion = pGeoRegion;
                m_indexInGeoRegion = index;
            }

            public virtual bool IsDisposed
            {
                get
                {
                    // Detachment is recorded only by a negative index, not by the pointer being
                    // null.
                    return this.m_indexInGeoRegion < 0;
                }
            }

            public virtual int Add(Point2D pt)
            {
                int index = this.m_indexInGeoRegion;
                if (index < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> pointsFromUGC = this.GetPartFromUGC(index);
                pointsFromUGC[pointsFromUGC.Count - 1] = pt;
                return this.SetPartToUGC(pointsFromUGC, this.m_indexInGeoRegion);
            }

            public virtual int AddRange(Point2D[] points)
            {
                int index = this.m_indexInGeoRegion;
                if (index < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> pointsFromUGC = this.GetPartFromUGC(index);
                // The last entry of the part read back is removed, the new points are appended,
                // and the result is written back. The return value is the number of points passed
                // in.
                pointsFromUGC.RemoveAt(pointsFromUGC.Count - 1);
                pointsFromUGC.AddRange(points);
                this.SetPartToUGC(pointsFromUGC, this.m_indexInGeoRegion);
                return points.Length;
            }

            public virtual bool Remove(int index)
            {
                int indexInGeoRegion = this.m_indexInGeoRegion;
                if (indexInGeoRegion < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> pointsFromUGC = this.GetPartFromUGC(indexInGeoRegion);
                // Valid positions are 0 to Count - 1 of the list read back from the native part.
                if ((index >= 0) && (index < pointsFromUGC.Count))
                {
                    pointsFromUGC.RemoveAt(index);
                    // The first and last entries are handled as a pair. Removing the first also
                    // drops the last, and removing the last (index then equals the new Count) also
                    // drops the first. Example: 5 entries, Remove(4) leaves 4, index 4 equals
                    // Count 4, so entry 0 is dropped, leaving 3.
                    if (index == 0)
                    {
                        pointsFromUGC.RemoveAt(pointsFromUGC.Count - 1);
                    }
                    if (index == pointsFromUGC.Count)
                    {
                        pointsFromUGC.RemoveAt(0);
                    }
                    // This check runs before the write-back, so an edit that would leave fewer
                    // than three entries throws and the native part stays unchanged.
                    if (pointsFromUGC.Count < 3)
                    {
                        throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoRegion_SubPoints_InvalidOperation));
                    }
                    this.SetPartToUGC(pointsFromUGC, this.m_indexInGeoRegion);
                    return true;
                }
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }

            public virtual int RemoveRange(int index, int count)
            {
                int indexInGeoRegion = this.m_indexInGeoRegion;
                if (indexInGeoRegion < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> pointsFromUGC = this.GetPartFromUGC(indexInGeoRegion);
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                if (count < 0)
                {
                    throw new ArgumentOutOfRangeException("count", count, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                // The range must lie inside the list read back. Example: with 6 entries, index 4
                // and count 3 ends at 7 and is rejected.
                if ((index + count) > pointsFromUGC.Count)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentInvalid), "index");
                }
                int originalCount = pointsFromUGC.Count;
                pointsFromUGC.RemoveRange(index, count);
                // The same pairing as Remove, judged on the original count. Example: 6 entries,
                // RemoveRange(0, 2) leaves 4, dropping the last leaves 3, and that is written
                // back.
                if (index == 0)
                {
                    pointsFromUGC.RemoveAt(pointsFromUGC.Count - 1);
                }
                if ((index + count) == originalCount)
                {
                    pointsFromUGC.RemoveAt(0);
                }
                if (pointsFromUGC.Count < 3)
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoRegion_SubPoints_InvalidOperation));
                }
                this.SetPartToUGC(pointsFromUGC, this.m_indexInGeoRegion);
                return count;
            }

            public virtual bool Insert(int index, Point2D pt)
            {
                int indexInGeoRegion = this.m_indexInGeoRegion;
                if (indexInGeoRegion < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> pointsFromUGC = this.GetPartFromUGC(indexInGeoRegion);
                // index may equal Count, which means insertion after the current last entry.
                if ((index >= 0) && (index <= pointsFromUGC.Count))
                {
                    int count = pointsFromUGC.Count;
                    pointsFromUGC.Insert(index, pt);
                    // Inserting at the front drops the last entry. Inserting at position count
                    // drops the entry just before the new point, which is the old last one.
                    // Example: 5 entries, Insert(5, P) gives 6, RemoveAt(4) leaves 5 with P last.
                    if (index == 0)
                    {
                        pointsFromUGC.RemoveAt(pointsFromUGC.Count - 1);
                    }
                    if (index == count)
                    {
                        pointsFromUGC.RemoveAt(count - 1);
                    }
                    this.SetPartToUGC(pointsFromUGC, this.m_indexInGeoRegion);
                    return true;
                }
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }

            public virtual int InsertRange(int index, Point2D[] points)
            {
                int indexInGeoRegion = this.m_indexInGeoRegion;
                if (indexInGeoRegion < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> pointsFromUGC = this.GetPartFromUGC(indexInGeoRegion);
                // The same bounds and end handling as Insert. Example: 5 entries, InsertRange(5,
                // [P, Q]) gives 7, RemoveAt(4) leaves 6. The return value is the number of points
                // passed in.
                if ((index >= 0) && (index <= pointsFromUGC.Count))
                {
                    int count = pointsFromUGC.Count;
                    pointsFromUGC.InsertRange(index, points);
                    if (index == 0)
                    {
                        pointsFromUGC.RemoveAt(pointsFromUGC.Count - 1);
                    }
                    if (index == count)
                    {
                        pointsFromUGC.RemoveAt(count - 1);
                    }
                    this.SetPartToUGC(pointsFromUGC, this.m_indexInGeoRegion);
                    return points.Length;
                }
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }

            public virtual void Clear()
            {
                // This method always throws: ObjectDisposedException when detached, and
                // InvalidOperationException otherwise, so a part is never emptied this way.
                if (this.m_indexInGeoRegion < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.Point2Ds_Cannot_Clear));
            }

            unsafe public virtual void ClearHandle()
            {
				// After this, IsDisposed is true and every edit method throws
				// ObjectDisposedException.
				m_indexInGeoRegion = -1;
				m_pGeoRegion = null;
            }

            public virtual void ChangeIndex(int newIndex)
            {
                // Called from RemovePart after an earlier part is removed, so that later edits
                // reach the correct native part.
                this.m_indexInGeoRegion = newIndex;
            }
        }
    }
}
