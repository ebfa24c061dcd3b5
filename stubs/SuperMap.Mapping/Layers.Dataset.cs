// Stands in for the absent map object model: called members only, written from their callers.
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public partial class Layers
    {
        /// <summary>Adds a layer showing the dataset, on top of the others or below them.</summary>
        public Layer Add(Dataset dataset, bool addToHead)
        {
            return Insert(addToHead ? 0 : m_layers.Count, dataset);
        }

        /// <summary>Adds a layer showing the dataset with the given setting.</summary>
        public Layer Add(Dataset dataset, LayerSetting layerSetting, bool addToHead)
        {
            Layer layer = Add(dataset, addToHead);
            layer.AdditionalSetting = layerSetting;
            return layer;
        }

        public Layer Insert(int index, Dataset dataset)
        {
            Layer layer = Layer.CreateLayer(dataset);
            Attach(layer, null, index);
            return layer;
        }
    }
}
