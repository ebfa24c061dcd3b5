/*
 * Wraps a native elliptic-ring geometry as a Geometry3D, exposing the pipe radius and the
 * ellipse's semi-major and semi-minor axes. Each accessor reads m_pGeometry, throws
 * ObjectDisposedException when it is null, and otherwise forwards to the matching Module1 getter
 * or setter with the pointer cast to UGC.UGGeoEllipticRing. Clone delegates to the copy
 * constructor, which builds the new wrapper around the pointer returned by Module1.CloneGeometry.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class GeoEllipticRing : Geometry3D
    {
        #region " 属性 / 方法 "

		/// <summary>
		/// Copy constructor guarded by flag. Any exception thrown before the cloned pointer is
		/// stored makes the finally block call base.Dispose(true) on this partly built object.
		/// </summary>
		public GeoEllipticRing(GeoEllipticRing geoEllipticRing)
		{
            bool flag = false;
            unsafe
            {
                try
                {
                    UGC.UGGeometry* ptr = geoEllipticRing.m_pGeometry;
                    if (ptr == null)
                    {
                        throw new ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
                    }
                    UGC.UGGeometry* pUGGeometry = ptr;
                    m_pGeometry = Module1.CloneGeometry(pUGGeometry);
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
		}

		/// <summary>
		/// The cloneable flag decides which pointer is wrapped. True stores the result of
		/// Module1.CloneGeometry. False adopts pGeoEllipticRing directly, so changes made through
		/// this wrapper are seen by anyone else holding that pointer.
		/// </summary>
		internal unsafe GeoEllipticRing(UGC.UGGeoEllipticRing* pGeoEllipticRing, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pGeoEllipticRing);
					flag = true;
					return;
				}
				m_pGeometry = (UGC.UGGeometry*)pGeoEllipticRing;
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

        public unsafe double PipeRadius
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new System.ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetEllipticRingPipeRadius((UGC.UGGeoEllipticRing*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
				}
				// Rejects zero and negative radii. For example, 0.5 is forwarded to the native
				// setter, while 0 throws ArgumentException and leaves the native value unchanged.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Width");
				}
				Module1.SetEllipticRingPipeRadius((UGC.UGGeoEllipticRing*)mGeometry, value);
			}
		}

        /// <summary>
        /// 椭圆长轴半径
        /// </summary>
		public unsafe double SemiMajorAxis
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetEllipticRingSemiMajorAxis((UGC.UGGeoEllipticRing*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
				}
				// Each axis setter checks only that its own value is greater than zero; no check
				// relates the semi-major axis to the semi-minor axis.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetEllipticRingSemiMajorAxis((UGC.UGGeoEllipticRing*)mGeometry, value);
			}
		}

        /// <summary>
        /// 椭圆短轴半径
        /// </summary>
		public unsafe double SemiMinorAxis
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetEllipticRingSemiMinorAxis((UGC.UGGeoEllipticRing*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
				}
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetEllipticRingSemiMinorAxis((UGC.UGGeoEllipticRing*)mGeometry, value);
			}
		}

        /// <summary>
        /// 克隆一个对象。对象被克隆之后，值对象的数据完全相等，并且使用它们的应用相互独立。
        /// </summary>
        /// <returns>克隆值对象之后新的值对象。</returns>
		public override unsafe Geometry Clone()
		{
			// The disposal check on this instance throws before the copy constructor is entered.
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoEllipticRing", RS.GetString(RS.HasDisposed));
			}
			return new GeoEllipticRing(this);
		}

        #endregion
    }
}
