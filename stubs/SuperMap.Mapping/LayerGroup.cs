// Stands in for the absent map object model: called members only, written from their callers.
// A group holds layers like the map does; what enters or leaves it is reported through the
// events of the map's Layers, with the group named in the event.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Mapping
{
    public class LayerGroup : Layer, IEnumerable
    {
        internal LayerGroup()
        {
        }

        internal List<Layer> Items { get; } = new List<Layer>();

        public int Count => Items.Count;

        public Layer this[int index] => Items[index];

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        public void Add(Layer layer)
        {
            Insert(Items.Count, layer);
        }

        /// <summary>Moves the layer, from wherever it is, into the group at the index.</summary>
        public void Insert(int index, Layer layer)
        {
            if (layer == null) return;
            Layers.Detach(layer);
            Attach(layer, index);
        }

        /// <summary>Making a layer from its description is the engine's work: no layer is made.</summary>
        public Layer Insert(int index, string layerXML)
        {
            return null;
        }

        /// <summary>Takes the layer out of the group; with toLayers it goes on top of the map's layers.</summary>
        public bool Moveout(Layer layer, bool toLayers)
        {
            Layers owner = Owner;
            if (layer == null || layer.ParentGroup != this || !Layers.Detach(layer)) return false;
            if (toLayers) owner?.Insert(0, layer);
            return true;
        }

        /// <summary>Removes and disposes the layer.</summary>
        public bool Remove(Layer layer)
        {
            if (layer == null || layer.ParentGroup != this || !Layers.Detach(layer)) return false;
            Layers.Dispose(layer);
            return true;
        }

        private void Attach(Layer layer, int index)
        {
            if (Owner != null)
            {
                Owner.Attach(layer, this, index);
                return;
            }
            if (index < 0 || index > Items.Count) index = Items.Count;
            Items.Insert(index, layer);
            layer.ParentGroup = this;
        }
    }

    /// <summary>A group whose layers are drawn once into a picture that is kept.</summary>
    public class LayerSnapshot : LayerGroup
    {
        public LayerSnapshot(string caption)
        {
            Caption = caption;
        }
    }

    /// <summary>The group holding the layers of a mosaic dataset.</summary>
    public class LayerMosaicGroup : LayerGroup
    {
        internal LayerMosaicGroup()
        {
        }

        public override MapSubLayerType GetSubLayerType()
        {
            return MapSubLayerType.Mosaic;
        }
    }
}
