/*
 * Settings panel for one symbol type that refreshes from either a 2D or a 3D style.
 */
using SuperMap.Data;

namespace SuperMap.UI
{
    internal interface ISymbolSetting
    {
        void RefreshPanel(GeoStyle geoStyle);
        void RefreshPanel(GeoStyle3D geoStyle3D);
        SymbolType Type { get; }
        Resources Resources { get; set; }
        bool AlphaEnabled { get; set; }
    }
}
