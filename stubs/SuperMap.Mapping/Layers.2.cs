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

        /// <summary>The union of the bounds of all layers, in groups too, that have any.</summary>
        internal bool GetBounds(out Rectangle2D bounds)
        {
            return GetBounds(m_layers, out bounds);
        }

        private static bool GetBounds(System.Collections.Generic.List<Layer> layers, out Rectangle2D bounds)
        {
            bool found = false;
            bounds = Rectangle2D.Empty;
            foreach (Layer layer in layers)
            {
                Rectangle2D layerBounds;
                bool has = layer is LayerGroup group ? GetBounds(group.Items, out layerBounds) : HasBounds(layerBounds = layer.Bounds);
                if (!has) continue;
                if (found) bounds.Union(layerBounds); else bounds = layerBounds;
                found = true;
            }
            return found;
        }

        private static bool HasBounds(Rectangle2D bounds)
        {
            return bounds.Width > 0 || bounds.Height > 0;
        }
    }
}
