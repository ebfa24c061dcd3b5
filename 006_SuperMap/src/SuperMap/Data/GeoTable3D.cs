/*
 * Wraps a native 3D table geometry as a Geometry3D with two diagonal lengths, a ratio and a
 * height. Each accessor checks m_pGeometry for null and throws ObjectDisposedException if the
 * object is disposed. Otherwise it calls the matching Module1 getter or setter with the pointer
 * cast to UGC.UGGeoTable3D. All four setters reject zero and negative values, and Clone creates a
 * new wrapper through the copy constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class GeoTable3D : Geometry3D
    {
        #region " 属性 / 方法 "

		/// <summary>
		/// Copy constructor. It stores the pointer returned by Module1.CloneGeometry for the source
		/// geometry, and on any exception before that the finally block disposes this instance.
		/// </summary>
		public GeoTable3D(GeoTable3D geoTable3D)
		{
			bool flag = false;
			unsafe
			{
				try
				{
					UGC.UGGeometry* ptr = geoTable3D.m_pGeometry;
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
		/// When cloneable is false, the given pointer is wrapped directly, so this object and the
		/// caller share the native table. When it is true, a cloned pointer is stored instead.
		/// </summary>
		internal unsafe GeoTable3D(UGC.UGGeoTable3D* pGeoTable3D, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pGeoTable3D);
					flag = true;
					return;
				}
				m_pGeometry = (UGC.UGGeometry*)pGeoTable3D;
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
        /// 矩形对角线长
        /// </summary>
		public unsafe double Diagonal1
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetTable3DDiagonal1((UGC.UGGeoTable3D*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				// The test is value <= 0, so 0 fails and 0.001 passes; NaN is not caught by this
				// comparison.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Width");
				}
				Module1.SetTable3DDiagonal1((UGC.UGGeoTable3D*)mGeometry, value);
			}
		}

        /// <summary>
        /// 矩形对角线长
        /// </summary>
		public unsafe double Diagonal2
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetTable3DDiagonal2((UGC.UGGeoTable3D*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				// Diagonal2 is checked independently of Diagonal1; no comparison between the two
				// is made here.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetTable3DDiagonal2((UGC.UGGeoTable3D*)mGeometry, value);
			}
		}

        /// <summary>
        /// 角度比率
        /// </summary>
		public unsafe double Ratio
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetTable3DRatio((UGC.UGGeoTable3D*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				// The ratio follows the same greater-than-zero rule as the lengths, so a ratio of
				// 0 throws ArgumentException.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetTable3DRatio((UGC.UGGeoTable3D*)mGeometry, value);
			}
		}

        /// <summary>
        /// 高度
        /// </summary>
		public unsafe double Height
		{
			get
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetTable3DHeight((UGC.UGGeoTable3D*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
				}
				// The height must also be greater than zero; a value of 0 throws before the native
				// setter is reached.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetTable3DHeight((UGC.UGGeoTable3D*)mGeometry, value);
			}
		}

        /// <summary>
        /// 克隆一个对象。对象被克隆之后，值对象的数据完全相等，并且使用它们的应用相互独立。
        /// </summary>
        /// <returns>克隆值对象之后新的值对象。</returns>
		public override unsafe Geometry Clone()
		{
			// Throws for a disposed instance before any copy is attempted.
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoTable3D", RS.GetString(RS.HasDisposed));
			}
			return new GeoTable3D(this);
        }

        #endregion
    }
}
