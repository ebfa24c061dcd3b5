using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
	/// <summary>
	/// <para>${NetworkAnalyst_FacilityAnalyst_Title}</para>
	/// <para>${NetworkAnalyst_FacilityAnalyst_Description}</para>
	/// </summary>
	#region C++/CLI version
	/// <example>
	/// This examples runs the facility analyst on a network dataset named “ss”
	/// and returns the Centrality of the graph.
	/// <code>
	///	//生成FacilityAnalystSetting对象 
	///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
	///	//设置网络数据集
	///	setting.NetworkDataset=this.m_datasetVector;
	///	//设置权值字段名称
	///	setting.WeightFieldInfos=weights;
	///	//设置结点编号字段
	///	setting.NodeIDField=m_desDataset.NodeIDField;
	///	//设置边的结点编号字段
	///	setting.FNodeIDField="SmFNode";
	///	//设置边的结点编号字段
	///	setting.TNodeIDField="SmTNode";
	///	//设置边的编号字段
	///	setting.EdgeIDField="SmEdgeID";
	///	//允许的误差
	///	setting.Tolerance=0.0;
	///	//去掉障碍边
	///	setting.BarrierEdges=null;
	///	//去掉障碍点
	///	setting.BarrierNodes=null;
	///	//允许通过的弧段方向存储字段
	///	setting.DirectionField="SmDirection";
	///	//生成FacilityAnalyst对象
	///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
	///	//设置analystSetting
	///	FA.AnalystSetting=setting;
	///	//网络分析模型加载，这里返回值是模型的加载状态
	///	FA.Load();
	///	//计算网络的中心性
	///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystResult result=FA.Centrality();
	/// </code>
	/// </example>
	#endregion
    public partial class FacilityAnalyst: IDisposable
    {
        #region ugcHandle
        /// <summary>
        /// Native analyst pointer. Null means the analyst is disposed, and every public entry point
        /// checks it before doing any work.
        /// </summary>
        unsafe private GeoComponents.UGUtilityAnalyst* m_pUGUtilityAnalyst;
        private FacilityAnalystSetting m_analystSetting;
        private SuperMap.Data.License m_license;
        unsafe internal GeoComponents.UGUtilityAnalyst* ugcHandle
        {
            get { return m_pUGUtilityAnalyst; }
        }

        #endregion

        #region Methods
		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalyst_AnalystSetting_D}</para>
		/// <para>${NetworkAnalyst_FacilityAnalyst_AnalystSetting_param_P}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This example sets the parameters of analyzing.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		///	//网络分析模型加载，这里返回值是模型的加载状态
		///	FA.Load();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public FacilityAnalystSetting AnalystSetting
        {
            // Returns the analyst's own setting instance. Changing its properties directly sets
            // its dirty flags, which Load and IsLoadModelNeeded then observe.
            get
            {
                unsafe
                {
                    if (m_pUGUtilityAnalyst == null)
                    {
                        throw new ObjectDisposedException("FacilityAnalyst", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }
                }
                return m_analystSetting;
            }
            // Copies the incoming setting's values into the analyst's own setting object rather
            // than keeping the caller's reference. Later edits to the caller's object therefore do
            // not reach the analyst until this setter is called again.
            set
            {
                unsafe
                {
                    if (m_pUGUtilityAnalyst == null)
                    {
                        throw new ObjectDisposedException("FacilityAnalyst", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }
                    // Reset goes through each public setter, so only values that actually differ
                    // mark the model for reset or rebuild, and the setters' null and range checks
                    // apply to the incoming values.
                    m_analystSetting.Reset(value);
                }
            }
        }

		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalyst_Load_D}(${NetworkAnalyst_HasLoad_P})</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		///	//网络分析模型加载，这里返回值是模型的加载状态
		///	FA.Load();
		/// </code>
		/// </example>
        #endregion
        unsafe public bool Load()
        {
            // Load must not run after the native handle is released. The disposed check comes
            // before the licence check, so a disposed analyst reports ObjectDisposedException
            // rather than a licence error.
            if (m_pUGUtilityAnalyst == null)
            {	
                throw new ObjectDisposedException("FacilityAnalyst", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // The order matters. The licence is verified before any settings reach the native
            // side, and the settings are pushed before the matrix is built, because the build
            // reads them.
            VerifyLicense();
            SetSettingToUGC();
            return CreateAdjMatrix();
        }

        /// <summary>
        /// Builds the adjacency matrix only when the setting marks it stale, so repeated Load calls
        /// with unchanged settings skip the native rebuild and still return true.
        /// </summary>
        unsafe private bool CreateAdjMatrix()
        {
            // Clears the shared error state first so that the message read after a failed native
            // call belongs to this call and not to an earlier one.
            SuperMap.Data.Toolkit.ClearErrors();
            bool result;
            // The native call runs only when the stale flag is set, because && short-circuits. A
            // native result of 0 is treated as failure.
            if (m_analystSetting.IsNeedToCreateAdjMatric && GeoComponents.UGUtilityAnalystApi.CreateAdjMatrix(m_pUGUtilityAnalyst) == 0)
            {
                // Leaves the matrix marked stale before throwing, so the next Load tries the build
                // again instead of trusting a half-built model.
                m_analystSetting.NeedToCreateAdjMatric();
                throw new System.ArgumentException(SuperMap.Data.Toolkit.GetLastError());
            }
            result = true;
            // This is reached both after a successful build and when no build was needed. Either
            // way the matrix is then current for the present settings.
            m_analystSetting.HasCreateAdjMatric();
            return result;

        }

        /// <summary>
        /// Validates the setting in a fixed order: dataset, node ID, edge ID, to-node, from-node,
        /// direction, then tolerance. It throws on the first problem, so only one error is reported
        /// per call. Each field name must be non-null and not whitespace only.
        /// </summary>
        unsafe private void CheckSetting()
        {
            // A dataset whose native handle is null counts as missing, the same as a null dataset,
            // and produces the NetWorkDatasetIsEmpty error.
            if (m_analystSetting.NetworkDataset != null && m_analystSetting.NetworkDataset.ugcHandle != null)
            {
                if (m_analystSetting.NetworkDataset.Type != DatasetType.Network)
                {
                    throw new ArgumentException(RS.GetString(RS.UnsupportedType), "AnalystSetting.NetworkDataset.Type");
                }
                // Field names are matched case-insensitively. For example, "smnodeid" matches a
                // field named "SmNodeID".
                if (m_analystSetting.NodeIDField != null && m_analystSetting.NodeIDField.Trim().Length != 0)
                {
                    // The node ID field is looked up in ChildDataset's fields. The edge,
                    // from-node, to-node and direction fields are looked up through CheckField,
                    // which reads the network dataset's own fields.
                    FieldInfos fieldInfos = m_analystSetting.NetworkDataset.ChildDataset.FieldInfos;
                    bool flag = false;
                    foreach (FieldInfo item in fieldInfos)
                    {
                        if (0 == System.String.Compare(item.Name, m_analystSetting.NodeIDField, true))
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                        throw new ArgumentException(RS.GetString(RS.ArgumentInvalid), "AnalystSetting.NodeIDField");
                    if (m_analystSetting.EdgeIDField != null && m_analystSetting.EdgeIDField.Trim().Length != 0)
                    {
                        CheckField(m_analystSetting.EdgeIDField, "AnalystSetting.EdgeIDField");
                        if (m_analystSetting.TNodeIDField != null && m_analystSetting.TNodeIDField.Trim().Length != 0)
                        {
                            CheckField(m_analystSetting.TNodeIDField, "AnalystSetting.TNodeIDField");
                            if (m_analystSetting.FNodeIDField != null && m_analystSetting.FNodeIDField.Trim().Length != 0)
                            {
                                CheckField(m_analystSetting.FNodeIDField, "AnalystSetting.FNodeIDField");
                                if (m_analystSetting.DirectionField != null && m_analystSetting.DirectionField.Trim().Length != 0)
                                {
                                    CheckField(m_analystSetting.DirectionField, "AnalystSetting.DirectionField");
                                    // A tolerance of exactly 0.0 passes this check; only negative
                                    // values are rejected.
                                    if (m_analystSetting.Tolerance < 0.0)
                                    {
                                        throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "AnalystSetting.Tolerance");
                                    }
                                    // This is the only path that returns normally. Every other
                                    // path throws an ArgumentException whose parameter name points
                                    // to the offending setting.
                                    return;
                                }
                                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.DirectionField");
                            }
                            throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.FNodeIDField");
                        }
                        throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.TNodeIDField");
                    }
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.EdgeIDField");
                }
                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.NodeIDField");
            }
            throw new ArgumentException(RS.GetString(RS.NetWorkDatasetIsEmpty), "AnalystSetting.NetworkDataset");
        }

        /// <summary>
        /// Repeats the disposed check because it is also reachable apart from Load. A non-zero
        /// licence code becomes a LicenseException carrying the licence's own error text.
        /// </summary>
        unsafe private void VerifyLicense()
        {
            if (m_pUGUtilityAnalyst == null)
            {
                throw new ObjectDisposedException("FacilityAnalyst", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            int errorCode = m_license.Verify();
            if (errorCode != 0)
            {
                string message = SuperMap.Data.License.GetErrorMessage(errorCode);
                throw new LicenseException(typeof(SuperMap.Data.License), m_license, message);
            }
        }

        /// <summary>
        /// The model needs reloading when either the settings have not been pushed to the native
        /// side or the adjacency matrix is stale.
        /// </summary>
        internal bool IsLoadModelNeeded
        {
            get
            {
                unsafe
                {
                    if (m_pUGUtilityAnalyst == null)
                    {
                        throw new ObjectDisposedException("FacilityAnalyst", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }
                }

                return m_analystSetting.IsNeedToSet || m_analystSetting.IsNeedToCreateAdjMatric;
            }
        }

        /// <summary>
        /// Throws ArgumentInvalid, naming the given setting path, when no field of the network
        /// dataset matches fieldName case-insensitively. The parameter exception is that setting
        /// path, not an exception object.
        /// </summary>
        private void CheckField(string fieldName, string exception)
        {
            FieldInfos fieldInfos = m_analystSetting.NetworkDataset.FieldInfos;
            bool flag = false;
            foreach (FieldInfo item in fieldInfos)
            {
                if (0 == System.String.Compare(item.Name, fieldName, true))
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
                throw new ArgumentException(RS.GetString(RS.ArgumentInvalid), exception);
        }
        #endregion

        #region IDispose继承

        /// <summary>
        /// Calls SuppressFinalize after releasing the handle so that the finalizer path does not
        /// run a second time.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseHandle();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        private void Destroy()
        {
            this.ReleaseHandle();
        }

        #endregion

	}//end FacilityAnalyst
    #region FacilityAnalystSetting

	/// <summary>
	/// <para>${NetworkAnalyst_FacilityAnalystSetting_Title}</para>
	/// </summary>
    #region C++/CLI version
	/// <example>
	/// This examples runs the facility analyst on a network dataset named “ss”
	/// and returns the Centrality of the graph.
	/// <code>
	///	//生成FacilityAnalystSetting对象 
	///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
	///	//设置网络数据集
	///	setting.NetworkDataset=this.m_datasetVector;
	///	//设置权值字段名称
	///	setting.WeightFieldInfos=weights;
	///	//设置结点编号字段
	///	setting.NodeIDField=m_desDataset.NodeIDField;
	///	//设置边的结点编号字段
	///	setting.FNodeIDField="SmFNode";
	///	//设置边的结点编号字段
	///	setting.TNodeIDField="SmTNode";
	///	//设置边的编号字段
	///	setting.EdgeIDField="SmEdgeID";
	///	//允许的误差
	///	setting.Tolerance=0.0;
	///	//去掉障碍边
	///	setting.BarrierEdges=null;
	///	//去掉障碍点
	///	setting.BarrierNodes=null;
	///	//允许通过的弧段方向存储字段
	///	setting.DirectionField="SmDirection";
	///	//生成FacilityAnalyst对象
	///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
	///	//设置analystSetting
	///	FA.AnalystSetting=setting;
	///	//网络分析模型加载，这里返回值是模型的加载状态
	///	FA.Load();
	///	//计算网络的中心性
	///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystResult result=FA.Centrality();
	/// </code>
	/// </example>
    #endregion
    public class FacilityAnalystSetting
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FacilityAnalystSetting()
        {
            // Defaults: the standard Sm node, edge and from/to node field names, and one weight
            // entry named "Length" that uses SmLength in both directions. Both dirty flags start
            // false.
            m_networkDataset = null;
            m_nodeIDField = "SmNodeID";
            m_edgeIDField = "SmID";
            m_fNodeIDField = "SmFNode";
            m_tNodeIDField = "SmTNode";
            m_weightFieldInfos = new WeightFieldInfos();
            // Subscribes before adding the default weight, so the Add below also marks the setting
            // dirty.
            m_weightFieldInfos.ValueChanged+=new EventHandler(DoValueChanged);
            WeightFieldInfo weightFieldInfo = new WeightFieldInfo();
            weightFieldInfo.Name = "Length";
            weightFieldInfo.FTWeightField="SmLength";
            weightFieldInfo.TFWeightField="SmLength";
            m_weightFieldInfos.Add(weightFieldInfo);
            m_tolerance = 0.0;
			m_barrierNodes = null;
			m_barrierEdges = null;
			m_directionField = null;
        }

        /// <summary>
        /// Copy constructor. The weight list and the barrier lists are copied into new containers,
        /// so changing either object later does not affect the other. The dataset reference is
        /// shared. The dirty flags are not copied and start false.
        /// </summary>
        public FacilityAnalystSetting(FacilityAnalystSetting facilityAnalystSetting)
        {
            m_networkDataset = facilityAnalystSetting.m_networkDataset;
            m_nodeIDField = facilityAnalystSetting.m_nodeIDField;
            m_edgeIDField = facilityAnalystSetting.m_edgeIDField;
            m_fNodeIDField = facilityAnalystSetting.m_fNodeIDField;
            m_tNodeIDField = facilityAnalystSetting.m_tNodeIDField;
            WeightFieldInfos weightFieldInfos = facilityAnalystSetting.m_weightFieldInfos;
            // The copied weight collection gets its own handler. Without it, edits to this copy's
            // weights would not mark the setting dirty.
            m_weightFieldInfos = new WeightFieldInfos(weightFieldInfos);
            m_weightFieldInfos.ValueChanged+=new EventHandler(DoValueChanged);
            m_tolerance = facilityAnalystSetting.m_tolerance;
			// Reads the barriers through the public getter, which already returns a fresh array or
			// null. A null source leaves this copy's list null rather than empty.
			int[] item = facilityAnalystSetting.BarrierNodes;
			if(item!=null)
			{
				this.m_barrierNodes = new System.Collections.Generic.List<int>();
				m_barrierNodes.AddRange(item);
			}
			item = facilityAnalystSetting.BarrierEdges;
			if(item!=null)
			{
				this.m_barrierEdges = new System.Collections.Generic.List<int>();
				m_barrierEdges.AddRange(item);
			}
            m_directionField = facilityAnalystSetting.m_directionField;

        }
        #endregion

        #region 事件
        /// <summary>
        /// Any change to the weight collection (add, remove, clear, rename, or a field change on an
        /// owned item) makes both the native settings and the adjacency matrix stale.
        /// </summary>
        private void DoValueChanged(object sender, EventArgs handle)
        {
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        #endregion

        #region field
        private DatasetVector m_networkDataset;
        private string m_nodeIDField;
        private string m_edgeIDField;
        private string m_fNodeIDField;
        private string m_tNodeIDField;
        private WeightFieldInfos m_weightFieldInfos;
        private double m_tolerance;
        private System.Collections.Generic.List<int> m_barrierNodes;
        private System.Collections.Generic.List<int> m_barrierEdges;
        private string m_directionField;
        /// <summary>
        /// Set when a change alters the graph topology or weights, so the matrix must be rebuilt.
        /// Cleared only by HasCreateAdjMatric.
        /// </summary>
        private bool m_needToCreateAdjMatric;
        /// <summary>
        /// Set when the native analyst needs the managed settings pushed again. Cleared only by
        /// HasSetToUGC.
        /// </summary>
        private bool m_needSet;

        #endregion

        #region Properties

		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_networkDataset_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public DatasetVector NetworkDataset
        {
            get
            {
                return this.m_networkDataset;
            }
            set
            {
                // Dataset identity is judged by name and datasource, not by reference. Assigning a
                // different object for the same dataset changes nothing and leaves the flags as
                // they were. A null value clears the dataset.
                if (null == m_networkDataset || null == value || m_networkDataset.Name != value.Name || m_networkDataset.Datasource != value.Datasource)
                {
                    m_networkDataset = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }


		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_NodeIDField_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public string NodeIDField
        {	
            get
            {
                return m_nodeIDField;
            }
            set
            {
                if (null == value)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }

                // Ordinal, case-sensitive comparison. Changing only the case, for example
                // "SmNodeID" to "smnodeid", still counts as a change and marks the model stale,
                // although CheckSetting would accept both.
                if (m_nodeIDField != value)
                {
                    m_nodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }


		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_EdgeIDField_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public string EdgeIDField
        {
            get
            {
                return m_edgeIDField;
            }
            set
            {
                if (null == value)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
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
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_FNodeIDField_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public string FNodeIDField
        {
            get
            {
                return m_fNodeIDField;
            }
            set
            {
                if (null == value)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }
                // Unlike the other ID field setters, this one also rejects whitespace-only names
                // at assignment time. The others defer that check to CheckSetting.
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
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_TNodeIDField_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
        #endregion
        public string TNodeIDField
        {
            get
            {
                return m_tNodeIDField;
            }
            set
            {
                if (null == value)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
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
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_WeightFieldInfos_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public WeightFieldInfos WeightFieldInfos
        {
            get
            {
                return m_weightFieldInfos;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                // The incoming collection is compared item by item and copied, not adopted. The
                // caller's collection stays separate, and this setting keeps its one event-wired
                // instance.
                if (!m_weightFieldInfos.IsSame(value))
                {
                    // Reset raises ValueChanged itself, which already sets both flags. The two
                    // assignments below repeat that.
                    m_weightFieldInfos.Reset(value);
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_Tolerance_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public double Tolerance
        {
            get
            {
                return m_tolerance;
            }
            set
            {
                // Negative values are rejected here. Zero and positive values are accepted.
                if (value < 0.0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                // A tolerance change marks only the settings as needing a push, not the matrix as
                // needing a rebuild.
                if (m_tolerance != value)
                {
                    m_tolerance = value;
                    m_needSet = true;
                }

            }
        }

		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_BarrierNodes_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public int[] BarrierNodes
        {
            // Returns a copy, so editing the returned array does not change the stored barriers.
            // Returns null, not an empty array, when no barriers are set.
            get
            {
                int[] nodeids = null;
                if (this.m_barrierNodes != null)
                {
                    nodeids = new int[this.m_barrierNodes.Count];
                    this.m_barrierNodes.CopyTo(nodeids);
                }
                return nodeids;
            }
            set
            {
                // Assigning null clears the barriers. Assigning the same IDs in the same order is
                // a no-op that leaves the flags alone. Any other value replaces the list and marks
                // both settings and matrix stale.
                bool equal = true;
                if (value == null)
                {
                    if (this.m_barrierNodes == null)
                    {
                        return;
                    }
                    this.m_barrierNodes = null;
                }
                else
                {
                    #region 判断数组是否相同

                    List<int> barrierNodes = this.m_barrierNodes;
                    // Equality is order-sensitive. For example, {3,5} versus a stored {5,3} counts
                    // as changed. A stored null against any non-null array, even an empty one,
                    // also counts as changed.
                    if (barrierNodes != null && value.Length == barrierNodes.Count)
                    {
                        for (int i = 0; i < value.Length; ++i)
                        {
                            if (value[i] != this.m_barrierNodes[i])
                            {
                                equal = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        equal = false;
                    }

                    #endregion

                    if (this.m_barrierNodes == null || !equal)
                    {
                        if (this.m_barrierNodes == null)
                        {
                            this.m_barrierNodes = new List<int>();
                        }
                        // The values are copied into the owned list, so the caller's array can be
                        // reused afterwards without affecting the setting.
                        this.m_barrierNodes.Clear();
                        this.m_barrierNodes.AddRange(value);
                        
                    }
                    else
                    {
                        return;
                    }
                }
                // Reached only after a real change: clearing non-null barriers or storing
                // different IDs.
                this.m_needSet = true;
                this.m_needToCreateAdjMatric = true;
            }
        }

		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_BarrierEdges_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public int[] BarrierEdges
        {
            get
            {
                int[] edgeids = null;
                if (this.m_barrierEdges != null)
                {
                    edgeids = new int[this.m_barrierEdges.Count];
                    this.m_barrierEdges.CopyTo(edgeids);
                }
                return edgeids;
            }
            set
            {
                // Same rules as BarrierNodes: null clears the barriers, an identical sequence in
                // the same order is a no-op, and anything else replaces the list and marks both
                // flags.
                bool equal = true;
                if (value == null)
                {
                    if (this.m_barrierEdges == null)
                    {
                        return;
                    }
                    this.m_barrierEdges = null;
                }
                else
                {
                    #region 判断数组是否相同

                    List<int> barrierNodes = this.m_barrierEdges;
                    if (barrierNodes != null && value.Length == barrierNodes.Count)
                    {
                        for (int i = 0; i < value.Length; ++i)
                        {
                            if (value[i] != this.m_barrierEdges[i])
                            {
                                equal = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        equal = false;
                    }

                    #endregion
                    if (this.m_barrierEdges == null || !equal)
                    {
                        if (this.m_barrierEdges == null)
                        {
                            this.m_barrierEdges = new List<int>();
                        }
                        this.m_barrierEdges.Clear();
                        this.m_barrierEdges.AddRange(value);

                    }
                    else
                    {
                        return;
                    }
                }
                this.m_needSet = true;
                this.m_needToCreateAdjMatric = true;
            }
        }

		/// <summary>
		/// <para>${NetworkAnalyst_FacilityAnalystSetting_DirectionField_D}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This examples runs the facility analyst on a network dataset.
		/// <code>
		///	//生成FacilityAnalystSetting对象 
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
		///	//设置网络数据集
		///	setting.NetworkDataset=this.m_datasetVector;
		///	//设置权值字段名称
		///	setting.WeightFieldInfos=weights;
		///	//设置结点编号字段
		///	setting.NodeIDField=m_desDataset.NodeIDField;
		///	//设置边的结点编号字段
		///	setting.FNodeIDField="SmFNode";
		///	//设置边的结点编号字段
		///	setting.TNodeIDField="SmTNode";
		///	//设置边的编号字段
		///	setting.EdgeIDField="SmEdgeID";
		///	//允许的误差
		///	setting.Tolerance=0.0;
		///	//去掉障碍边
		///	setting.BarrierEdges=null;
		///	//去掉障碍点
		///	setting.BarrierNodes=null;
		///	//允许通过的弧段方向存储字段
		///	setting.DirectionField="SmDirection";
		///	//生成FacilityAnalyst对象
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	//设置analystSetting
		///	FA.AnalystSetting=setting;
		/// </code>
		/// </example>
        #endregion
        public string DirectionField
		{
			get
			{
				return m_directionField;
			}
			set
			{
				// Null and empty are both accepted here and stored as given. CheckSetting later
				// rejects them. The default is null.
				if (this.m_directionField != value)
				{
					m_directionField = value;
					m_needSet = true;
					m_needToCreateAdjMatric = true;
				}
			}
		}
        #endregion

        #region Methods

        /// <summary>
        /// Applies each value through its public setter, so that setter's validation and change
        /// detection apply. If a setter throws partway, the earlier fields are already updated.
        /// </summary>
        internal void Reset(FacilityAnalystSetting value)
        {
            NetworkDataset = value.m_networkDataset;
            NodeIDField = value.m_nodeIDField;
            EdgeIDField = value.m_edgeIDField;
            FNodeIDField = value.m_fNodeIDField;
            TNodeIDField = value.m_tNodeIDField;
            WeightFieldInfos = value.m_weightFieldInfos;
            Tolerance = value.m_tolerance;
            // Reads the barriers through the getters, which yield copies, so the two settings
            // never share a barrier list.
            BarrierNodes = value.BarrierNodes;
            BarrierEdges = value.BarrierEdges;
            DirectionField = value.m_directionField;
        }
        /// <summary>
        /// Reports whether the native adjacency matrix must be rebuilt before analysis.
        /// </summary>
        internal bool IsNeedToCreateAdjMatric
        {
            get
            {
                return this.m_needToCreateAdjMatric;
            }
        }

        internal bool IsNeedToSet
        {
            get
            {
                return m_needSet;
            }
        }

        /// <summary>
        /// Used when a native build fails, so that the next Load retries the build.
        /// </summary>
        internal void NeedToCreateAdjMatric()
        {
            this.m_needToCreateAdjMatric = true;
        }

        internal void NeedToSet()
        {
            this.m_needSet = true;
        }

        internal void HasCreateAdjMatric()
        {
            this.m_needToCreateAdjMatric = false;
        }

        internal void HasSetToUGC()
        {
            this.m_needSet = false;
        }
        #endregion

    }
    #endregion

    #region FacilityAnalystResult
    /// <summary>
    /// 设施网络分析结果类
    /// </summary>
    #region C++/CLI version
    /// <example>
    /// This examples runs the facility analyst on a network dataset named “ss”
    /// and returns the Centrality of the graph.
    /// <code>
    ///	//生成FacilityAnalystSetting对象 
    ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
    ///	//设置网络数据集
    ///	setting.NetworkDataset=this.m_datasetVector;
    ///	//设置权值字段名称
    ///	setting.WeightFieldInfos=weights;
    ///	//设置结点编号字段
    ///	setting.NodeIDField=m_desDataset.NodeIDField;
    ///	//设置边的结点编号字段
    ///	setting.FNodeIDField="SmFNode";
    ///	//设置边的结点编号字段
    ///	setting.TNodeIDField="SmTNode";
    ///	//设置边的编号字段
    ///	setting.EdgeIDField="SmEdgeID";
    ///	//允许的误差
    ///	setting.Tolerance=0.0;
    ///	//去掉障碍边
    ///	setting.BarrierEdges=null;
    ///	//去掉障碍点
    ///	setting.BarrierNodes=null;
    ///	//允许通过的弧段方向存储字段
    ///	setting.DirectionField="SmDirection";
    ///	//生成FacilityAnalyst对象
    ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
    ///	//设置analystSetting
    ///	FA.AnalystSetting=setting;
    ///	//网络分析模型加载，这里返回值是模型的加载状态
    ///	FA.Load();
    ///	//计算网络的中心性
    ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystResult result=FA.Centrality();
    /// </code>
    /// </example>
    #endregion
    public class FacilityAnalystResult
    {

        #region field
        private int[] m_nodes;

        private int[] m_edges;

        private double m_cost;

        #endregion

        #region Properties

        /// <summary>
        ///节点ID数组。
        /// </summary>
        #region C++/CLI version
        /// <example>
        /// This examples shows the sequence number of the nodes and edges passed 
        /// by path analyzing.
        /// <code>
        ///	//生成FacilityAnalystSetting对象 
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
        ///	//设置网络数据集
        ///	setting.NetworkDataset=this.m_datasetVector;
        ///	//设置权值字段名称
        ///	setting.WeightFieldInfos=weights;
        ///	//设置结点编号字段
        ///	setting.NodeIDField=m_desDataset.NodeIDField;
        ///	//设置边的结点编号字段
        ///	setting.FNodeIDField="SmFNode";
        ///	//设置边的结点编号字段
        ///	setting.TNodeIDField="SmTNode";
        ///	//设置边的编号字段
        ///	setting.EdgeIDField="SmEdgeID";
        ///	//允许的误差
        ///	setting.Tolerance=0.0;
        ///	//去掉障碍边
        ///	setting.BarrierEdges=null;
        ///	//去掉障碍点
        ///	setting.BarrierNodes=null;
        ///	//允许通过的弧段方向存储字段
        ///	setting.DirectionField="SmDirection";
        ///	//生成FacilityAnalyst对象
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
        ///	//设置analystSetting
        ///	FA.AnalystSetting=setting;
        ///	//网络分析模型加载，这里返回值是模型的加载状态
        ///	FA.Load();
        ///	//计算网络的中心性
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystResult result=FA.Centrality();
        ///	//得到节点ID数组
        ///	int[] NodeIDArray=result.Nodes;
        ///	//得到边ID数组
        ///	int[] EdgesIDArray=result.Edges;
        ///	//%注意：如果节点ID数组和边Id数组都为null ，要得到中心性的值必须调用GetCost;
        /// </code>
        /// </example>
        #endregion
        public int[] Nodes
        {
			get
			{
				return m_nodes;
			}
        }

        /// <summary>
        /// 边ID数组。
        /// </summary>
        #region C++/CLI version
        /// <example>
        /// This examples shows the sequence number of the nodes and edges passed 
        /// by path analyzing.
        /// <code>
        ///	//生成FacilityAnalystSetting对象 
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting setting = new SuperMap.Analyst.NetworkAnalyst.FacilityAnalystSetting();
        ///	//设置网络数据集
        ///	setting.NetworkDataset=this.m_datasetVector;
        ///	//设置权值字段名称
        ///	setting.WeightFieldInfos=weights;
        ///	//设置结点编号字段
        ///	setting.NodeIDField=m_desDataset.NodeIDField;
        ///	//设置边的结点编号字段
        ///	setting.FNodeIDField="SmFNode";
        ///	//设置边的结点编号字段
        ///	setting.TNodeIDField="SmTNode";
        ///	//设置边的编号字段
        ///	setting.EdgeIDField="SmEdgeID";
        ///	//允许的误差
        ///	setting.Tolerance=0.0;
        ///	//去掉障碍边
        ///	setting.BarrierEdges=null;
        ///	//去掉障碍点
        ///	setting.BarrierNodes=null;
        ///	//允许通过的弧段方向存储字段
        ///	setting.DirectionField="SmDirection";
        ///	//生成FacilityAnalyst对象
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FA=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
        ///	//设置analystSetting
        ///	FA.AnalystSetting=setting;
        ///	//网络分析模型加载，这里返回值是模型的加载状态
        ///	FA.Load();
        ///	//计算网络的中心性
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalystResult result=FA.Centrality();
        ///	//得到节点ID数组
        ///	int[] NodeIDArray=result.Nodes;
        ///	//得到边ID数组
        ///	int[] EdgesIDArray=result.Edges;
        ///	//%注意：如果节点ID数组和边Id数组都为null ，要得到中心性的值必须调用GetCost;
        /// </code>
        /// </example>
        #endregion
        public int[] Edges
        {
			get
			{
				return m_edges;
			}
        }

        /// <summary>
        /// 产生的消耗值。
        /// </summary>
        public double Cost
        {
			get
			{
				return m_cost;
			}
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// The arrays are stored as given, not copied, so the result shares them with whoever built
        /// it.
        /// </summary>
        internal FacilityAnalystResult(int[] nodes, int[] edges,double cost)
        {
            m_nodes = nodes;
            m_edges = edges;
            m_cost = cost;
        }
        #endregion
    }
    #endregion

    #region WeightFieldInfos
    /// <summary>
    /// <para>${NetworkAnalyst_WeightFieldInfos_Title}</para>
    /// </summary>
    #region C++/CLI version
    /// <example>
    /// This example demonstrates how to add a WeightFieldInfo object named “Time” to analyst,
    /// then you can set the direction of the network edge to be one way, or do some thing else.
    /// <code>
	///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
	///	fa.AnalystSetting.WeightFieldInfos.Clear();
	///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
	///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","SmTime","SmTime"));
	///	fa.Load();
    /// </code>
    /// </example>
    #endregion
    public class WeightFieldInfos : System.Collections.IEnumerable
    {

        #region class WeightFieldInfosEnumerator
        /// <summary>
        /// Index-based enumerator. It reads the live collection on every step, so adding or
        /// removing items during enumeration shifts what it returns instead of throwing.
        /// </summary>
        internal class WeightFieldInfosEnumerator : System.Collections.IEnumerator
        {
            private WeightFieldInfos m_weightFieldInfos;

            private int m_current;

            #region 构造函数和析构函数
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="&quot;weightLineInfos&quot;">
            /// “权值字段信息”集合对象
            /// </param>
            public WeightFieldInfosEnumerator(WeightFieldInfos weightFieldInfos)
            {
                m_current = -1;
                m_weightFieldInfos = weightFieldInfos;
            }
            #endregion

            #region 枚举
            /// <summary>
            /// 将枚举数推进到集合的下一个元素。
            /// </summary>
            /// <value>
			/// true: 枚举数已成功地推进到下一个元素
			/// false: 枚举数越过了集合的结尾。
            /// </value>
            public virtual bool MoveNext()
            {
                m_current++;
                // Starts at -1, so the first MoveNext lands on index 0. An empty collection
                // returns false on the first call.
                return m_current < m_weightFieldInfos.Count;
            }
            /// <summary>
            /// 将枚举数设置为其初始位置，该位置位于集合中第一个元素之前。
            /// </summary>
            public virtual void Reset()
            {
                m_current = -1;
            }
            #endregion

            #region 属性
            /// <summary>
            /// 获取集合中的当前元素。
            /// </summary>
            /// <value>集合中的当前元素。</value>
            public virtual object Current
            {
                get
                {
                    // Reading Current before MoveNext, or after MoveNext has returned false,
                    // indexes out of range in the list and throws.
                    return this.m_weightFieldInfos[m_current];
                }
            }
            #endregion
        }
        #endregion

        #region 构造函数和析构函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public WeightFieldInfos()
        {
            m_items = new System.Collections.Generic.List<WeightFieldInfo>();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="&quot;weightLineInfos&quot;">
        /// “权值字段信息”集合对象
        /// </param>
        public WeightFieldInfos(WeightFieldInfos weightFieldInfos)
        {
            // Deep copy. Each item is cloned and owned by the new collection, so renaming a copied
            // item checks for duplicates against this collection, not the source.
            m_items = new System.Collections.Generic.List<WeightFieldInfo>();
            int count = weightFieldInfos.m_items.Count;
            for (int i = 0; i < count; i++)
            {
                WeightFieldInfo item = new WeightFieldInfo(weightFieldInfos.m_items[i]);
                item.SetOwner(this);
                m_items.Add(item);
            }
        }
        #endregion

        #region field
        private System.Collections.Generic.List<WeightFieldInfo> m_items;

		/// <summary>
		/// “权值字段信息”集合中的增加、删除、修改操作引发的事件。
		/// </summary>
        internal event EventHandler ValueChanged;

        /// <summary>
        /// Replaces the content with clones of value's items only when they differ. An identical
        /// content raises no event. Clear raises ValueChanged once and SetIsModified raises it
        /// again, so a real replace fires the event twice.
        /// </summary>
        internal void Reset(WeightFieldInfos value)
        {
            if (!IsSame(value))
            {
                Clear();
                int count = value.m_items.Count;
                for (int i = 0; i < count; i++)
                {
                    WeightFieldInfo item = value.m_items[i];
                    m_items.Add(new WeightFieldInfo(item));
                    m_items[i].SetOwner(this);
                }
                SetIsModified();
            }
        }

        /// <summary>
        /// Compares count, then Name, FTWeightField and TFWeightField in order, with ordinal,
        /// case-sensitive matching. The same items in a different order count as different, even
        /// though IndexOf treats names case-insensitively.
        /// </summary>
        internal bool IsSame(WeightFieldInfos value)
        {
            int count = value.m_items.Count;
            if (count != m_items.Count)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                WeightFieldInfo item1 = new WeightFieldInfo(value.m_items[i]);
                WeightFieldInfo item2 = m_items[i];


                if (item1.Name != item2.Name || item1.FTWeightField != item2.FTWeightField ||item1.TFWeightField!=item2.TFWeightField)
                {
                    return false;
                }
            }
            return true;
        }

		/// <summary>
		/// 权值字段个数。
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This example gets the count of WeightFieldInfos object named “weights” and outputs it.
		/// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos weights=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos();
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("length","SmChildLength"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("cost","SmCost"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("direction","SmDirection"));
        /// int count=weights.Count;
        /// Console.WriteLine("WeightFieldInfos对象包含的"+count.ToString()+"个WeightFieldInfo");
        /// </code>
        /// </example>
        #endregion
        public int Count
        {
            get
            {
                return m_items.Count;
            }
        }

		/// <summary>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Item_D}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Item_name_P}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Item_return}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This example gets the count of WeightFieldInfos object named “weights” and outputs it.
		/// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos weights=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos();
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("length","SmChildLength"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("cost","SmCost"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("direction","SmDirection"));
        /// SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo item=weights.Item(0);
        /// WriteLine("获取的权值信息的名称是：" +  item.Name);
        /// Console.WriteLine("获取的权值信息对应的正向权值字段名称（搭乘方向与网络边方向相同）是："+item.FTWeightField);
        /// Console.WriteLine("负向权值字段名称（搭乘方向与网络边方向相反）是："+item.TFWeightField);
        /// </code>
        /// </example>
        #endregion
        public WeightFieldInfo this[string name]
        {
            get
            {
                // Name lookup is case-insensitive. It returns null rather than throwing when the
                // name is absent, null or blank.
                int index = IndexOf(name);
                WeightFieldInfo result = null;
                if (index != -1)
                {
                    result = m_items[index];
                }
                return result;
            }
        }

        /// <param name="&quot;index&quot;">
        /// “权值字段信息”集合的索引号。
        /// </param>
        /// <summary>
		/// 按索引号访问指定的WeightFieldInfo对象。
        /// </summary>
		#region C++/CLI version
		/// <example>
		/// This example gets the count of WeightFieldInfos object named “weights” and outputs it.
		/// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos weights=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos();
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("length","SmChildLength"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("cost","SmCost"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("direction","SmDirection"));
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo item=weights.Item(0);
        ///	WriteLine("获取的权值信息的名称是：" +  item.Name);
        ///	Console.WriteLine("获取的权值信息对应的正向权值字段名称（搭乘方向与网络边方向相同）是："+item.FTWeightField);
        ///	Console.WriteLine("负向权值字段名称（搭乘方向与网络边方向相反）是："+item.TFWeightField);
        ///	</code>
        /// </example>
        #endregion
        public WeightFieldInfo this[int index]
        {
            get
            {
                // Index access passes through to the list, so an index outside 0..Count-1 throws.
                return m_items[index];
            }
        }
        #endregion

        #region methods

		/// <summary>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Add_D}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Add_param_P}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Add_return}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This example demonstrates how to add a WeightFieldInfo object named “Time” to analyst,
		/// then you can set the direction of the network edge to be one way, or do some thing else.
		/// <code>
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	fa.AnalystSetting.WeightFieldInfos.Clear();
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","SmTime","SmTime"));
		///	fa.Load();
		/// </code>
		/// </example>
		#endregion
		public int Add(WeightFieldInfo weightFieldInfo)
        {
			// Stores a clone, not the caller's object. Later edits to the passed object do not
			// affect the collection; edit the stored item through the indexer instead.
			int ret;
            if (weightFieldInfo == null)
            {
                throw new ArgumentNullException("weightFieldInfo");
            }
            // Names are unique regardless of case, so adding "length" when "Length" exists throws
            // SpecifiednameAlreadyExist.
            int index = IndexOf(weightFieldInfo.Name);
            if (index != -1)
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "weightFieldInfo.Name");
            }
            this.m_items.Add(new WeightFieldInfo(weightFieldInfo));
			// Returns the new item's index, which is always the last position.
			ret=this.m_items.Count - 1;
			this.m_items[ret].SetOwner(this);
			this.SetIsModified();
			return ret;
		}

		/// <summary>
		/// <para>${NetworkAnalyst_WeightFieldInfos_IndexOf_D}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_IndexOf_name_P}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_IndexOf_return}</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This example gets the IndexOf WeightFieldInfos object named “weights” and outputs it.
		/// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos weights=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos();
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("length","SmChildLength"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("cost","SmCost"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("direction","SmDirection"));
        /// int index=weights.IndexOf("direction2");
        /// Console.WriteLine("索引为："+index.ToString());
        /// </code>
        /// </example>
        #endregion
        public int IndexOf(string name)
        {
            // Returns -1 for a null, empty or whitespace-only name without scanning. Otherwise
            // returns the first case-insensitive match.
            int result = -1;
            if (name != null && name.Trim().Length != 0)
            {
                int count = m_items.Count;
                for (int i = 0; i < count; i++)
                {
                    if (SuperMap.Data.Toolkit.IsEqulasIgnoreCase(m_items[i].Name, name))
                    {
                        result = i;
                        break;
                    }
                }
            }
            return result;
        }
        
		/// <summary>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Remove_D}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Remove1_index_P}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Remove1_return}.</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This example demonstrates how to add a WeightFieldInfo object named “Time” to analyst,
		/// then you can set the direction of the network edge to be one way, or do some thing else.
		/// <code>
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	fa.AnalystSetting.WeightFieldInfos.Clear();
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","SmTime","SmTime"));
		///	fa.AnalystSetting.WeightFieldInfos.Remove(2);
		///	fa.Load();
		/// </code>
		/// </example>
		#endregion
		public bool Remove(int index)
        {//返回值一般都是true
            // Detaches the item first, so a caller still holding it can rename it without
            // duplicate checks or events reaching this collection. An out-of-range index throws
            // here, before anything changes.
            this.m_items[index].SetOwner(null);
            this.m_items.RemoveAt(index);
            this.SetIsModified();
            return true;
        }

		/// <summary>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Remove_D}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Remove2_name_P}</para>
		/// <para>${NetworkAnalyst_WeightFieldInfos_Remove2_return}.</para>
		/// </summary>
        #region C++/CLI version
		/// <example>
		/// This example demonstrates how to add a WeightFieldInfo object named “Time” to analyst,
		/// then you can set the direction of the network edge to be one way, or do some thing else.
		/// <code>
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	fa.AnalystSetting.WeightFieldInfos.Clear();
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","SmTime","SmTime"));
		///	System.String name="Time"
		///	fa.AnalystSetting.WeightFieldInfos.Remove(name);
		///	fa.Load();
		/// </code>
		/// </example>
		#endregion
		public bool Remove(string name)
        {
            // Returns false and raises no event when the name is absent.
            bool result = false;
            int index = IndexOf(name);
            if (index != -1)
            {
                result = this.Remove(index);
            }
            return result;
        }

		/// <summary>
		///　${NetworkAnalyst_WeightFieldInfos_Clear_D}
        /// </summary>
		#region C++/CLI version
		/// <example>
		/// This example demonstrates how to add a WeightFieldInfo object named “Time” to analyst,
		/// then you can set the direction of the network edge to be one way, or do some thing else.
		/// <code>
		///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
		///	fa.AnalystSetting.WeightFieldInfos.Clear();
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
		///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","SmTime","SmTime"));
		///	fa.AnalystSetting.WeightFieldInfos.Clear();
		///	fa.Load();
		/// </code>
		/// </example>
		#endregion
		public void Clear()
        {
            // Detaches every item before emptying the list. ValueChanged fires even when the
            // collection was already empty.
            int count = m_items.Count;
            for (int i = 0; i < count; i++)
            {
                m_items[i].SetOwner(null);
            }
            m_items.Clear();
            SetIsModified();
        }

        internal void SetIsModified()
        {
            // Copies the delegate before the null check so that a handler removed between the
            // check and the call cannot cause a null invocation.
            EventHandler handler = ValueChanged;
            if(handler != null)
			{
                // The event args are passed as null, not EventArgs.Empty, so handlers must not
                // dereference them.
                handler(this, null);
            }
        }
        #endregion

        #region IEnumerable继承
        /// <summary>
        /// 返回循环访问“权值字段信息”集合的枚举数。
        /// </summary>		
		/// <returns>循环访问“权值字段信息”集合的枚举数。</returns>
		#region C++/CLI version
		/// <example>
		/// This example gets the enumerator of WeightFieldInfos object named “weights” and outputs it.
		/// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos weights=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos();
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("length","SmChildLength"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("cost","SmCost"));
		///	weights.Add(new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo("direction","SmDirection"));
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfos.WeightLineInfosEnumerator ie=weights.GetEnumerator();
 		///	while(ie.MoveNext())
		///  	{
		///	 	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo item=(SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo)ie.Current;
		///	 	Console.WriteLine("Name:"+item.Name);
		///	 	Console.WriteLine("Forward:"+item.FTWeightField);
        ///	 	Console.WriteLine("Backward"+item.y.TFWeightField);
		///	 }
        /// </code>
        /// </example>
        #endregion
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return new WeightFieldInfos.WeightFieldInfosEnumerator(this);
        }
        #endregion

    }
    #endregion

    #region WeightFieldInfo
    /// <summary>
    /// <para>${NetworkAnalyst_WeightFieldInfo_Title}</para>
    /// </summary>
    #region C++/CLI version
    /// <example>
    /// This example demonstrates how to add WeightFieldInfos object to analyst,
    /// then use it.
    /// <code>
    ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
    ///	fa.AnalystSetting.WeightFieldInfos.Clear();
    ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
    ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","SmTime","SmTime"));
    ///	fa.Load();
    /// </code>
    /// </example>
    #endregion
    public class WeightFieldInfo
    {
        #region 构造函数和析构函数
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public WeightFieldInfo()
        {
            // Default item: placeholder name and empty forward and backward field names. It has no
            // owner until a collection adds a clone of it.
            string text = string.Empty;
            string text2 = string.Empty;
            this.m_name = "UntitledWeightFieldInfo";
            this.m_ftWeightField = text;
            this.m_tfWeightField = text2;
        }
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="&quot;weightLineInfo&quot;">
        /// WeightFieldInfo 对象。
        /// </param>
        public WeightFieldInfo(WeightFieldInfo weightFieldInfo)
        {
            // The clone does not copy m_owner, so a copy starts detached.
            this.m_name = weightFieldInfo.m_name;
            this.m_ftWeightField = weightFieldInfo.m_ftWeightField;
            this.m_tfWeightField = weightFieldInfo.m_tfWeightField;
        }
        #endregion

        #region field 以及内部方法
        private string m_name;

        private string m_ftWeightField;

        private string m_tfWeightField;

        private WeightFieldInfos m_owner;

        private void Initailize(string name, string ftWeightField, string tfWeightField)
        {
            m_name = name;
            m_ftWeightField = ftWeightField;
            m_tfWeightField = tfWeightField;
        }

        internal void SetOwner(WeightFieldInfos owner)
        {
            this.m_owner = owner;
        }

        #endregion

        #region Properties

        /// <summary>
		/// 名称。
        /// </summary>
        #region C++/CLI version
        /// <example>
        /// This example demonstrates how to add WeightFieldInfos object to analyst,
        /// then use it.
        /// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
        ///	fa.AnalystSetting.WeightFieldInfos.Clear();
        ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
        ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","SmTime","SmTime"));
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo item=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo();
        ///	item.Name="Time"
        ///	item.FTWeightField="SmTime"
        ///	item.TFWeightField="SmTime"
        ///	fa.AnalystSetting.WeightFieldInfos.Add(item);
        ///	fa.Load();
        ///	</code>
        /// </example>
        #endregion
        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                if (value.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }

                // An owned item must keep a unique name within its collection. A rename that
                // differs only in case is ignored entirely, with no change and no event. An
                // unowned item stores any non-blank value, including a case-only change.
                if (null != this.m_owner)
                {
                    if (!SuperMap.Data.Toolkit.IsEqulasIgnoreCase(value, m_name))
                    {
                        // The duplicate check runs before assignment, so a rejected rename leaves
                        // the old name in place.
                        if (m_owner.IndexOf(value) != -1)
                        {
                            throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "value");
                        }
                        this.m_name = value;
                        m_owner.SetIsModified();
                    }
                }
                else
                {
                    m_name = value;
                }
            }
        }
        /// <summary>
		/// 字段名称。
        /// </summary>
        #region C++/CLI version
        /// <example>
        /// This example demonstrates how to add WeightFieldInfos object to analyst,
        /// then use it.
        /// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
        ///	fa.AnalystSetting.WeightFieldInfos.Clear();
        ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
        ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","Time"));
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo item=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo();
        ///	item.Name="Time"
        ///	item.FTWeightField="SmTime"
        ///	item.TFWeightField="SmTime"
        ///	fa.AnalystSetting.WeightFieldInfos.Add(item);
        ///	fa.Load();
        ///	</code>
        /// </example>
        #endregion
        public string FTWeightField
        {
            get
            {
                return m_ftWeightField;
            }
            set
            {
				if(value == null)
				{
					throw new ArgumentNullException("value");
				}
				// Notifies the owner even when the value is unchanged. The notification happens
				// before the field is assigned, so handlers that read the item at that moment
				// still see the old value.
				WeightFieldInfos owner=m_owner;
				if(owner!=null)
				{
					owner.SetIsModified();
				}
				m_ftWeightField=value;
            }
        }
        /// <summary>
		/// 负向字段名称。
        /// </summary>
        #region C++/CLI version
        /// <example>
        /// This example demonstrates how to add WeightFieldInfos object to analyst,
        /// then use it.
        /// <code>
        ///	SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst fa=new SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst();
        ///	fa.AnalystSetting.WeightFieldInfos.Clear();
        ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Length","SmLength","SmLength"));
        ///	fa.AnalystSetting.WeightFieldInfos.Add(new WeightFieldInfo("Time","Time",""));
        ///	SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo item=new SuperMap.Analyst.NetworkAnalyst.WeightFieldInfo();
        ///	item.Name="Time"
        ///	item.FTWeightField="Time"
        ///	item.TFWeightField=""
        ///	fa.AnalystSetting.WeightFieldInfos.Add(item);
        ///	fa.Load();
        ///	</code>
        /// </example>
        #endregion
        public string TFWeightField
        {
            get
            {
                return m_tfWeightField;
            }
            set
            {
				if(value == null)
				{
					throw new ArgumentNullException("value");
				}
				// Same behaviour as FTWeightField: null is rejected, the owner is notified on
				// every set whether or not the value changes, and the notification happens before
				// the new value is stored.
				WeightFieldInfos owner=m_owner;
				if(owner!=null)
				{
					owner.SetIsModified();
				}
				m_tfWeightField=value;
            }
        }

        #endregion


    }
    #endregion
}
