namespace SuperMap.Data
{
	public partial class TransformationError
	{
		/// <summary>
		/// Frees the native error list and forgets it.
		/// </summary>
		private unsafe void DisposeUnmanaged()
		{
			if (m_pUGRectifyErrors != null)
			{
				Module1.delete(m_pUGRectifyErrors);
				m_pUGRectifyErrors = null;
			}
		}
	}
}
