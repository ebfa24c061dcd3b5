/*
 * Wraps a native torus geometry as a Geometry3D with a ring radius and a pipe radius. Both
 * properties treat a null m_pGeometry as disposed and throw ObjectDisposedException. Both setters
 * reject zero or negative values before calling the matching Module1 setter. Clone builds a new
 * GeoTorus through the copy constructor, which wraps the pointer returned by
 * Module1.CloneGeometry.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class GeoTorus : Geometry3D
    {
        #region " 属性 / 方法 "

		/// <summary>
		/// Copy constructor. If the source is disposed or cloning throws, the finally block
		/// disposes this partly built object before the exception leaves.
		/// </summary>
		public GeoTorus(GeoTorus geoTorus)
		{
			bool flag = false;
			unsafe
			{
				try
				{
					UGC.UGGeometry* ptr = geoTorus.m_pGeometry;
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
		/// With cloneable true, a cloned pointer is stored. With false, pGeoTorus is adopted as is,
		/// so later changes through either holder affect the same native torus.
		/// </summary>
		internal unsafe GeoTorus(UGC.UGGeoTorus* pGeoTorus, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pGeoTorus);
					flag = true;
					return;
				}
				m_pGeometry = (UGC.UGGeometry*)pGeoTorus;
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

        public unsafe double RingRadius
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetTorusRingRadius((UGC.UGGeoTorus*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
				}
				// The two radii are checked separately, with no relation enforced between them, so
				// a pipe radius larger than the ring radius still reaches the native setter.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Width");
				}
				Module1.SetTorusRingRadius((UGC.UGGeoTorus*)mGeometry, value);
			}
		}

        /// <summary>
        /// -圆环半径 (PipeRadius)
        /// </summary>
		public unsafe double PipeRadius
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetTorusPipeRadius((UGC.UGGeoTorus*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
				}
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetTorusPipeRadius((UGC.UGGeoTorus*)mGeometry, value);
			}
		}

        /// <summary>
        /// 克隆一个对象。对象被克隆之后，值对象的数据完全相等，并且使用它们的应用相互独立。
        /// </summary>
        /// <returns>克隆值对象之后新的值对象。</returns>
		public override unsafe Geometry Clone()
		{
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
			}
			return new GeoTorus(this);
        }

        #endregion
    }
}
