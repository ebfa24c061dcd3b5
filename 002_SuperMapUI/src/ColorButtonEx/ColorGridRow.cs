/*
 * A grid row that builds one cell per grid column and places each cell at its column's x and the
 * row's y. Assigning ColorGrid runs Initialize, which creates the cells and subscribes to the
 * grid's LocationChanged. Both that event and the Location setter rerun RecaculateCellBounds. That
 * method reads the grid's columns, so the grid must be assigned before Location is set.
 */
using System;
using System.Drawing;

namespace SuperMap.UI.ColorButtonEx
{
	/// <summary>
	/// ColorGridRow 类定义 ColorGrid 的行。
	/// </summary>
    [Obsolete("请使用ColorPicker去替换")]
    internal class ColorGridRow
	{
		private ColorGridCellCollection m_cells;
		private Rectangle m_bounds;
		private ColorGrid m_colorGrid;
		private int m_index;
		private Point m_location;
		/// <summary>
		/// ColorGridRow 类的构造函数。
		/// </summary>
		internal ColorGridRow()
		{
			m_colorGrid = null;
			m_location = Point.Empty;
			// Stays -1 until a row collection sets it.
			m_index= -1;
			m_cells = new ColorGridCellCollection(this);
			m_bounds = Rectangle.Empty;
		}

		/// <summary>
		/// 获取 bounds 属性，该属性定义当前控件的四周范围。
		/// </summary>
		public Rectangle Bounds
		{
			get
			{ 
				return m_bounds; 
			}
		}

		private void Initialize()
		{
			// The column count is read once, when the grid is assigned. Columns added later get no
			// cell in this row.
			int cols = m_colorGrid.Columns.Count;
			for(int i = 0;i < cols;i++)
			{
				ColorGridCell cell = new ColorGridCell();
				Point loc = new Point();
				loc.X = m_colorGrid.Columns[i].Location.X;
				loc.Y = m_location.Y;
				cell.Location = loc;
				m_cells.Add(cell);
			}
			m_colorGrid.LocationChanged += new EventHandler(m_colorGrid_OnLocationChanged);
		}

		/// <summary>
		/// 重新计算单元格的位置。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_colorGrid_OnLocationChanged(System.Object sender, EventArgs e)
		{
			RecaculateCellBounds();
		}

		/// <summary>
		/// 获取或设置 ColorGrid 的属性。
		/// </summary>
		public ColorGrid ColorGrid
		{
			get
			{ 
				return m_colorGrid; 
			}
			internal set
			{	
				m_colorGrid = value; 
				Initialize();
			}
		}

		/// <summary>
		/// 获取或设置行的索引。
		/// </summary>
		public int Index
		{
			get
			{ 
				return m_index; 
			}
			internal set
			{ 
				m_index = value; 
			}
		}
		
		/// <summary>
		/// 获取或设置行的位置。
		/// </summary>
		public Point Location
		{
			get
			{ 
				return m_location; 
			}
			internal set
			{
				m_location = value; RecaculateCellBounds();
			}
		}
		
		/// <summary>
		/// 重新计算行的范围及其中各单元格的位置。
		/// </summary>
		private void RecaculateCellBounds()
		{
			m_bounds.Location = m_location;
			m_bounds.Height = ColorGridRow.DefaultHeight;
			// Needs at least one column. Example: row x = 5 and last column Right = 150 give a
			// width of 145.
			m_bounds.Width = m_colorGrid.Columns[m_colorGrid.Columns.Count - 1].Bounds.Right - m_location.X;
			int i;
			// Cell i takes the x of column i, so there must be at least as many columns as cells.
			for(i = 0;i < m_cells.Count;i++)
			{
				ColorGridCell cell = m_cells[i];
				Point loc = new Point();
				loc.X = m_colorGrid.Columns[i].Location.X;
				loc.Y = m_location.Y;
				cell.Location = loc;
			}
		}

		/// <summary>
		/// 获取或行对象中单位格的集合。
		/// </summary>
		public ColorGridCellCollection Cells
		{
			get
			{ 
				return m_cells; 
			}
		}
		/// <summary>
		/// 行的默认高度。
		/// </summary>
		internal static int DefaultHeight = 13;
	}
}
