namespace SuperMap.Data
{
	public partial class Resources
	{
		/// <summary>
		/// Detaches the three libraries, then frees the native resources when this object owns
		/// them.
		/// </summary>
		private unsafe void __finalize()
		{
			UGC.UGResources* pResources = this.m_pUGResources;
			bool owned = this.m_isDisposable;
			this.ClearHandle();
			if (owned && pResources != null)
			{
				Module1.delete(pResources);
			}
		}
	}
}
