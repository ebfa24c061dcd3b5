namespace SuperMap.UI.ColorButtonEx
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.ComponentModel;
	using SuperMap.Mapping;
    using System.Windows.Forms;

	/// <summary>
	/// ColorGridCollection class.
	/// </summary>
    internal class ColorGridCollection : BaseCollection, IList
	{
		#region Field
		/// <summary>
		/// ColorPicker.
		/// </summary>
		private ColorPicker m_colorPicker;
        private ArrayList m_arrayList;
		#endregion

		#region Constructors
		/// <summary>
		/// Constucture. 
		/// </summary>
		/// <param name="colorPicker">ColorPicker.</param>
        internal ColorGridCollection(ColorPicker colorPicker)
		{
            // The collection subscribes to the picker's SizeChanged, so every resize re-stacks all
            // grids.
            m_arrayList = new ArrayList();
			this.m_colorPicker = colorPicker;
            colorPicker.SizeChanged += new EventHandler(colorPicker_SizeChanged);
		}

		#endregion
		#region Color paint and layout

		/// <summary>
		/// Recalculate painting. 
		/// </summary>
		internal void RecaculateColorGridBounds()
		{
			// Reset the size of ColorGrid. 
			ColorGrid.DefaultSize = new Size(173,this.m_colorPicker.ClientSize.Height);

			// Find the wideset one. 
			int width = 0;
			
			// Set the locally. 
			int index;
			for(index=0;index<this.Count;index++)
			{
				if(index==0)
				{
					// Setting Location triggers a full relayout of that grid, so Bounds.Bottom
					// below is current for the next grid.
					this[index].Location = new Point(this.m_colorPicker.Left,this.m_colorPicker.Top );
				}
				else
				{
					// Each later grid sits directly under the previous one, at the same x and with
					// no gap.
					this[index].Location = new Point(this[index -1].Location.X,
						this[index -1].Bounds.Bottom);
				}

				// To find the wideset. 
				if (width < this[index].GridHeader.Bounds.Width)
				{
					width = this[index].GridHeader.Bounds.Width;
				}
			}
			// Reset the width of colorGridHeade by locally index behine the wideset one. 
			int i = 0;
            for (i = 0; i < this.Count; i++)
            {
                Rectangle rect = this[i].GridHeader.Bounds;
                rect.Width = width;
                this[i].GridHeader.Bounds = rect;
                // Relayout after the header change because cell positions depend on the header
                // bounds.
                this[i].RecalculateCellPosition();
            }
		}

        private void colorPicker_SizeChanged(object sender, EventArgs e)
        {
            this.RecaculateColorGridBounds();
        }

		#endregion

		#region Implements BaseCollection properties
		/// <summary>
		/// Gets the ColorGrids in the collection.
		/// </summary>
		/// <returns>Returns an array list containing the ColorGrids.</returns>
		protected override ArrayList List
		{
			get { return this.m_arrayList; }
		}

		/// <summary>
		/// Override to support index based retrieval. 
		/// </summary>
		/// <param name="index">Index.</param>
		/// <returns>ColorGrid according to index param.</returns>
		public ColorGrid this[int index]
		{
			get{ return List[index] as ColorGrid; }
		}

		/// <summary>
		/// Gets the total number of ColorGrids.
		/// </summary>
		public override int Count
		{
			get{ return this.List.Count; }
		}
		#endregion

        #region Collection Changed

        /// <summary>
        /// Add CollectionChanged event. 
        /// </summary>
        public event CollectionChangeEventHandler CollectionChanged;

        /// <summary>
        /// Add a ColorGrid to the collection.
        /// </summary>
        /// <param name="cell">ColorGrid to add.</param>
        /// <returns>Returns the location at which the value has been added.</returns>
        public int Add(ColorGrid cell)
        {
            int index = this.List.Add(cell);

            // Auto position. 
            RecaculateColorGridBounds();

            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Add, cell);
                this.CollectionChanged(this, arg);
            }

            return index;
        }

        /// <summary>
        /// Remove all ColorGrid from the collection.
        /// </summary>
        public void Clear()
        {
            // Clear does not relayout; the Refresh event carries the picker as its element.
            this.List.Clear();

            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, this.m_colorPicker);
                this.CollectionChanged(this, arg);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection contains a ColorGrid.
        /// </summary>
        /// <param name="cell">ColorGrid to look for.</param>
        /// <returns>Returns true if contained, false otherwise.</returns>
        public bool Contains(ColorGrid cell)
        {
            return this.List.Contains(cell);
        }

        /// <summary>
        /// Gets the index of the specified ColorGrid.
        /// </summary>
        /// <param name="cell">ColorGrid to look for.</param>
        /// <returns>Returns a zero-based index value.  A -1 value indicates no items are in the collection.</returns>
        public int IndexOf(ColorGrid cell)
        {
            int index = this.List.IndexOf(cell);

            return index;
        }

        /// <summary>
        /// Inserts a ColorGrid into the collection.
        /// </summary>
        /// <param name="index">Location to insert the value.</param>
        /// <param name="cell">ColorGrid to insert.</param>
        public void Insert(int index, ColorGrid cell)
        {
            this.List.Insert(index, cell);

            // Auto position. 
            this.RecaculateColorGridBounds();

            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Add, cell);
                this.CollectionChanged(this, arg);
            }
        }

        /// <summary>
        /// Obtain a value indicating whether the collection has a fixed size. 
        /// </summary>
        /// <returns>false.</returns>
        public bool IsFixedSize
        {
            get { return false; }
        }


        /// <summary>
        /// Remove a specific ColorGrid from the collection.
        /// </summary>
        /// <param name="cell">ColorGrid to remove.</param>
        public void Remove(ColorGrid cell)
        {
            // Removal does not relayout, so remaining grids keep their old positions until the
            // next add, insert or resize.
            this.List.Remove(cell);

            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs arg = new CollectionChangeEventArgs(CollectionChangeAction.Remove, cell);

                this.CollectionChanged(this, arg);
            }
        }

        /// <summary>
        /// Remove a ColorGrid from the collection at a specified index.
        /// </summary>
        /// <param name="index">Index of the ColorGrid to remove.</param>
        public void RemoveAt(int index)
        {
            this.Remove(this[index]);
        }

        /// <summary>
        /// Add a ColorGrid to the collection.
        /// </summary>
        /// <param name="value">ColorGrid to add.</param>
        /// <returns>Returns the location at which the value has been added.</returns>
        public int Add(object value)
        {
            // A non-ColorGrid value is added as null, and the relayout that follows will fail on
            // it.
            return this.Add(value as ColorGrid);
        }

        /// <summary>
        /// Gets a value that indicates whether the collection contains a ColorGrid.
        /// </summary>
        /// <param name="value">ColorGrid to look for.</param>
        /// <returns>Returns true if contained, false otherwise.</returns>
        public bool Contains(object value)
        {
            return this.Contains(value as ColorGrid);
        }

        /// <summary>
        /// Find the index of a specific ColorGrid.
        /// </summary>
        /// <param name="value">ColorGrid to look for.</param>
        /// <returns>Returns a zero-based index value.  A -1 value indicates no items are in the collection.</returns>
        public int IndexOf(object value)
        {
            return this.IndexOf(value as ColorGrid);
        }

        /// <summary>
        /// Insert a ColorGrid into the collection.
        /// </summary>
        /// <param name="index">Location to insert the value.</param>
        /// <param name="value">ColorGrid to insert.</param>
        public void Insert(int index, object value)
        {
            this.Insert(index, value as ColorGrid);
        }

        /// <summary>
        /// Remove a specific ColorGrid from the collection.
        /// </summary>
        /// <param name="value">ColorGrid to remove.</param>
        public void Remove(object value)
        {
            this.Remove(value as ColorGrid);
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {

            }
        }

        /// <summary>
        /// get a value indicating whether the collection is read-only. 
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get { return IsReadOnly; }
        }
        #endregion
	}
}
