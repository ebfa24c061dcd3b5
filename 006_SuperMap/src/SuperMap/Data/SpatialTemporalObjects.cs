/*
 * Keeps an in-memory list of SpatialTemporalObject instances looked up by name. Add rejects a name
 * that IsExisted already finds, and stores a newly constructed object built from its argument. The
 * Remove overloads and RemoveAll call ClearHandle on each object before taking it out of the list.
 * Count and the indexer read the list directly, so positions shift down after every removal.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections.Generic;




    /// <summary>
    /// <para>时空图表/文档集合。</para>
    /// </summary>
    public class SpatialTemporalObjects : IDisposable
    {
        /// <summary>
        /// Storage in insertion order. Indices are list positions and change when earlier entries
        /// are removed.
        /// </summary>
        private List<SpatialTemporalObject> m_SpatialTemporalObjects;
        
        /// <summary>
        /// <para>构造一个空的 SpatialTemporalObjects 对象。</para>
        /// </summary>
        public SpatialTemporalObjects()
        {
            m_SpatialTemporalObjects = new List<SpatialTemporalObject>();
        }

        /// <summary>
        /// <para>时空图表/文档集合中的时空图表/文档数量。</para>
        /// </summary>
        public int Count
        {
            get { 
                return m_SpatialTemporalObjects.Count;
            }
        }

        /// <summary>
        /// <para>获取时空图表/文档集合中指定索引的 SpatialTemporalObject 对象。</para>
        /// </summary>
        public SpatialTemporalObject this[int index] {
            get{
                return m_SpatialTemporalObjects[index];
            }
        }

        /// <summary>
        /// <para>将指定的时空图表/文档对象添加到集合中。</para>
        /// </summary>
        /// <returns>添加时空图表/文档是否成功。如果集合中存在同名时空图表/文档，则添加不成功。</returns>
        public bool Add(SpatialTemporalObject spatialTemporalObject)
        {
            // A null argument fails here with NullReferenceException when Name is read.
            if (this.IsExisted(spatialTemporalObject.Name))
            {
                return false;
            }
            // The list holds a new instance built from the argument, not the argument itself.
            // this[i] therefore later returns a different reference from the one passed in.
            SpatialTemporalObject spatialTemporalObjectNew = new SpatialTemporalObject(spatialTemporalObject);
            
            this.m_SpatialTemporalObjects.Add(spatialTemporalObjectNew);

            // Returns true once added; a name already present, as judged by IsExisted, is
            // rejected above.
            return true;
        }

        /// <summary>
        /// <para>将指定的时空图表/文档移除。</para>
        /// </summary>
        /// <returns>移除时空图里/文档是否成功，如果找到对应名称的文档则移除成功。</returns>
        /// <param name="Name">时空图表/文档名称。</param>
        public bool Remove(string Name)
        {
            for (int i = 0; i < this.m_SpatialTemporalObjects.Count; i++ )
            {
                SpatialTemporalObject spatialTemporalObject = this.m_SpatialTemporalObjects[i];
                // Matching here uses the == operator, an exact ordinal string comparison, while
                // Add and IsExisted compare through Toolkit.IsEqulasIgnoreCase. The loop stops at
                // the first match in list order.
                if (spatialTemporalObject.Name == Name)
                {
                    // The handle is cleared before the entry leaves the list, so the removed
                    // object is detached even though a caller may still hold it.
                    spatialTemporalObject.ClearHandle();
                    return this.m_SpatialTemporalObjects.Remove(spatialTemporalObject);
                }
            }
            return false;
        }
        
        /// <summary>
        /// <para>将指定的时空图表/文档移除。</para>
        /// </summary>
        /// <returns>移除时空图里/文档是否成功。</returns>
        /// <param name="nIndex">指定要移除的时空图表/文档集合的位置。</param>
        public bool Remove(int nIndex)
        {
            // An index outside 0..Count-1 makes the List indexer throw ArgumentOutOfRangeException
            // before any handle is cleared.
            SpatialTemporalObject spatialTemporalObject = this.m_SpatialTemporalObjects[nIndex];
            spatialTemporalObject.ClearHandle();
            return this.m_SpatialTemporalObjects.Remove(spatialTemporalObject);
        }
        
        /// <summary>
        /// <para>清空时空图表/文档集合中的所有时空图表/文档。</para>
        /// </summary>
        public void RemoveAll()
        {
            // Clears every object's handle first, then empties the list in one call.
            for (int i = 0; i < m_SpatialTemporalObjects.Count; i++)
            {
                m_SpatialTemporalObjects[i].ClearHandle();
            }
            m_SpatialTemporalObjects.Clear();
        }

        /// <summary>
        /// <para>判定某名称的时空图表/文档是否存在。</para>
        /// </summary>
        /// <returns>如果已存在指定名称的时空图表/文档则返回 true，否则返回 false。</returns>
        /// <param name="Name">指定要判定的时空图表/文档名称。</param>
        public bool IsExisted(string Name)
        {
            // Returns true at the first entry for which Toolkit.IsEqulasIgnoreCase reports a
            // match. An empty collection returns false.
            foreach (SpatialTemporalObject cMapTemp in this.m_SpatialTemporalObjects)
            {
                if (Toolkit.IsEqulasIgnoreCase(cMapTemp.Name, Name)) {
                    return true;
                }
            }
            return false;
        }
        
        // =================================================================
        #region

        private unsafe void DisposeManaged()
        {
        }

        // =========================================================================
        /// <summary>
        /// <para>释放由 SpatialTemporalObjects 类的实例所使用的所有资源。</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>释放由 SpatialTemporalObjects 类的实例所使用的所有资源。</para>
        /// </summary>
        /// <remarks>
        /// <para>调试的时候可以通过捕捉异常来检查对象是否已经释放资源。</para>
        /// <para>调用这个方法之后再访问对象的成员属性将引发一个异常，表明这个对象已经被释放了。</para>
        /// <para>Dispose 方法调用完之后，系统会自动调用垃圾回收器来立即回收资源。</para>
        /// </remarks>
        /// <param name="disposing">表示是否同时释放托管资源，为 true 时释放托管资源和非托管资源，为 false 时只释放非托管资源（如由其他对象持有的对象引用）。
        /// 资源类如果派生自 SuperMap.Data.ResourceManager.DisposableObject, 则忽略此参数</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Dispose(true) reaches only DisposeManaged, which has an empty body, so the list and
            // its objects' handles are left as they are. RemoveAll is the method that clears those
            // handles.
            if (disposing)
            {
                DisposeManaged();
            }
        }

        #endregion
    }
}
