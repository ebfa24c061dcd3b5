using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// <para> VersionInfo 类表示一个版本信息。</para>
	/// </summary>
	public partial class VersionInfo
	{
		private int m_id;
		private string m_name;
		private string m_description;
		/// <summary>
		/// Holds -1 when this is the first version of the dataset.
		/// </summary>
		private int m_parentID;
		private System.DateTime m_createdTime;

		/// <summary>
		/// All fields are filled from the native version record once, here; the properties only
		/// return the stored values and stay unchanged as the native record changes.
		/// </summary>
		internal unsafe VersionInfo(UGVersionInfo* pUGVersionInfo)
		{
			Reset(pUGVersionInfo);
		}

		/// <summary>
		/// <para> 版本信息的 ID。</para>
		/// </summary>
		public int ID
		{
			get
			{
				return m_id;
			}
		}

		/// <summary>
		/// <para> 版本名称。</para>
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
		}

		/// <summary>
		/// <para> 版本描述信息。</para>
		/// </summary>
		public string Description
		{
			get
			{
				return m_description;
			}
		}

		/// <summary>
		/// <para> 当前版本的父版本的 ID。如果该版本是数据集的第一个版本，则 ParentID
		/// 为 -1。</para>
		/// </summary>
		public int ParentID
		{
			get
			{
				return m_parentID;
			}
		}

		/// <summary>
		/// <para> 版本建立的时间。</para>
		/// </summary>
		public System.DateTime CreatedTime
		{
			get
			{
				return m_createdTime;
			}
		}
	}
}
