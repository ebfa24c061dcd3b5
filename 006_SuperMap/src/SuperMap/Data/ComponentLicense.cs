namespace SuperMap.Data
{
    /// <summary>
    /// The chart licence states Toolkit.CheckChartLicenseState records: -1 when no licence
    /// connects, 0 for a trial (or iServer) licence, 1 for an iDesktop chart licence; 2, an
    /// iObjects chart licence, has no name of its own.
    /// </summary>
    internal enum ComponentLicense
    {
        NoLicense = -1,
        Evaluation = 0,
        ActiveLicense = 1,
    }
}
