/*
 * Keeps a managed list of Route wrappers in step with a native array of flight routes. Changes are
 * applied to the native array first and then mirrored in m_Routes at the same position, so index i
 * in both must refer to the same route. Once the native pointer is null, the public members throw
 * ObjectDisposedException. When a FlyManager is attached, adding, removing and clearing routes and
 * setting the current route index raise its PropertiesChanged event. Routes returned through the
 * indexers and CurrentRoute are stamped with that manager. RefreshItemsugcHandle and Reset
 * re-point or re-create the wrappers from the native array.
 */
using System;
using System.Text;
using System.Collections.Generic;
using SuperMap.Data;
using System.Collections;
using System.Windows.Forms;

namespace SuperMap.Realspace
{
    /// <summary>
	/// \addtogroup 飞行控制
	/// @{
	/// </summary>
    /**
      \example example_1.cs
      
      本示例主要演示了怎样在编辑器中新建一个飞行路线，并自由对其内容进行控制。 
    */
    /**
      \example example_2.cs
      
      本示例主要演示了怎样将飞行路线集合中的飞行路线清除。 
    */ 
    /**
      \example example_3.cs
      
      本示例主要演示了根据指定路线序号，删除飞行路线集合中指定的飞行路线。 
    */
    /**
      @brief 飞行路线集合类。
      @ingroup 飞行控制

      飞行路线集合类按照一定的规则管理球体中多条飞行路线。用户可通过飞行路线集合类对象来实现对飞行路线的添加，删除，查找等操作。
      在属性面板显示飞行路线集合的属性。
    */
    public partial class Routes : IEnumerable
	{
        /// <summary>
        /// Native route array. The guards treat null as disposed.
        /// </summary>
        private unsafe UGC.UGFlyRoutes* m_pUGFlyRoutes;
        /// <summary>
        /// Null for instances made by the internal parameterless constructor. In that case no
        /// events are raised, and routes added are not bound to a scene.
        /// </summary>
        private FlyManager m_FlyManager;
        /// <summary>
        /// Managed mirror of the native array: entry i wraps native route i. Count reads this list,
        /// and Count and the int indexer throw ObjectDisposedException while it is null.
        /// </summary>
        private List<Route> m_Routes;
        private bool m_isDisposable;

