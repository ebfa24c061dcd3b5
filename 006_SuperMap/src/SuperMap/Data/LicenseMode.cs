namespace SuperMap.Data
{
    /// <summary>
    /// 许 可 模 式
    /// </summary>
    public enum LicenseMode
    {
        /// <summary>
        ///硬件锁:使用序列号结合加密狗检测时获得的硬件锁信息,获取设备的唯一性识别。
        /// </summary>
        HardwareKey = 1,
        /// <summary>
        ///无许可证 
        /// </summary>
        NoLicense = 0,
        /// <summary>
        ///试用版
        /// </summary>
        TrialVersion = 2,
        /// <summary>
        ///网卡：使用计算机的MAC地址作为标识，绑定机器。
        /// </summary>
        NetworkCard = 3,
        /// <summary>
        ///计算机名：使用计算机名作为标识,绑定机器。注意每台设备上的计算机名应该有唯一性。
        /// </summary>
        ComputerName = 4
    }
}
