/*
 * Wraps a native parametric surface mesh as a Geometry3D and exposes a HasW flag plus UStep and
 * VStep values. Each accessor throws ObjectDisposedException when m_pGeometry is null and
 * otherwise calls the matching Module1 function with the pointer cast to
 * UGC.UGGeoParametricSurfaceMesh. Construction either clones a native object or adopts one, and
 * Clone goes through the copy constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public class GeoParametricSurfaceMesh : Geometry3D
    {
        /// <summary>
        /// Copy constructor. It stores the result of Module1.CloneGeometry for the source pointer,
        /// and the finally block disposes this instance if the source is disposed or that call
        /// throws.
        /// </summary>
        public GeoParametricSurfaceMesh(GeoParametricSurfaceMesh parametricSurfaceMesh)
		{
			bool flag = false;
			unsafe
			{
				try
				{
					UGC.UGGeometry* ptr = parametricSurfaceMesh.m_pGeometry;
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
		/// With cloneable true, a pointer from Module1.CloneGeometry is stored. With false, the
		/// given pointer is stored as is, so this wrapper and the caller then share one native
		/// object.
		/// </summary>
		internal unsafe GeoParametricSurfaceMesh(UGC.UGGeoParametricSurfaceMesh* pGeoParametricSurfaceMesh, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pGeoParametricSurfaceMesh);
					flag = true;
					return;
				}
				m_pGeometry = (UGC.UGGeometry*)pGeoParametricSurfaceMesh;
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

        public unsafe bool HasW
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoParametricSurfaceMesh", RS.GetString(RS.HasDisposed));
				}
				byte result;
				// The native result is read as a numeric flag: 0 becomes false and any nonzero
				// value, such as 2, becomes true.
				if (Module1.GetParametricSurfaceMeshHasW((UGC.UGGeoParametricSurfaceMesh*)mGeometry) == 0)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
				byte b = result;
				return b != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoParametricSurfaceMesh", RS.GetString(RS.HasDisposed));
				}
				// Encodes the flag as a byte, 1 for true and 0 for false.
				Module1.SetParametricSurfaceMeshHasW((UGC.UGGeoParametricSurfaceMesh*)mGeometry, (byte)(value ? 1 : 0));
			}
		}

		public unsafe double UStep
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoParametricSurfaceMesh", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetParametricSurfaceMeshUStep((UGC.UGGeoParametricSurfaceMesh*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoParametricSurfaceMesh", RS.GetString(RS.HasDisposed));
				}
				// No range check here: any value, including 0 or a negative number, goes straight
				// to the native setter, and the same holds for UStep.
				Module1.SetParametricSurfaceMeshUStep((UGC.UGGeoParametricSurfaceMesh*)mGeometry, value);
			}
		}

		public unsafe double VStep
		{
			get
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoParametricSurfaceMesh", RS.GetString(RS.HasDisposed));
				}
				return Module1.GetParametricSurfaceMeshVStep((UGC.UGGeoParametricSurfaceMesh*)mGeometry);
			}
			set
			{
				UGC.UGGeometry* mGeometry = this.m_pGeometry;
				if (mGeometry == null)
				{
					throw new ObjectDisposedException("GeoParametricSurfaceMesh", RS.GetString(RS.HasDisposed));
				}
				Module1.SetParametricSurfaceMeshVStep((UGC.UGGeoParametricSurfaceMesh*)mGeometry, value);
			}
		}

		public override unsafe Geometry Clone()
		{
			if (this.m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoParametricSurfaceMesh", RS.GetString(RS.HasDisposed));
			}
			return new GeoParametricSurfaceMesh(this);
        }
    }
}
