using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    public partial class RouteStops
    {
        /// <summary>
        /// Wraps the stop list a route holds, given by its address.
        /// </summary>
        internal static unsafe RouteStops CreateUGCManagedInstance(long pUGFlyRouteStops)
        {
            return new RouteStops((UGFlyRouteStops*)pUGFlyRouteStops, false);
        }

        /// <summary>
        /// 返回指定名称的站点的索引，找不到时返回 -1。
        /// </summary>
        public unsafe int IndexOf(string name)
        {
            if (this.m_pUGFlyRouteStops == null)
            {
                throw new ObjectDisposedException("RouteStops", RS.GetString(RS.HasDisposed));
            }
            return this.m_RouteStops.FindIndex(stop => stop.Name == name);
        }
    }
}
