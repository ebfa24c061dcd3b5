/*
 * Holds the settings for three datasets used in transfer relations: a tabular dataset that links
 * line IDs to stop IDs, with an optional serial-number field, a line dataset of station exits, and
 * a network dataset of exit paths together with its child node dataset. The setters and both
 * constructors store values without any checks. Validation happens only in CheckStopLine,
 * CheckStopExit and CheckNetwork, each of which covers one dataset and its field names and throws
 * on the first problem it finds. All fields a check reads must therefore be set before it is
 * called, and a new instance fails all three checks until then.
 */
using System;
using System.Text;
using SuperMap.Data;
namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// 换乘关系数据集参数设置类
    /// </summary>
    public class RelationSetting
    {

        #region 私有变量
        //线站数据集参数变
        private DatasetVector m_dataset;
        /// <summary>
        /// Names a field of m_dataset; CheckStopLine requires it to exist there and to be Int32 or
        /// Int64.
        /// </summary>
        private string m_lineIDField;
        private string m_stopIDField;
        /// <summary>
        /// Optional: a null, empty or whitespace-only name skips both of its checks in
        /// CheckStopLine.
        /// </summary>
        private string m_serialNumField;
        //站出口数据集参变量
        private string m_exitIDField;
        /// <summary>
        /// Names a field of m_datasetPath that CheckStopExit requires to exist and to be Int32 or
        /// Int64, the same as the exit ID field.
        /// </summary>
        private string m_stationIDField;
        private string m_exitNameCField;
        private string m_exitNamePYField;
        /// <summary>
        /// Holds the station-exit dataset, which CheckStopExit requires to be of Line type.
        /// </summary>
        private DatasetVector m_datasetPath;
        //出口网络数据集
        private DatasetVector m_datasetNetwork;
        private string m_nodeIDField;
        private string m_edgeIDField;
        /// <summary>
        /// The from-node and to-node fields are looked up in m_datasetNetwork itself and must be
        /// Int32 or Int64 there.
        /// </summary>
        private string m_fNodeIDField;
        private string m_tNodeIDField;
        #endregion

        #region 私有函数
        /// <summary>
        /// 站―线数据集参数检查
        /// </summary>
        internal void CheckStopLine()
        {
            // The local copy is used only for the null and type tests; the field lookups that
            // follow read m_dataset directly.
            DatasetVector dataset = m_dataset;
            if (null == dataset)
            {
                throw new ArgumentNullException("m_dataset", RS.GetString(RS.ArgumentIsNull));
            }
            // Only a Tabular dataset passes here.
            if (dataset.Type != DatasetType.Tabular)
            {
                throw new ArgumentException(RS.GetString(RS.TrafficTransferAnalystDatasetTypeMustBeLine), "m_dataset");
            }
            // A name that is null, empty or only whitespace fails before any lookup, so "  "
            // throws ArgumentNullException instead of being searched for.
            if (null == m_lineIDField || 0 == m_lineIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_lineIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            // Existence is tested before the type test further down, so FieldInfos is indexed only
            // with a name it contains.
            if (m_dataset.FieldInfos.IndexOf(m_lineIDField) == -1)
            {
                throw new ArgumentNullException("m_stopIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            if (null == m_stopIDField || 0 == m_stopIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_stopIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_dataset.FieldInfos.IndexOf(m_stopIDField) == -1)
            {
                throw new ArgumentNullException("m_stopIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            // Both ID fields must be Int32 or Int64; any other field type is rejected even when
            // the name exists.
            if (m_dataset.FieldInfos[m_lineIDField].Type != FieldType.Int32
                && m_dataset.FieldInfos[m_lineIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_lineIDField");
            }
            if (m_dataset.FieldInfos[m_stopIDField].Type != FieldType.Int32
                && m_dataset.FieldInfos[m_stopIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_stopIDField");
            }
            // Only a non-blank serial-number name is checked, first for existence and then for an
            // Int32 or Int64 type; the type test repeats the blank guard so a blank name never
            // reaches the FieldInfos indexer.
            if (null != m_serialNumField && m_serialNumField.Trim().Length != 0
                && m_dataset.FieldInfos.IndexOf(m_serialNumField) == -1)
            {
                throw new ArgumentNullException("m_serialNumField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            if (null != m_serialNumField && m_serialNumField.Trim().Length > 0
                && m_dataset.FieldInfos[m_serialNumField].Type != FieldType.Int32
                && m_dataset.FieldInfos[m_serialNumField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_serialNumField");
            }
        }

        /// <summary>
        /// 站-出口数据集参数检查
        /// </summary>
        internal void CheckStopExit()
        {
            DatasetVector dataset = m_datasetPath;
            if (null == dataset)
            {
                throw new ArgumentNullException("m_datasetPath", RS.GetString(RS.ArgumentIsNull));
            }
            // The exit dataset must be a Line dataset.
            if (dataset.Type != DatasetType.Line)
            {
                throw new ArgumentException(RS.GetString(RS.TrafficTransferAnalystDatasetTypeMustBeLine), "m_datasetPath");
            }
            if (null == m_stationIDField || 0 == m_stationIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_stationIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_datasetPath.FieldInfos.IndexOf(m_stationIDField) == -1)
            {
                throw new ArgumentNullException("m_stationIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            if (null == m_exitIDField || 0 == m_exitIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_exitIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_datasetPath.FieldInfos.IndexOf(m_exitIDField) == -1)
            {
                throw new ArgumentNullException("m_exitIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            // The Chinese-name field must exist, but unlike the two ID fields its type is not
            // checked.
            if (null == m_exitNameCField || 0 == m_exitNameCField.Trim().Length)
            {
                throw new ArgumentNullException("m_exitNameCField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_datasetPath.FieldInfos.IndexOf(m_exitNameCField) == -1)
            {
                throw new ArgumentNullException("m_exitNameCField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            // Both type tests run only after all three required names have been proven present.
            if (m_datasetPath.FieldInfos[m_exitIDField].Type != FieldType.Int32
                && m_datasetPath.FieldInfos[m_exitIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_exitIDField");
            }
            if (m_datasetPath.FieldInfos[m_stationIDField].Type != FieldType.Int32
                && m_datasetPath.FieldInfos[m_stationIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_stationIDField");
            }
            // 拼音字段也应该是非必须
            if (!String.IsNullOrEmpty(m_exitNamePYField)
                && m_datasetPath.FieldInfos.IndexOf(m_exitNamePYField) == -1)
            {
                // Reached only for a non-empty PY name field that is missing from the dataset. A
                // whitespace-only name is not treated as blank here and is looked up as given, and
                // no type test follows for this field.
                throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "m_exitNamePYField");
            }
        }

        /// <summary>
        /// 出口网络数据集参数检查
        /// </summary>
        internal void CheckNetwork()
        {
            DatasetVector dataset = m_datasetNetwork;
            if (null == dataset)
            {
                throw new ArgumentNullException("m_datasetNetwork", RS.GetString(RS.ArgumentIsNull));
            }
            // Only a Network dataset passes here.
            if (dataset.Type != DatasetType.Network)
            {
                throw new ArgumentException(RS.GetString(RS.TrafficTransferAnalystDatasetTypeMustBeNetwork), "m_datasetPath");
            }
            // The edge, from-node and to-node fields are each checked in turn for a non-blank
            // name, existence and an integer type, so the first failing field in that order is the
            // one reported.
            if (null == m_edgeIDField || 0 == m_edgeIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_edgeIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_datasetNetwork.FieldInfos.IndexOf(m_edgeIDField) == -1)
            {
                throw new ArgumentNullException("m_edgeIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            if (m_datasetNetwork.FieldInfos[m_edgeIDField].Type != FieldType.Int32
                && m_datasetNetwork.FieldInfos[m_edgeIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_edgeIDField");
            }
            if (null == m_fNodeIDField || 0 == m_fNodeIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_fNodeIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_datasetNetwork.FieldInfos.IndexOf(m_fNodeIDField) == -1)
            {
                throw new ArgumentNullException("m_fNodeIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            if (m_datasetNetwork.FieldInfos[m_fNodeIDField].Type != FieldType.Int32
                && m_datasetNetwork.FieldInfos[m_fNodeIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_fNodeIDField");
            }
            if (null == m_tNodeIDField || 0 == m_tNodeIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_tNodeIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            if (m_datasetNetwork.FieldInfos.IndexOf(m_tNodeIDField) == -1)
            {
                throw new ArgumentNullException("m_tNodeIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            if (m_datasetNetwork.FieldInfos[m_tNodeIDField].Type != FieldType.Int32
                && m_datasetNetwork.FieldInfos[m_tNodeIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_tNodeIDField");
            }
            if (null == m_nodeIDField || 0 == m_nodeIDField.Trim().Length)
            {
                throw new ArgumentNullException("m_nodeIDField", RS.GetString(RS.StringIsNullOrEmpty));
            }
            // The node ID field is checked last and is looked up in the network's ChildDataset, so
            // it must exist in the node dataset rather than in the network dataset that holds the
            // other three names.
            if (m_datasetNetwork.ChildDataset.FieldInfos.IndexOf(m_nodeIDField) == -1)
            {
                throw new ArgumentNullException("m_nodeIDField", RS.GetString(RS.SpecifiedNameNotExist));
            }
            if (m_datasetNetwork.ChildDataset.FieldInfos[m_nodeIDField].Type != FieldType.Int32
                && m_datasetNetwork.ChildDataset.FieldInfos[m_nodeIDField].Type != FieldType.Int64)
            {
                throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_nodeIDField");
            }
        }
        #endregion
        #region 公共函数

        /// <summary>
        /// Copies field by field without validation. The strings and the three dataset references
        /// are copied, so both instances share the same dataset objects, while setters on one
        /// instance do not change the other.
        /// </summary>
        public RelationSetting(RelationSetting relationSetting
            )
        {
            this.m_dataset = relationSetting.m_dataset;
            this.m_lineIDField = relationSetting.m_lineIDField;
            this.m_stopIDField = relationSetting.m_stopIDField;
            this.m_serialNumField = relationSetting.m_serialNumField;
            this.m_exitIDField = relationSetting.m_exitIDField;
            this.m_stationIDField = relationSetting.m_stationIDField;
            this.m_exitNameCField = relationSetting.m_exitNameCField;
            this.m_exitNamePYField = relationSetting.m_exitNamePYField;
            this.m_datasetPath = relationSetting.m_datasetPath;
            this.m_datasetNetwork = relationSetting.m_datasetNetwork;
            this.m_nodeIDField = relationSetting.m_nodeIDField;
            this.m_edgeIDField = relationSetting.m_edgeIDField;
            this.m_fNodeIDField = relationSetting.m_fNodeIDField;
            this.m_tNodeIDField = relationSetting.m_tNodeIDField;
        }

        /// <summary>
        /// Every field name starts as an empty string and every dataset as null, so each check
        /// throws ArgumentNullException on a new instance until its dataset and required names are
        /// set. The optional serial-number and PY names may stay empty.
        /// </summary>
        public RelationSetting()
        {
            this.m_dataset = null;
            this.m_lineIDField = this.m_stopIDField = this.m_serialNumField = this.m_exitIDField =
            this.m_stationIDField = this.m_exitNameCField = this.m_exitNamePYField =
            this.m_edgeIDField = this.m_nodeIDField = this.m_tNodeIDField = this.m_fNodeIDField = "";
            this.m_datasetPath = null;
            this.m_datasetNetwork = null;
        }
        #endregion
        #region 类属性

        /// <summary>
        /// 获取或设置线站的数据集参数
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_dataset;
            }
            // Any value is accepted, including null or a non-tabular dataset; it is rejected only
            // later, by CheckStopLine.
            set
            {
                m_dataset = value;
            }
        }

        /// <summary>
        /// 获取或设置线站的数据集参数的线ID字段
        /// </summary>
        public string LineIDField
        {
            get
            {
                return m_lineIDField;
            }
            set
            {
                m_lineIDField = value;
            }
        }

        /// <summary>
        /// 获取或设置线站的数据集参数的站点对象ID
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

        /// <summary>
        /// 获取或设置线站的数据集参数的站点序号
        /// </summary>
        public string SerialNumField
        {
            get
            {
                return m_serialNumField;
            }
            // Setting null or a blank name turns off the serial-number checks in CheckStopLine.
            set
            {
                m_serialNumField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的出口ID
        /// </summary>
        public string ExitIDField
        {
            get
            {
                return m_exitIDField;
            }
            set
            {
                m_exitIDField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的站点标识ID
        /// </summary>
        public string StationIDField
        {
            get
            {
                return m_stationIDField;
            }
            set
            {
                m_stationIDField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的出口中文名称
        /// </summary>
        public string ExitNameCField
        {
            get
            {
                return m_exitNameCField;
            }
            set
            {
                m_exitNameCField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的出口拼音名称
        /// </summary>
        public string ExitNamePYField
        {
            get
            {
                return m_exitNamePYField;
            }
            // Setting null or "" skips this field's check in CheckStopExit; any other value must
            // name an existing field, of any type.
            set
            {
                m_exitNamePYField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的数据集
        /// </summary>
        public DatasetVector DatasetPath
        {
            get
            {
                return m_datasetPath;
            }
            // CheckStopExit later requires this to be non-null and of Line type.
            set
            {
                m_datasetPath = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的网络数据集
        /// </summary>
        public DatasetVector DatasetNetwork
        {
            get
            {
                return m_datasetNetwork;
            }
            // CheckNetwork later requires this to be a Network dataset and also reads its
            // ChildDataset to find the node ID field.
            set
            {
                m_datasetNetwork = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的节点ID
        /// </summary>
        public string NodeIDField
        {
            get
            {
                return m_nodeIDField;
            }
            // The name must exist in the ChildDataset of DatasetNetwork, not in DatasetNetwork
            // itself.
            set
            {
                m_nodeIDField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的弧段ID
        /// </summary>
        public string EdgeIDField
        {
            get
            {
                return m_edgeIDField;
            }
            set
            {
                m_edgeIDField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的起始字段
        /// </summary>
        public string FNodeIDField
        {
            get
            {
                return m_fNodeIDField;
            }
            set
            {
                m_fNodeIDField = value;
            }
        }

        /// <summary>
        /// 获取或设置出口数据集参数的终止字段
        /// </summary>
        public string TNodeIDField
        {
            get
            {
                return m_tNodeIDField;
            }
            set
            {
                m_tNodeIDField = value;
            }
        }
        #endregion

    }
}
