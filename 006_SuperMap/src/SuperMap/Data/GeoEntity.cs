/*
 * Builds a managed GeoEntity around a native UGC.UGGeoEntity pointer, either cloning that pointer
 * or adopting it as given. Clone checks for disposal and then passes this instance to a GeoEntity
 * constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class GeoEntity : Geometry
    {
        #region " 属性 / 方法 "

		/// <summary>
		/// If cloneable is false, the wrapper shares the caller's native object. An exception
		/// thrown before flag is set disposes this instance in the finally block.
		/// </summary>
		internal unsafe GeoEntity(UGC.UGGeoEntity* pUGGeoEntity, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pUGGeoEntity);
					flag = true;
					return;
				}
				m_pGeometry = (UGC.UGGeometry*)pUGGeoEntity;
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
		/// 克隆一个对象。对象被克隆之后，值对象的数据完全相等，并且使用它们的应用相互独立。
		/// </summary>
		/// <returns>克隆值对象之后新的值对象。</returns>
		public override unsafe Geometry Clone()
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoEntity", RS.GetString(RS.HasDisposed));
			}
			return new GeoEntity(this);
		}

        #endregion
    }
}
