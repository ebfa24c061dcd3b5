namespace SuperMap.Data
{
    public partial class Mesh
    {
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
            this.m_pMesh = null;
        }
    }
}
