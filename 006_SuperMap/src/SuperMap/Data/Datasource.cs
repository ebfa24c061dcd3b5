/*
 * Managed wrapper around a native datasource pointer, holding the wrappers for its datasets,
 * connection info, coordinate system, version manager and domain manager. Every public property
 * checks that pointer first and throws ObjectDisposedException once ClearHandle has zeroed it.
 * Flag properties map the native integer result: zero becomes false and anything else true. The
 * Disconnected event is tied to one static WinForms timer shared by all instances; a static count
 * of instances with handlers decides when the timer starts and stops, and ConnectCheckInterval
 * sets its period for all of them. Progress reaches subscribers through the Stepped event via
 * OnStepped.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Data;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using pCl = SuperMap.Data.Unmanage.ClassFactory;
    using pInvoke = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist;
    using uGC = SuperMap.Data.Unmanage;
   
    
    public partial class Datasource
    {
        /// <summary>
        /// Null means released. Every property below tests this pointer first, and ClearHandle sets
        /// it back to null as its final step.
        /// </summary>
        private unsafe UGC.UGDataSource* m_pUGDatasource = (UGC.UGDataSource*)0;
        private Workspace m_workspace;
        private Datasets m_datasets;
        private DatasourceConnectionInfo m_connectionInfo;
        private PrjCoordSys m_prjCoordSys;
        private VersionManager m_versionManager;//控制当前数据源版本
        private DomainManager m_DomainManager;
        /// <summary>
        /// Freed in ClearHandle only when allocated. Its IntPtr form is the context pointer passed
        /// to SetSteppedCallback when the last Stepped handler is removed.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_selfHandle;//避免本身销毁
        private bool m_isReadOnlyByLicense = true;
        private DatasetGroup m_rootGroup;


        /// <summary>
        /// Backing delegate for Stepped, kept as an explicit field so the remove accessor can see
        /// when the list becomes empty.
        /// </summary>
        private SteppedEventHandler m_stepped;


        /// <summary>
        /// Per-instance handler list; its changes between null and non-null drive
        /// g_disconnectedCount.
        /// </summary>
        private DatasourceDisconnectedEventHandler m_disconnectedHandler = null;
        /// <summary>
        /// One timer for the whole class, created in the static constructor, so starting it,
        /// stopping it or changing its interval affects every Datasource.
        /// </summary>
        private static System.Windows.Forms.Timer g_timer = null;
        /// <summary>
        /// Number of instances that currently have at least one Disconnected handler; the timer is
        /// started when an instance is counted and stopped when this drops to zero.
        /// </summary>
        private static int g_disconnectedCount = 0;
        private static int g_connectCheckInterval = 10 * 60 * 1000;

        unsafe private UGC.UGMutex* m_pMutex = (UGC.UGMutex*)0;

        internal string m_stepMessage = null;

        /// <summary>
        /// Raises Disconnected only while the native handle still exists and IsConnected reports
        /// false. After ClearHandle it does nothing, so a released datasource raises no disconnect
        /// from here.
        /// </summary>
        unsafe private void CheckDisconnect(Object sender, EventArgs args)
        {
            if (m_pUGDatasource != null && !IsConnected)
            {
                DatasourceDisconnectedEventArgs e = new DatasourceDisconnectedEventArgs(this);
                OnDisconnected(e);
            }
        }
        /// <summary>
        /// Invokes every subscribed handler with this datasource as sender, and does nothing when
        /// no handler is attached.
        /// </summary>
        private void OnDisconnected(DatasourceDisconnectedEventArgs args)
        {
            if (m_disconnectedHandler != null)
            {
                m_disconnectedHandler(this, args);
            }
        }

        internal unsafe UGC.UGDataSource* ugcHandle
        {
            get
            {
                return m_pUGDatasource;
            }
        }

        /// <summary>
        /// Detaches this wrapper from native memory. Each child wrapper is told to clear its own
        /// handle and its reference is dropped, then the self handle is freed, the mutex is
        /// destroyed and finally the datasource pointer is zeroed. Because the pointer is zeroed
        /// last, all properties throw ObjectDisposedException afterwards. A second call finds every
        /// field already cleared and only zeroes the pointer again.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            if (m_datasets != null)
            {
                m_datasets.ClearHandle();
                m_datasets = null;
            }

            if (m_connectionInfo != null)
            {
                m_connectionInfo.ClearHandle();
                m_connectionInfo = null;
            }

            if (m_versionManager != null)
            {
                m_versionManager.ClearHandle();
                m_versionManager = null;
            }

            if (m_DomainManager != null)
            {
                m_DomainManager.ClearHandle();
                m_DomainManager = null;
            }

            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }

            // The mutex is read into a local, destroyed, then deleted. The field is zeroed
            // afterwards so a later ClearHandle does not delete it twice.
            UGC.UGMutex* pMutex = m_pMutex;
            if (pMutex != null)
            {
                SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DestroyMutex(pMutex);
                SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.delete(pMutex);
                m_pMutex = (UGC.UGMutex*)0;
            }

            if (m_rootGroup != null)
            {
                m_rootGroup.ClearHandle();
                m_rootGroup = null;
            }

            m_pUGDatasource = (UGC.UGDataSource*)0;
        }

        /// <summary>
        /// Invokes the Stepped handlers with this datasource as sender; a null list, meaning no
        /// subscribers, skips the call.
        /// </summary>
        internal void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }


        /// <summary>
        /// 断开连接事件，当该数据源已经断开连接时，引发该事件。
        /// </summary>
        public event DatasourceDisconnectedEventHandler Disconnected
        {
            add
            {
                // Counts the instance only when its first non-null handler arrives, so adding a
                // second handler to the same datasource leaves g_disconnectedCount unchanged.
                // Start has no effect on a timer that is already running.
                if (m_disconnectedHandler == null && value != null)
                {
                    g_disconnectedCount++;
                    g_timer.Start();
                }
                m_disconnectedHandler += value;

            }

            // The shared timer stops when no instance has any Disconnected handler left.
            remove
            {
                // hadHandler limits the decrement to a real change from subscribed to
                // unsubscribed, so removing a delegate that was never added leaves the count
                // alone. Example: two datasources each subscribe, giving a count of 2. The first
                // unsubscribes, the count drops to 1 and the timer keeps running. The second
                // unsubscribes, the count reaches 0 and the timer stops.
                bool hadHandler = m_disconnectedHandler != null;
                m_disconnectedHandler -= value;
                if (hadHandler && m_disconnectedHandler == null && --g_disconnectedCount == 0)
                {
                    g_timer.Stop();
                }
            }
        }

        /// <summary>
        /// 获取或设置连接检查间隔。
        /// </summary>
        /// <remarks>
        /// <para>连接检查间隔值，单位为毫秒(ms)。当设置为int的最大值时，表示永不检查。默认间隔为600000ms(10min)。</para> 
        /// </remarks>
        public static int ConnectCheckInterval
        {
            get
            {
                return g_connectCheckInterval;
            }
            set
            {
                // Negative values are rejected with ArgumentException. An accepted value is stored
                // and pushed to the shared timer at once, which changes the check period for every
                // datasource.
                if (value < 0)
                {
                    throw (new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value"));
                }
                else
                {
                    g_connectCheckInterval = value;
                    g_timer.Interval = g_connectCheckInterval;
                }
            }
        }

        /// <summary>
        /// Runs once before the class is first used, so g_timer exists before any Disconnected
        /// accessor or the ConnectCheckInterval setter touches it. A new WinForms timer starts out
        /// disabled.
        /// </summary>
        static Datasource()
        {
            g_timer = new System.Windows.Forms.Timer();
            g_timer.Interval = g_connectCheckInterval;
        }
        /// <summary>
        /// Datasource 重建事件，当数据源 Datasource 的 Close 和 Connect 方法执行 完毕后引发改事件。
        /// </summary>
        public event DatasourceRefreshedEventHandler Refreshed;


        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Adding a handler only combines it into m_stepped; this accessor sets no native
                // callback.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                // Once the last handler is gone, the native stepped callback is set to null, with
                // this datasource's self-handle IntPtr as the context pointer.
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                if (m_stepped == null)
                {
                    IntPtr selfHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                    SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.SetSteppedCallback(null, selfHandle.ToPointer());
                }
            }
        }

        /// <summary>
        /// 是否自动连接数据库。
        /// </summary>
        /// <remarks>
        /// <para>该属性表示使用数据源连接信息打开数据源时，是否自动连接数据库。</para>
        /// <para>该属性默认为 false。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe bool IsAutoConnect
        {
            get
            {
                // The pointer is copied to a local before the null test, so the test and the
                // native call use the same value; the other flag properties follow the same
                // pattern.
                UGC.UGDataSource* pUGDatasource = m_pUGDatasource;
                if (pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    bool flag;
                    // A zero native result maps to false and any other value to true.
                    if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DataSource_GetIsAutoConnect(pUGDatasource) == 0)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                    return flag;
                }
            }
            set
            {
                UGC.UGDataSource* pUGDatasource = m_pUGDatasource;
                if (pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    // Converts the bool to 1 or 0 for the native setter.
                    SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DataSource_SetIsAutoConnect(pUGDatasource, (byte)(value ? 1 : 0));
                }
            }
        }

        /// <summary>
        /// 判断数据源是否已经打开。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe bool IsOpened
        {
            get
            {
                UGC.UGDataSource* pUGDatasource = m_pUGDatasource;
                if (pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    bool flag;
                    if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DataSource_GetIsOpened(pUGDatasource) == 0)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                    return flag;
                }
            }
        }
        /// <summary>
        /// 获取打开数据源的连接信息对象。
        /// </summary>
        /// <remarks>
        /// <para>该连接信息对象描述了打开数据源所需的必要信息，通过它能够获取数据源的连接信息，也能重新设置数据源的连接信息。</para>
        /// <para>默认情况下，该属性中记录了已经连接成功的连接信息对象。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe DatasourceConnectionInfo ConnectionInfo
        {
            get
            {

                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    // Returns the cached wrapper. The disposal check is made on the datasource
                    // pointer, not on the wrapper itself.
                    return m_connectionInfo;
                }
            }
        }

        /// <summary>
        /// 获取该数据源管理的数据集集合对象。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe Datasets Datasets
        {
            get
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    return m_datasets;
                }
            }
        }

        /// <summary>
        /// 判断数据源中的数据是否已经修改。
        /// </summary>
        /// <remarks>
        /// <para>该属性表示数据源由于数据信息的修改等原因是否已经被修改。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe bool IsModified
        {
            get
            {
                UGC.UGDataSource* pUGDatasource = m_pUGDatasource;
                if (pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    bool flag;
                    if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DataSource_GetIsModified(pUGDatasource) == 0)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                    return flag;
                }
            }
        }
        /// <summary>
        /// 获取数据源的空间参考。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe PrjCoordSys PrjCoordSys
        {
            get
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    return m_prjCoordSys;
                }
            }
        }

        /// <summary>
        /// 判断是否打开只读数据源。
        /// </summary>
        /// <remarks>
        /// <para>该属性默认为 false，表示打开非只读数据源；当设为 true 时，表示打开只读数据源。</para>
        /// <para>当前数据源定义打开数据库权限时，此属性无效，最终打开数据源是否为只读数据源的权限由数据库的权限决定。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe bool IsReadOnly
        {
            get
            {
                UGC.UGDataSource* pUGDatasource = m_pUGDatasource;
                if (pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    bool flag;
                    if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DataSource_GetIsReadOnly(pUGDatasource) == 0)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                    return flag;
                }
            }
        }

        /// <summary>
        /// 获取或设置经纬度坐标单位。
        /// </summary>
        /// <remarks>
        /// 该属性即为 PrjCoordSys 属性中 GeoCoordSys.GeoSpheroid.Unit。
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe Unit CoordUnit
        {
            get
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    // Reads from the cached PrjCoordSys wrapper, so the result reflects that
                    // object's current state.
                    return m_prjCoordSys.CoordUnit;
                }
            }
            set
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    // Writes the unit to the shared coordinate-system wrapper first, then sets the
                    // datasource's modified flag through DataSource_SetIsModified, so a unit
                    // change counts as a change to the datasource.
                    m_prjCoordSys.CoordUnit = value;
                    SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DataSource_SetIsModified(m_pUGDatasource, 1);
                }
            }
        }
        /// <summary>
        /// 获取或设置当前数据源距离单位。
        /// </summary>
        /// <remarks>
        /// 该属性即为 PrjCoordSys 属性中 GeoCoordSys.Unit。
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe Unit DistanceUnit
        {
            get
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    return m_prjCoordSys.DistanceUnit;
                }
            }
            set
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    // Same order as CoordUnit: write the unit, then set the datasource's modified
                    // flag.
                    m_prjCoordSys.DistanceUnit = value;
                    SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.DataSource_SetIsModified(m_pUGDatasource, 1);
                }
            }
        }

        /// <summary>
        /// 获取该数据源所属的工作空间对象。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">所属 Datasource 对象已经释放。</exception> 
        public unsafe Workspace Workspace
        {
            get
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    return m_workspace;
                }
            }
        }

        /// <summary>
        /// 获取该数据源所属的数据版本控制对象。
        /// </summary>
        [Obsolete]
        public unsafe VersionManager VersionManager
        {
            get
            {
                if (m_pUGDatasource == null)
                {
                    throw (new System.ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    return m_versionManager;
                }
            }
        }

    }
}
