/*
 * Holds the settings for one point-cloud pyramid build: list file name, position, source and
 * target coordinate systems with transform parameters, data format options, and file lists. All
 * members except Dispose are plain get/set accessors over fields, with no validation or
 * conversion. The list and dictionary getters return the live collections, so callers fill them in
 * place. Dispose only clears the three collections; scalar settings keep their values and the
 * object stays usable.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 点云文件类，用于封装生成点云金字塔的信息。
    /// </summary>
    public class PointCloudFileInfo : IDisposable
    {
        string m_listFileName;//点云模板的列表文件名 
        Point3D m_ptPos;//位置
        PrjCoordSys m_srcPrjCoordSys;//源投影坐标系
        bool m_transEnable;//是否允许转换坐标系
        PrjCoordSys m_desPrjCoordSys;//目标投影坐标系
        CoordSysTransParameter m_coordSysTransParameter; //坐标转换参数
        CoordSysTransMethod m_coordSysTransMethod;// 坐标转换方式
        PointCloudInfoType m_infoType;//文件的数据模式
        DataSeparator m_dataSeparator;//数据的分隔符
        DataRGBMode m_RGBMode;//颜色的rgb模式，默认是255格式的
        DataUnit m_dataUnit;//数据的单位
        List<string> m_listPointCloudFileNames;//点云文件列表
        /// <summary>
        /// Maps each key to its own list of file names; since Dictionary keys are unique, files
        /// sharing a key must go into one list.
        /// </summary>
        Dictionary<string, List<string>> m_GroupFileNames; //点云通用模式需要用到的高程文件和属性模式需要用到的属性文件都是放在此map里面的
        List<int> m_listClassify;//分类,点云通用模式才有的

        /// <summary>
        /// 构造函数
        /// </summary>
        public PointCloudFileInfo()
        {
            // Only the three collections are created here; the string and reference fields start
            // as null, the flag as false, and the enum fields at their zero values.
            m_listPointCloudFileNames = new List<string>();
            m_listClassify = new List<int>();
            m_GroupFileNames = new Dictionary<string, List<string>>();
        }

        private void Initialize()
        {
            // Clears whatever collections the fields currently reference; if a setter stored null
            // in one of them, Clear throws NullReferenceException here.
            m_listPointCloudFileNames.Clear();
            m_listClassify.Clear();
            m_GroupFileNames.Clear();
        }
        /// <summary>
        /// 点云的列表文件名（点云文件模块文件名）
        /// </summary>
        public string ListFileName
        {
            get
            {
                return m_listFileName;
            }
            set
            {
                m_listFileName = value;
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public Point3D Position
        {
            get
            {
                return m_ptPos;
            }
            set
            {
                m_ptPos = value;
            }
        }

        /// <summary>
        /// 源投影坐标系
        /// </summary>
        public PrjCoordSys SrcPrjCoordSys
        {
            get
            {
                return m_srcPrjCoordSys;
            }
            set
            {
                m_srcPrjCoordSys = value;
            }
        }


        /// <summary>
        ///  是否允许转换坐标系
        /// </summary>
        public bool IsTransEnable
        {
            get
            {
                return m_transEnable;
            }
            set
            {
                m_transEnable = value;
            }
        }

        /// <summary>
        /// 目标投影坐标系
        /// </summary>
        public PrjCoordSys DesPrjCoordSys
        {
            get
            {
                return m_desPrjCoordSys;
            }
            set
            {
                m_desPrjCoordSys = value;
            }
        }

        /// <summary>
        /// 坐标转换参数
        /// </summary>
        public CoordSysTransParameter CoordSystemTransParameter
        {
            get
            {
                return m_coordSysTransParameter;
            }
            set
            {
                m_coordSysTransParameter = value;
            }
        }

        /// <summary>
        /// 坐标转换方式
        /// </summary>
        public CoordSysTransMethod CoordSystemTransMethod
        {
            get
            {
                return m_coordSysTransMethod;
            }
            set
            {
                m_coordSysTransMethod = value;
            }
        }

        /// <summary>
        /// 文件的数据模式
        /// </summary>
        public PointCloudInfoType PointInfoType
        {
            get
            {
                return m_infoType;
            }
            set
            {
                m_infoType = value;
            }
        }

        /// <summary>
        ///  文件的数据分隔符
        /// </summary>
        public DataSeparator PointDataSeparator
        {
            get
            {
                return m_dataSeparator;
            }
            set
            {
                m_dataSeparator = value;
            }
        }

        /// <summary>
        /// 颜色的rgb模式，默认是255格式的
        /// </summary>
        public DataRGBMode PointDataRGBMode
        {
            get
            {
                return m_RGBMode;
            }
            set
            {
                m_RGBMode = value;
            }
        }

        /// <summary>
        /// 数据的单位
        /// </summary>
        public DataUnit PointDataUnit
        {
            get
            {
                return m_dataUnit;
            }
            set
            {
                m_dataUnit = value;
            }
        }

        /// <summary>
        /// 点云文件列表
        /// </summary>
        [Obsolete]
        public List<string> PointCloudFileNamesArray
        {
            get
            {
                // Returns the stored list itself, so edits made by the caller change this object
                // directly.
                return m_listPointCloudFileNames;
            }
            set
            {
                // Replaces the reference without clearing the old list, so a caller that still
                // holds the old list keeps its contents.
                m_listPointCloudFileNames = value;
            }
        }

        /// <summary>
        /// 点云文件列表
        /// </summary>
        public Dictionary<string, List<string>> GroupFileNames
        {
            get
            {
                // Returns the live dictionary; callers add groups by editing it in place rather
                // than through a setter.
                return m_GroupFileNames;
            }
            set
            {
                m_GroupFileNames = value;
            }
        }

        /// <summary>
        /// 分类
        /// </summary>
        public List<int> ClassifyArray
        {
            get
            {
                // Returns the live list of classification values, not a copy.
                return m_listClassify;
            }
            set
            {
                m_listClassify = value;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">表示是否主动调用释放方法。true 表示是主动调用</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only explicit disposal clears the collections; with disposing false nothing
                // happens, since no native state is held.
                Initialize();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Calls Dispose(true) first and then suppresses finalization; no accessor checks for
            // disposal, so the object can be refilled and reused afterwards.
            GC.SuppressFinalize(this);
        }
    }
} 
