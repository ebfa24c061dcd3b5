/*
 * Wraps a native grid 3D layer and holds a HypsometricSetting slot that starts empty; ClearHandle
 * releases that slot along with the layer handle.
 */
using System;

namespace SuperMap.Realspace
{
	/// <summary>
	/// 栅格数据类。
	/// </summary>
	public class Layer3DGrid : Layer3D
	{
		private HypsometricSetting m_hypsometricSetting;
		internal unsafe Layer3DGrid(UGC.UGLayer3D* pUGLayer3DFile, Layer3Ds layers) :
			base(pUGLayer3DFile, layers)
		{
			m_hypsometricSetting = null;
		}

		internal override void ClearHandle()
		{
			base.ClearHandle();
			// Clears the setting's own handle and drops the reference so it is not used after the
			// layer goes away.
			if (m_hypsometricSetting != null)
			{
				m_hypsometricSetting.ClearHandle();
				m_hypsometricSetting = null;
			}
		}

		/// <summary>
		/// 获取层的分层设色。
		/// </summary>
		public unsafe HypsometricSetting HypsometricSetting
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", Data.RS.GetString(Data.RS.HasDisposed));
				}
				return m_hypsometricSetting;
			}
		}
	}
}
