namespace SuperMap.Data
{
	public partial class DatasetTopology
	{
		/// <summary>
		/// 获取拓扑数据集中参与拓扑检查的数据集项集合。
		/// </summary>
		public unsafe TopologyDatasetRelationItems RelationItems
		{
			get
			{
				UGC.UGDataset* pDataset = Handle;
				return m_relationItems;
			}
		}

		/// <summary>
		/// 获取存放点拓扑错误的数据集。
		/// </summary>
		public unsafe DatasetVector ErrorPointDataset
		{
			get
			{
				if (m_pointDataset == null)
				{
					m_pointDataset = ErrorDataset(UGC.UGDatasetTopo.GetErrorPointDataset((UGC.UGDatasetTopo*)Handle));
				}
				return m_pointDataset;
			}
		}

		/// <summary>
		/// 获取存放线拓扑错误的数据集。
		/// </summary>
		public unsafe DatasetVector ErrorLineDataset
		{
			get
			{
				if (m_lineDataset == null)
				{
					m_lineDataset = ErrorDataset(UGC.UGDatasetTopo.GetErrorLineDataset((UGC.UGDatasetTopo*)Handle));
				}
				return m_lineDataset;
			}
		}

		/// <summary>
		/// 获取存放面拓扑错误的数据集。
		/// </summary>
		public unsafe DatasetVector ErrorRegionDataset
		{
			get
			{
				if (m_regionDataset == null)
				{
					m_regionDataset = ErrorDataset(UGC.UGDatasetTopo.GetErrorRegionDataset((UGC.UGDatasetTopo*)Handle));
				}
				return m_regionDataset;
			}
		}

		private unsafe DatasetVector ErrorDataset(UGC.UGDatasetVector* pDataset)
		{
			return pDataset == null ? null : new DatasetVector(pDataset, m_datasource);
		}
	}

	public partial class TopologyDatasetRelationItems
	{
		/// <summary>
		/// 获取数据集项的个数。
		/// </summary>
		public unsafe int Count
		{
			get { return UGC.UGDatasetTopo.GetRelationItemCount((UGC.UGDatasetTopo*)m_datasetTopology.ugcHandle); }
		}

		/// <summary>
		/// Detaches the wrappers, for when the topology dataset lets go of its items.
		/// </summary>
		internal void Clear()
		{
			m_relationItems.Clear();
		}
	}

	public partial class TopologyDatasetRelationItem
	{
		/// <summary>
		/// An item of a topology dataset, known by its index there.
		/// </summary>
		internal TopologyDatasetRelationItem(DatasetTopology datasetTopology, int index)
		{
			m_datasetTopology = datasetTopology;
			m_index = index;
		}
	}
}
