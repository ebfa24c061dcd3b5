namespace SuperMap.UI.ColorButtonEx
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// ColorGridCellCollection class 
	/// </summary>
	internal class ColorGridCellCollection : BaseCollection, IList
	{	
		#region Field

		/// <summary>
		/// ColorGridRow. 
		/// </summary>
		private ColorGridRow m_colorGridRow;

        private ArrayList m_arrayList;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructors
		/// </summary>
		/// <param name="colorGridRow">ColorGridRow.</param>
		internal ColorGridCellCollection(ColorGridRow colorGridRow)
		{
            m_arrayList = new ArrayList();
			this.m_colorGridRow = colorGridRow;
		}

		#endregion


		/// <summary>
		/// Gets the ColorGridCells in the collection.
		/// </summary>
		/// <returns>Returns an array list containing the ColorGridCells.</returns>
        protected override ArrayList List
		{
			get { return this.m_arrayList; }
		}

		/// <summary>
		/// Override to support index based retrieval. 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ColorGridCell this[int index]
		{
			get{ return List[index] as ColorGridCell; }
		}

		/// <summary>
		/// Gets the total number of ColorGridCells.
		/// </summary>
		public override int Count
		{
			get{ return this.List.Count; }
		}

		/// <summary>
		/// Add CollectionChanged event. 
		/// </summary>
		public event CollectionChangeEventHandler CollectionChanged;

		/// <summary>
		/// Add a ColorGridCell to the collection.
		/// </summary>
		/// <param name="cell">ColorGridCell to add.</param>
		/// <returns>Returns the location at which the value has been added.</returns>
		public int Add(ColorGridCell cell)
		{
			// The event fires after the list changes, so handlers already see the new item.
			int index = this.List.Add(cell);
			
			if (this.CollectionChanged != null)
			{
				CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Add,cell);
				this.CollectionChanged(this ,arg);
			}

			return index;
		}

		/// <summary>
		/// Remove all ColorGridCells from the collection.
		/// </summary>
		public void Clear()
		{
			this.List.Clear();

			if (this.CollectionChanged != null)
			{
				// Clear reports Refresh with the owning row as the element rather than one event
				// per removed cell.
				CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Refresh,m_colorGridRow);
				this.CollectionChanged(this,arg);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the collection contains a ColorGridCell.
		/// </summary>
		/// <param name="cell">ColorGridCell to look for.</param>
		/// <returns>Returns true if contained, false otherwise.</returns>
		public bool Contains(ColorGridCell cell)
		{
			return this.List.Contains(cell);
		}

		/// <summary>
		/// Gets the index of the specified ColorGridCell.
		/// </summary>
		/// <param name="cell">ColorGridCell to look for.</param>
		/// <returns>Returns a zero-based index value.  A -1 value indicates no items are in the collection.</returns>
		public int IndexOf(ColorGridCell cell)
		{
			return this.List.IndexOf(cell);
		}

		/// <summary>
		/// Inserts a ColorGridCell into the collection.
		/// </summary>
		/// <param name="index">Location to insert the value.</param>
		/// <param name="cell">ColorGridCell to insert.</param>
		public void Insert(int index, ColorGridCell cell)
		{
			this.List.Insert(index,cell);

			if (this.CollectionChanged != null)
			{
				// Insert reports the same Add action as Add, so handlers cannot tell the two
				// apart.
				CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Add,cell);
				this.CollectionChanged(this,arg);
			}
		}

		/// <summary>
		/// Obtain a value indicating whether the collection has a fixed size. 
		/// </summary>
		/// <returns>false.</returns>
		public bool IsFixedSize
		{
			get{ return false; }
		}

		/// <summary>
		/// Remove a specific ColorGridCell from the collection.
		/// </summary>
		/// <param name="cell">ColorGridCell to remove.</param>
		public void Remove(ColorGridCell cell)
		{
			// The Remove event fires even when the cell was not in the list.
			this.List.Remove(cell);

			if (this.CollectionChanged != null)
			{
				CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Remove,cell);

				this.CollectionChanged(this ,arg);
			}
		}

		/// <summary>
		/// Remove a ColorGridCell from the collection at a specified index.
		/// </summary>
		/// <param name="index">Index of the ColorGridCell to remove.</param>
		public void RemoveAt(int index)
		{
			this.Remove(this[index]);
		}

		/// <summary>
		/// Add a ColorGridCell to the collection.
		/// </summary>
		/// <param name="value">CcolorGridCell to add.</param>
		/// <returns>Returns the location at which the value has been added.</returns>
		public int Add(object value)
		{
			// A value that is not a ColorGridCell becomes null and is added as a null entry.
			return this.Add(value as ColorGridCell);
		}
		
		/// <summary>
		/// Gets a value that indicates whether the collection contains a ColorGridCell.
		/// </summary>
		/// <param name="value">ColorGridCell to look for.</param>
		/// <returns>Returns true if contained, false otherwise.</returns>
		public bool Contains(object value)
		{
			return this.Contains(value as ColorGridCell);
		}

		/// <summary>
		/// Find the index of a specific ColorGridCell.
		/// </summary>
		/// <param name="value">ColorGridCell to look for.</param>
		/// <returns>Returns a zero-based index value.  A -1 value indicates no items are in the collection.</returns>
		public int IndexOf(object value)
		{
			return this.IndexOf(value as ColorGridCell);
		}

		/// <summary>
		/// Insert a ColorGridCell into the collection.
		/// </summary>
		/// <param name="index">Location to insert the value.</param>
		/// <param name="value">CcolorGridCell to insert.</param>
		public void Insert(int index, object value)
		{
			this.Insert(index,value as ColorGridCell);
		}

		/// <summary>
		/// Remove a specific ColorGridCell from the collection.
		/// </summary>
		/// <param name="value">ColorGridCell to remove.</param>
		public void Remove(object value)
		{
			this.Remove(value as ColorGridCell);
		}

		object System.Collections.IList.this[int index]
		{
			get
			{ 
				return this[index];
			}
			// The setter is empty, so assigning through the IList indexer is silently ignored.
			set
			{
			}
		}

		/// <summary> 
		/// Get a value indicating whether the collection is read-only.. 
		/// </summary>
		bool System.Collections.IList.IsReadOnly
		{
			get{ return IsReadOnly; }
		}
	}
}
