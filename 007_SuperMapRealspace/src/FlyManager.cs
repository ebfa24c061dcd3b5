/*
 * Wraps a native fly manager that moves the scene camera along flight routes, and exposes play,
 * pause and stop, timing properties and the route collection. The public constructor allocates and
 * owns a new native object, while CreateUGCManagedInstance wraps the one held by a Scene without
 * owning it. Both constructors build a non-owning Routes wrapper over the native route list and
 * start a 50 ms WinForms timer. Each tick polls the native side for a reached stop and raises
 * StopArrived. Property setters forward to the native object and then raise PropertiesChanged.
 * Disposing stops the timer and frees the native object when this instance owns it.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using System.Runtime.ExceptionServices;

/**
  \defgroup 飞行控制
   
  飞行控制主要包括飞行路线以及飞行管理，用于控制场景飞行、漫游。
 */
namespace SuperMap.Realspace
{
      /// <summary>
	  /// \addtogroup 飞行控制
	  /// @{
	  /// </summary>
      /**
         @brief 飞行管理类。
         @ingroup 飞行控制

         飞行管理类，相机沿着线飞行。
         在属性面板显示场景属性.
      */
    [DefaultPropertyAttribute("CurrentStopIndex")]
    public partial class FlyManager : IDisposable
    {
        /// <summary>
        /// Native manager used by the control methods and properties. DisposeUGCObject sets it to
        /// null after freeing it, and the null checks in the setters, the event senders and the
        /// monitor rely on that.
        /// </summary>
        private unsafe UGC.UGFlyManager* m_pUGFlyManager;
        /// <summary>
        /// True when this instance owns the native object and may free it. For a scene's manager it
        /// is false, so Dispose() stops the timer and then throws InvalidOperationException.
        /// </summary>
        private bool m_isDisposable;
        /// <summary>
        /// Stays null for instances made by the public constructor, so Routes.Add skips binding new
        /// routes to a scene for them.
        /// </summary>
        private Scene m_scene;//记录当前的Scene
        private Routes m_routes;
        /// <summary>
        /// A WinForms timer, so FlyMonitor runs on the thread that pumps the message loop and its
        /// events are raised there.
        /// </summary>
        private Timer m_timer;//管理器时间，用来取得当前飞行的状态
        #region 管理类事件
        /// <summary>
        /// 当一段飞行路线到达终点时触发。
        /// </summary>
        [Description("当一段飞行路线到达终点时触发。")]
        public event StopArrivedEventHandler StopArrived;//飞到切点的事件
        /// <summary>
        /// 当飞行状态改变时触发
        /// </summary>
        [Description("当飞行状态改变时触发。")]
        public event StatusChangedEventHandler StatusChanged;//飞行状态改变时触发的事件
        /// <summary>
        /// 当管理飞行的对象属性改变时触发。
        /// </summary>
        [Description("当管理飞行的对象属性改变时触发。")]
        public event PropertiesChangedEventHandler PropertiesChanged;//飞行路线属性改变时触发的事件       
        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // Explicit disposal goes through DisposeManagedObjects, which stops the timer before
            // it checks ownership.
            if (disposing)
            {
                DisposeManagedObjects();
            }
            else
            {
                // The finalizer path frees only the native object, and only when this instance owns it.
                // The managed timer and routes are not touched from the finalizer thread.
                if (m_isDisposable)
                {
                    DisposeUGCObject();
                }
            }
        }

