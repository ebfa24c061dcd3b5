namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para> GeoEllipsoid （dc）类表示一个三维椭球体对象的几何数据。与几何对象的共性一样，GeoEllipsoid（dc）类对象同样有边界范围，即地物实体所占的范围，通过NBouunaryBox（dc）属性取得，且椭球体的旋转轴与X轴、Y轴、Z轴平行。
    ///
    /// </para>
    /// <para>GeoEllipsoid（dc）类同时具有一般椭球体属性特征，包括椭球体沿各轴半径及一系列的操作方法。
    ///
    /// </para>
    /// </summary>
    public class GeoEllipsoid : Geometry3D
    {
        /// <summary>
        /// <para>获取椭球体沿X轴方向的半径。
        ///
        /// </para>
        /// <para>You can also set the semi axis X, this value as a reference for ellipsoid spin axis X axis semi, unit consistent with the dataset.
        /// </para>
        /// </summary>
        public unsafe double SemiAxisX
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipsoid.GetAxisX((UGC.UGGeoEllipsoid*) pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Each semi-axis must be strictly positive; zero or negative values are rejected
                // before reaching native code.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGC.UGGeoEllipsoid.SetAxisX((UGC.UGGeoEllipsoid*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para> 获取椭球体沿Y轴方向的半径。
        ///
        /// </para>
        /// <para> You can also set the semi axis Y, this value as a reference of ellipsoid spin axis Y axis semi, unit consistent with the dataset.
        /// </para>
        /// </summary>
        public unsafe double SemiAxisY
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipsoid.GetAxisY((UGC.UGGeoEllipsoid*) pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same strictly-positive rule as the X semi-axis.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGC.UGGeoEllipsoid.SetAxisY((UGC.UGGeoEllipsoid*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para>获取椭球体沿Z轴方向的半径。
        ///
        /// </para>
        /// <para>You can also set the semi axis Z, this value as a reference of ellipsoid spin axis Z axis semi, unit consistent with the dataset.
        /// </para>
        /// </summary>
        public unsafe double SemiAxisZ
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoEllipsoid.GetAxisZ((UGC.UGGeoEllipsoid*) pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same strictly-positive rule as the other two semi-axes.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGC.UGGeoEllipsoid.SetAxisZ((UGC.UGGeoEllipsoid*) pGeometry, value);
            }
        }

        /// <summary>
        /// Overrides Clone's method，Copy three-dimensional geometric objects，to generate an exact copy of the
        /// geometric objects itself。
        /// </summary>
        public unsafe override Geometry Clone()
        {
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Copying goes through the public copy constructor, so the clone owns a separate
            // native geometry.
            return new GeoEllipsoid(this);
        }

        public unsafe GeoEllipsoid(GeoEllipsoid geoEllipsoid)
        {
            bool flag = false;
            try
            {
                UGC.UGGeometry* pGeometry = geoEllipsoid.m_pGeometry;
                // The source is checked before anything is allocated, so a disposed argument gives
                // ObjectDisposedException.
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("geoEllipsoid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeometry* geoEllipsoid2 = pGeometry;
                base.m_pGeometry = UGC.UGGeometry.Clone(geoEllipsoid2);
                flag = true;
            }
            finally
            {
                // If cloning threw, the half-built wrapper is released so nothing leaks.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// With cloneable true the ellipsoid works on its own native copy; with false it adopts the
        /// given pointer directly.
        /// </summary>
        internal unsafe GeoEllipsoid(UGC.UGGeoEllipsoid* pGeoEllipsoid, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pGeoEllipsoid);
                    flag = true;
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*)pGeoEllipsoid;
                    flag = true;
                }
            }
            finally
            {
                // The flag is set only after the assignment succeeds, so a failed clone releases
                // the partial wrapper.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
