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
        /// Builds a DateTime from the native time parts; out-of-range parts make the DateTime
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        private unsafe static DateTime ToDateTime(GeoData.OgdcTime* time)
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
		internal void SetDataset(DatasetVector value)
		{
			m_dataset = value;
		}

		#endregion
	}
}
