/*
 * Pairs a vector dataset with a precision order, the two values a topology check takes for each
 * source dataset. Both public constructors reject a null or disposed dataset before storing
 * anything. The two-argument form also requires precisionOrder from 1 to 5, and the one-argument
 * form uses 1. An internal factory instead builds an instance from a topology dataset and an
 * index.
 */
using System;
using System.Text;
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// TopologyDatasetRelationItem类表示拓扑检查信源数据集关联项。
	/// 拓扑检查信源数据集关联项类的主要成员就是拓扑检查信源数据集及其模糊距离（默认为<see cref="DatasetVector"/>的<see cref="DatasetVector.FuzzyDistance"/>）。
	/// </summary>
	public partial class TopologyDatasetRelationItem
	{
		/// <summary>
		/// Topology dataset and position passed in through CreateUGCManagedInstance; the public
		/// constructors leave them at null and 0.
		/// </summary>
		private DatasetTopology m_datasetTopology;
		private int m_index;

		private DatasetVector m_dataset;
		private int m_precisionOrder;

		/// <summary>
		///<para>用指定的参数创建一个新的<see cref="TopologyDatasetRelationItem"/>实例。</para>
		///<para>与<see cref="TopologyDatasetRelationItem(DatasetVector)"/>构造函数的区别在于是否设置精度阶码。</para>
		/// </summary>
		/// <param name="dataset">拓扑信源矢量数据集。 </param>
		/// <param name="precisionOrder">相对于数据集FuzzyDistance的精度阶码，可选择从1到5的范围，数据越大表示误差控制越严格，速度越慢。</param>
		/// <exception cref="System.ObjectDisposedException">参数对象已经被释放。</exception>
		/// <exception cref="System.ArgumentNullException">参数为null。</exception>
		/// <exception cref="System.ArgumentException">精度阶码必须在1~5。</exception>
		public unsafe TopologyDatasetRelationItem(DatasetVector dataset, int precisionOrder)
		{
			if (dataset == null)
			{
				throw new ArgumentNullException("dataset", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}

			if (dataset.ugcHandle == null)
			{
				throw new ObjectDisposedException("dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}

			// Inclusive range check: 1 and 5 are accepted, while 0 or 6 throw ArgumentException
			// naming precisionOrder, and nothing is stored on failure.
			if (1 <= precisionOrder && precisionOrder <= 5)
			{
				m_dataset = dataset;
				m_precisionOrder = precisionOrder;
			}
			else
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.TopologyDatasetRelationItem_MustBetween_1_5), "precisionOrder");
			}
		}

		/// <summary>
		/// 用指定的矢量数据集创建一个新的<see cref="TopologyDatasetRelationItem"/>实例。
		/// </summary>
		/// <param name="dataset">拓扑信源矢量数据集。 </param>
		/// <exception cref="System.ObjectDisposedException">参数对象已经被释放。</exception>
		/// <exception cref="System.ArgumentNullException">参数为null。</exception>
		public unsafe TopologyDatasetRelationItem(DatasetVector dataset)
		{
			if (dataset == null)
			{
				throw new ArgumentNullException("dataset", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}

			if (dataset.ugcHandle == null)
			{
				throw new ObjectDisposedException("dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}

			m_dataset = dataset;
			// Without an explicit order, the lowest allowed value, 1, is used.
			m_precisionOrder = 1;
		}

		internal static TopologyDatasetRelationItem CreateUGCManagedInstance(
			DatasetTopology datasetTopology, int index)
		{
			// Hands the topology dataset and index to the constructor overload taking that pair,
			// skipping the dataset and range checks of the public constructors.
			return new TopologyDatasetRelationItem(datasetTopology, index);
		}

		/// <summary>
		/// 获得信源数据集项。
		/// </summary>
		public DatasetVector Dataset
		{
			get
			{
				return m_dataset;
			}
		}


	}
}
