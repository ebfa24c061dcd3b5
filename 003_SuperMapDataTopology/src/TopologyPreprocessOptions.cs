/*
 * Holds four preprocessing switches, all on by default. TopologyValidator.Preprocess passes them
 * unchanged to the engine and uses a fresh default instance when given null. The copy constructor
 * lets a caller change a copy without touching a shared instance.
 */
using System;

namespace SuperMap.Data.Topology
{
    public class TopologyPreprocessOptions
    {
        private bool m_areArcsInserted;
        private bool m_areVertexArcInserted;
        private bool m_areVertexsSnapped;
        private bool m_arePolygonChecked;

        /// <summary>
        /// Every step starts enabled, so a caller turns steps off rather than on.
        /// </summary>
        public TopologyPreprocessOptions()
        {
            m_areArcsInserted = true;
            m_areVertexArcInserted = true;
            m_areVertexsSnapped = true;
            m_arePolygonChecked = true;
        }

        /// <summary>
        /// Copies the fields directly rather than through the properties; a null source throws
        /// ArgumentNullException.
        /// </summary>
        public TopologyPreprocessOptions(TopologyPreprocessOptions topologyPreprocessOptions)
        {
            if (topologyPreprocessOptions == null)
            {
                throw new ArgumentNullException("topologyPreprocessOptions", RS.GetString(RS.ArgumentIsNull));
            }
            m_areArcsInserted = topologyPreprocessOptions.m_areArcsInserted;
            m_areVertexArcInserted = topologyPreprocessOptions.m_areVertexArcInserted;
            m_areVertexsSnapped = topologyPreprocessOptions.m_areVertexsSnapped;
            m_arePolygonChecked = topologyPreprocessOptions.m_arePolygonChecked;
        }

        /// <summary>
        /// Each property is a plain read-write flag with no checks, read once per Preprocess call.
        /// </summary>
        public bool AreArcsInserted
        {
            get { return m_areArcsInserted; }
            set { m_areArcsInserted = value; }
        }

        public bool AreVertexArcInserted
        {
            get { return m_areVertexArcInserted; }
            set { m_areVertexArcInserted = value; }
        }

        public bool AreVertexesSnapped
        {
            get { return m_areVertexsSnapped; }
            set { m_areVertexsSnapped = value; }
        }

        public bool ArePolygonsChecked
        {
            get { return m_arePolygonChecked; }
            set { m_arePolygonChecked = value; }
        }
    }
}
