using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    public partial class PointCloudCacheBuilder
    {
        private string m_outputFolder;

        public unsafe PointCloudCacheBuilder()
        {
            m_pPointCloudBuilder = UGProcessBridge.NewPointCloudCacheBuilder();
            m_pPointCloudSpatialIndex = UGProcessBridge.NewPointCloudSpatialIndex();
            m_pointCloudFileInfo = new PointCloudFileInfo();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        ~PointCloudCacheBuilder()
        {
            Dispose(false);
        }

        /// <summary>Returns the builder to its state before construction: releases the native builder, its index and the self handle.</summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pPointCloudBuilder != null)
            {
                UGProcessBridge.DeletePointCloudCacheBuilder(m_pPointCloudBuilder);
                m_pPointCloudBuilder = null;
            }
            if (m_pPointCloudSpatialIndex != null)
            {
                UGProcessBridge.DeletePointCloudSpatialIndex(m_pPointCloudSpatialIndex);
                m_pPointCloudSpatialIndex = null;
            }
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }

        /// <summary>Folder the cache is written to.</summary>
        public string OutputFolder
        {
            get { return m_outputFolder; }
            set { m_outputFolder = value; }
        }

        /// <summary>Builds the cache of the point files PointCloudInfos describes, from BeginLevel to EndLevel, into OutputFolder.</summary>
        public unsafe bool Build()
        {
            UGPointCloudSpatialIndex* index = m_pPointCloudSpatialIndex;
            if (m_pPointCloudBuilder == null || index == null)
            {
                throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            PointCloudFileInfo info = m_pointCloudFileInfo;
            UGProcessBridge.SetFileFormat(index, info.ListFileName,
                ProcessingConvertor.ToUGPointCloudInfoType(info.PointInfoType),
                ProcessingConvertor.ToUGPointCloudSeparator(info.PointDataSeparator),
                ProcessingConvertor.ToUGPointCloudRGBMode(info.PointDataRGBMode),
                ProcessingConvertor.ToUGPointCloudDataUnit(info.PointDataUnit));
            UGProcessBridge.SetPosition(index, info.Position.X, info.Position.Y, info.Position.Z);
            UGProcessBridge.SetCoordSys(index,
                info.SrcPrjCoordSys == null ? null : info.SrcPrjCoordSys.ugcHandle,
                info.DesPrjCoordSys == null ? null : info.DesPrjCoordSys.ugcHandle,
                (byte)(info.IsTransEnable ? 1 : 0),
                info.CoordSystemTransParameter == null ? null : info.CoordSystemTransParameter.ugcHandle,
                (int)info.CoordSystemTransMethod);
            UGProcessBridge.ClearFiles(index);
#pragma warning disable 612, 618
            List<string> fileNames = info.PointCloudFileNamesArray;
#pragma warning restore 612, 618
            if (fileNames != null)
            {
                foreach (string fileName in fileNames)
                {
                    UGProcessBridge.AddFile(index, string.Empty, fileName);
                }
            }
            if (info.GroupFileNames != null)
            {
                foreach (KeyValuePair<string, List<string>> group in info.GroupFileNames)
                {
                    foreach (string fileName in group.Value)
                    {
                        UGProcessBridge.AddFile(index, group.Key, fileName);
                    }
                }
            }
            UGProcessBridge.SetClassify(index, info.ClassifyArray == null ? null : info.ClassifyArray.ToArray());
            return UGProcessBridge.Build(m_pPointCloudBuilder, index, m_outputFolder) != 0;
        }
    }
}
