namespace SuperMap.Data
{
    public partial class TextPart3D
    {
        /// <summary>
        /// Makes the part's own native sub-text and gives it its text and anchor.
        /// </summary>
        private unsafe void Initializer(string text, double x, double y, double z)
        {
            this.m_pSubText = UGC.UGSubText3D.New();
            this.m_anchorPoint = new Point3D(x, y, z);
            this.Text = text;
        }

        /// <summary>
        /// 获取或设置文本子对象的文本内容。
        /// </summary>
        public unsafe string Text
        {
            get
            {
                CheckIsNotDisposed();
                return UGC.UGSubText3D.GetText(Handler);
            }
            set
            {
                CheckIsNotDisposed();
                UGC.UGSubText3D.SetText(Handler, value ?? string.Empty);
            }
        }

        /// <summary>
        /// Moves the anchor: a part of a 3D text writes it to the native text, a standalone part
        /// keeps it.
        /// </summary>
        private unsafe void SetAnchorPoint(Point3D value)
        {
            CheckIsNotDisposed();
            if (m_geoText != null)
            {
                UGCTextPart3D.SetPntPos((UGC.UGGeoText3D*)m_geoText.ugcHandle, m_geoText.IndexOf(this), value.X, value.Y, value.Z);
            }
            m_anchorPoint = value;
        }
    }
}
