namespace SuperMap.UI.ColorButtonEx
{
	using System;
	using System.Drawing;

	/// <summary>
	/// ColorGridColumn class. 
	/// </summary>
	internal class ColorGridColumn
	{
		#region Private Field

		/// <summary>
		/// ColumnHeader.
		/// </summary>
		private ColorGridColumnHeader m_columnHeader;
		
		private Point m_location;

		private Rectangle m_bounds;

		private int m_index;

		private ColorGrid m_colorGrid;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		internal ColorGridColumn()
		{
			// Each column owns one header cell, created here and repositioned with the column.
			this.m_columnHeader = new ColorGridColumnHeader();
			m_colorGrid = null;

			// -1 until assigned; layout and cell lookups use this value, so it must be set before
			// use.
			m_index    = -1;
			m_location = Point.Empty ;// this is the default . Do not recommend to change it.
			m_bounds   = Rectangle.Empty;
		}
		#endregion

		/// <summary>
		/// Gets the columnHeaders of columns. 
		/// </summary>
		public ColorGridColumnHeader ColumnHeader
		{
			get
			{
				return this.m_columnHeader;
			}
		}
		
		/// <summary>
		/// Gets or sets the location of columns. 
		/// </summary>
		public Point Location
		{
			get { return this.m_location; }
			internal set
			{
				this.m_location = value;
				this.RecaculateBounds();
			}
		}

		/// <summary>
		/// Recalculate the range of columns. 
		/// </summary>
		private void RecaculateBounds()
		{			
			m_bounds.Location = m_location;
			m_bounds.Width    = DefaultWidth;
            // Needs the owning grid; reached only after ColorGrid is set, which the grid's add
            // handler does first.
            m_bounds.Height = m_colorGrid.CalculateColumnHeight();
            m_columnHeader.Location = this.Bounds.Location;
		}

		/// <summary>
		/// Gets the columns of rectangle. 
		/// </summary>
		public Rectangle Bounds
		{
			get{ return m_bounds; }
		}

		/// <summary>
		/// Gets or sets the columns of index. 
		/// </summary>
		public int Index
		{
			get{ return m_index; }
			internal set{ m_index = value; }
		}

		/// <summary>
		/// Gets or sets ColorGrid of columns. 
		/// </summary>
		public ColorGrid ColorGrid
		{
			get{ return this.m_colorGrid; }
			internal set
			{
				this.m_colorGrid = value;
				this.Initialize();
			}
		}

		private void Initialize()
		{
			// Every assignment adds another subscription; the handler does nothing.
			this.m_colorGrid.LocationChanged += new EventHandler(this.m_colorGrid_OnLocationChanged);
		}

		private void m_colorGrid_OnLocationChanged(object sender,EventArgs e)
		{
		}

		/// <summary> 
		/// Draw. 
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="font"></param>
		public void Draw(Graphics graphics,Font font)
		{
			Pen pen = new Pen(Color.FromArgb(197,197,197));
			this.m_columnHeader.Draw(graphics);
			// A grey frame around the header only in Normal state; Hot and selected headers keep
			// their own border.
			if (m_columnHeader.State == ColorCellState.Normal)
			{
				graphics.DrawRectangle(pen,m_columnHeader.Bounds);
			}

			// Painting of border . 
			if (m_colorGrid.Rows.Count > 0)
			{
				Rectangle rect = new Rectangle();
				rect.X = this.Location.X; rect.Y = m_colorGrid.Rows[0].Location.Y;
				rect.Width  = this.Bounds.Width;
				// The frame encloses all rows; the extra pixel reaches the bottom edge of the last
				// swatch.
				rect.Height = m_colorGrid.Rows.Count*ColorGridRow.DefaultHeight +1;

				graphics.DrawRectangle(pen,rect);
			}
			pen.Dispose();

			int i;
			for (i=0;i<this.m_colorGrid.Rows.Count;i++)
			{
				// Cells are drawn after the frames so hot and selected borders overlay the grey
				// lines.
				this.m_colorGrid[this.Index,i].Draw(graphics);
			} 
		}

		/// <summary>
		/// Element width. 
		/// </summary>
		internal static int DefaultWidth = 13;

	}
}
