namespace SuperMap.Data
{
    public unsafe partial class GeoPicture3D
    {
        // The bitmap's pixels become the overlay's image.
        private void AddImageData(System.Drawing.Bitmap image)
        {
            UGNamespace.UGGeoGroundOverlay.SetImage((UGNamespace.UGGeoGroundOverlay*)this.m_pGeometry, Toolkit.BitMapToUGImageData(image));
        }
    }
}
