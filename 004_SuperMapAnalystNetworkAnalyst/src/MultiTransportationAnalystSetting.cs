/*
 * Holds the configuration for a multi-network transportation analysis: network datasets with their
 * ID, name and rule fields, weight fields, barriers, turn table settings, an edge filter,
 * relations and dataset names. Setters compare the incoming value with the stored one and, when it
 * differs, raise dirty flags that record which work must be redone: pushing settings, rebuilding
 * the adjacency matrix, or rebuilding the turn table. Code in the same assembly reads these flags
 * through the IsNeedTo properties, clears them with the Has methods once the work is done, and can
 * raise them directly with the NeedTo methods. List-backed properties are handed out as fresh
 * array copies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class MultiTransportationAnalystSetting
    {

        /// <summary>
        /// Network datasets in assigned order; null means none were set, and the setter keeps null
        /// distinct from an empty list.
        /// </summary>
        List<SuperMap.Data.DatasetVector> m_networkDatasets;
        string m_nodeIDField;
        string m_edgeIDField;
        string m_fNodeIDField;
        string m_tNodeIDField;
        /// <summary>
        /// Weight collection created once per instance and never reassigned afterwards, so the
        /// ValueChanged subscription made when it is created stays attached for the life of the
        /// object.
        /// </summary>
        WeightFieldInfos m_weightFieldInfos;
        /// <summary>
        /// Barrier node and edge IDs; null and an empty list are separate states, because the
        /// setters store an empty array as an empty list.
        /// </summary>
        List<int> m_barrierNodes;
        List<int> m_barrierEdges;
        /// <summary>
        /// Turn table dataset; its setter compares by Name and Datasource rather than by reference.
        /// </summary>
        SuperMap.Data.DatasetVector m_turnDataset;
        string m_turnNodeIDField;
        string m_turnFEdgeIDField;
        string m_turnTEdgeIDField;
        List<string> m_turnWeightFields;

        string m_nodeNameField;
        string m_edgeNameField;
        /// <summary>
        /// Dirty flag for the adjacency matrix, raised by network, field, barrier, rule, filter,
        /// relation and name changes.
        /// </summary>
        bool m_needToCreateAdjMatric;
        /// <summary>
        /// Dirty flag meaning the settings must be pushed again; raised by nearly every setter,
        /// including UseBasicLoad, which raises no other flag.
        /// </summary>
        bool m_needSet;
        /// <summary>
        /// Dirty flag for the turn table, raised only by the turn setters and NeedToCreateTRN; no
        /// constructor assigns it, so it starts false.
        /// </summary>
        bool m_needToCreateTRN;

        string m_ruleField;
        /// <summary>
        /// The four rule value lists are never kept empty: their setters turn both null and a
        /// zero-length array into null.
        /// </summary>
        private List<string> m_FTSingleWayRuleValues;
        private List<string> m_TFSingleWayRuleValues;
        List<string> m_prohibitedWayRuleValues;
        List<string> m_twoWayRuleValues;
        string m_edgeFilter;
        bool m_bUseBasicLoad;
        bool m_bBoundsSet;
        /// <summary>
        /// Owning analyst, assigned only by the internal constructor; the TurnDataset setter calls
        /// into it.
        /// </summary>
        TransportationAnalyst m_transportation;

        /// <summary>
        /// Relations and network dataset names follow the same rule as the rule value lists: stored
        /// as null rather than empty.
        /// </summary>
        List<MultiTransportationAnalystRelation> m_relations = null;
        List<string> m_arrName = null;

        /// <summary>
        /// Copies another setting into this one through the setters, so each value passes the same
        /// comparison and dirty marking as a caller's assignment; fields whose values already match
        /// leave the flags untouched. The bounds flag and the owning analyst are not copied. The
        /// WeightFieldInfos setter throws when the source has no weights, and the turn dataset
        /// setter runs its DeleteTRN check during the copy.
        /// </summary>
        internal void Reset(MultiTransportationAnalystSetting value)
        {
            NetworkDatasets = value.NetworkDatasets;
            NodeIDField = value.m_nodeIDField;
            EdgeIDField = value.m_edgeIDField;
            FNodeIDField = value.m_fNodeIDField;
            TNodeIDField = value.m_tNodeIDField;
            WeightFieldInfos = value.m_weightFieldInfos;
            BarrierNodes = value.BarrierNodes;
            BarrierEdges = value.BarrierEdges;
            TurnDataset = value.m_turnDataset;
            TurnNodeIDField = value.m_turnNodeIDField;
            TurnFEdgeIDField = value.m_turnFEdgeIDField;
            TurnTEdgeIDField = value.m_turnTEdgeIDField;
            TurnWeightFields = value.TurnWeightFields;
            NodeNameField = value.m_nodeNameField;
            EdgeNameField = value.m_edgeNameField;
            RuleField = value.m_ruleField;
            FTSingleWayRuleValues = value.FTSingleWayRuleValues;
            TFSingleWayRuleValues = value.TFSingleWayRuleValues;
            ProhibitedWayRuleValues = value.ProhibitedWayRuleValues;
            TwoWayRuleValues = value.TwoWayRuleValues;
            EdgeFilter = value.m_edgeFilter;
            UseBasicLoad = value.m_bUseBasicLoad;
            Relations = value.Relations;
            NetworkDatasetsName = value.NetworkDatasetsName;
        }

        /// <summary>
        /// Restores defaults: the standard ID field names, one weight named Length that reads
        /// SmLength in both directions, and everything else null or empty. Both the settings and
        /// matrix flags end up raised, so a fresh instance is treated as never pushed.
        /// </summary>
        private void Reset()
        {
            m_networkDatasets = null;
            m_nodeIDField = "SmNodeID";
            m_edgeIDField = "SmEdgeID";
            m_fNodeIDField = "SmFNode";
            m_tNodeIDField = "SmTNode";
            m_weightFieldInfos = new WeightFieldInfos();
            // The handler is attached before the default weight is added.
            m_weightFieldInfos.ValueChanged += new EventHandler(DoValueChanged);
            WeightFieldInfo wfInfo = new WeightFieldInfo();
            wfInfo.Name = "Length";
            wfInfo.FTWeightField = "SmLength";
            wfInfo.TFWeightField = "SmLength";
            m_weightFieldInfos.Add(wfInfo);

            m_barrierNodes = null;
            m_barrierEdges = null;
            m_turnDataset = null;
            m_turnNodeIDField = String.Empty;
            m_turnFEdgeIDField = String.Empty;
            m_turnTEdgeIDField = String.Empty;
            m_turnWeightFields = null;

            m_nodeNameField = String.Empty;
            m_edgeNameField = String.Empty;
            m_ruleField = String.Empty;
            m_FTSingleWayRuleValues = null;
            m_TFSingleWayRuleValues = null;
            m_prohibitedWayRuleValues = null;
            m_twoWayRuleValues = null;
            m_edgeFilter = String.Empty;
            m_bUseBasicLoad = false;
            m_bBoundsSet = false;
            m_relations = null;
            m_arrName = null;
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        /// <summary>
        /// Handles ValueChanged from the weight collection, so editing a weight in place marks the
        /// settings and the matrix dirty, just as assigning a new collection would.
        /// </summary>
        private void DoValueChanged(Object sender, EventArgs handle)
        {
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        /// <summary>
        /// The U1 attribute on these getters marshals the bool as a single byte when it crosses
        /// into native code.
        /// </summary>
        internal bool IsNeedToCreateAdjMatric
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_needToCreateAdjMatric;
            }
        }

        internal bool IsNeedToSet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_needSet;
            }
        }

        internal bool IsNeedToCreateTRN
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_needToCreateTRN;
            }
        }

        /// <summary>
        /// The NeedTo methods raise a flag without changing any setting, forcing the matching work
        /// on the next run; the Has methods below clear it once that work is done.
        /// </summary>
        internal void NeedToCreateAdjMatric()
        {
            m_needToCreateAdjMatric = true;
        }

        internal void NeedToSet()
        {
            m_needSet = true;
        }

        internal void NeedToCreateTRN()
        {
            m_needToCreateTRN = true;
        }

        internal void HasCreateAdjMatric()
        {
            m_needToCreateAdjMatric = false;
        }

        internal void HasSetToUGC()
        {
            m_needSet = false;
        }

        internal void HasCreateTRN()
        {
            m_needToCreateTRN = false;
        }

        /// <summary>
        /// Copy constructor. Datasets, barriers and turn weight fields get new lists. The one-way,
        /// prohibited and two-way rule value lists, the relations and the network names also get
        /// new lists. Weights are copied into a new collection that is wired to
        /// this instance's handler. The owning analyst is not copied, so m_transportation stays
        /// null here. The copy always starts dirty.
        /// </summary>
        public MultiTransportationAnalystSetting(MultiTransportationAnalystSetting transportationAnalystSetting)
        {
            // The copy is built with direct field writes, bypassing the setters, so no validation
            // or comparison runs and the source's values are taken as they are.
            if (transportationAnalystSetting.NetworkDatasets != null)
            {
                m_networkDatasets = new List<Data.DatasetVector>();
                m_networkDatasets.AddRange(transportationAnalystSetting.NetworkDatasets);
            }
            m_nodeIDField = transportationAnalystSetting.m_nodeIDField;
            m_edgeIDField = transportationAnalystSetting.m_edgeIDField;
            m_fNodeIDField = transportationAnalystSetting.m_fNodeIDField;
            m_tNodeIDField = transportationAnalystSetting.m_tNodeIDField;

            m_edgeFilter = transportationAnalystSetting.m_edgeFilter;
            m_bUseBasicLoad = transportationAnalystSetting.m_bUseBasicLoad;

            // The new collection is subscribed to this instance, so later edits to the copy's
            // weights raise only the copy's flags.
            WeightFieldInfos weights = transportationAnalystSetting.m_weightFieldInfos;
            m_weightFieldInfos = new WeightFieldInfos(weights);
            m_weightFieldInfos.ValueChanged += new EventHandler(DoValueChanged);

            int[] arrBN = transportationAnalystSetting.BarrierNodes;
            if (arrBN != null)
            {
                m_barrierNodes = new List<int>();
                m_barrierNodes.AddRange(arrBN);
            }

            int[] arrBE = transportationAnalystSetting.BarrierEdges;
            if (arrBE != null)
            {
                m_barrierEdges = new List<int>();
                m_barrierEdges.AddRange(arrBE);
            }

            // The turn dataset object and the field name strings are shared with the source; only
            // the list containers are new, and their entries are the same references as the
            // source's entries.
            m_turnDataset = transportationAnalystSetting.m_turnDataset;
            m_turnNodeIDField = transportationAnalystSetting.m_turnNodeIDField;
            m_turnFEdgeIDField = transportationAnalystSetting.m_turnFEdgeIDField;
            m_turnTEdgeIDField = transportationAnalystSetting.m_turnTEdgeIDField;
            string[] arrTW = transportationAnalystSetting.TurnWeightFields;
            if (arrTW != null)
            {
                m_turnWeightFields = new List<string>();
                m_turnWeightFields.AddRange(arrTW);
            }


            m_nodeNameField = transportationAnalystSetting.m_nodeNameField;
            m_edgeNameField = transportationAnalystSetting.m_edgeNameField;
            m_ruleField = transportationAnalystSetting.m_ruleField;
            m_FTSingleWayRuleValues = transportationAnalystSetting.m_FTSingleWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_FTSingleWayRuleValues);
            m_TFSingleWayRuleValues = transportationAnalystSetting.m_TFSingleWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_TFSingleWayRuleValues);
            m_prohibitedWayRuleValues = transportationAnalystSetting.m_prohibitedWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_prohibitedWayRuleValues);
            m_twoWayRuleValues = transportationAnalystSetting.m_twoWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_twoWayRuleValues);
            // The bounds flag is carried over here, unlike in Reset(value).
            m_bBoundsSet = transportationAnalystSetting.m_bBoundsSet;
            m_relations = transportationAnalystSetting.m_relations == null ? null : new List<MultiTransportationAnalystRelation>(transportationAnalystSetting.m_relations);
            m_arrName = transportationAnalystSetting.m_arrName == null ? null : new List<string>(transportationAnalystSetting.m_arrName);
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        /// <summary>
        /// The public constructor has no owning analyst, so m_transportation stays null.
        /// </summary>
        public MultiTransportationAnalystSetting()
        {
            Reset();
        }

        /// <summary>
        /// Used when the analyst creates its own setting; it keeps the analyst so the turn dataset
        /// setter can call back into it.
        /// </summary>
        internal MultiTransportationAnalystSetting(TransportationAnalyst transportation)
        {
            Reset();
            m_transportation = transportation;
        }

        /// <summary>
        /// Changing this flag raises only the settings flag, because the adjacency matrix does not
        /// depend on it.
        /// </summary>
        internal bool UseBasicLoad
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bUseBasicLoad;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_bUseBasicLoad != value)
                {
                    m_bUseBasicLoad = value;
                    m_needSet = true;
                }
            }
        }

        /// <summary>
        /// Read-only. Within this class it is assigned false by the defaults and carried over by
        /// the copy constructor.
        /// </summary>
        internal bool HasSetBounds
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bBoundsSet;
            }
        }

        /// <summary>
        /// The getter returns a new array each time, so changing the returned array does not alter
        /// the stored barriers.
        /// </summary>
        internal int[] BarrierNodes
        {
            get
            {
                int[] nodes = null;
                if (m_barrierNodes != null)
                {
                    nodes = m_barrierNodes.ToArray();
                }
                return nodes;
            }
            // Null clears the list and raises the flags only if barriers were set. Otherwise
            // arrays are compared element by element in order. Example: with [3, 5] stored,
            // assigning [3, 5] changes nothing, while assigning [5, 3] fails at index 0 (3 != 5)
            // and replaces the list. Assigning an empty array when nothing was stored creates an
            // empty list and raises the flags.
            set
            {
                if (value == null)
                {
                    if (m_barrierNodes != null)
                    {
                        m_barrierNodes = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    bool bSame = true;

                    if (m_barrierNodes != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_barrierNodes.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_barrierNodes[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_barrierNodes == null || !bSame)
                    {
                        if (m_barrierNodes == null)
                        {
                            m_barrierNodes = new List<int>();
                        }
                        // The existing list is cleared and refilled instead of replaced, so it
                        // always holds a private copy of the caller's array.
                        m_barrierNodes.Clear();
                        m_barrierNodes.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same copy-out and compare-in behavior as BarrierNodes, applied to edge IDs; changes
        /// raise the settings and matrix flags.
        /// </summary>
        internal int[] BarrierEdges
        {
            get
            {
                int[] edges = null;
                if (m_barrierEdges != null)
                {
                    edges = m_barrierEdges.ToArray();
                }
                return edges;
            }
            set
            {
                if (value == null)
                {
                    if (m_barrierEdges != null)
                    {
                        m_barrierEdges = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    bool bSame = true;
                    if (m_barrierEdges != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_barrierEdges.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_barrierEdges[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_barrierEdges == null || !bSame)
                    {
                        if (m_barrierEdges == null)
                        {
                            m_barrierEdges = new List<int>();
                        }
                        m_barrierEdges.Clear();
                        m_barrierEdges.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// Setting null when a dataset is stored clears it. Otherwise the value counts as changed
        /// if nothing was stored or if Name or Datasource differ, so another object for the same
        /// dataset in the same datasource changes nothing. Assigning null while null is already
        /// stored still enters the second branch and raises the flags.
        /// </summary>
        internal unsafe SuperMap.Data.DatasetVector TurnDataset
        {
            get
            {
                return m_turnDataset;
            }
            set
            {
                if (value == null && m_turnDataset != null)
                {
                    m_turnDataset = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
                else if (m_turnDataset == null || (m_turnDataset.Name != value.Name || m_turnDataset.Datasource != value.Datasource))
                {
                    m_turnDataset = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
                // This check runs on every assignment, changed or not: when the stored dataset's
                // ugcHandle is null, the owning analyst's DeleteTRN is called.
                SuperMap.Data.DatasetVector turnDv = m_turnDataset;
                if (turnDv != null && turnDv.ugcHandle == null)
                {
                    m_transportation.DeleteTRN();
                }
            }
        }

        /// <summary>
        /// Turn field setters use ordinal, case-sensitive string comparison, and a change raises
        /// the settings and turn table flags but not the matrix flag. Null and empty values are
        /// accepted.
        /// </summary>
        internal string TurnNodeIDField
        {
            get
            { return m_turnNodeIDField; }
            set
            {
                if (m_turnNodeIDField != value)
                {
                    m_turnNodeIDField = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
            }
        }

        internal string TurnFEdgeIDField
        {
            get { return m_turnFEdgeIDField; }
            set
            {
                if (m_turnFEdgeIDField != value)
                {
                    m_turnFEdgeIDField = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
            }
        }

        internal string TurnTEdgeIDField
        {
            get
            { return m_turnTEdgeIDField; }
            set
            {
                if (m_turnTEdgeIDField != value)
                {
                    m_turnTEdgeIDField = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
            }
        }

        /// <summary>
        /// Compared element by element in order with ordinal string equality. Null clears the list;
        /// an empty array is stored as an empty list. Changes raise the settings and turn table
        /// flags.
        /// </summary>
        internal string[] TurnWeightFields
        {
            get
            {
                string[] weightFields = null;
                if (m_turnWeightFields != null)
                {
                    weightFields = m_turnWeightFields.ToArray();
                }
                return weightFields;
            }
            set
            {
                if (value == null)
                {
                    if (m_turnWeightFields != null)
                    {
                        m_turnWeightFields = null;
                        m_needSet = true;
                        m_needToCreateTRN = true;
                    }
                }
                else
                {
                    bool bSame = true;

                    if (m_turnWeightFields != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_turnWeightFields.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_turnWeightFields[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_turnWeightFields == null || !bSame)
                    {
                        if (m_turnWeightFields == null)
                        {
                            m_turnWeightFields = new List<String>();
                        }
                        m_turnWeightFields.Clear();
                        m_turnWeightFields.AddRange(value);
                        m_needSet = true;
                        m_needToCreateTRN = true;
                    }
                }
            }
        }

        /// <summary>
        /// Entries are compared with the type's != operator at each index, so the same datasets in
        /// a different order count as a change and rebuild the matrix.
        /// </summary>
        public SuperMap.Data.DatasetVector[] NetworkDatasets
        {
            get
            {
                SuperMap.Data.DatasetVector[] network = null;
                if (m_networkDatasets != null)
                {
                    network = m_networkDatasets.ToArray();
                }
                return network;
            }
            set
            {
                if (value == null)
                {
                    if (m_networkDatasets != null)
                    {
                        m_networkDatasets = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    bool bSame = true;
                    if (m_networkDatasets != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_networkDatasets.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_networkDatasets[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_networkDatasets == null || !bSame)
                    {
                        if (m_networkDatasets == null)
                        {
                            m_networkDatasets = new List<SuperMap.Data.DatasetVector>();
                        }
                        m_networkDatasets.Clear();
                        m_networkDatasets.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// The four ID field setters reject null with ArgumentNullException and whitespace-only
        /// text with ArgumentException (" " trims to length 0). Accepted text is stored untrimmed
        /// and compared ordinally, so "SmNodeID" and "smnodeid" count as different.
        /// </summary>
        public string NodeIDField
        {
            get
            { return m_nodeIDField; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", Data.RS.GetString(Data.RS.ArgumentIsNull));
                }

                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(Data.RS.GetString(Data.RS.StringIsEmpty), "value");
                }

                if (m_nodeIDField != value)
                {
                    m_nodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        public string EdgeIDField
        {
            get
            { return m_edgeIDField; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", Data.RS.GetString(Data.RS.ArgumentIsNull));
                }

                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(Data.RS.GetString(Data.RS.StringIsEmpty), "value");
                }

                if (m_edgeIDField != value)
                {
                    m_edgeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        public string FNodeIDField
        {
            get
            { return m_fNodeIDField; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", Data.RS.GetString(Data.RS.ArgumentIsNull));
                }

                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(Data.RS.GetString(Data.RS.StringIsEmpty), "value");
                }

                if (m_fNodeIDField != value)
                {
                    m_fNodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        public string TNodeIDField
        {
            get
            { return m_tNodeIDField; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", Data.RS.GetString(Data.RS.ArgumentIsNull));
                }

                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(Data.RS.GetString(Data.RS.StringIsEmpty), "value");
                }

                if (m_tNodeIDField != value)
                {
                    m_tNodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// The getter returns the live collection, so callers can edit it in place, and those edits
        /// reach DoValueChanged.
        /// </summary>
        public WeightFieldInfos WeightFieldInfos
        {
            get
            {
                return m_weightFieldInfos;
            }
            // Requires at least one weight. An equal collection, as judged by IsSame, changes
            // nothing. A different one is copied into the existing collection with Reset, which
            // keeps the event subscription in place, instead of replacing the field.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", Data.RS.GetString(Data.RS.ArgumentIsNull));
                }
                if (value.Count <= 0)
                {
                    throw new ArgumentException(Data.RS.GetString(Data.RS.MustGreaterThanZero), "value.Length");
                }
                if (m_weightFieldInfos.IsSame(value) == false)
                {
                    m_weightFieldInfos.Reset(value);
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// Name, rule and filter string setters do no validation, so null or empty are stored as
        /// given; any ordinal difference raises the matrix and settings flags.
        /// </summary>
        public string NodeNameField
        {
            get
            {
                return m_nodeNameField;
            }
            set
            {
                if (m_nodeNameField != value)
                {
                    m_nodeNameField = value;

                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        public string EdgeNameField
        {
            get
            {
                return m_edgeNameField;
            }
            set
            {
                if (m_edgeNameField != value)
                {
                    m_edgeNameField = value;

                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        public string RuleField
        {
            get
            {
                return m_ruleField;
            }
            set
            {
                if (m_ruleField != value)
                {
                    m_ruleField = value;
                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        /// <summary>
        /// Null and a zero-length array both clear the stored list to null, so the getter never
        /// returns an empty array. Example: assigning new string[0] over ["1", "2"] sets the field
        /// to null and raises both flags; assigning it again changes nothing.
        /// </summary>
        public string[] FTSingleWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_FTSingleWayRuleValues != null)
                {
                    values = m_FTSingleWayRuleValues.ToArray();
                }
                return values;
            }
            set
            {
                // Non-empty input is compared element by element in order with ordinal string
                // equality before the list is refilled.
                if (value != null && value.Length != 0)
                {
                    bool bSame = true;
                    if (m_FTSingleWayRuleValues != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_FTSingleWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_FTSingleWayRuleValues[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_FTSingleWayRuleValues == null || !bSame)
                    {
                        if (m_FTSingleWayRuleValues == null)
                        {
                            m_FTSingleWayRuleValues = new List<string>();
                        }
                        m_FTSingleWayRuleValues.Clear();
                        m_FTSingleWayRuleValues.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    if (m_FTSingleWayRuleValues != null)
                    {
                        m_FTSingleWayRuleValues = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as FTSingleWayRuleValues: empty counts as null, order matters, and a change
        /// raises the settings and matrix flags.
        /// </summary>
        public string[] TFSingleWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_TFSingleWayRuleValues != null)
                {
                    values = m_TFSingleWayRuleValues.ToArray();
                }
                return values;
            }
            set
            {
                if (value != null && value.Length != 0)
                {
                    bool bSame = true;
                    if (m_TFSingleWayRuleValues != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_TFSingleWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_TFSingleWayRuleValues[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_TFSingleWayRuleValues == null || !bSame)
                    {
                        if (m_TFSingleWayRuleValues == null)
                        {
                            m_TFSingleWayRuleValues = new List<string>();
                        }
                        m_TFSingleWayRuleValues.Clear();
                        m_TFSingleWayRuleValues.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    if (m_TFSingleWayRuleValues != null)
                    {
                        m_TFSingleWayRuleValues = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the single-way values: null or empty clears, order-sensitive comparison,
        /// and both flags are raised on change.
        /// </summary>
        public string[] ProhibitedWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_prohibitedWayRuleValues != null)
                {
                    values = m_prohibitedWayRuleValues.ToArray();
                }
                return values;
            }
            set
            {
                if (value != null && value.Length != 0)
                {
                    bool bSame = true;
                    if (m_prohibitedWayRuleValues != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_prohibitedWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_prohibitedWayRuleValues[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_prohibitedWayRuleValues == null || !bSame)
                    {
                        if (m_prohibitedWayRuleValues == null)
                        {
                            m_prohibitedWayRuleValues = new List<string>();
                        }
                        m_prohibitedWayRuleValues.Clear();
                        m_prohibitedWayRuleValues.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    if (m_prohibitedWayRuleValues != null)
                    {
                        m_prohibitedWayRuleValues = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the other rule value lists, applied to the two-way values.
        /// </summary>
        public string[] TwoWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_twoWayRuleValues != null)
                {
                    values = m_twoWayRuleValues.ToArray();
                }
                return values;
            }
            set
            {
                if (value != null && value.Length != 0)
                {
                    bool bSame = true;
                    if (m_twoWayRuleValues != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_twoWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_twoWayRuleValues[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_twoWayRuleValues == null || !bSame)
                    {
                        if (m_twoWayRuleValues == null)
                        {
                            m_twoWayRuleValues = new List<string>();
                        }
                        m_twoWayRuleValues.Clear();
                        m_twoWayRuleValues.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    if (m_twoWayRuleValues != null)
                    {
                        m_twoWayRuleValues = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// Compared ordinally; any change, including between null and empty, raises the settings
        /// and matrix flags.
        /// </summary>
        public string EdgeFilter
        {
            get
            { return m_edgeFilter; }
            set
            {
                if (m_edgeFilter != value)
                {
                    m_edgeFilter = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// Null or empty clears to null. Otherwise entries are compared at each index with the
        /// type's != operator, and the list is refilled only when the length or an entry differs.
        /// </summary>
        public MultiTransportationAnalystRelation[] Relations
        {
            get
            {
                MultiTransportationAnalystRelation[] values = null;
                if (m_relations != null)
                {
                    values = m_relations.ToArray();
                }
                return values;
            }
            set
            {
                if (value != null && value.Length > 0)
                {
                    bool bSame = true;
                    if (m_relations != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_relations.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_relations[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_relations == null || !bSame)
                    {
                        if (m_relations == null)
                        {
                            m_relations = new List<MultiTransportationAnalystRelation>();
                        }
                        m_relations.Clear();
                        m_relations.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    if (m_relations != null)
                    {
                        m_relations = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same null-or-empty clearing and ordered, ordinal comparison as the rule value lists. A
        /// change raises the matrix flag as well as the settings flag.
        /// </summary>
        public string[] NetworkDatasetsName
        {
            get
            {
                string[] values = null;
                if (m_arrName != null)
                {
                    values = m_arrName.ToArray();
                }
                return values;
            }
            set
            {
                if (value != null && value.Length > 0)
                {
                    bool bSame = true;
                    if (m_arrName != null)
                    {
                        int nLength = value.Length;
                        if (nLength != m_arrName.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i < nLength; i++)
                            {
                                if (value[i] != m_arrName[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (m_arrName == null || !bSame)
                    {
                        if (m_arrName == null)
                        {
                            m_arrName = new List<string>();
                        }
                        m_arrName.Clear();
                        m_arrName.AddRange(value);
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
                else
                {
                    if (m_arrName != null)
                    {
                        m_arrName = null;
                        m_needSet = true;
                        m_needToCreateAdjMatric = true;
                    }
                }
            }
        }
    }
}
