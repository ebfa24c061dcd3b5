/*
 * Wraps a native extruded-body geometry and also holds a Point3Ds collection in m_points. The copy
 * constructor rebuilds that collection point by point and stores the result of
 * Module1.CloneGeometry for the native part. Dispose releases the points first and then hands off
 * to the base class dispose in a finally block, so the base runs even if the point release throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class GeoExtrudedBody : Geometry3D
    {
        // Fields
        private Point3Ds m_points;

        #region " 属性 / 方法 "

		public unsafe GeoExtrudedBody(GeoExtrudedBody geoExtrudedBody)
		{
			bool flag = false;
			try
			{
				if (geoExtrudedBody.m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoTorus", RS.GetString(RS.HasDisposed));
				}
				this.m_points = new Point3Ds();
				uint item = 0;
				// Copies by index from 0 to Count - 1. A source with three points adds items 0, 1
				// and 2, and an empty source skips the loop, leaving an empty collection.
				if (0 < (uint)geoExtrudedBody.m_points.Count)
				{
					do
					{
						this.m_points.Add(geoExtrudedBody.m_points[(int)item]);
						item += 1;
					}
					while (item < (uint)geoExtrudedBody.m_points.Count);
				}
				UGC.UGGeometry* ptr = geoExtrudedBody.m_pGeometry;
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

		/// <summary>
		/// <para>释放几何对象离散点坐标所分配的非托管内存</para>
		/// </summary>
        private void DisposePoints()
        {
            // When m_isDisposable is false this throws, so in Dispose(true) the points are kept
            // while the finally block still disposes the base.
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.ReleasePoints();
        }

		private void ReleasePoints()
		{
			Point3Ds point3Ds = this.m_points;
			// The null check makes a second release a no-op, because the field is set to null
			// after ClearHandle.
			if (point3Ds != null)
			{
				point3Ds.ClearHandle();
				this.m_points = null;
			}
		}

		/// <summary>
		/// 返回三维拉伸体的拉伸长度。
		/// </summary>
        public unsafe double ExtrudedLength
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoExtrudedBody", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetExtrudedBodyLength((UGC.UGGeoExtrudedBody*)mGeometry);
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
				throw new ObjectDisposedException("GeoExtrudedBody", RS.GetString(RS.HasDisposed));
			}
			return new GeoExtrudedBody(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing-true path goes through DisposePoints and its m_isDisposable
            // check; the disposing-false path releases the points without that check.
            if (disposing)
            {
                try
                {
                    this.DisposePoints();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleasePoints();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