        //FlyRoute集合类个数的方法
        /// <summary>
        /// 返回FlyRoute的个数。
        /// </summary>
        public unsafe int Count
        {
            get
            {
                // Both the native pointer and the managed list must exist. The value returned is
                // the managed list's size, not the native count.
                if (null == m_pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (null == this.m_Routes)
                {
                    throw new ObjectDisposedException("Routes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return m_Routes.Count;
            }
        }
        
        /// <summary>
        /// 向FlyRoutes添加一条FlyRoute，返回这条FlyRoute的索引。
        /// </summary>
        public unsafe int Add(Route route)
        {
            if (null == m_pUGFlyRoutes)
            {
                throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // A null route is rejected before anything native is touched.
            if (null == route)
            {
                throw new ArgumentNullException("route",SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }

            // A route whose native handle has already been released is rejected with
            // ArgumentException.
            if (null == route.ugcHandle)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed), "route");
            }

            // AddRoute returns -1 when the native side rejects the route. In that case nothing is
            // added to the managed list and no event is raised.
            int nIndex = UGC.IServerM.UGCServerM.AddRoute(m_pUGFlyRoutes, route.ugcHandle);

            // On success, the list stores the wrapper returned for the same native handle, which
            // keeps the managed list aligned with the native index just returned.
            if (nIndex != -1)
            {
                Route newRoute = Route.CreateUGCManagedInstance(route.ugcHandle);
                m_Routes.Add(newRoute);

                FlyManager manager = m_FlyManager;
                if (null != manager)
                {
                    // Binding to a scene needs a manager that has one. Managers made by the public
                    // FlyManager constructor have no scene, so the native route is left unbound.
                    Scene scene = manager.Scene;
                    if (null != scene)
                    {
                        UGC.IServerM.UGCServerM.SetScene(route.ugcHandle, scene.ugcHandle);
                    }

                    // Both the stored wrapper and the caller's route object are given the manager.
                    newRoute.m_flyManager = m_FlyManager;
                    route.m_flyManager = m_FlyManager;

                    m_FlyManager.SendPropertiesChanged(FlyEventType.RouteCountChanged);
                }
            }
            // Returns the native index, or -1 when the native side rejected the route.
            return nIndex;
        }

        /// <summary>
        /// 向FlyRoutes移除一条FlyRoute。
        /// </summary>
        public unsafe bool Remove(string name)
        {
            if (null == m_pUGFlyRoutes)
            {
                throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // If IndexOf gives -1 for the name, Remove(int) throws ArgumentOutOfRangeException.
            // This overload therefore throws instead of returning false for a name that is not
            // found.
            int nIndex = IndexOf(name);
            return Remove(nIndex);
        }//删除指定飞行路线

        /// <summary>
        /// 移除飞行路线。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public unsafe bool Remove(int index)
        {
            UGC.UGFlyRoutes* pUGFlyRoutes = m_pUGFlyRoutes;
            if (null == pUGFlyRoutes)
            {
                throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // The bounds come from the native count. For example, with 3 routes, indexes 0 to 2
            // pass and 3 throws.
            if (index < 0 || index >= UGC.IServerM.UGCServerM.GetRouteCount(pUGFlyRoutes))
            {
                throw new ArgumentOutOfRangeException("index", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }

            UGC.IServerM.UGCServerM.RemoveRoute(m_pUGFlyRoutes, index);
            // The same position is removed from the managed list, which keeps entries aligned
            // after the native array shifts down.
            m_Routes.RemoveAt(index);
             
            FlyManager manager = m_FlyManager;
            if (null != manager)
            {
                manager.SendPropertiesChanged(FlyEventType.RouteCountChanged);
            }
            
            // Returns true whenever no exception was thrown.
            return true;
        }

        /// <summary>
        /// 移除范围飞行路线。
        /// </summary>
        /// <param name="index">起始序号。</param>
        /// <param name="count">范围的数量。</param>
        /// <returns>移除飞行路线的数量。</returns>
        private unsafe int RemoveRange(int index, int count)
        {
            if (null == m_pUGFlyRoutes)
            {
                throw new ObjectDisposedException("Routes",
                    SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // num is the managed count. index must lie inside it, count must not be negative, and
            // index plus count must not exceed num. For example, with num 5 and index 3, a count
            // from 0 to 2 is allowed.
            int num = Count;
            if ((index >= 0) && (index < num))
            {
                if (count < 0)
                {
                    throw new ArgumentException(
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotLessZero), "count");
                }

                int num2 = index + count;
                if (num2 > num)
                {
                    throw new ArgumentOutOfRangeException("index + count",
                        num2, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }

                for (int i = 0; i < count; i++)
                {
                    // Removing at the same index count times deletes a consecutive run, because
                    // each removal shifts the later routes down. For example, index 1 and count 2
                    // removes the original native routes 1 and 2.
                    UGC.IServerM.UGCServerM.RemoveRoute(m_pUGFlyRoutes, index);
                }

                for (int j = 0; j < count; j++)
                {
                    // The wrappers for the removed routes are detached from their native handles
                    // before they leave the list.
                    m_Routes[j + index].ClearHandle();
                }

                this.m_Routes.RemoveRange(index, count);
                // The remaining wrappers are re-pointed at the native routes now at their
                // positions, because removal shifted the native array.
                RefreshItemsugcHandle();

                // Returns the number removed, which equals count once the checks have passed.
                return count;
            }
            throw new ArgumentOutOfRangeException("index", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// 清除所有的飞行路线。
        /// </summary>
        public unsafe void Clear()
        {
            UGC.UGFlyRoutes* pUGFlyRoutes = m_pUGFlyRoutes;
            if (null == pUGFlyRoutes)
            {
                throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // The native array is emptied first.
            UGC.IServerM.UGCServerM.ClearRoutes(pUGFlyRoutes);
            // Count reads the managed list, which still holds the old wrappers here, so the loop
            // visits every one of them to detach it.
            int nCount = Count;

            for (int i = 0; i < nCount; i++)
            {
                this.m_Routes[i].ClearHandle();
            }

            this.m_Routes.Clear();

            FlyManager manager = m_FlyManager;
            if (null != manager)
            {
                manager.SendPropertiesChanged(FlyEventType.RouteCountChanged);
            }
        }

        /// <summary>
        /// 当前的飞行路线线条的索引。
        /// </summary> 
        public unsafe int CurrentRouteIndex
        {
            get
            {
                UGC.UGFlyRoutes* pUGFlyRoutes = m_pUGFlyRoutes;
                if (null == pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The getter asks the native side directly and has no managed check on the result.
                return UGC.IServerM.UGCServerM.GetCurrentRouteIndex(pUGFlyRoutes);
            }
            set
            {
                if (null == this.m_pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Accepted values run from 0 to Count inclusive. For example, with 3 routes,
                    // values 0 to 3 are stored and 4 throws ArgumentOutOfRangeException.
                    if ((value >= 0) && (value <= this.Count))
                    {
                        UGC.IServerM.UGCServerM.SetCurrentRouteIndex(this.m_pUGFlyRoutes, value);
                        FlyManager manager = this.m_FlyManager;
                        if (manager != null)
                        {
                            // Raised with CurrentRouteChanged rather than RouteCountChanged, so
                            // listeners can tell a selection change from a change in the
                            // collection.
                            manager.SendPropertiesChanged(FlyEventType.CurrentRouteChanged);
                        }
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Routes", value, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                    }
                }
            }
        }

        /// <summary>
        /// 当前的飞行路线线条。
        /// </summary>
        /// <returns></returns>
        public unsafe Route CurrentRoute
        {
            get
            {
                UGC.UGFlyRoutes* pUGFlyRoutes = this.m_pUGFlyRoutes;
                if (null == pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The first int of the native routes block is read directly and used as the index
                // into the managed list. A negative value or an empty list returns null.
                if (*((int*)pUGFlyRoutes) >= 0 && 0 != this.Count)
                {
                    Route currentRoute = this.m_Routes[*((int*)this.m_pUGFlyRoutes)];
                    if (currentRoute != null)
                    {
                        // The route handed out is stamped with this collection's manager.
                        currentRoute.m_flyManager = this.m_FlyManager;
                    }
                    return currentRoute;
                }

                return null;
            }
        }

        /// <summary>
        /// 指定名称的飞行路线线框。
        /// </summary>
        public unsafe Route this[string name]
        {
            get
            {
                if (null == m_pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Lookup by name goes through IndexOf. A missing name returns null instead of
                // throwing.
                int nIndex = IndexOf(name);
                Route route = null;

                if (-1 != nIndex)
                {
                    route = m_Routes[nIndex];    
                }   
                return route;
            }
            set
            {
                if (null == m_pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (null == value)
                {
                    throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }

                if (null == value.ugcHandle)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed),
                        "value");
                }

                // Setting by a name that is not found does nothing. The native array takes the
                // given route, as Add does, and the managed list its wrapper.
                int nIndex = IndexOf(name);
                // A name that is not found leaves both arrays unchanged.
                if (-1 != nIndex)
                {
                    UGC.IServerM.UGCServerM.SetRoute(m_pUGFlyRoutes, nIndex, value.ugcHandle);
                    this.m_Routes[nIndex] = value;
                }
            }
        }

        /// <summary>
        /// 当前切点处的飞行路线线条。
        /// </summary>
        public unsafe Route this[int index]
        {
            get
            {
                if (null == m_pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (null == this.m_Routes)
                {
                    throw new ObjectDisposedException("Routes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The index is checked against the managed count. The returned wrapper is stamped
                // with the manager before it is handed out.
                if ((index >= 0) && (index < Count))
                {
                    Route route = this.m_Routes[index];
                    route.m_flyManager = this.m_FlyManager;
                    return route;
                }
                throw new ArgumentOutOfRangeException("index", index,
                    SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }
            set
            {
                if (null == m_pUGFlyRoutes)
                {
                    throw new ObjectDisposedException("Routes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (null == value)
                {
                    throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }

                if (null == value.ugcHandle)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed), "value");
                }

                // Uses the same bounds as the getter, and both arrays are updated at the same
                // position.
                if ((index >= 0) && (index < Count))
                {
                    // The native array takes the given route, as Add does, and the managed list
                    // its wrapper.
                    UGC.IServerM.UGCServerM.SetRoute(m_pUGFlyRoutes, index, value.ugcHandle);
                    this.m_Routes[index] = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("index", index,
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }
            }
        }
        /// <summary>
        /// 判断是否包含某飞行路线。
        /// </summary>
        public unsafe bool Contains(string name)
        {
            if (m_pUGFlyRoutes == null)
            {
                throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Contains is true exactly when IndexOf finds the name.
            return IndexOf(name) == -1 ? false : true;
        }
        /// <summary>
        /// 返回一个迭代器来遍寻飞行路线集合。
        /// </summary>
        public virtual unsafe IEnumerator GetEnumerator()
        {
            if (null == m_pUGFlyRoutes)
            {
                throw new ObjectDisposedException("Routes",SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Enumerates the managed list itself, so changing the collection during a foreach
            // makes the List enumerator throw InvalidOperationException.
            return m_Routes.GetEnumerator();
        }
        
        #region 构造方法
        /// <summary>
        /// Routes的构造方法，构造Routes类的实例。
        /// </summary>
        internal unsafe Routes()
        {
            // Uses the same two-step native construction as FlyManager. A 0x50-byte block is
            // allocated, ConstructRoutes builds into it, and the block is freed if construction
            // throws.
            UGC.UGFlyRoutes* pMemory = UGC.IServerM.UGCServerM.@new(0x50L);
            UGC.UGFlyRoutes* pUGFlyRoutes = null;
            bool isConstructed = false;
            try
            {
                if (null != pMemory)
                {
                    pUGFlyRoutes = UGC.IServerM.UGCServerM.ConstructRoutes(pMemory);
                }
                isConstructed = true;
            }
            finally
            {
                if (!isConstructed)
                {
                    UGC.IServerM.UGCServerM.delete(pMemory);
                }
            }

            m_pUGFlyRoutes = pUGFlyRoutes;
            this.m_isDisposable = false;
            // No manager is attached by this constructor.
            InitializeManagedFields();
        }
        #endregion
        
        #region 私有方法
        private unsafe Routes(UGC.UGFlyRoutes* pUGFlyRoutes, bool isDisposable, FlyManager flyManager)
        {
            // Wraps an existing native array. The caller decides ownership, and
            // CreateUGCManagedInstance passes false.
            this.m_pUGFlyRoutes = pUGFlyRoutes;
            this.m_isDisposable = isDisposable;
            InitializeManagedFields();
            m_FlyManager = flyManager;
        }

        private unsafe void InitializeManagedFields()
        {
            // Creates the managed mirror, which Count and the other members need.
            this.m_Routes = new List<Route>();
            int nCount = this.Count;

            for (int i = 0; i < nCount; i++)
            {
                Route route = Route.CreateUGCManagedInstance(UGC.IServerM.UGCServerM.GetRoute(m_pUGFlyRoutes, i));
                route.m_flyManager = this.m_FlyManager;
                this.m_Routes.Add(route);
            }
        }

        private unsafe void RefreshItemsugcHandle()
        {
            // Walks the managed count and re-points wrapper i at native route i, then calls
            // ResetHandle on its Stops, so the wrappers follow positions after the native array
            // shifts. Each wrapper is also stamped with the current manager.
            int nCount = this.Count;
            for (int i = 0; i < nCount; i++)
            {
                UGC.UGFlyRoute* pUGFlyRoute = UGC.IServerM.UGCServerM.GetRoute(m_pUGFlyRoutes, i);
                this.m_Routes[i].m_flyManager = this.m_FlyManager;
                this.m_Routes[i].SetugcHandle(pUGFlyRoute);
                this.m_Routes[i].Stops.ResetHandle();
            }
        }
        #endregion
        #region UGC相关方法
        /// <summary>
        /// Exposes the native array pointer to other wrappers. The members of this class treat null
        /// as disposed.
        /// </summary>
        internal unsafe UGC.UGFlyRoutes* ugcHandle
        {
            get
            {
                return this.m_pUGFlyRoutes;
            }
        }//判断是否释放内存

        /// <summary>
        /// Creates a non-owning collection tied to a manager, as the FlyManager constructors use
        /// it.
        /// </summary>
        internal static unsafe Routes CreateUGCManagedInstance(UGC.UGFlyRoutes* pUGFlyRoutes, FlyManager flyManager)
        {
            return new Routes(pUGFlyRoutes, false, flyManager);
        }//返回一个对象实例

        /// <summary>
        /// 清除Rotes中的元素
        /// </summary>
        internal void ClearHandle()
        {
            // Detaches every wrapper from its native route without changing either the managed
            // list or the native array. A null list is skipped.
            List<Route> m_Listhandle = this.m_Routes;
            if (m_Listhandle != null)
            {
                int nCount = this.m_Routes.Count;
                for (int i = 0; i < nCount; i++)
                {
                    this.m_Routes[i].ClearHandle();
                }
            }
        }

        internal unsafe void Reset()
        {
            // Every wrapper is detached and dropped, and the list is emptied before the rebuild.
            for (int i = 0; i < this.m_Routes.Count; i++)
            {
                this.m_Routes[i].ClearHandle();			
				this.m_Routes[i]=null;
            }
            this.m_Routes.Clear();
            // num2 is the native route count, and num3 is the managed count after clearing.
            int num2 = UGC.IServerM.UGCServerM.GetRouteCount(this.m_pUGFlyRoutes);
            int num3 = this.m_Routes.Count;
            if (num3 != num2)
            {
                int num5;
                int num6;
                if (num3 < num2)
                {
                    // num4 wrappers are added for the native indexes from num3 upward. For
                    // example, with num3 at 0 and 4 native routes, num4 is 4 and wrappers are
                    // created for native routes 0 to 3.
                    int num4 = num2 - num3;
                    for (num5 = 0; num5 < num4; num5++)
                    {
                        Route route = Route.CreateUGCManagedInstance(UGC.IServerM.UGCServerM.GetRoute(this.m_pUGFlyRoutes, num5 + num3));
                        route.m_flyManager = this.m_FlyManager;
                        this.m_Routes.Add(route);
                    }
                }
                else
                {
                    num6 = num3 - num2;
                    for (num5 = 0; num5 < num6; num5++)
                    {
                        this.m_Routes[num5 + num2].ClearHandle();
                    }
                    this.m_Routes.RemoveRange(num2, num6);
                }
            }
            // Finally stamps every wrapper with the manager and refreshes its native handle and
            // stops.
            this.RefreshItemsugcHandle();
        }
        #endregion
    }
}
