/*
 * Models one node in a tree of dataset groups backed by a native group object. Each node holds its
 * parent, a child-group collection and its owning datasource. Construction wires the native
 * pointer into the node and its child collection. RefreshChildGroups pulls in native children that
 * the managed collection has not yet wrapped, and ClearHandle tears the subtree down children
 * first. Public accessors throw ObjectDisposedException once ClearHandle has nulled the native
 * pointer. The node also carries rename, add and remove events, raised through its On and raise_
 * methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Data;

namespace SuperMap.Data
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public partial class DatasetGroup 
	{
		#region 定义字段
		/// <summary>
		/// The native group this node wraps. It is null after ClearHandle, and every public
		/// accessor treats that as disposed.
		/// </summary>
		unsafe private UGC.UGDatasetGroup * m_pDatasetGroup;
		// 父节点
		private DatasetGroup m_parent; 
        /// <summary>
        /// The managed wrapper for the native child groups. ClearHandle sets it to null, while
        /// Reset and RefreshChildGroups expect it to exist.
        /// </summary>
        private DatasetGroups m_childGroups;	// 子节点的集合。
		private Datasource m_datasource;
		/// <summary>
		/// A GCHandle to this object. ClearHandle frees it, but only when it is allocated.
		/// </summary>
		private System.Runtime.InteropServices.GCHandle m_selfHandle;
		#endregion

		#region 内部方法
		unsafe private void InitializeGroup(UGC.UGDatasetGroup * pDatasetGroup, DatasetGroup parent, Datasource datasource)
		{
			m_pDatasetGroup = pDatasetGroup;
            
			m_parent = parent;
			m_datasource = datasource;

			// An existing child collection is re-pointed rather than replaced, so any reference to
			// it that a caller already holds stays the live collection.
			DatasetGroups childGroups = m_childGroups;
			if (null == childGroups)
			{
				m_childGroups = new DatasetGroups(pDatasetGroup, this);
			}
			else
			{
				childGroups.ResetChildGroups(pDatasetGroup, this);
			}
		}

		unsafe internal DatasetGroup(UGC.UGDatasetGroup * pDatasetGroup, DatasetGroup parent, Datasource source)
		{
			InitializeGroup(pDatasetGroup, parent, source);
		}
		#endregion

		#region 内部属性

		unsafe internal UGC.UGDatasetGroup * ugcHandle
		{
			get
			{
				return m_pDatasetGroup;
			}
		}
		#endregion

		#region 内部方法

		#region construct & dispose

		/// <summary>
		/// Children are cleared before this node, so the whole subtree loses its native pointers.
		/// Afterwards m_childGroups is null and every public property throws
		/// ObjectDisposedException.
		/// </summary>
		unsafe internal void ClearHandle()
		{
			DatasetGroups childGroups = m_childGroups;
			if (null != childGroups)
			{
				childGroups.ClearHandle();
				m_childGroups = null;
			}

			if (m_selfHandle.IsAllocated)
			{
				m_selfHandle.Free();
			}
			m_pDatasetGroup = null;
		}

		#endregion

		
		/// <summary> 比较两个数据集组是否相等。
		/// <para>
		/// 参数：
		/// datasetGroup：用于比较的数据集组。
		/// </para>
		/// <para>
		/// 返回值：
		/// 两者是否相等。
		/// </para>
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe internal bool Equals(DatasetGroup datasetGroup)
		{
			if (m_pDatasetGroup == null)
			{
				throw new ObjectDisposedException("DatasetGroup", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			bool flag = false;
			// A null or disposed argument gives false. Otherwise names, counts and datasources
			// must all match before the parents are looked at.
			if (datasetGroup != null && datasetGroup.m_pDatasetGroup != null && this.Name == datasetGroup.Name && this.Count == datasetGroup.Count && this.Datasource == datasetGroup.Datasource)
			{
				// m is 1 when this node has no parent. XOR with the same test on the other node is
				// 0 only when both have a parent or both lack one. For example, this at the root
				// (1) and the other nested (0) gives 1, so the result stays false.
				int m = this.Parent != null ? 0 : 1;
				if (((datasetGroup.Parent != null ? 0 : 1) ^ m) == 0)
				{
					// With both parents present, the test recurses up both chains to the root, so
					// two groups are equal only if their whole ancestry matches.
					if (this.Parent != null)
					{
						flag = this.Parent.Equals(datasetGroup.Parent);
					}
					else
					{
						flag = true;
					}
				}
			}
			return flag;
		}

		/// <summary>
		/// Swaps a new native pointer into this node and its child collection. m_childGroups must
		/// not be null, so this cannot follow ClearHandle.
		/// </summary>
		unsafe internal void Reset(UGC.UGDatasetGroup * pDatasetGroup)
		{
			m_pDatasetGroup = pDatasetGroup;
			m_childGroups.Reset(pDatasetGroup);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Remove(string datasetName)
		{
			// Forwards to the two-argument overload, passing false as the second argument.
			return Remove(datasetName, false);
		}
		#endregion

		#region 事件

		private DatasetGroupRenamingEventHandler DatasetGroupRenamingEvent;

		/// <summary>
		/// 数据集组重命名之前触发的
		/// </summary>
		public event DatasetGroupRenamingEventHandler Renaming
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls cannot lose a handler between the read and the write-back.
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add { DatasetGroupRenamingEvent = (DatasetGroupRenamingEventHandler)Delegate.Combine(DatasetGroupRenamingEvent, value); }
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove { DatasetGroupRenamingEvent = (DatasetGroupRenamingEventHandler)Delegate.Remove(DatasetGroupRenamingEvent, value); }
		}

		[SpecialName]
		/// <summary>
		/// Renaming 事件的触发函数
		/// </summary>
		protected void raise_Renaming(object value0, DatasetGroupRenamingEventArgs value1)
		{
			DatasetGroupRenamingEventHandler handler;

			// The delegate is copied to a local before the null test. An unsubscribe on another
			// thread between the test and the call then cannot leave a null to invoke.
			handler = DatasetGroupRenamingEvent;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}


		private DatasetGroupRenamedEventHandler DatasetGroupRenamedEvent;

		/// <summary>
		/// 数据集组重命名后触发的
		/// </summary>
		public event DatasetGroupRenamedEventHandler Renamed
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add { DatasetGroupRenamedEvent = (DatasetGroupRenamedEventHandler)Delegate.Combine(DatasetGroupRenamedEvent, value); }
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove { DatasetGroupRenamedEvent = (DatasetGroupRenamedEventHandler)Delegate.Remove(DatasetGroupRenamedEvent, value); }
		}

		[SpecialName]
		/// <summary>
		/// Renamed 事件的触发函数
		/// </summary>
		protected void raise_Renamed(object value0, DatasetGroupRenamedEventArgs value1)
		{
			DatasetGroupRenamedEventHandler handler;

			handler = DatasetGroupRenamedEvent;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}


		private DatasetGroupItemAddedEventHandler DatasetGroupAddedEvent;

		/// <summary>
		/// Unlike raise_Added, which takes the sender from its caller, OnAdded always passes this
		/// node as the sender.
		/// </summary>
		internal void OnAdded(DatasetGroupItemAddedEventArgs args)
		{
			DatasetGroupItemAddedEventHandler handler = DatasetGroupAddedEvent;

			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		/// 数据集添加到数据集组之后发生
		/// </summary>
		public event DatasetGroupItemAddedEventHandler Added
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add { DatasetGroupAddedEvent = (DatasetGroupItemAddedEventHandler)Delegate.Combine(DatasetGroupAddedEvent, value); }
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove { DatasetGroupAddedEvent = (DatasetGroupItemAddedEventHandler)Delegate.Remove(DatasetGroupAddedEvent, value); }
		}

		[SpecialName]
		/// <summary>
		/// Added 事件触发函数
		/// </summary>
		protected void raise_Added(object value0, DatasetGroupItemAddedEventArgs value1)
		{
			DatasetGroupItemAddedEventHandler handler;

			handler = DatasetGroupAddedEvent;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}


		private DatasetGroupItemRemovingEventHandler DatasetGroupItemRemovingEvent;

		/// <summary>
		/// Invoked before an item leaves the group, with this node as sender. Handlers receive the
		/// args object the caller built.
		/// </summary>
		internal void OnRemoving(DatasetGroupItemRemovingEventArgs args)
		{
			DatasetGroupItemRemovingEventHandler handler = DatasetGroupItemRemovingEvent;

			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		/// 移除数据集或数据集组之前发生
		/// </summary>
		public event DatasetGroupItemRemovingEventHandler Removing
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add { DatasetGroupItemRemovingEvent = (DatasetGroupItemRemovingEventHandler)Delegate.Combine(DatasetGroupItemRemovingEvent, value); }
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove { DatasetGroupItemRemovingEvent = (DatasetGroupItemRemovingEventHandler)Delegate.Remove(DatasetGroupItemRemovingEvent, value); }
		}

		[SpecialName]
		/// <summary>
		/// Removing 事件触发函数
		/// </summary>
		protected void raise_Removing(object value0, DatasetGroupItemRemovingEventArgs value1)
		{
			DatasetGroupItemRemovingEventHandler handler;

			handler = DatasetGroupItemRemovingEvent;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		private DatasetGroupItemRemovedEventHandler DatasetGroupRemovedEvent;

		internal void OnRemoved(DatasetGroupItemRemovedEventArgs args)
		{
			DatasetGroupItemRemovedEventHandler handler = DatasetGroupRemovedEvent;

			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		/// 移除数据集或数据集组之后发生
		/// </summary>
		public event DatasetGroupItemRemovedEventHandler Removed
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add { DatasetGroupRemovedEvent = (DatasetGroupItemRemovedEventHandler)Delegate.Combine(DatasetGroupRemovedEvent, value); }
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove { DatasetGroupRemovedEvent = (DatasetGroupItemRemovedEventHandler)Delegate.Remove(DatasetGroupRemovedEvent, value); }
		}

		[SpecialName]
		/// <summary>
		/// Removed 事件触发函数
		/// </summary>
		protected void raise_Removed(object value0, DatasetGroupItemRemovedEventArgs value1)
		{
			DatasetGroupItemRemovedEventHandler handler;

			handler = DatasetGroupRemovedEvent;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		#endregion

		#region 内部方法
		unsafe internal DatasetGroup FindDatasetGroupByName(string datasetName )
        {
            // Throws when disposed. Otherwise the name is resolved through the datasource's
            // dataset collection, and the search continues by that dataset's table name.
            if (m_pDatasetGroup == null)
            {
                throw new ObjectDisposedException("DatasetGroup", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            DatasetGroup pDatasetGroup = null;
            Dataset pDataset = m_datasource.Datasets[datasetName];
            // An unknown dataset name skips the table search and returns null.
            if (pDataset != null)
            {
                string tableName = pDataset.TableName;
                pDatasetGroup = FindDatasetGroupByTableName(tableName);
            }
            return pDatasetGroup;
        }

		/// <summary>
		/// Only native entries from the current managed count up to the native count are wrapped
		/// and added. Each new child then refreshes its own children. For example, 2 managed and 5
		/// native adds indices 2, 3 and 4. An equal or lower native count adds nothing and removes
		/// nothing.
		/// </summary>
		unsafe internal void RefreshChildGroups()
		{
			int i;
			DatasetGroup tempChildGroup;
			int miChildGroupCount;
			int groupCount = ChildGroups.Count;
			miChildGroupCount = NativeMethods.UGDatasetGroups_getCount_sd(ChildGroups.ugcHandle);
			
			for (i = groupCount; i < miChildGroupCount; i++)
			{
				tempChildGroup = ChildGroups.AddDatasetGroup(NativeMethods.UGDatasetGroups_getDatasetGroup_sd(ChildGroups.ugcHandle, i));
				// When AddDatasetGroup returns null, that entry is skipped without recursing.
				if (null != tempChildGroup)
				{
                    tempChildGroup.RefreshChildGroups();
				}
			}
			
		}

		#endregion

		/// <summary>
		/// 返回父数据集组。
		/// <para>
		/// 两种情况下父数据集组为 null ,一是当前数据集组在数据源数据集根目录下；二是格网集合不支持子目录。
		/// </para>
		/// </summary>
		unsafe public DatasetGroup Parent
		{
			get
			{
				if (m_pDatasetGroup == null)
				{
					throw new ObjectDisposedException("DatasetGroup", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Returns the parent stored at construction, which is null for a group at the
				// root.
				return this.m_parent;
			}
		}

		/// <summary>
		/// 返回当前子数据集组集合。
		/// </summary>
		unsafe public DatasetGroups ChildGroups
		{
			get
			{
				if (m_pDatasetGroup == null)
				{
					throw new ObjectDisposedException("DatasetGroup", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_childGroups;
			}
		}

		/// <summary>
		/// 返回所属的数据源。
		/// </summary>
		unsafe public Datasource Datasource
		{
			get
			{
				if (m_pDatasetGroup == null)
				{
					throw new ObjectDisposedException("DatasetGroup", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_datasource;
			}
		}

		/// <summary>
		/// 数据集队列中的子项个数，包括下属所有子数据集队列中的数据集个数。
		/// </summary>
		unsafe public Int32 Count
		{
			get
			{
				UGC.UGDatasetGroup* pDatasetGroup = this.m_pDatasetGroup;
				if (pDatasetGroup == null)
				{
					throw new ObjectDisposedException("DatasetGroup", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Counted by native code on each call rather than cached on the managed side.
				return NativeMethods.UGDatasetGroup_getCount_sd(pDatasetGroup); 
			}
		}
	}
}
