/*
 * Wraps a native sphere geometry whose only exposed property is its radius. It can be built by
 * copying another GeoSphere or from a native pointer, disposing itself if construction throws, and
 * every member checks m_pGeometry for null first.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
namespace SuperMap.Data
{
    ///<summary>
    /// 球体对象类。
    ///</summary>
    public unsafe class GeoSphere : Geometry3D
    {
        #region 构造函数
        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="geoSphere">源几何对象</param>
        public GeoSphere(GeoSphere geoSphere)
        {
            // The flag is set last; any exception before it causes finally to dispose this
            // instance.
            bool IsNormalReturn = false;
            try
            {
                if (geoSphere.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("geoSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Cloning gives the copy its own native sphere, independent of the source.
                m_pGeometry = geoSphere.m_pGeometry->Clone();

                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }
        /// <summary>
        /// UGNamespace.UGGeoSphere构造函数
        /// </summary>
        /// <param name="pGeoSphere">UGNamespace.UGGeoSphere指针</param>
        /// <param name="cloneable">标记新对象是否可复制</param>
        internal GeoSphere(UGNamespace.UGGeoSphere* pGeoSphere, bool cloneable)
        {
            bool IsNormalReturn = false;
            try
            {
                // cloneable true copies the native sphere; false adopts the given pointer, so this
                // wrapper and the caller share one native object.
                if (cloneable)
                {
                    this.m_pGeometry = ((UGNamespace.UGGeometry*)pGeoSphere)->Clone();
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pGeoSphere;
                }

                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 球体的半径。
        /// </summary>
        public double Radius
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoSphere*)m_pGeometry)->GetRadius();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Radius must be positive: 0 or -3 throws ArgumentException and the native radius
                // keeps its old value.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                ((UGNamespace.UGGeoSphere*)m_pGeometry)->SetRadius(value);
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 根据当前球体对象复制一个完全相同的球体对象。
        /// </summary>
        /// <returns>新复制的球体对象。</returns>
        public override Geometry Clone()
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Clone goes through the copy constructor after the disposed check.
            return new GeoSphere(this);
        }
        #endregion
    }
}
