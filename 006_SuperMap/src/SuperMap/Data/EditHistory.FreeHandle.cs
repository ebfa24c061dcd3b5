namespace SuperMap.Data
{
	public partial class EditHistory
	{
		/// <summary>
		/// Frees the native history when this wrapper owns it, then forgets it.
		/// </summary>
		private unsafe void DisposeUnmanaged()
		{
			if (m_isDisposable && m_pUGHistory != null)
			{
				Module1.delete(m_pUGHistory);
			}
			m_pUGHistory = null;
		}
	}
}
