/*
 * RangeCount reports how many entries GetRangeInfos returns, recounted on every read.
 */
namespace SuperMap.Data
{
	using System.Security;
	using UGC;

	public partial class RangeDomain : Domain
	{
		public int RangeCount
		{
			get
			{
				return this.GetRangeInfos().Count;
			}
		}
	}
}
