/*
 * Read-only view of a native transit line record reached through a UGPTLineInfo pointer. Most
 * properties call the native getter on every read. FirstTime and LastTime turn native time values
 * into DateTime through ToDateTime. The fare view is built once in the constructor and returned as
 * the same object each time.
 */
using System;
using TransitGraph;
using SuperMap.Data;

namespace SuperMap.Analyst.TrafficAnalyst
{
	/// <summary>
	/// 豸Ϣࡣ
	/// </summary>
	public class LineInfo
	{
		#region ˽ֶκܳԱ
		unsafe private UGPTLineInfo* m_pLineInfo;
		private DatasetVector m_dataset;
		private FareInfo m_fareInfo;
		private GeoLine m_geoLine;

        /// <summary>
        /// Builds the DateTime from six separate native calls, so any fraction of a second is lost.
        /// The DateTime constructor throws ArgumentOutOfRangeException if a part is out of range,
        /// for example month 0 or day 31 in April.
        /// </summary>
        internal unsafe static DateTime ToDateTime(GeoData.OgdcTime* time)
		{
			DateTime t = new DateTime(TransitGraph.UGDC.Year(time),
										TransitGraph.UGDC.Month(time),
										TransitGraph.UGDC.Day(time),
										TransitGraph.UGDC.Hour(time),
										TransitGraph.UGDC.Minute(time),
										TransitGraph.UGDC.Second(time));
			return t;
		}
		#endregion
		#region
		/// <summary>
		/// Only stores the reference; the dataset is not checked or used in any other way here.
		/// </summary>
		internal void SetDataset(DatasetVector value)
		{
			m_dataset = value;
		}

		/// <summary>
		/// Reads the engine's line, which lives as long as the analyst's loaded graph.
		/// </summary>
		internal unsafe LineInfo(UGPTLineInfo* pLineInfo)
		{
			m_pLineInfo = pLineInfo;
			// The fare pointer is read once here. FareInfo always returns this same instance, even
			// though the other properties read live values.
			m_fareInfo = new FareInfo(UGPTLineInfo.GetFare(pLineInfo));
		}
		#endregion

		#region Properties
		public unsafe long LineID
		{
			get { return UGPTLineInfo.GetLineID(m_pLineInfo); }
		}
		public unsafe string Name
		{
			get { return UGPTLineInfo.GetName(m_pLineInfo); }
		}
		public unsafe string AliasName
		{
			get { return UGPTLineInfo.GetAliasName(m_pLineInfo); }
		}
		public unsafe DateTime FirstTime
		{
			get { return ToDateTime(UGPTLineInfo.GetFirstTime(m_pLineInfo)); }
		}
		public unsafe DateTime LastTime
		{
			get { return ToDateTime(UGPTLineInfo.GetLastTime(m_pLineInfo)); }
		}
		public unsafe double Interval
		{
			get { return UGPTLineInfo.GetInterval(m_pLineInfo); }
		}
		public unsafe double Speed
		{
			get { return UGPTLineInfo.GetSpeed(m_pLineInfo); }
		}
		public unsafe double Length
		{
			get { return UGPTLineInfo.GetLength(m_pLineInfo); }
		}
		public unsafe LineType LineType
		{
			get { return Module1.ToLineType(UGPTLineInfo.GetLineType(m_pLineInfo)); }
		}
		public FareInfo FareInfo
		{
			get { return m_fareInfo; }
		}
		#endregion
	}
}
