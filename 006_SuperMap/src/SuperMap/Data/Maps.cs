using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace SuperMap.Data
{
	/// <summary> 地图集合类，解决多地图情形下，地图之间互相独立，地图对象名称唯一，
    /// 增加对地图对象的添加和移除功能。</summary>
	/// <remarks>
	/// <para>
	/// 多地图功能可以维护和管理多份地图的记录，每份地图又可以包含不同的属性数据表，相当于一份独立的地图。
	/// 支持一台机器、多个地图、一份数据，充分减少了因切换数据而重复创建索引和占用大量的存储空间，最大限度地发挥了数据引擎的优势，问题得到了完美解决。
	/// </para>
	/// <para>
	/// 一般情况下，一份数据库文件只能保存一份地图。当更换数据库文件时，应重新创建一个工作空间。
	/// 工作空间中可以保存当前应用程序的所有地图。可以通过 <see cref="SuperMap.Data.Workspace" /> 类中的 Maps 属性使用地图集合对象，
	/// 包括地图对象的添加，移除及更名等操作，创建工作空间的操作详见工作空间简介。
	/// </para>
	/// <h2>移除地图：</h2>
	/// <para>
	/// 调用 Remove() 方法，可将地图集合中的指定地图对象移除。
	/// WorkspaceConnectionInfo wsInfo = new WorkspaceConnectionInfo(Environment.CurrentDirectory + "/China4.sxw");
	/// Workspace workspace = new Workspace();
	/// workspace.Open(wsInfo);
	/// workspace.Maps.Remove("China");
	/// workspace.Save();
	/// workspace.Close();
	/// </para>
	/// </remarks>
	/// <seealso cref="T:SuperMap.Data.Workspace" />
	/// <see cref="SuperMap.Data.Map" />
	public partial class Maps : IEnumerable
	{
		/// <summary>
		/// Native map storage owned by the workspace; null after ClearHandle, and then members that
		/// use it throw ObjectDisposedException.
		/// </summary>
		private unsafe UGC.UGMapStorages* m_pUGMapStorages;

		/// <summary>地图重命名前引发的事件。</summary>
        /// <remarks>
        /// 事件触发时，用户可通过 <see cref="SuperMap.Data.MapRenamingEventArgs"/> 类型的示例，
        /// 获取重命名前后的地图对象名称。
        /// </remarks>
		public event MapRenamingEventHandler Renaming;

		/// <summary>地图对象重命名后引发的事件。</summary>
        /// <remarks>
        /// 事件触发时，用户可通过 <see cref="SuperMap.Data.MapRenamedEventArgs"/> 类型的示例，
        /// 获取重命名前后的地图对象名称。
        /// </remarks>
		public event MapRenamedEventHandler Renamed;

		/// <summary>移除地图集合内的地图对象前引发的事件。</summary>
        /// <remarks>
        /// 事件触发时，用户可通过 <see cref="SuperMap.Data.MapRemovingEventArgs"/> 类型的示例，
        /// 获取发生事件的地图对象名称。
        /// </remarks>
		public event MapRemovingEventHandler Removing;

		/// <summary>地图集合内的地图对象移除后引发的事件。</summary>
        /// <remarks>
        /// 事件触发时，用户可通过 <see cref="SuperMap.Data.MapRemovedEventArgs"/> 类型的示例，
        /// 获取发生事件的地图对象名称。
        /// </remarks>
		public event MapRemovedEventHandler Removed;

		/// <summary>添加地图对象到地图集合后引发的事件。</summary>
        /// <remarks>
        /// 事件触发时，用户可通过 <see cref="SuperMap.Data.MapAddedEventArgs"/> 类型的示例，
        /// 获取发生事件的地图对象名称。
        /// </remarks>
		public event MapAddedEventHandler Added;

		/// <summary>移除地图集合内的地图前引发的事件。</summary>
        /// <remarks>
        /// 事件触发时，用户可通过 <see cref="SuperMap.Data.MapClearingEventArgs"/> 类型的示例，
        /// 获取或设置是否取消清空的状态。
        /// </remarks>
		public event MapClearingEventHandler Clearing;

		/// <summary>移除地图集合内的地图对象后引发的事件。</summary>
        /// <remarks>
        /// 事件触发时，用户可通过 <see cref="SuperMap.Data.MapClearedEventArgs"/> 类型的示例，
        /// 获取发生事件时地图集合中地图的数目。
        /// </remarks>
		public event MapClearedEventHandler Cleared;

        /// <summary>地图集合中地图的数目。</summary>
		public unsafe int Count
		{
			get
			{
				UGC.UGMapStorages* ptr = this.m_pUGMapStorages;
				if (ptr == null)
				{
					throw new ObjectDisposedException("Maps", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return NativeMethods.GetMapCount(ptr);
			}
		}

		/// <summary>
		/// Does not take ownership; the workspace is expected to call ClearHandle when the native
		/// storage goes away.
		/// </summary>
		internal unsafe Maps(UGC.UGMapStorages* pUGMapStorages)
		{
			this.m_pUGMapStorages = pUGMapStorages;
		}

		internal unsafe void ClearHandle()
		{
			this.m_pUGMapStorages = null;
		}
		
		/// <summary>移除地图集合内的指定的地图对象。</summary>
		/// <remarks>
		/// <para>
		/// 指定要移除的地图对象在地图集合中的索引，参数类型可以是地图对象的名称或者索引。
		/// 移除成功返回 true，否则返回 false。
		/// </para>
		/// <para>
		/// 移除地图集合内的地图对象前引发 Removing 事件，
		/// 当移除成功后引发 Removed 事件。
		/// 触发事件时，用户可通过 <see cref="SuperMap.Data.MapRemovingEventArgs" /> 类型的实例，
		/// 获取发生事件的地图对象名称和是否取消地图移除的状态。
		/// </para>
		/// <para>
		/// 不可移除当前被打开并显示的地图对象，如果需要移除该地图对象时，应双击地图集合中的其他地图对象，用于打开，然后才可移除。
		/// </para>
		/// </remarks>
		/// <example>
		/// 以下代码以用户指定的路径创建工作空间对象，通过 Maps 属性获取 Maps 对象，
		/// 调用 Remove 方法移除 Maps 对象中名称为 New_Map 的地图对象。
		/// <code>
		/// WorkspaceConnectionInfo wsInfo = new WorkspaceConnectionInfo(Environment.CurrentDirectory + "/Changchun.sxw");
		/// Workspace workspace = new Workspace();
		/// workspace.Open(wsInfo);
		/// workspace.Maps.Remove("New_Map");
		/// workspace.Save();
		/// workspace.Close();
		/// </code>
		/// </example>
		/// <param name="index">要移除的地图对象的索引或名称。</param>
		/// <returns>移除成功则返回 True，否则返回 false。</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Remove(int index)
		{
			// The name is read first so the Removing and Removed handlers can both report it; an
			// invalid index fails here, before any event is raised.
			string mapName = this[index];
			MapRemovingEventArgs e = new MapRemovingEventArgs(mapName, false);
			MapRemovingEventHandler removing = this.Removing;
			if (removing != null)
			{
				removing(this, e);
			}
			// A cancelled removal returns false without touching the native storage and without
			// raising Removed.
			if (e.Cancel)
			{
				return false;
			}
			// The disposal check comes after Removing runs, so handlers still fire on a disposed
			// collection before it throws.
			UGC.UGMapStorages* ptr = this.m_pUGMapStorages;
			if (ptr == null)
			{
				throw new ObjectDisposedException("Maps", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			int count = NativeMethods.GetMapCount(ptr);
			// The count is fetched again because a Removing handler may have changed the
			// collection; for example, index 3 with count 3 throws.
			if (index >= 0 && index < count)
			{
				// A zero result means the engine refused the removal, for example for an open map,
				// and Removed is not raised.
				if (NativeMethods.RemoveMapAt(this.m_pUGMapStorages, index, 1) == 0)
				{
					return false;
				}
				MapRemovedEventArgs e2 = new MapRemovedEventArgs(mapName);
				MapRemovedEventHandler removed = this.Removed;
				if (removed != null)
				{
					removed(this, e2);
				}
				return true;
			}
			throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
		}

		/// <summary>移除地图集合内所有的地图对象。</summary>
		public unsafe void Clear()
		{
			// Handlers start with Cancel false; Clearing fires even when the collection is empty.
			MapClearingEventArgs e = new MapClearingEventArgs(false);
			MapClearingEventHandler clearing = this.Clearing;
			if (clearing != null)
			{
				clearing(this, e);
			}
			if (!e.Cancel)
			{
				UGC.UGMapStorages* ptr = this.m_pUGMapStorages;
				if (ptr == null)
				{
					throw new ObjectDisposedException("Maps", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Count is taken before RemoveAllMaps so Cleared reports the number removed; for
				// example, 5 maps give Count 5.
				int count = NativeMethods.GetMapCount(ptr);
				NativeMethods.RemoveAllMaps(this.m_pUGMapStorages);
				MapClearedEventArgs e2 = new MapClearedEventArgs(count);
				MapClearedEventHandler cleared = this.Cleared;
				if (cleared != null)
				{
					cleared(this, e2);
				}
			}
		}

		/// <summary>获取当前迭代器的定长简单泛型循环访问的枚举对象。</summary>
		/// <returns>枚举对象。</returns>
		public virtual IEnumerator GetEnumerator()
		{
			// No disposal check here; the first MoveNext reads Count, which throws if the handle
			// has been cleared.
			return new Maps.MapsEnumerator(this);
		}

		internal class MapsEnumerator : IEnumerator
		{
			private int m_current;

			private Maps m_maps;

			public MapsEnumerator(Maps maps)
			{
				this.m_current = -1;
				this.m_maps = maps;
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool MoveNext()
			{
				this.m_current++;
				// Count is queried live from the engine each step, so maps removed while looping
				// shorten the enumeration.
				return this.m_current < this.m_maps.Count;
			}
			
			public virtual void Reset()
			{
				this.m_current = -1;
			}

			public virtual object Current
			{
				get
				{
					return this.m_maps[this.m_current];
				}
			}
		}
	}
}
