namespace SuperMap.Data
{
    public partial class GeoModel
    {
        /// <summary>
        /// Makes an empty native model for this wrapper.
        /// </summary>
        private unsafe void InitialGeoModel()
        {
            this.m_pGeometry = UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_MODEL);
            // A fresh model holds no marker, so the marker pointer is reset together with the
            // geometry.
            this.m_pMarker3D = null;
        }

        /// <summary>
        /// 获取或设置模型的名称。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoModel.GetName((UGC.UGGeoModel*)this.m_pGeometry);
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null name is passed to the native side as an empty string.
                UGC.UGGeoModel.SetName((UGC.UGGeoModel*)this.m_pGeometry, value ?? string.Empty);
            }
        }

        private unsafe UGC.UGGeoModel* ModelHandle
        {
            // Every transform property reads the handle through here, so each one throws
            // ObjectDisposedException after disposal.
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return (UGC.UGGeoModel*)this.m_pGeometry;
            }
        }

        /// <summary>读入模型文件得到的模型对象；读不出时为 null。</summary>
        public static GeoModel CreateInstanceFromFile(string fileName)
        {
            GeoModel model = new GeoModel();
            if (model.FromFile(fileName))
            {
                return model;
            }
            // A failed load disposes the model, so its native geometry is not left behind.
            model.Dispose();
            return null;
        }

        /// <summary>从模型文件读入模型，连同其纹理。</summary>
        public unsafe bool FromFileWithTex(string fileName)
        {
            // Uses the same loader as CreateInstanceFromFile; there is no separate texture step
            // here.
            return FromFile(fileName);
        }

        private unsafe bool FromFile(string fileName)
        {
            if (fileName == null)
            {
                throw new System.ArgumentNullException("fileName", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            return UGC.UGGeoModel.FromModelFile(ModelHandle, Convertor.PreprocessFilePath(fileName)) != 0;
        }

        /// <summary>按三维风格把模型画到图片上。</summary>
        public unsafe bool GetModelImage(System.Drawing.Bitmap image, GeoStyle3D style)
        {
            if (image == null)
            {
                throw new System.ArgumentNullException("image", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            UGC.UGImageData* pImage = Toolkit.BitMapToUGImageData(image);
            // A null style is passed on as a null native handle. On failure, false is returned and
            // image is left unchanged.
            if (UGC.UGGeoModel.DrawToImage(ModelHandle, pImage, style == null ? null : style.ugcHandle) == 0)
            {
                return false;
            }
            // The drawn native image is converted back and painted over image at the origin. If
            // the conversion yields null, image is left as it was but true is still returned.
            using (System.Drawing.Bitmap drawn = Toolkit.UGImageDataToBitMap(pImage))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image))
            {
                if (drawn != null)
                {
                    graphics.DrawImage(drawn, 0, 0);
                }
            }
            return true;
        }

        public unsafe double ScaleX { get { return UGC.UGGeoModel.GetScaleX(ModelHandle); } set { UGC.UGGeoModel.SetScaleX(ModelHandle, value); } }
        public unsafe double ScaleY { get { return UGC.UGGeoModel.GetScaleY(ModelHandle); } set { UGC.UGGeoModel.SetScaleY(ModelHandle, value); } }
        public unsafe double ScaleZ { get { return UGC.UGGeoModel.GetScaleZ(ModelHandle); } set { UGC.UGGeoModel.SetScaleZ(ModelHandle, value); } }
        public unsafe double RotationX { get { return UGC.UGGeoModel.GetRotationX(ModelHandle); } set { UGC.UGGeoModel.SetRotationX(ModelHandle, value); } }
        public unsafe double RotationY { get { return UGC.UGGeoModel.GetRotationY(ModelHandle); } set { UGC.UGGeoModel.SetRotationY(ModelHandle, value); } }
        public unsafe double RotationZ { get { return UGC.UGGeoModel.GetRotationZ(ModelHandle); } set { UGC.UGGeoModel.SetRotationZ(ModelHandle, value); } }
    }
}
