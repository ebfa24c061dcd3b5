// Stands in for the absent map object model: called members only, written from their callers.
// The map's layers, first drawn on top. Layers hold what is put in them, and every add, remove
// and move, in the map or in one of its groups, is reported through the events here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Mapping
{
    public partial class Layers : IEnumerable
    {
        private readonly List<Layer> m_layers = new List<Layer>();

        public event LayerAddedEventHandler LayerAdded;
        public event LayerRemovedEventHandler LayerRemoved;
        public event LayerMovedEventHandler LayerMoved;
        public event EventHandler LayersCleared;
        public event LayerCaptionChangedEventHandler LayerCaptionChanged;
        public event LayerVisibleChangedEventHandler LayerVisibleChanged;
        public event LayerSelectableChangedEventHandler LayerSelectableChanged;
        public event LayerEditableChangedEventHandler LayerEditableChanged;
        public event LayerSnapableChangedEventHandler LayerSnapableChanged;
        public event LayerDatasetChangedEventHandler LayerDatasetChanged;

        internal Layers(Map map)
        {
            Map = map;
        }

        internal Map Map { get; }

        public int Count => m_layers.Count;

        public Layer this[int index] => m_layers[index];

        public Layer this[string name]
        {
            get
            {
                int index = IndexOf(name);
                return index < 0 ? null : m_layers[index];
            }
        }

        public int IndexOf(string name)
        {
            return m_layers.FindIndex(layer => string.Equals(layer.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        public IEnumerator GetEnumerator()
        {
            return m_layers.GetEnumerator();
        }

        /// <summary>Puts the layer (a group or snapshot too) at the index; an index out of range appends.</summary>
        public bool Insert(int index, Layer layer)
        {
            if (layer == null) return false;
            Detach(layer);
            Attach(layer, null, index);
            return true;
        }

        /// <summary>Making a layer from its description is the engine's work: no layer is made.</summary>
        public Layer Insert(int index, string layerXML)
        {
            return null;
        }

        /// <summary>Puts a layer just taken out of a group back among the map's layers, at the index.</summary>
        public bool MoveBackLayerFromGroup(int index, Layer layer)
        {
            return Insert(index, layer);
        }

        /// <summary>Takes the layer out of the map's layers without disposing it, to be put back elsewhere.</summary>
        public bool RemoveLayerForMove(Layer layer)
        {
            return layer != null && layer.ParentGroup == null && Detach(layer);
        }

        public bool Remove(Layer layer)
        {
            if (layer == null || layer.ParentGroup != null || !Detach(layer)) return false;
            Dispose(layer);
            return true;
        }

        public bool Remove(string name)
        {
            return Remove(this[name]);
        }

        public bool Remove(int index)
        {
            return index >= 0 && index < m_layers.Count && Remove(m_layers[index]);
        }

        public bool MoveTo(int srcIndex, int desIndex)
        {
            if (srcIndex < 0 || srcIndex >= m_layers.Count || desIndex < 0 || desIndex >= m_layers.Count) return false;
            Layer layer = m_layers[srcIndex];
            m_layers.RemoveAt(srcIndex);
            m_layers.Insert(desIndex, layer);
            LayerMoved?.Invoke(this, new LayerMovedEventArgs(layer, srcIndex, desIndex));
            return true;
        }

        /// <summary>The caption itself if no layer has it, else the caption with the first free "#n".</summary>
        public string GetAvailableCaption(string caption)
        {
            string result = caption;
            for (int n = 1; Find(m_layers, layer => layer.Caption == result); n++) result = caption + "#" + n;
            return result;
        }

        /// <summary>Removes and disposes every layer.</summary>
        public void Clear()
        {
            List<Layer> layers = new List<Layer>(m_layers);
            m_layers.Clear();
            foreach (Layer layer in layers) Dispose(layer);
            LayersCleared?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts a free layer into the group, or among the map's layers when group is null.</summary>
        internal void Attach(Layer layer, LayerGroup group, int index)
        {
            List<Layer> list = group == null ? m_layers : group.Items;
            if (index < 0 || index > list.Count) index = list.Count;
            list.Insert(index, layer);
            layer.ParentGroup = group;
            SetOwner(layer, this);
            if (string.IsNullOrEmpty(layer.Name)) layer.Name = layer.Caption;
            string name = layer.Name;
            for (int n = 1; Find(m_layers, other => other != layer && string.Equals(other.Name, layer.Name, StringComparison.OrdinalIgnoreCase)); n++) layer.Name = name + "#" + n;
            LayerAdded?.Invoke(this, new LayerAddedEventArgs(layer, group, index));
        }

        /// <summary>Takes the layer out of the group or map it is in, if any.</summary>
        internal static bool Detach(Layer layer)
        {
            LayerGroup group = layer.ParentGroup;
            Layers owner = layer.Owner;
            List<Layer> list = group != null ? group.Items : owner?.m_layers;
            if (list == null || !list.Remove(layer)) return false;
            layer.ParentGroup = null;
            SetOwner(layer, null);
            owner?.LayerRemoved?.Invoke(owner, new LayerRemovedEventArgs(layer, group));
            return true;
        }

        private static void SetOwner(Layer layer, Layers owner)
        {
            layer.Owner = owner;
            if (layer is LayerGroup group)
            {
                foreach (Layer child in group.Items) SetOwner(child, owner);
            }
        }

        internal static void Dispose(Layer layer)
        {
            layer.IsDisposed = true;
            if (layer is LayerGroup group)
            {
                foreach (Layer child in group.Items) Dispose(child);
            }
        }

        /// <summary>Whether any layer, in the list or in its groups, matches.</summary>
        private static bool Find(List<Layer> layers, Predicate<Layer> match)
        {
            foreach (Layer layer in layers)
            {
                if (match(layer) || (layer is LayerGroup group && Find(group.Items, match))) return true;
            }
            return false;
        }

        internal void OnLayerCaptionChanged(Layer layer, string caption) => LayerCaptionChanged?.Invoke(this, new LayerCaptionChangedEventArgs(layer, caption));
        internal void OnLayerVisibleChanged(Layer layer) => LayerVisibleChanged?.Invoke(this, new LayerVisibleChangedEventArgs(layer));
        internal void OnLayerSelectableChanged(Layer layer) => LayerSelectableChanged?.Invoke(this, new LayerSelectableChangedEventArgs(layer));
        internal void OnLayerEditableChanged(Layer layer, bool isEditable) => LayerEditableChanged?.Invoke(this, new LayerEditableChangedEventArgs(layer, isEditable));
        internal void OnLayerSnapableChanged(Layer layer) => LayerSnapableChanged?.Invoke(this, new LayerSnapableChangedEventArgs(layer));
        internal void OnLayerDatasetChanged(Layer layer) => LayerDatasetChanged?.Invoke(this, new LayerDatasetChangedEventArgs(layer));
    }
}
