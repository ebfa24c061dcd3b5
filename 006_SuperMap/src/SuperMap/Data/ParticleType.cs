namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of particle effect.
	/// </summary>
	public enum ParticleType
	{
		Fountain,
		Rain,
		Snow,
		Smoke,
		Traffic,
		Fireworks,
		Galaxy,
		Snake,
		Fire,
		None,
	}
}
