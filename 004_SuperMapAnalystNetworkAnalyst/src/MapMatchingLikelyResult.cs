/*
 * Holds one rectified point together with its distance to the road and its probability, plus the
 * track points and the edge IDs of the best path. The getters return the stored values directly,
 * and a track line is built only when there are at least two points.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>基于概似路径的地图匹配纠偏查询类。</para>
    /// </summary>
    public class MapMatchingLikelyResult
    {
        Point2D m_pntMatched;
        double m_distance;
        double m_probability;
        Point2D[] m_trackPoints = null;

        int[] m_edges = null;
        PrjCoordSys m_prj;

        /// <summary>
        /// <para>获得纠偏后的位置点。</para>
        /// </summary>
        /// <returns>纠偏后的位置点。</returns>
        public Point2D GetRectifiedPoint()
        {
            return m_pntMatched;
        }

        /// <summary>
        /// <para>获得匹配点到原始点之间的距离。</para>
        /// </summary>
        /// <returns>匹配点到原始点之间的距离。</returns>
        public double GetDistanceToRoad()
        {
            return m_distance;
        }

        /// <summary>
        /// <para>获得该纠偏点的可能性的概率值。 </para>
        /// </summary>
        /// <returns>纠偏点的可能性概率值。</returns>
        public double GetProbability()
        {
            return m_probability;
        }

        /// <summary>
        /// <para>获得轨迹点集。</para>
        /// </summary>
        /// <returns>轨迹点集。</returns>
        public Point2D[] GetTrackPoints()
        {
            // Returns the stored array itself rather than a copy, so changes the caller makes show
            // up in this result.
            return m_trackPoints;
        }

        /// <summary>
        /// <para>获得轨迹线对象。</para>
        /// </summary>
        /// <returns>返回轨迹线对象。</returns>
        public GeoLine GetTrackLine()
        {
            // Fewer than two points cannot form a line, so a null or one-point array gives null
            // instead of a GeoLine.
            if (m_trackPoints != null && m_trackPoints.Length > 1)
            {
                return new GeoLine(new Point2Ds(m_trackPoints));
            }

            return null;
        }

        /// <summary>
        /// <para>获得最佳纠偏或拟合结果路径的边集合。</para>
        /// </summary>
        /// <returns>最佳纠偏或拟合结果路径的边集合。</returns>
        public int[] GetEdges()
        {
            return m_edges;
        }
    }
}
