/*
 * Path analysis settings for transportation networks, wrapping a TransportationAnalystSetting and
 * a native UGNetworkAnalyst pointer. Load is the entry point: it refuses to run after disposal and
 * calls SetSettingToUGC. It then builds the adjacency matrix and, only if that succeeds, the turn
 * table through CreateTRN. CheckSetting validates the wrapped setting's datasets and field names
 * and throws at the first problem, relying on CheckField for case-insensitive lookups.
 * AnalystSetting and GetNetworkDataset read through the wrapped setting.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace SuperMap.Analyst.NetworkAnalyst
{
    public partial class TransportationPathAnalystSetting : PathAnalystSetting,
        IDisposable
    {
        /// <summary>
        /// Source of every dataset and field name used here. CreateTRN and CheckSetting dereference
        /// it without a null check, so it must be set before either runs.
        /// </summary>
        TransportationAnalystSetting m_analystSetting;
        /// <summary>
        /// Null is treated as disposed; Load throws ObjectDisposedException when it is.
        /// </summary>
        private unsafe GeoComponents.UGNetworkAnalyst* m_pUGNetworkAnalyst;

        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                DisposeUnmanaged();
            }
            else
            {
                DisposeUnmanaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public TransportationAnalystSetting AnalystSetting
        {
            get
            {
                return m_analystSetting;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no analyst setting is held.
        /// </summary>
        public override SuperMap.Data.DatasetVector GetNetworkDataset()
        {
            TransportationAnalystSetting setting = m_analystSetting;
            if (setting != null)
            {
                return setting.NetworkDataset;
            }
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override unsafe bool Load()
        {
            if (m_pUGNetworkAnalyst == null)
            {
                throw new ObjectDisposedException("TransportationPathAnalystSetting", 
                    SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
            }
            // SetSettingToUGC runs before the two build steps, and it has no bearing on the value
            // Load returns.
            this.SetSettingToUGC();

            // The && short-circuits: if CreateAdjMatrix returns false, CreateTRN is skipped and
            // Load returns false.
            if (this.CreateAdjMatrix() && this.CreateTRN())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// used to CS.
        /// </summary>
        internal unsafe GeoComponents.UGNetworkAnalyst* ugcHandle
        {
            get
            {
                return m_pUGNetworkAnalyst;
            }
        }

        /// <summary>
        /// Returns false in only one case: a turn table is needed, a turn dataset with a live
        /// handle exists, and the native TRN path length index call returns 0. That early return
        /// also skips HasCreateTRN. Every other path, including the one where no turn table is
        /// needed, calls HasCreateTRN and returns true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool CreateTRN()
        {
            bool result = true;
            if (m_analystSetting.IsNeedToCreateTRN)  // 此处只有在需要建立转向表的条件下才要判断TRN数据集，考虑到Nutwork的转向表数据集指定为空的情况如shp数据
            {
                if (m_analystSetting.TurnDataset != null && m_analystSetting.TurnDataset.ugcHandle != null)
                {
                    if (GeoComponents.UGNetworkAnalyst.ugcTransportationAnalystGetTRNPathLenIndex(m_pUGNetworkAnalyst) == 0)
                    {
                        return false;
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    // When the turn dataset is null or has no handle, the recordset-index call is
                    // used instead of the path length index.
                    GeoComponents.UGNetworkAnalyst.ugcTransportationAnalystCreateTRNRecordsetIndex(m_pUGNetworkAnalyst);
                }
            }
            m_analystSetting.HasCreateTRN();
            return result;
        }

        /// <summary>
        /// Validates in a fixed order and throws at the first failure. First the network dataset
        /// must be present, not disposed and of Network type. Next come the node ID field on the
        /// child dataset and the edge, from-node and to-node ID fields on the network dataset. Only
        /// when a turn dataset is set are its Tabular type, non-blank turn field names, their
        /// existence and each weight field checked.
        /// </summary>
        private unsafe void CheckSetting()
        {
            if (m_analystSetting.NetworkDataset == null)
            {
                throw new ArgumentNullException("AnalystSetting.NetworkDataset",
                    SuperMap.Data.RS.GetString(Data.RS.ArgumentIsNull));
            }
            if (m_analystSetting.NetworkDataset.ugcHandle == null)
            {
                throw new ObjectDisposedException("AnalystSetting.NetworkDataset",
                    SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
            }
            if (m_analystSetting.NetworkDataset.Type != Data.DatasetType.Network)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.UnsupportedType),
                    "AnalystSetting.NetworkDataset.Type");
            }
            // The node ID field is looked up on ChildDataset, whereas the edge and node-pair
            // fields below are looked up on the network dataset itself.
            SuperMap.Data.FieldInfos fieldInfos = m_analystSetting.NetworkDataset.ChildDataset.FieldInfos;
            bool hasNID = false;
            foreach (SuperMap.Data.FieldInfo item in fieldInfos)  //检查子数据集的字段中是否包含用于结点的字段
            {
                // Case-insensitive match that keeps hasNID true once any field matches; the loop
                // scans every field without stopping early.
                hasNID = (string.Compare(item.Name, m_analystSetting.NodeIDField, true) == 0 ? true : hasNID);
            }
            if (!hasNID)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentInvalid),
                       "AnalystSetting.NodeIDField");
            }
            this.CheckField(m_analystSetting.NetworkDataset, m_analystSetting.EdgeIDField, "AnalystSetting.EdgeIDField");
            this.CheckField(m_analystSetting.NetworkDataset, m_analystSetting.FNodeIDField, "AnalystSetting.FNodeIDField");
            this.CheckField(m_analystSetting.NetworkDataset, m_analystSetting.TNodeIDField, "AnalystSetting.TNodeIDField");

            SuperMap.Data.DatasetVector turnDataset = m_analystSetting.TurnDataset;
            if (turnDataset != null)
            {
                if (turnDataset.Type != SuperMap.Data.DatasetType.Tabular)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.UnsupportedType),
                        "AnalystSetting.TurnDataset.Type");
                }
                // Names that are null, empty or only whitespace are rejected before CheckField
                // looks them up; for example, "  " fails here with the empty-string message.
                if (m_analystSetting.TurnNodeIDField == null ||
                    m_analystSetting.TurnNodeIDField.Trim().Length == 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.StringIsEmpty),
                       "AnalystSetting.TurnNodeIDField");
                }
                if (m_analystSetting.TurnFEdgeIDField == null ||
                    m_analystSetting.TurnFEdgeIDField.Trim().Length == 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.StringIsEmpty),
                        "AnalystSetting.TurnFEdgeIDField");
                }
                if (m_analystSetting.TurnTEdgeIDField == null ||
                    m_analystSetting.TurnTEdgeIDField.Trim().Length == 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.StringIsEmpty),
                        "AnalystSetting.TurnTEdgeIDField");
                }
                this.CheckField(turnDataset, m_analystSetting.TurnFEdgeIDField, "AnalystSetting.TurnFEdgeIDField");
                this.CheckField(turnDataset, m_analystSetting.TurnNodeIDField, "AnalystSetting.TurnNodeIDField");
                this.CheckField(turnDataset, m_analystSetting.TurnTEdgeIDField, "AnalystSetting.TurnTEdgeIDField");
                // 权值字段
                string[] weightFields = m_analystSetting.TurnWeightFields;
                int i = 0;
                // Each weight field must exist on the turn dataset. The exception's parameter name
                // carries the field, for example AnalystSetting.TurnWeightFields.Cost for a field
                // named Cost.
                for (; i < weightFields.Length; i++)
                {
                    this.CheckField(turnDataset, weightFields[i], "AnalystSetting.TurnWeightFields." + weightFields[i]);
                }
            }
        }

        /// <summary>
        /// Throws ArgumentException, with exception as the parameter name, unless some field of
        /// datasetVector matches fieldName ignoring case. For example, a field "EdgeID" satisfies a
        /// lookup for "edgeid", and a dataset with no fields always throws.
        /// </summary>
        private void CheckField(SuperMap.Data.DatasetVector datasetVector, string fieldName, string exception)
        {
            SuperMap.Data.FieldInfos fieldInfos = datasetVector.FieldInfos;
            bool hasNID = false;
            foreach (SuperMap.Data.FieldInfo item in fieldInfos)
            {
                hasNID = (string.Compare(item.Name, fieldName, true) == 0 ? true : hasNID);
            }
            if (!hasNID)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentInvalid),
                           exception);
            }
        }
    }
}
