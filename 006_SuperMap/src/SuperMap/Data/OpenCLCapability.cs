namespace SuperMap.Data
{
	/// <summary>
	/// Whether the machine can run OpenCL computation.
	/// </summary>
	public enum OpenCLCapability
	{
		Capable,
		NoPlatform,
		NoDevice,
		DriverInsufficient,
	}
}
