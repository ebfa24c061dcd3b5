using System;

namespace SuperMap.Data
{
    public unsafe partial class Meshes
    {
        // One wrapper for each mesh of the model, in the model's order.
        private void ReSetItemsList()
        {
            // Every wrapper handed out earlier is detached, and the list is rebuilt from the
            // model. Positions shift after an insert or a removal, so wrappers are never kept
            // across one.
            foreach (Mesh mesh in m_meshes)
            {
                mesh.ClearHandle();
            }
            m_meshes.Clear();
            // The model is the only source of truth: the count and the order come from it, not
            // from the old list.
            int count = UGC.UGGeoModel.GetMeshCount(m_pGeoModel);
            for (int i = 0; i < count; i++)
            {
                m_meshes.Add(Mesh.CreateUGCManagedIntance(UGC.UGGeoModel.GetMeshAt(m_pGeoModel, i), UGC.UGGeoModel.GetMeshMaterialAt(m_pGeoModel, i)));
            }
        }

        /// <summary>在指定位置插入网格的副本。</summary>
        public void Insert(int index, Mesh mesh)
        {
            if (m_pGeoModel == null)
            {
                throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (mesh == null)
            {
                throw new ArgumentNullException("mesh");
            }
            // Index may equal Count, which appends the mesh at the end.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            UGC.UGGeoModel.InsertMesh(m_pGeoModel, index, mesh.ugcHandle);
            ReSetItemsList();
        }

        /// <summary>移除指定位置的网格。</summary>
        public bool Remove(int index)
        {
            if (m_pGeoModel == null)
            {
                throw new ObjectDisposedException("Meshes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Unlike Insert, an index equal to Count is out of range here. On success this method
            // always returns true; it never returns false.
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            UGC.UGGeoModel.RemoveMesh(m_pGeoModel, index);
            ReSetItemsList();
            return true;
        }
    }
}
