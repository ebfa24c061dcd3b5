namespace SuperMap.Data
{
	/// <summary>
	/// Whether the machine can run CUDA computation.
	/// </summary>
	public enum CUDACapability
	{
		Capable,
		NoDevice,
		ComputeCapabilityInsufficient,
		DriverInsufficient,
	}
}
