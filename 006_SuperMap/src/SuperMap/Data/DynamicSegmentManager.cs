/*
 * Removes dynamic segmentation info from one vector dataset, or from every one in a datasource, by
 * passing the object's handles to a UGC_API200 call and converting its result to a bool. The
 * single-dataset path reaches the handle manager through the dataset's owning datasource and also
 * passes the dataset's own handle. The datasource-wide path needs only the handle manager. Neither
 * method keeps any state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

namespace SuperMap.Data
{
    /// <summary>
    /// 动态分段数据管理类
    /// </summary>
    public unsafe class DynamicSegmentManager
    {
        /// <summary>
        /// 移除指定的动态分段数据集的动态分段信息。
        /// </summary>
        ///<example>
        /// 以下示例显示如何移除动态分段数据集的动态分段信息
        /// <code>
        /// Datasource datasource = null;
        /// DynamicSegmentManager.RemoveDynamicSegmentInfos(datasource.Datasets["dynamicDataset"]);
        /// </code>
        /// </example>
        /// <param name="dynamicDataset">指定的动态分段数据集</param>
        public static bool RemoveDynamicSegmentInfos(DatasetVector dynamicDataset)
        {
            // A null dataset returns false instead of throwing, unlike the datasource-wide method
            // below.
            if (dynamicDataset == null)
            {
                return false;
            }

            // A dataset without an owning datasource is reported as disposed, since the call needs
            // that datasource's handle manager.
            if (dynamicDataset.Datasource == null)
            {
                throw new ObjectDisposedException("DynamicSegmentManager", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // For a numeric result, Convert.ToBoolean turns zero into false and any other value
            // into true.
            return Convert.ToBoolean(UGDataMethod.UGCAPI200.UGC_API200_DynamicSegment_RemoveInfos(dynamicDataset.Datasource.RelationManager.HandleManager,dynamicDataset.handleDataset));
        }

        /// <summary>
        /// 移除指定数据源下所有的动态分段数据集的动态分段信息。
        /// </summary>
        ///<example>
        /// 以下示例显示如何移除数据源下所有动态分段数据集的动态分段信息
        /// <code>
        /// Datasource datasource = null;
        /// DynamicSegmentManager.RemoveAllDynamicSegmentInfos(datasource);
        /// </code>
        /// </example>
        /// <param name="targetDatasource">指定的数据源对象</param>
        public static bool RemoveAllDynamicSegmentInfos(Datasource targetDatasource)
        {
            // A null datasource throws ObjectDisposedException rather than returning false.
            if (targetDatasource == null)
            {
                throw new ObjectDisposedException("DynamicSegmentManager", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Only the handle manager is passed, so the call targets the whole datasource rather
            // than a single dataset.
            return Convert.ToBoolean(UGDataMethod.UGCAPI200.UGC_API200_DynamicSegment_RemoveAllInfos(targetDatasource.RelationManager.HandleManager));
        }
    }
}
