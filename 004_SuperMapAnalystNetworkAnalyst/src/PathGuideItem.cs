/*
 * Wraps a pointer to a native element record without owning it. ClearHandle only forgets the
 * pointer and frees nothing, after which members such as IsStop throw ObjectDisposedException.
 * ToStr gathers the item's properties into one brace-delimited text for display.
 */
using System;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Text;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public partial class PathGuideItem
	{
		internal unsafe PathGuideItem(GeoComponents.UGElemInfo* pUGElemInfo)
		{
			this.m_pUGElemInfo = pUGElemInfo;
		}

		internal unsafe void ClearHandle()
		{
			this.m_pUGElemInfo = null;
		}

		/// <summary>
		/// Output looks like "{ID=3,Name=...,Index=0,Weight=12.5,...}". Numbers use the current
		/// culture, so 12.5 may print as 12,5. ToStr reads IsStop, so it throws once the handle is
		/// cleared.
		/// </summary>
		internal string ToStr()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{ID=");
			stringBuilder.Append(this.ID.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",Name=");
			stringBuilder.Append(this.Name);
			stringBuilder.Append(",Index=");
			stringBuilder.Append(this.Index.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",Weight=");
			stringBuilder.Append(this.Weight.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",Length=");
			stringBuilder.Append(this.Length.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",Distance=");
			stringBuilder.Append(this.Distance.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",DirectionType=");
			stringBuilder.Append(this.DirectionType.ToString());
			stringBuilder.Append(",TurnType=");
			stringBuilder.Append(this.TurnType.ToString());
			stringBuilder.Append(",SideType=");
			stringBuilder.Append(this.SideType.ToString());
			stringBuilder.Append(",TurnAngle=");
			stringBuilder.Append(this.TurnAngle.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",IsEdge=");
			stringBuilder.Append(this.IsEdge.ToString());
			stringBuilder.Append(",IsStop=");
			stringBuilder.Append(this.IsStop.ToString());
			stringBuilder.Append(",Bounds=");
			stringBuilder.Append(this.Bounds.ToString());
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}

		public unsafe bool IsStop
		{
			get
			{
				if (this.m_pUGElemInfo == null)
				{
					throw new System.ObjectDisposedException("PathGuideItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// The first byte of the native record is read directly. Only the value 1 counts as
				// a stop, so a byte of 2 yields false.
				return *(byte*)this.m_pUGElemInfo == 1;
			}
		}

		private unsafe GeoComponents.UGElemInfo* m_pUGElemInfo;

		private SuperMap.Data.GeoLine m_geoGuideLine;
	}
}
