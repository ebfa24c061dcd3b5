/*
 * Holds the output of MapMatching.Match: rectified points in the same order as the input points,
 * track points, and the edge IDs of the matched path. The getters return the stored arrays without
 * copying them.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>地图匹配的纠偏/拟合结果查询类；纠正点或者拟合点是依次对应着原始点的。</para>
    /// </summary>
    public class MapMatchingResult
    {
        Point2D[] m_matchedPoints = null;
        Point2D[] m_trackPoints = null;
        int[] m_edges = null;
        PrjCoordSys m_prj;

        /// <summary>
        /// Stores the engine's arrays by reference; only code in this assembly, such as
        /// MapMatching.Match, can create a result.
        /// </summary>
        internal MapMatchingResult(Point2D[] matchedPoints, Point2D[] trackPoints, int[] edges)
        {
            m_matchedPoints = matchedPoints;
            m_trackPoints = trackPoints;
            m_edges = edges;
        }

        /// <summary>
        /// <para>获得纠偏或拟合后的点集合。</para>
        /// </summary>
        /// <returns>纠偏或拟合后的点集合。</returns>
        public Point2D[] GetRectifiedPoints()
        {
            return m_matchedPoints;
        }

        /// <summary>
        /// <para>获得轨迹点集。</para>
        /// </summary>
        /// <returns>轨迹点集。</returns>
        public Point2D[] GetTrackPoints()
        {
            return m_trackPoints;
        }

        /// <summary>
        /// <para>获得轨迹线对象。</para>
        /// </summary>
        /// <returns>返回轨迹线对象。</returns>
        public GeoLine GetTrackLine()
        {
            // A null or one-point track gives null, because a GeoLine is built only from two or
            // more points.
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
