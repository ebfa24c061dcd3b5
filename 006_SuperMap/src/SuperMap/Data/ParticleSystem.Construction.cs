namespace SuperMap.Data
{
	public partial class ParticleSystem
	{
		/// <summary>
		/// Wraps the engine's particle system; with cloneable set it wraps a copy of it instead.
		/// </summary>
		internal unsafe ParticleSystem(UGC.UGParticleSystem* pUGParticleSystem, bool cloneable)
		{
			m_pUGParticleSystem = cloneable ? UGC.UGParticleSystem.Clone(pUGParticleSystem) : pUGParticleSystem;
		}

		/// <summary>
		/// 根据给定的粒子系统复制一个新的粒子系统。
		/// </summary>
		public unsafe ParticleSystem(ParticleSystem particleSystem)
		{
			if (particleSystem == null)
			{
				throw new System.ArgumentNullException("particleSystem", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			if (particleSystem.m_pUGParticleSystem == null)
			{
				throw new System.ObjectDisposedException("particleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			m_pUGParticleSystem = UGC.UGParticleSystem.Clone(particleSystem.m_pUGParticleSystem);
		}
	}
}
