using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	public partial class Transformation
	{
		/// <summary>
		/// Frees the native rectification and the handle given to its callbacks.
		/// </summary>
		private unsafe void DisposeUnmanaged()
		{
			if (m_pUGRectify != null)
			{
				Module1.delete(m_pUGRectify);
				m_pUGRectify = null;
			}
			if (m_selfHandle.IsAllocated)
			{
				m_selfHandle.Free();
			}
		}
	}
}
