namespace SuperMap.Data
{
    public partial class GeoLine3D
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoLine3D(GeoLine3D geoLine3D) : this((UGC.UGGeoLine3D*)Geometry.HandleOf(geoLine3D, "geoLine3D"), true)
        {
        }

        /// <summary>
        /// 构造一个没有子对象的三维线对象。
        /// </summary>
        public unsafe GeoLine3D() : this((UGC.UGGeoLine3D*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_LINE3D), false)
        {
        }

        /// <summary>
        /// 获取子对象个数。
        /// </summary>
        public unsafe int PartCount
        {
            get
            {
                // A null handle marks a disposed line; the check runs before the native count is
                // read.
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoLine3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeometry.GetPartCount(this.m_pGeometry);
            }
        }

        /// <summary>
        /// 在末尾添加一个子对象，返回它的索引；插入失败时为 -1。
        /// </summary>
        public unsafe int AddPart(Point3Ds points)
        {
            // The current part count is the index the new part takes, since it is appended at the
            // end.
            int index = this.PartCount;
            if (points == null)
            {
                throw new System.ArgumentNullException("points", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            NativeLayouts.OgdcPoint3D* pPoints = Point3Ds.ToUGPoint3DArray(points.ToArray());
            bool inserted = UGC.UGGeoLine3D.InsertPart((UGC.UGGeoLine3D*)this.m_pGeometry, index, pPoints, points.Count) != 0;
            // The native array is freed before the result is checked, so it is released on both
            // outcomes.
            OGDCNamespace.FreeMemory(pPoints, 3);
            if (!inserted)
            {
                return -1;
            }
            // The wrapper is added only after the native insert succeeds, keeping the managed list
            // in step with the native parts; appending at the end needs no re-indexing.
            this.m_subPoints.Add(new Point3Ds(new InternalPoints((UGC.UGGeoLine3D*)this.m_pGeometry, index)));
            return index;
        }

        private partial class InternalPoints
        {
            private void CheckAttached()
            {
                // A negative index marks a wrapper that is no longer attached to a line part.
                if (this.m_indexInGeoLine3D < 0)
                {
                    throw new System.ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
            }

            public virtual int Count
            {
                get
                {
                    this.CheckAttached();
                    return this.GetPartFromUGC(this.m_indexInGeoLine3D).Count;
                }
            }

            public virtual Point3D this[int index]
            {
                get
                {
                    this.CheckAttached();
                    System.Collections.Generic.List<Point3D> part = this.GetPartFromUGC(this.m_indexInGeoLine3D);
                    if (index < 0 || index >= part.Count)
                    {
                        throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    return part[index];
                }
                set
                {
                    this.CheckAttached();
                    // The whole part is read, one point replaced, and the whole part written back.
                    System.Collections.Generic.List<Point3D> part = this.GetPartFromUGC(this.m_indexInGeoLine3D);
                    if (index < 0 || index >= part.Count)
                    {
                        throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    part[index] = value;
                    this.SetPartToUGC(part, this.m_indexInGeoLine3D);
                }
            }

            public virtual Point3D[] ToArray()
            {
                this.CheckAttached();
                return this.GetPartFromUGC(this.m_indexInGeoLine3D).ToArray();
            }

            /// <summary>
            /// A managed copy of the points of native part index.
            /// </summary>
            internal unsafe System.Collections.Generic.List<Point3D> GetPartFromUGC(int index)
            {
                UGC.UGGeometry* pGeometry = (UGC.UGGeometry*)this.m_pGeoLine3D;
                // Each call builds a fresh managed copy, so changing the returned list does not
                // touch the geometry.
                return new System.Collections.Generic.List<Point3D>(Point3Ds.ToPoint3DArray(UGC.UGGeometry.GetPartPoints3D(pGeometry, index), UGC.UGGeometry.GetPartPointCount(pGeometry, index)));
            }

            /// <summary>
            /// Writes the points back as native part index; returns the index of the last point, or
            /// -1 when the engine refuses the part.
            /// </summary>
            internal unsafe int SetPartToUGC(System.Collections.Generic.List<Point3D> part, int index)
            {
                NativeLayouts.OgdcPoint3D* pPoints = Point3Ds.ToUGPoint3DArray(part);
                // Inserting at index pushes the old part to index + 1, which is then removed; if
                // the insert fails, the removal is skipped.
                bool written = UGC.UGGeoLine3D.InsertPart(this.m_pGeoLine3D, index, pPoints, part.Count) != 0
                    && Module1.GeoLine3D_RemovePart(this.m_pGeoLine3D, index + 1) != 0;
                OGDCNamespace.FreeMemory(pPoints, 3);
                return written ? part.Count - 1 : -1;
            }
        }
    }
}
