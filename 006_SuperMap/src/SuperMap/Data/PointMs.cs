/*
 * Holds an ordered list of PointM values that is either standalone or bound to one part of a
 * GeoLineM owner. A bound set is filled from the owner through GetPartFromUGC when it is built.
 * Each checked member first throws if the owner has marked the set removed. Edits change the local
 * list and then write the whole list back through SetPartToUGC. The owner keeps the binding in
 * step through RemovedByUser, ChangeIndexInUser and RefreshDataInManagedMemery. A standalone set,
 * with a null owner, skips every check and commit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>PointMs 类用于记录一条带测量值的线对象（GeoLineM）中点的几何信息信息。 一个包含 PointM 对象的集合。
    /// 获得 PointMs 对象的方法： 通过 GeoLineM.GetPart() 方法得到。  设置 PointMs 对象的方法：1.通过 GeoLineM.SetPart() 方法进行设置。 2.将已有的
    /// PointMs 对象集合进行修改。 示例：1.根据一个 PointM 的二维数组对 GeoLineM 进行赋值。 2.浏览 GeoLineM 的所有节点数。</para>
    /// </summary>
    public class PointMs : IEnumerable
    {
        /// <summary>
        /// Local copy of the points; for a bound set it mirrors the owner's part and is the list
        /// written back on each commit.
        /// </summary>
        private List<PointM> m_pointMs;
        /// <summary>
        /// Owning object, null for a standalone set. Loading and committing only happen when it is
        /// exactly a GeoLineM, but any non-null value turns on the removal check and the Clear
        /// refusal.
        /// </summary>
        private Object m_user;
        /// <summary>
        /// Position of this part in the owner, read only when the owner is non-null; -1 marks a
        /// part the owner has removed.
        /// </summary>
        private Int32 m_index;

        /// <summary>
        /// Writes the whole list back after an edit. If the edit left fewer than 2 points, the
        /// local list is first reloaded from the owner, undoing the edit, and then the exception is
        /// thrown. So a part with 2 points that gets Remove(0) goes back to 2 points, and the
        /// caller sees InvalidOperationException.
        /// </summary>
        private void IfUserNotEqualsNull_ThenCommitToUser()
        {
            Object user = this.m_user;
            if (user != null && user.GetType() == typeof(GeoLineM))
            {
                GeoLineM obj = (GeoLineM)this.m_user;
                if (this.m_pointMs.Count < 2)
                {
                    RefreshDataInManagedMemery();
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.GeoLineM_SubPointMs_InvalidOperation));
                }
                obj.SetPartToUGC(this.m_index, this.m_pointMs);
            }
        }

        /// <summary>
        /// Used only by the binding constructor, which always passes the owner, so it expects
        /// m_user to be non-null.
        /// </summary>
        private void Initialize_m_pointMs()
        {
            if (this.m_user.GetType() == typeof(GeoLineM))
            {
                GeoLineM obj = (GeoLineM)this.m_user;
                Int32 m_index = this.m_index;
                this.m_pointMs.AddRange(obj.GetPartFromUGC(m_index));
            }
        }

        /// <summary>
        /// 检查所属对象是否已被删除
        /// </summary>
        private void IfUserNotEqualsNull_ThenCheckIsDelByUser()
        {
            // Only a bound set can throw here; a standalone set never fails this check.
            if (this.m_user != null)
            {
                if (this.m_index == -1)
                {
                    throw new System.ObjectDisposedException("PointMs",ResourceStrings.GetString(ResourceStrings.PointMs_User_HasDisposed));
                }
            }
        }

        /// <summary>
        /// 拷贝一个传入的PointMs对象
        /// </summary>
        /// <param name="pointMs">要拷贝的对象</param>
        public PointMs(PointMs pointMs)
        {
            // Only the points are copied, so the new set is standalone even when the source is
            // bound, and later edits to it never reach the owner.
            pointMs.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            this.m_pointMs = new List<PointM>();
            this.m_pointMs.AddRange(pointMs.m_pointMs);
        }

        /// <summary>
        /// 根据传入的参数构造一个PointMs
        /// </summary>
        /// <param name="pointMs"></param>
        public PointMs(params PointM[] pointMs)
        {
            this.m_pointMs = new List<PointM>();
            this.m_pointMs.AddRange(pointMs);
        }

        /// <summary>
        /// Binds the set to part indexInUser of the owner and loads that part's points at once.
        /// </summary>
        internal PointMs(object user, int indexInUser)
        {
            this.m_user = user;      //操作对象
            this.m_index = indexInUser;  //子线索引
            this.m_pointMs = new List<PointM>();   //子线的点集
            this.Initialize_m_pointMs();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public PointMs()
        {
            this.m_pointMs = new List<PointM>();
        }

        internal object User
        {
            get { return this.m_user; }
        }
        /// <summary>
        /// Discards any local edits and reloads the points from the owner's part.
        /// </summary>
        internal void RefreshDataInManagedMemery()
        {
            this.m_pointMs.Clear();
            if (this.m_user.GetType() == typeof(GeoLineM))
            {
                GeoLineM obj = (GeoLineM)this.m_user;
                Int32 m_index = this.m_index;
                this.m_pointMs.AddRange(obj.GetPartFromUGC(m_index));
            }
        }

        /// <summary>
        /// Replaces the points with those of another set without committing them to the owner.
        /// </summary>
        internal void RefreshDataInManagedMemery(PointMs pointMs)
        {
            this.m_pointMs.Clear();
            this.m_pointMs.AddRange(pointMs.m_pointMs);
        }
        /// <summary>
        /// After this, every checked member throws ObjectDisposedException.
        /// </summary>
        internal void RemovedByUser()
        {
            this.m_index = -1;
        }

        /// <summary>
        /// Lets the owner renumber this set when parts before it are added or removed, so later
        /// commits reach the right part.
        /// </summary>
        internal void ChangeIndexInUser(int newIndex)
        {
            this.m_index = newIndex;
        }

        /// <summary>
        /// 节点 （PointM）数量
        /// </summary>
        public int Count
        {
            get
            {
                this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
                return this.m_pointMs.Count;
            }
        }

        /// <summary>
        /// 获取或设置指定索引值的 PointM 对象
        /// </summary>
        public PointM this[int index]
        {
            get
            {
                this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
                return this.m_pointMs[index];
            }
            set
            {
                this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
                this.m_pointMs[index] = value;
                // The point is stored before the commit, so a failed commit rolls back through the
                // reload in the commit helper.
                this.IfUserNotEqualsNull_ThenCommitToUser();
            }
        }

        /// <summary>
        /// 拷贝GeoLinem 中点的集合
        /// </summary>
        /// <returns>点集合</returns>
        public PointMs Clone()
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            return new PointMs(this);
        }

        /// <summary>
        /// 向 PointMs 对象中添加一个 PointM 对象
        /// </summary>
        /// <param name="pointM">一个 PointM对象</param>
        /// <returns>添加的 PointM 的索引值</returns>
        public int Add(PointM pointM)
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            this.m_pointMs.Add(pointM);
            this.IfUserNotEqualsNull_ThenCommitToUser();
            // The new point is always appended, so its index is the last one; with 4 points before
            // the call this returns 4.
            return this.m_pointMs.Count - 1;
        }

        /// <summary>
        /// 向  PointMs 对象中添加一个 PointM 对象数组
        /// </summary>
        /// <param name="pointMs">PointM 对象数组</param>
        /// <returns>加到的 Point的个数</returns>
        public int AddRange(PointM[] pointMs)
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            this.m_pointMs.AddRange(pointMs);
            this.IfUserNotEqualsNull_ThenCommitToUser();
            // Returns the length of the array passed in, which is the number of points appended.
            return pointMs.Length;
        }

        /// <summary>
        /// 向 PointMs 对象插入一个 PointM
        /// </summary>
        /// <param name="index">待插入的位置</param>
        /// <param name="pointM">要插入的点</param>
        /// <returns>是否插入成功</returns>
        public bool Insert(int index, PointM pointM)
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            this.m_pointMs.Insert(index, pointM);
            this.IfUserNotEqualsNull_ThenCommitToUser();
            // Always true when it returns; a bad index raises the List exception before anything
            // is committed.
            return true;
        }

        /// <summary>
        /// 向 PointMs 对象插入一个 PointM 的范围
        /// </summary>
        /// <param name="index">插入的位置，范围为  0～ Count。</param>
        /// <param name="pointMs">PointM 的范围</param>
        /// <returns>返回实际插入的个数</returns>
        public int InsertRange(int index, PointM[] pointMs)
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            this.m_pointMs.InsertRange(index, pointMs);
            this.IfUserNotEqualsNull_ThenCommitToUser();
            return pointMs.Length;
        }

        /// <summary>
        /// 移除指定索引处的一个 PointM
        /// </summary>
        /// <param name="index">要移除的 PointM 对象的索引值</param>
        /// <returns>是否移除成功</returns>
        public bool Remove(int index)
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            this.m_pointMs.RemoveAt(index);
            this.IfUserNotEqualsNull_ThenCommitToUser();
            return true;
        }

        /// <summary>
        /// 移除范围内的 PointM
        /// </summary>
        /// <param name="index">要移除的 PointM 的起始索引值</param>
        /// <param name="count">要移除的 PointM 的数目</param>
        /// <returns>返回实际移除的数目</returns>
        public int RemoveRange(int index, int count)
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            this.m_pointMs.RemoveRange(index, count);
            this.IfUserNotEqualsNull_ThenCommitToUser();
            // Echoes the requested count, since List.RemoveRange throws rather than removing
            // fewer.
            return count;
        }


        /// <summary>
        /// 清除集合中的所有 PointM
        /// </summary>
        public void Clear()
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            // A bound set refuses to be cleared, because an empty part could not be committed to
            // the owner.
            if (this.m_user != null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.PointMs_Cannot_Clear));
            }
            this.m_pointMs.Clear();
        }

        /// <summary>
        /// 返回一个 PointM 的数组
        /// </summary>
        /// <returns>PointM 数组</returns>
        public PointM[] ToArray()
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            return this.m_pointMs.ToArray();
        }


        /// <summary>
        /// 返回一个可以迭代集合的枚举类
        /// </summary>
        /// <returns>枚举器</returns>
        public virtual IEnumerator GetEnumerator()
        {
            this.IfUserNotEqualsNull_ThenCheckIsDelByUser();
            return new PointMsEnumerator(this);
        }

        internal int IndexInUser
        {
            get { return this.m_index; }

        }
        /// <summary>
        /// Reads through the owning set's Count and indexer instead of taking a snapshot. Each step
        /// therefore repeats the removal check and sees edits made during iteration.
        /// </summary>
        internal class PointMsEnumerator : IEnumerator
        {
            private Int32 m_current;
            private PointMs m_pointMs;

            public PointMsEnumerator(PointMs pointMs)
            {
                this.m_current = -1;
                this.m_pointMs = pointMs;
            }

            public virtual bool MoveNext()
            {
                this.m_current = this.m_current + 1;
                // Walks indexes from 0 upward; with 3 points it returns true for 0, 1 and 2 and
                // false once m_current reaches 3.
                return (this.m_current < this.m_pointMs.Count);
            }

            public virtual void Reset()
            {
                this.m_current = -1;
            }

            public virtual object Current
            {
                // Boxes the PointM, so changing the returned object does not change the stored
                // point.
                get { return this.m_pointMs[this.m_current]; }
            }
        }
    }
}
