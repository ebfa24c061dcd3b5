using System;

namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a DatasetsDeletedAllEventArgs.
	/// </summary>
	public delegate void DatasetsDeletedAllEventHandler(object sender, DatasetsDeletedAllEventArgs e);

	/// <summary>
	/// Handles the event raised when a datasource's dataset list has been rebuilt.
	/// </summary>
	public delegate void DatasetsResetedEventHandler(object sender, EventArgs e);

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
