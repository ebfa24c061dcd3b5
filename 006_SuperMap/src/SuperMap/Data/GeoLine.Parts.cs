using System;
using System.Collections.Generic;
using UGC;

namespace SuperMap.Data
{
    public partial class GeoLine
    {
        /// <summary>
        /// 构造一个没有子对象的线对象。
        /// </summary>
        public unsafe GeoLine()
        {
            // A new line has no parts, and the managed wrapper list starts empty to match it.
            this.m_pGeometry = UGGeometry.New(UGGeometry.Type.UGC_LINE);
            this.m_subPoints = new List<Point2Ds>();
        }

        /// <summary>
        /// 用一个点串构造线对象，点串即为它的第一个子对象。
        /// </summary>
        public GeoLine(Point2Ds points) : this()
        {
            bool succeeded = false;
            try
            {
                // If AddPart throws, the native line is disposed here, since the caller never
                // receives this object to dispose it. A refused insert returns -1 without throwing
                // and leaves an empty line.
                this.AddPart(points);
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 根据给定的线对象构造一个新的线对象，二者互不影响。
        /// </summary>
        public unsafe GeoLine(GeoLine line)
        {
            if (line == null)
            {
                throw new ArgumentNullException("line", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            line.CheckIsNotDisposed();
            // The wrappers below are bound to the clone, not to line, so editing one copy does not
            // change the other.
            this.m_pGeometry = UGGeometry.Clone(line.m_pGeometry);
            this.m_subPoints = new List<Point2Ds>();
            for (int i = 0; i < this.PartCount; i++)
            {
                this.m_subPoints.Add(new Point2Ds(new InternalPoints((UGGeoLine*)this.m_pGeometry, i)));
            }
        }

        /// <summary>
        /// 获取线对象的子对象个数。
        /// </summary>
        public unsafe int PartCount
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGGeometry.GetPartCount(this.m_pGeometry);
            }
        }

        /// <summary>
        /// 获取线对象的长度，即各子对象折线长度之和。
        /// </summary>
        public unsafe double Length
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGGeometry.GetLength(this.m_pGeometry);
            }
        }

        /// <summary>
        /// 线对象没有子对象时为空。
        /// </summary>
        public override bool IsEmpty
        {
            // Goes through PartCount, so this also throws on a disposed line.
            get { return this.PartCount == 0; }
        }

        /// <summary>
        /// 移除全部子对象。
        /// </summary>
        public override void SetEmpty()
        {
            this.CheckIsNotDisposed();
            // Removing from the last part backwards leaves the indices of the remaining parts
            // unchanged; on an empty line the loop does not run.
            while (this.PartCount > 0)
            {
                this.RemovePart(this.PartCount - 1);
            }
        }

        /// <summary>
        /// 在线对象末尾添加一个子对象，返回它的索引。
        /// </summary>
        public int AddPart(Point2Ds points)
        {
            this.CheckIsNotDisposed();
            // The new part goes at index PartCount, so the returned index is the old count, e.g. 2
            // for a line that had two parts.
            int index = this.PartCount;
            return this.InsertPart(index, points) ? index : -1;
        }

        /// <summary>
        /// 在指定位置插入一个子对象。
        /// </summary>
        public unsafe bool InsertPart(int index, Point2Ds points)
        {
            this.CheckIsNotDisposed();
            if (points == null)
            {
                throw new ArgumentNullException("points", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // All validation runs before the native array is allocated, so a thrown exception
            // leaves nothing to free.
            CheckPoints(points);
            this.CheckInsertPartIndex(index);
            NativeLayouts.OgdcPoint2D* pPoints = Point2Ds.ToUGPoint2DArray(points.ToArray());
            bool inserted = Module1.GeoLine_InsertPart((UGGeoLine*)this.m_pGeometry, index, pPoints, points.Count) != 0;
            // The array is freed whether or not the insert succeeded.
            OGDCNamespace.FreeMemory(pPoints, 2);
            if (inserted)
            {
                this.m_subPoints.Insert(index, new Point2Ds(new InternalPoints((UGGeoLine*)this.m_pGeometry, index)));
                // Parts after the insert point shift up by one: inserting at 1 among three parts
                // moves old parts 1 and 2 to 2 and 3.
                for (int i = index + 1; i < this.m_subPoints.Count; i++)
                {
                    this.m_subPoints[i].ChangeIndex(i);
                }
            }
            return inserted;
        }

        /// <summary>
        /// 把线对象转换为面对象。
        /// </summary>
        public GeoRegion ConvertToRegion()
        {
            this.CheckIsNotDisposed();
            return this.ToRegion(0);
        }

        private partial class InternalPoints
        {
            private void CheckAttached()
            {
                // A negative index marks a wrapper that is no longer attached to a line part.
                if (this.m_indexInGeoLine < 0)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
            }

            public virtual int Count
            {
                get
                {
                    this.CheckAttached();
                    return this.GetPartFromUGC(this.m_indexInGeoLine).Count;
                }
            }

            public virtual Point2D this[int index]
            {
                get
                {
                    this.CheckAttached();
                    List<Point2D> part = this.GetPartFromUGC(this.m_indexInGeoLine);
                    if (index < 0 || index >= part.Count)
                    {
                        throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    return part[index];
                }
                set
                {
                    this.CheckAttached();
                    // The whole part is read, one point replaced, and the whole part written back.
                    List<Point2D> part = this.GetPartFromUGC(this.m_indexInGeoLine);
                    if (index < 0 || index >= part.Count)
                    {
                        throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    part[index] = value;
                    this.SetPartToUGC(part, this.m_indexInGeoLine);
                }
            }

            public virtual Point2D[] ToArray()
            {
                this.CheckAttached();
                return this.GetPartFromUGC(this.m_indexInGeoLine).ToArray();
            }

            /// <summary>
            /// A managed copy of the points of native part index.
            /// </summary>
            internal unsafe List<Point2D> GetPartFromUGC(int index)
            {
                UGGeometry* pGeometry = (UGGeometry*)this.m_pGeoLine;
                return new List<Point2D>(Point2Ds.ToPoint2DArray(UGGeometry.GetPartPoints2D(pGeometry, index), UGGeometry.GetPartPointCount(pGeometry, index)));
            }

            /// <summary>
            /// Writes the points back as native part index; returns the index of the last point, or
            /// -1 when the engine refuses the part.
            /// </summary>
            internal unsafe int SetPartToUGC(List<Point2D> part, int index)
            {
                NativeLayouts.OgdcPoint2D* pPoints = Point2Ds.ToUGPoint2DArray(part);
                // Inserting at index pushes the old part to index + 1, which is then removed; if
                // the insert fails, the removal is skipped.
                bool written = Module1.GeoLine_InsertPart(this.m_pGeoLine, index, pPoints, part.Count) != 0
                    && Module1.GeoLine_RemovePart(this.m_pGeoLine, index + 1) != 0;
                OGDCNamespace.FreeMemory(pPoints, 2);
                return written ? part.Count - 1 : -1;
            }
        }
    }
}
