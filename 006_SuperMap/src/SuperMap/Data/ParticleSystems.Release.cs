namespace SuperMap.Data
{
    public partial class ParticleSystems
    {
        /// <summary>
        /// Detaches every particle system wrapper and the borrowed native effect.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            if (this.m_ParticleSystemList != null)
            {
                foreach (ParticleSystem system in this.m_ParticleSystemList)
                {
                    system.ClearHandle();
                }
                // The list is emptied so a repeated call detaches nothing twice.
                this.m_ParticleSystemList.Clear();
            }
            // The native effect is only forgotten, not freed.
            this.m_pUGParticleEffect = null;
        }

        private void DisposeUnmanaged()
        {
            // Disposal only detaches; nothing native is freed here.
            this.ClearHandle();
        }
    }
}
