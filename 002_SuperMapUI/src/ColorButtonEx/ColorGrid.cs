namespace SuperMap.UI.ColorButtonEx
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// ColorGrid control. 
	/// Use to display a custom color. 
	/// </summary>
	internal class ColorGrid
	{	

		#region private Field

		/// <summary>
		/// Collection of horizontal elements
		/// </summary>
		private ColorGridColumnCollection m_columns;

		/// <summary>
		/// Collection of vertical elements
		/// </summary>
		private ColorGridRowCollection    m_rows;
		
		private Padding  m_margin;

		private ColorGridHeader m_colorGridHeader;

		/// <summary>
		/// Controls whether the line header of the control. 
		/// </summary>
		private bool m_columnHeadersVisible;

		/// <summary>
		/// Back color
		/// </summary>
		private Color m_backColor;
		
		/// <summary>
		/// specify whether more color for color grid.
		/// </summary>
		private bool m_isMoreColor;

		/// <summary>
		/// Specify whether to pick color for the color grid.
		/// </summary>
		private bool m_isPickColor;

        private Point m_location;

        private Color m_color;

        private Rectangle m_bounds;

        #endregion

		#region Constructors

		/// <summary>
		/// Constructors
		/// </summary>
		internal ColorGrid()
		{
			// Column and row collections share one handler; every add re-links the element to this
			// grid and re-runs the whole layout.
			this.m_columns = new ColorGridColumnCollection(this);
			this.m_columns.CollectionChanged += new CollectionChangeEventHandler(OnCollectionChanged);

			this.m_rows = new ColorGridRowCollection(this);
			this.m_rows.CollectionChanged +=new CollectionChangeEventHandler(OnCollectionChanged);

            this.m_location = Point.Empty;
			this.m_margin = new Padding(2,2,2,2);

			this.m_colorGridHeader = new ColorGridHeader(this);
			this.m_backColor = Color.FromArgb(250,250,250);
			this.m_isMoreColor = false;
		}

        /// <summary>
        /// On Add the element gets its owner and first position here; any other action only re-runs
        /// RecalculateCellPosition.
        /// </summary>
        private void OnCollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (sender is ColorGridColumnCollection)
            {
                if (e.Action == CollectionChangeAction.Add)
                {
                    ColorGridColumn column = e.Element as ColorGridColumn;
                    // Must precede the Location assignment: the column's bounds call back into
                    // ColorGrid.CalculateColumnHeight, so an unowned column would fail on a null
                    // owner.
                    column.ColorGrid = this;
                    // Uses column.Index as stored on the column, not its position in the
                    // collection; RecalculateCellPosition later uses IndexOf instead.
                    column.Location = CalculateColumnLocation(column.Index);
                }
            }
            else if (sender is ColorGridRowCollection)
            {
                if (e.Action == CollectionChangeAction.Add)
                {
                    ColorGridRow row = e.Element as ColorGridRow;
                    row.ColorGrid = this;
                    row.Location = CalculateRowLocation(row.Index);
                }
            }

            // Reset rectangle is equal to empty when add element .
            this.RecalculateCellPosition();
        }

		#endregion

		#region Property
		/// <summary>
		/// The default size of ColorGrid. 
		/// </summary>
		internal static Size DefaultSize
		{
			get	{ return g_defaultSize; }
			set { g_defaultSize =value; }
		}

		internal bool IsMoreColor
		{
			get { return this.m_isMoreColor; }
			set { this.m_isMoreColor = value; }
		}

		/// <summary>
		/// Specify whether to pick color for the color grid.
		/// </summary>
		internal bool IsPickColor
		{
			get { return this.m_isPickColor; }
			set { this.m_isPickColor = value; }
		}

		/// <summary>
		/// Recalculate the cell position of every grid
		/// </summary>
		internal void RecalculateCellPosition()
		{
            // Width is rebuilt from the margin, not added to the old value, so repeated calls
            // never accumulate.
            m_bounds = Rectangle.Empty;
			m_bounds.Location = m_location;
			m_bounds.Width = m_margin.Horizontal;
			m_bounds.Height = m_rows.Count * ColorGridRow.DefaultHeight;
			if(m_columns.Count>0)
			{
				// n swatch columns with n-1 gaps plus the margin; with 3 columns: 2 + 4*2 + 13*3 =
				// 49.
				m_bounds.Width += DefaultColumnInterval * (m_columns.Count -1) + ColorGridColumn.DefaultWidth *m_columns.Count;

				if(this.ColumnHeadersVisible)
				{
					m_bounds.Height += ColorGridColumnHeader.DefaultHeight;
				}
				else
				{
					// Without column headers a fixed 5 pixels replaces the header strip below the
					// rows.
					m_bounds.Height += 5;
				}
			}	
			else
			{
				// With no columns the grid takes the shared default width, which
				// ColorGridCollection resets to 173 on relayout.
				m_bounds.Width = g_defaultSize.Width;
			}
			m_bounds.Height += ColorGridHeader.DefaultHeight;

			// The vertical margin is added only when headers are shown and there is at least one
			// column.
			if(ColumnHeadersVisible && Columns.Count>0)
			{
				m_bounds.Height += m_margin.Vertical;
			}

			// The grid is never narrower than its header, so a wide header caption widens the
			// grid.
			if (m_bounds.Width < this.m_colorGridHeader.Bounds.Width)
			{
				m_bounds.Width = this.m_colorGridHeader.Bounds.Width;
			}

			// The header strip spans the final grid width and sits at its top; set after the width
			// is fixed so both agree.
			Rectangle rect = new Rectangle();
			rect.X = this.Bounds.Left;
			rect.Y = this.Bounds.Y; 
			rect.Width = this.Bounds.Width;
			rect.Height = ColorGridHeader.DefaultHeight;
			m_colorGridHeader.Bounds = rect;

			// Children are repositioned last because their offsets read the header height set just
			// above.
			foreach(ColorGridColumn column in m_columns)
			{
				column.Location = CalculateColumnLocation(Columns.IndexOf(column));
			}		
		
			foreach(ColorGridRow row in m_rows)
			{
				row.Location = CalculateRowLocation(row.Index);
			}
		}	

		#endregion

		#region Position and Location Property

		/// <summary>
		/// Specify the location of the client area of the control relative to the 
		/// top left corner of the window that contains the style. 
		/// </summary>
		public Point Location
		{
			get { return this.m_location; }
			set
			{ 
				this.m_location = value;
				this.OnLocationChanged(); 
			}			
		}

		public event System.EventHandler LocationChanged;

		/// <summary>
		/// LocationChanged event
		/// </summary>
		private void OnLocationChanged()
		{
            this.RecalculateCellPosition();	

			if (this.LocationChanged != null)
			{
				LocationChanged(this, new EventArgs());
			}
			
		}

		/// <summary>
		/// Calculate the number of columns height. 
		/// </summary>
		/// <returns></returns>
		internal int CalculateColumnHeight()
		{
			int height = 0;
			if (this.m_columnHeadersVisible)
			{
				height = ColorGridColumnHeader.DefaultHeight;
			}

			height += this.m_rows.Count * ColorGridRow.DefaultHeight;

			return height;
		}
 
		/// <summary>
		/// Calculate the line number of the position. 
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <returns></returns>
		internal Point CalculateRowLocation(int rowIndex)
		{
			Point point = new Point();

			point.X = this.m_location.X + this.m_margin.Left;

			// Rows start below the margin and the grid header; with headers shown they also drop
			// below the column header cell.
			point.Y = this.Location.Y + this.m_margin.Top + m_colorGridHeader.Bounds.Height + rowIndex*ColorGridRow.DefaultHeight;		
	
			if (this.ColumnHeadersVisible)
			{
				point.Y+=ColorGridColumnHeader.DefaultHeight;
			}

			return point;
		}

		/// <summary> 
		/// Calculate column number of positions. 
		/// </summary>
		/// <param name="columnIndex"></param>
		/// <returns></returns>
		internal Point CalculateColumnLocation(int columnIndex)
		{
			Point point = new Point();
			// Column x = left margin + index * (width + interval); index 2 gives 2 + 2*13 + 2*4 =
			// 36 from the grid's left.
			point.X = this.m_location.X + this.m_margin.Left + columnIndex*ColorGridColumn.DefaultWidth;

			// The guard has no effect on the sum since index 0 adds nothing, but it keeps column 0
			// flush with the margin.
			if (columnIndex >0)
			{
				point.X += columnIndex*DefaultColumnInterval;
			}

			// Every column starts at the same y: just under the grid header, above its own header
			// cell.
			point.Y = this.m_location.Y + this.m_margin.Top + m_colorGridHeader.Bounds.Height;
			
			return point;
		}

		#endregion

		#region Color Property

		/// <summary>
		/// Get a rectangle is the size of the area occupied by the control. 
		/// </summary>
		public Rectangle Bounds
		{
			get{ return m_bounds; }
		}

		/// <summary>
		/// Gets the background color for the grid. 
		/// </summary>
		private Color BackColor
		{
			get{ return m_backColor; }
		}

		/// <summary>
		/// Gets of sets the color for the grid. 
		/// </summary>
		public Color Color
		{
			get{ return m_color; }
			set
			{
			    m_color =value;
			}
		}

		/// <summary>
		/// Gets or sets a value whether the line header is visible. 
		/// </summary>
		public bool ColumnHeadersVisible
		{
			get
			{
				return m_columnHeadersVisible;
			}
			set
			{
				m_columnHeadersVisible = value;
			}
		}

		/// <summary>
		/// Gets the column number of the collection. 
		/// </summary>
		public ColorGridColumnCollection Columns
		{
			get { return this.m_columns; }
		}

		/// <summary>
		/// Gets the line collection. 
		/// </summary>
		public ColorGridRowCollection Rows
		{
			get{ return this.m_rows; }
		}

		/// <summary>
		/// Gets the ColorGrid of head. 
		/// </summary>
		public ColorGridHeader GridHeader
		{
			get{ return this.m_colorGridHeader; }
		}

		#endregion

		#region Painting

		/// <summary>
		/// Draw. 
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="font"></param>
		public void Draw(Graphics graphics,Font font)
		{			
			// Draw the background color. 
			SolidBrush brush = new SolidBrush(this.BackColor);
			graphics.FillRectangle(brush,this.Bounds);

			brush.Dispose();

			// Draw the ColorGrid of head. 
			this.m_colorGridHeader.Draw(graphics,font);

			// Draw the first few columns of elements. 
			foreach (ColorGridColumn column in this.Columns)
			{
				column.Draw(graphics,font);
			}
	
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// Get the method of cell,according to the column index and row index.
		/// </summary>
		public ColorGridCell this[int columnIndex,int rowIndex]
		{
			get
			{
			    // Rows own the cells; the column index picks a cell within the row, so every row
			    // must hold at least as many cells as there are columns.
			    return this.m_rows[rowIndex].Cells[columnIndex];
			}
		}

		/// <summary>
		/// Gets the ColorGridCell of hot state. 
		/// </summary>
		internal ColorGridCell HotCell
		{
			get
			{
				// Returns the first cell found in Hot state, headers checked before the rows of
				// each column; null if none.
				return this.GetSpecialCell(ColorCellState.Hot);
			}
			set
			{
				this.SetSpecialCell(ColorCellState.Hot,value);
			}
		}
		/// <summary>
		/// UnSelect All ColorGridCell. 
		/// </summary>
		internal void UnSelectAll()
		{
			// Resets column headers and every cell to Normal, including selected ones.
			foreach (ColorGridColumn column in this.m_columns)
			{
				column.ColumnHeader.State = ColorCellState.Normal;

				foreach(ColorGridRow row in m_rows)
				{
					row.Cells[column.Index].State = ColorCellState.Normal;
				}
			}
		}

		/// <summary>
		/// Get the ColorGridCell according to special color. 
		/// </summary>
		/// <param name="color">The color that you give.</param>
		/// <returns>ColorGridCell.</returns>
		internal ColorGridCell GetCellByColor(Color color)
		{
			ColorGridCell targetCell = null;
			foreach (ColorGridColumn column in this.m_columns)
			{
				if (column.ColumnHeader.Color.R == color.R
					&& column.ColumnHeader.Color.G == color.G &&
					column.ColumnHeader.Color.B == color.B)
				{
					targetCell = column.ColumnHeader;
					break;
				}

				foreach(ColorGridRow row in m_rows)
				{
					if(row.Cells[column.Index].Color.R == color.R &&
						row.Cells[column.Index].Color.G == color.G &&
						row.Cells[column.Index].Color.B == color.B)
					{
						targetCell = row.Cells[column.Index];
						// This break only leaves the row loop; the check below ends the column
						// loop.
						break;
					}
				}

				if(targetCell !=null)
				{
					break;
				}
			}

			return targetCell;
		}

		/// <summary>
		/// Get cells of has the hot state or selected state. 
		/// </summary>
		/// <param name="spacilCell"></param>
		/// <returns></returns>
		private ColorGridCell GetSpecialCell(ColorCellState spacilCell)
		{
			ColorGridCell targetCell = null;
			foreach (ColorGridColumn column in this.m_columns)
			{
				if (column.ColumnHeader.State == spacilCell)
				{
					targetCell = column.ColumnHeader;
					break;
				}

				foreach(ColorGridRow row in m_rows)
				{
					if(row.Cells[column.Index].State == spacilCell)
					{
						targetCell = row.Cells[column.Index];
						break;
					}
				}

				if(targetCell !=null)
				{
					break;
				}
			}

			return targetCell;
		}

        /// <summary>
        /// Set the state of cells(hot) the state or selected state. 
        /// </summary>
        /// <param name="spacilState"></param>
        /// <param name="cell"></param>
		private void SetSpecialCell(ColorCellState spacilState, ColorGridCell cell)
		{
			bool flag = false;
			foreach (ColorGridColumn column in m_columns)
			{
				// When the target is this column's header, that column's row cells are left
				// untouched.
				if (column.ColumnHeader == cell 
					&& (column.ColumnHeader.State != ColorCellState.Select))
				{
					column.ColumnHeader.State = spacilState;
				}
				else
				{
						  if (column.ColumnHeader.State != ColorCellState.Select)
						  {
							  column.ColumnHeader.State = ColorCellState.Normal;
						  }
						  foreach(ColorGridRow row in m_rows)
						  {
							  if(row.Cells[column.Index].State != ColorCellState.Select)
							  {
								  if(row.Cells[column.Index] == cell && !flag)
								  {
									  flag = true;
									  row.Cells[column.Index].State = spacilState;
								  }
								  else
								  {
									  row.Cells[column.Index].State = ColorCellState.Normal;
								  }
							  }
						  }
				}
				
			}
		}

		/// <summary>
		/// Test the state of ColorGridCell. 
		/// </summary>
		/// <param name="point">The point to test.</param>
		/// <returns>ColorGridCell</returns>
		public ColorGridCell HitTest(Point point)
		{
			ColorGridCell targetCell = null;
			foreach (ColorGridColumn column in this.m_columns)
			{
				if (column.Bounds.Contains(point))
				{
					if (m_columnHeadersVisible)
					{
						if (column.ColumnHeader.Bounds.Contains(point))
						{
							targetCell = column.ColumnHeader;
							break;
						}
					}
					foreach(ColorGridRow row in m_rows)
					{
						if(row.Cells[column.Index].Bounds.Contains(point))
						{
							targetCell = row.Cells[column.Index];
							break;
						}
					}
				}

				if(targetCell !=null)
				{
					break;
				}
			}

			return targetCell;
		}
		#endregion

		#region Private Field

		/// <summary>
		/// Element interval. 
		/// </summary>
		internal static int DefaultColumnInterval = 4;

		/// <summary>
		/// The default size of control. 
		/// </summary>
		private static Size g_defaultSize = new Size(180,  100);

		#endregion
	}
}
