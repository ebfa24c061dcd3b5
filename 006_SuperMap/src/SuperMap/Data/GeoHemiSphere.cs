/*
 * Wraps a native hemisphere geometry and exposes its radius. The object can be built as a copy of
 * another wrapper or from a native pointer. Each constructor records success in a flag and
 * disposes the object in its finally block if a native call throws. Every public member checks the
 * native pointer first and throws ObjectDisposedException once it is null.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// GeoHemiSphere 是三维半球几何类，它是比表面对象 Geometry3D 的子类。
    /// </summary>
    [SerializableAttribute]
    public class GeoHemiSphere : Geometry3D
    {
        /// <summary>
        /// 拷贝构造函数，用于构建一个指定 GeoHemiSphere 对象的副本。
        /// </summary>
        /// <param name="geoHemiSphere">用于拷贝的半球对象。</param>
        /// <exception cref="System.ObjectDisposedException">对象已经释放。</exception>	
        public unsafe GeoHemiSphere(GeoHemiSphere geoHemiSphere)
        {
            // Set only after the clone succeeds. On any earlier exception, including the
            // disposed-source check, the finally block disposes this half-built wrapper.
            bool flag2 = false;
            try
            {
                if (geoHemiSphere.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("geoHemiSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The new wrapper owns its own cloned native hemisphere, separate from the
                // source's.
                m_pGeometry = UGC.UGGeometry.Clone(geoHemiSphere.m_pGeometry);
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    base.Dispose(true);
                }
            }
        }

        #region 内部函数
        /// <summary>
        /// With cloneable true the wrapper gets its own native copy. With false it wraps the given
        /// pointer itself and shares that native object with the caller.
        /// </summary>
        internal unsafe GeoHemiSphere(UGC.UGGeoHemiSphere* pGeoHemiSphere, bool cloneable)
        {
            bool flag2 = false;
            try
            {
                if (cloneable)
                {
                    m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pGeoHemiSphere);
                    flag2 = true;
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pGeoHemiSphere;
                    flag2 = true;
                }
            }
            finally
            {
                if (!flag2)
                {
                    base.Dispose(true);
                }
            }
        }
        #endregion

        /// <summary>
        /// 圆半径，取值大于 0。
        /// </summary>
        /// <exception cref="System.ArgumentException">
        /// 设置的半径值小于等于 0 。
        /// </exception>
        /// <exception cref="System.ObjectDisposedException">
        /// 对象已经释放。
        /// </exception>
        public unsafe double Radius
        {
            // Reads the radius from native code on each call; no managed copy is kept.
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoHemiSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoHemiSphere.GetRadius((UGC.UGGeoHemiSphere*)m_pGeometry);
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoHemiSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The radius must be strictly positive; 0 and negative values throw before
                // reaching native code.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGC.UGGeoHemiSphere.SetRadius((UGC.UGGeoHemiSphere*)m_pGeometry, value);
            }
        }

        /// <summary>
        /// 获取当前几何对象的拷贝。
        /// </summary>
        /// <returns>返回当前几何对象的拷贝对象。</returns>	
        /// <exception cref="System.ObjectDisposedException">
        /// 对象已经释放。
        /// </exception>
        public override unsafe Geometry Clone()
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoHemiSphere", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Copies through the public copy constructor, which clones the native hemisphere.
            return new GeoHemiSphere(this);
        }
    }
}
