/*
 * Holds one failure record for a dataset: its name, its alias and an error message. The values are
 * set once by the internal constructor and are only read after that.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// 错误信息
    /// </summary>
    internal class CollectionErrorInfo
    {
        private string m_name;
        private string m_alias;
        private string m_info;

        /// <summary>
        /// Arguments are stored exactly as given, nulls included. No member changes them later.
        /// </summary>
        internal CollectionErrorInfo(string name, string alias, string info)
        {
            m_name = name;
            m_alias = alias;
            m_info = info;
        }

        /// <summary>
        /// 数据集名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// 别名
        /// </summary>
        public string Alias
        {
            get
            {
                return m_alias;
            }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo
        {
            get
            {
                return m_info;
            }
        }
    }
}
