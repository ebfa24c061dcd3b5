/*
 * Represents an axis-aligned rectangle as four doubles for its left, right, bottom and top edges,
 * and nothing checks that left ≤ right or bottom ≤ top. Constructors derive the edges from a
 * center and size, two corners, a corner plus width and height, or raw values. Width, Height and
 * Center are computed from the edges on each read. Containment checks and IsEmpty use
 * Toolkit.IsZero with the Environment precision bounds, Equals, == and != use Toolkit.IsZero's
 * default, and HasIntersection compares exactly. Intersect, Union, Inflate and Offset change the
 * struct in place, while Floor, Ceiling and Round return new values. Empty has all four edges at
 * double.MinValue.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>
    /// 矩形类。
    /// </para>
    /// <para>
    /// 既可以是地图的范围也可以是数据集的范围，分别反映了地图或数据集所覆盖的地理范围。
    /// </para>
    /// </summary>
    public struct Rectangle2D
    {
        #region Private Fields
        /// <summary>
        /// Edges are stored independently and never reordered, so a rectangle whose left exceeds
        /// its right keeps a negative Width.
        /// </summary>
        private double m_left;
        private double m_right;
        private double m_top;
        private double m_bottom;
        #endregion
        #region Static Public Fields
        /// <summary>
        /// <para> 矩形的设置字段。</para>
        /// </summary>
        public static readonly Rectangle2D Empty;
        #endregion

        /// <summary>
        /// Fills Empty with double.MinValue on every edge. Intersect writes the same four values
        /// when there is no overlap, so that result equals Empty, and Union treats any rectangle
        /// equal to Empty as adding nothing.
        /// </summary>
        static Rectangle2D()
        {
            // Every field is assigned before the local struct is read, which satisfies definite
            // assignment without calling a constructor.
            Rectangle2D instance;
            instance.m_left = double.MinValue;
            instance.m_right = double.MinValue;
            instance.m_bottom = double.MinValue;
            instance.m_top = double.MinValue;
            Rectangle2D.Empty = instance;
        }

        /// <overloads>
        /// <para>
        /// 根据给定的条件构造矩形。
        /// </para>
        /// </overloads>
        /// <summary>
        /// <para>
        /// 根据给定的尺寸的中心点构造矩形。
        /// </para>
        /// </summary>
        /// <param name="center">
        /// <para>
        /// 构造矩形的中心点。
        /// </para>
        /// </param>
        /// <param name="size">
        /// <para>
        ///  构造矩形的尺寸。
        /// </para>
        /// </param>
        public Rectangle2D(Point2D center, Size2D size)
        {
            double left, right;
            // Half the size is added to and subtracted from the center on each axis. For example,
            // center (10, 20) with size 4 by 6 gives left 8, right 12, bottom 17 and top 23.
            double halfHeight = size.Height * 0.5;
            double top = center.Y + halfHeight;
            double bottom = center.Y - halfHeight; 

            double halfWidth = size.Width * 0.5;
            left = center.X - halfWidth;
            right = center.X + halfWidth;

            m_left = left;
            m_right = right;
            m_bottom = bottom;
            m_top = top;
        }

        /// <summary>
        /// <para>
        /// 根据给定的左下角和右上角构造矩形。
        /// </para>
        /// </summary>
        /// <param name="leftBottom">
        /// <para>
        /// 矩形左下角的点。
        /// </para>
        /// </param>
        /// <param name="rightTop">
        /// <para>
        /// 矩形右上角的点。
        /// </para>
        /// </param>
        public Rectangle2D(Point2D leftBottom, Point2D rightTop)
        {
            // Edges are taken straight from the two points without ordering them, so swapped
            // corners give a negative Width and Height.
            double top = rightTop.Y;
            double bottom = leftBottom.Y;

            double right = rightTop.X;
            double left = leftBottom.X;

            m_left = left;
            m_right = right;
            m_bottom = bottom;
            m_top = top;
        }

        /// <summary>
        /// <para>
        /// 根据给定的范围构造矩形对象。
        /// </para>
        /// </summary>
        /// <param name="left">
        /// <para>
        /// 构造矩形的最左边。
        /// </para>
        /// </param>
        /// <param name="bottom">
        /// <para>
        /// 构造矩形的最下边。
        /// </para>
        /// </param>
        /// <param name="right">
        /// <para>
        /// 构造矩形的最右边。
        /// </para>
        /// </param>
        /// <param name="top">
        /// <para>
        /// 构造矩形的最上边。
        /// </para>
        /// </param>
        public Rectangle2D(double left, double bottom, double right, double top)
        {
            m_left = left;
            m_right = right;
            m_bottom = bottom;
            m_top = top;
        }

        /// <summary>
        /// <para>
        /// 根据给定的左下角坐标、长和宽来构造矩形对象。
        /// </para>
        /// </summary>
        /// <param name="leftBottom">
        /// <para>
        /// 矩形左下角的点。
        /// </para>
        /// </param>
        /// <param name="width">
        /// <para>
        /// 构造矩形对象的(X轴方向)宽度值。
        /// </para>
        /// </param>
        /// <param name="height">
        /// <para>
        /// 构造矩形对象的(Y轴方向)高度值。
        /// </para>
        /// </param>
        public Rectangle2D(Point2D leftBottom, double width, double height)
        {
            // Top and right are the corner plus height and width. For example, corner (2, 3) with
            // width 5 and height 4 gives left 2, right 7, bottom 3 and top 7. Negative sizes are
            // not rejected.
            double top = leftBottom.Y + height;
            double bottom = leftBottom.Y;

            double right = leftBottom.X + width;
            double left = leftBottom.X;

            m_left = left;
            m_right = right;
            m_bottom = bottom;
            m_top = top;
        }

        #region Public Properties
        /// <summary>
        /// <para> 矩形中心点的坐标。</para>
        /// </summary>
        public Point2D Center
        {
            get
            {
                double right = m_right;
                double left = m_left;
                double top = m_top;
                double bottom = m_bottom;
                // Takes the midpoint on each axis. For example, left 2, right 10, bottom 1 and top
                // 5 give center (6, 3).
                return new Point2D(((right - left) * 0.5 + left), (top - ((top - bottom) * 0.5)));
            }
        }

        /// <summary>
        /// <para>
        /// 矩形的最低边。
        /// </para>
        /// </summary>
        public double Bottom
        {
            get
            {
                return m_bottom;
            }
            set
            {
                m_bottom = value;
            }
        }
        /// <summary>
        /// <para>
        /// 矩形的高度。
        /// </para>
        /// </summary>
        public double Height
        {
            get
            {
                // Computed on each read from the edges, so setting Top or Bottom changes it. It is
                // negative when bottom lies above top.
                return m_top - m_bottom;
            }
        }
        /// <summary>
        /// <para>
        /// 矩形是否为空。
        /// </para>
        /// </summary>
        public bool IsEmpty
        {
            // MarshalAs U1 makes the bool cross to unmanaged code as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any infinite edge makes the rectangle empty at once, since the subtractions
                // below would give infinity or NaN.
                if (double.IsInfinity(m_left) || double.IsInfinity(m_right) ||
                        double.IsInfinity(m_top) || double.IsInfinity(m_bottom))
                {
                    return true;
                }

                // Otherwise the rectangle is empty when Toolkit.IsZero judges its width or height
                // to be zero within the Environment precision bounds. Only a zero extent counts,
                // so a rectangle with left greater than right is not reported empty here.
                return Toolkit.IsZero(m_left - m_right, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision) ||
                    Toolkit.IsZero(m_bottom - m_top, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision);
            }
        }
        /// <summary>
        /// <para>
        /// 矩形的最左边。
        /// </para>
        /// </summary>
        public double Left
        {
            get
            {
                return m_left;
            }
            set
            {
                m_left = value;
            }
        }
        /// <summary>
        /// <para>
        /// 矩形的最右边。
        /// </para>
        /// </summary>
        public double Right
        {
            get
            {
                return m_right;
            }
            set
            {
                m_right = value;
            }
        }
        /// <summary>
        /// <para>
        /// 矩形的最高边。
        /// </para>
        /// </summary>
        public double Top
        {
            get
            {
                return m_top;
            }
            set
            {
                m_top = value;
            }
        }
        /// <summary>
        /// <para>
        /// 矩形的宽度。
        /// </para>
        /// </summary>
        public double Width
        {
            get
            {
                // Right minus left; for example, left 2 and right 10 give 8. Setting Left or Right
                // changes it directly.
                return m_right - m_left;
            }
        }
        #endregion

        #region Static Public Methods
        /// <summary>
        /// <para>
        /// 将给定矩形的数据点的坐标值都变成向上取整后的结果。
        /// </para>
        /// </summary>
        /// <param name="rect">
        /// <para>需要变形的矩形。</para>
        /// </param>
        /// <returns>
        /// <para>变形后的矩形。</para>
        /// </returns>
        public static Rectangle2D Ceiling(Rectangle2D rect)
        {
            Rectangle2D empty;
            double top = rect.m_top;
            double right = rect.m_right;
            double bottom = rect.m_bottom;
            double left = rect.m_left;

            // Rounds each edge up independently. For example, left -1.5 becomes -1 and right 2.1
            // becomes 3, so the result can shrink on one side and grow on another.
            empty.m_top = Math.Ceiling(top);
            empty.m_right = Math.Ceiling(right);
            empty.m_bottom = Math.Ceiling(bottom);
            empty.m_left = Math.Ceiling(left);
            return empty;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// <para>
        /// 判断给定的点是否在当前的矩形范围内。
        /// </para>
        /// </summary>
        /// <param name="x">
        /// <para>
        /// 判断的点的x坐标值。
        /// </para>
        /// </param>
        /// <param name="y">
        /// <para>
        /// 判断的点的y坐标值。
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// 	<value>True</value> 给定点的坐标值是否在当前矩形范围内;<value>False</value> 给定点的坐标值不在当前矩形范围内。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(double x, double y)
        {
            // The test includes all four sides and applies a tolerance. A point lying on an edge,
            // or just outside it but within the IsZero bound, counts as inside.
            return this.XInRectangle(x) && this.YInRectangle(y);
        }

        /// <summary>
        /// <para>判断给定矩形范围是否在当前矩形范围内。</para>
        /// </summary>
        /// <param name="rect">
        /// <para>给定判断的矩形范围。</para>
        /// </param>
        /// <returns>
        /// <para>
        /// 	<value>True</value> 给定矩形范围在当前矩形范围内; <value>false</value> 给定矩形范围不在当前矩形范围内。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(Rectangle2D rect)
        {
            // Despite the local names, the first pair tested is rect's top (against Y) and left
            // (against X), then its bottom and right. All four edges must lie within this
            // rectangle, and the boundaries count as inside.
            double rectMaxX = rect.m_top;
            double rectMinNx = rect.m_left;

            if (this.XInRectangle(rectMinNx) && this.YInRectangle(rectMaxX))
            {
                double rectMinX = rect.m_bottom;
                double rectMaxNx = rect.m_right;

                if (this.XInRectangle(rectMaxNx) && this.YInRectangle(rectMinX))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// <para>判断给定的点对象是否在当前矩形范围内。</para>
        /// </summary>
        /// <param name="pt">给定判断的点对象的坐标值。</param>
        /// <returns>
        /// <para>
        /// <value>True</value> 给定点对象在当前矩形范围内; <value>False</value> 给定点对象不在当前矩形范围内。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(Point2D pt)
        {
            // Uses the same tolerant, edge-inclusive test as the coordinate overload.
            return this.XInRectangle(pt.X) && this.YInRectangle(pt.Y);
        }

        /// <summary>
        /// <para>判断指定矩形是否与当前矩形相等。</para>
        /// </summary>
        /// <param name="rect">待判断的矩形对象。</param>
        /// <returns>
        /// <para>
        /// <value>True</value> 给定矩形对象与当前矩形相等; <value>False</value> 给定矩形对象与当前矩形不相等。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Rectangle2D rect)
        {
            double rectLeft = rect.m_left;
            double thisLeft = m_left;
            double rectRight = rect.m_right;
            double thisRight = m_right;
            double rectTop = rect.m_top;
            double thisTop = m_top;
            double rectBottom = rect.m_bottom;
            double ThisBottom = m_bottom;

            // Passes each edge difference to the one-argument Toolkit.IsZero, so rectangles that
            // differ by less than its default tolerance compare equal. The == and != operators use
            // this method.
            return Toolkit.IsZero(thisLeft - rectLeft) && Toolkit.IsZero(thisRight - rectRight) && Toolkit.IsZero(thisTop - rectTop) && Toolkit.IsZero(ThisBottom - rectBottom);
        }

        /// <overloads>
        /// <para>判断一个对象是否与当前矩形相等。</para>
        /// </overloads>
        /// <summary>
        /// <para>判断指定的对象是否与当前的矩形相等。</para>
        /// </summary>
        /// <param name="obj">待判断的对象。</param>
        /// <returns>
        /// <para>
        /// 	<value>True</value> 指定对象与当前矩形相等; <value>False</value> 指定对象与当前矩形不相等。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only a boxed Rectangle2D passes; any other type returns false before the unboxing
            // cast.
            if (obj.GetType() != typeof(Rectangle2D))
            {
                return false;
            }
            return this.Equals((Rectangle2D)obj);
        }


        /// <summary>
        /// <para>根据给定矩形对象返回一个矩形对象，矩形对象的坐标值是在原来坐标值的基础上进行向下取整后的结果。</para>
        /// </summary>
        /// <param name="rect">
        /// <para>给定的矩形对象。</para>
        /// </param>
        /// <returns>
        /// <para>向下取整后的矩形对象。</para>
        /// </returns>
        public static Rectangle2D Floor(Rectangle2D rect)
        {
            Rectangle2D empty;
            double top = rect.m_top;
            double right = rect.m_right;
            double bottom = rect.m_bottom;
            double left = rect.m_left;

            // Rounds every edge down. For example, left 2.7 becomes 2 and top -0.2 becomes -1.
            empty.m_top = Math.Floor(top);
            empty.m_right = Math.Floor(right);
            empty.m_bottom = Math.Floor(bottom);
            empty.m_left = Math.Floor(left);
            return empty;
        }

        /// <summary>
        /// <para>返回当前矩形对象的哈希值。</para>
        /// </summary>
        public override int GetHashCode()
        {
            double left = m_left;
            double top = m_top;
            double right = m_right;
            double bottom = m_bottom;
            // Mixes in each edge's double hash. Bottom's hash shifted left 7 is OR-ed with it
            // shifted right 25, and right's hash shifted left 26 is OR-ed with it shifted right 6.
            // Top's hash shifted left 13 is OR-ed with it shifted right 19. These are XOR-ed in
            // turn, ending with left's hash.
            int leftHash = left.GetHashCode();
            int topHash = top.GetHashCode();
            int rightHash = right.GetHashCode();
            int rotatedBottom = ((bottom.GetHashCode() >> 25) | (bottom.GetHashCode() << 7));
            int rightCombined = (((rightHash >> 6) | (rightHash << 26)) ^ rotatedBottom);
            int topShifted = (topHash >> 19);
            int topCombined = (((topHash << 13) | topShifted) ^ rightCombined);
            return (leftHash ^ topCombined);
        }

        /// <summary>
        /// <para>根据给定信息对当前区域进行膨胀。</para>
        /// </summary>
        /// <param name="x">
        /// <para>区域在x轴方向上的膨胀值。</para>
        /// </param>
        /// <param name="y">
        /// <para>区域在y轴方向上的膨胀值。</para>
        /// </param>
        public void Inflate(double x, double y)
        {
            // Moves each edge outward by the given amount, so Width grows by 2x and Height by 2y.
            // For example, width 10 inflated by x = 1 becomes 12. Negative values shrink the
            // rectangle, and once they pass zero they leave left beyond right.
            m_left = m_left - x;
            m_top = m_top + y;
            m_right = m_right + x;
            m_bottom = m_bottom - y;
        }

        /// <summary>
        /// <para>求当前矩形区域与给定矩形区域的交集。</para>
        /// </summary>
        /// <param name="rect">
        /// <para>给定的矩形区域。</para>
        /// </param>
        public void Intersect(Rectangle2D rect)
        {
            double rectLeft = rect.m_left;
            double thisLeft = m_left;
            // The overlap keeps the larger left and bottom and the smaller right and top. For
            // example, (0,0)-(10,10) with (5,5)-(15,15) gives (5,5)-(10,10).
            double left = Math.Max(thisLeft, rectLeft);
            double rectRight = rect.m_right;
            double thisRight = m_right;
            double right = Math.Min(thisRight, rectRight);
            double rectTop = rect.m_top;
            double thisTop = m_top;
            double top = Math.Min(thisTop, rectTop);
            double rectBottom = rect.m_bottom;
            double thisBottom = m_bottom;
            double bottom = Math.Max(thisBottom, rectBottom);
            // Touching edges give a zero-width or zero-height result, which is kept. Only a real
            // gap on either axis falls to the else branch.
            if (!(right < left) && !(bottom > top))
            {
                m_left = left;
                m_top = top;
                m_right = right;
                m_bottom = bottom;
            }
            else
            {
                // With no overlap, this rectangle takes the same values as Empty.
                m_left = double.MinValue;
                m_top = double.MinValue;
                m_right = double.MinValue;
                m_bottom = double.MinValue;
            }
        }

        /// <summary>
        /// <para>判断当前矩形是否与给定矩形有交集。</para>
        /// </summary>
        /// <param name="rect">
        /// <para>待判断的矩形对象。</para>
        /// </param>
        /// <returns>
        /// <para>
        /// <value>True</value> 给定矩形与当前矩形有交集; <value>False</value> 给定矩形与当前矩形没有交集。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasIntersection(Rectangle2D rect)
        {
            // Uses exact, inclusive comparisons on both axes with no tolerance. Rectangles that
            // share only an edge or a corner therefore count as intersecting.
            return rect.m_left <= m_right && m_left <= rect.m_right && rect.m_top >= m_bottom && m_top >= rect.m_bottom ? true : false;
        }

        /// <summary>
        /// <para>根据给定位置信息对当前矩形的坐标进行变化。</para>
        /// </summary>
        /// <param name="dx">
        /// <para>X轴方向上的变化值。</para>
        /// </param>
        /// <param name="dy">
        /// <para>Y轴方向上的变化值。</para>
        /// </param>
        public void Offset(double dx, double dy)
        {
            // Shifts both edges of each axis by the same amount, so Width and Height are
            // unchanged.
            m_left = m_left + dx;
            m_right = m_right + dx;
            m_top = m_top + dy;
            m_bottom = m_bottom + dy;
        }

        /// <overloads>
        /// <para>判断两个矩形是否相等。可以通过相等声明判断一个矩形是否与当前矩形相等。</para>
        /// </overloads>
        /// <summary>
        /// <para>判断当前矩形是否与另一个矩形相等。</para>
        /// </summary>
        /// <param name="left">
        /// <para>左边的矩形。</para>
        /// </param>
        /// <param name="right">
        /// <para>右边的矩形。</para>
        /// </param>
        /// <returns>
        /// <para>
        /// 	<value>True</value> 左右两个矩形相等; <value>False</value> 两个矩形不相等。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Rectangle2D left, Rectangle2D right)
        {
            // Forwards to the tolerant Equals(Rectangle2D), so == does not test exact equality.
            return left.Equals(right);
        }

        /// <summary>
        /// <para>判断两个矩形是否不相等。可以通过不等声明判断一个矩形是否与当前矩形不相等。</para>
        /// </summary>
        /// <param name="left">
        /// <para>左边的矩形。</para>
        /// </param>
        /// <param name="right">
        /// <para>右边的矩形。</para>
        /// </param>
        /// <returns>
        /// <para>
        /// <value>True</value> 两个矩形不相等; <value>False</value> 两个矩形相等。
        /// </para>
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Rectangle2D left, Rectangle2D right)
        {
            return (!left.Equals(right));
        }

        /// <summary>
        /// <para>根据给定矩形对象返回一个矩形对象，矩形对象的坐标值是在原来坐标值的基础上进行四舍五入后的结果。</para>
        /// </summary>
        /// <param name="rect">
        /// <para>给定的矩形对象。</para>
        /// </param>
        /// <returns>
        /// <para>四舍五入后的矩形对象。</para>
        /// </returns>
        public static Rectangle2D Round(Rectangle2D rect)
        {
            Rectangle2D empty;
            double top = rect.m_top;
            double right = rect.m_right;
            double bottom = rect.m_bottom;
            double left = rect.m_left;

            // Math.Round without a mode rounds halves to the nearest even number, so 2.5 becomes 2
            // and 3.5 becomes 4.
            empty.m_top = Math.Round(top);
            empty.m_right = Math.Round(right);
            empty.m_bottom = Math.Round(bottom);
            empty.m_left = Math.Round(left);
            return empty;
        }

        /// <summary>
        /// <para>返回该矩形的一个字符串表示。</para>
        /// </summary>
        /// <returns>
        /// <para>表示该矩形的字符串。</para>
        /// </returns>
        public override string ToString()
        {
            double top = m_top;
            double right = m_right;
            double bottom = m_bottom;
            double left = m_left;

            // Formats with the current culture, so the decimal separator can differ between
            // machines. The order is Left, Bottom, Right, Top, matching the four-double
            // constructor.
            return "{Left=" + left.ToString(System.Globalization.CultureInfo.CurrentCulture)
                + ",Bottom=" + bottom.ToString(System.Globalization.CultureInfo.CurrentCulture)
                + ",Right=" + right.ToString(System.Globalization.CultureInfo.CurrentCulture)
                + ",Top=" + top.ToString(System.Globalization.CultureInfo.CurrentCulture)
                + "}";
        }
        /// <summary>
        /// <para>求当前矩形与给定矩形的并集。</para>
        /// </summary>
        /// <param name="rect">
        /// <para>给定的矩形对象。</para>
        /// </param>
        public void Union(Rectangle2D rect)
        {
            // Empty holds no area, so it adds nothing to the union.
            if (rect.Equals(Empty))
            {
                return;
            }
            // If this is Empty, the Math.Min steps for left and bottom below would keep
            // double.MinValue, so rect is copied in whole instead.
            if (this.Equals(Empty))
            {
                this = rect;
                return;
            }
            double rectLeft = rect.m_left;
            double thisLeft = m_left;
            // The union is the smallest rectangle covering both: the smaller left and bottom and
            // the larger right and top. For example, (0,0)-(5,5) with (3,-2)-(8,4) gives left 0,
            // bottom -2, right 8 and top 5.
            m_left = Math.Min(thisLeft, rectLeft);
            double rectRight = rect.m_right;
            double thisRight = m_right;
            m_right = Math.Max(thisRight, rectRight);
            double rectTop = rect.m_top;
            double thisTop = m_top;
            m_top = Math.Max(thisTop, rectTop);
            double rectBottom = rect.m_bottom;
            double thisBottom = m_bottom;
            m_bottom = Math.Min(thisBottom, rectBottom);
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Takes its arguments in left, right, bottom, top order, unlike the public constructor's
        /// left, bottom, right, top.
        /// </summary>
        private void Initialize(double left, double right, double bottom, double top)
        {
            m_left = left;
            m_right = right;
            m_bottom = bottom;
            m_top = top;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool XInRectangle(double x)
        {
            // x passes the left side if it is greater than left or its difference from left is
            // zero within the Environment precision bounds. The right side is tested the same way,
            // so the boundaries count as inside.
            if (!(x > m_left) && !Toolkit.IsZero(x - m_left, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision))
            {
                return false;
            }
            if (!(x < m_right) && !Toolkit.IsZero(x - m_right, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision))
            {
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool YInRectangle(double y)
        {
            // Applies the same tolerant test against bottom and top on the Y axis.
            if (!(y > m_bottom) && !Toolkit.IsZero(y - m_bottom, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision))
            {
                return false;
            }
            if (!(y < m_top) && !Toolkit.IsZero(y - m_top, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
