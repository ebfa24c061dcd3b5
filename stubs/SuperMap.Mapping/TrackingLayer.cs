// Stands in for the absent map object model: called members only, written from their callers.
// The layers that show geometry a program puts on a map for a while, outside its data. They hold
// what is put in them; drawing it is the engine's, so nothing is drawn.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>Geometries, each with a tag, shown over a map.</summary>
    public class TrackingLayer
    {
        private readonly List<Geometry> m_geometries = new List<Geometry>();
        private readonly List<string> m_tags = new List<string>();

        internal TrackingLayer()
        {
        }

        public int Count => m_geometries.Count;

        public bool IsVisible { get; set; } = true;

        /// <summary>Adds the geometry with its tag; returns its index.</summary>
        public int Add(Geometry geometry, string tag)
        {
            m_geometries.Add(geometry);
            m_tags.Add(tag);
            return m_geometries.Count - 1;
        }

        public Geometry Get(int index)
        {
            return m_geometries[index];
        }

        public bool Set(int index, Geometry geometry)
        {
            if (index < 0 || index >= m_geometries.Count) return false;
            m_geometries[index] = geometry;
            return true;
        }

        public string GetTag(int index)
        {
            return m_tags[index];
        }

        /// <summary>The index of the first geometry with the tag; -1 if none has it.</summary>
        public int IndexOf(string tag)
        {
            return m_tags.IndexOf(tag);
        }

        public bool Remove(int index)
        {
            if (index < 0 || index >= m_geometries.Count) return false;
            m_geometries.RemoveAt(index);
            m_tags.RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            m_geometries.Clear();
            m_tags.Clear();
        }
    }

    /// <summary>Geometries, each with a tag, drawn with the map's symbols at a scale of their own.</summary>
    public class DynamicLayer
    {
        private readonly List<Geometry> m_geometries = new List<Geometry>();
        private readonly List<string> m_tags = new List<string>();

        public bool IsSymbolScalable { get; set; }

        public double SymbolScale { get; set; }

        public int Add(Geometry geometry, string tag)
        {
            m_geometries.Add(geometry);
            m_tags.Add(tag);
            return m_geometries.Count - 1;
        }

        public void Clear()
        {
            m_geometries.Clear();
            m_tags.Clear();
        }
    }

    /// <summary>The dynamic layers of a map.</summary>
    public class DynamicLayers
    {
        private readonly List<DynamicLayer> m_layers = new List<DynamicLayer>();

        internal DynamicLayers()
        {
        }

        public int Count => m_layers.Count;

        /// <summary>Adds the layer on top of the others or below them; returns its index.</summary>
        public int Add(DynamicLayer layer, bool addToHead)
        {
            int index = addToHead ? 0 : m_layers.Count;
            m_layers.Insert(index, layer);
            return index;
        }
    }
}
