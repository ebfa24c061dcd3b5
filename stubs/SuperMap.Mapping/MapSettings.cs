// Stands in for the absent map object model: called members only, written from their callers.
// Settings a map or layer holds; they keep what is set on them.
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum GridType
    {
        Lines,
    }

    /// <summary>How a map's grid is drawn.</summary>
    public class GridSetting
    {
        public GridType Type { get; set; }
        public bool IsVisible { get; set; }
        public bool IsSnapable { get; set; }
        public bool IsSizeFixed { get; set; }
        public double HorizontalSpacing { get; set; }
        public double VerticalSpacing { get; set; }
        public GeoStyle SolidStyle { get; set; }
        public GeoStyle DashStyle { get; set; }
    }

    public enum ImageDisplayMode
    {
        Composite,
    }

    /// <summary>The base of the settings a layer's kind of data takes.</summary>
    public abstract class LayerSetting
    {
    }

    public class LayerSettingVector : LayerSetting
    {
        public GeoStyle Style { get; set; } = new GeoStyle();
    }

    public class LayerSettingImage : LayerSetting
    {
        private string[] m_visibleSubLayers = new string[0];

        public ImageDisplayMode DisplayMode { get; set; }
        public ColorSpaceType DisplayColorSpace { get; set; }
        public int[] DisplayBandIndexes { get; set; } = new int[0];
        public Colors ColorTable { get; set; } = Colors.CreateObjectsManagedInstance();
        public string[] AllSubLayers { get; } = new string[0];

        public string[] VisibleSubLayers
        {
            get => m_visibleSubLayers;
            set => m_visibleSubLayers = value ?? new string[0];
        }

        public bool IsDisposed => false;
    }

    public class LayerSettingGrid : LayerSetting
    {
        public Colors ColorTable { get; set; } = Colors.CreateObjectsManagedInstance();
        public ColorDictionary ColorDictionary { get; set; } = ColorDictionary.CreateObjectsManagedInstance();
    }
}
