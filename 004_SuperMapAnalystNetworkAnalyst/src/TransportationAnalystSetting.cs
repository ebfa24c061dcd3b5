/*
 * Holds the settings for a transport network analysis and tracks, with three dirty flags, which
 * native work a change makes stale. The settings cover the network dataset and its ID field names,
 * weight fields, tolerance, barriers, the turn table, traffic rules, name fields, the edge filter
 * and the clip bounds. Most setters compare the new value with the stored one and, only on a real
 * change, set m_needSet plus either m_needToCreateAdjMatric or m_needToCreateTRN. SetToUGC pushes
 * everything to the native UGNetworkAnalyst and clears m_needSet, and CreateAdjMatrix rebuilds the
 * adjacency matrix only while it is flagged stale. Array-valued settings live in private lists
 * that are copied in and out, so callers never hold the internal list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    ///  使用交通网络分析时的网络参数设置。
    /// </summary>
    /// <remarks>
    /// TransportationAnalystSetting类封装了网络数据集相关信息，可以在执行交通网络分析前通过它来进行相关设置。
    /// </remarks>
    public class TransportationAnalystSetting
    {
        #region 变量和属性
        /// <summary>
        /// Shared reference to the network dataset; SetToUGC dereferences its ugcHandle, so it must
        /// be non-null before the settings are pushed.
        /// </summary>
        private DatasetVector m_networkDataset;
        private String m_nodeIDField;
        private String m_edgeIDField;
        private String m_fNodeIDField;
        private String m_tNodeIDField;
        /// <summary>
        /// Created once per instance and, when replaced through the property, refilled in place, so
        /// the DoValueChanged handler attached to it stays attached.
        /// </summary>
        private WeightFieldInfos m_weightFieldInfos;
        private Double m_tolerance;
        /// <summary>
        /// A null list means no barrier nodes; a non-empty or empty list is passed on as an array.
        /// </summary>
        private List<Int32> m_barrierNodes; //新内存
        private List<Int32> m_barrierEdges; //新内存
        private DatasetVector m_turnDataset;
        private string m_turnNodeIDField;
        private string m_turnFEdgeIDField;
        private string m_turnTEdgeIDField;
        private List<String> m_turnWeightFields; //新内存
        private string m_nodeNameField;
        private string m_edgeNameField;
        /// <summary>
        /// Dirty flag for the adjacency matrix; cleared only by HasCreateAdjMatric after a
        /// successful native build.
        /// </summary>
        private bool m_needToCreateAdjMatric = false;
        /// <summary>
        /// Dirty flag for pushing settings to the native analyst; cleared only by HasSetToUGC at
        /// the end of SetToUGC.
        /// </summary>
        private bool m_needSet = false;
        /// <summary>
        /// Dirty flag for the turn table; raised by the turn setters and NeedToCreateTRN, and left
        /// untouched by both Reset methods and the copy constructor.
        /// </summary>
        private bool m_needToCreateTRN = false;
        private string m_ruleField;
        /// <summary>
        /// The four rule-value lists are null when unset; their setters turn an empty array into
        /// null too.
        /// </summary>
        private List<String> m_FTSingleWayRuleValues;
        private List<string> m_TFSingleWayRuleValues;
        private List<string> m_prohibitedWayRuleValues;
        private List<String> m_twoWayRuleValues;
        private string m_edgeFilter;
        /// <summary>
        /// Changing this flag sets only m_needSet, not the adjacency-matrix flag.
        /// </summary>
        private Boolean m_bUseBasicLoad;
        private Rectangle2D m_bounds;
        /// <summary>
        /// Only while true does SetToUGC pass m_bounds to the native side; it becomes true the
        /// first time Bounds receives a differing value.
        /// </summary>
        private Boolean m_bBoundsSet = false;
        /// <summary>
        /// Owning analyst, assigned only by the internal constructor and used by the TurnDataset
        /// setter to call DeleteTRN.
        /// </summary>
        private TransportationAnalyst m_transportation;         //新内存
        #endregion

        /// <summary>
        /// Copies another instance through the property setters rather than the fields, so each
        /// setter's change check runs and only settings that actually differ raise dirty flags.
        /// Array settings are read through the source's getters, which hand back fresh copies. The
        /// ID-field and weight setters throw on null, blank or empty input, so the source must hold
        /// valid values there.
        /// </summary>
        internal void Reset(TransportationAnalystSetting value)
        {
            NetworkDataset = value.m_networkDataset;
            NodeIDField = value.m_nodeIDField;
            EdgeIDField = value.m_edgeIDField;
            FNodeIDField = value.m_fNodeIDField;
            TNodeIDField = value.m_tNodeIDField;
            // The setter refills this instance's existing collection from the source instead of
            // sharing the source's collection.
            WeightFieldInfos = value.m_weightFieldInfos;
            Tolerance = value.m_tolerance;
            BarrierNodes = value.BarrierNodes;
            BarrierEdges = value.BarrierEdges;
            // May call m_transportation.DeleteTRN when the resulting turn dataset has no native
            // handle.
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
            // Goes through the Bounds setter, which marks bounds as set only if they differ from
            // the current ones; m_bBoundsSet itself is not copied from the source.
            Bounds = value.m_bounds;
        }

        
        /// <summary>
        /// Restores defaults: the SmNodeID/SmEdgeID/SmFNode/SmTNode field names, zero tolerance, no
        /// barriers, turn table or rules, and a single weight named "Length" that reads SmLength in
        /// both directions.
        /// </summary>
        private void Reset()
        {
            m_networkDataset = null;
            m_nodeIDField = "SmNodeID";
            m_edgeIDField = "SmEdgeID";
            m_fNodeIDField = "SmFNode";
            m_tNodeIDField = "SmTNode";
            m_weightFieldInfos = new WeightFieldInfos();
            // Subscribing here means any ValueChanged raised by the weight collection marks both
            // the push and the adjacency matrix as stale.
            m_weightFieldInfos.ValueChanged += new EventHandler(DoValueChanged);
            WeightFieldInfo info = new WeightFieldInfo();
            info.Name = "Length";
            info.FTWeightField = "SmLength";
            info.TFWeightField = "SmLength";
            m_weightFieldInfos.Add(info);
            m_tolerance = 0.0;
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
            // m_bounds keeps whatever value it had; with this flag false it is simply not sent by
            // SetToUGC.
            m_bBoundsSet = false;
            // Both flags start true so the first load pushes the defaults and builds the matrix.
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        /// <summary>
        /// Handler for WeightFieldInfos.ValueChanged; a weight edit affects both the native
        /// settings and the adjacency matrix, so it flags both.
        /// </summary>
        private void DoValueChanged(object sender, EventArgs handle)
        {
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }


        /// <summary>
        /// 用于判断是否需要创建邻接矩阵表的方法。
        /// </summary>
        internal bool IsNeedToCreateAdjMatric
        {
            get { return m_needToCreateAdjMatric; }
        }

        /// <summary>
        /// True from any setting change until SetToUGC finishes.
        /// </summary>
        internal bool IsNeedToSet
        {
            get { return m_needSet; }
        }

        internal bool IsNeedToCreateTRN
        {
            get { return m_needToCreateTRN; }
        }

        /// <summary>
        /// The Need* methods let the owning analyst raise a flag from outside; the matching Has*
        /// methods below clear it after the native step is done.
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

        /// <summary>
        /// Called by CreateAdjMatrix only after the native build returns non-zero.
        /// </summary>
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
        /// 使用交通网络分析时的网络参数设置类的构造函数。
        /// </summary>
        /// <param name="transportationAnalystSetting">交通网路分析参数</param>
        public TransportationAnalystSetting(TransportationAnalystSetting transportationAnalystSetting)
        {
            #region 拷贝赋值
            // Datasets are copied as references; only the collections below get new storage.
            m_networkDataset = transportationAnalystSetting.m_networkDataset;
            m_nodeIDField = transportationAnalystSetting.m_nodeIDField;
            m_edgeIDField = transportationAnalystSetting.m_edgeIDField;
            m_fNodeIDField = transportationAnalystSetting.m_fNodeIDField;
            m_tNodeIDField = transportationAnalystSetting.m_tNodeIDField;
            m_edgeFilter = transportationAnalystSetting.m_edgeFilter;
            m_bUseBasicLoad = transportationAnalystSetting.m_bUseBasicLoad;

            // The copy gets its own weight collection built from the source's, with its own
            // handler, so edits on one instance flag only that instance.
            WeightFieldInfos wfis = transportationAnalystSetting.m_weightFieldInfos;
            m_weightFieldInfos = new WeightFieldInfos(wfis);
            m_weightFieldInfos.ValueChanged += new EventHandler(DoValueChanged);
            m_tolerance = transportationAnalystSetting.m_tolerance;
            #region m_barriers内存拷贝
            // The getter already returns a new array; it is copied once more into a list owned by
            // this instance, and a null source leaves the field null.
            int[] barrierNodes = transportationAnalystSetting.BarrierNodes;
            if (barrierNodes != null)
            {
                List<int> nodes = new List<int>();
                m_barrierNodes = nodes;//新内存
                nodes.AddRange(barrierNodes);
            }
            int[] barriers = transportationAnalystSetting.BarrierEdges;

            if (barriers != null)
            {
                List<int> edges = new List<int>();
                m_barrierEdges = edges;//新内存
                edges.AddRange(barriers);
            }
            #endregion
            m_turnDataset = transportationAnalystSetting.m_turnDataset;
            m_turnNodeIDField = transportationAnalystSetting.m_turnNodeIDField;
            m_turnFEdgeIDField = transportationAnalystSetting.m_turnFEdgeIDField;
            m_turnTEdgeIDField = transportationAnalystSetting.m_turnTEdgeIDField;

            //新内存
            string[] turnWeightFields = transportationAnalystSetting.TurnWeightFields;
            if (turnWeightFields != null)
            {
                List<string> fields = new List<string>();
                m_turnWeightFields = fields;//新内存
                fields.AddRange(turnWeightFields);
            }

            m_nodeNameField = transportationAnalystSetting.m_nodeNameField;
            m_edgeNameField = transportationAnalystSetting.m_edgeNameField;
            m_ruleField = transportationAnalystSetting.m_ruleField;

            // Copied straight from the source fields, each non-null list into a new list, so later
            // edits on either instance do not affect the other.
            m_FTSingleWayRuleValues = transportationAnalystSetting.m_FTSingleWayRuleValues == null ? null : new List<String>(transportationAnalystSetting.m_FTSingleWayRuleValues);
            m_TFSingleWayRuleValues = transportationAnalystSetting.m_TFSingleWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_TFSingleWayRuleValues);
            m_prohibitedWayRuleValues = transportationAnalystSetting.m_prohibitedWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_prohibitedWayRuleValues);
            m_twoWayRuleValues = transportationAnalystSetting.m_twoWayRuleValues == null ? null : new List<String>(transportationAnalystSetting.m_twoWayRuleValues);


            m_bounds = transportationAnalystSetting.m_bounds;
            // Unlike Reset(TransportationAnalystSetting), this copies the bounds-set flag
            // directly, so a copy sends bounds exactly when the source would.
            m_bBoundsSet = transportationAnalystSetting.m_bBoundsSet;
            // The copy is marked fully stale so it is pushed and its matrix built on first use;
            // m_transportation is not copied and stays null.
            m_needSet = true;
            m_needToCreateAdjMatric = true;
            #endregion
        }

        /// <summary>
        /// 使用交通网络分析时的网络参数设置类的构造函数。
        /// </summary>
        public TransportationAnalystSetting()
        {
            // The public parameterless form has no owning analyst; m_transportation stays null.
            Reset();
        }

        /// <summary>
        /// 使用交通网络分析时的网络参数设置类的构造函数。
        /// </summary>
        /// <param name="transportation"></param>
        internal TransportationAnalystSetting(TransportationAnalyst transportation)
        {
            // Links the settings to the analyst that owns them, which the TurnDataset setter calls
            // into.
            Reset();
            m_transportation = transportation;
        }

        /// <summary>
        /// Basic-load flag passed with the edge filter in SetToUGC; a change needs only a re-push.
        /// </summary>
        internal bool UseBasicLoad
        {
            get { return m_bUseBasicLoad; }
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
        /// Reports whether Bounds has ever received a differing value since the last Reset().
        /// </summary>
        internal bool HasSetBounds
        {
            get { return m_bBoundsSet; }
        }

        #region 公开方法
        /// <summary>
        /// 用于获取或设置网络数据集所对应的数据集。任何网络分析都必须有被指定的交通网络数据集。
        /// </summary>
        public DatasetVector NetworkDataset
        {
            get { return m_networkDataset; }
            set
            {
                // Counts as unchanged only when both old and new are non-null with equal Name and
                // Datasource; a null on either side always counts as a change. For example,
                // setting null while already null still raises both flags.
                if (m_networkDataset == null || value == null || m_networkDataset.Name != value.Name || m_networkDataset.Datasource != value.Datasource)
                {
                    m_networkDataset = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置网络数据集这张交通网络表的结点ID的那一列名称,结点ID的列数据类型必须为整数类型。
        /// </summary>
        public string NodeIDField
        {
            get { return m_nodeIDField; }
            set
            {
                // Null throws ArgumentNullException and a blank name such as "  " throws
                // ArgumentException; the same checks guard EdgeIDField, FNodeIDField and
                // TNodeIDField.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }
                // String != is an ordinal comparison, so "smnodeid" against "SmNodeID" counts as a
                // change.
                if (m_nodeIDField != value)
                {
                    m_nodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置网络数据集这张交通网络表的弧段ID的那一列名称，弧段ID的列数据类型必须为整数类型。
        /// </summary>
        public string EdgeIDField
        {
            get { return m_edgeIDField; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }
                if (m_edgeIDField != value)
                {
                    m_edgeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置网络数据集这张交通网络表的起结点ID的那一列名称，起结点的列数据类型必须为整数类型。
        /// </summary>
        public string FNodeIDField
        {
            get { return m_fNodeIDField; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }
                if (m_fNodeIDField != value)
                {
                    m_fNodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 获取或设置网络数据集这张交通网络表的终止结点ID的那一列名称，终止结点的列数据类型必须为整数类型。
        /// </summary>
        public string TNodeIDField
        {
            get { return m_tNodeIDField; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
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
        /// 获取或设置权值类型信息的数组，即所有要用到的权值信息。
        /// </summary>
        /// <remarks>
        ///     TransportationAnalystSetting类默认有一个名称为“Length”的权值类型，其含义为交通网络弧段的长度，即交通网络中每条弧段的权值默认为其弧段长度。
        ///     用户可以通过 TransportationAnalystSetting.WeightFieldInfos 属性灵活地指定所要用到的权值信息。
        /// </remarks>
        public WeightFieldInfos WeightFieldInfos
        {
            get { return m_weightFieldInfos; }
            set
            {
                // Null throws, and an empty collection throws too, so at least one weight always
                // remains.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Count <= 0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Length");
                }
                // IsSame decides equality; on a change Reset copies the contents into the existing
                // collection, so a reference earlier taken from the getter sees the new weights.
                if (!m_weightFieldInfos.IsSame(value))
                {
                    m_weightFieldInfos.Reset(value);
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        ///  返回或设置容限值，用于判断结点与弧段是否相交的容限值,以二维点之间的距离为标准，其单位与坐标系单位一致，如一般为米。
        /// </summary>
        /// <remarks>
        ///    要求值必须大于或等于0。
        /// </remarks>
        public Double Tolerance
        {
            get { return m_tolerance; }
            set
            {
                // Negative values are rejected; zero, the default, is allowed.
                if (value < 0.0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                if (m_tolerance != value)
                {
                    m_tolerance = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        ///   为进行网络分析，指定途中要经过的或者要排除的结点ID列表。
        /// </summary>
        public Int32[] BarrierNodes
        {
            // Each call returns a new array, so changing the returned array does not change the
            // barriers; null when no list is held.
            get
            {
                Int32[] result = null;
                if (m_barrierNodes != null)
                {
                    result = m_barrierNodes.ToArray();//新内存
                }
                return result;
            }
            set
            {
                // Compares element by element in order, so [1,2] against [2,1] counts as a change.
                // Example: stored [3,7], set [3,7] returns with no flags; set [3,8] breaks at
                // index 1, and the list is cleared and refilled. An empty array is kept as an
                // empty list, not turned into null.
                Boolean bSame = true;
                #region 判断是否相同
                if (value == null)
                {
                    // Null when already null is a no-op; null when a list is held drops it and
                    // still falls through to raise the flags.
                    if (m_barrierNodes == null)
                    {
                        return;
                    }
                    else
                    {
                        m_barrierNodes = null; //新内存
                    }
                }
                else
                {
                    if (m_barrierNodes != null)
                    {
                        int temp = value.Length;
                        if (temp != m_barrierNodes.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i<value.Length; i++)
                            {
                                if (value[i] != m_barrierNodes[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }
                    // Also reached with no list held, where bSame is still true; the null test
                    // sends that case to the else branch, which allocates a list.
                    if (m_barrierNodes != null && bSame)
                    {
                        return;
                    }
                    else
                    {
                        if (m_barrierNodes == null)
                        {
                            m_barrierNodes = new List<int>();
                        }
                        m_barrierNodes.Clear();
                        m_barrierNodes.AddRange(value);
                    }
                }   
                // Reached only after the stored barriers were replaced or cleared.
                m_needSet = true;
                m_needToCreateAdjMatric = true;
                #endregion
            }
        }

        /// <summary>
        ///   为进行网络分析，指定途中要经过的或者要排除的弧段ID列表。
        /// </summary>
        public Int32[] BarrierEdges
        {
            get
            {
                Int32[] result = null;
                if (m_barrierEdges != null)
                {
                    result = m_barrierEdges.ToArray();//新内存
                }
                return result;
            }
            set
            {
                // Same comparison and null handling as BarrierNodes, applied to edge IDs.
                Boolean bSame = true;
                #region 判断是否相同
                if (value == null)
                {
                    if (m_barrierEdges == null)
                    {
                        return;
                    }
                    else
                    {
                        m_barrierEdges = null;//新内存
                    }
                }
                else
                {
                    if (m_barrierEdges != null)
                    {
                        int temp = value.Length;
                        if (temp != m_barrierEdges.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i<value.Length; i++)
                            {
                                if (value[i] != m_barrierEdges[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (m_barrierEdges != null && bSame)
                    {
                        return;
                    }
                    else
                    {
                        if (m_barrierEdges == null)
                        {
                            m_barrierEdges = new List<int>();
                        }
                        m_barrierEdges.Clear();
                        m_barrierEdges.AddRange(value);
                    }
                }
                m_needSet = true;
                m_needToCreateAdjMatric = true;
                #endregion
            }
        }

        /// <summary>
        /// 获取或设置转向表所在的数据集。
        /// </summary>
        public unsafe DatasetVector TurnDataset
        {
            get
            {
                return m_turnDataset;
            }
            set
            {
                // First branch: clearing an existing turn dataset. Otherwise value can be null
                // only when the current dataset is also null, so value.Name below is read only
                // when both are non-null.
                if (value == null && m_turnDataset != null)
                {
                    m_turnDataset = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
                else
                {
                    // Same identity test as NetworkDataset, by Name and Datasource, but it raises
                    // the turn-table flag instead of the adjacency-matrix flag.
                    if (m_turnDataset == null || m_turnDataset.Name != value.Name || m_turnDataset.Datasource != value.Datasource)
                    {
                        m_turnDataset = value;
                        m_needSet = true;
                        m_needToCreateTRN = true;
                    }

                    // Whether or not the dataset changed, a turn dataset without a native handle
                    // makes the owning analyst delete its turn data.
                    DatasetVector updateValue = m_turnDataset;
                    if (updateValue != null && updateValue.ugcHandle == null)
                    {
                        m_transportation.DeleteTRN();
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置结点 ID所对应的字段名。
        /// </summary>
        public string TurnNodeIDField
        {
            get
            {
              return m_turnNodeIDField;
            }
            set
            {
                // The turn field setters accept null or empty names without checks and flag the
                // turn table rather than the adjacency matrix.
                if (m_turnNodeIDField != value)
                {
                  m_turnNodeIDField = value;
                  m_needSet = true;
                  m_needToCreateTRN = true;
                }
            }
        }

        /// <summary>
        ///  获取或设置首弧段 ID所对应的字段名。
        /// </summary>
        public string TurnFEdgeIDField
        {
            get
            {
                return m_turnFEdgeIDField;
            }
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

        /// <summary>
        ///  获取或设置尾弧段 ID所对应的字段名。
        /// </summary>
        public string TurnTEdgeIDField
        {
            get
            {
                return m_turnTEdgeIDField;
            }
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
        ///  返回或设置权值信息对应的字段数组。
        /// </summary>
        public string[] TurnWeightFields
        {
            get
            {
                string[] result = null;
                if (m_turnWeightFields != null)
                {
                    result = m_turnWeightFields.ToArray();//新内存
                }
                return result;
            } 
            set
            {
                // Same ordered comparison as the barrier setters, with ordinal string equality;
                // changes flag the push and the turn table.
                Boolean bSame = true;
                #region 判断是否相同

                if (value == null)
                {
                    if (m_turnWeightFields == null)
                    {
                        return;
                    }
                    else
                    {
                        m_turnWeightFields = null;//新内存
                    }
                }
                else
                {
                    if (m_turnWeightFields != null)
                    {
                        int temp = value.Length;
                        if (temp != m_turnWeightFields.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i<value.Length; i++)
                            {
                                if (value[i] != m_turnWeightFields[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (m_turnWeightFields != null && bSame)
                    {
                        return;
                    }
                    else
                    {
                        if (m_turnWeightFields == null)
                        {
                            m_turnWeightFields = new List<string>();
                        }
                        m_turnWeightFields.Clear();
                        m_turnWeightFields.AddRange(value);
                    }
                }
                m_needSet = true;
                m_needToCreateTRN = true;
                #endregion
            }
        }

        /// <summary>
        ///  返回或设置结点名称对应的字段。
        /// </summary>
        public String NodeNameField
        {
            get { return m_nodeNameField; }
            set
            {
                // No validation; null and empty are different values here, so switching between
                // them counts as a change.
                if (m_nodeNameField != value)
                {
                    m_nodeNameField = value;
                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        /// <summary>
        ///  返回或设置弧段名称对应的字段。
        /// </summary>
        public String EdgeNameField
        {
            get { return m_edgeNameField; }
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

        /// <summary>
        ///  返回或设置各弧段的规则信息字段。
        /// </summary>
        public String RuleField
        {
            get { return m_ruleField; }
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
        /// 返回或设置单向通行（起结点到终止结点）的规则信息值数组。
        /// </summary>
        public String[] FTSingleWayRuleValues
        {
            get
            {
                String[] result = null;
                if (m_FTSingleWayRuleValues != null)
                {
                    result = m_FTSingleWayRuleValues.ToArray();
                }
                return result;
            }
            set
            {
                Boolean bSame = true;
                #region 判断是否相同
                // Null and an empty array both mean "no values" and are stored as null, so after
                // setting new string[0] the getter returns null.
                if (value == null || value.Length == 0)
                {
                    if (m_FTSingleWayRuleValues == null)
                    {
                        return;
                    }
                    else
                    {
                        m_FTSingleWayRuleValues = null;
                    }
                }
                else
                {
                    if (m_FTSingleWayRuleValues != null)
                    {
                        int temp = value.Length;
                        if (temp != m_FTSingleWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            // Ordered, ordinal comparison: {"A","B"} against {"B","A"} counts as a
                            // change and replaces the list.
                            for (int i = 0;i <value.Length;i++)
                            {
                                if (value[i] != m_FTSingleWayRuleValues[i])
                                {   
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (m_FTSingleWayRuleValues != null && bSame)
                    {
                        return;
                    }
                    else
                    {
                        if (m_FTSingleWayRuleValues == null)
                        {
                            m_FTSingleWayRuleValues = new List<string>();
                        }
                        m_FTSingleWayRuleValues.Clear();
                        m_FTSingleWayRuleValues.AddRange(value);   
                    }
                }
                m_needSet = true;
                m_needToCreateAdjMatric = true;
                #endregion
            }
        }

        /// <summary>
        ///  返回或设置单向通行（终止到起始结点）的规则信息值数组。
        /// </summary>
        public String[] TFSingleWayRuleValues
        {
            get
            {
                String[] result = null;
                if (m_TFSingleWayRuleValues != null)
                {
                    result = m_TFSingleWayRuleValues.ToArray();
                }
                return result;
            }
            set
            {
                Boolean bSame = true;
                #region 判断是否相同
                // Same rules as FTSingleWayRuleValues: an empty array clears the values, and order
                // matters in the comparison.
                if (value == null || value.Length == 0)
                {
                    if (m_TFSingleWayRuleValues == null)
                    {
                        return;
                    }
                    else
                    {
                        m_TFSingleWayRuleValues = null;
                    }
                }
                else
                {
                    if (m_TFSingleWayRuleValues != null)
                    {
                        int temp = value.Length;
                        if (temp != m_TFSingleWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i<value.Length; i++)
                            {
                                if (value[i] != m_TFSingleWayRuleValues[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (m_TFSingleWayRuleValues != null && bSame)
                    {
                        return;
                    }
                    else
                    {
                        if (m_TFSingleWayRuleValues == null)
                        {
                            m_TFSingleWayRuleValues = new List<string>();
                        }
                        m_TFSingleWayRuleValues.Clear();
                        m_TFSingleWayRuleValues.AddRange(value);
                    }
                }
                #endregion
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

       /// <summary>
      ///  返回或设置禁止通行的规则信息值数组。
       /// </summary>
        public String[] ProhibitedWayRuleValues
        {
            get
            {
                String[] result = null;
                if (m_prohibitedWayRuleValues != null)
                {
                    result = m_prohibitedWayRuleValues.ToArray();
                }
                return result;
            }
            set
            {
                Boolean bSame = true;
                #region 判断是否相同
                // Same rules as FTSingleWayRuleValues for the prohibited-way values.
                if (value == null || value.Length == 0)
                {
                    if (m_prohibitedWayRuleValues == null)
                    {
                        return;
                    }
                    else
                    {
                        m_prohibitedWayRuleValues = null;
                    }
                }
                else
                {
                    if (m_prohibitedWayRuleValues != null)
                    {
                        int temp = value.Length;
                        if (temp != m_prohibitedWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i<value.Length; i++)
                            {
                                if (value[i] != m_prohibitedWayRuleValues[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (m_prohibitedWayRuleValues != null && bSame)
                    {
                        return;
                    }
                    else
                    {
                        if (m_prohibitedWayRuleValues == null)
                        {
                            m_prohibitedWayRuleValues = new List<string>();
                        }
                        m_prohibitedWayRuleValues.Clear();
                        m_prohibitedWayRuleValues.AddRange(value);
                    }
                }
                #endregion
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }

        }
        /// <summary>
        ///  返回或设置双向通行的规则值数组。
        /// </summary>
        public String[] TwoWayRuleValues
        {
            get
            {
                String[] result = null;
                if (m_twoWayRuleValues != null)
                {
                    result = m_twoWayRuleValues.ToArray();
                }
                return result;
            }
            set
            {
                Boolean bSame = true;
                #region 判断是否相同
                // Same rules as FTSingleWayRuleValues for the two-way values.
                if (value == null || value.Length == 0)
                {
                    if (m_twoWayRuleValues == null)
                    {
                        return;
                    }
                    else
                    {
                        m_twoWayRuleValues = null;
                    }
                }
                else
                {
                    if (m_twoWayRuleValues != null)
                    {
                        int temp = value.Length;
                        if (temp != m_twoWayRuleValues.Count)
                        {
                            bSame = false;
                        }
                        else
                        {
                            for (int i = 0; i<value.Length; i++)
                            {
                                if (value[i] != m_twoWayRuleValues[i])
                                {
                                    bSame = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (m_twoWayRuleValues != null && bSame)
                    {
                        return;
                    }
                    else
                    {
                        if (m_twoWayRuleValues == null)
                        {
                            m_twoWayRuleValues = new List<string>();
                        }
                        m_twoWayRuleValues.Clear();
                        m_twoWayRuleValues.AddRange(value);
                    }
                }
                #endregion
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        ///  返回或设置弧段过滤表达式。
        /// </summary>
        public String EdgeFilter
        {
            get { return m_edgeFilter; }
            set
            {
                // No validation; any differing string, null included, flags both the push and the
                // adjacency matrix.
                if (m_edgeFilter != value)
                {
                    m_edgeFilter = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置裁剪范围。
        /// </summary>
        public Rectangle2D Bounds
        {
            get { return m_bounds; }
            set
            {
                // The set flag becomes true only on a differing value and is cleared again only by
                // Reset().
                if (m_bounds != value)
                {
                    m_bounds = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                    m_bBoundsSet = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Hands every setting to the engine's network analyst and marks the settings as pushed.
        /// </summary>
        internal unsafe void SetToUGC(GeoComponents.UGNetworkAnalyst* pNetworkAnalyst)
        {
            // Flattens the weight collection into three parallel arrays, so index i in names,
            // ftFields and tfFields describes the same weight.
            int count = m_weightFieldInfos.Count;
            string[] names = new string[count], ftFields = new string[count], tfFields = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = m_weightFieldInfos[i].Name;
                ftFields[i] = m_weightFieldInfos[i].FTWeightField;
                tfFields[i] = m_weightFieldInfos[i].TFWeightField;
            }
            // Dereferences m_networkDataset, so a network dataset must be set first; node, edge
            // and from/to field names and the tolerance go with it.
            GeoComponents.UGNetworkAnalyst.SetNetworkDataset(pNetworkAnalyst, (GeoComponents.UGDatasetVector*)m_networkDataset.ugcHandle, m_nodeIDField, m_edgeIDField, m_fNodeIDField, m_tNodeIDField, m_tolerance);
            GeoComponents.UGNetworkAnalyst.SetWeightFields(pNetworkAnalyst, names, ftFields, tfFields);
            // Uses the getters, so the native side receives fresh arrays, or null when no barriers
            // are held.
            GeoComponents.UGNetworkAnalyst.SetBarriers(pNetworkAnalyst, BarrierNodes, BarrierEdges);
            // With no turn dataset a null pointer is passed along with the turn field names and
            // weight fields.
            GeoComponents.UGNetworkAnalyst.SetTurnDataset(pNetworkAnalyst, m_turnDataset == null ? null : (GeoComponents.UGDatasetVector*)m_turnDataset.ugcHandle, m_turnNodeIDField, m_turnFEdgeIDField, m_turnTEdgeIDField, TurnWeightFields);
            // Rule arrays come from the getters and are null when unset or set to an empty array.
            GeoComponents.UGNetworkAnalyst.SetRules(pNetworkAnalyst, m_ruleField, FTSingleWayRuleValues, TFSingleWayRuleValues, ProhibitedWayRuleValues, TwoWayRuleValues);
            GeoComponents.UGNetworkAnalyst.SetNameFields(pNetworkAnalyst, m_nodeNameField, m_edgeNameField);
            GeoComponents.UGNetworkAnalyst.SetEdgeFilter(pNetworkAnalyst, m_edgeFilter, m_bUseBasicLoad);
            // Bounds are sent only after Bounds has been given a differing value; otherwise no
            // clip range is passed.
            if (m_bBoundsSet)
            {
                GeoComponents.UGNetworkAnalyst.SetBounds(pNetworkAnalyst, m_bounds);
            }
            // Clears only m_needSet; the adjacency-matrix and turn-table flags are left for their
            // own build steps.
            HasSetToUGC();
        }

        /// <summary>
        /// Builds the adjacency matrix only when the settings mark it stale; a failed build leaves it
        /// stale, so the next load tries again.
        /// </summary>
        internal unsafe bool CreateAdjMatrix(GeoComponents.UGNetworkAnalyst* pNetworkAnalyst)
        {
            if (m_needToCreateAdjMatric)
            {
                // A zero return from the native build is treated as failure.
                if (GeoComponents.UGNetworkAnalyst.CreateAdjMatrix(pNetworkAnalyst) == 0)
                {
                    return false;
                }
                HasCreateAdjMatric();
            }
            // Also returns true when the matrix was not stale and no build was attempted.
            return true;
        }
    }
}
