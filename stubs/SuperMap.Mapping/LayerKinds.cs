// Stands in for the absent map object model: called members only, written from their callers.
// The kinds of layer the callers tell apart; each holds what is set on it.
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>An image layer of a mosaic dataset.</summary>
    public class LayerMosaic : Layer
    {
        internal LayerMosaic()
        {
        }

        public DatasetMosaic DatasetMosaic { get; set; }

        public LayerSettingImage SettingImage { get; set; }

        public override MapSubLayerType GetSubLayerType()
        {
            return MapSubLayerType.Mosaic;
        }
    }

    /// <summary>A layer drawing a group of chart datasets.</summary>
    public class LayerChart : Layer
    {
        internal LayerChart()
        {
        }

        public DatasetGroup DatasetGroup { get; set; }
    }

    /// <summary>A layer showing a tile cache.</summary>
    public class LayerCache : Layer
    {
        internal LayerCache()
        {
        }

        public override MapSubLayerType GetSubLayerType()
        {
            return MapSubLayerType.Cache;
        }
    }

    /// <summary>A layer drawing its points as a heat map.</summary>
    public class LayerHeatmap : Layer
    {
        internal LayerHeatmap()
        {
        }

        public override MapSubLayerType GetSubLayerType()
        {
            return MapSubLayerType.HeatMap;
        }
    }

    /// <summary>A layer aggregating its points into grid cells.</summary>
    public class LayerGridAggregation : Layer
    {
        internal LayerGridAggregation()
        {
        }

        public override MapSubLayerType GetSubLayerType()
        {
            return MapSubLayerType.GridAggregation;
        }
    }

    /// <summary>The base of layers drawn by extensions rather than from a dataset.</summary>
    public abstract class LayerExtensionBase : Layer
    {
        internal LayerExtensionBase()
        {
        }
    }
}
