namespace SuperMap.Data
{
    public partial class Mesh
    {
        /// <summary>根据给定的网格复制一个新的网格，材质一并复制。</summary>
        public unsafe Mesh(Mesh mesh)
        {
            if (mesh == null)
            {
                throw new System.ArgumentNullException("mesh");
            }
            if (mesh.m_pMesh == null)
            {
                throw new System.ObjectDisposedException("mesh", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            m_pMesh = UGC.UGMesh.Clone(mesh.m_pMesh);
            // The material is copied through its own copy constructor, so the two meshes do not
            // share a material wrapper.
            m_material = mesh.m_material == null ? null : new Material(mesh.m_material);
            m_isDisposable = false;
        }

        /// <summary>
        /// Detaches the material wrapper and the borrowed native mesh.
        /// </summary>
        private unsafe void InternalDispose()
        {
            if (this.m_material != null)
            {
                this.m_material.ClearHandle();
                this.m_material = null;
            }
            // The native mesh is only forgotten here, not freed.
            this.m_pMesh = null;
        }
    }
}
