using System.Runtime.InteropServices;
namespace SuperMap.Data
{
    /// <summary>
    /// Point3D 类型指定三维地理对象的点。
    /// </summary>
    public partial struct Point3D
    {
        private double m_x;
        private double m_y;
        private double m_z;

        /// <summary>
        /// 一个空的 Point3D
        /// </summary>
        public static readonly Point3D Empty;
        /// <summary>
        /// Empty uses double.MinValue for all three coordinates, so a real point at (0,0,0) is not
        /// treated as empty.
        /// </summary>
        static Point3D()
        {
            Empty.m_x = double.MinValue;
            Empty.m_y = double.MinValue;
            Empty.m_z = double.MinValue;
        }

        /// <summary>
        /// 指定x、y、z坐标建立一个Point3D。
        /// </summary>
        /// <param name="x">double类型，x坐标。</param>
        /// <param name="y">double类型，y坐标。</param>
        /// <param name="z">double类型，z坐标。</param>
        public Point3D(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        /// <summary>
        /// 点的三维坐标中的X分量
        /// </summary>
        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }
        /// <summary>
        /// 点的三维坐标中的Y分量
        /// </summary>
        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }
        /// <summary>
        /// 点的三维坐标中的Z分量
        /// </summary>
        public double Z
        {
            get { return m_z; }
            set { m_z = value; }
        }

        /// <summary>
        /// 返回一个值，该值判断该 Point3D 结构是否为空 Point3D的，如果是则为true，否则为false。
        /// </summary>
        public bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return (this.m_x == double.MinValue) && (this.m_y == double.MinValue) && (this.m_z == double.MinValue); }
        }

        /// <summary>
        /// 判断两个 Point3D 结构体对象是否相等。
        /// </summary>
        /// <param name="left">第一个 Point3D 结构的引用。</param>
        /// <param name="right">第二个 Point3D 结构的引用。</param>
        /// <returns> bool。如果是则为true，否则为false。 </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Point3D left, Point3D right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// 判断两个 Point3D 结构体对象是否不相等。
        /// </summary>
        /// <param name="left">第一个 Point3D 结构的引用。</param>
        /// <param name="right">第二个 Point3D 结构的引用。</param>
        /// <returns> bool。如果不相等则为true，否则为false。 </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Point3D left, Point3D right)
        {
            return !left.Equals(right) ? true : false;
        }

        /// <summary>
        /// 判断当前点的三维坐标与给定 Point3D 坐标是否相等。
        /// </summary>
        /// <param name="pt">给定的 Point3D 结构。</param> 	
        /// <returns> bool。如果相等则为true，否则为false。 </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Point3D pt)
        {
            // This is exact floating-point equality with no tolerance. A NaN coordinate makes a
            // point unequal even to itself.
            return (pt.m_x == this.m_x) && (pt.m_y == this.m_y) && (pt.m_z == this.m_z) ? true : false;
        }


        ///<summary>
        ///<para>返回表示当前 Point3D 的字符串。</para>
        ///</summary>
        ///<returns> string。 </returns>
        public override string ToString()
        {
            return "{X=" + m_x + ", Y=" + m_y + ", Z=" + m_z + "}";
        }

        /// <summary>
        /// 将点的坐标向上舍入至最近的整数。为避免混淆，勿将此函数与 System.Math.Ceiling 混淆。
        /// </summary>
        /// <param name="pt">给定的 Point3D 结构。</param>
        /// <returns> 返回 Point3D。 </returns>
        public static Point3D Ceiling(Point3D pt)
        {
            Point3D pt2;
            double z = pt.m_z;
            double y = pt.m_y;
            double x = pt.m_x;
            // Each axis is rounded separately. For example, (1.2, -1.2, 3) becomes (2, -1, 3).
            z = System.Math.Ceiling(z);
            y = System.Math.Ceiling(y);
            x = System.Math.Ceiling(x);
            pt2.m_x = x;
            pt2.m_y = y;
            pt2.m_z = z;
            return pt2;
        }

        /// <summary>
        /// 将点的坐标向上或向下舍入至最近的整数。为避免混淆，勿将此函数与 System.Math.Round 混淆。
        /// </summary>
        /// <param name="pt">给定的 Point3D 结构。</param>
        /// <returns> 返回 Point3D。 </returns>
        public static Point3D Round(Point3D pt)
        {
            Point3D pt2;
            double z = pt.m_z;
            double y = pt.m_y;
            double x = pt.m_x;
            // Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            z = System.Math.Round(z);
            y = System.Math.Round(y);
            x = System.Math.Round(x);
            pt2.m_x = x;
            pt2.m_y = y;
            pt2.m_z = z;
            return pt2;
        }

        /// <summary>
        /// 将点的坐标向下舍入至最近的整数。为避免混淆，勿将此函数与 System.Math.Floor 混淆。
        /// </summary>
        /// <param name="pt">给定的 Point3D 结构。</param>
        /// <returns> 。返回 Point3D。 </returns>
        public static Point3D Floor(Point3D pt)
        {
            Point3D pt2;
            double z = pt.m_z;
            double y = pt.m_y;
            double x = pt.m_x;
            z = System.Math.Floor(z);
            y = System.Math.Floor(y);
            x = System.Math.Floor(x);
            pt2.m_x = x;
            pt2.m_y = y;
            pt2.m_z = z;
            return pt2;
        }

        /// <summary>
        /// 将 Point3D 的坐标值偏移指定的数量。
        /// </summary>
        /// <param name="dx">在 X 方向上的偏移量。</param>
        /// <param name="dy">在 Y 方向上的偏移量。</param>
        /// <param name="dz">在 Z 方向上的偏移量。</param>
        public void Offset(double dx, double dy, double dz)
        {
            // Offset changes this struct in place. If it is called on a copy, such as a property
            // value, the original stays unchanged.
            this.m_x += dx;
            this.m_y += dy;
            this.m_z += dz;
        }

        /// <summary>
        /// 获取结构体的哈希值。
        /// </summary>
        /// <returns> int。点的三维坐标所形成的哈希值。 </returns>
        public override int GetHashCode()
        {
            // The hash truncates each coordinate to an integer, so 1.2 and 1.7 hash the same,
            // which is allowed because equal points still hash equally. Empty's MinValue
            // conversion is unspecified in an unchecked context.
            uint yHash = (uint)m_y;
            uint zHash = (uint)m_z;
            uint xHash = (uint)m_x;
            // Z is rotated by 26 bits and Y by 13 before the XOR, so swapping coordinates usually
            // changes the hash.
            return (int)xHash ^ (int)((zHash << 26) | (zHash >> 6)) ^ (int)((yHash >> 19) | (yHash << 13));
        }

    }
}
