/*
 * Holds the point dataset of stops and the names of its stop ID, name and alias fields. Setters
 * and constructors store values unchecked, and Check validates them, throwing on the first
 * problem. Check requires a Point dataset, a stop ID field that exists and is Int32 or Int64, and
 * a name field that exists; the alias field is optional.
 */
using System;
using System.Text;
using SuperMap.Data;
namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// 站点数据集参数类
    /// </summary>
    public class StopSetting
    {
        #region 私有变量
        private DatasetVector m_dataset;
        private string m_nameField;
        private string m_aliasField;
        private string m_stopIDField;
        #endregion
        #region 私有函数
        /// <summary>
        /// 站点数据集参数进行检查
        /// </summary>
        internal void Check()
        {
            DatasetVector dataset = m_dataset;
            if (null == dataset)
            {
                throw new ArgumentNullException("m_dataset", RS.GetString(RS.ArgumentIsNull));
            }
            // Only a Point dataset passes here.
            if (dataset.Type != DatasetType.Point)
            {
                throw new ArgumentException(RS.GetString(RS.TrafficTransferAnalystDatasetTypeMustBeLine), "m_dataset");
            }
            // A null, empty or whitespace-only name fails before any lookup, so "  " throws
            // ArgumentNullException instead of being searched for.
            if (null == m_stopIDField || 0 == m_stopIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_stopIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_dataset.FieldInfos.IndexOf(m_stopIDField) == -1)
            {
                throw new ArgumentNullException("m_stopIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            // The name field must exist, but its type is not checked.
            if (null == m_nameField || 0 == m_nameField.Trim().Length)
            {
                throw new ArgumentNullException("m_nameField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_dataset.FieldInfos.IndexOf(m_nameField) == -1)
            {
                throw new ArgumentNullException("m_nameField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            // 别名字段应该是非必须的
            if (!String.IsNullOrEmpty(m_aliasField) && m_dataset.FieldInfos.IndexOf(m_aliasField) == -1)
            {
                // Reached only when a non-empty alias name is missing from the dataset. Null or ""
                // skips this test, but a whitespace-only name is looked up as given.
                throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "m_aliasField");
            }
            // The type test runs last, after the stop ID name has been proven present; for
            // example, a Double stop ID field fails here only after the name and alias checks
            // pass.
            if (m_dataset.FieldInfos[m_stopIDField].Type != FieldType.Int32
                && m_dataset.FieldInfos[m_stopIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_stopIDField");
            }
        }
        #endregion
        #region 公共函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public StopSetting(StopSetting stopSetting)
        {
            // Copies the dataset reference and the three names without validation, so the copy
            // shares the same dataset object as the source.
            this.m_dataset = stopSetting.m_dataset;
            this.m_nameField = stopSetting.m_nameField;
            this.m_aliasField = stopSetting.m_aliasField;
            this.m_stopIDField = stopSetting.m_stopIDField;
        }

        public StopSetting()
        {
            // With a null dataset and empty names, Check throws on a new instance at the dataset
            // test, before any field name is examined.
            this.m_dataset = null;
            this.m_nameField = this.m_aliasField = this.m_stopIDField = "";
        }
        #endregion
        #region 类属性

        /// <summary>
        /// 获取或设置交通换乘分析中站点数据集参数的数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_dataset;
            }
            set
            {
                m_dataset = value;
            }
        }

        /// <summary>
        /// 获取或设置交通换乘分析中站点数据集参数的数据集的名称字段
        /// </summary>
        public string NameField
        {
            get
            {
                return m_nameField;
            }
            set
            {
                m_nameField = value;
            }
        }

        /// <summary>
        /// 获取或设置交通换乘分析中站点数据集参数的数据集的别名字段
        /// </summary>
        public string AliasField
        {
            get
            {
                return m_aliasField;
            }
            // Setting null or "" leaves the alias unchecked by Check; any other value must name an
            // existing field.
            set
            {
                m_aliasField = value;
            }
        }

        /// <summary>
        /// 获取或设置交通换乘分析中站点数据集参数的数据集的站点对象ID字段
        /// </summary>
        public string StopIDField
        {
            get
            {
                return m_stopIDField;
            }
            set
            {
                m_stopIDField = value;
            }
        }
        #endregion

    }
}
