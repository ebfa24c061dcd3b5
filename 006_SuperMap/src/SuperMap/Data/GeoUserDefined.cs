/*
 * Wraps a native user-defined geometry, either as a clone or by adopting the given pointer, and
 * calls base.Dispose(true) if construction throws.
 */
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
	/// <summary>
	/// 自定义几何对象类型。
	/// </summary>
	public partial class GeoUserDefined : Geometry
	{
		internal unsafe GeoUserDefined(UGC.UGGeoUser* pUGGeoUser, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool cloneable)
		{
			bool succeeded = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)(pUGGeoUser));
					succeeded = true;
				}
				else
				{
					m_pGeometry = (UGC.UGGeometry*)(pUGGeoUser);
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
		/// Shared guard: a null native pointer means the object was disposed.
		/// </summary>
		private unsafe void CheckIsNotDisposed()
		{
			if (m_pGeometry == null)
			{
				throw new System.ObjectDisposedException("GeoUserDefined", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
		}

		/// <summary>
		/// 复制当前要素对象到目标要素对象。
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public override Geometry Clone()
		{
			CheckIsNotDisposed();
			// Cloning builds a new instance from this one through the constructor taking a
			// GeoUserDefined.
			return new GeoUserDefined(this);
		}
	}
}
