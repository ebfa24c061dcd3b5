/*
 * Keeps an ordered, indexable list of 2D points and forwards every operation to one
 * IPoints<Point2D> backend held in m_IPoints. The public constructors back it with the nested
 * InternalPoints, which keeps the points in a List<Point2D> and checks indexes in its indexer and
 * its remove and insert methods. The internal constructor takes any other IPoints<Point2D>
 * implementation as given. ClearHandle and ChangeIndex are passed to the backend and do nothing
 * for InternalPoints. Point2DsEnumerator reads each point back through the public indexer, and
 * ToPoint3Ds copies the points into a new Point3Ds with Z set to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace SuperMap.Data
{
    /// <summary>
    /// <para>DescriptionKey03003: 类用来表示二维点的集合。</para>
    /// <para>DescriptionKey03004: 二维点集 <see cref="SuperMap.Data.Point2Ds"/> 用于存储地物的点坐标信息，
    /// 比如通过该类可以获取线对象或者面对 象的各个节点的坐标信息。拓扑关系中使用该类的示例为：首先获取曲线对象所有的节点坐标，对长度小于1米的进行过滤并将剩下的进行打断找到面对象，
    /// 通过曲线节点集<see cref="SuperMap.Data.Point2Ds"/>获取其中一个区域的轮廓点，判断该轮廓点与被打断前线目标的关系。</para>
    /// </summary>
    public partial class Point2Ds : IEnumerable
    {
        /// <summary>
        /// Walks the owning Point2Ds by position, starting one before the first point. It holds a
        /// reference rather than a copy, so points added or removed during a loop change what later
        /// MoveNext and Current calls see.
        /// </summary>
        private class Point2DsEnumerator : IEnumerator
        {
            public Point2DsEnumerator(Point2Ds points)
            {
                // -1 means the position is before the first element, so the first MoveNext lands
                // on index 0.
                m_current = -1;
                m_point2Ds = points;
            }

            #region IEnumerator 成员

            public virtual bool MoveNext()
            {
                // The index is advanced before the bound check, so calls past the end keep moving
                // it beyond Count. For example, with Count 2 the calls return true, true, false,
                // leaving the index at 2.
                m_current++;

                return m_current < m_point2Ds.Count;
            }

            public virtual void Reset()
            {
                m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Reading Current before the first MoveNext or after the last one passes an
                    // index outside 0..Count-1 to the indexer, which for InternalPoints throws
                    // ArgumentOutOfRangeException.
                    return m_point2Ds[m_current];
                }
            }

            #endregion

            private Point2Ds m_point2Ds;
            private int m_current;
        }

        /// <summary>
        /// List-backed storage used by every public constructor. Its indexer, Remove, RemoveRange,
        /// Insert and InsertRange validate their arguments and throw before changing the list, so a
        /// rejected call leaves the points untouched.
        /// </summary>
        private class InternalPoints : IPoints<Point2D>
        {
            internal InternalPoints(Point2Ds points)
            {
                m_pointList = new List<Point2D>();
                // Copies the source's points through ToArray, so later edits to either set do not
                // reach the other's list.
                m_pointList.AddRange(points.ToArray());
            }

            internal InternalPoints(Point2D[] points)
            {
                m_pointList = new List<Point2D>();
                m_pointList.AddRange(points);
            }

            internal InternalPoints()
            {
                m_pointList = new List<Point2D>();
            }

            #region IPoints<Point2D> 成员

            public virtual int Count
            {
                get
                {
                    return m_pointList.Count;
                }
            }

            public virtual Point2D this[int index]
            {
                get
                {
                    if (index < 0 || index >= Count)
                    {
                        throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    return m_pointList[index];
                }
                set
                {
                    if (index < 0 || index >= Count)
                    {
                        throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    m_pointList[index] = value;
                }
            }

            /// <summary>
            /// Always false because this storage has nothing to release, so the disposal check in
            /// GetEnumerator never fires for it.
            /// </summary>
            public virtual bool IsDisposed
            {
                get
                {
                    return false;
                }
            }

            public virtual int Add(Point2D pt)
            {
                m_pointList.Add(pt);
                // The new point is last, so its index is Count - 1. For example, adding to a set
                // of 3 points returns 3.
                return m_pointList.Count - 1;
            }

            public virtual int AddRange(Point2D[] points)
            {
                m_pointList.AddRange(points);
                // Reports how many points were supplied, not the new Count. A null array makes
                // List.AddRange throw ArgumentNullException before this line.
                return points.Length;
            }

            public virtual bool Remove(int index)
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                m_pointList.RemoveAt(index);
                return true;
            }

            public virtual int RemoveRange(int index, int count)
            {
                // Rejects a negative index or count, and a range running past the end. With Count
                // 5, index 3 and count 2 removes the last two points and returns 2, while count 3
                // would throw ArgumentException.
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
                m_pointList.RemoveRange(index, count);
                return count;
            }

            public virtual bool Insert(int index, Point2D pt)
            {
                // Unlike the indexer, index may equal Count, which appends at the end.
                if (index < 0 || index > Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                m_pointList.Insert(index, pt);
                return true;
            }

            public virtual int InsertRange(int index, Point2D[] points)
            {
                if (index < 0 || index > Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                m_pointList.InsertRange(index, points);
                return points.Length;
            }

            public virtual void Clear()
            {
                m_pointList.Clear();
            }

            public virtual Point2D[] ToArray()
            {
                return m_pointList.ToArray();
            }

            /// <summary>
            /// ClearHandle and ChangeIndex do nothing for this list-backed storage. Point2Ds
            /// forwards them to whichever backend it holds.
            /// </summary>
            public virtual void ClearHandle()
            {
            }

            public virtual void ChangeIndex(int newIndex)
            {
            }

            #endregion

            private System.Collections.Generic.List<Point2D> m_pointList;
        }

        /// <summary>
        /// Backend that receives every call. A constructor sets it once and it is never replaced,
        /// so bounds checks and disposal behaviour come from whichever implementation it holds.
        /// </summary>
        private IPoints<Point2D> m_IPoints;

        /// <summary>
        /// 由另一个点集类型对象复制生成当前点集类对象。
        /// </summary>
        /// <param name="points">待复制的值集类型对象。</param>
        public Point2Ds(Point2Ds points)
        {
            if (null == points)
            {
                // Rejects null before the copy is made, and the new set gets its own list.
                throw new ArgumentNullException("points", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            m_IPoints = new InternalPoints(points);
        }

        /// <overloads>DescriptionKeyE003016: 使用数组可变参数生成点集。
        /// </overloads>
        /// <summary>
        /// 使用数组可变参数生成该Point2Ds对象对象，这些参数将作为构造出的 Point2Ds
        /// 对象的内容。
        /// </summary>
        /// <param name="points">任意个点对象。</param>
        public Point2Ds(params Point2D[] points)
        {
            if (null == points)
            {
                throw new ArgumentNullException("points", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // An empty array, or a call with no arguments, yields an empty set, while a null array
            // throws.
            m_IPoints = new InternalPoints(points);
        }

        /// <summary>
        /// 生成空的点集对象，可以通过 Point2Ds 中某个方法添加点对象。
        /// </summary>
        public Point2Ds()
        {
            m_IPoints = new InternalPoints();
        }

        /// <summary>
        /// Wraps the given backend by reference, so this Point2Ds and any other holder of that
        /// IPoints&lt;Point2D&gt; see the same points.
        /// </summary>
        internal Point2Ds(IPoints<Point2D> points)
        {
            m_IPoints = points;
        }

        internal void ClearHandle()
        {
            m_IPoints.ClearHandle();
        }

        internal void ChangeIndex(int newIndex)
        {
            m_IPoints.ChangeIndex(newIndex);
        }

        #region 公共属性值

        /// <summary>
        /// 获取点集内包括的点对象数，只读属性。
        /// </summary>
        public int Count
        {
            get
            {
                return m_IPoints.Count;
            }
        }

        /// <summary>
        /// 返回或设置当前点集对象中指定索引的点对象。
        /// </summary>
        /// <param name="index">对象索引。</param>
        public Point2D this[int index]
        {
            get
            {
                // No check is made here; out-of-range handling is left to the backend.
                return m_IPoints[index];
            }
            set
            {
                m_IPoints[index] = value;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 克隆 Point2Ds 对象
        /// </summary>
        /// <returns>Point2Ds 对象的一个克隆</returns>
        public Point2Ds Clone()
        {
            // Snapshots the backend through ToArray and builds a new list-backed set. The clone is
            // therefore independent even when this set wraps a different backend.
            return new Point2Ds(m_IPoints.ToArray());
        }

        /// <summary>
        /// <para>DescritionKey8003001：向点集中增加一个点，新增加的点将位于最后，
        /// 即增加后其 Count 自动增加1个。</para>
        /// </summary>
        /// <param name="pt">待增加的点对象。</param>        
        /// <returns>点对象在点集中的索引。</returns>        
        public int Add(Point2D pt)
        {
            // Returns the backend's index for the new point, which InternalPoints gives as Count -
            // 1.
            return m_IPoints.Add(pt);
        }

        /// <summary>
        /// 向当前点集中追加指定的点集
        /// </summary>
        /// <param name="points">指定的点集</param>
        /// <returns>追加的点的个数</returns>
        public int AddRange(Point2D[] points)
        {
            return m_IPoints.AddRange(points);
        }

        /// <summary>
        /// 向点集中插入一个点，目的是增加一个点并将其放到指定地方，插入后其 Count 自动增加1。
        /// 插入后点的坐标下标为指定的index。
        /// </summary>
        /// <param name="index">插入索引的位置，该索引必须小于等于 Count 并且大于等于0。</param>
        /// <param name="pt">将要插入到 Point2Ds 对象集合中的点。</param>
        /// <returns>true表示成功，false表示失败。</returns>
        public bool Insert(int index, Point2D pt)
        {
            return m_IPoints.Insert(index, pt);
        }

        /// <overloads>DescriptionKeyE8003001: 向 Point2Ds 中批量的插入点。
        /// </overloads>
        /// <summary>
        /// 向 Point2Ds 中批量的插入点，插入的点的数目由 Point2D 数组决定。
        /// </summary>
        /// <param name="index">插入索引的位置。</param>
        /// <param name="points">将要批量插入到 Point2Ds 对象集合中的点。</param>                
        /// <returns>插入的点的个数。</returns>
        public int InsertRange(int index, Point2D[] points)
        {
            return m_IPoints.InsertRange(index, points);
        }

        /// <summary>
        /// 移除指定位置处的节点对象，再获取点对象时，后续的点对象的位置
        /// 将向前面提一个位置。
        /// </summary>
        /// <param name="index">移除节点的位置。</param>        
        /// <returns>true表示成功否则返回false。</returns>
        public bool Remove(int index)
        {
            // Returns whatever the backend reports. InternalPoints either throws on a bad index or
            // returns true.
            return m_IPoints.Remove(index);
        }

        /// <summary>
        /// 范围移除。该方法用于移除 Point2Ds 对象集合中，从指定位置处开始，指定个数的节点对象。通过
        /// 该方法可以快速的节点对象进行批量移除，而不需要通过 Remove 方法循环移除。该方法移除节点对象之
        /// 后，后续所有的节点对象将依次向前调一位。
        /// </summary>
        /// <param name="index">指定的移除起始点的位置</param>
        /// <param name="count">要移除的节点对象的个数</param>
        /// <returns>移除节点的个数</returns>
        public int RemoveRange(int index, int count)
        {
            return m_IPoints.RemoveRange(index, count);
        }

        /// <summary>
        /// 从点集中移除所有的元素。
        /// </summary>
        public void Clear()
        {
            m_IPoints.Clear();
        }

        /// <summary>
        /// 将点集类型的对象转换为二维点数组。
        /// </summary>
        /// <returns>转换后的二维点数组。</returns>
        public Point2D[] ToArray()
        {
            return m_IPoints.ToArray();
        }

        /// <summary>
        /// <para>DescritionKeyE25006We: 将当前二维点集对象转化为三维点集对象。转换在内部自动完成，Z 坐标值默认为0。</para>
        /// </summary>
        /// <returns>返回的三维点对象的集合。</returns>
        public Point3Ds ToPoint3Ds()
        {
            // Sizes the array to the current Count, fills X and Y from the backend indexer, and
            // sets Z to 0. For example, (1.5, 2) becomes (1.5, 2, 0), and an empty set produces an
            // empty Point3Ds.
            int i, n = m_IPoints.Count;
            Point3D[] point3Ds = new Point3D[n];
            for (i = 0; i < n; i++)
            {
                point3Ds[i].X = m_IPoints[i].X;
                point3Ds[i].Y = m_IPoints[i].Y;
                point3Ds[i].Z = 0;
            }
            // Uses the params array constructor of Point3Ds, which copies the array into its own
            // list.
            return new Point3Ds(point3Ds);
        }

        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// 获取迭代器。
        /// </summary>
        /// <returns>迭代器。</returns>
        public virtual IEnumerator GetEnumerator()
        {
            // The check only matters for backends whose IsDisposed can become true; InternalPoints
            // always reports false.
            if (m_IPoints.IsDisposed)
            {
                throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The enumerator keeps a reference to this set, not a snapshot.
            return new Point2DsEnumerator(this);
        }

        #endregion
    }
}
