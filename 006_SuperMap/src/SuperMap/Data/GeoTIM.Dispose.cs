namespace SuperMap.Data
{
	public partial class GeoTIM
	{
		/// <summary>
		/// A TIN holds no wrappers of its own parts, so there is nothing to detach before the base
		/// releases the native object.
		/// </summary>
		private void DisposeManagedResources()
		{
		}
	}
}
