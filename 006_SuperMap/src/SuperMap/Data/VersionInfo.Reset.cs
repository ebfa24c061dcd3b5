using UGC;

namespace SuperMap.Data
{
	public partial class VersionInfo
	{
		/// <summary>
		/// All five fields are copied at once. Later native changes are not seen until Reset runs
		/// again.
		/// </summary>
		internal unsafe void Reset(UGVersionInfo* pUGVersionInfo)
		{
			m_id = UGVersionInfo.GetID(pUGVersionInfo);
			m_name = UGVersionInfo.GetName(pUGVersionInfo);
			m_description = UGVersionInfo.GetDescription(pUGVersionInfo);
			m_parentID = UGVersionInfo.GetParentID(pUGVersionInfo);
			m_createdTime = UGVersionInfo.GetCreatedTime(pUGVersionInfo);
		}
	}
}
