/*
 * Exposes the meshes of a native geo model as an indexable, enumerable collection of managed Mesh
 * wrappers kept in a list, filled by ReSetItemsList when the collection is built. Every public
 * member first checks the native pointer and throws ObjectDisposedException once ClearHandle has
 * nulled it. Range operations are built from the single-item Insert and Remove calls, and Clear is
 * built from RemoveRange. Enumeration goes through the public indexer and Count, so each step
 * repeats the disposal check and sees the current size.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>${DataEngine_Meshes_Title}</para>
    /// </summary>
    public unsafe partial class Meshes : IEnumerable
    {
        /// <summary>
        /// Native model pointer; null means disposed, and it is the only disposal flag the public
        /// members test.
        /// </summary>
        private UGC.UGGeoModel* m_pGeoModel;
        /// <summary>
        /// Managed wrappers that Count, the indexer and ToArray read; the native model is not
        /// queried for the count.
        /// </summary>
        private List<Mesh> m_meshes;

        #region 类构造函数
        /// <summary>
        /// <para>${DataEngine_Meshes_constructor_D}</para>
        /// <para>${DataEngine_Meshes_constructor_Meshes_D}</para>
        /// </summary>
        /// <param name="pGeoModel">表示对数据对象的UGGeoModel指针。</param>
        internal Meshes(UGC.UGGeoModel* pGeoModel)
        {
            // The pointer is stored before ReSetItemsList runs, since that call builds the list
            // for this model.
            m_pGeoModel = pGeoModel;

            //数据存储地方
            m_meshes = new List<Mesh>();

            //重新设置m_meshes
            ReSetItemsList();
        }
        #endregion

        /// <summary>
        /// Detaches the collection and every wrapper from native memory. After this, any public
        /// member throws ObjectDisposedException because of the null pointer, not because the list
        /// is null.
        /// </summary>
        internal void ClearHandle()
        {
            m_pGeoModel = null;

            if (m_meshes != null)
            {
                foreach (Mesh mesh in m_meshes)
                {
                    // Each Mesh is detached as well, so wrappers handed out earlier through the
                    // indexer no longer point at the native model.
                    mesh.ClearHandle();
                }
                m_meshes.Clear();
            }

            m_meshes = null;
        }

        #region 类属性

        /// <summary>
        /// <para>${DataEngine_Meshes_Count_D}</para>
        /// </summary>
        public int Count
        {
            get
            {
                if (m_pGeoModel == null)
                {
                    // Count is guarded like every other member, so code that still holds the
                    // collection after ClearHandle gets a disposal error rather than a
                    // NullReferenceException from the list.
                    throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_meshes.Count;
            }
        }

        /// <summary>
        /// <para>${DataEngine_Meshes_this_D}</para>
        /// </summary>
        public Mesh this[int index]
        {
            get
            {
                if (m_pGeoModel == null)
                {
                    throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // An out-of-range index is left to List<T>, which throws
                // ArgumentOutOfRangeException.
                return m_meshes[index];
            }
            set
            {
                if (m_pGeoModel == null)
                {
                    throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The list keeps the same Mesh object at this index, and Reset is called on it
                // with the new value. References obtained earlier from the indexer therefore still
                // refer to this slot.
                m_meshes[index].Reset(value);
            }
        }
        #endregion

        #region 类方法
        /// <summary>
        /// <para>${DataEngine_Meshes_InsertRange_D}</para>
        /// </summary>
        /// <returns>${DataEngine_Meshes_InsertRange_return}</returns>
        /// <param name="index">${DataEngine_Meshes_InsertRange_Meshes_index_D}</param>
        /// <param name="meshes">${DataEngine_Meshes_InsertRange_Meshes_D}</param>
        /// <exception cref="ObjectDisposedException">${DataEngine_Meshes_InsertRange_Exception}</exception>
        /// <exception cref="ArgumentNullException">${DataEngine_Meshes_InsertRange_Exception2}</exception>
        public int InsertRange(int index, Mesh[] meshes)
        {
            if (m_pGeoModel == null)
            {
                throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            if (meshes == null)
            {
                throw new ArgumentNullException("meshes");
            }

            // Every element is checked before anything is inserted, so a null or detached mesh at
            // any position stops the call before the first Insert.
            for (int i = 0; i < meshes.Length; i++)
            {
                Mesh param = meshes[i];
                if (param == null)
                {
                    throw new ArgumentNullException(String.Format("meshes[{0}]", i));
                }

                if (param.ugcHandle == null)
                {
                    throw new ObjectDisposedException(String.Format("meshes[{0}]", i), ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
            }

            for (int i = 0; i < meshes.Length; i++)
            {
                // Elements keep their array order starting at index: with index 2 and three meshes
                // they land at 2, 3 and 4. The index itself is not checked here.
                Insert(i + index, meshes[i]);
            }

            // An empty array inserts nothing and returns 0.
            return meshes.Length;
        }

        /// <summary>
        /// <para>${DataEngine_Meshes_RemoveRange_D}</para>
        /// </summary>
        /// <returns>${DataEngine_Meshes_RemoveRange_return}</returns>
        /// <param name="index">${DataEngine_Meshes_RemoveRange_index_D}</param>
        /// <param name="count">${DataEngine_Meshes_RemoveRange_count_D}</param>
        /// <exception cref="ObjectDisposedException">${DataEngine_Meshes_RemoveRange_Exception}</exception>
        /// <exception cref="ArgumentOutOfRangeException">${DataEngine_Meshes_RemoveRange_Exception2}</exception>
        /// <exception cref="ArgumentException">${DataEngine_Meshes_RemoveRange_Exception3}</exception>
        public int RemoveRange(int index, int count)
        {
            if (m_pGeoModel == null)
            {
                throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // The start must name an existing item, so on an empty collection every call throws,
            // even one with count 0.
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }

            if (count < 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "count");
            }

            int endIndex = index + count;
            // endIndex is one past the last item removed. With Count 5, index 1 and count 3,
            // endIndex is 4 and the call passes; with index 3 and count 3, endIndex is 6 and it
            // throws.
            if (endIndex > Count)
            {
                throw new ArgumentOutOfRangeException("index + count", endIndex, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }

            for (int i = 0; i < count; ++i)
            {
                // The same index is removed count times because each removal shifts later items
                // down. With index 1 and count 3, the items first at 1, 2 and 3 go in turn.
                this.Remove(index);
            }

            return count;
        }

        /// <summary>
        /// <para>${DataEngine_Meshes_Clear_D}</para>
        /// </summary>
        /// <exception cref="ObjectDisposedException">${DataEngine_Meshes_Clear_Exception}</exception>
        public void Clear()
        {
            if (m_pGeoModel == null)
            {
                throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // The guard is needed because RemoveRange rejects index 0 when Count is 0.
            if (Count > 0)
            {
                RemoveRange(0, Count);
            }
        }

        /// <summary>
        /// <para>${DataEngine_Meshes_ToArray_D}</para>
        /// </summary>
        /// <returns>${DataEngine_Meshes_ToArray_return}</returns>
        /// <exception cref="ObjectDisposedException">${DataEngine_Meshes_ToArray_Exception}</exception>
        public Mesh[] ToArray()
        {
            if (m_pGeoModel == null)
            {
                throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            Mesh[] meshesTemp = m_meshes.ToArray();
            for (int i = 0; i < meshesTemp.Length; i++)
            {
                // Each slot of the copied array is replaced with a new Mesh built from the stored
                // one, so the returned array never holds the objects that the indexer returns.
                meshesTemp[i] = new Mesh(meshesTemp[i]);
            }
            return meshesTemp;
        }

        #endregion

        #region IEnumerable接口的方法
        /// <summary>
        /// <para>${DataEngine_Meshes_GetEnumerator_D}</para>
        /// </summary>
        /// <returns>${DataEngine_Meshes_GetEnumerator_return}</returns>
        /// <exception cref="ObjectDisposedException">${DataEngine_Meshes_GetEnumerator_Exception}</exception>
        public virtual IEnumerator GetEnumerator()
        {
            if (m_pGeoModel == null)
            {
                throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // The enumerator holds the collection itself, not a snapshot of the list.
            return new MeshesEnumerator(this);
        }
        #endregion

        #region MeshesEnumerator
        /// <summary>
        /// <para>${DataEngine_MeshesEnumerator_Title}</para>
        /// </summary>
        private class MeshesEnumerator : IEnumerator
        {
            /// <summary>
            /// Position of the enumerator; -1 means before the first item.
            /// </summary>
            private int m_current;
            private Meshes m_meshes;

            #region 类构造函数
            /// <summary>
            /// <para>${DataEngine_MeshesEnumerator_constructor_D}</para>
            /// <para>${DataEngine_MeshesEnumerator_constructor_Meshes_D}</para>
            /// </summary>
            /// <param name="meshes">${DataEngine_MeshesEnumerator_constructor_param_D}</param>
            public MeshesEnumerator(Meshes meshes)
            {
                this.m_current = -1;

                this.m_meshes = meshes;
            }
            #endregion

            #region IEnumerator接口实现方法
            /// <summary>
            /// <para>${DataEngine_MeshesEnumerator_MoveNext_D}</para>
            /// </summary>
            /// <returns>${DataEngine_MeshesEnumerator_MoveNext_return}</returns>
            public virtual bool MoveNext()
            {
                this.m_current++;
                // Count is read on every step, so the loop ends at the current size, and it throws
                // ObjectDisposedException if the collection was disposed mid-loop.
                return (this.m_current < this.m_meshes.Count);
            }

            /// <summary>
            /// <para>${DataEngine_MeshesEnumerator_Reset_D}</para>
            /// </summary>
            public virtual void Reset()
            {
                // Restores the start state, so the next MoveNext moves to index 0.
                this.m_current = -1;
            }
            #endregion

            #region IEnumerator接口实现属性
            /// <summary>
            /// <para>${DataEngine_MeshesEnumerator_Current_D}</para>
            /// </summary>
            public virtual object Current
            {
                get
                {
                    // Reads through the public indexer. Before the first MoveNext, or after
                    // MoveNext has returned false, the index is out of range and the list throws
                    // ArgumentOutOfRangeException.
                    return this.m_meshes[m_current];
                }
            }
            #endregion
        }
        #endregion
    }
}
