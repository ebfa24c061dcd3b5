/*
 * Keeps a managed list of RouteStop wrappers in step with a native fly-route stop collection by
 * position, so list entry i wraps native item i. Add, Insert, Remove and Clear change the native
 * collection first, then the list, then raise StopCountChanged on the attached FlyManager.
 * ResetHandle and RefreshItemsugcHandle bring the list back in line after the native collection
 * has changed, and ClearHandle detaches the collection and every wrapper at once. The list
 * wrappers never own their native stops, so disposing one throws InvalidOperationException rather
 * than removing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.Data;
using UGC;
using System.Runtime.InteropServices;

namespace SuperMap.Realspace
{
    /// <summary>
    /// <para>漫游路线站点集合类。</para>
    /// </summary>
    public partial class RouteStops : IEnumerable
    {
        /// <summary>
        /// Native collection; null after ClearHandle, which every public member reports as
        /// ObjectDisposedException.
        /// </summary>
        private unsafe UGFlyRouteStops* m_pUGFlyRouteStops;
        /// <summary>
        /// Non-owning wrappers indexed like the native collection. Count, the indexers and the
        /// enumerator read this list, not the native count.
        /// </summary>
        private List<RouteStop> m_RouteStops;
        /// <summary>
        /// True for collections built by the internal constructors, false for wrappers from
        /// CreateUGCManagedInstance.
        /// </summary>
        private bool m_isDisposable;
        /// <summary>
        /// Copied onto stop wrappers when they are created, refreshed or fetched through the int
        /// indexer, so their setters notify the same manager.
        /// </summary>
        internal FlyManager m_flyManager;

        #region 构造函数

        /// <summary>
        /// <para>用已知的站点数组来初始化一个新的 RouteStops 对象。</para>
        /// </summary>
        /// <param name="routeStops">已知的站点数组。</param>
        /// <exception cref="System.ArgumentException">参数中的元素为已释放对象时抛出异常。</exception>
        /// <exception cref="System.ArgumentNullException">参数为null时，抛出异常。</exception>
        /// <exception cref="System.OutOfMemoryException">系统内存不足。</exception>
        /// <seealso cref="RouteStop"/>
        internal unsafe RouteStops(RouteStops routeStops)
        {
            // Both checks run before allocation, so a null or disposed source allocates nothing.
            if (null == routeStops)
            {
                throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
            }
            if (null == routeStops.m_pUGFlyRouteStops)
            {
                throw new ArgumentException(RS.GetString(RS.HasDisposed), "value");
            }

            this.m_pUGFlyRouteStops = SMPInvoker.new_UGFlyRouteStops();
            if (null != this.m_pUGFlyRouteStops)
            {
                this.m_pUGFlyRouteStops = SMPInvoker.UGFlyRouteStops_ConvertFrom(this.m_pUGFlyRouteStops);
            }

            // Each source stop's handle is written into slot i of the new native collection with
            // UGFlyRouteStops_SetItem. The loop is bounded by the source's managed Count.
            for (int i = 0; i < routeStops.Count; i++)
            {
                SMPInvoker.UGFlyRouteStops_SetItem(this.m_pUGFlyRouteStops, i, routeStops[i].ugcHandle);
            }
            // Wrappers are built from the native count after filling. m_flyManager is still null
            // at this point, so the new wrappers start without a manager.
            this.InitializeManagedFields();
            this.m_isDisposable = true;
            this.m_flyManager = null;
        }

        /// <summary>
        /// <para>用已知的站点数组来初始化一个新的 RouteStops 对象。</para>
        /// </summary>
        /// <param name="routeStops">已知的站点数组。</param>
        /// <exception cref="System.ArgumentException">参数中的元素为已释放对象时抛出异常。</exception>
        /// <exception cref="System.ArgumentNullException">参数为null时，抛出异常。</exception>
        /// <exception cref="System.OutOfMemoryException">系统内存不足。</exception>
        /// <seealso cref="RouteStop"/>
        internal unsafe RouteStops(RouteStop[] routeStops)
        {
            if (null == routeStops)
            {
                throw new ArgumentNullException("RouteStops", RS.GetString(RS.ArgumentIsNull));
            }
            // Every element is checked before the native collection is allocated, so a single
            // disposed stop stops construction with ArgumentException.
            for (int i = 0; i < routeStops.Length; i++)
            {
                if (null == routeStops[i].ugcHandle)
                {
                    throw new ArgumentException(RS.GetString(RS.ContainDisposedObject), "RouteStops");
                }
            }
            this.m_pUGFlyRouteStops = SMPInvoker.new_UGFlyRouteStops();
            if (null != this.m_pUGFlyRouteStops)
            {
                this.m_pUGFlyRouteStops = SMPInvoker.UGFlyRouteStops_ConvertFrom(this.m_pUGFlyRouteStops);
            }

            for (int i = 0; i < routeStops.Length; i++)
            {
                SMPInvoker.UGFlyRouteStops_SetItem(this.m_pUGFlyRouteStops, i, routeStops[i].ugcHandle);
            }
            this.InitializeManagedFields();
            this.m_isDisposable = true;
            this.m_flyManager = null;
        }

        /// <summary>
        /// <para>创建一个空的 RouteStops 实例。</para>
        /// </summary>
        /// <seealso cref="RouteStop"/>
        internal unsafe RouteStops()
        {
            this.m_pUGFlyRouteStops = SMPInvoker.new_UGFlyRouteStops();
            if (null != this.m_pUGFlyRouteStops)
            {
                this.m_pUGFlyRouteStops = SMPInvoker.UGFlyRouteStops_ConvertFrom(this.m_pUGFlyRouteStops);
            }

            this.m_isDisposable = true;
            this.m_flyManager = null;
            // Runs after the native collection exists. A new empty collection therefore gets an
            // empty but non-null list, which Count needs in order not to report the object as
            // disposed.
            this.InitializeManagedFields();
        }

        /// <summary>
        /// <para>通过已知的非托管实例指针、释放标识来初始化 RouteStops 的动态链接库中 RouteStops 实例。</para>
        /// </summary>
        /// <param name="pUGFlyRouteStops">漫游站点集合的非托管实例指针。</param>
        /// <param name="isdisposable">释放标识。</param>
        /// <seealso cref="RouteStop"/>
        private unsafe RouteStops(UGFlyRouteStops* pUGFlyRouteStops, [MarshalAs(UnmanagedType.U1)] bool isdisposable)
        {
            // Wraps an existing native collection without allocating, and builds wrappers for the
            // items it already holds.
            this.m_pUGFlyRouteStops = pUGFlyRouteStops;
            this.m_isDisposable = isdisposable;
            this.m_flyManager = null;
            this.InitializeManagedFields();
        }

        private unsafe void InitializeManagedFields()
        {
            // A new list replaces any previous one. Each entry is a non-owning RouteStop over
            // native item i, so a native count of 3 gives three wrappers for items 0, 1 and 2.
            this.m_RouteStops = new List<RouteStop>();
            int count = SMPInvoker.UGFlyRouteStops_GetCount(this.m_pUGFlyRouteStops);
            for (int i = 0; i < count; i++)
            {
                RouteStop item = RouteStop.CreateUGCManagedInstance(SMPInvoker.UGFlyRouteStops_GetItem(this.m_pUGFlyRouteStops, i));
                item.m_flyManager = this.m_flyManager;
                this.m_RouteStops.Add(item);
            }
        }
        #endregion
        
        #region 内部方法

        /// <summary>
        /// <para>获取 RouteStops 对象底层 UGC 非托管对象的指针。</para>
        /// </summary>
        /// <value>漫游路线站点集合底层 UGC 非托管对象的指针。</value>
        internal unsafe UGFlyRouteStops* ugcHandle
        {
            get
            {
                return this.m_pUGFlyRouteStops;
            }
        }

        /// <summary>
        /// <para>克隆一个新的 RouteStops 对象。</para>
        /// </summary>
        /// <returns>与当前 RouteStops 对象相同的实例。</returns> 
        /// <seealso cref="RouteStops"/>
        internal unsafe RouteStops Clone()
        {
            // The copy is made by the RouteStops(RouteStops) constructor, which allocates a
            // separate native collection.
            if (this.m_pUGFlyRouteStops == null)
            {
                throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
            }
            return new RouteStops(this);
        }
        
        /// <summary>
        /// <para>通过已知的非托管指针来初始化 RouteStops 类的新实例。此方法为 SuperMap 内部提供。</para>
        /// </summary>
        /// <param name="pUGFlyRouteStops">漫游站点集合的非托管实例指针。</param>
        /// <returns>漫游站点集合类的一个新的托管实例。</returns>
        /// <seealso cref="RouteStops"/>
        internal static unsafe RouteStops CreateUGCManagedInstance(UGFlyRouteStops* pUGFlyRouteStops)
        {
            // With isdisposable false, the native collection is marked as owned elsewhere.
            return new RouteStops(pUGFlyRouteStops, false);
        }

        /// <summary>
        /// <para>释放句柄。</para>
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // The native pointer is nulled first, then every wrapper is detached and the list
            // dropped. Afterwards Count and the other members throw ObjectDisposedException.
            this.m_pUGFlyRouteStops = null;

            if (null != this.m_RouteStops)
            {
                int count = this.m_RouteStops.Count;
                for (int i = 0; i < count; i++)
                {
                    this.m_RouteStops[i].ClearHandle();
                    this.m_RouteStops[i] = null;
                }
                this.m_RouteStops = null;
            }
        }

        /// <summary>
        /// <para>重置句柄。</para>
        /// </summary>
        internal unsafe void ResetHandle()
        {
            // Existing wrappers are kept, so stops handed out earlier stay usable. The list grows
            // by new wrappers for extra native items or drops and detaches the wrappers past the
            // native count. For example, 2 wrappers and a native count of 3 keep both and add one
            // for item 2.
            int itemcount = SMPInvoker.UGFlyRouteStops_GetCount(this.m_pUGFlyRouteStops);
            int currentcount = this.m_RouteStops.Count;
            if (currentcount != itemcount)
            {
                if (currentcount < itemcount)
                {
                    int inccount = itemcount - currentcount;
                    for (int i = 0; i < inccount; i++)
                    {
                        RouteStop item = RouteStop.CreateUGCManagedInstance(SMPInvoker.UGFlyRouteStops_GetItem(this.m_pUGFlyRouteStops, i + currentcount));
                        item.m_flyManager = this.m_flyManager;
                        this.m_RouteStops.Add(item);
                    }
                }
                else
                {
                    int deccount = currentcount - itemcount;
                    for (int i = 0; i < deccount; i++)
                    {
                        // Wrappers beyond the native count are detached before removal, so
                        // references callers still hold report disposed instead of keeping an old
                        // handle.
                        this.m_RouteStops[i + itemcount].ClearHandle();
                    }
                    this.m_RouteStops.RemoveRange(itemcount, deccount);
                }
            }
            // Once the counts match, every wrapper is re-pointed at the native item at its own
            // index, since wrappers are matched by position only.
            this.RefreshItemsugcHandle();
        }

        private unsafe void RefreshItemsugcHandle()
        {
            // Loops over the native count and indexes the list with it, so the list must hold at
            // least as many wrappers. ResetHandle resizes the list first, and Insert adds its list
            // entry before calling this.
            int count = SMPInvoker.UGFlyRouteStops_GetCount(this.m_pUGFlyRouteStops);
            for (int i = 0; i < count; i++)
            {
                UGFlyRouteStop* pUGFlyRouteStop = SMPInvoker.UGFlyRouteStops_GetItem(this.m_pUGFlyRouteStops, i);
                this.m_RouteStops[i].m_flyManager = this.m_flyManager;
                this.m_RouteStops[i].SetugcHandle(pUGFlyRouteStop);
            }
        }
        #endregion 内部方法

        #region 公共方法

        /// <summary>
        /// <para>获取索引处的站点。</para>
        /// </summary>   
        /// <value>集合中索引所对应的 RouteStop 对象。</value>   
        /// <seealso cref="RouteStop"/>
        public unsafe RouteStop this[string name]
        {
            get
            {
                // The name is resolved by IndexOf and the result goes straight to the list. An
                // index outside the list makes the List indexer throw ArgumentOutOfRangeException.
                if (this.m_pUGFlyRouteStops == null)
                {
                    throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
                }
                int index = this.IndexOf(name);
                return this.m_RouteStops[index];
            }
            set
            {
                if (name == null)
                {
                    throw new ObjectDisposedException("name", RS.GetString(RS.ArgumentIsNull));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ArgumentException(RS.GetString(RS.HasDisposed), "value");
                }

                // A name that IndexOf reports as -1 is ignored without error. Otherwise the int
                // indexer performs the write with its own checks.
                int index = this.IndexOf(name);
                if (index != -1)
                {
                    this[index] = value;
                }
            }
        }

        /// <summary>
        /// <para>获取索引处的站点。</para>
        /// </summary>   
        /// <value>集合中索引所对应的 RouteStop 对象。</value>   
        /// <exception cref="System.ArgumentOutOfRangeException">index 参数不在 [0， Count-1] 之间时抛出异常。</exception>   
        /// <seealso cref="RouteStop"/>
        public unsafe RouteStop this[int index]
        {
            get
            {
                if (this.m_pUGFlyRouteStops == null)
                {
                    throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
                }
                // The range is [0, Count) using the managed list count. The stored wrapper is
                // returned and given the current FlyManager on each access.
                if (index >= 0 && index < this.Count)
                {
                    RouteStop stop = this.m_RouteStops[index];
                    stop.m_flyManager = this.m_flyManager;
                    return stop;	// 固定返回
                }
                else
                {
                    throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
                }
            }
            set
            {
                if (this.m_pUGFlyRouteStops == null)
                {
                    throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
                }
                if (null == value)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ArgumentException(RS.GetString(RS.HasDisposed), "value");
                }

                // Only the native slot is written with the value's handle. The list keeps its
                // existing wrapper at that index, and no FlyManager event is sent.
                if (index >= 0 && index < this.Count)
                {
                    SMPInvoker.UGFlyRouteStops_SetItem(this.m_pUGFlyRouteStops, index, value.ugcHandle);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// <para>获取站点的个数。</para>
        /// </summary>
        public unsafe int Count
        {
            get
            {
                if (this.m_pUGFlyRouteStops == null)
                {
                    throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
                }
                // A null list, as left by ClearHandle, counts as disposed even though the native
                // pointer was already checked.
                List<RouteStop> listRouteStops = this.m_RouteStops;
                if (listRouteStops == null)
                {
                    throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
                }
                return listRouteStops.Count;
            }
        }

        /// <summary>
        /// <para>获取或设置当前正在飞行的目标站点索引。</para>
        /// </summary>
        public unsafe int StartIndex
        {
            get
            {
                UGFlyRouteStops* p = this.m_pUGFlyRouteStops;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
                }
                return SMPInvoker.UGFlyRouteStops_GetStartIndex(p);
            }
            set
            {
                if (this.m_pUGFlyRouteStops == null)
                {
                    throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
                }
                // StartIndex must lie in [0, Count). With 4 stops, 0 to 3 are accepted and 4
                // throws ArgumentOutOfRangeException reported under "index".
                if (value >= 0 && value < this.Count)
                {
                    SMPInvoker.UGFlyRouteStops_SetStartIndex(this.m_pUGFlyRouteStops, value);
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("index", value, RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// <para>将路线站点增加到集合。</para>
        /// </summary>
        /// <param name="route">增加的路线站点对象。</param>
        /// <returns>路线站点集合中加入的路线站点对象的索引号。</returns>
        /// <exception cref="System.ArgumentException">参数无效。</exception>
        /// <exception cref="System.ArgumentNullException">参数为null。</exception>
        /// <exception cref="System.ObjectDisposedException">RouteStops 已经释放。</exception>
        public unsafe int Add(RouteStop route)
        {
            if (this.m_pUGFlyRouteStops == null)
            {
                throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
            }
            if (null == route)
            {
                throw new ArgumentNullException("routeStop", RS.GetString(RS.ArgumentIsNull));
            }
            if (route.ugcHandle == null)
            {
                throw new ArgumentException(RS.GetString(RS.HasDisposed), "routeStop");
            }

            // A fresh native stop is allocated and filled from the caller's stop with
            // UGFlyRouteStop_ReSet. The collection stores that new stop, and the caller's object
            // stays separate from it.
            UGFlyRouteStop* pUGFlyRouteStop = SMPInvoker.new_UGFlyRouteStop();
            if (null != pUGFlyRouteStop)
            {
                pUGFlyRouteStop = SMPInvoker.UGFlyRouteStop_ConvertFrom(pUGFlyRouteStop);
            }

            SMPInvoker.UGFlyRouteStop_ReSet(pUGFlyRouteStop, route.ugcHandle);

            // The native Add returns the index that is passed back to the caller. A wrapper over
            // the new native stop is appended to the list to match.
            int addedIndex = SMPInvoker.UGFlyRouteStops_Add(this.m_pUGFlyRouteStops, pUGFlyRouteStop);
            RouteStop enterRouteStop = RouteStop.CreateUGCManagedInstance(pUGFlyRouteStop);
            this.m_RouteStops.Add(enterRouteStop);
            FlyManager flyManager = this.m_flyManager;
            if (flyManager != null)
            {
                // Both the stored wrapper and the caller's stop get the manager, so later edits to
                // either one notify it.
                enterRouteStop.m_flyManager = flyManager;
                route.m_flyManager = this.m_flyManager;
                this.m_flyManager.SendPropertiesChanged(FlyEventType.StopCountChanged);
            }
            return addedIndex;
        }

        /// <summary>
        /// <para>将线路站点插入指定的位置。</para>
        /// </summary>
        /// <param name="index">插入位置的索引号。</param>
        /// <param name="route">线路站点对象。</param>
        public unsafe bool Insert(int index, RouteStop route)
        {
            if (this.m_pUGFlyRouteStops == null)
            {
                throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
            }
            if (route == null)
            {
                throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
            }
            if (route.ugcHandle == null)
            {
                throw new ArgumentException(RS.GetString(RS.HasDisposed), "value");
            }

            // Index may equal Count, which appends. With 3 stops, 0 to 3 are accepted.
            if (index >= 0 && index <= this.Count)
            {
                // Unlike Add, no copy is made: both the wrapper and the native collection receive
                // the caller's own stop handle.
                RouteStop pathEnterRouteStop = RouteStop.CreateUGCManagedInstance(route.ugcHandle);
                bool result = SMPInvoker.UGFlyRouteStops_Insert
                    (this.m_pUGFlyRouteStops, index, pathEnterRouteStop.ugcHandle) != 0;

                // The list entry is inserted whatever the native insert returned.
                // RefreshItemsugcHandle then re-points the wrappers by native index.
                this.m_RouteStops.Insert(index, pathEnterRouteStop);
                this.RefreshItemsugcHandle();
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    pathEnterRouteStop.m_flyManager = flyManager;
                    route.m_flyManager = this.m_flyManager;
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopCountChanged);
                }
                return result;
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// <para>根据名称，移除漫游站点。</para>
        /// </summary>
        /// <param name="name">漫游路线站点名称。</param>
        public bool Remove(string name)
        {
            // A name that IndexOf reports as -1 fails the range check in Remove(int), which throws
            // ArgumentOutOfRangeException.
            int index = this.IndexOf(name);
            return this.Remove(index);
        }


        /// <summary>
        /// <para>移除指定位置的漫游站点。</para>
        /// </summary>
        /// <param name="index">指定位置的索引。</param>
        public unsafe bool Remove(int index)
        {
            UGFlyRouteStops* p = this.m_pUGFlyRouteStops;
            if (p == null)
            {
                throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
            }
            else if (index >= 0 && index < SMPInvoker.UGFlyRouteStops_GetCount(p))
            {
                // The index must be valid for both the native count and the managed Count before
                // anything is removed.
                if (index < this.Count)
                {
                    // The native removal happens first. The wrapper is detached and dropped from
                    // the list only if it succeeds, but StopCountChanged is sent either way.
                    byte ret = SMPInvoker.UGFlyRouteStops_Remove(this.m_pUGFlyRouteStops, index);
                    if (ret != 0)
                    {
                        this.m_RouteStops[index].ClearHandle();
                        this.m_RouteStops.RemoveAt(index);
                    }
                    FlyManager flyManager = this.m_flyManager;
                    if (flyManager != null)
                    {
                        this.m_flyManager.SendPropertiesChanged(FlyEventType.StopCountChanged);
                    }
                    return ret != 0;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
                }
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
            }
        }


        /// <summary>
        /// <para>清空漫游路线所有站点。</para>
        /// </summary>

        public unsafe void Clear()
        {
            UGFlyRouteStops* p = this.m_pUGFlyRouteStops;
            if (p == null)
            {
                throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
            }
            // The native items are cleared first, then every wrapper is detached, so references
            // callers still hold report disposed.
            SMPInvoker.UGFlyRouteStops_Clear(p);
            foreach (RouteStop item in this.m_RouteStops)
            {
                item.ClearHandle();
            }
            // The list is emptied before the event is sent, so handlers that run during the event
            // see the new Count, as after Add and Remove.
            this.m_RouteStops.Clear();
            FlyManager flyManager = this.m_flyManager;
            if (flyManager != null)
            {
                this.m_flyManager.SendPropertiesChanged(FlyEventType.StopCountChanged);
            }
        }
        #endregion 公共方法

        #region IEnumerable 成员
        /// <summary>
        /// <para>获取枚举当前集合的枚举器。</para>
        /// </summary>
        /// <returns>枚举器。</returns> 
        public virtual unsafe IEnumerator GetEnumerator()
        {
            if (this.m_pUGFlyRouteStops == null)
            {
                throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
            }
            // Enumerates the managed list directly. Unlike the int indexer, it does not assign the
            // FlyManager, and changing the collection during enumeration makes the List enumerator
            // throw InvalidOperationException.
            return this.m_RouteStops.GetEnumerator();
        }
        #endregion
    }
}
