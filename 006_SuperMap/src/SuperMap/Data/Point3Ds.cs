/*
 * Keeps an ordered, indexable list of 3D points and forwards each operation to one
 * IPoints<Point3D> backend in m_IPoint3Ds. Public constructors create the nested InternalPoints, a
 * List<Point3D> wrapper that checks indexes in its indexer and its remove and insert methods. The
 * internal constructor adopts a supplied backend as is. Point3DsEnumerator reads points back
 * through the public indexer one position at a time. The public AddRange, Insert, InsertRange,
 * Remove and RemoveRange compute their own return values instead of passing on the backend's.
 * ToPoint2Ds copies X and Y into a new Point2Ds and drops Z.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace SuperMap.Data
{
    /// <summary>
    /// <para>DescriptionKey03002: 类用来表示三维点的集合。</para>
    /// </summary>
    public partial class Point3Ds : IEnumerable
    {
        /// <summary>
        /// Moves over the owning Point3Ds by index, starting from -1. It holds a reference rather
        /// than a copy, so changes made while looping show up in later MoveNext and Current calls.
        /// </summary>
        private class Point3DsEnumerator : IEnumerator
        {
            public Point3DsEnumerator(Point3Ds points)
            {
                m_current = -1;
                m_point3Ds = points;
            }

            #region IEnumerator 成员

            public virtual bool MoveNext()
            {
                m_current++;

                // Stops once the index reaches Count. For example, with one point MoveNext returns
                // true, then false.
                return m_current < m_point3Ds.Count;
            }

            public virtual void Reset()
            {
                m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Before the first MoveNext or after the end, the index lies outside
                    // 0..Count-1, and the InternalPoints indexer throws
                    // ArgumentOutOfRangeException.
                    return m_point3Ds[m_current];
                }
            }

            #endregion

            private Point3Ds m_point3Ds;
            private int m_current;
        }

        /// <summary>
        /// List-backed storage for the public constructors. Argument checks run before the list
        /// changes, so a rejected call leaves the points as they were.
        /// </summary>
        private class InternalPoints : IPoints<Point3D>
        {
            internal InternalPoints(Point3Ds points)
            {
                m_point3DList = new List<Point3D>();
                // Copies through ToArray, which gives the new set its own list.
                m_point3DList.AddRange(points.ToArray());
            }

            internal InternalPoints(Point3D[] points)
            {
                m_point3DList = new List<Point3D>();
                m_point3DList.AddRange(points);
            }

            internal InternalPoints()
            {
                m_point3DList = new List<Point3D>();
            }

            #region IPoints<Point3D> 成员

            public virtual int Count
            {
                get
                {
                    return m_point3DList.Count;
                }
            }

            public virtual Point3D this[int index]
            {
                get
                {
                    if (index < 0 || index >= Count)
                    {
                        throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    return m_point3DList[index];
                }
                set
                {
                    if (index < 0 || index >= Count)
                    {
                        throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    m_point3DList[index] = value;
                }
            }

            /// <summary>
            /// Always false, so the disposal check in GetEnumerator never throws for this storage.
            /// </summary>
            public virtual bool IsDisposed
            {
                get
                {
                    return false;
                }
            }

            public virtual int Add(Point3D pt)
            {
                m_point3DList.Add(pt);
                // The appended point sits in the last slot, so its index is Count - 1.
                return m_point3DList.Count - 1;
            }

            public virtual int AddRange(Point3D[] points)
            {
                m_point3DList.AddRange(points);
                return points.Length;
            }

            public virtual bool Remove(int index)
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                m_point3DList.RemoveAt(index);
                return true;
            }

            public virtual int RemoveRange(int index, int count)
            {
                // Rejects a negative index or count, and a range past the end. With 4 points,
                // index 2 and count 2 removes the last two, while index 2 and count 3 throws
                // ArgumentException.
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                if (count < 0)
                {
                    throw new ArgumentOutOfRangeException("count", count, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                if (index + count > Count)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentInvalid), "index");
                }
                m_point3DList.RemoveRange(index, count);
                return count;
            }

            public virtual bool Insert(int index, Point3D pt)
            {
                // index equal to Count is allowed and appends at the end.
                if (index < 0 || index > Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                m_point3DList.Insert(index, pt);
                return true;
            }

            public virtual int InsertRange(int index, Point3D[] points)
            {
                if (index < 0 || index > Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                m_point3DList.InsertRange(index, points);
                return points.Length;
            }

            public virtual void Clear()
            {
                m_point3DList.Clear();
            }

            /// <summary>
            /// ChangeIndex and ClearHandle do nothing for a plain list. Point3Ds forwards them to
            /// whichever backend it holds.
            /// </summary>
            public virtual void ChangeIndex(int newIndex)
            {
            }

            public virtual Point3D[] ToArray()
            {
                return m_point3DList.ToArray();
            }

            public virtual void ClearHandle()
            {
            }

            #endregion

            private System.Collections.Generic.List<Point3D> m_point3DList;
        }

        /// <summary>
        /// A constructor sets this backend once and every public member delegates to it, so bounds
        /// checks and disposal behaviour depend on its implementation.
        /// </summary>
        private IPoints<Point3D> m_IPoint3Ds;

        /// <overloads>DescriptionKeyE003061: 构造 Point3Ds。</overloads>
        /// <param name="points">要初始化的点的数组。</param>		
        public Point3Ds(params Point3D[] points)
        {
            if (points == null)
            {
                // Null throws an ArgumentNullException that carries only the parameter name, with
                // no resource message.
                throw new ArgumentNullException("points");
            }
            m_IPoint3Ds = new InternalPoints(points);
        }

        /// <summary>
        /// <para>DescritionKey8003061: 根据另一个点集对象构造一个点集对象。</para>
        /// </summary>
        /// <param name="points">DescritionKey8003062:待复制的点集对象。</param>
        public Point3Ds(Point3Ds points)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }
            m_IPoint3Ds = new InternalPoints(points);
        }

        /// <summary>
        /// <para>DescritionKey8003062: 构造空的三维点集对象。</para>
        /// </summary>
        public Point3Ds()
        {
            m_IPoint3Ds = new InternalPoints();
        }

        /// <summary>
        /// Adopts the supplied backend by reference, so edits made through this set reach that
        /// backend directly.
        /// </summary>
        internal Point3Ds(IPoints<Point3D> points)
        {
            m_IPoint3Ds = points;
        }

        internal void ClearHandle()
        {
            m_IPoint3Ds.ClearHandle();
        }

        internal void ChangeIndex(int newIndex)
        {
            m_IPoint3Ds.ChangeIndex(newIndex);
        }

        #region public
        /// <summary>
        /// <para>DescriptionKey24005: 获取当前三维点集对象中点对象的个数</para>
        /// </summary>
        public int Count
        {
            get
            {
                return m_IPoint3Ds.Count;
            }
        }

        /// <summary>
        /// <para>DescriptionKey8005001:根据指定的下标返回或设置点对象。</para>
        /// </summary>
        public Point3D this[int index]
        {
            get
            {
                // Out-of-range indexes are left to the backend to handle.
                return m_IPoint3Ds[index];
            }
            set
            {
                m_IPoint3Ds[index] = value;
            }
        }

        /// <summary>
        /// <para>DescriptionKey24002: 克隆点对象</para>
        /// </summary>
        public Point3Ds Clone()
        {
            // Snapshots the points into a new list-backed set that is independent of this one.
            return new Point3Ds(m_IPoint3Ds.ToArray());
        }

        /// <summary>
        /// <para>DescriptionKey24003: 向当前点集对象中追加一个点对象，并返回新点在集合中的索引</para>
        /// </summary>
        public int Add(Point3D point)
        {
            return m_IPoint3Ds.Add(point);
        }

        /// <summary>
        /// <para>DescriptionKey24004: 向当前点集对象中追加一个点集，并返回追加的点集中点对象的个数</para>
        /// </summary>
        public int AddRange(Point3D[] points)
        {
            m_IPoint3Ds.AddRange(points);
            // Returns points.Length itself rather than the backend's count. If the backend throws,
            // nothing is returned.
            return points.Length;
        }

        /// <summary>
        /// <para>DescriptionKey24005: 在当前点集对象的指定位置处插入一个点对象。</para>
        /// </summary>
        public bool Insert(int index, Point3D point)
        {
            m_IPoint3Ds.Insert(index, point);

            // Returns true whenever the backend call completes without throwing, whatever bool the
            // backend returned.
            return true;
        }

        /// <summary>
        /// <para>DescriptionKey24006: 在当前点集对象的指定位置处插入一个点集对象。</para>
        /// </summary>
        /// <returns>插入的点集中三维点对象的个数</returns>
        public int InsertRange(int index, Point3D[] points)
        {
            m_IPoint3Ds.InsertRange(index, points);

            return points.Length;
        }

        /// <summary>
        /// <para>DescriptionKey24007: 在当前点集对象的指定位置处移除一个点对象。</para>
        /// </summary>
        public bool Remove(int index)
        {
            m_IPoint3Ds.Remove(index);

            // Same pattern as Insert: the backend's bool is not consulted, and an invalid index
            // surfaces only as the backend's exception.
            return true;
        }

        /// <summary>
        /// <para>DescriptionKey24008: 在当前点集对象的指定位置处移除指定个数的点对象。</para>
        /// </summary>
        public int RemoveRange(int index, int count)
        {
            m_IPoint3Ds.RemoveRange(index, count);

            // Echoes the requested count once the backend has removed the range.
            return count;
        }

        /// <summary>
        /// <para>DescriptionKey24009: 清空点集对象中的所有点</para>
        /// </summary>
        public void Clear()
        {
            m_IPoint3Ds.Clear();
        }

        /// <summary>
        /// <para>DescriptionKey24010: 将当前三维点集对象转换为三维点数组</para>
        /// </summary>
        public Point3D[] ToArray()
        {
            return m_IPoint3Ds.ToArray();
        }

        /// <summary>
        /// <para>DescritionKeyE25006We: 将当前三维点集对象转化为二维点集对象。</para>
        /// </summary>
        /// <returns>返回的二维点对象的集合。</returns>
        public Point2Ds ToPoint2Ds()
        {
            // Sizes an array to the current Count and copies only X and Y from each point, so Z is
            // lost. For example, (3, 4, 7) becomes (3, 4).
            int i, n = m_IPoint3Ds.Count;
            Point2D[] point2Ds = new Point2D[n];
            for (i = 0; i < n; i++)
            {
                point2Ds[i].X = m_IPoint3Ds[i].X;
                point2Ds[i].Y = m_IPoint3Ds[i].Y;
            }
            // The params constructor of Point2Ds copies this array into the new set's own list.
            return new Point2Ds(point2Ds);
        }

        #endregion
        #region IEnumerable 成员
        /// <summary>
        /// <para>DescriptionKey24011: 获取当前三维点集对象的点对象迭代器</para>
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            // Throws ObjectDisposedException only for a backend that reports IsDisposed;
            // InternalPoints never does.
            if (m_IPoint3Ds.IsDisposed)
            {
                throw new ObjectDisposedException("Point3Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            return new Point3DsEnumerator(this);
        }
        #endregion

    }
}
