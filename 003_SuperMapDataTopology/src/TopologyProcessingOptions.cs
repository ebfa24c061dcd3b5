/*
 * Carries the settings for topology line processing. These are the cleaning steps to run (pseudo
 * nodes, overshoots, redundant vertices, undershoots, duplicated lines, intersections, adjacent
 * endpoints), the tolerances some of those steps use, and an arc filter string and a vertex filter
 * recordset combined by a filter mode. Both constructors go through Initialize, so defaults and
 * copies set every field in one place. The three tolerance setters reject negative values; the
 * other properties store whatever they are given.
 */
using System;

namespace SuperMap.Data.Topology
{
    public class TopologyProcessingOptions
    {
        private bool m_arePseudoNodesCleaned;
        private bool m_areOvershootsCleaned;
        private double m_overshootsTolerance;
        private bool m_areRedundantVerticesCleaned;
        private bool m_areUndershootsExtended;
        private double m_undershootsTolerance;
        private bool m_areDuplicatedLinesCleaned;
        private bool m_areLinesIntersected;
        private bool m_areAdjacentEndpointsMerged;
        /// <summary>
        /// Holds a reference only; nothing in this class disposes the recordset.
        /// </summary>
        private Recordset m_FilterVertexRecordset;
        private string m_sArcFilterString;
        private double m_nodeTolerance;
        private ArcAndVertexFilterMode m_filterMode;

        public TopologyProcessingOptions()
        {
            // The defaults turn every step off except line intersection, set all tolerances to 0,
            // leave no vertex filter recordset, use an empty arc filter string and set the filter
            // mode to None.
            Initialize(false, false, 0d, false, false, 0d, false, true, false, null, "", 0d, ArcAndVertexFilterMode.None);
        }

        public TopologyProcessingOptions(TopologyProcessingOptions topologyProcessingOptions)
        {
            if (topologyProcessingOptions == null)
            {
                throw new ArgumentNullException("topologyProcessingOptions", RS.GetString(RS.ArgumentIsNull));
            }
            // The vertex filter recordset is copied as a reference, so the original and the copy
            // share one recordset object; every other field is a value or an immutable string.
            Initialize(topologyProcessingOptions.m_arePseudoNodesCleaned,
                topologyProcessingOptions.m_areOvershootsCleaned,
                topologyProcessingOptions.m_overshootsTolerance,
                topologyProcessingOptions.m_areRedundantVerticesCleaned,
                topologyProcessingOptions.m_areUndershootsExtended,
                topologyProcessingOptions.m_undershootsTolerance,
                topologyProcessingOptions.m_areDuplicatedLinesCleaned,
                topologyProcessingOptions.m_areLinesIntersected,
                topologyProcessingOptions.m_areAdjacentEndpointsMerged,
                topologyProcessingOptions.m_FilterVertexRecordset,
                topologyProcessingOptions.m_sArcFilterString,
                topologyProcessingOptions.m_nodeTolerance,
                topologyProcessingOptions.m_filterMode);
        }

        /// <summary>
        /// The parameters are positional and mostly bool or double, so reordering them still
        /// compiles but silently swaps settings; keep the order in step with both call sites.
        /// </summary>
        private void Initialize(bool arePseudoNodesCleaned, bool areOvershootsCleaned, double overshootsTolerance,
            bool areRedundantVerticesCleaned, bool areUndershootsExtended, double undershootsTolerance,
            bool areDuplicatedLinesCleaned, bool areLinesIntersected, bool areAdjacentEndpointsMerged,
            Recordset filterVertexRecordset, string arcFilterString, double nodeTolerance, ArcAndVertexFilterMode filterMode)
        {
            m_arePseudoNodesCleaned = arePseudoNodesCleaned;
            m_areOvershootsCleaned = areOvershootsCleaned;
            m_overshootsTolerance = overshootsTolerance;
            m_areRedundantVerticesCleaned = areRedundantVerticesCleaned;
            m_areUndershootsExtended = areUndershootsExtended;
            m_undershootsTolerance = undershootsTolerance;
            m_areDuplicatedLinesCleaned = areDuplicatedLinesCleaned;
            m_areLinesIntersected = areLinesIntersected;
            m_areAdjacentEndpointsMerged = areAdjacentEndpointsMerged;
            m_FilterVertexRecordset = filterVertexRecordset;
            m_sArcFilterString = arcFilterString;
            m_nodeTolerance = nodeTolerance;
            m_filterMode = filterMode;
        }

        public bool ArePseudoNodesCleaned
        {
            get { return m_arePseudoNodesCleaned; }
            set { m_arePseudoNodesCleaned = value; }
        }

        public bool AreOvershootsCleaned
        {
            get { return m_areOvershootsCleaned; }
            set { m_areOvershootsCleaned = value; }
        }

        public double OvershootsTolerance
        {
            get { return m_overshootsTolerance; }
            set
            {
                // Only negative values throw: 0 is accepted and is the default, while -0.5 raises
                // ArgumentException naming "value" and leaves the old tolerance in place.
                if (value < 0d)
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
                }
                m_overshootsTolerance = value;
            }
        }

        public bool AreRedundantVerticesCleaned
        {
            get { return m_areRedundantVerticesCleaned; }
            set { m_areRedundantVerticesCleaned = value; }
        }

        public bool AreUndershootsExtended
        {
            get { return m_areUndershootsExtended; }
            set { m_areUndershootsExtended = value; }
        }

        public double UndershootsTolerance
        {
            get { return m_undershootsTolerance; }
            set
            {
                // Same rule as OvershootsTolerance: 0 passes, and any negative value throws before
                // the field changes.
                if (value < 0d)
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
                }
                m_undershootsTolerance = value;
            }
        }

        public bool AreDuplicatedLinesCleaned
        {
            get { return m_areDuplicatedLinesCleaned; }
            set { m_areDuplicatedLinesCleaned = value; }
        }

        public bool AreLinesIntersected
        {
            get { return m_areLinesIntersected; }
            set { m_areLinesIntersected = value; }
        }

        public bool AreAdjacentEndpointsMerged
        {
            get { return m_areAdjacentEndpointsMerged; }
            set { m_areAdjacentEndpointsMerged = value; }
        }

        /// <summary>
        /// Unlike the dataset checks in TopologyProcessing, this setter has no null, disposed or
        /// type check; null is the default.
        /// </summary>
        public Recordset VertexFilterRecordset
        {
            get { return m_FilterVertexRecordset; }
            set { m_FilterVertexRecordset = value; }
        }

        /// <summary>
        /// Stored as given; null is accepted even though the default is an empty string.
        /// </summary>
        public string ArcFilterString
        {
            get { return m_sArcFilterString; }
            set { m_sArcFilterString = value; }
        }

        /// <summary>
        /// Backed by m_nodeTolerance; negative values throw as they do for the other tolerances.
        /// </summary>
        public double VertexTolerance
        {
            get { return m_nodeTolerance; }
            set
            {
                if (value < 0d)
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
                }
                m_nodeTolerance = value;
            }
        }

        /// <summary>
        /// Selects how the arc filter and the vertex filter combine; the setter does not check that
        /// the value is one of the five named modes.
        /// </summary>
        public ArcAndVertexFilterMode FilterMode
        {
            get { return m_filterMode; }
            set { m_filterMode = value; }
        }
    }
}