        #region 控制方法
        /// <summary>
        /// 飞行。
        /// </summary>
        public unsafe void Play()
        {
            // Play is sent only when the native status is not already playing, so a call made
            // while playing makes no native call.
            if (UGC.UGFlyStatus.USPlaying != UGC.IServerM.UGCServerM.GetStatus(m_pUGFlyManager))
            {
                UGC.IServerM.UGCServerM.Play(m_pUGFlyManager);
            }
        }//飞行
        /// <summary>
        /// 暂停飞行。
        /// </summary> 
        public unsafe void Pause()
        {
            // Same guard as Play: nothing is sent if the flight is already paused.
            if (UGC.UGFlyStatus.USPaused != UGC.IServerM.UGCServerM.GetStatus(m_pUGFlyManager))
            {
                UGC.IServerM.UGCServerM.Pause(m_pUGFlyManager);
            }
        }//暂停飞行
        /// <summary>
        /// 停止飞行。
        /// </summary>
        public unsafe void Stop()
        {
            // Same guard again: nothing is sent if the flight is already stopped.
            if (UGC.UGFlyStatus.USStopped != UGC.IServerM.UGCServerM.GetStatus(m_pUGFlyManager))
            {
                UGC.IServerM.UGCServerM.Stop(m_pUGFlyManager);
            }
        }//停止飞行
        /// <summary>
        /// 场景视图更新。
        /// </summary>
        public unsafe void Update()
        {
            // No status guard here and no event is raised; the request goes straight to the native
            // manager.
            UGC.IServerM.UGCServerM.Update(m_pUGFlyManager);
        }
        #endregion

        /// <summary>
        /// FlyManager的构造方法，创建FlyManager的实例。
        /// </summary>
        public unsafe FlyManager()
        {
            // The native object is built in two steps. First a 304-byte block is allocated, then
            // ConstructFlyManager constructs into it.
            UGC.UGFlyManager* pMemory = UGC.IServerM.UGCServerM.@new(304UL);
            UGC.UGFlyManager* pUGFlyManager = null;
            // Set only after the try body finishes, so the finally block can tell a completed
            // construction from a thrown one.
            bool isConstructed = false;
            try
            {
                if (null != pMemory)
                {
                    pUGFlyManager = UGC.IServerM.UGCServerM.ConstructFlyManager(pMemory);
                }
                // This is reached only when ConstructFlyManager returned without throwing. If it throws, the
                // finally block frees the raw block so it does not leak.
                isConstructed = true;
            }
            finally
            {
                if (!isConstructed)
                {
                    UGC.IServerM.UGCServerM.delete(pMemory);
                }
            }

            // If @new returned null, pUGFlyManager is still null at this point. The native-pointer
            // guards in the setters, event senders and monitor then skip their work.
            m_pUGFlyManager = pUGFlyManager;
            m_isDisposable = true;
            // The routes wrapper is given this manager, so Add, Remove, Clear and current-route
            // changes raise PropertiesChanged on it.
            m_routes = Routes.CreateUGCManagedInstance(UGC.IServerM.UGCServerM.GetRoutes(pUGFlyManager), this);
            m_timer = new Timer();
            // With a 50 ms interval, the native side is polled for reached stops 20 times a
            // second.
            m_timer.Interval = 50;
            m_timer.Tick += new EventHandler(FlyMonitor);
            m_timer.Start();
        }

        /// <summary>
        /// The fly manager of a scene: it drives the native manager the scene holds, with the
        /// same routes and polling timer as a manager made on its own.
        /// </summary>
        private unsafe FlyManager(bool isDisposable, Scene scene)
        {
            // Takes the native manager held by the scene instead of allocating one. Ownership
            // comes from isDisposable, which CreateUGCManagedInstance passes as false.
            m_pUGFlyManager = UGCOMAPI.GetFlyManager(scene.ugcHandle);
            m_isDisposable = isDisposable;
            m_scene = scene;
            m_routes = Routes.CreateUGCManagedInstance(UGC.IServerM.UGCServerM.GetRoutes(m_pUGFlyManager), this);
            m_timer = new Timer();
            m_timer.Interval = 50;
            m_timer.Tick += new EventHandler(FlyMonitor);
            m_timer.Start();
        }

        /// <summary>
        /// 获取或设置当前飞行时间
        /// </summary>
        public unsafe double Duration
        {
            get
            {
                return UGC.IServerM.UGCServerM.GetDuration(m_pUGFlyManager);
            }
            set
            {
                UGC.IServerM.UGCServerM.SetDuration(m_pUGFlyManager, value);
                // The native setter is called first, and the event is raised only while a native
                // object is present. Progress, PlayRate and CurrentStopIndex follow the same
                // pattern.
                if (null != m_pUGFlyManager)
                {
                    SendPropertiesChanged(FlyEventType.FlyManagerPropertiesChanged);
                }
            }
        }//设置当前飞行时间

