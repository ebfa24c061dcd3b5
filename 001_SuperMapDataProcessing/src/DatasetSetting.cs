/*
 * Holds the options for one input dataset in a cache build: a vector dataset, a category field
 * name, a user ID field name, the attribute field names to keep and a vertex weight mode. Every
 * value is a plain field behind a property, and nothing is validated except that FieldNames
 * ignores null. Dispose only drops the held references.
 */
using System;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// DatasetSetting DatasetList中数据集的类包含数据集数据源名称，InfoField信息字段名称，UserIDField用户ID字段名称等属性
    /// </summary>
    public class DatasetSetting : IDisposable
    {
        /// <summary>
        /// Held by reference only: DisposeUnmanaged sets it to null but never disposes the dataset,
        /// so the caller still owns it.
        /// </summary>
        DatasetVector m_Dataset;//传入数据集
        string m_strCategory;//用来做共面削减过程中分类信息
        string m_strUserIDField;
        string[] m_arrFieldNames;
        /// <summary>
        /// Keeps the enum's default value until it is set; no property here checks it.
        /// </summary>
        VertexWeightMode m_eVertexWeightMode;
        /// <summary>
        /// DatasetSetting类的构造函数
        /// </summary>
        public DatasetSetting()
        {
            m_Dataset = null;
            // The default attribute list has a single entry, "Save_All_Attribute", so FieldNames
            // is non-null from construction until disposal.
            m_arrFieldNames = new string[1] { "Save_All_Attribute" };
        }

        private void DisposeUnmanaged()
        {
            m_Dataset = null;
            m_arrFieldNames = null;
        }

        /// <summary>
        /// 获取或设置建立金字塔的原始数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_Dataset;
            }
            set
            {
                m_Dataset = value;
            }
        }
        /// <summary>
        /// 获取或设置做顶点权值的可选字段
        /// </summary>
        public string CategoryField
        {
            get
            {
                return m_strCategory;
            }
            set
            {
                m_strCategory = value;
            }
        }
        /// <summary>
        /// 获取或设置创建缓存保存属性类型时传入数据集的UserIDField字段
        /// </summary>
        public string UserIDField
        {
            get
            {
                return m_strUserIDField;
            }
            set
            {
                m_strUserIDField = value;
            }
        }
        /// <summary>
        /// 获取或设置传入的需要保存的属性
        /// </summary>
        public string[] FieldNames
        {
            set
            {
                // A null assignment is ignored and the previous array stays. A non-null array is
                // stored by reference, so later changes the caller makes to that array show
                // through this property.
                if (value != null)
                {
                    m_arrFieldNames = null;
                    m_arrFieldNames = new string[value.Length];
                    m_arrFieldNames = value;
                }
            }
            get
            {
                return m_arrFieldNames;
            }

        }
        /// <summary>
        /// 设置以及获取顶点权值依据
        /// </summary>
        public VertexWeightMode VertexWeightMode
        {
            get
            {
                return m_eVertexWeightMode;
            }
            set
            {
                m_eVertexWeightMode = value;
            }
        }
        /// <summary>
        /// 释放 DatasetSetting 占用的非托管资源，由 SuperMap.Data.Processing.DatasetSetting 类的 Dispose 方法所调用
        /// </summary>
        /// <param name="disposing">若运行时经由 Dispose 方法调用此函数，则为 true</param>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing happens. This class has no finalizer, so only an
            // explicit Dispose() reaches DisposeUnmanaged.
            if (disposing)
            {
                DisposeUnmanaged();
            }

        }
        /// <summary>
        /// 释放 DatasetSetting 实例所占用的资源，包括托管对象和非托管对象
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
