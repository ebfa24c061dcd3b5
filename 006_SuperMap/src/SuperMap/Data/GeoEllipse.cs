/*
 * Wraps a native ellipse geometry, exposing its semi-major axis, semi-minor axis and rotation. It
 * converts the ellipse to a polyline or polygon through the base ToLine and ToRegion. The internal
 * constructor clones or adopts a native pointer, and its finally block disposes the wrapper if
 * that fails. Each member checks the native pointer before use and throws ObjectDisposedException
 * when it is null. The axis setters accept only positive values, while rotation takes any double.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>GeoEllipse（dc）类是一个椭圆对象的描述类。椭圆是定点距离之和为定值的闭合图形。它从几何特性来说属于面类型的几何数据，就如多边形对象GeoRegion（dc）类一样，且具有 Geometry（dc）类的几何规范，并且有一些它自身独有的属性特性。
    ///
    /// </para>
    /// <para>GeoEllipse (dc) class is a description for an ellipse. An ellipse is a closed figure formed by the definite distance. According to geometry properties, it is geometry data of faces type like GeoRegion (dc) class. It also has geometry criteria of Geometry (dc) class, and also own unique property features.
    ///
    /// </para>
    /// </summary>
    public partial class GeoEllipse : Geometry
    {
        /// <summary>
        /// With cloneable true the wrapper holds a native clone; with false it adopts pUGGeoEllipse
        /// as is, so both refer to the same ellipse. If cloning throws, flag stays false and the
        /// finally block disposes the wrapper.
        /// </summary>
        internal unsafe GeoEllipse(UGC.UGGeoEllipse* pUGGeoEllipse, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoEllipse);
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*)pUGGeoEllipse;
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// <para>设置/获取该椭圆的长半轴，椭圆的长半轴是该椭圆的圆心到该椭圆边缘且经过该椭圆的两个焦点的距离。
        ///
        /// </para>
        /// </summary>
        public unsafe double SemimajorAxis
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The semi-major axis is read from the native X axis value, and SemiminorAxis from
                // the Y axis value.
                return UGC.UGGeoEllipse.GetAxisX((UGC.UGGeoEllipse*) pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The new value is not compared with the semi-minor axis, so assigning 2 here
                // while SemiminorAxis is 5 is accepted.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MajorAxisMustBePlus), "value");
                }
                UGC.UGGeoEllipse.SetAxisX((UGC.UGGeoEllipse*) pGeometry, value);
            }
        }
       
        /// <summary>
        /// <para>设置/获取椭圆的短半轴，椭圆的短半轴是该椭圆的圆心到该椭圆边缘且过该椭圆的长轴的垂直线的距离。
        ///
        /// </para>
        /// </summary>
        public unsafe double SemiminorAxis
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipse.GetAxisY((UGC.UGGeoEllipse*) pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero is rejected: 0.0 throws, while 0.5 is passed to SetAxisY.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MinorAxisMustBePlus), "value");
                }
                UGC.UGGeoEllipse.SetAxisY((UGC.UGGeoEllipse*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para>设置/获取椭圆旋转角度，即所有的点绕中心进行旋转。
        ///
        /// </para>
        /// </summary>
        public unsafe double Rotation
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipse.GetRotation((UGC.UGGeoEllipse*)pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                // Comparing with IntPtr.Zero is the same null test the other accessors make. No
                // range is enforced, so any angle is passed through.
                if ((IntPtr) pGeometry == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoEllipse.SetRotation((UGC.UGGeoEllipse*) pGeometry, value);
            }
        }

        /// <summary>
        /// Override父类Geometry（dc）的方法，复制椭圆对象
        /// </summary>
        /// <returns>克隆产生的椭圆对象</returns>
        public unsafe override Geometry Clone()
        {
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoEllipse(this);
        }

        /// <summary>
        /// <para>将椭圆转换为折线对象。
        /// </para>
        /// <para> Convert an ellipse into a polyline object.
        /// </para>
        /// </summary>
        /// <param name="segmentCount"> 椭圆的分段数。  </param>
        /// <returns> 返回一个线对象（GeoLine类）。       </returns>
        public unsafe GeoLine ConvertToLine(int segmentCount)
        {
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Two is the smallest segment count accepted; 1 or 0 throws ArgumentException before
            // any conversion is attempted.
            if (segmentCount < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCount");
            }
            return base.ToLine(segmentCount);
        }

        /// <summary>
        /// <para>将椭圆转换为多边形对象。
        /// </para>
        /// <para> Convert an ellipse  into a polygon object.
        /// </para>
        /// </summary>
        /// <param name="segmentCount"> 椭圆的分段数。  </param>
        /// <returns>  返回一个面状对象（GeoRegion类）。        </returns>
        public unsafe GeoRegion ConvertToRegion(int segmentCount)
        {
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Uses the same lower bound as ConvertToLine, so both conversions accept and reject
            // the same segment counts.
            if (segmentCount < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCount");
            }
            return base.ToRegion(segmentCount);
        }
    }
}