        /// <summary>
        /// 获取或设置当前飞行进度
        /// </summary>
        public unsafe double Progress
        {
            get
            {
                return UGC.IServerM.UGCServerM.GetProgress(m_pUGFlyManager);
            }
            set
            {
                UGC.IServerM.UGCServerM.SetProgress(m_pUGFlyManager, value);
                if (null != m_pUGFlyManager)
                {
                    SendPropertiesChanged(FlyEventType.FlyManagerPropertiesChanged);
                }
            }
        }//设置当前飞行进度
        /// <summary>
        /// 获取或设置飞行速度
        /// </summary>
        public unsafe double PlayRate
        {
            get
            {
                return UGC.IServerM.UGCServerM.GetPlayRate(m_pUGFlyManager);
            }
            set
            {
                UGC.IServerM.UGCServerM.SetPlayRate(m_pUGFlyManager, value);
                if (null != m_pUGFlyManager)
                {
                    SendPropertiesChanged(FlyEventType.FlyManagerPropertiesChanged);
                }
            }
        }//设置飞行速度

        /// <summary>
        /// 获取或设置飞行的当前切点的索引
        /// </summary>
        public unsafe int CurrentStopIndex
        {
            get
            {
                return UGC.IServerM.UGCServerM.GetCurrentStopIndex(m_pUGFlyManager);
            }
            set
            {
                UGC.IServerM.UGCServerM.SetCurrentStopIndex(m_pUGFlyManager, value);
                if (null != m_pUGFlyManager)
                {
                    SendPropertiesChanged(FlyEventType.FlyManagerPropertiesChanged);
                }
            }
        }//设置飞行当前切点的位置

        /// <summary>
        /// 返回飞行的状态信息
        /// </summary>
        public unsafe FlyStatus Status
        {
            get
            {
                UGC.UGFlyStatus status = UGC.IServerM.UGCServerM.GetStatus(m_pUGFlyManager);
                // Converts the native status enum to the public FlyStatus.
                return SpaceConvertor.ToFlyStatus(status);
            }
        }//获取飞行的状态信息

        /// <summary>
        /// 获取场景管理器
        /// </summary>
        public Scene Scene
        {
            get
            {
                return m_scene;
            }
        }
        /// <summary>
        /// 获取飞行路线集合
        /// </summary>
        public Routes Routes
        {
            get
            {
                return m_routes;
            }
        }

        /// <summary>
        /// 飞行切点处转向方式 
        /// </summary>
        public unsafe FlyTurningMode TurningMode
        {
            get
            {
                int turningMode = UGC.IServerM.UGCServerM.GetTurningMode(this.m_pUGFlyManager);
                // Native value 0 maps to Smooth, and any other value is reported as Directly.
                return turningMode == 0 ? FlyTurningMode.Smooth : FlyTurningMode.Directly;
            }
            set
            {
                UGC.UGFlyManager* pUGFlyManager = this.m_pUGFlyManager;
                // After disposal the setter does nothing. Directly is stored as 1 and any other
                // mode as 0. Unlike the other setters, it raises no PropertiesChanged event.
                if (pUGFlyManager != null)
                {
                    if (FlyTurningMode.Directly == value)
                    {
                        UGC.IServerM.UGCServerM.SetTurningMode(pUGFlyManager, 1);
                    }
                    else
                    {
                        UGC.IServerM.UGCServerM.SetTurningMode(pUGFlyManager, 0);
                    }
                }
            }
        }

        #region UGC相关方法
        /// <summary>
        /// 设置FlyManager当前的Scene
        /// </summary>
        internal static FlyManager CreateUGCManagedInstance(Scene scene)
        {
            // Creates a non-owning wrapper for the scene's manager, so calling Dispose() on it
            // explicitly ends in InvalidOperationException.
            return new FlyManager(false,scene);
        }

        /// <summary>
        /// 发送飞行状态的改变信息
        /// </summary>
        internal void SendFlyStatusChanged(UGC.UGFlyStatus oldStatus, UGC.UGFlyStatus newStatus)
        {
            // Both statuses are converted before handlers run, so subscribers see only public
            // FlyStatus values.
            StatusChangedEventArgs e = new StatusChangedEventArgs(SpaceConvertor.ToFlyStatus(oldStatus), SpaceConvertor.ToFlyStatus(newStatus));

            if (StatusChanged != null)
            {
                StatusChanged(this, e);
            }
        }

