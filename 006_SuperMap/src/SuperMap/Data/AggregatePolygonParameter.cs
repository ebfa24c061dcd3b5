/*
 * Holds the settings for a polygon aggregation: a distance with its unit and two minimum-area
 * thresholds. Instances are plain mutable holders, and the copy constructor copies all four values
 * into the new object, so later assignments to one object do not change the other.
 */
namespace SuperMap.Data {
    public class AggregatePolygonParameter {
        // Methods
        public AggregatePolygonParameter(AggregatePolygonParameter pParameter) {
            // Unit and distance are read straight from the fields and the two areas through their
            // properties, which return the same stored values; a null argument throws
            // NullReferenceException on the first read.
            m_DistanceUnit = pParameter.m_DistanceUnit;
            m_Distance = pParameter.m_Distance;
            m_dMinArea = pParameter.MinArea;
            m_dMinHoleArea = pParameter.MinHoleArea;
            return;
        }

        /// <summary>
        /// Defaults to meters as the distance unit, and to zero for the distance and both area
        /// thresholds.
        /// </summary>
        public AggregatePolygonParameter() {
            m_DistanceUnit = Unit.Meter;
            m_Distance = 0;
            m_dMinArea = 0;
            m_dMinHoleArea = 0;
        }
        // Properties
        public double Distance {
            get { return m_Distance; }
            set { m_Distance = value; }
        }
        public double MinArea {
            get { return m_dMinArea; }
            set { m_dMinArea = value; }
        }
        public double MinHoleArea {
            get { return m_dMinHoleArea; }
            set { m_dMinHoleArea = value; }
        }
        public Unit DistanceUnit {
            get { return m_DistanceUnit; }
            set { m_DistanceUnit = value; }
        }
        // Fields
        private Unit m_DistanceUnit;
        private double m_Distance;
        private double m_dMinArea;
        private double m_dMinHoleArea;
    }
}
