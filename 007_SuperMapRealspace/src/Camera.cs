using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 场景的相机：所在位置的经纬度和高度，以及方向角和倾斜角。
    /// </summary>
    public struct Camera
    {
        private double m_longitude;
        private double m_latitude;
        private double m_altitude;
        private double m_heading;
        private double m_tilt;
        private AltitudeMode m_altitudeMode;

        /// <summary>
        /// The this() call zero-fills every field first, so heading, tilt and altitude mode start
        /// at zero and the enum's zero value.
        /// </summary>
        public Camera(double longitude, double latitude, double altitude)
            : this()
        {
            m_longitude = longitude;
            m_latitude = latitude;
            m_altitude = altitude;
        }

        public double Longitude { get { return m_longitude; } set { m_longitude = value; } }

        public double Latitude { get { return m_latitude; } set { m_latitude = value; } }

        public double Altitude { get { return m_altitude; } set { m_altitude = value; } }

        public double Heading { get { return m_heading; } set { m_heading = value; } }

        public double Tilt { get { return m_tilt; } set { m_tilt = value; } }

        public AltitudeMode AltitudeMode { get { return m_altitudeMode; } set { m_altitudeMode = value; } }

        /// <summary>
        /// 是否为空相机，即未设置任何位置和角度。
        /// </summary>
        public bool IsEmpty
        {
            // Altitude mode is not compared, so a camera with all five numbers at zero counts as
            // empty whatever its mode. The comparison is exact, so a tiny nonzero value is not
            // empty, while -0.0 is.
            get { return m_longitude == 0 && m_latitude == 0 && m_altitude == 0 && m_heading == 0 && m_tilt == 0; }
        }
    }
}
