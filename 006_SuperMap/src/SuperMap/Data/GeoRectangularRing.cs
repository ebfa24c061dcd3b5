/*
 * Wraps a native rectangular-ring geometry as a Geometry3D, exposing the outline length,
 * cross-section width, pipe radius and chamfer radius. Every accessor reads m_pGeometry and treats
 * null as disposed by throwing ObjectDisposedException. Otherwise it forwards to the matching
 * Module1 function with the pointer cast to UGC.UGGeoRectangularRing. Each setter accepts only
 * values greater than zero, and Clone builds the copy through the copy constructor around a
 * pointer from Module1.CloneGeometry.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class GeoRectangularRing : Geometry3D
    {
        #region " 属性 / 方法 "

		/// <summary>
		/// Copy constructor. The flag stays false if the source is disposed or cloning throws, and
		/// the finally block then calls base.Dispose(true) before the exception propagates.
		/// </summary>
		public GeoRectangularRing(GeoRectangularRing geoRectangularRing)
		{
			bool flag = false;
			unsafe
			{
				try
				{
					UGC.UGGeometry* ptr = geoRectangularRing.m_pGeometry;
					if (ptr == null)
					{
						throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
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
        /// Chooses between a cloned pointer and the caller's own pointer. The early return after
        /// cloning still passes through the finally block, where flag is already true, so nothing
        /// is disposed.
        /// </summary>
        internal unsafe GeoRectangularRing(UGC.UGGeoRectangularRing* pGeoRectangularRing, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pGeoRectangularRing);
					flag = true;
					return;
				}
				m_pGeometry = (UGC.UGGeometry*)pGeoRectangularRing;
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
        /// 矩形环外轮廓长
        /// </summary>
		public unsafe double Length
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetRectangularRingLength((UGC.UGGeoRectangularRing*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				// Any value <= 0 throws ArgumentException and leaves the native length as it was;
				// a value such as 12.5 is forwarded unchanged.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Width");
				}
				Module1.SetRectangularRingLength((UGC.UGGeoRectangularRing*)mGeometry, value);
			}
		}

        /// <summary>
        /// 矩形横截面宽
        /// </summary>
		public unsafe double Width
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetRectangularRingWidth((UGC.UGGeoRectangularRing*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				// The four setters each check their own value; no relation between length, width,
				// pipe radius and chamfer radius is enforced here.
				Module1.SetRectangularRingWidth((UGC.UGGeoRectangularRing*)mGeometry, value);
			}
		}

        public unsafe double PipeRadius
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetRectangularRingPipeRadius((UGC.UGGeoRectangularRing*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				if (value <= 0)
				{
					throw new System.ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Width");
				}
				Module1.SetRectangularRingPipeRadius((UGC.UGGeoRectangularRing*)mGeometry, value);
			}
		}

        /// <summary>
        /// 圆角弧度矩形圆角
        /// </summary>
		public unsafe double ChamferRadius
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetRectangularRingChamferRadius((UGC.UGGeoRectangularRing*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoRectangularRing", RS.GetString(RS.HasDisposed));
				}
				// A chamfer radius of 0 is rejected as well, so this setter always requires a
				// value greater than zero.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetRectangularRingChamferRadius((UGC.UGGeoRectangularRing*)mGeometry, value);
			}
		}

        /// <summary>
        /// 克隆一个对象。对象被克隆之后，值对象的数据完全相等，并且使用它们的应用相互独立。
        /// </summary>
        /// <returns>克隆值对象之后新的值对象。</returns>
		public override unsafe Geometry Clone()
		{
			// Checks disposal on this instance before the copy constructor repeats the check on
			// the source.
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
			}
			return new GeoRectangularRing(this);
        }

        #endregion
    }
}
