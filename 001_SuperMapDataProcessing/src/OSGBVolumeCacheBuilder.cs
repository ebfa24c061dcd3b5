/*
 * Holds the pre-build steps that the build methods call in order: loading the dataset into the
 * native builder, then checking that the OSGB file exists.
 */
using System;
using System.Text;
using System.IO;

using UGC;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 体数据缓存创建类。
    /// </summary>
    public unsafe partial class OSGBVolumeCacheBuilder : IDisposable
    {
        #region 方法

        private void ProcessDataset()
        {
            if (m_dataset != null && m_dataset.ugcHandle != null)
            {
                Module1.SetDataset(m_pUGCacheBuilder, (UGC.UGDatasetRaster*)m_dataset.ugcHandle);
            }
            else
                throw new InvalidOperationException(RS.GetString(RS.CacheBuilder_InvalidDataset));
        }

        private void CheckParam()
        {
            // File.Exists returns false for a missing path, an empty string or a directory, so
            // each of these throws here.
            if (!File.Exists(OSGBFile))
            {
                throw new InvalidOperationException(RS.GetString(RS.DirectoryNotFound));
            }
        }
        #endregion
    }
}
