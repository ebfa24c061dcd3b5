/*
 * Defines immutable event-argument classes for flight notifications: a changed property type, a
 * transition between two FlyStatus values, arrival at a route stop, a new split-screen ratio and a
 * progress value. Each stores its constructor arguments in private fields and exposes them through
 * read-only properties, so handlers see exactly what the raiser passed.
 */
using System;

namespace SuperMap.Realspace
{
    /// <summary>
    ///  属性变化事件类
    /// </summary>
    public class PropertiesChangedEventArgs : EventArgs
    {
        private FlyEventType m_eventType;
        public PropertiesChangedEventArgs(FlyEventType eventType)
        {
            m_eventType = eventType;
        }

        public FlyEventType EventType
        {
            get
            {
                return m_eventType;
            }
        }
    }

    /// <summary>
    /// 状态变化时的事件类
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        private FlyStatus m_preStatus;
        private FlyStatus m_currentStatus;

        /// <summary>
        /// PreStatus is the state before the change and CurrentStatus the one after; nothing checks
        /// that they differ.
        /// </summary>
        public StatusChangedEventArgs(FlyStatus PreStatus, FlyStatus CurrentStatus)
        {
            this.m_preStatus = PreStatus;
            this.m_currentStatus = CurrentStatus;
        }

        /// <summary>
        /// 改变前状态
        /// </summary>
        public FlyStatus PreStatus
        {
            get
            {
                return m_preStatus;
            }
        }

        /// <summary>
        /// 改变后状态
        /// </summary>
        public FlyStatus CurrentStatus
        {
            get
            {
                return m_currentStatus;
            }
        }
    }

    /// <summary>
    /// 停靠站与漫游路径到达时的事件处理类
    /// </summary>
    public class StopArrivedEventArgs : EventArgs
    {
        private Route m_route;
        private RouteStop m_routeStop;

        /// <summary>
        /// Both values are stored as given, including null for either the route or the stop.
        /// </summary>
        public StopArrivedEventArgs(Route route, RouteStop routeStop)
        {
            m_routeStop = routeStop;
            m_route = route;
        }

        public Route Route
        {
            get
            {
                return m_route;
            }
        }

        public RouteStop RouteStop
        {
            get
            {
                return m_routeStop;
            }
        }
    }

    /// <summary>
    /// 分屏比例变化事件类
    /// </summary>
    public class SplitRatioChangedEventArgs : EventArgs
    {
        private float m_fRatio;

        /// <summary>
        /// The ratio is stored unchecked; no range is enforced here.
        /// </summary>
        public SplitRatioChangedEventArgs(float ratio)
        {
            m_fRatio = ratio;
        }

        public float Ratio
        {
            get
            {
                return m_fRatio;
            }
        }
    }

    /// <summary>
    /// 进度变化事件类
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        private double m_dValue;

        /// <summary>
        /// The progress value is kept as a raw double without clamping.
        /// </summary>
        public ValueChangedEventArgs(double value)
        {
            m_dValue = value;
        }

        public double Value
        {
            get
            {
                return m_dValue;
            }
        }
    }
}
