/*
 * CodeCount reports how many entries GetCodeInfos returns, recounted on every read.
 */
namespace SuperMap.Data
{
	using System.Security;
	using UGC;

	public partial class CodeDomain : Domain
	{
		public int CodeCount
		{
			get
			{
				return this.GetCodeInfos().Count;
			}
		}
	}
}
