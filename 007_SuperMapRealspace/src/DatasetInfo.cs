/*
 * Read-only holder built internally from an ID range and a dataset name; both are set once, and
 * only the name is exposed as a property.
 */
using System;

namespace SuperMap.Realspace
{
    public class DatasetInfo
    {
        private ValueType m_IDRange;
        private string m_DatasetName;

        internal DatasetInfo(ValueType IDRange, string datasetName)
        {
            m_DatasetName = datasetName;
            m_IDRange = IDRange;
        }

        /// <summary>
        /// 数据集的名字。
        /// </summary>
        public string DatasetName
        {
            get
            {
                return m_DatasetName;
            }
        }
    }
}
