/*
 * Wraps a native 3D region made of parts and keeps one managed Point3Ds per part in m_points, with
 * position i matching native part i. Each Point3Ds is backed by an InternalPoints that holds the
 * shared native region pointer and its part index. An edit through InternalPoints fetches the
 * part's points with GetPartFromUGC, changes the list and hands the whole list to SetPartToUGC.
 * RemovePart keeps the list and the native parts in step: it removes the native part first, then
 * clears and drops the matching wrapper and renumbers the wrappers after it. Disposal clears the
 * handle of every wrapper.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 
    /// GeoRegion3D 是三维面对象类，是比表面对象 Geometry3D 的子类，在矢量地图中用于表示现实世界中的实体要素。
    /// 
    /// </summary>
    /// <remarks>
    /// 
    /// <para> GeoRegion3D 是简单几何对象 Geometry 的子类，它采用 DimensionType.MultiPolygonZ
    /// 复合体结构，由一个或多个环构成，每个环可以看成为一个简单表面对象 Geometry3D，环可以相交或包含，
    /// 但面对象有效的条件是： </para>
    /// <para> 组成条件：面对象要么是空值，要么由一个或多个环构成。 </para>
    /// <para> 环的闭合条件：要能自动闭合，即自动使终止点的坐标和起始点的坐标一样。 </para>
    /// <para> 节点条件：每个环不相交。 </para>
    /// <para> 面对象是一个由离散点包围起来的多边形，这些离散点的不同组合表现了面对象的不同状态； </para>
    /// <para> 面对象的坐标： </para>
    /// <para> 它由多个相当于 Point3Ds 的点集合组成，这些相当于 Point3Ds 的坐标组成了最终的坐标，
    /// 通过 GeoRegion3D 对象的 Part(Int32)
    /// 方法可以得到某个相当于 Point3Ds 的点集合在这个面对象中索引值，通过 GeoRegion3D 的 this[Int32]
    /// 得到相当于 Point3Ds 的点集合，然后通过 Point3Ds 得到这个点集合中组成的坐标，这个坐标叫做面坐标。 </para>
    /// <para> 如下几何对象均是由面对象构成的： </para>
    /// <para> <img src="jh_18.jpg"/><br />
    /// 图3-1 环图例图 </para>
    /// </remarks>
    [SerializableAttribute]
    public partial class GeoRegion3D : Geometry3D
    {
        /// <summary>
        /// One entry per native part, in native order, and null after disposal. The indexer returns
        /// these same objects, so removing or renumbering an entry affects references callers
        /// already hold.
        /// </summary>
        private List<Point3Ds> m_points;

        /// <summary>
        /// Replaces part index with the given points and, only if that succeeds, removes part index
        /// + 1. Returns false with no removal when SetPart fails; otherwise returns whether the
        /// removal succeeded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool ugcSetPart(int index, NativeLayouts.OgdcPoint3D* pUGPoint3Ds, int pointCount)
        {
            if (UGC.UGGeoRegion3D.SetPart((UGC.UGGeoRegion3D*)m_pGeometry, index, pUGPoint3Ds, pointCount) != 0)
            {
                byte num;
                if (UGC.UGGeoRegion3D.RemovePart((UGC.UGGeoRegion3D*)m_pGeometry, index + 1) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                return (num != 0);
            }
            return false;
        }

        internal unsafe GeoRegion3D(UGC.UGGeoRegion3D* pUGGeoRegion3D, bool cloneable)
        {
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoRegion3D);
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pUGGeoRegion3D;
                }
                // A wrapper is built for each existing part so the indexer can return it without a
                // native call; the do-while runs only when PartCount is above zero.
                this.m_points = new List<Point3Ds>();
                int index = 0;
                if (0 < this.PartCount)
                {
                    do
                    {
                        // Every wrapper shares m_pGeometry and is given its part index; a region
                        // with 3 parts gets wrappers for indexes 0, 1 and 2.
                        this.m_points.Add(new Point3Ds(new InternalPoints((UGC.UGGeoRegion3D*)this.m_pGeometry, index)));
                        index++;
                    }
                    while (index < this.PartCount);
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }   

        private void Dispose2()
        {
            // Throws for non-disposable regions; Dispose(true) still runs base.Dispose(true)
            // afterwards in its finally block.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            InternalHandleDisposing();
        }

        /// <summary>
        /// Clears each wrapper's handle before the list is dropped, so callers still holding a
        /// Point3Ds hold a detached one.
        /// </summary>
        private void InternalHandleDisposing()
        {
            if (this.m_points != null)
            {
                foreach (Point3Ds pointsds in this.m_points)
                {
                    pointsds.ClearHandle();
                }
                this.m_points = null;
            }
        }

        /// <summary>
        /// 索引器，返回表示第几个点集合。
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">参数 index 小于 0 或大于等于点集合数目。</exception>
        /// <exception cref="System.ObjectDisposedException">对象已经释放。</exception>	
        public unsafe Point3Ds this[int index]
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoRegion3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The index is checked against the native PartCount but the value is taken from
                // m_points, so both must hold the same number of parts.
                if ((0 <= index) && (index < this.PartCount))
                {
                    return this.m_points[index];
                }
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// 判断当前几何对象是否为空。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">对象已经释放。</exception>	
        public override unsafe bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoRegion3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Emptiness is decided by the native part count alone.
                return (PartCount == 0);
            }
        }

        /// <summary>
        /// 获取当前几何对象的拷贝。
        /// </summary>
        /// <returns>返回当前几何对象的拷贝对象。</returns>	
        /// <exception cref="System.ObjectDisposedException">对象已经释放。</exception>
        public override unsafe Geometry Clone()
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRegion3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoRegion3D(this);
        }

        /// <summary>
        /// 将三维面转换为三维线对象。
        /// </summary>
        /// <returns>转换为的三维线对象。</returns>	
        /// <exception cref="System.ObjectDisposedException">对象已经释放。</exception>		
        public unsafe GeoLine3D ConvertToLine()
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRegion3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            int index;
            int partCount;
            // Each part is passed to the new line's AddPart in order through the indexer; the
            // region itself is not changed.
            GeoLine3D gline = new GeoLine3D();
            partCount = this.PartCount;
            index = 0;
            if (0 < partCount)
            {
                do
                {
                    gline.AddPart(this[index]);
                    index++;
                }
                while (index < partCount);
            }
            return gline;
        }

        /// <summary>
        /// 删除点集合。
        /// </summary>
        /// <remarks>删除 GeoRegion3D 中的指定点集合。</remarks>
        /// <param name="index">需要删除的点集合的在 GeoRegion3D 中的索引值（索引值必须大于等于0）。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">参数 index 小于 0 或大于等于点集合数目。</exception>
        /// <exception cref="System.ObjectDisposedException">对象已经释放。</exception>	
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemovePart(int index)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRegion3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if ((0 <= index) && (index < this.PartCount))
            {
                // The native part is removed first. If that fails, the method returns false and
                // m_points is left untouched.
                if (UGC.UGGeoRegion3D.RemovePart((UGC.UGGeoRegion3D*)m_pGeometry, index) == 0)
                {
                    return false;
                }
                // The removed wrapper's handle is cleared before the wrapper is dropped from the
                // list.
                this.m_points[index].ClearHandle();
                this.m_points.RemoveAt(index);
                // Later wrappers shift down one position, so each is given its new index. For
                // example, with 4 parts, removing index 1 makes the old parts 2 and 3 call
                // ChangeIndex(1) and ChangeIndex(2). PartCount here already reflects the native
                // removal.
                int index2 = index;
                if (index < this.PartCount)
                {
                    do
                    {
                        this.m_points[index2].ChangeIndex(index2);
                        index2++;
                    }
                    while (index2 < this.PartCount);
                }
                return true;
            }
            throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
        }

        /// <summary>
        /// 返回指定对象在所有点集合中的索引值。
        /// </summary>
        /// <remarks>
        /// 如果环在集合中存在，则返回环的从零开始的索引（从0至 Part.Count-1），
        /// 否是返回 -1。由于 Point3Ds 没提供索引数据，因此，得到的索引值只要大于等于 0，
        /// 那么该点集合在 Point3Ds 集合列表对象中。
        /// </remarks>
        /// <param name="part">指定的 Point3Ds 对象。</param>
        /// <returns>指定对象在所有点集合中的索引值。</returns>
        /// <exception cref="System.ObjectDisposedException">对象已经释放。</exception>	
        public unsafe int IndexOf(Point3Ds part)
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoRegion3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Searches the managed list with List.IndexOf, so matching uses Point3Ds equality and
            // the result is -1 when no entry matches.
            return this.m_points.IndexOf(part);
        }

        #region IDispose 成员
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal checks disposability through Dispose2, while finalization clears
            // the wrappers directly. In both cases base.Dispose runs last, in a finally block.
            if (disposing)
            {
                try
                {
                    Dispose2();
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
                    InternalHandleDisposing();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
		#endregion

		private partial class InternalPoints : IPoints<Point3D>
		{
			/// <summary>
			/// Native region pointer shared with the owning GeoRegion3D; ClearHandle sets it to
			/// null.
			/// </summary>
			private unsafe UGC.UGGeoRegion3D* m_pGeoRegion3D;
			/// <summary>
			/// Zero-based part index. A negative value marks this object as disposed and makes Add,
			/// Remove, Insert and their range forms throw ObjectDisposedException.
			/// </summary>
			private int m_indexInGeoRegion3D;

			internal int IndexInGeoRegion3D
			{
				get
				{
					return this.m_indexInGeoRegion3D;
				}
				set
				{
					this.m_indexInGeoRegion3D = value;
				}
			}

			public unsafe InternalPoints(UGC.UGGeoRegion3D* pGeoRegion3D, int index)
			{
				this.m_pGeoRegion3D = pGeoRegion3D;
				this.m_indexInGeoRegion3D = index;
			}

			public virtual bool IsDisposed
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return (this.m_indexInGeoRegion3D < 0);
				}
			}

			public virtual int Add(Point3D pt)
			{
				int indexInGeoRegion3D = this.m_indexInGeoRegion3D;
				if (indexInGeoRegion3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoRegion3D);
				// The last entry is overwritten with pt rather than a new entry being appended, so
				// the list keeps its length; the return value comes straight from SetPartToUGC.
				partFromUGC[partFromUGC.Count - 1] = pt;
				return this.SetPartToUGC(partFromUGC, this.m_indexInGeoRegion3D);
			}

			public virtual int AddRange(Point3D[] points)
			{
				int indexInGeoRegion3D = this.m_indexInGeoRegion3D;
				if (indexInGeoRegion3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoRegion3D);
				// Drops the final point before appending, so a 5-point part given 2 points is
				// written back with 6. The method returns points.Length whatever the write
				// reports.
				partFromUGC.RemoveAt(partFromUGC.Count - 1);
				partFromUGC.AddRange(points);
				this.SetPartToUGC(partFromUGC, this.m_indexInGeoRegion3D);
				return points.Length;
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool Remove(int index)
			{
				int indexInGeoRegion3D = this.m_indexInGeoRegion3D;
				if (indexInGeoRegion3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoRegion3D);
				if ((0 <= index) && (index < partFromUGC.Count))
				{
					partFromUGC.RemoveAt(index);
					// If fewer than 3 points remain, the method throws before SetPartToUGC is
					// called, so the native part keeps its old points; removing one point from a
					// 3-point part throws.
					if (partFromUGC.Count < 3)
					{
						throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoLine3D_SubPoints_InvalidOperation));
					}
					this.SetPartToUGC(partFromUGC, this.m_indexInGeoRegion3D);
					return true;
				}
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}

			public virtual int RemoveRange(int index, int count)
			{
				int indexInGeoRegion3D = this.m_indexInGeoRegion3D;
				if (indexInGeoRegion3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoRegion3D);
				if (index < 0)
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				if (count < 0)
				{
					throw new ArgumentOutOfRangeException("count", count, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				// The range must lie fully within the list; with 6 points, index 4 and count 3
				// throws here.
				if ((index + count) > partFromUGC.Count)
				{
					throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.GeoLine3D_SubPoints_InvalidOperation), "index");
				}
				partFromUGC.RemoveRange(index, count);
				// As in Remove, a result below 3 points throws before writing back: 6 points with
				// index 2 and count 4 leaves 2 and throws.
				if (partFromUGC.Count < 3)
				{
					throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				this.SetPartToUGC(partFromUGC, this.m_indexInGeoRegion3D);
				return count;
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool Insert(int index, Point3D pt)
			{
				int indexInGeoRegion3D = this.m_indexInGeoRegion3D;
				if (indexInGeoRegion3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoRegion3D);
				// The index may equal Count, which appends the point at the end.
				if ((0 <= index) && (index <= partFromUGC.Count))
				{
					partFromUGC.Insert(index, pt);
					// Inserting at 0 also overwrites the last entry with pt, so the first and last
					// points match: [A, B, C, A] with P inserted at 0 becomes [P, A, B, C, P].
					if (index == 0)
					{
						partFromUGC[partFromUGC.Count - 1] = pt;
					}
					this.SetPartToUGC(partFromUGC, this.m_indexInGeoRegion3D);
					return true;
				}
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}

			public virtual int InsertRange(int index, Point3D[] points)
			{
				int indexInGeoRegion3D = this.m_indexInGeoRegion3D;
				if (indexInGeoRegion3D < 0)
				{
					throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				List<Point3D> partFromUGC = this.GetPartFromUGC(indexInGeoRegion3D);
				// Same bounds as Insert, but inserting at 0 leaves the last entry alone; the
				// method returns points.Length.
				if ((0 <= index) && (index <= partFromUGC.Count))
				{
					partFromUGC.InsertRange(index, points);
					this.SetPartToUGC(partFromUGC, this.m_indexInGeoRegion3D);
					return points.Length;
				}
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}

			public virtual void Clear()
			{
				// Clearing a part is always refused; Remove and RemoveRange also refuse to leave
				// fewer than 3 points.
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.Point3Ds_Cannot_Clear));
			}

			public virtual unsafe void ClearHandle()
			{
				// A negative index and a null pointer make IsDisposed true, and every later edit
				// then throws ObjectDisposedException.
				this.m_indexInGeoRegion3D = -1;
				this.m_pGeoRegion3D = (UGC.UGGeoRegion3D*)0L;
			}

			public virtual void ChangeIndex(int newIndex)
			{
				// Sets the part index without any check, so a negative value here would also mark
				// the object as disposed.
				this.m_indexInGeoRegion3D = newIndex;
			}
		}
	}
}
