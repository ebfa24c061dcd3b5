namespace SuperMap.Data
{
    public partial class GeoText
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoText(GeoText geoText) : this((UGC.UGGeoText*)Geometry.HandleOf(geoText, "geoText"), true)
        {
        }

        /// <summary>
        /// 构造一个没有子对象的文本对象。
        /// </summary>
        public unsafe GeoText() : this((UGC.UGGeoText*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_TEXT), false)
        {
        }

        /// <summary>
        /// 用一个文本子对象构造文本对象。
        /// </summary>
        public GeoText(TextPart part) : this()
        {
            // The part is copied into the engine text, so later changes to the given part do not
            // reach this object.
            this.AddPart(part);
        }

        /// <summary>
        /// 用一个文本子对象构造文本对象；isSetTextStyleDefault 为 true 时文本风格取默认值。
        /// </summary>
        public GeoText(TextPart part, bool isSetTextStyleDefault) : this(part)
        {
            // Runs after the part is added, so the default style replaces the text style the part
            // brought with it.
            if (isSetTextStyleDefault)
            {
                this.m_textStyle.SetDefault();
            }
        }

        /// <summary>
        /// 用一个文本子对象和文本风格构造文本对象。
        /// </summary>
        public GeoText(TextPart part, TextStyle style) : this(part)
        {
            // Set after the part is added, so the given style wins over the part's own.
            this.TextStyle = style;
        }

        /// <summary>
        /// 获取文本子对象的个数。
        /// </summary>
        public unsafe int PartCount
        {
            get
            {
                // Checked before the cast below, so a released object throws
                // ObjectDisposedException.
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoText", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoText.GetSubTextCount((UGC.UGGeoText*)this.m_pGeometry);
            }
        }

        /// <summary>
        /// 在末尾添加一个文本子对象的副本，返回它的索引。
        /// </summary>
        public unsafe int AddPart(TextPart part)
        {
            if (part == null)
            {
                throw new System.ArgumentNullException("part", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Read before adding, so it is the new part's index: two parts already there returns
            // 2.
            int index = this.PartCount;
            Point2D anchor = part.AnchorPoint;
            UGC.UGGeoText* pText = (UGC.UGGeoText*)this.m_pGeometry;
            UGC.UGGeoText.AddSubText(pText, part.ugcHandle, anchor.X, anchor.Y);
            // Adds one managed entry for each sub text added to the engine text.
            this.m_textParts.Add(new TextPart(this));
            return index;
        }
    }
}
