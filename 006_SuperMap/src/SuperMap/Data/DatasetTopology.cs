/*
 * Wraps a native topology dataset, holding its relation items and cached point, line and region
 * sub-datasets; ClearHandle releases those sub-datasets before the base class releases the native
 * handle.
 */
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// 拓扑数据集类
	/// </summary>
	public partial class DatasetTopology : Dataset
	{
		private DatasetVector m_pointDataset;
		private DatasetVector m_lineDataset;
		private DatasetVector m_regionDataset;
		private TopologyDatasetRelationItems m_relationItems;
		
		internal unsafe DatasetTopology (UGNamespace.UGDatasetTopo * pUGDatasetTopo,Datasource datasource)
		{
			m_pUGDataset = (UGNamespace.UGDataset *)pUGDatasetTopo;
			m_datasource = datasource;
			
			//初始化关联项
			if(null != m_relationItems)
			{
				m_relationItems.Clear();
			}
			// The relation items keep a reference back to this topology dataset.
			m_relationItems = new TopologyDatasetRelationItems(this);
			
			m_pointDataset = null;
			m_lineDataset = null;
			m_regionDataset = null;
		}
		
		/// <summary>
		/// Each cached sub-dataset is cleared and set to null before base.ClearHandle, so none is
		/// left holding a native handle.
		/// </summary>
		internal override void ClearHandle()
		{
			//释放里面子数据集
			if(null != m_pointDataset)
			{
				m_pointDataset.ClearHandle();
				m_pointDataset = null;
			}
			if(null != m_lineDataset)
			{
				m_lineDataset.ClearHandle();
				m_lineDataset =null;
			}
			if(null != m_regionDataset)
			{
				m_regionDataset.ClearHandle();
				m_regionDataset = null;
			}
			base.ClearHandle();
		}
	}
}
