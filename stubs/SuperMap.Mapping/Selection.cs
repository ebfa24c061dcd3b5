// Stands in for the absent map object model: called members only, written from their callers.
// A selection holds the IDs of the layer's selected objects.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class Selection
    {
        private readonly Layer m_layer;
        private readonly List<int> m_ids = new List<int>();

        internal Selection(Layer layer)
        {
            m_layer = layer;
        }

        public int Count => m_ids.Count;

        /// <summary>The ID of the selected object at the index.</summary>
        public int this[int index] => m_ids[index];

        public GeoStyle Style { get; set; }

        /// <summary>Selects the object; returns where its ID stands in the selection.</summary>
        public int Add(int id)
        {
            int index = m_ids.IndexOf(id);
            if (index >= 0) return index;
            m_ids.Add(id);
            return m_ids.Count - 1;
        }

        /// <summary>Selects the objects; returns how many were not selected before.</summary>
        public int AddRange(int[] ids)
        {
            int count = m_ids.Count;
            foreach (int id in ids) Add(id);
            return m_ids.Count - count;
        }

        public bool Remove(int id)
        {
            return m_ids.Remove(id);
        }

        /// <summary>Removes count IDs from the index on; returns how many were removed.</summary>
        public int RemoveRange(int index, int count)
        {
            m_ids.RemoveRange(index, count);
            return count;
        }

        public void Clear()
        {
            m_ids.Clear();
        }

        /// <summary>
        /// The selected objects of the layer's vector dataset; null without one. Reading them is the
        /// engine's query, so the result is the dataset's empty recordset.
        /// </summary>
        public Recordset ToRecordset()
        {
            DatasetVector dataset = m_layer.Dataset as DatasetVector;
            return dataset?.GetRecordset(true, CursorType.Static);
        }

        /// <summary>Selects exactly the objects of the recordset.</summary>
        public bool FromRecordset(Recordset recordset)
        {
            if (recordset == null) return false;
            m_ids.Clear();
            recordset.MoveFirst();
            while (!recordset.IsEOF)
            {
                Add(recordset.GetID());
                recordset.MoveNext();
            }
            return true;
        }
    }
}
