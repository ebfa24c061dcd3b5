/*
 * Wraps a native TIM geometry that can be copied and turned into a mesh model. The copy
 * constructor always clones the source's native geometry, while the internal one clones or adopts
 * a pointer according to cloneable. Both call base.Dispose(true) if construction throws.
 */
using System;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
	/// <summary>
	/// 三维隐式模型（TIM）。
	/// </summary>
	public partial class GeoTIM : Geometry3D
	{
		public unsafe GeoTIM(GeoTIM geoTIM)
		{
			bool succeeded = false;
			try
			{
				UGC.UGGeometry* pSource = geoTIM.m_pGeometry;
				if (pSource == null)
				{
					// A disposed source has no native geometry to clone.
					throw new ObjectDisposedException("GeoTIM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else
				{
					UGC.UGGeometry* pOriginal = pSource;
					m_pGeometry = Module1.CloneGeometry(pOriginal);
					succeeded = true;
				}
			}
			finally
			{
				if (!succeeded)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe GeoTIM(UGC.UGGeoTIM* pGeoTIM, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool cloneable)
		{
			bool succeeded = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)(pGeoTIM));
					succeeded = true;
				}
				else
				{
					m_pGeometry = (UGC.UGGeometry*)(pGeoTIM);
					succeeded = true;
				}
			}
			finally
			{
				if (!succeeded)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// 把TIM转成网格化模型(GeoModel3D)。
		/// </summary>
		public unsafe GeoModel3D ConvertToModel3D()
		{
			// The returned native model is wrapped with cloneable false, so the new GeoModel3D
			// takes that pointer itself. A null native result gives null.
			UGC.UGGeoModelPro* pModel = Module1.GeoTIM_ConvertToModel((UGC.UGGeoTIM*)(m_pGeometry));
			if (pModel != null)
			{
				return new GeoModel3D(pModel, false);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 复制当前要素对象到目标要素对象。
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public override unsafe Geometry Clone()
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoTIM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else
			{
				return new GeoTIM(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Only explicit disposal releases managed resources first; finalization goes straight
			// to the base class.
			if (disposing)
			{
				try
				{
					DisposeManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
