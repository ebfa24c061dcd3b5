/*
 * Holds the state of tile cutting at one map scale: the scale, how many tiles the task has in
 * total, how many already exist, and when cutting started and ended. The constructor sets the
 * values, the getter-only properties read them back, and ToString joins them into one line.
 */
using System;
using System.Globalization;
using System.Text;

namespace SuperMap.Data.Processing
{
    #region MapCacheState 类型

    internal class MapCacheState
    {
        #region constructor

        /// <summary>
        /// Stores the arguments as given, with no checks, so existCount may exceed totalCount and
        /// endTime may come before startTime.
        /// </summary>
        internal MapCacheState(double scale, int totalCount, int existCount, DateTime startTime, DateTime endTime)
        {
            this.m_scale = scale;
            this.m_totalCount = totalCount;
            this.m_existCount = existCount;
            this.m_startTime = startTime;
            this.m_endTime = endTime;
        }

        #endregion

        #region 变量名

        /// <summary>
        /// Map scale that the counts and times refer to, read through Scale and written first by
        /// ToString.
        /// </summary>
        private double m_scale;

        /// <summary>
        /// 切片任务总数
        /// </summary>
        private int m_totalCount;

        /// <summary>
        /// 已存在数
        /// </summary>
        private int m_existCount;

        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime m_startTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime m_endTime;

        #endregion

        #region 公共变量名

        /// <summary>
        /// 返回切片任务总数
        /// </summary>
        public int TotalCount
        {
            get { return m_totalCount; }
        }

        /// <summary>
        /// 返回已经切取数量
        /// </summary>
        public int ExistCount
        {
            get { return m_existCount; }
        }

        /// <summary>
        /// 开始切片时间
        /// </summary>
        public DateTime StartTime
        {
            get { return m_startTime; }
        }

        /// <summary>
        /// 结束切片时间
        /// </summary>
        public DateTime EndTime
        {
            get { return m_endTime; }
        }

        /// <summary>
        /// 切片比例尺
        /// </summary>
        public double Scale
        {
            get { return m_scale; }
        }

        #endregion

        #region 重写基础方法

        /// <summary>
        /// 格式化为字符串
        /// </summary>
        /// <returns>返回地图切片状态信息</returns>
        public override string ToString()
        {
            // Builds brace-wrapped Name=value pairs in a fixed order: Scale, StartTime, EndTime,
            // TotalCount, ExistCount, for example
            // {Scale=5000,StartTime=…,EndTime=…,TotalCount=10,ExistCount=4}.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("{Scale=");
            double dscale = this.m_scale;
            // Each value is formatted with the current culture, so the text depends on the
            // machine: a scale of 0.5 prints as 0,5 where the comma is the decimal mark.
            strBuilder.Append(dscale.ToString(CultureInfo.CurrentCulture));

            strBuilder.Append(",StartTime=");
            DateTime dtm = this.m_startTime;
            strBuilder.Append(dtm.ToString(CultureInfo.CurrentCulture));

            strBuilder.Append(",EndTime=");
            DateTime dte = this.m_endTime;
            strBuilder.Append(dte.ToString(CultureInfo.CurrentCulture));

            strBuilder.Append(",TotalCount=");
            int nTotal = this.m_totalCount;
            strBuilder.Append(nTotal.ToString(CultureInfo.CurrentCulture));

            strBuilder.Append(",ExistCount=");
            int nExist = this.m_existCount;
            strBuilder.Append(nExist.ToString(CultureInfo.CurrentCulture));
            strBuilder.Append("}");
            return strBuilder.ToString();
        }

        #endregion
    }

    #endregion
}
