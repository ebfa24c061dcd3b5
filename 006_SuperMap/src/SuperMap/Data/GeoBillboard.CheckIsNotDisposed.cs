namespace SuperMap.Data
{
    public partial class GeoBillboard
    {
        private unsafe void CheckIsNotDisposed()
        {
            // Call before any native access; a null geometry pointer throws
            // ObjectDisposedException.
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoBillboard", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }
    }
}
