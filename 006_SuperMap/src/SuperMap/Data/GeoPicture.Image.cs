namespace SuperMap.Data
{
    public partial class GeoPicture
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoPicture(GeoPicture geoPicture) : this((UGC.UGGeoPicture*)Geometry.HandleOf(geoPicture, "geoPicture"), true)
        {
        }

        /// <summary>
        /// 获取或设置中心点。
        /// </summary>
        public unsafe Point2D Center
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The returned point is built from native values; changing it does not move the
                // picture, so assign Center instead.
                return Point2D.ToPoint2D(UGC.UGGeoPicture.GetCenter((UGC.UGGeoPicture*)this.m_pGeometry));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoPicture.SetCenter((UGC.UGGeoPicture*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y });
            }
        }

        /// <summary>
        /// 用图片构造图片对象，图片铺满指定矩形并按角度旋转。
        /// </summary>
        public GeoPicture(System.Drawing.Image image, Rectangle2D bounds, double rotation)
            : this(image, bounds.Center, bounds.Width, bounds.Height, rotation)
        {
        }

        /// <summary>
        /// 用图片构造图片对象，给出中心点、宽、高和旋转角度。
        /// </summary>
        public unsafe GeoPicture(System.Drawing.Image image, Point2D center, double width, double height, double rotation)
            : this((UGC.UGGeoPicture*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_PICTURE), false)
        {
            // The chained constructor has already created the native picture by the time a null
            // image is rejected here.
            if (image == null)
            {
                throw new System.ArgumentNullException("image", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            this.Reset(image, center, width, height, rotation);
        }

        /// <summary>
        /// Puts the image into the native picture with the given placement.
        /// </summary>
        private unsafe void Reset(System.Drawing.Image image, Point2D center, double width, double height, double rotation)
        {
            // A new Bitmap copy is handed over, so the caller's Image is not passed to the native
            // side itself and can be disposed afterwards.
            UGC.UGGeoPicture.SetImage((UGC.UGGeoPicture*)this.m_pGeometry, new System.Drawing.Bitmap(image));
            // m_pGeometry was set by the chained constructor, so these setters find a live handle.
            this.Center = center;
            this.Width = width;
            this.Height = height;
            this.Rotation = rotation;
        }

        /// <summary>
        /// 获取图片对象中的图片。
        /// </summary>
        public unsafe System.Drawing.Bitmap GetImage()
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            System.Drawing.Bitmap image = UGC.UGGeoPicture.GetImage((UGC.UGGeoPicture*)this.m_pGeometry);
            // The caller gets its own Bitmap copy, so disposing or editing it does not touch the
            // bitmap returned by the native call. With no image the result is null.
            return image == null ? null : new System.Drawing.Bitmap(image);
        }
    }
}
