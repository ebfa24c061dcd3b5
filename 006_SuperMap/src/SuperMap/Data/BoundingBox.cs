using System;
using System.Globalization;

namespace SuperMap.Data {
public struct BoundingBox {
private Point3D m_lower;
private Point3D m_upper;
/// <summary>
/// 空的矩形范围。
/// </summary>
public static readonly BoundingBox Empty;
/// <summary>
/// Empty has both corners at double.MinValue on every axis.
/// </summary>
static BoundingBox() {
BoundingBox empty;
empty.m_lower = new Point3D(double.MinValue, double.MinValue, double.MinValue);
empty.m_upper = new Point3D(double.MinValue, double.MinValue, double.MinValue);
Empty = empty;
} //end of static
/// <summary>
/// 构造函数。
/// 用指定的最小点和最大点的值构造 BoundingBox 对象。
/// </summary>
/// <param name="lower">最小点。</param>
/// <param name="upper">最大点。</param>
public BoundingBox(Point3D lower, Point3D upper) {
m_lower = lower;
m_upper = upper;
}
/// <summary>
/// 检测 BoundingBox 是否为空。
/// </summary>
public bool IsEmpty {
get {
// Counts as empty only when both corners equal Point3D.Empty.
return m_lower == Point3D.Empty && m_upper == Point3D.Empty;
} //end of get
} //end of IsEmpty
/// <summary>
/// 获取或设置 BoundingBox 的最小点空间坐标。
/// </summary>
public Point3D Lower {
get {
return m_lower;
}
set {
m_lower = value;
}
} //end of Lower
/// <summary>
/// 获取或设置 BoundingBox 的最大点空间坐标。
/// </summary>
public Point3D Upper {
get {
return m_upper;
}
set {
m_upper = value;
}
} //end of Upper
/// <summary>
/// BoundingBox 的中点空间坐标。
/// </summary>
public Point3D Center {
get {
Point3D center = m_lower;
// Center is lower plus half the extent. For example, lower (0,2,4) and upper (10,6,4) give
// (5,4,4).
center.Offset((m_upper.X - m_lower.X) * 0.5, (m_upper.Y - m_lower.Y) * 0.5, (m_upper.Z - m_lower.Z) * 0.5);
return center;
} //end of get
} //end of Center
/// <summary>
/// 两个 BoundingBox 结构是否相等。
/// </summary>
/// <param name="left">左侧的边界矩形</param>
/// <param name="right">右侧的边界矩形</param>
/// <returns>如果两个边界矩形相等则为 true，否则为 false。</returns>
public static bool operator ==(BoundingBox left, BoundingBox right) {
return left.Equals(right);
} //end of operator ==
/// <summary>
/// 两个 BoundingBox 结构是否不相等。
/// </summary>
/// <param name="left">左侧的边界矩形</param>
/// <param name="right">右侧的边界矩形</param>
/// <returns>如果两个边界矩形不相等则为 true，否则为 false。</returns>
public static bool operator !=(BoundingBox left, BoundingBox right) {
return !left.Equals(right);
} //end of operator !=
/// <summary>
/// 指定的 BoundingBox 结构是否与此实例相等。
/// </summary>
/// <param name="boundingBox">要比较的边界矩形</param>
/// <returns>如果两个边界矩形相等则为 true，否则为 false。</returns>
public bool Equals(BoundingBox boundingBox) {
// Center is derived from the corners, so this first test cannot decide the result on its own; the
// corner tests below settle it.
Point3D otherCenter = boundingBox.Center;
Point3D center = Center;
if (!center.Equals(otherCenter)) {
return false;
}
Point3D lower = m_lower;
if (!lower.Equals(boundingBox.m_lower)) {
return false;
}
Point3D upper = m_upper;
return upper.Equals(boundingBox.m_upper);
} //end of Equals
/// <summary>
/// 返回此实例的哈希代码。
/// </summary>
/// <returns>一个 32 位带符号的整数，为实例返回的哈希代码</returns>
public override int GetHashCode() {
Point3D center = Center;
// Each coordinate is truncated to uint before the XOR, so fractions are lost. For example, x
// values 1.2 and 1.9 contribute the same bits.
uint hash = (uint)m_upper.Z ^ (uint)m_lower.Z ^ (uint)center.Z
^ (uint)m_upper.Y ^ (uint)m_lower.Y ^ (uint)center.Y
^ (uint)m_upper.X ^ (uint)m_lower.X ^ (uint)center.X;
return (int)hash;
} //end of GetHashCode
/// <summary>
/// 打印矩形范围边界。
/// </summary>
/// <returns>打印值（形如 (lower={x=1.234,y=2.345,z=3.456},upper={x=9.234,y=8.345,z=7.456})）。</returns>
public override string ToString() {
CultureInfo culture = CultureInfo.CurrentCulture;
// Formats with the current culture, so the decimal separator depends on the machine's settings.
return "(lower={x=" + m_lower.X.ToString(culture) + ",y=" + m_lower.Y.ToString(culture) + ",z=" + m_lower.Z.ToString(culture)
+ "},upper={x=" + m_upper.X.ToString(culture) + ",y=" + m_upper.Y.ToString(culture) + ",z=" + m_upper.Z.ToString(culture) + "})";
} //end of ToString
} //end of struct BoundingBox
} //end of SuperMap.Data
