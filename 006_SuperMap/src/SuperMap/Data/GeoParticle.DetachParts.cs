namespace SuperMap.Data
{
    public partial class GeoParticle
    {
        /// <summary>
        /// Detaches the node animation and the particle systems, which borrow the native
        /// particle's parts; the native particle itself goes with the base.
        /// </summary>
        private void DisposeManagedResources()
        {
            if (m_nodeAnimation != null)
            {
                m_nodeAnimation.ClearHandle();
                m_nodeAnimation = null;
            }
            if (m_ParticleSystems != null)
            {
                m_ParticleSystems.ClearHandle();
                m_ParticleSystems = null;
            }
        }
    }
}
