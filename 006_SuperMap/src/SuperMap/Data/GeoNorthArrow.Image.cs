namespace SuperMap.Data
{
    public partial class GeoNorthArrow
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoNorthArrow(GeoNorthArrow geoNorthArrow) : this((UGC.UGGeoDirection*)Geometry.HandleOf(geoNorthArrow, "geoNorthArrow"), true)
        {
        }

        /// <summary>
        /// Makes the native north arrow and gives it its map, image, style, frame and rotation.
        /// </summary>
        private unsafe void Initialize(int geoMapID, string imageFile, NorthArrowStyleType styleType, Rectangle2D bounds, double rotation)
        {
            // The native north arrow must exist before any property below is set, since the
            // ImageFile setter throws ObjectDisposedException while m_pGeometry is null.
            this.m_pGeometry = UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_NORTHARROW);
            this.BindingGeoMapID = geoMapID;
            this.StyleType = styleType;
            // A null or empty path leaves the native image file as New created it, instead of
            // storing an empty string.
            if (!string.IsNullOrEmpty(imageFile))
            {
                this.ImageFile = imageFile;
            }
            ((UGC.UGGeoRect*)m_pGeometry)->SetCenter(new NativeLayouts.OgdcPoint2D { x = bounds.Center.X, y = bounds.Center.Y });
            this.Width = bounds.Width;
            this.Height = bounds.Height;
            this.Rotation = rotation;
        }

        /// <summary>
        /// 获取或设置指北针所用图片的路径。
        /// </summary>
        public unsafe string ImageFile
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGC.UGGeoDirection*)m_pGeometry)->GetImageFile();
            }
            // A null path is passed to the native side as an empty string, never as null.
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoNorthArrow", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                ((UGC.UGGeoDirection*)m_pGeometry)->SetImageFile(value ?? string.Empty);
            }
        }
    }
}
