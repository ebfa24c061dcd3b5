/*
 * Read-only view of a native fare record reached through a pointer. Each property calls the
 * matching _UGFare getter every time it is read, so nothing is cached. The fare mode also goes
 * through Module1.ToFareType.
 */
using TransitGraph;
using GeoData;
using SuperMap.Data;

namespace SuperMap.Analyst.TrafficAnalyst
{
	/// <summary>
	/// ƱϢࡣ
	/// </summary>
	public class FareInfo
	{
		/// <summary>
		/// Not owned: nothing here frees it, and ClearHandle only forgets it.
		/// </summary>
		unsafe private _UGFare* m_pUGFare;
        internal unsafe FareInfo(_UGFare* pUGFare)
		{
			m_pUGFare = pUGFare;
		}
        
		#region Properties
		public unsafe FareType FareType
		{
			get { return Module1.ToFareType(_UGFare.GetFareMode(m_pUGFare)); }
		}
		public unsafe double StartFare
		{
			get { return _UGFare.GetStartFare(m_pUGFare); }
		}
		public unsafe double StartFareRange
		{
			get { return _UGFare.GetStartFareRange(m_pUGFare); }
		}
		public unsafe double FareStep
		{
			get { return _UGFare.GetFareStep(m_pUGFare); }
		}
		public unsafe double FareStepRange
		{
			get { return _UGFare.GetFareStepRange(m_pUGFare); }
		}
		#endregion

		#region internal method
		/// <summary>
		/// Sets the pointer to null and frees nothing. Later property reads pass null to the native
		/// getters.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pUGFare = null;
		}
		#endregion
	}
}
