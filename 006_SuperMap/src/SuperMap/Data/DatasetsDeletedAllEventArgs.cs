using System;

namespace SuperMap.Data
{
	public class DatasetsDeletedAllEventArgs : EventArgs
	{
		private int m_count;

		/// <summary>
		/// Number of datasets removed by the delete-all operation, stored as passed.
		/// </summary>
		public DatasetsDeletedAllEventArgs(int count)
		{
			m_count = count;
		}

		public int Count{
			get{
				return m_count;
			}
			set{
				m_count = value;
			}
		}
	}
}
