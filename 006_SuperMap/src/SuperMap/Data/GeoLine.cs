/*
 * Wraps a native multi-part line and keeps one Point2Ds view per part, each backed by an
 * InternalPoints that holds the native line pointer and that part's index. The m_subPoints list
 * must stay aligned with the native parts: the constructor, FromXML and Mirror build it from
 * PartCount, and RemovePart drops the removed view and renumbers the later ones. Views that no
 * longer match a part are detached with ClearHandle, which sets their index to -1 so later edits
 * through them throw ObjectDisposedException. Each point edit reads the part's points into a list,
 * changes the list, and writes the whole part back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data
{
    public partial class GeoLine : Geometry
    {

        #region Fields

        /// <summary>
        /// One view per native part, in part order; the view at position i must carry index i. The
        /// field is set to null once the views are released.
        /// </summary>
        private List<Point2Ds> m_subPoints;

        #endregion

        /// <summary>
        /// Public members call this first, since a null m_pGeometry means the native line is no
        /// longer available.
        /// </summary>
        private unsafe void CheckIsNotDisposed()
        {
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoLine", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        /// <summary>
        /// A line part needs at least two points; a collection with fewer is rejected.
        /// </summary>
        private static void CheckPoints(Point2Ds points)
        {
            if (points.Count < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.GeoLine_InvalidPionts), "points");
            }
        }

        /// <summary>
        /// Valid indices for an existing part run from 0 to PartCount - 1.
        /// </summary>
        private void CheckIndex(int index)
        {
            if (index < 0 || index >= this.PartCount)
            {
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// Unlike CheckIndex, this also accepts PartCount itself, the position just after the last
        /// part.
        /// </summary>
        private void CheckInsertPartIndex(int index)
        {
            if (index < 0 || index > this.PartCount)
            {
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }


        /// <summary>
        /// Writes the points at index with GeoLine_InsertPart. Only if that succeeds, it removes the part at
        /// index + 1 with GeoLine_RemovePart, the call RemovePart uses. It returns true only when both calls
        /// succeed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool ugcSetPart(int index, NativeLayouts.OgdcPoint2D* pUGPoint2Ds, int pointCount)
        {
            int nTemp = Module1.GeoLine_InsertPart((UGGeoLine*)m_pGeometry, index, pUGPoint2Ds, pointCount);
            if (nTemp != 0)
            {
                Byte removeResult = Module1.GeoLine_RemovePart((UGGeoLine*)m_pGeometry, index + 1) == 0 ? (byte)0 : (byte)1;

                return removeResult != 0;

            }
            return false;
        }


        /// <summary>
        /// When cloneable is true the native line is cloned and the copy is wrapped; otherwise the
        /// given pointer is adopted as is. The part views are then built against m_pGeometry, not
        /// against the pointer passed in.
        /// </summary>
        internal unsafe GeoLine(UGGeoLine* pUGGeoLine, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool succeeded = false;

            try
            {
                if (cloneable)
                {

                    m_pGeometry = (UGGeometry*)Module1.CloneGeometry((UGGeometry*)pUGGeoLine);
                }
                else
                {
                    m_pGeometry = (UGGeometry*)pUGGeoLine;
                }

                this.m_subPoints = new List<Point2Ds>();
                int i = 0;
                while (i < this.PartCount)
                {
                    m_subPoints.Add(new Point2Ds(new InternalPoints((UGGeoLine*)m_pGeometry, i)));
                    i++;
                }
                succeeded = true;
            }
            finally
            {
                // If cloning or building the views throws, base.Dispose(true) runs on the partly
                // built object before the exception leaves the constructor.
                if (!succeeded)
                {
                   
                    base.Dispose(true);
                }
            }
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal the views are released only after the disposability check; the
            // finally block still runs the base disposal even if that check throws. On
            // finalization the check is skipped and the views are released directly.
            if (disposing)
            {
                try
                {
                    this.CheckAndReleaseSubPoints();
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
                    this.ReleaseSubPoints();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private unsafe void CheckAndReleaseSubPoints()
        {
            // When m_isDisposable is false this throws InvalidOperationException before any view
            // is touched.
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.ReleaseSubPoints();
        }

        private void ReleaseSubPoints()
        {
            // The field is read into a local and set to null afterwards, so a second call finds
            // null and does nothing.
            List<Point2Ds> subPoints = this.m_subPoints;
            if (subPoints != null)
            {
                foreach (Point2Ds point2Ds in subPoints)
                {
                    // Each view's handle is cleared before the list is dropped, so the views stop
                    // referring to this line.
                    point2Ds.ClearHandle();
                }
                this.m_subPoints = null;
            }
        }


        #region Methods

        /// <summary>
        /// 克隆对象。
        /// </summary>
        /// <returns>返回当前线对象的克隆对象。</returns>
        public override Geometry Clone()
        {
            this.CheckIsNotDisposed();
            return new GeoLine(this);
        }

        /// <summary>
        /// 删除当前线对象的子对象。
        /// </summary>
        /// <param name="index">子对象的索引号。</param>
        /// <returns>删除操作成功返回 true,否则返回 false。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemovePart(int index)
        {
            this.CheckIsNotDisposed();
            this.CheckIndex(index);
            bool result = false;
            // The managed list is changed only when the native removal reports success; on failure
            // the views stay as they were and false is returned.
            if (Module1.GeoLine_RemovePart((UGGeoLine*)this.m_pGeometry, index) != 0)
            {
                result = true;
                this.m_subPoints[index].ClearHandle();
                this.m_subPoints.RemoveAt(index);
                // The loop runs up to PartCount after the native removal. Removing part 1 of four
                // renumbers the former parts 2 and 3 as 1 and 2.
                for (int i = index; i < this.PartCount; i++)
                {
                    this.m_subPoints[i].ChangeIndex(i);
                }
            }
            return result;
        }



        /// <summary>
        /// 反转当前记录的几何对象的方向。
        /// </summary>
        /// <returns>方向反转成功返回 true ，否则返回 false 。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Reverse()
        {
            this.CheckIsNotDisposed();
            return Module1.GeoLine_Reverse((UGGeoLine*)this.m_pGeometry) != 0;
        }

        /// <summary>
        /// 根据指定的 XML 字符串实例化几何对象。
        /// </summary>
        /// <param name="xml">指定的 XML 字符串。</param>
        /// <returns>实例化操作是否成功,成功返回 true ，否则返回 false 。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool FromXML(string xml)
        {

            // A null string is replaced with an empty one before the base call.
            if (null == xml)
            {
                xml = string.Empty;
            }
            bool result = base.FromXML(xml);
            // After a successful load the parts can differ completely, so every old view is
            // detached and the list is rebuilt from PartCount. On failure the existing views are
            // left untouched.
            if (result)
            {
                foreach (Point2Ds subPoint in this.m_subPoints)
                {
                    subPoint.ClearHandle();
                }
                this.m_subPoints.Clear();
                for (int i = 0; i < this.PartCount; i++)
                {
                    this.m_subPoints.Add(new Point2Ds(new InternalPoints((UGGeoLine*)this.m_pGeometry, i)));
                }
            }
            return result;
        }

        public override unsafe Geometry Mirror(Point2D startPoint, Point2D endPoint)
        {
            // The mirrored result is a separate GeoLine, and its view list is replaced with new
            // views bound to that result's own native line.
            GeoLine geoLine = (GeoLine)base.Mirror(startPoint, endPoint);


            int i;
             

            //将 geoLine的sub points 线new 出来
            geoLine.m_subPoints = new List<Point2Ds>();
            for (i = 0; i < geoLine.PartCount; i++)
            {
                UGGeometry* pGeo = geoLine.m_pGeometry;
                geoLine.m_subPoints.Add(new Point2Ds(new InternalPoints((UGGeoLine*)pGeo, i)));
            }

            return geoLine;
        }

        /// <summary>
        /// Only forwards to the base class; the part views are left as they are.
        /// </summary>
        public override void Offset(double dx, double dy)
        {
            base.Offset(dx, dy);
        }

        public override void Resize(Rectangle2D bounds)
        {
            base.Resize(bounds);
        }


        public override void Rotate(Point2D basePoint, double angle)
        {
            base.Rotate(basePoint, angle);
        }


        /// <summary>
        /// 查找指定子对象的索引号。
        /// </summary>
        /// <param name="part">子对象。</param>
        /// <returns>指定子对象的索引号。如果找到，则为 part 第一个匹配项的从零开始的索引；否则为–1。</returns>
        public int IndexOf(Point2Ds part)
        {
            CheckIsNotDisposed();
            // The search runs over the cached views with List.IndexOf, so it looks for a view as
            // returned by the indexer.
            return this.m_subPoints.IndexOf(part);
        }

        #endregion



        #region Properties

        /// <summary>
        /// 获取指定索引对应的子对象。。
        /// </summary>
        /// <param name="index">子对象索引号，从 0 开始。</param>
        /// <returns>指定索引对应的子对象。</returns>
        public Point2Ds this[int index]
        {
            get
            {
                CheckIsNotDisposed();
                CheckIndex(index);
                // Returns the cached view, so repeated calls for one index give the same object
                // until that part is removed or the list is rebuilt.
                return this.m_subPoints[index];
            }
        }

        #endregion




        #region Nested Types

        private partial class InternalPoints : IPoints<Point2D>
        {
            /// <summary>
            /// Native line shared with the owning GeoLine; set to null by ClearHandle.
            /// </summary>
            private unsafe UGGeoLine* m_pGeoLine;
            /// <summary>
            /// Part index inside the native line, or -1 once the view is detached; IsDisposed and
            /// every edit test it.
            /// </summary>
            private int m_indexInGeoLine;

            internal int IndexInGeoLine
            {
                get
                {
                    return this.m_indexInGeoLine;
                }
                set
                {
                    this.m_indexInGeoLine = value;
                }
            }

            public unsafe InternalPoints(UGGeoLine* pGeoLine, int index)
            {
                this.m_pGeoLine = pGeoLine;
                this.m_indexInGeoLine = index;
            }

            public virtual bool IsDisposed
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return this.m_indexInGeoLine < 0;
                }
            }

            /// <summary>
            /// Reads the whole part, appends pt and writes the part back at the same index; the
            /// value from SetPartToUGC is returned.
            /// </summary>
            public virtual int Add(Point2D pt)
            {

                int index = this.m_indexInGeoLine;
                if (index < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> part = this.GetPartFromUGC(index);

                part.Add(pt);

                return this.SetPartToUGC(part, this.m_indexInGeoLine);
            }

            /// <summary>
            /// Returns points.Length whatever SetPartToUGC reports.
            /// </summary>
            public virtual int AddRange(Point2D[] points)
            {
                int index = this.m_indexInGeoLine;
                if (index < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> list = this.GetPartFromUGC(index);
                list.AddRange(points);
                this.SetPartToUGC(list, this.m_indexInGeoLine);
                return points.Length;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool Remove(int index)
            {

                int num = this.m_indexInGeoLine;
                if (num < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> part = this.GetPartFromUGC(num);
                // The two-point minimum is checked before the write back, so removing a point from
                // a two-point part throws and the shortened list is never written.
                if (index >= 0 && index < part.Count)
                {
                    part.RemoveAt(index);
                    if (part.Count < 2)
                    {
                        throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoLine_SubPoints_InvalidOperation));
                    }
                    this.SetPartToUGC(part, this.m_indexInGeoLine);
                    return true;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("index", index
                        , ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            }

            /// <summary>
            /// With a 5-point part, index 3 and count 2 passes because 3 + 2 = 5 and leaves 3
            /// points; index 3 with count 3 fails the range check; index 0 with count 4 leaves 1
            /// point and throws before writing.
            /// </summary>
            public virtual int RemoveRange(int index, int count)
            {
                int num = this.m_indexInGeoLine;
                if (num < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> part = this.GetPartFromUGC(num);
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index", index
                        , ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                if (count < 0)
                {
                    throw new ArgumentOutOfRangeException("count", count
                        , ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                if (index + count > part.Count)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentInvalid), "index");
                }
                part.RemoveRange(index, count);
                if (part.Count < 2)
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoLine_SubPoints_InvalidOperation));
                }
                this.SetPartToUGC(part, this.m_indexInGeoLine);
                return count;

            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool Insert(int index, Point2D pt)
            {

                int num = this.m_indexInGeoLine;
                if (num < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> part = this.GetPartFromUGC(num);
                // The index may equal the part's point count, which appends at the end.
                if (index >= 0 && index <= part.Count)
                {
                    part.Insert(index, pt);
                    this.SetPartToUGC(part, this.m_indexInGeoLine);
                    return true;
                }
                throw new ArgumentOutOfRangeException("index", index
                       , ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));

            }

            public virtual int InsertRange(int index, Point2D[] points)
            {
                int num = this.m_indexInGeoLine;
                if (num < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                List<Point2D> part = this.GetPartFromUGC(num);
                if (index >= 0 && index <= part.Count)
                {
                    part.InsertRange(index, points);
                    this.SetPartToUGC(part, this.m_indexInGeoLine);
                    return points.Length;
                }
                throw new ArgumentOutOfRangeException("index", index
                    , ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }

            /// <summary>
            /// Clearing would leave fewer than two points, so this throws on every call:
            /// ObjectDisposedException when detached, otherwise InvalidOperationException.
            /// </summary>
            public virtual void Clear()
            {
                if (this.m_indexInGeoLine < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.Point2Ds_Cannot_Clear));
            }

            /// <summary>
            /// Setting the index to -1 makes IsDisposed true and the edit methods throw, and the
            /// native pointer is dropped.
            /// </summary>
            public virtual unsafe void ClearHandle()
            {
                this.m_indexInGeoLine = -1;
                this.m_pGeoLine = null;
            }

            /// <summary>
            /// Only renumbers the view; RemovePart calls it so each remaining view's index matches
            /// its new position.
            /// </summary>
            public virtual void ChangeIndex(int newIndex)
            {
                this.m_indexInGeoLine = newIndex;
            }
        }

        #endregion


    }
}
