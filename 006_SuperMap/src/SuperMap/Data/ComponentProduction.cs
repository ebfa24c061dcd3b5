namespace SuperMap.Data
{
    /// <summary>
    /// The product editions Toolkit.CurrentProduction is compared with, in the order the callers
    /// first name them.
    /// </summary>
    internal enum ComponentProduction
    {
        ULT,
        BASIC,
        DEVELOP,
    }
}
