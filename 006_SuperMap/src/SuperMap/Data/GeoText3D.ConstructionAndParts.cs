namespace SuperMap.Data
{
    public partial class GeoText3D
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoText3D(GeoText3D geoText3D) : this((UGC.UGGeoText3D*)Geometry.HandleOf(geoText3D, "geoText3D"), true)
        {
        }

        /// <summary>
        /// 构造一个没有子对象的三维文本对象。
        /// </summary>
        public unsafe GeoText3D() : this((UGC.UGGeoText3D*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_TEXT3D), false)
        {
        }

        /// <summary>
        /// 用一个文本子对象构造三维文本对象。
        /// </summary>
        public GeoText3D(TextPart3D part) : this()
        {
            // The part is copied, so later changes to it do not reach this object.
            this.AddPart(part);
        }

        /// <summary>
        /// 获取文本子对象的个数。
        /// </summary>
        public unsafe int PartCount
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoText3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read before the cast in AddPart, so a released object throws there too.
                return UGCTextPart3D.GetSubTextCount((UGC.UGGeoText3D*)this.m_pGeometry);
            }
        }

        /// <summary>
        /// 在末尾添加一个文本子对象的副本，返回它的索引。
        /// </summary>
        public unsafe int AddPart(TextPart3D part)
        {
            if (part == null)
            {
                throw new System.ArgumentNullException("part", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Taken before adding, so it is the new part's index: with three parts it returns 3.
            int index = this.PartCount;
            Point3D anchor = part.AnchorPoint;
            UGC.UGGeoText3D* pText = (UGC.UGGeoText3D*)this.m_pGeometry;
            UGCTextPart3D.AddSubText(pText, part.ugcHandle, anchor.X, anchor.Y, anchor.Z);
            // Adds one managed entry for each sub text added to the engine text.
            this.m_textParts.Add(new TextPart3D(this));
            return index;
        }
    }
}
