/*
 * Holds one track point: a coordinate, a time and an integer key. All constructors except the
 * copying one set the key to 0, while the copy keeps the source's key. Every member is a plain
 * field accessor with no validation.
 */
using System;

namespace SuperMap.Analyst.NetworkAnalyst
{ 
    /// <summary>
    /// <para>物流司机GPS划分管理区域轨迹点类。</para>
    /// </summary>
    public class TrackPoint
    {
        private SuperMap.Data.Point2D m_point; // 点的坐标
        private System.DateTime m_timeValue; // 时间
        /// <summary>
        /// Stays 0 unless the copy constructor or the Key setter changes it.
        /// </summary>
        private int m_key; // 主键

        /// <summary>
        /// 传入轨迹点的构造函数
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <param name="time">时间</param>
        public TrackPoint(double x, double y, System.DateTime time)
        { 
            SuperMap.Data.Point2D node = new SuperMap.Data.Point2D(x, y);
            this.m_point = node;
            this.m_timeValue = time;
            this.m_key = 0;
        }

        /// <summary>
        /// 传入轨迹点的构造函数，以一个坐标点作为参数
        /// </summary>
        /// <param name="point">坐标点</param>
        /// <param name="time">时间</param>
        public TrackPoint(SuperMap.Data.Point2D point,System.DateTime time)
        { 
            this.m_point = point;
            this.m_timeValue = time;
            this.m_key = 0;
        }

        /// <summary>
        /// 传入轨迹点的构造函数，以另一个轨迹点为参数进行构造
        /// </summary>
        /// <param name="data">传入的轨迹点</param>
        public TrackPoint(TrackPoint data)
        { 
            // A null data argument throws NullReferenceException here.
            SuperMap.Data.Point2D pt = data.m_point;
            this.m_point = pt;
            System.DateTime time = data.m_timeValue;
            this.m_timeValue = time;
            this.m_key = data.m_key;        
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public TrackPoint()
        {
            SuperMap.Data.Point2D pt = new SuperMap.Data.Point2D();
            this.m_point = pt;
            // new DateTime() is DateTime.MinValue, so a default point carries the earliest
            // representable time.
            System.DateTime time = new System.DateTime();
            this.m_timeValue = time;
            this.m_key = 0;
        }

        /// <summary>
        /// <para>点对象。</para>
        /// </summary>
        public SuperMap.Data.Point2D Point
        {
            get 
            {
                return this.m_point;
            }
            set 
            {
                this.m_point = value;
            }
        }
        /// <summary>
        /// <para>获取或设置时间。</para>
        /// </summary>
        public System.DateTime TimeValue
        {
            get 
            {
                return this.m_timeValue;
            }
            set 
            {
                this.m_timeValue = value;
            }
        }
        /// <summary>
        /// <para>匹配后轨迹主键。</para>
        /// </summary>
        public int Key
        {
            get 
            { 
                return this.m_key;
            }
            set
            {
                this.m_key = value;
            }
        }
    }
}
