// Stands in for the absent map object model: called members only, written from their callers.
// A layer holds what is set on it; a change of caption or of a state flag is reported through
// the events of the map's Layers. The members that name data types are in Layer.Dataset.cs.
namespace SuperMap.Mapping
{
    /// <summary>The sub-types of layer a map holds.</summary>
    public enum MapSubLayerType
    {
        Normal,
        Cache,
        HeatMap,
        Mosaic,
        GridAggregation,
    }

    /// <summary>The one layer type callers name under this spelling: an image layer in a mosaic group.</summary>
    public static class LayerType
    {
        public const MapSubLayerType IMAGELAYER = MapSubLayerType.Mosaic;
    }

    public partial class Layer
    {
        /// <summary>The sub-types under the spelling callers use inside Layer.</summary>
        public static class LayerSubType
        {
            public const MapSubLayerType Normal = MapSubLayerType.Normal;
            public const MapSubLayerType Cache = MapSubLayerType.Cache;
            public const MapSubLayerType HeatMap = MapSubLayerType.HeatMap;
            public const MapSubLayerType Mosaic = MapSubLayerType.Mosaic;
            public const MapSubLayerType GridAggregation = MapSubLayerType.GridAggregation;
        }

        private string m_name = string.Empty;
        private string m_caption = string.Empty;
        private bool m_isVisible = true;
        private bool m_isSelectable = true;
        private bool m_isEditable;
        private bool m_isSnapable = true;

        internal Layer()
        {
        }

        /// <summary>The map's layers this layer belongs to, directly or in a group; null while in none.</summary>
        internal Layers Owner { get; set; }

        public string Name
        {
            get => m_name;
            internal set => m_name = value ?? string.Empty;
        }

        public string Caption
        {
            get => m_caption;
            set
            {
                string caption = value ?? string.Empty;
                if (caption == m_caption) return;
                m_caption = caption;
                Owner?.OnLayerCaptionChanged(this, caption);
            }
        }

        public LayerGroup ParentGroup { get; internal set; }

        public bool IsVisible
        {
            get => m_isVisible;
            set
            {
                if (m_isVisible == value) return;
                m_isVisible = value;
                Owner?.OnLayerVisibleChanged(this);
            }
        }

        public bool IsSelectable
        {
            get => m_isSelectable;
            set
            {
                if (m_isSelectable == value) return;
                m_isSelectable = value;
                Owner?.OnLayerSelectableChanged(this);
            }
        }

        public bool IsEditable
        {
            get => m_isEditable;
            set
            {
                if (m_isEditable == value) return;
                m_isEditable = value;
                Owner?.OnLayerEditableChanged(this, value);
            }
        }

        public bool IsSnapable
        {
            get => m_isSnapable;
            set
            {
                if (m_isSnapable == value) return;
                m_isSnapable = value;
                Owner?.OnLayerSnapableChanged(this);
            }
        }

        public bool IsSymbolScalable { get; set; }
        public int OpaqueRate { get; set; } = 100;
        public double MinVisibleScale { get; set; }
        public double MaxVisibleScale { get; set; }

        /// <summary>True once the layer is removed from its map.</summary>
        public bool IsDisposed { get; internal set; }

        /// <summary>Whether the layer shows at the scale: a bound of 0 sets no limit.</summary>
        public bool IsVisibleScale(double scale)
        {
            return (MinVisibleScale == 0 || scale >= MinVisibleScale) && (MaxVisibleScale == 0 || scale < MaxVisibleScale);
        }

        public virtual MapSubLayerType GetSubLayerType()
        {
            return MapSubLayerType.Normal;
        }

        /// <summary>Writing a layer's description is the engine's work: nothing is written.</summary>
        public string ToXML()
        {
            return string.Empty;
        }
    }
}
