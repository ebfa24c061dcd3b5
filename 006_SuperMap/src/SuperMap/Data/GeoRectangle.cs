namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>GeoRectangle（dc）类是一个矩形对象的描述类。矩形是角度为90度且方向与坐标轴平行的平行四边形。它从几何特性来说属于面类型的几何数据，就如多边形对象GeoRegion（dc）类一样，且具有Geometry（dc）类的几何规范，具有一些自身独有的属性特性。
    ///
    /// </para>
    /// <para>GeoRectangle (dc) class is a description for a rectangle. A rectangle is a parallelogram whose angel and direction of coordinate axis are rectangle and parallel. According to geometry properties, it is geometry data of faces type like GeoRegion (dc) class. It also has geometry criteria of Geomeetry (dc) class, and also own unique property features.
    ///
    /// </para>
    /// </summary>
    public partial class GeoRectangle : Geometry
    {
        /// <summary>
        /// With cloneable true the rectangle works on its own native copy; with false it adopts the
        /// given pointer directly.
        /// </summary>
        internal unsafe GeoRectangle(UGC.UGGeoRect* pUGGeoRect, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoRect);
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*)pUGGeoRect;
                }
                flag = true;
            }
            finally
            {
                // If cloning threw, the partial wrapper is released so no native object is left
                // without an owner.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// <para>矩形宽度（dc）属性，代表矩形的宽度，即矩形的底边。矩形宽度必须为一个正数。
        ///
        /// </para>
        /// </summary>
        public unsafe double Width
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoRect.GetWidth((UGC.UGGeoRect*)pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Width must be strictly positive; zero and negative values throw before the
                // native object changes.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.WidthMustBePlus), "value");
                }
                UGC.UGGeoRect.SetWidth((UGC.UGGeoRect*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para>矩形高度（dc）属性，代表矩形的高度。矩形高度必须为正数。
        ///
        /// </para>
        /// </summary>
        public unsafe double Height
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoRect.GetHeight((UGC.UGGeoRect*)pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Height must be strictly positive; zero is rejected too.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.HeightMustBePlus), "value");
                }
                UGC.UGGeoRect.SetHeight((UGC.UGGeoRect*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para>矩形旋转角度（dc）属性，代表矩形底边的顺时针旋转角度。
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
                    throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoRect.GetRotation((UGC.UGGeoRect*)pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Rotation is not range-checked; any double is passed through to native code.
                UGC.UGGeoRect.SetRotation((UGC.UGGeoRect*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para>复制矩形对象（dc）
        /// </para>
        /// <para>复制一份与该矩形对象的克隆，并返回该副本。克隆对象中所有关键属性与原对象保持一致。
        ///
        /// </para>
        /// </summary>
        /// <returns> 克隆产生的矩形对象。  </returns>

        public unsafe override Geometry Clone()
        {
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The copy constructor clones the native geometry, so the copy can be changed or
            // disposed without affecting this object.
            return new GeoRectangle(this);
        }

        /// <summary>
        /// <para>将矩形对象转换为线状矩形对象。矩形对象转换为线对象GeoLine（dc）类 。
        /// </para>
        /// <para>Convert a rectangular object into a linear rectangular object .A reactangular object is converted into a line object GeoLine (dc) class .
        /// </para>
        /// </summary>
        /// <returns> 返回一个线对象（GeoLine类）。  </returns>
        public unsafe GeoLine ConvertToLine()
        {
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // A rectangle has straight edges, so 0 is passed as the segment count instead of a
            // subdivision value.
            return base.ToLine(0);
        }

        /// <summary>
        /// <para>将矩形对象转换为面状矩形对象。将矩形对象转换为多边形对象。若矩形对象为空，则生成的多边形对象也为空。
        ///
        /// </para>
        /// </summary>
        /// <returns>  返回一个面状对象（GeoRegion类）。        </returns>
        public unsafe GeoRegion ConvertToRegion()
        {
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Same zero segment count as ConvertToLine; the edges need no subdivision.
            return base.ToRegion(0);
        }
    }
}
