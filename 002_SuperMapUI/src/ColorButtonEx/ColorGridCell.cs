namespace SuperMap.UI.ColorButtonEx
{
	using System.Drawing;
	using SuperMap.Mapping;

	/// <summary>
	/// ColorGridCell class. 
	/// </summary>
	internal class ColorGridCell
	{
		/***========================================================
		 *
		 *  here we add these property . it'compatible with the old colorCell
		 *
		=========================================================**/
		private string m_name;					// The name

		private string m_tooltip;				// The tooltip

		private Color m_color;					//color

		#region Field
		/// <summary>
		/// State.
		/// </summary>
		protected ColorCellState m_state;

		/// <summary>
		/// Rectangle box the cell occupies. 
		/// </summary>
		protected Rectangle m_bounds;

		/// <summary>
		/// Coordinates. 
		/// </summary>
		private Point m_location;

		/// <summary>
		/// Border width. 
		/// </summary>
		protected int m_borderWidth;

		/// <summary>
		/// Columns. 
		/// </summary>
		private ColorGridColumn m_column;

		/// <summary>
		/// Lines. 
		/// </summary>
		private ColorGridRow m_row;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		internal ColorGridCell()
		{
            this.m_location = Point.Empty;
			this.m_state = ColorCellState.Normal;
            this.m_bounds = Rectangle.Empty;
			this.m_borderWidth = 1;

			this.m_column = null;
			this.m_row = null;
			
			this.m_tooltip = string.Empty;
			this.m_name = string.Empty;
			this.m_color = Color.White;
		}
		#endregion		
		#region Property
		/***========================================================
		 *
		 *  here we add these property . it'compatible with the old colorCell
		 *
		=========================================================**/
		public string Name
		{
			get {return this.m_name;}
			set {this.m_name = value;}
		}

		public string Tooltip
		{
			get {return this.m_tooltip;}
			set {this.m_tooltip = value;}
		}

		public Color Color
		{
			get {return this.m_color;}
			set {this.m_color = value;}
		}

		/// <summary>
		/// Get or set the state of ColorGridCell. 
		/// </summary>
		public ColorCellState State
		{
			get{ return  m_state;}
			set{ this.m_state = value; }
		}

		/// <summary>
		/// Get or set the range of ColorGridCell. 
		/// </summary>
		public Rectangle Bounds
		{
			get{ return m_bounds; }
			internal set{ this.m_bounds = value; }
		}
		
		/// <summary>
		/// Get or set the location of ColorGridCell.. 
		/// </summary>
		public Point Location
		{
			get { return this.m_location; }
			set 
			{ 
				this.m_location = value;
				this.RecaculateBounds();
			}
		}

		/// <summary>
		/// Recalculate the range of ColorGridCell. 
		/// </summary>
		private void RecaculateBounds()
		{
			m_bounds.Location = m_location;
			m_bounds.Width    = ColorGridCell.DefaultCellWidth;
			m_bounds.Height   = ColorGridCell.DefaultCellHeight;
		}

		/// <summary>
		/// 	Gets or sets the width of the control border.. 
		/// </summary>
		public int BorderWidth
		{
			get{ return m_borderWidth; }
			set{ m_borderWidth = value; }
		}

		#endregion
		
		#region Painting

		/// <summary>
		/// Draw the border section of ColorGridCell.
		/// </summary>
		/// <param name="graphics"></param>
		public virtual void DrawBorder(Graphics graphics)
		{
			// Hot and selected cells share the same two-tone border: outer rectangle on Bounds,
			// inner one inset by one pixel on each side.
			if(this.m_state == ColorCellState.Hot ||this.m_state == ColorCellState.Select )
			{
				Pen pen = new Pen(Color.FromArgb(242,148,54));
				graphics.DrawRectangle(pen ,this.Bounds);
				pen.Dispose();
				Rectangle rect = new Rectangle(this.Bounds.Left +1,
					                       this.Bounds.Top +1,
										   this.Bounds.Width -2,
										   this.Bounds.Height-2);
				pen = new Pen(Color.FromArgb(255,226,148));
				graphics.DrawRectangle(pen,rect);
				pen.Dispose();
			}		
		}
		
		/// <summary>
		/// Draw the body of ColorGridCell. 
		/// </summary>
		/// <param name="graphics">graphics</param>
		public virtual void DrawClient(Graphics graphics)
		{
			Rectangle rect = new Rectangle();
			// Fill is inset one pixel from the top left so the border drawn afterwards stays
			// visible.
			rect.X = m_bounds.Left + 1;
			rect.Y = m_bounds.Top  + 1;
			rect.Width =ColorGridCell.DefaultCellWidth -1 ;
			rect.Height =ColorGridCell.DefaultCellHeight;

			// The brush is created on every call and is not disposed here.
			SolidBrush brush = new SolidBrush(this.Color);
			graphics.FillRectangle(brush,rect);
		}

		/// <summary>
		/// Painting cells. 
		/// </summary>
		/// <param name="graphics"></param>
		public virtual void Draw(Graphics graphics)
		{
			// Draw content body. 
			this.DrawClient(graphics);
			// Painting border. 
			this.DrawBorder(graphics);			
		}

		#endregion
		#region Associate the cell and each other

		/// <summary>
		/// Gets the columns where cells sit. 
		/// </summary>
		public ColorGridColumn OwningColumn
		{
			get{ return m_column; }
			internal set{ m_column = value; }
		}

		/// <summary>
		/// Gets the lines where cells sit. 
		/// </summary>
		public ColorGridRow OwningRow
		{
			get{ return m_row; }
			internal set{ m_row = value;  }
		}
		#endregion

		#region Default size and margin

		/// <summary>
		/// Default high. 
		/// </summary>
		public static int DefaultCellHeight = 13;

		/// <summary>
		/// Default width. 
		/// </summary>
		public static int DefaultCellWidth  = 13;
		#endregion
	}
}
