/*
 * Holds the three values needed to locate one dataset: its datasource connection info, its name
 * and its type. Each is a plain read-write property with no validation, so callers must fill in
 * the connection info themselves before the dataset can be opened.
 */
namespace SuperMap.Data
{
    ///<summary>
    ///<para>数据集信息类。</para>
    ///<para>该类主要包含了数据集所在的数据源连接信息、数据集名称和数据集类型三个属性。
    ///注意：数据集所在的数据源连接信息必须设置，不然无法打开指定的数据集。</para>
    ///</summary>
    public  class CollectionDatasetInfo
    {
        /// <summary>
        /// Not assigned by the constructor, so it stays null until the DatasourceConnectionInfo
        /// setter is called.
        /// </summary>
        private DatasourceConnectionInfo m_datasourceInfo;
        private string m_strDtName;
        private DatasetType m_nType;
                
        /// <summary>
        /// 构造一个CollectionDatasetInfo，默认数据集名称为""，数据集类型为DatasetType.Unknown。
        /// </summary>
        public CollectionDatasetInfo()
        {
            // Starts as an empty string rather than null, so DatasetName returns null only if a
            // caller assigns null.
            this.m_strDtName = "";
            this.m_nType = DatasetType.Unknown;
        }
        
        #region properties
        /// <summary>
        /// 数据集所在的数据源连接信息。
        /// </summary>
        public SuperMap.Data.DatasourceConnectionInfo DatasourceConnectionInfo
        {
            get
            { 
                return m_datasourceInfo; 
            }
            set
            {
                m_datasourceInfo = value;
            }
        }

        /// <summary>
        /// 数据集名称。
        /// </summary>
        public string DatasetName
        {
            get
            { 
                return m_strDtName; 
            }
            set
            {
                m_strDtName = value;
            }
        }

        /// <summary>
        /// 数据集类型。
        /// </summary>
        public SuperMap.Data.DatasetType DatasetType
        {
            get
            { 
                return m_nType; 
            }
            set
            {
                m_nType = value;
            }
        }
        #endregion 
    }
}
