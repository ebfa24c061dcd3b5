using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	public partial class DatasetGroup
	{
		unsafe private UGC.UGDatasetGroup * CheckedHandle
		{
			get
			{
				if (m_pDatasetGroup == null)
				{
					throw new ObjectDisposedException("DatasetGroup", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_pDatasetGroup;
			}
		}

		/// <summary>The group's name; a new name raises Renaming (which may cancel) and Renamed.</summary>
		unsafe public string Name
		{
			get
			{
				return NativeMethods.UGDatasetGroup_getName_sd(CheckedHandle);
			}
			set
			{
				string oldName = this.Name;
				DatasetGroupRenamingEventArgs renamingArgs = new DatasetGroupRenamingEventArgs(oldName, value, false);
				raise_Renaming(this, renamingArgs);
				if (!renamingArgs.Cancel)
				{
					NativeMethods.UGDatasetGroup_setName_sd(m_pDatasetGroup, value);
					raise_Renamed(this, new DatasetGroupRenamedEventArgs(oldName, value));
				}
			}
		}

		/// <summary>The dataset of the item at the index, or null when the datasource has no dataset of its name.</summary>
		unsafe public Dataset this[int index]
		{
			get
			{
				if (index < 0 || index >= this.Count)
				{
					throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				return m_datasource.Datasets[NativeMethods.UGDatasetGroup_getDatasetName_sd(m_pDatasetGroup, index)];
			}
		}

		/// <summary>Index of the item with the dataset name (compared without case), or -1.</summary>
		unsafe public int IndexOf(string datasetName)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (string.Compare(NativeMethods.UGDatasetGroup_getDatasetName_sd(m_pDatasetGroup, i), datasetName, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Remove(int index)
		{
			if (index < 0 || index >= this.Count)
			{
				throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			return RemoveAt(index, false);
		}

		/// <summary>Takes the dataset out of the group; with isDeleteDataset the engine deletes the dataset too.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Remove(string datasetName, [MarshalAs(UnmanagedType.U1)] bool isDeleteDataset)
		{
			int index = IndexOf(datasetName);
			return index != -1 && RemoveAt(index, isDeleteDataset);
		}

		unsafe private bool RemoveAt(int index, bool isDeleteDataset)
		{
			string datasetName = NativeMethods.UGDatasetGroup_getDatasetName_sd(m_pDatasetGroup, index);
			DatasetGroupItemRemovingEventArgs removingArgs = new DatasetGroupItemRemovingEventArgs(datasetName, false);
			OnRemoving(removingArgs);
			if (removingArgs.Cancel || NativeMethods.UGDatasetGroup_removeAt_sd(m_pDatasetGroup, index, isDeleteDataset) == 0)
			{
				return false;
			}
			OnRemoved(new DatasetGroupItemRemovedEventArgs(datasetName));
			return true;
		}

		/// <summary>The group, in this group's subtree, that holds the table; null when none does.</summary>
		unsafe internal DatasetGroup FindDatasetGroupByTableName(string tableName)
		{
			if (NativeMethods.UGDatasetGroup_containsTable_sd(CheckedHandle, tableName) != 0)
			{
				return this;
			}
			foreach (DatasetGroup child in ChildGroups)
			{
				DatasetGroup found = child.FindDatasetGroupByTableName(tableName);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	public partial class DatasetGroups
	{
		/// <summary>True when no child group has the name yet.</summary>
		public bool IsAvailableDatasetGroupName(string name)
		{
			return IndexOf(name) == -1;
		}

		/// <summary>Deletes the child group; with isDeleteDatasets the engine deletes the datasets it holds too.</summary>
		unsafe public bool Delete(string name, bool isDeleteDatasets)
		{
			int index = IndexOf(name);
			if (index == -1)
			{
				return false;
			}
			DatasetGroupDeletingEventArgs deletingArgs = new DatasetGroupDeletingEventArgs(name, false);
			OnDeleting(deletingArgs);
			if (deletingArgs.Cancel || NativeMethods.UGDatasetGroup_deleteChildGroup_sd(m_pDatasetGroups, index, isDeleteDatasets) == 0)
			{
				return false;
			}
			m_childGroups[index].ClearHandle();
			m_childGroups.RemoveAt(index);
			OnDeleted(new DatasetGroupDeletedEventArgs(name));
			return true;
		}
	}
}
