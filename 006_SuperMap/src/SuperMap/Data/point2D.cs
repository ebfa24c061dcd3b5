using System;
using System.Globalization;

namespace SuperMap.Data {
/// <summary>
/// 二维几何点
/// </summary>
public partial struct Point2D {
/// <summary>
/// 空的二维点
/// </summary>
public static readonly Point2D Empty;
private double m_x;
private double m_y;
/// <summary>
/// Empty has both coordinates at double.MinValue.
/// </summary>
static Point2D() {
Point2D empty;
empty.m_x = double.MinValue;
empty.m_y = double.MinValue;
Empty = empty;
} //end of static
/// <summary>
/// 构造函数。用指定的坐标值构造 Point2D。
/// </summary>
/// <param name="x">X 坐标。</param>
/// <param name="y">Y 坐标。</param>
public Point2D(double x, double y) {
m_x = x;
m_y = y;
}
/// <summary>
/// 点 Point2D 是否为空值。
/// </summary>
public bool IsEmpty {
get {
// Empty is tested by checking that each coordinate's difference from double.MinValue is within the
// environment's zero-precision bounds, rather than by exact equality.
return Toolkit.IsZero(m_x - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision)
&& Toolkit.IsZero(m_y - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision);
} //end of get
} //end of IsEmpty
/// <summary>
/// X 坐标。
/// </summary>
public double X {
get {
return m_x;
} //end of get
set {
m_x = value;
} //end of set
} //end of X
/// <summary>
/// Y 坐标。
/// </summary>
public double Y {
get {
return m_y;
} //end of get
set {
m_y = value;
} //end of set
} //end of Y
/// <summary>
/// 返回最接近当前点的整数点。拷贝当前点的 X 坐标和 Y 坐标，如果该 X 坐标和 Y 坐标不是一个整数，则将其调大到最近的整数。
/// </summary>
/// <param name="value">计算的源点。</param>
/// <returns>最接近源点的整数点。</returns>
public static Point2D Ceiling(Point2D value) {
Point2D result;
// Rounds each coordinate up. For example, (-1.5, 2.1) becomes (-1, 3).
result.m_x = Math.Ceiling(value.m_x);
result.m_y = Math.Ceiling(value.m_y);
return result;
} //end of static Point2D Ceiling
/// <summary>
/// 指定的 Point2D 是否与此实例相等。
/// </summary>
/// <param name="pt">要比较的点。</param>
/// <returns>如果两个 Point2D 对象相等则为 true，否则为 false。</returns>
public bool Equals(Point2D pt) {
// Equality uses Toolkit.IsZero's default tolerance, so points that differ by a tiny amount compare
// equal.
if (Toolkit.IsZero(m_x - pt.m_x)) {
if (Toolkit.IsZero(m_y - pt.m_y)) {
return true;
}
}
return false;
} //end of bool Equals
/// <summary>
/// 指定的 Point2D 是否与此实例相等。
/// </summary>
/// <param name="obj">要比较的点。</param>
/// <returns>如果两个 Point2D 对象相等则为 true，否则为 false。</returns>
public override bool Equals(object obj) {
if (obj == null) {
return false;
}
// Only a boxed Point2D can match; other types, even those holding the same coordinates, return
// false.
if (obj.GetType() != typeof(Point2D)) {
return false;
}
return Equals((Point2D)obj);
} //end of override bool Equals
/// <summary>
/// 返回小于或等于当前点的 X 和 Y 坐标的最大整数。拷贝当前点的 X 坐标和 Y 坐标，如果 X 坐标和 Y 坐标不是整数，则将其调至最近的整数。
/// </summary>
/// <param name="pt">计算的源点。</param>
/// <returns>离计算源点最近的整数点。</returns>
public static Point2D Floor(Point2D pt) {
Point2D result;
// Rounds each coordinate down. For example, (-1.5, 2.9) becomes (-2, 2).
result.m_x = Math.Floor(pt.m_x);
result.m_y = Math.Floor(pt.m_y);
return result;
} //end of static Point2D Floor
/// <summary>
/// 点的坐标哈希码。
/// </summary>
/// <returns>哈希码（此哈希码的取值范围为[-2147483648, 2147483647]）。</returns>
public override int GetHashCode() {
double x = m_x;
double y = m_y;
// The XOR of the coordinate hashes is symmetric, so (1,2) and (2,1) get the same hash.
return y.GetHashCode() ^ x.GetHashCode();
} //end of override int GetHashCode
/// <summary>
/// 按照指定的偏移量移动点。
/// </summary>
/// <param name="dx">X 方向的偏移量。</param>
/// <param name="dy">Y 方向的偏移量。</param>
public void Offset(double dx, double dy) {
m_x = m_x + dx;
m_y = m_y + dy;
} //end of void Offset
/// <summary>
/// 判断两个 Point2D 是否相等。
/// </summary>
/// <param name="left">左操作数。</param>
/// <param name="right">右操作数。</param>
/// <returns>如果两个点相等则为 true，否则为 false。</returns>
public static bool operator ==(Point2D left, Point2D right) {
return left.Equals(right);
} //end of operator ==
/// <summary>
/// 判断两个 Point2D 是否不相等。
/// </summary>
/// <param name="left">左操作数。</param>
/// <param name="right">右操作数。</param>
/// <returns>如果两个点不相等则为 true，否则为 false。</returns>
public static bool operator !=(Point2D left, Point2D right) {
return !left.Equals(right);
} //end of operator !=
// 点的四舍五入
/// <summary>
/// 返回离计算源点最近的整数点。拷贝计算源点的X坐标和Y坐标，如果该X坐标和Y坐标不是一个整数，则按照规则四舍五入。例如: 计算 (1.3,2.8)，返回的结果为(1,3). 计算(1.6,2.4)，返回的结果为(2,2)。
/// </summary>
/// <param name="pt">计算的源点。</param>
/// <returns>离计算源点最近的整数点。</returns>
public static Point2D Round(Point2D pt) {
Point2D result;
// Math.Round rounds exact halves to the even neighbour. For example, 2.5 gives 2 and 3.5 gives 4.
result.m_x = Math.Round(pt.m_x);
result.m_y = Math.Round(pt.m_y);
return result;
} //end of static Point2D Round
/// <summary>
/// 打印 Point。
/// </summary>
/// <returns>形如 {X=0,Y=0} 的坐标对。</returns>
public override string ToString() {
// Formats with the current culture, so the decimal separator depends on the machine's settings.
return "{X=" + m_x.ToString(CultureInfo.CurrentCulture) + ",Y=" + m_y.ToString(CultureInfo.CurrentCulture) + "}";
} //end of override string ToString
} //end of struct Point2D
} //end of SuperMap.Data
