using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    public partial class Route
    {
        /// <summary>
        /// Wraps a native route; its stops are the list the route's first field points at.
        /// </summary>
        private unsafe Route(UGFlyRoute* pUGFlyRoute, bool isDisposable)
        {
            this.m_pUGFlyRoute = pUGFlyRoute;
            if (pUGFlyRoute != null)
            {
                // The stops wrapper is built only for a non-null route; a null route leaves
                // m_RouteStops null.
                this.m_RouteStops = RouteStops.CreateUGCManagedInstance((long)(*(ulong*)pUGFlyRoute));
            }
            this.m_DefaultStyle = null;
            // With no fly manager, setting Name raises no RoutePropertiesChanged until one is
            // attached.
            this.m_flyManager = null;
            this.m_disposable = isDisposable;
        }

        /// <summary>
        /// 飞行路线的名称。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                if (this.m_pUGFlyRoute == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.GetFlyRouteName(this.m_pUGFlyRoute);
            }
            set
            {
                if (this.m_pUGFlyRoute == null)
                {
                    throw new ObjectDisposedException("Route", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Null is rejected before the native call; an empty name passes through.
                if (value == null)
                {
                    throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }
                Module1.SetFlyRouteName(this.m_pUGFlyRoute, value);
                // Only routes attached to a fly manager notify it; the name is changed natively
                // either way.
                if (this.m_flyManager != null)
                {
                    this.m_flyManager.SendPropertiesChanged(FlyEventType.RoutePropertiesChanged);
                }
            }
        }
    }
}
