/*
 * Holds a camera view as a value type: a longitude, latitude and altitude point, tilt, heading,
 * range from the viewpoint and an altitude mode. Every constructor funnels into Initionalize,
 * which assigns the fields without range checks; the Heading, Tilt and AltitudeMode setters
 * validate and throw on bad input, while IsValid reports NaN values or an out-of-range tilt.
 * Equality compares field differences through Toolkit.IsZero, and both operators delegate to
 * Equals(LookAt). GetHashCode returns only 0 or 1, and ToString builds a culture-formatted
 * description.
 */
using System;
using System.Text;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 定义场景中锁定点的类。
    /// </summary>
    public struct LookAt
    {
        /// <summary>
        /// 纬度，即绕X轴旋转的角度
        /// </summary>
        private double m_latitude;

        /// <summary>
        /// 经度，即绕Y轴旋转的角度
        /// </summary>
        private double m_longtitude;

        /// <summary>
        /// 海拔高度
        /// </summary>
        private double m_atitude;

        /// <summary>
        /// 倾斜角度
        /// </summary>
        private double m_tilt;

        /// <summary>
        /// 方位角
        /// </summary>
        private double m_heading;

        /// <summary>
        /// 镜头与中视点之间的距离
        /// </summary>
        private double m_range;

        /// <summary>
        /// 海拔高度模式
        /// </summary>
        private AltitudeMode m_altitudeMode;

        /// <summary>
        /// The single place every constructor writes all seven fields; it performs no validation,
        /// so a tilt of 120 passed to a constructor is stored and only IsValid reveals it.
        /// </summary>
        private void Initionalize(double longitude, double latitude, double altitude, double tilt, double heading, double range, AltitudeMode mode)
        {
            m_atitude = altitude;
            m_latitude = latitude;
            m_longtitude = longitude;
            m_heading = heading;
            m_tilt = tilt;
            m_range = range;
            m_altitudeMode = mode;
        }

        /// <summary>
        /// 使用镜头的经纬度、海拔高度、倾斜角度、方位角、镜头与中视点之间的距离、高度模式来初始化 LookAt 对象。
        /// </summary>
        /// <param name="longitude">镜头的经度。</param>
        /// <param name="latitude">镜头的纬度。</param>
        /// <param name="altitude">镜头的海拔。</param>
        /// <param name="tilt">镜头的倾角。</param>
        /// <param name="heading">镜头的方向角。</param>
        /// <param name="range">镜头中心点与锚点之间的距离。</param>
        /// <param name="mode">镜头的海拔模式。</param>
        public LookAt(double longitude, double latitude, double altitude, double tilt, double heading, double range, AltitudeMode mode)
            : this()
        {
            // Chained after this(), which zero-fills all fields first so the struct is fully
            // assigned before an instance method such as Initionalize runs.
            Initionalize(longitude, latitude, altitude, tilt, heading, range, mode);
        }

        /// <summary>
        /// 使用镜头经度、纬度、镜头与中视点之间的距离、高度模式进行初始化
        /// </summary>
        /// <param name="longitude">镜头的经度。</param>
        /// <param name="latitude">镜头的纬度。</param>
        /// <param name="range">镜头中心点与锚点之间的距离。</param>
        /// <param name="mode">镜头的海拔模式。</param>
        public LookAt(double longitude, double latitude, double range, AltitudeMode mode)
            : this()
        {
            // Altitude, tilt and heading default to 0; the caller still chooses the mode.
            Initionalize(longitude, latitude, 0, 0, 0, range, mode);
        }

        /// <summary>
        /// 使用镜头的经度、纬度、镜头与中视点之间的距离进行初始化
        /// </summary>
        /// <param name="longitude">镜头的经度。</param>
        /// <param name="latitude">镜头的纬度。</param>
        /// <param name="range">镜头中心点与锚点之间的距离。</param>
        public LookAt(double longitude, double latitude, double range)
            : this()
        {
            // Same defaults, with the mode fixed to RelativeToGround.
            Initionalize(longitude, latitude, 0, 0, 0, range, AltitudeMode.RelativeToGround);
        }

        /// <summary>
        /// 获取或设置一个值，表示镜头所在点的海拔高度。
        /// </summary>
        public double Altitude
        {
            get
            {
                return m_atitude;
            }
            set
            {
                m_atitude = value;
            }
        }

        /// <summary>
        /// 获取或设置镜头的方向角。
        /// </summary>
        public double Heading
        {
            get
            {
                return m_heading;
            }
            set
            {
                // Inclusive range 0 to 360, so both 0 and 360 are accepted; NaN also passes
                // because both comparisons are false for it.
                if ((value < 0) || (value > 360))
                {
                    throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
                }
                else m_heading = value;
            }
        }

        /// <summary>
        /// 获取或设置镜头的纬度。
        /// </summary>
        public double Latitude
        {
            get { return m_latitude; }
            set
            {
                m_latitude = value;
            }
        }

        /// <summary>
        /// 获取或设置镜头的经度。
        /// </summary>
        public double Longitude
        {
            get { return m_longtitude; }
            set
            {
                m_longtitude = value;
            }
        }

        /// <summary>
        /// 获取或设置镜头的倾斜角。
        /// </summary>
        public double Tilt
        {
            get
            {
                return m_tilt;
            }
            set
            {
                // Inclusive 0 to 90, matching the tilt check in IsValid; NaN gets through here too
                // but then makes IsValid false.
                if ((value < 0) || (value > 90))
                {
                    throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
                }
                else m_tilt = value;
            }
        }

        /// <summary>
        /// 获取或设置镜头中心点与锚点之间的距离。
        /// </summary>
        public double Range
        {
            get
            {
                return m_range;
            }
            set
            {
                m_range = value;
            }
        }

        /// <summary>
        /// 指示 LookAt 对象是否合法。
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Rejects any NaN field and a tilt outside 0 to 90; heading range and altitude
                // mode are not examined, so a heading of 400 set through a constructor still
                // counts as valid. A default LookAt, all zeros, is valid.
                if (double.IsNaN(m_latitude) || double.IsNaN(m_longtitude) || double.IsNaN(m_atitude) ||
                    double.IsNaN(m_tilt) || double.IsNaN(m_range) || double.IsNaN(m_heading)
                    || m_tilt < 0 || m_tilt > 90)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 获取或设置海拔模式，包括相对海拔与海平面海拔两种。
        /// </summary>
        public AltitudeMode AltitudeMode
        {
            get { return m_altitudeMode; }
            set
            {
                // Enum.IsDefined accepts only named members, so an integer cast to AltitudeMode
                // with no matching name throws InvalidEnumArgumentException.
                if (!Enum.IsDefined(typeof(AltitudeMode), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(AltitudeMode));
                }
                m_altitudeMode = value;
            }
        }

        /// <summary>
        /// 比较两个 LookAt 对象的大小是否相等。
        /// </summary>
        /// <param name="left">一个 LookAt 对象。</param>
        /// <param name="right">一个 LookAt 对象。</param>
        /// <returns>如果两个对象的值相等则返回 true ，否则返回 false 。</returns>
        public static bool operator ==(LookAt left, LookAt right)
        {
            // Delegates to Equals(LookAt), so the operators share its tolerance-based comparison.
            return left.Equals(right);
        }

        /// <summary>
        /// 比较两个对象的大小是否不相等。
        /// </summary>
        /// <param name="left">一个 LookAt 对象。</param>
        /// <param name="right">一个 LookAt 对象。</param>
        /// <returns>如果两个对象的值不相等则返回 true ，反之则返回 false 。</returns>
        public static bool operator !=(LookAt left, LookAt right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// 比较两个 LookAt 对象是否相等。
        /// </summary>
        /// <param name="lookAt">要比较的一个对象。</param>
        /// <returns>如果相等则返回 true ，反之则返回 false 。</returns>
        public bool Equals(LookAt lookAt)
        {
            // Each numeric field is compared by passing the difference to Toolkit.IsZero rather
            // than with ==, while the altitude mode must match exactly.
            return (Toolkit.IsZero(m_atitude - lookAt.m_atitude)
                && Toolkit.IsZero(m_latitude - lookAt.m_latitude)
                && Toolkit.IsZero(m_longtitude - lookAt.m_longtitude)
                && Toolkit.IsZero(m_tilt - lookAt.m_tilt)
                && Toolkit.IsZero(m_heading - lookAt.m_heading)
                && Toolkit.IsZero(m_range - lookAt.m_range)
                && (m_altitudeMode == lookAt.m_altitudeMode));
        }

        /// <summary>
        /// 返回指定的 LookAt 对象的哈希值。
        /// </summary>
        /// <returns>LookAt 对象的哈希值。</returns>
        public override int GetHashCode()
        {
            int hash = 0;
            // Each double is truncated to uint and all but range are XORed together with the mode;
            // the hash is 0 only when that XOR and the truncated range are both 0, otherwise 1.
            // For example, tilt 1 and longitude 1 with everything else 0 gives 1 ^ 1 = 0, so hash
            // 0; longitude 116.4 alone truncates to 116 and gives 1.
            if (((uint)m_tilt ^ (uint)m_longtitude ^ (uint)m_heading ^ (uint)m_latitude ^ (uint)m_atitude
                ^ (uint)m_altitudeMode) == 0 && (uint)m_range == 0)
            {
                hash = 0;
            }
            else hash = 1;
            return hash;
        }

        /// <summary>
        /// 返回一个包含 LookAt 信息的字符串。
        /// </summary>
        /// <returns> 返回一个包含三维坐标信息的字符串。</returns>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            // The text starts with ",Latitude=" and ",Longitude=" and opens the brace only before
            // Altitude, e.g.
            // ",Latitude=30,Longitude=120{Altitude=0,Tilt=0,Heading=0,Range=500,AltitudeMode=RelativeToGround}".
            strBuilder.Append(",Latitude=");
            // Numbers use the current culture, so the decimal separator may be a comma, the same
            // character that separates the fields.
            strBuilder.Append(m_latitude.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append(",Longitude=");
            strBuilder.Append(m_longtitude.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append("{Altitude=");
            strBuilder.Append(m_atitude.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append(",Tilt=");
            strBuilder.Append(m_tilt.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append(",Heading=");
            strBuilder.Append(m_heading.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append(",Range=");
            strBuilder.Append(m_range.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append(",AltitudeMode=");
            strBuilder.Append((m_altitudeMode).ToString());
            strBuilder.Append("}");
            return strBuilder.ToString();
        }
    }
}
