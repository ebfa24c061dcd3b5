/*
 * Wraps a native bending-cylinder geometry as a managed Geometry3D and exposes its length, radius
 * and angle. Every property and Clone first reads the native pointer in m_pGeometry and treats
 * null as disposed by throwing ObjectDisposedException. All three setters reject zero or negative
 * values before calling the matching Module1 setter. Clone builds the copy through the copy
 * constructor, which stores the pointer returned by Module1.CloneGeometry.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class GeoBendingCylinder : Geometry3D
    {
        /// <summary>
        /// Copy constructor. If the source is disposed or the clone call throws, flag stays false
        /// and the finally block calls base.Dispose(true) on this half-built instance before the
        /// exception leaves.
        /// </summary>
        public GeoBendingCylinder(GeoBendingCylinder geoBlendingCylinder)
		{
			bool flag = false;
			unsafe
			{
				try
				{
					UGC.UGGeometry* ptr = geoBlendingCylinder.m_pGeometry;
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
		/// With cloneable true, the wrapper keeps the pointer returned by Module1.CloneGeometry.
		/// With false, it keeps the caller's pointer itself, so both refer to the same native
		/// object. The early return still runs the finally block, but flag is already true, so
		/// nothing is disposed.
		/// </summary>
		internal unsafe GeoBendingCylinder(UGC.UGGeoBendingCylindrical* pGeoBendingCylinder, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pGeoBendingCylinder);
					flag = true;
					return;
				}
				m_pGeometry = (UGC.UGGeometry*)pGeoBendingCylinder;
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

        public unsafe double Length
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoBendingCylindrical", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetBendingCylinderLength((UGC.UGGeoBendingCylindrical*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoBendingCylindrical", RS.GetString(RS.HasDisposed));
				}
				// The test is value <= 0, so 0 and -1 are rejected and any positive value passes;
				// NaN compares false here and also reaches the native setter.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Width");
				}
				Module1.SetBendingCylinderLength((UGC.UGGeoBendingCylindrical*)mGeometry, value);
			}
		}

        /// <summary>
        /// 圆柱形椭圆环半径
        /// </summary>
		public unsafe double Radius
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoBendingCylindrical", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetBendingCylinderRadius((UGC.UGGeoBendingCylindrical*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoBendingCylindrical", RS.GetString(RS.HasDisposed));
				}
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetBendingCylinderRadius((UGC.UGGeoBendingCylindrical*)mGeometry, value);
			}
		}

        /// <summary>
        /// 圆柱形椭圆环弧度
        /// </summary>
		public unsafe double Angle
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoBendingCylindrical", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetBendingCylinderAngle((UGC.UGGeoBendingCylindrical*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoBendingCylindrical", RS.GetString(RS.HasDisposed));
				}
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value");
				}
				Module1.SetBendingCylinderAngle((UGC.UGGeoBendingCylindrical*)mGeometry, value);
			}
		}

        /// <summary>
        /// 克隆一个对象。对象被克隆之后，值对象的数据完全相等，并且使用它们的应用相互独立。
        /// </summary>
        /// <returns>克隆值对象之后新的值对象。</returns>
		public override unsafe Geometry Clone()
		{
			// Fails fast on a disposed instance before a copy is constructed.
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoBendingCylindrical", RS.GetString(RS.HasDisposed));
			}
			return new GeoBendingCylinder(this);
		}
    }
}
