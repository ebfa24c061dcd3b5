using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.UI.ColorButtonEx
{
	/// <summary>
	/// ColorGridRowCollection 类用于定义 ColorGrid 的行集合。
	/// </summary>
    [Obsolete("请使用ColorPicker去替换")]
    internal class ColorGridRowCollection : BaseCollection, IList
	{
		/// <summary>
		/// ColorGridRowCollection 类的构造函数。
		/// </summary>
		/// <param name="colorGrid">设置 ColorGrid 属性</param>
		internal ColorGridRowCollection(ColorGrid colorGrid)
		{
			m_arrayList = new ArrayList();
			m_colorGrid = colorGrid;
		}

		/// <summary>
		/// 重写List属性。
		/// </summary>
		protected override ArrayList List
		{
			get
			{
				return m_arrayList;
			}
		}
		
		/// <summary>
		/// 获取指定索引处的行。
		/// </summary>
		public ColorGridRow this[int index]
		{
			get
			{
				return List[index] as ColorGridRow;
			}
		}
		
		/// <summary>
		/// 获取 ColorGridRow 对象的数目。
		/// </summary>
		public override int Count
		{
			get
			{
				return List.Count;
			}
		}

		/// <summary>
		/// 将指定的 ColorGridRow 添加到集合类对象的末尾。
		/// </summary>
		/// <param name="row">将 ColorGridRow 添加到集合类对象的末尾</param>
		/// <returns></returns>
		public int Add(ColorGridRow row)
		{
			// The row's Index is the slot it was appended into; inserting or removing rows does
			// not renumber the others.
			int index = List.Add(row);
			row.Index = index;
			if (CollectionChanged != null)
			{
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, row);
				CollectionChanged(this, e);
			}
			return index;
		}

		/// <summary>
		/// 清空所有的行对象。
		/// </summary>
		public void Clear()
		{
			List.Clear();
			if (CollectionChanged != null)
			{
				// Clear reports Refresh with the grid as the element, so listeners must rebuild
				// the whole grid rather than drop single rows.
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, m_colorGrid);
				CollectionChanged(this, e);
			}
		}
		/// <summary>
		/// 指示 ColorGridRowCollection 是否包含指定的 ColorGridRow。
		/// </summary>
		/// <param name="row">ColorGridRow对象</param>
		/// <returns>如果存在于 ColorGridRowCollection 中 ColorGridRow 的中则为 True，否则为 False。</returns>
		public bool Contains(ColorGridRow row)
		{
			return List.Contains(row);
		}

		/// <summary>
		/// 返回List中第一个指定的索引对象。
		/// </summary>
		/// <param name="row">ColorGridRow对象</param>
		/// <returns>返回List中第一个指定的索引对象</returns>
		public int IndexOf(ColorGridRow row)
		{
			return List.IndexOf(row);
		}

		/// <summary>
		/// 将指定对象添加到集合类的结尾处。
		/// </summary>
		/// <param name="value">值的对象</param>
		/// <returns></returns>
		public int Add(object value)
		{
			// A value that is not a ColorGridRow becomes null and the typed Add throws after the
			// null has already been stored.
			return Add(value as ColorGridRow);
		}	

		/// <summary>
		/// 确定某元素是否在集合类中。
		/// </summary>
		/// <param name="value">指定值的对象</param>
		/// <returns>如果元素在集合类中为 True，否则为 False。</returns>
		public bool Contains(object value)
		{
			return Contains(value as ColorGridRow);
		}	

		/// <summary>
		/// 返回List中第一个的索引对象。
		/// </summary>
		/// <param name="value">指定值的对象</param>
		/// <returns>返回List中第一个指定的索引对象</returns>
		public int IndexOf(object value)
		{
			return IndexOf(value as ColorGridRow);
		}	

		/// <summary>
		/// 将一个对象插入索引指定的位置。
		/// </summary>
		/// <param name="index">指定的索引</param>
		/// <param name="value">指定值的对象</param>
		public void Insert(int index, object value)
		{
			Insert(index, value as ColorGridRow);
		}

		/// <summary>
		/// 获取或设置指定索引的对象。
		/// </summary>
		object IList.this[int index]
		{
			get
			{
				return this[index];
			}
			// The setter discards the value, so rows cannot be replaced through the IList indexer.
			set
			{
			}
		}


		/// <summary>
		/// 获取一个值，该值指示 ICollection 是否是只读的。
		/// </summary>
		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				return IsReadOnly;
			}
		}
		
		/// <summary>
		/// 获取一个值，该值指示集合类的大小是否为固定的。
		/// </summary>
		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 将指定的 ColorGridRow 对象插入集合类中制定的索引处。
		/// </summary>
		/// <param name="index">在集合类中指定的索引</param>
		/// <param name="row">ColorGridRow对象</param>
		public void Insert(int index, ColorGridRow row)
		{
			// Unlike the column collection, the insert happens before Index is set, so an
			// out-of-range index throws without changing the row.
			List.Insert(index, row);
			row.Index = index;
			if (CollectionChanged != null)
			{
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, row);
				CollectionChanged(this, e);
			}
		}
		
		/// <summary>
		/// 从集合类中移除第一个出现的指定的 ColorGridRow 对象。
		/// </summary>
		/// <param name="row">ColorGridRow对象</param>
		public void Remove(ColorGridRow row)
		{
			// The Remove event is raised even when the row was not in the list, since
			// ArrayList.Remove ignores a miss.
			List.Remove(row);
			if (CollectionChanged != null)
			{
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, row);
				CollectionChanged(this, e);
			}
		}

		/// <summary>
		/// 移除位于集合类指定索引处的 Row 对象。
		/// </summary>
		/// <param name="index">集合类中的索引</param>
		public void RemoveAt(int index)
		{
			// Removes by value, so when the same row appears twice the earlier entry goes, not
			// necessarily the one at this index.
			Remove(this[index]);
		}

		/// <summary>
		/// 从集合类中移除第一个出现的指定对象。
		/// </summary>
		/// <param name="value">指定值的对象</param>
		public void Remove(object value)
		{
			Remove(value as ColorGridRow);
		}

		
		/// <summary>
		/// 当集合类中的元素增减后引发的集合更改事件。
		/// </summary>
        public event CollectionChangeEventHandler CollectionChanged;

		private ArrayList m_arrayList;
		private ColorGrid m_colorGrid;
	}
}
