namespace SuperMap.Realspace
{
    /// <summary>
    /// 【官方类说明】
    /// 场景优化建议检测的各项规则。
    /// </summary>
    internal class RuleObject
    {
        /// <summary>
        /// Empty by default; each rule overrides this and reports through Toolkits.WriteInfo.
        /// </summary>
        internal virtual void Check(Scene scene) { }
    }
}
