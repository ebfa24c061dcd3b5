using System;
using UGC;

namespace SuperMap.Realspace
{
	public unsafe partial class HypsometricSetting
	{
		/// <summary>
		/// Wraps the hypsometric setting a layer owns.
		/// </summary>
		internal HypsometricSetting(UGHypsometricSetting* pUGHypsometricSetting)
		{
			m_pUGHypsometricSetting = pUGHypsometricSetting;
		}

		/// <summary>
		/// Detaches the wrapper; the native setting belongs to its layer.
		/// </summary>
		internal void ClearHandle()
		{
			m_pUGHypsometricSetting = null;
		}
	}
}
