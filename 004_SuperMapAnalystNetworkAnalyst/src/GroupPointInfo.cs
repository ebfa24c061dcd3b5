/*
 * Pairs a point, stored boxed as a System.ValueType, with an integer load. The copy constructor
 * copies both fields. The boxed point is then shared by reference, but setting Point on either
 * instance only replaces that instance's own reference.
 */
using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>裂锚点信息类。</para>
    /// </summary>
    public class GroupPointInfo
    {

        private System.ValueType m_pnt;
        private int m_load;

        /// <summary>
        /// <para>基于指定裂锚点信息生成新的裂锚点信息。</para>
        /// </summary>
        public GroupPointInfo(GroupPointInfo info)
        {
            // A null info argument throws NullReferenceException here.
            m_load = info.m_load;
            m_pnt = info.m_pnt;
        }

        /// <summary>
        /// <para>点坐标。</para>
        /// </summary>
        public System.ValueType Point
        {
            get
            {
                return m_pnt;
            }
            set
            {
                m_pnt=value;
            }
        }
        /// <summary>
        /// <para>载重量。</para>
        /// </summary>
        public int Load
        {
            get
            {
                return m_load;
            }
            set
            {
                m_load= value;
            }
        }
    }
}
