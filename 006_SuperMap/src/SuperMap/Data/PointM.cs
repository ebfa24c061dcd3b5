using System;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>PointM 表示带有附加属性 M(测量值) 的点。</para>
    /// </summary>
    public struct PointM
    {
        private double m_x;
        private double m_y;
        private double m_m;

        /// <summary>
        /// 表示没有任何点
        /// </summary>
        public static readonly PointM Empty;

        /// <summary>
        /// Empty is a sentinel with all three values at double.MinValue; default(PointM) is (0,0,0)
        /// and so is not Empty.
        /// </summary>
        static PointM()
        {
            PointM.Empty = new PointM(double.MinValue, double.MinValue, double.MinValue);
        }

        /// <summary>
        /// 根据指定的 x 轴、y 轴和 m 轴坐标构造一个新的 PointM 实例。
        /// </summary>
        /// <param name="x">x 轴坐标</param>
        /// <param name="y">y 轴坐标</param>
        /// <param name="m">测量值</param>
        public PointM(double x, double y, double m)
        {
            this.m_x = x;
            this.m_y = y;
            this.m_m = m;
        }

        /// <summary>
        /// 指定当前的 PointM 实例是否为 空（没有任何点）
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // A point is empty only when X, Y and M all lie within tolerance of
                // double.MinValue; one sentinel value alone does not count.
                if (Toolkit.IsZero(this.m_x - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision))
                {
                    if (Toolkit.IsZero(this.m_y - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision))
                    {
                        if (Toolkit.IsZero(this.m_m - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 获取或设置 x 轴坐标
        /// </summary>
        public double X
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }

        /// <summary>
        /// 获取或设置 y 轴坐标
        /// </summary>
        public double Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }

        /// <summary>
        /// 获取或设置测量值
        /// </summary>
        public double M
        {
            get
            {
                return m_m;
            }
            set
            {
                m_m = value;
            }
        }

        /// <summary>
        /// 指定一个对象是否与当前点相等
        /// </summary>
        /// <param name="obj">要比较的对象</param>
        /// <returns>是否相等</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Requires the exact runtime type PointM, so any other boxed object compares unequal.
            Type type = obj.GetType();
            Type type2 = typeof(PointM);
            if (type != type2)
            {
                return false;
            }
            return this.Equals((PointM)obj);
        }

        /// <summary>
        /// 指定一个 PointM 对象是否与当前点相等
        /// </summary>
        /// <param name="pointM">要比较的对象</param>
        /// <returns>是否相等</returns>
        public bool Equals(PointM pointM)
        {
            // Each component is compared within the tolerance of Toolkit.IsZero, not exactly, and
            // == and != reuse this comparison.
            return Toolkit.IsZero(this.m_x - pointM.m_x) && Toolkit.IsZero(this.m_y - pointM.m_y) && Toolkit.IsZero(this.m_m - pointM.m_m);
        }

        /// <summary>
        /// 判读左边的 PointM 是否等于右边的 PointM
        /// </summary>
        /// <param name="left">左边的 PointM</param>
        /// <param name="right">右边的 PointM</param>
        /// <returns>是否相等</returns>
        public static bool operator ==(PointM left, PointM right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// 判读左边的 PointM 是否不等于右边的 PointM
        /// </summary>
        /// <param name="left">左边的 PointM</param>
        /// <param name="right">右边的 PointM</param>
        /// <returns>是否不相等</returns>
        public static bool operator !=(PointM left, PointM right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// 获取一个 PointM 实例的哈希值
        /// </summary>
        /// <returns>哈希值</returns>
        public override int GetHashCode()
        {
            // The casts drop fractions. Example: X=3.9, Y=1, M=1 gives x=3, M rotated left 26 =
            // 67108864, Y rotated right 19 = 8192, hash 3^67108864^8192 = 67117059.
            uint x = (uint)this.m_x;
            uint y = (uint)this.m_y;
            uint m = (uint)this.m_m;
            return (int)(x ^
                   ((m << 26) | (m >> 6)) ^
                   ((y >> 19) | (y << 13)));
        }

        /// <summary>
        /// 转换成 string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Numbers use the current culture, so the decimal separator in the output depends on
            // the locale.
            return "{X=" + m_x.ToString(System.Globalization.CultureInfo.CurrentCulture) +
                "," + "Y=" + m_y.ToString(System.Globalization.CultureInfo.CurrentCulture) +
                "," + "M=" + m_m.ToString(System.Globalization.CultureInfo.CurrentCulture) + "}";
        }
    }
}
