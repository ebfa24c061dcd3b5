/*
 * Wraps one native fly-route stop in a managed object whose properties read and write that stop
 * through SMPInvoker calls. Every member first checks the native handle and throws
 * ObjectDisposedException once it is null. Every setter then raises StopPropertiesChanged on the
 * attached FlyManager, if there is one. Instances made by the public constructors or CloneInstance
 * own their native stop and free it on Dispose. Wrappers from CreateUGCManagedInstance belong to a
 * RouteStops collection, which re-points them with SetugcHandle and detaches them with
 * ClearHandle. The Style and RotationItems child wrappers are detached together with the stop.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// <para>漫游站点。</para>
    /// </summary> 
    public class RouteStop : IDisposable
    {
        /// <summary>
        /// Native stop that this object reads and writes. It becomes null once ClearHandle or
        /// disposal has run, and every property takes null to mean the object is disposed.
        /// </summary>
        private unsafe UGFlyRouteStop* m_pUGFlyRouteStop;
        /// <summary>
        /// Managed style kept from the last non-null Style assignment. ClearHandle clears its
        /// handle before dropping the reference, so the style object no longer points into this
        /// stop.
        /// </summary>
        private GeoStyle3D m_Style;
        /// <summary>
        /// True when this object allocated its native stop and must delete it (public constructors
        /// and CloneInstance). False for wrappers from CreateUGCManagedInstance: _Dispose refuses
        /// to dispose those and _Free never deletes their native stop.
        /// </summary>
        private bool m_isDisposable;
        /// <summary>
        /// Created on the first RotationItems access and reused on every later access; ClearHandle
        /// detaches it and sets it back to null.
        /// </summary>
        private RotationItems m_RotationItems;
        /// <summary>
        /// RouteStops assigns this when the stop belongs to a managed flight. When it is non-null,
        /// each setter notifies it after the native write has been done.
        /// </summary>
        internal FlyManager m_flyManager;

        #region 构造函数
        /// <summary>
        /// <para>通过已知的 RouteStop 初始化一个新的 RouteStop 实例。</para>
        /// </summary>
        /// <param name="routeStop">已知的 RouteStop </param>
        /// <exception cref="System.ArgumentNullException">参数为null时，抛出异常。</exception>   
        /// <exception cref="System.ArgumentException">参数中的元素为已释放对象时抛出异常。</exception>  
        public unsafe RouteStop(RouteStop routeStop)
        {
            // Both the source reference and its native handle are checked before anything is
            // allocated, so a null or disposed source throws without leaving a native stop behind.
            if (null == routeStop)
            {
                throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
            }
            if (null == routeStop.m_pUGFlyRouteStop)
            {
                throw new ArgumentException(RS.GetString(RS.HasDisposed), "value");
            }


            // A fresh native stop is allocated so the copy does not share the source's stop.
            // ConvertFrom is applied only when allocation returned a non-null pointer.
            this.m_pUGFlyRouteStop = SMPInvoker.new_UGFlyRouteStop();
            if (null != this.m_pUGFlyRouteStop)
            {
                this.m_pUGFlyRouteStop = SMPInvoker.UGFlyRouteStop_ConvertFrom(this.m_pUGFlyRouteStop);
            }

            // The new handle and the source handle go to UGFlyRouteStop_ReSet, the same step
            // CloneInstance and RouteStops.Add use to fill a fresh native stop from an existing
            // one.
            SMPInvoker.UGFlyRouteStop_ReSet(this.m_pUGFlyRouteStop, routeStop.m_pUGFlyRouteStop);
            this.m_isDisposable = true;
            this.m_flyManager = null;
        }

        /// <summary>
        /// <para>初始化一个新的 RouteStop 实例。</para>
        /// </summary>
        public unsafe RouteStop()
        {
            // Owning instance with its own new native stop. The Style and RotationItems wrappers
            // start null and are built only when first needed.
            this.m_pUGFlyRouteStop = SMPInvoker.new_UGFlyRouteStop();
            if (null != this.m_pUGFlyRouteStop)
            {
                this.m_pUGFlyRouteStop = SMPInvoker.UGFlyRouteStop_ConvertFrom(this.m_pUGFlyRouteStop);
            }

            this.m_RotationItems = null;
            this.m_Style = null;
            this.m_isDisposable = true;
            this.m_flyManager = null;
        }



        /// <summary>
        /// <para>通过已知的非托管实例指针、释放标识来初始化 RouteStop 的新实例。</para>
        /// </summary>
        /// <param name="pUGFlyRouteStop">漫游站点的非托管实例指针。</param>
        /// <param name="disposable">释放标识。</param>
        private unsafe RouteStop(UGFlyRouteStop* pUGFlyRouteStop, [MarshalAs(UnmanagedType.U1)] bool disposable)
        {
            // Nothing is allocated: the given pointer is wrapped as is. With disposable false, the
            // native stop stays with its owner and _Free will not delete it.
            this.m_pUGFlyRouteStop = pUGFlyRouteStop;
            this.m_isDisposable = disposable;
        }
        #endregion 构造函数

        #region 内部方法
        /// <summary>
        /// <para>获取 RouteStop 对象底层 UGC 非托管对象的指针。</para>
        /// </summary>
        /// <value>漫游站点底层 UGC 非托管对象的指针。</value>
        internal unsafe UGFlyRouteStop* ugcHandle
        {
            get
            {
                // Returns null after ClearHandle or disposal; RouteStops checks for that before
                // passing a stop's handle to native calls.
                return this.m_pUGFlyRouteStop;
            }
        }

        /// <summary>
        /// <para>释放 RouteStop。</para>
        /// </summary>
        private void _Dispose()
        {
            // This is the Dispose(true) path. A collection-owned wrapper throws
            // InvalidOperationException here, so disposing it cannot delete memory the collection
            // still uses.
            if (!this.m_isDisposable)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            else
            {
                this._Free();
            }
        }

        private unsafe void _Free()
        {
            // ClearHandle nulls m_pUGFlyRouteStop, so the pointer is read into a local before it
            // is cleared.
            UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
            // ClearHandle also detaches the Style and RotationItems wrappers, so they stop
            // referring to this stop before its memory is released below.
            this.ClearHandle();
            // Only an owning instance frees the native stop. It first passes the stop to
            // UGFlyRouteStop_SetNull, then to delete_UGFlyRouteStop, and finally nulls the field.
            if (this.m_isDisposable)
            {
                if (p != null)
                {
                    UGFlyRouteStop* pUGCObj = p;
                    SMPInvoker.UGFlyRouteStop_SetNull(pUGCObj);
                    SMPInvoker.delete_UGFlyRouteStop(pUGCObj);
                    this.m_pUGFlyRouteStop = null;
                }
            }
        }
        /// <summary>
        /// <para>克隆一个新的 RouteStop 对象。</para>
        /// </summary>
        /// <returns>与当前 RouteStop 对象相同的实例。</returns> 
        /// <seealso cref="RouteStops"/>
        internal static unsafe RouteStop CloneInstance(UGFlyRouteStop* pUGFlyRouteStop)
        {
            // The result owns a newly allocated native stop (disposable true) filled from the
            // given pointer by ReSet, rather than wrapping that pointer. Disposing it deletes only
            // its own stop.
            RouteStop ret = new RouteStop();
            SMPInvoker.UGFlyRouteStop_ReSet(ret.m_pUGFlyRouteStop, pUGFlyRouteStop);
            return ret;
        }

        /// <summary>
        /// <para>通过已知的非托管指针来初始化 RouteStop 类的新实例。此方法为 SuperMap 内部提供。</para>
        /// </summary>
        /// <param name="pUGFlyRouteStop">漫游站点的非托管实例指针。</param>
        /// <returns>漫游站点类的一个新的托管实例。</returns>
        /// <seealso cref="RouteStops"/>
        internal static unsafe RouteStop CreateUGCManagedInstance(UGFlyRouteStop* pUGFlyRouteStop)
        {
            // Non-owning wrapper with no FlyManager. RouteStops creates one of these for each
            // native item it lists and assigns the manager itself.
            return new RouteStop(pUGFlyRouteStop, false);
        }

        /// <summary>
        /// <para>设置句柄。</para>
        /// </summary>
        internal unsafe void SetugcHandle(UGFlyRouteStop* pUGFlyRouteStop)
        {
            // Only the stop pointer changes. The Style and RotationItems wrappers keep their
            // references, and RotationItems takes the new handle on its next access.
            this.m_pUGFlyRouteStop = pUGFlyRouteStop;
        }

        /// <summary>
        /// <para>释放句柄。</para>
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // Child wrappers are detached first, then the stop pointer is nulled. The native stop
            // is not freed here. RouteStops calls this on wrappers whose native items it removed
            // or cleared, so callers holding them get ObjectDisposedException.
            if (this.m_Style != null)
            {
                this.m_Style.ClearHandle();
                this.m_Style = null;
            }
            if (this.m_RotationItems != null)
            {
                this.m_RotationItems.ClearHandle();
                this.m_RotationItems = null;
            }
            this.m_pUGFlyRouteStop = null;
        }
        #endregion 内部方法

        #region 公共属性

        /// <summary>
        /// <para>获取站点的旋转条目集合。</para>
        /// </summary>
        /// <value>站点的旋转条目集合。</value>
        /// <summary>
        /// 飞行站点的名称。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                if (this.m_pUGFlyRouteStop == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                return SMPInvoker.UGFlyRouteStop_GetName(this.m_pUGFlyRouteStop);
            }
            set
            {
                if (this.m_pUGFlyRouteStop == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // A null name is rejected before any native call is made; any other string is
                // written unchanged.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                SMPInvoker.UGFlyRouteStop_SetName(this.m_pUGFlyRouteStop, value);
                // The event fires only after the native write, so handlers that read Name see the
                // new value.
                if (this.m_flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        public unsafe RotationItems RotationItems
        {
            get
            {
                if (this.m_pUGFlyRouteStop == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // The same RotationItems instance is returned on every access. Each access
                // re-points it at the current stop handle and rebuilds its managed fields, so a
                // handle changed by SetugcHandle is picked up without replacing the object.
                if (this.m_RotationItems == null)
                {
                    this.m_RotationItems = new RotationItems();
                }
                this.m_RotationItems.SetUGCHandle(this.m_pUGFlyRouteStop);
                this.m_RotationItems.InitializeManagedFields();
                return this.m_RotationItems;
            }
        }

        /// <summary>
        /// <para>设置漫游站点的风格。</para>
        /// </summary>
        /// <value>漫游站点的风格。</value>
        public unsafe GeoStyle3D Style
        {
            // Write-only property. A non-null value must still have its native handle. A managed
            // GeoStyle3D is reset from it and kept, and the value's own handle goes to
            // UGFlyRouteStop_SetStyle. A null value only drops the kept managed style and makes no
            // native call.
            set
            {
                if (m_pUGFlyRouteStop == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                else if (value != null)
                {
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                    }

                    if (this.m_Style == null)
                    {
                        this.m_Style = new SuperMap.Data.GeoStyle3D();
                    }
                    this.m_Style.Reset(value);

                    SMPInvoker.UGFlyRouteStop_SetStyle(this.m_pUGFlyRouteStop, value.ugcHandle);
                }
                else if (this.m_Style != null)
                {
                    this.m_Style.ClearHandle();
                    this.m_Style = null;
                }

                // The event is sent in every branch, including a null assignment when no style was
                // kept.
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>获取或设置站点的等待时间。</para>
        /// <para>单位为毫秒。当值小于等于 0 时，漫游线路不在此站点等待、且不执行任何动作。</para>
        /// <para>只有在站点的 <see cref="Mode"/> 为 <see cref="StopMode.Wait"/> 时值才有效。</para>
        /// </summary>
        /// <value>站点的等待时间，单位为毫秒，默认值为 0 ，即不等待。</value>   
        /// <seealso cref="StopMode"/>
        /// <exception cref="System.ArgumentException">设置无效参数时抛出异常。</exception>   
        /// <exception cref="System.ObjectDisposedException">对象已释放</exception>   
        public unsafe double WaitTime
        {
            get
            {
                // The handle is read once into a local, which is used for both the disposed check
                // and the native call.
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                return SMPInvoker.UGFlyRouteStop_GetWaitTime(p);
            }
            set
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // The managed side does no range check: the value is written as given, and the
                // getter reads back whatever the native stop holds.
                SMPInvoker.UGFlyRouteStop_SetWaitTime(p, value);
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>获取或设置站点视点恢复时的飞行时长。</para>
        /// <para>单位为秒，当参数小于 0 时设置无效。当时长为 0 时,直接设置相机位置为站点位置,是瞬间变化.</para>
        /// </summary>
        /// <value>站点视点恢复时的飞行时长，单位为秒。</value>
        /// <exception cref="System.ArgumentException">设置无效参数时抛出异常。</exception>   
        /// <exception cref="System.InvalidOperationException">漫游线路状态不允许设置该属性的情况下抛出异常，如漫游正在处于飞行过程中。</exception>
        public unsafe double Duration
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                return SMPInvoker.UGFlyRouteStop_GetDuration(p);
            }
            set
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // Written unchanged to the native stop, then StopPropertiesChanged is raised if a
                // FlyManager is attached.
                SMPInvoker.UGFlyRouteStop_SetDuration(p, value);
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>获取站点终点旋转时间，单位为秒。可用于评估站点终点方位改变所占用的总时长。</para>
        /// <para>单位为秒。可用于在飞行之前预估当前相机位置到当前站点的飞行时长。</para>
        /// <para>以便于用户在飞行中进行动画的状态控制。此参数的意义与 <see cref="TurnTime"/> 类似。</para>
        /// </summary>
        public unsafe double RotationDuration
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // Read-only value taken straight from the native stop. It has no setter, so it
                // never raises a FlyManager event.
                return SMPInvoker.UGFlyRouteStop_GetRotationDuration(p);
            }
        }

        /// <summary>
        /// <para>获取或设置站点的漫游方式。</para>
        /// <para>该模式包括如下枚举值：<see cref="StopMode.Smooth"/> 表示以动画的形式平滑飞行一段时间到达该站点。</para>
        /// <para>在该模式下漫游站点的状态可通过 <see cref="Duration"/>等参数控制。</para>
        /// <para> <see cref="StopMode.Fly"/> 表示瞬间飞到某站点。</para>
        /// <para><see cref="StopMode.Wait"/> 模式的意义为当视点到达该站点时，等待 <see cref="WaitTime"/> 秒之后在开始向下一个站点飞行。</para>
        /// </summary>
        /// <exception cref="System.ArgumentException">设置无效参数时抛出异常。</exception>   
        /// <exception cref="System.InvalidOperationException">漫游线路状态不允许设置该属性的情况下抛出异常，如漫游正在处于飞行过程中。</exception>
        public unsafe StopMode Mode
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // SpaceConvertor maps the native mode value to StopMode here; the setter maps the
                // other way with ToUGStopMode before the native write.
                return SpaceConvertor.ToStopMode(SMPInvoker.UGFlyRouteStop_GetMode(p));
            }
            set
            {
                if (this.m_pUGFlyRouteStop == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                SMPInvoker.UGFlyRouteStop_SetMode
                    (this.m_pUGFlyRouteStop, SpaceConvertor.ToUGStopMode(value));
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>获取或设置一个值，该值表明是否跳过站点（即不飞向该站点）。</para>
        /// <para>当为true时，表明漫游路线不会在此站点有任何动作发生，直接转向下一站点，反之亦然。</para>
        /// </summary>
        public unsafe bool IsExcluded
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // The native flag is a byte: any nonzero value reads as true, and the setter
                // writes 1 for true and 0 for false.
                return SMPInvoker.UGFlyRouteStop_GetExcluded(p) != 0;
            }
            // U1 marshals the bool parameter as a single byte, matching the byte the native call
            // takes.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                SMPInvoker.UGFlyRouteStop_SetExcluded(p, (byte)(value ? 1 : 0));
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>获取或设置站点平均移动速度,单位为：千米/小时。</para>
        /// </summary>
        /// <exception cref="System.ArgumentException">设置无效参数时抛出异常。</exception>   
        /// <exception cref="System.InvalidOperationException">漫游线路状态不允许设置该属性的情况下抛出异常，如漫游正在处于飞行过程中。</exception>
        /// <exception cref="System.ObjectDisposedException">对象已释放。</exception>   
        public unsafe double Speed
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                return SMPInvoker.UGFlyRouteStop_GetSpeed(p);
            }
            set
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // Same steps as WaitTime: an unchecked native write, then StopPropertiesChanged if
                // a FlyManager is attached.
                SMPInvoker.UGFlyRouteStop_SetSpeed(p, value);
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>获取或设置站点的转弯时间，单位为秒。</para>
        /// <para>用于控制漫游在到达该站点时的相机方位调整（或称为相机转弯）花费的总时间。</para>
        /// </summary>
        /// <exception cref="System.ArgumentException">设置无效参数时抛出异常。</exception>
        /// <exception cref="System.InvalidOperationException">漫游线路状态不允许设置该属性的情况下抛出异常，如漫游正在处于飞行过程中。</exception>
        public unsafe double TurnTime
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("Route", RS.GetString(RS.HasDisposed));
                }
                return SMPInvoker.UGFlyRouteStop_GetTurnTime(p);
            }
            set
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("Route", RS.GetString(RS.HasDisposed));
                }
                // Written unchanged; the getter returns the native value, which the summary
                // relates to RotationDuration.
                SMPInvoker.UGFlyRouteStop_SetTurnTime(p, value);
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>判断站点是否为慢速转向。</para>
        /// <para>当为true时，在此站点控制视角方位旋转较慢。此当值可以忽略 <see cref="AngularSpeed"/> 的设置。</para>
        /// </summary>
        public unsafe bool IsSlowTurning
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("Route", RS.GetString(RS.HasDisposed));
                }
                // Nonzero means true, as with IsExcluded; the setter converts the bool to 1 or 0
                // before the native call.
                return SMPInvoker.UGFlyRouteStop_GetSlowTurning(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("Route", RS.GetString(RS.HasDisposed));
                }
                SMPInvoker.UGFlyRouteStop_SetSlowTurning(p, (byte)(value ? 1 : 0));
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }

        /// <summary>
        /// <para>获取或设置终点站点时的旋转角速度。单位为弧度/秒。</para>
        /// <para>用于控制以给定的角度速度旋转相机的方位向量（方位角与坡度）。</para>
        /// </summary>
        public unsafe double AngularSpeed
        {
            get
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                return SMPInvoker.UGFlyRouteStop_GetAngularSpeed(p);
            }
            set
            {
                UGFlyRouteStop* p = this.m_pUGFlyRouteStop;
                if (p == null)
                {
                    throw new ObjectDisposedException("RouteStop", RS.GetString(RS.HasDisposed));
                }
                // Passed straight to the native stop, then the FlyManager, if present, is told
                // that stop properties changed.
                SMPInvoker.UGFlyRouteStop_SetAngularSpeed(p, value);
                FlyManager flyManager = this.m_flyManager;
                if (flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.StopPropertiesChanged);
                }
            }
        }
        #endregion 公共属性

        #region IDisposable 成员
        /// <summary>
        /// <para>释放 RouteStop 托管资源。</para>
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true the call goes through _Dispose, which throws for
            // collection-owned wrappers. With false it calls _Free directly, which detaches in
            // either case but frees only owning instances.
            if (disposing)
            {
                this._Dispose();
            }
            else
            {
                this._Free();
            }
            return;
        }

        /// <summary>
        /// <para>释放由 IDisposable 接口使用的资源，并通知垃圾回收器不用再调用当前对象的终止器。</para>
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) runs before SuppressFinalize. If it throws for a non-owning wrapper,
            // the finalization request is not suppressed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