        /// <summary>
        /// 到了飞行一个飞行路线的切点处，发送信息
        /// </summary>
        internal unsafe void SendArrivedNewStop(int nIndex)
        {
            if (null != m_pUGFlyManager)
            {
                // Finds the route currently being flown from the native route list. If there is
                // none, no event is raised.
                UGC.UGFlyRoute* flyRoute = UGC.IServerM.UGCServerM.GetCurrentRoute(UGC.IServerM.UGCServerM.GetRoutes(m_pUGFlyManager));
                if (null != flyRoute)
                {
                    // An out-of-range index is dropped silently. For example, index 5 on a route
                    // with 5 stops (valid 0 to 4) returns here.
                    if ((nIndex < 0 || nIndex >= UGC.IServerM.UGCServerM.GetStopCount(UGC.IServerM.UGCServerM.GetRouteStops(flyRoute))))
                    {
                        return;
                    }

                    // The event carries wrappers built from the native current route and its stop
                    // at nIndex.
                    StopArrivedEventArgs e = new StopArrivedEventArgs(Route.CreateUGCManagedInstance(flyRoute), RouteStop.CreateUGCManagedInstance(UGC.IServerM.UGCServerM.GetStop(UGC.IServerM.UGCServerM.GetRouteStops(flyRoute), nIndex)));

                    if (StopArrived != null)
                    {
                        StopArrived(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// UI对当前的参数的改变，发送消息
        /// </summary>
        internal unsafe void SendPropertiesChanged(FlyEventType eventType)
        {
            // After the native object is freed, no event is raised, so Routes calling this on a
            // disposed manager has no effect.
            if (null != m_pUGFlyManager)
            {
                PropertiesChangedEventArgs e = new PropertiesChangedEventArgs(eventType);

                if (PropertiesChanged != null)
                {
                    PropertiesChanged(this, e);
                }
            }
        }


        /// <summary>
        /// C#监测
        /// </summary>
        private unsafe void FlyMonitor(object sender, EventArgs e)
        {
            // Ticks that arrive after the native object is gone do nothing.
            if (null != m_pUGFlyManager)
            {
                // GetReachedStop returns -1 when no new stop was reached since the last tick. Otherwise the
                // stop index is forwarded as a StopArrived event.
                int nIndex = UGC.IServerM.UGCServerM.GetReachedStop(m_pUGFlyManager);
                if (-1 != nIndex)
                {
                    SendArrivedNewStop(nIndex);
                }

            }
        }

        //Finalize方法，类似析构函数
        ~FlyManager()
        {
            // Finalizer path: only an owned native object is freed, and the timer and routes are
            // left alone.
            Dispose(false);
        }

        //显式释放对象，客户端实例化后调用该方法可以释放内存
        public void Dispose()
        {
            Dispose(true);

            // Keeps the finalizer from running Dispose(false) a second time. If
            // DisposeManagedObjects throws for a non-owned manager, this line is not reached. The
            // later finalizer then frees nothing, because such an instance does not own its
            // object.
            GC.SuppressFinalize(this);
        }//显式释放对象

        //释放管理代码
        private void DisposeManagedObjects()
        {
            // Stopped before the ownership check, so even a non-owned manager stops polling before
            // the exception is thrown.
            m_timer.Stop();
            
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
            }

            DisposeUGCObject();
        }

        //释放clr对象的方法
        private unsafe void DisposeUGCObject()
        {
            // The null check makes a second disposal a no-op.
            if (null != m_pUGFlyManager)
            {
                UGC.UGFlyManager* pUGFlyManager = m_pUGFlyManager;
                {
                    // DestructFlyManager runs on the native object before its memory is released with delete.
                    // This mirrors the two-step construction.
                    UGC.IServerM.UGCServerM.DestructFlyManager(pUGFlyManager);
                    UGC.IServerM.UGCServerM.delete(pUGFlyManager);
                    // Cleared so the native-pointer guards throughout the class treat the object
                    // as gone.
                    m_pUGFlyManager = null;
                }
            }
        }
        #endregion
    }
}
