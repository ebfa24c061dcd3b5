using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace SuperMap.UI.ColorButtonEx
{
	/// <summary>
	/// ColorGridColumnCollection 类用于定义 ColorGrid 的列集合。
	/// </summary>
    [Obsolete("请使用ColorPicker去替换")]
    internal class ColorGridColumnCollection : BaseCollection, IList
	{
		/// <summary>
		/// ColorGridColumnCollection 类的构造函数。
		/// </summary>
		/// <param name="colorGrid"></param>
		internal ColorGridColumnCollection(ColorGrid colorGrid)
		{
			m_arrayList = new ArrayList();
			m_colorGrid = colorGrid;
		}

		/// <summary>
		/// 重写ArrayList属性。
		/// </summary>
		protected override ArrayList List
		{
			get
			{
				return m_arrayList;
			}
		}

		/// <summary>
		/// 获取指定索引处的列。
		/// </summary>
		public ColorGridColumn this[int index]
		{
			get
			{
				return List[index] as ColorGridColumn;
			}
		}

		/// <summary>
		/// 获取 Column 对象的数目。
		/// </summary>
		public override int Count
		{
			get
			{
				return List.Count;
			}
		}

		/// <summary>
		/// 将指定的 ColumnColumn 添加到集合类对象的末尾。
		/// </summary>
		/// <param name="column">将 ColumnColumn 添加到集合类对象的末尾</param>
		/// <returns></returns>
		public int Add(ColorGridColumn column)
		{
			// Index is taken from the slot ArrayList.Add returned, so a column appended to N
			// columns gets Index N. Nothing renumbers later columns when one is inserted or
			// removed, so stored indexes can go stale.
			int index = List.Add(column);
			// A null column (also what the object overloads pass for a non-column value) is stored
			// first and then throws here, leaving a null entry in the list.
			column.Index = index;
			if (CollectionChanged != null)
			{
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, column);
				CollectionChanged(this, e);
			}
			return index;
		}

		/// <summary>
		/// 清空所有的列对象。
		/// </summary>
		public void Clear()
		{
			List.Clear();
			if (CollectionChanged != null)
			{
				// Clear reports Refresh with the grid as the element rather than one Remove per
				// column, so listeners must rebuild from the grid instead of undoing single items.
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, m_colorGrid);
				CollectionChanged(this, e);
			}
		}

		/// <summary>
		/// 指示 ColorGridColumnCollection 是否包含指定的 Column。
		/// </summary>
		/// <param name="column">指定的列</param>
		/// <returns>如果存在于 ColorGridColumnCollection 中 Column 的中则为 True，否则为 False。</returns>
		public bool Contains(ColorGridColumn column)
		{
			return List.Contains(column);
		}

		/// <summary>
		/// 获取某对象指定的成员索引。
		/// </summary>
		/// <param name="column">指定的列</param>
		/// <returns>返回某对象指定成员索引的列</returns>
		public int IndexOf(ColorGridColumn column)
		{
			return List.IndexOf(column);
		}

		/// <summary>
		/// 将指定的 ColorGridColumn 对象插入集合类中制定的索引处。
		/// </summary>
		/// <param name="index">在集合类中指定的索引</param>
		/// <param name="column">指定的列</param>
		public void Insert(int index, ColorGridColumn column)
		{
			// Index is set before the insert, so if Insert throws for an out-of-range index the
			// column still carries that index without being in the list.
			column.Index = index;
			List.Insert(index, column);
			if (CollectionChanged != null)
			{
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, column);
				CollectionChanged(this, e);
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
		/// 从集合类中移除第一个出现的指定的 ColorGridColumn 对象。
		/// </summary>
		/// <param name="column">指定的列</param>
		public void Remove(ColorGridColumn column)
		{
			// Remove raises the Remove event even when the column was not in the list, because
			// ArrayList.Remove does nothing on a miss.
			List.Remove(column);
			if (CollectionChanged != null)
			{
				CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, column);
				CollectionChanged(this, e);
			}
		}

		/// <summary>
		/// 移除位于集合类指定索引处的 Column 对象。
		/// </summary>
		/// <param name="index">集合类中的索引</param>
		public void RemoveAt(int index)
		{
			// Goes through the typed Remove, so a duplicate entry earlier in the list is removed
			// instead of the one at this index.
			Remove(this[index]);
		}

		/// <summary>
		/// 将指定对象添加到集合类的结尾处。
		/// </summary>
		/// <param name="value">值的对象</param>
		/// <returns></returns>
		public int Add(object value)
		{
			return Add(value as ColorGridColumn);
		}	

		/// <summary>
		/// 确定某元素是否在集合类中。
		/// </summary>
		/// <param name="value">指定值的对象</param>
		/// <returns>如果元素在集合类中为 True，否则为 False。</returns>
		public bool Contains(object value)
		{
			return Contains(value as ColorGridColumn);
		}	

		/// <summary>
		/// 返回List中第一个的索引对象。
		/// </summary>
		/// <param name="value">指定值的对象</param>
		/// <returns>返回List中第一个指定的索引对象</returns>
		public int IndexOf(object value)
		{
			return IndexOf(value as ColorGridColumn);
		}	

		/// <summary>
		/// 将一个对象插入索引指定的位置。
		/// </summary>
		/// <param name="index">指定的索引</param>
		/// <param name="value">指定值的对象</param>
		public void Insert(int index, object value)
		{
			Insert(index, value as ColorGridColumn);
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
			// The setter discards the value, so writing through the IList indexer never replaces a
			// column.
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
		/// 从集合类中移除第一个出现的指定对象。
		/// </summary>
		/// <param name="value">指定值的对象</param>
		public void Remove(object value)
		{
			Remove(value as ColorGridColumn);
		}
		
		/// <summary>
		/// 当集合类中的元素增减后引发的集合更改事件。
		/// </summary>
        public event CollectionChangeEventHandler CollectionChanged;

		private ColorGrid m_colorGrid;
		private ArrayList m_arrayList;
	}
}
