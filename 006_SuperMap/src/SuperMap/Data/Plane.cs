/*
 * Holds a pointer to a native plane and forwards the validity check, normalization and the
 * distance value to SuperMap.Data.Module1 calls. Handle lets derived and internal code read or
 * replace the pointer, and Dispose(true) hands the release to DisposeUnmanaged.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace SuperMap.Data
{
    public partial class Plane : IDisposable
    {
        //共用体的指针类型
        unsafe private UGC.UGPlane* m_pPlane = null;

        protected internal unsafe void* Handle
        {
            get
            {
                return m_pPlane;
            }
            set
            {
                // The untyped pointer is cast to UGPlane* and stored as given, with no check.
                m_pPlane = (UGC.UGPlane*)value;
            } 
        }
		//平面是否有效
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Valid()
		{
			int e = 1;
			UGC.UGPlane* m = m_pPlane;
			// A null pointer counts as invalid, so Valid makes the native check only when a plane
			// is present.
			if (m == null || SuperMap.Data.Module1.Plane_IsValid(m) == 0)
			{
				e = 0;
			}
			return (byte)e != 0;
		}

        //单位化平面
        public unsafe void Normalize()
        {
            SuperMap.Data.Module1.Plane_Normalize(m_pPlane);
        }

        //距离
        public unsafe double Distance
        {
            get
            {
                return SuperMap.Data.Module1.Plane_GetDistance(m_pPlane);
            }
            set
            {
                SuperMap.Data.Module1.Plane_SetDistance(m_pPlane, value);
            }
        }

        //对应的平面内部句柄
        internal unsafe UGC.UGPlane* ugcHandle
        {
            get
            {
                return m_pPlane;
            }
        }

        //释放非托管资源
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path releases anything; a call with false does nothing.
			if (disposing)
			{
				DisposeUnmanaged();
			}
		}
        public void Dispose()
        {
			this.Dispose(true);
			GC.SuppressFinalize(this);
        }
    }
}
