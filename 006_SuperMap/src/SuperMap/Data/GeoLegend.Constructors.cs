namespace SuperMap.Data
{
    public partial class GeoLegend
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoLegend(GeoLegend geoLegend) : this((UGC.UGGeoLegend*)Geometry.HandleOf(geoLegend, "geoLegend"), true)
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
                    throw new System.ObjectDisposedException("GeoLegend", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Point2D.ToPoint2D(UGC.UGGeoLegend.GetCenter((UGC.UGGeoLegend*)this.m_pGeometry));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoLegend", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoLegend.SetCenter((UGC.UGGeoLegend*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y });
            }
        }

        /// <summary>
        /// 为指定工作空间中的地图创建图例对象。
        /// </summary>
        public unsafe GeoLegend(string mapName, Workspace workspace)
            : this((UGC.UGGeoLegend*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_LEGEND), false)
        {
            // The native legend already exists when this check runs, because the chained
            // constructor creates it first.
            if (workspace == null)
            {
                throw new System.ArgumentNullException("workspace", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The managed field keeps a null map name as given, while the native side receives an
            // empty string instead.
            this.m_mapName = mapName;
            this.m_workspace = workspace;
            UGC.UGGeoLegend.SetMapName((UGC.UGGeoLegend*)this.m_pGeometry, mapName ?? string.Empty);
        }

        /// <summary>
        /// 获取或设置图例的标题。
        /// </summary>
        public unsafe string Title
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoLegend", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoLegend.GetTitle((UGC.UGGeoLegend*)this.m_pGeometry);
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoLegend", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null title is passed to the native side as an empty string.
                UGC.UGGeoLegend.SetTitle((UGC.UGGeoLegend*)this.m_pGeometry, value ?? string.Empty);
            }
        }

        /// <summary>
        /// Places the legend's frame at the centre with the given width and height.
        /// </summary>
        private unsafe void ResetBounds(Point2D center, double width, double height)
        {
            // There is no disposal check here, so this must only run while the handle is live.
            UGC.UGGeoLegend.SetCenter((UGC.UGGeoLegend*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = center.X, y = center.Y });
            // Width and height are set through the rectangle API on the same handle, after the
            // centre has been placed.
            UGC.UGGeoRect.SetWidth((UGC.UGGeoRect*)this.m_pGeometry, width);
            UGC.UGGeoRect.SetHeight((UGC.UGGeoRect*)this.m_pGeometry, height);
        }
    }
}
