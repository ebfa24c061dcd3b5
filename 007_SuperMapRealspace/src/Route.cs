/*
 * Wraps a native UGFlyRoute in a disposable managed Route whose properties read and write the
 * native object through Module1 calls. Every public member first checks m_pUGFlyRoute and throws
 * ObjectDisposedException once it is null, so clearing that pointer is what marks the route
 * unusable. Setters that change the route notify the attached FlyManager when one is set: they
 * send StopCountChanged when the stop list is replaced and RoutePropertiesChanged otherwise. The
 * child wrappers for the stops and the default style live as long as the route does, because
 * ClearHandle detaches them before the native route is destroyed. Only routes with m_disposable
 * set destroy and free the native memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;
using UGC;



namespace SuperMap.Realspace
{
    public partial class Route : IDisposable
    {
        /// <summary>
        /// Runs the checked release path, so calling Dispose on a route whose m_disposable is false
        /// throws InvalidOperationException. GC.SuppressFinalize is called only after the release
        /// has succeeded.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, the ownership check runs and may throw. With false, the method goes
        /// straight to ReleaseNative, which never throws over ownership and simply skips freeing
        /// when the route is not an owner.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseChecked();
            }
            else
            {
                this.ReleaseNative();
            }
        }

        /// <summary>
        /// The ownership check happens before anything is touched. When it throws, the handle and
        /// the child wrappers stay intact and the route remains usable.
        /// </summary>
        private void ReleaseChecked()
        {
            if (!this.m_disposable)
            {
                throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
            }
            this.ReleaseNative();
        }

        /// <summary>
        /// Detaches the wrappers, then frees the native route only for owners. A non-owning route
        /// just forgets its pointer, and the memory stays with whoever allocated it.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            // ClearHandle nulls m_pUGFlyRoute, so the pointer is read into a local before it
            // is cleared.
            UGFlyRoute* handle = this.m_pUGFlyRoute;
            this.ClearHandle();
            if (this.m_disposable)
            {
                // The handle is already null after a first release, so a second Dispose on an
                // owning route frees nothing and does not throw.
                if (handle != null)
                {
                    // The route is destroyed in place and then its memory is freed. This mirrors
                    // the constructors, which allocate a block with Module1.@new and then
                    // construct into it.
                    Module1.DestructFlyRoute(handle);
                    Module1.delete(handle);
                }
                this.m_pUGFlyRoute = null;
            }
        }

        /// <summary>
        /// Copy constructor that builds a new native route from the source's native route. The new
        /// object owns its copy, and the source is left unchanged.
        /// </summary>
        public unsafe Route(Route route)
        {
            if (route == null)
            {
                throw new ArgumentNullException("route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }

            UGFlyRoute* buffer, copied;
            UGFlyRoute* source = route.m_pUGFlyRoute;
            // A source that has been disposed or cleared has a null handle. It is rejected with
            // ArgumentException instead of being copied.
            if (source == null)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed), "Route");
            }
            UGFlyRoute* sourceHandle;
            // Wraps the source handle in a temporary Route with the flag false, and the handle
            // passed to the copy call is read back from that wrapper.
            Route temp = new Route(source, false);

            // Allocates a 128-byte block, and the native copy is then constructed into it in
            // place.
            buffer = (UGFlyRoute*)Module1.@new(128L);
            // The flag stays false only if ConstructFlyRoute throws. In that case the finally
            // block deletes the raw buffer so it is not leaked, and the exception still
            // propagates.
            bool constructed = false;
            try
            {
                if (buffer != null)
                {
                    sourceHandle = temp.m_pUGFlyRoute;
                    copied = Module1.ConstructFlyRoute(buffer, sourceHandle);
                    constructed = true;
                }
                else
                {
                    // If the allocation returned null, there is nothing to free, so the flag is
                    // set and the handle stays null.
                    copied = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(buffer);
                }
            }
            // When the copy is null, m_pUGFlyRoute is null too, so every public member of the new
            // route throws ObjectDisposedException.
            this.m_pUGFlyRoute = copied;
            if (copied != null)
            {
                // The stop-list wrapper is created from the first pointer-sized word stored at the
                // start of the native route. This step is skipped when there is no native route,
                // which leaves m_RouteStops null.
                this.m_RouteStops = RouteStops.CreateUGCManagedInstance((long)(*(ulong*)copied));
            }
            this.m_flyManager = null;
            // Routes built here own their native memory, so Dispose frees it.
            this.m_disposable = true;
        }

        /// <summary>
        /// Creates an empty native route that this object owns. It uses the same allocate,
        /// construct-in-place and cleanup-on-throw steps as the copy constructor.
        /// </summary>
        public unsafe Route()
        {
            UGFlyRoute* created, buffer;

            buffer = (UGFlyRoute*)Module1.@new(128L);
            bool constructed = false;
            try
            {
                if (buffer != null)
                {
                    created = Module1.ConstructFlyRoute(buffer);
                    constructed = true;
                }
                else
                {
                    created = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(buffer);
                }
            }
            this.m_pUGFlyRoute = created;
            // The stops wrapper is built from the first pointer-sized word of the newly
            // constructed native route, the same way the copy constructor builds it.
            this.m_RouteStops = RouteStops.CreateUGCManagedInstance((long)(*(ulong*)created));
            // No style wrapper exists yet; the DefaultStyle setter creates one the first time it
            // is used.
            this.m_DefaultStyle = null;
            this.m_flyManager = null;
            this.m_disposable = true;
        }

        /// <summary>
        /// The native route. Null means the route was disposed or cleared, and every public member
        /// tests it before using it.
        /// </summary>
        private unsafe UGFlyRoute* m_pUGFlyRoute;

        /// <summary>
        /// The route's own style wrapper, which is null until DefaultStyle is first set.
        /// Caller-supplied styles are never stored in this field.
        /// </summary>
        private GeoStyle3D m_DefaultStyle;

        /// <summary>
        /// The single stops wrapper for this route. The Stops getter returns it, and it is rebuilt
        /// in place rather than replaced when stops change.
        /// </summary>
        private RouteStops m_RouteStops;

        /// <summary>
        /// True when this object must destroy and free the native route on release. Both public
        /// constructors set it to true.
        /// </summary>
        private bool m_disposable;

        /// <summary>
        /// The manager notified after changes. It is null from both public constructors, and the
        /// Stops getter passes it on to the stops wrapper.
        /// </summary>
        internal FlyManager m_flyManager;

        /// <summary>
        /// Returns the raw pointer with no disposed check, so callers can receive null.
        /// </summary>
        internal unsafe UGFlyRoute* ugcHandle
        {
            get
            {
                return this.m_pUGFlyRoute;
            }
        }

        /// <summary>
        /// Only replaces the pointer. It does not free the old route, rebuild m_RouteStops or
        /// change m_disposable.
        /// </summary>
        internal unsafe void SetugcHandle(UGFlyRoute* pUGFlyRoute)
        {
            this.m_pUGFlyRoute = pUGFlyRoute;
        }

        /// <summary>
        /// Forwards the scene pointer to the native route without checking m_pUGFlyRoute for null
        /// first.
        /// </summary>
        internal unsafe void SetScene(UGScene3D* pScene)
        {
            Module1.SetScene(this.m_pUGFlyRoute, pScene);
        }

        /// <summary>
        /// Calls ClearHandle on the style and stops wrappers and drops both references before
        /// nulling the route pointer. After this, every public member throws
        /// ObjectDisposedException. ReleaseNative calls this method before freeing.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            RouteStops stops;
            GeoStyle3D style = this.m_DefaultStyle;
            if (style != null)
            {
                style.ClearHandle();
                this.m_DefaultStyle = null;
            }
            stops = this.m_RouteStops;
            if (stops != null)
            {
                stops.ClearHandle();
                this.m_RouteStops = null;
            }
            this.m_pUGFlyRoute = null;
        }

        /// <summary>
        /// Passes false to the two-argument constructor for a handle that already exists, unlike
        /// the public constructors, which set m_disposable to true themselves.
        /// </summary>
        internal static unsafe Route CreateUGCManagedInstance(UGFlyRoute* pUGFlyRoute)
        {
            return new Route(pUGFlyRoute, false);
        }

        public unsafe RouteStops Stops
        {
            get
            {
                if (this.m_pUGFlyRoute == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The manager is copied onto the stops wrapper on every read, so the returned
                // stops carry the route's current manager even if it changed after the wrapper was
                // created.
                this.m_RouteStops.m_flyManager = this.m_flyManager;
                return this.m_RouteStops;
            }
            set
            {
                if (this.m_pUGFlyRoute == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }
                // A stops object whose native handle is already null counts as disposed and is
                // rejected as an invalid argument.
                if (value.ugcHandle == null)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed), "value");
                }
                // Copies the given stops into this route's existing native stop list instead of
                // swapping wrappers, so references obtained earlier from Stops stay valid; the
                // stop wrappers are then brought in step with the copied stops.
                Module1.CopyFlyRouteStops(this.m_RouteStops.ugcHandle, value.ugcHandle);
                // The wrapper is reset so it reflects the stops that were just copied into its
                // native list.
                this.m_RouteStops.ResetHandle();
                FlyManager manager = this.m_flyManager;
                if (manager != null)
                {
                    // Replacing the stops is reported as StopCountChanged rather than
                    // RoutePropertiesChanged.
                    manager.SendPropertiesChanged(FlyEventType.StopCountChanged);
                }
            }
        }

        /// <summary>
        /// Write-only property. The route keeps its own GeoStyle3D and passes that wrapper's handle
        /// to the native side, so later changes to the caller's style object are not seen here.
        /// </summary>
        public unsafe GeoStyle3D DefaultStyle
        {
            set
            {
                if (this.m_pUGFlyRoute == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed), "value");
                }
                // Lazily creates the route's style wrapper the first time a style is assigned.
                // Later assignments reuse the same wrapper.
                if (this.m_DefaultStyle == null)
                {
                    this.m_DefaultStyle = new GeoStyle3D();
                }
                // Reset fills the route's own wrapper from the given style. SetDefaultStyle then
                // receives the handle of that wrapper, not the caller's handle.
                this.m_DefaultStyle.Reset(value);
                Module1.SetDefaultStyle(this.m_pUGFlyRoute, this.m_DefaultStyle.ugcHandle);
                FlyManager manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        public unsafe bool IsStopsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native flag is a byte, and any nonzero value reads as true. The other flag
                // getters below follow this same pattern.
                byte result; if (Module1.GetIsStopsVisible(handle) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != byte.MinValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The bool is sent as byte 1 or 0, and a notification follows only when a manager
                // is attached. The other flag setters below follow this same pattern.
                Module1.SetIsStopsVisible(handle, (byte)(value ? 1 : 0));
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        public unsafe bool IsLinesVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                byte result; if (Module1.GetIsLinesVisible(handle) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != byte.MinValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.SetIsLinesVisible(handle, (byte)(value ? 1 : 0));
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        public unsafe bool IsAltitudeFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                byte result; if (Module1.GetIsAltitudeFixed(handle) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != byte.MinValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.SetIsAltitudeFixed(handle, (byte)(value ? 1 : 0));
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        public unsafe bool IsHeadingFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                byte result; if (Module1.GetIsHeadingFixed(handle) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != byte.MinValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.SetIsHeadingFixed(handle, (byte)(value ? 1 : 0));
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        public unsafe bool IsTiltFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                byte result; if (Module1.GetIsTiltFixed(handle) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != byte.MinValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.SetIsTiltFixed(handle, (byte)(value ? 1 : 0));
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        /// <summary>
        /// Reads and writes the native loop flag through the same byte conversion as the other
        /// flags. Setting it sends RoutePropertiesChanged when a manager is attached.
        /// </summary>
        public unsafe bool IsFlyingLoop
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                byte result; if (Module1.GetIsFlyingLoop(handle) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != byte.MinValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.SetIsFlyingLoop(handle, (byte)(value ? 1 : 0));
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        /// <summary>
        /// Reads and writes the native fly-along-route flag through the same byte conversion.
        /// Setting it sends RoutePropertiesChanged when a manager is attached.
        /// </summary>
        public unsafe bool IsFlyAlongTheRoute
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                byte result; if (Module1.GetIsFlyAlongTheRoute(handle) != 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != byte.MinValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.SetIsFlyAlongTheRoute(handle, (byte)(value ? 1 : 0));
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        /// <summary>
        /// The value is passed to the native route unchanged, with no range check here. Negative or
        /// zero speeds reach SetSpeed as they are.
        /// </summary>
        public unsafe double Speed
        {
            get
            {
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.GetSpeed(handle);
            }
            set
            {
                FlyManager manager;
                UGFlyRoute* handle = this.m_pUGFlyRoute;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.SetSpeed(handle, value);
                manager = this.m_flyManager;
                if (manager != null)
                {
                    manager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }

        /// <summary>
        /// Rebuilds the route from a 3D line and returns whether the native conversion reported
        /// success. The argument checks run after the disposed check, so a disposed route throws
        /// ObjectDisposedException even when geoLine3D is null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool FromGeoLine3D(GeoLine3D geoLine3D)
        {
            if (this.m_pUGFlyRoute == null)
            {
                throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            if (geoLine3D == null)
            {
                throw new ArgumentNullException("geoLine3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }
            if (geoLine3D.ugcHandle == null)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed), "geoLine3D");
            }
            FlyManager manager;
            byte result;
            // The line's handle is cast to UGGeoLine3D* before it is passed to the native
            // conversion.
            byte converted = Module1.FromGeoLine3D(this.m_pUGFlyRoute, (UGGeoLine3D*)geoLine3D.ugcHandle);
            // The stops wrapper is reset and the manager notified whatever the conversion result
            // was. A false return still sends StopCountChanged.
            this.m_RouteStops.ResetHandle();
            manager = this.m_flyManager;
            if (manager != null)
            {
                manager.SendPropertiesChanged(FlyEventType.StopCountChanged);
            }
            // Any nonzero byte from the conversion becomes true. For example, a return of 0 makes
            // the method return false, after the stops have already been refreshed.
            byte flag; if (converted != 0)
            {
                flag = 1;
            }
            else
            {
                flag = 0;
            }
            result = flag;
            return result != byte.MinValue;
        }
    }
}
