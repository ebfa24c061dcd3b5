using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class DatasetMosaic
    {
        /// <summary>镶嵌数据集的波段数。</summary>
        public unsafe int BandCount
        {
            get { return UGC.UGDatasetMosaic.GetBandCount((UGC.UGDatasetMosaic*)Handle); }
        }

        private GCHandle m_weakHandle;

        /// <summary>
        /// 把目录下指定扩展名的影像文件加入镶嵌数据集；报告写入 info。
        /// </summary>
        public unsafe bool AddFiles(string[] directoryPaths, string clipFileExtension, ref string info)
        {
            UGC.UGDataset* pDataset = Handle;
            if (directoryPaths == null)
            {
                throw new ArgumentNullException("directoryPaths", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // A null clip extension is sent as an empty string, so the native call never receives
            // null.
            info = UGC.UGDatasetMosaic.AddFiles((UGC.UGDatasetMosaic*)pDataset, directoryPaths, clipFileExtension ?? string.Empty);
            // Success means the engine returned an empty report. A null report or any text counts
            // as failure, and the text stays in info for the caller.
            return info != null && info.Length == 0;
        }

        /// <summary>
        /// 把目录下指定扩展名的影像文件加入镶嵌数据集，并按裁剪文件扩展名匹配裁剪文件。
        /// </summary>
        public bool AddFiles(string directoryPath, string extension, string clipFileExtension)
        {
            // The report is kept locally and then dropped, so only the success flag reaches the
            // caller.
            string info = "";
            return AddFiles(new string[] { directoryPath }, clipFileExtension, ref info);
        }

        /// <summary>
        /// 为镶嵌数据集创建影像金字塔。
        /// </summary>
        public unsafe bool BuildPyramid(PyramidResampleType type, TiffCompressType compressType, bool skipExists)
        {
            // The native side takes both enums as ints and the flag as a byte, 1 for true and 0
            // for false. Any non-zero result means success.
            return UGC.UGDatasetMosaic.BuildPyramid((UGC.UGDatasetMosaic*)Handle, (int)type, (int)compressType, (byte)(skipExists ? 1 : 0)) != 0;
        }

        /// <summary>
        /// 重建镶嵌数据集的轮廓、边界与裁剪区域，返回重建的影像数。
        /// </summary>
        public unsafe int Rebuild(bool isRebuildFootprint, bool isRebuildBoundary, GeoRegion exRegion, bool isRebuildClip, string postfix, bool isAutoContour, bool isExactClip, bool isOverwrite, int tolerance, int clipPixelLength)
        {
            UGC.UGDataset* pDataset = Handle;
            // A null exRegion becomes a null pointer and is not passed to Geometry.HandleOf. A
            // null postfix becomes an empty string below.
            UGC.UGGeometry* pRegion = exRegion == null ? null : Geometry.HandleOf(exRegion, "exRegion");
            return UGC.UGDatasetMosaic.Rebuild((UGC.UGDatasetMosaic*)pDataset, isRebuildFootprint, isRebuildBoundary, pRegion, isRebuildClip, postfix ?? string.Empty, isAutoContour, isExactClip, isOverwrite, tolerance, clipPixelLength);
        }
    }
}
