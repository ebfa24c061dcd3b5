/*
 * Abstract base for the path-analysis settings that MapMatching accepts. Its subclasses must load
 * their network data on request and expose the network dataset.
 */
using SuperMap.Data;
using System.Runtime.InteropServices;
using GeoComponents;


namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>路径分析通用设置，可以获取路径分析设置中的数据集。目前支持两种情况的路径分析设置：TransportationPathAnalystSetting 和 SSCPathAnalystSetting。</para>
    /// </summary>
    public abstract class PathAnalystSetting
    {
        public PathAnalystSetting()
        {
        }

        /// <summary>
        /// Returns whether loading succeeded; the MapMatching.PathAnalystSetting setter calls it
        /// and rejects the setting with an ArgumentException when it returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal abstract bool Load();

        /// <summary>
        /// <para>获取网络分析的网络数据集，如果返回null，则内部网络数据集无效。</para>
        /// </summary>
        /// <returns>路径分析的网络数据集。</returns>
        public abstract DatasetVector GetNetworkDataset();
    }
}
