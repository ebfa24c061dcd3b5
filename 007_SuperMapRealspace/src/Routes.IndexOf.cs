using System;

namespace SuperMap.Realspace
{
    public partial class Routes
    {
        /// <summary>
        /// 返回指定名称的飞行路线的索引，找不到时返回 -1。
        /// </summary>
        public unsafe int IndexOf(string name)
        {
            if (null == m_pUGFlyRoutes)
            {
                throw new ObjectDisposedException("Routes", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // This is an exact, case-sensitive match through string ==, and the first match wins.
            // Each comparison reads the name from the native route.
            return m_Routes.FindIndex(route => route.Name == name);
        }
    }
}
