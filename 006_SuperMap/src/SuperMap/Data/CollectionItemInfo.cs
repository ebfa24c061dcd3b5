/*
 * Describes one opened data item by name, alias, path, order and a file-type flag. Only the alias
 * can change after construction, and its setter turns null into an empty string.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// 表示打开的数据信息
    /// </summary>
    internal class CollectionItemInfo
    {
        private string m_name;
        private string m_alias;
        private string m_path;
        /// <summary>
        /// Stored as given by the creator. The class does not check its range or whether it is
        /// unique.
        /// </summary>
        private int m_order;
        private bool m_isFileType;

        /// <summary>
        /// No argument is checked or normalised here, so a null alias passed in stays null until
        /// the Alias setter runs.
        /// </summary>
        internal CollectionItemInfo(string name, string alias, string path, int order, bool isFiletype)
        {
            m_name = name;
            m_alias = alias;
            m_path = path;
            m_order = order;
            m_isFileType = isFiletype;
        }

        /// <summary>
        /// 数据名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// 数据集别名
        /// </summary>
        public string Alias
        {
            get
            {
                return m_alias;
            }
            set
            {
                // Once set through this property, Alias is never null. Setting null leaves it as
                // string.Empty.
                if (null == value)
                {
                    value = string.Empty;
                }
                m_alias = value;
            }
        }

        /// <summary>
        /// 打开的路径
        /// </summary>
        public string Path
        {
            get
            {
                return m_path;
            }
        }

        /// <summary>
        /// 数据源顺序
        /// </summary>
        public int Order
        {
            get
            {
                return m_order;
            }
        }

        /// <summary>
        /// 是否为文件类数据源
        /// </summary>
        public bool IsFileType
        {
            get
            {
                return m_isFileType;
            }
        }
    }
}
