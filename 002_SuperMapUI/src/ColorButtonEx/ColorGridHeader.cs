/*
 * Keeps the look and state of a grid's header strip and paints it with GDI+. All geometry comes
 * from Bounds: a 20x20 image box inset 2 px from the top-left corner, a separator just right of
 * it, and the caption starting 3 px after the box. Draw paints in a fixed order: background fill,
 * image strip, border, image, caption. A Hot state gives a vertical gradient fill and a tinted
 * border. The shaded image strip and separator appear only when an image is set and the state is
 * Normal.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SuperMap.UI.ColorButtonEx
{
	/// <summary>
	/// ColorGridHeader 类为 ColorGrid 的表头类。
	/// </summary>
    [Obsolete("请使用ColorPicker去替换")]
    internal class ColorGridHeader
	{
		private ColorGrid m_colorGrid;
		private Color m_imageBackColor;
		private Color m_seperatorLineColor;

		/// <summary>
		/// Only Hot changes the fill and border colors, and the image strip is painted only in
		/// Normal.
		/// </summary>
		private ColorCellState m_state;

		/// <summary>
		/// Every drawing step takes its coordinates from this rectangle.
		/// </summary>
		protected Rectangle m_bounds; 
		
		private bool m_canSelect;

		private Image m_image;
		private string m_text;
		private Color m_backColor;
		private Color m_foreColor;

		/// <summary>
		/// ColorGridHeader 类的构造函数。
		/// </summary>
		/// <param name="colorGrid">设置 ColorGridHeader 的一个对象</param>
		internal ColorGridHeader(ColorGrid colorGrid)
		{
			m_colorGrid = colorGrid;
			m_bounds = Rectangle.Empty;
			m_image = null;
			m_canSelect = true;
			m_text = string.Empty;
			m_state = ColorCellState.Normal;
			m_backColor = Color.FromArgb(250,250,250);
			m_foreColor = Color.FromArgb(0, 21, 110);
			m_imageBackColor = Color.FromArgb(233,238,238);
			m_seperatorLineColor = Color.FromArgb(197,197,197);
		}

		/// <summary>
		/// 获取或设置 CellState 枚举。
		/// </summary>
		public ColorCellState State
		{
			get 
			{
				return m_state;
			}
			set 
			{ 
				m_state = value; 
				// The value is stored first and then replaced, so while CanSelect is false every
				// assignment ends as Normal. Clearing CanSelect later does not reset a state that
				// is already stored.
				if(!this.CanSelect)
				{
					m_state = ColorCellState.Normal;
				}
			}
		}

		/// <summary>
		/// 获取或设置 bounds 属性，该属性定义当前控件的四周范围。
		/// </summary>
		public Rectangle Bounds
		{
			get
			{ 
				return m_bounds; 
			}
			set
			{ 
				m_bounds = value; 
			}
		}

		/// <summary>
		/// 获取或设置一个指定表头是否可被选择的属性。
		/// </summary>
		public bool CanSelect
		{
			get
			{ 
				return m_canSelect; 
			}
			set
			{ 
				m_canSelect = value; 
			}
		}

		/// <summary>
		/// 获取或设置表头的图片类。
		/// </summary>
		public Image Image
		{
			get
			{ 
				return m_image; 
			}
			set
			{ 
				m_image = value; 
			}
		}

		/// <summary>
		/// 获取或设置表头的文本。
		/// </summary>
		public string Text
		{
			get
			{ 
				return m_text; 
			}
			set
			{ 
				m_text = value; 
			}
		}

		/// <summary>
		/// 获取或设置当前表格的背景颜色。
		/// </summary>
		public Color BackColor
		{
			get
			{ 
				return m_backColor; 
			}
			set
			{ 
				m_backColor = value; 
			}
		}

		/// <summary>
		/// 获取或设置当前表格的前景颜色。
		/// </summary>
		public Color ForeColor
		{
			get
			{ 
				return m_foreColor; 
			}
			set
			{ 
				m_foreColor = value; 
			}
		}

		/// <summary>
		/// 获取当前表格的图片大小。
		/// </summary>
		/// <returns></returns>
		private Rectangle GetImageBounds()
		{
			Rectangle rect = new Rectangle();
			// Example: Bounds (10, 5, 100, 24) gives an image box of (12, 7, 20, 20), whose Right
			// edge is 32.
			rect.X = Bounds.Left + 2;
			rect.Y = Bounds.Top + 2;
			rect.Width = ColorGridHeader.MaxImageWidth;
			rect.Height = ColorGridHeader.MaxImageHeight;
			return rect;
		}

		/// <summary>
		/// 绘制当前表格的分隔线。
		/// </summary>
		/// <param name="graphics">Graphics类的一个对象</param>
		private void DrawSeperatorLine(Graphics graphics)
		{
			Rectangle rect = GetImageBounds();
			Pen pen = new Pen(m_seperatorLineColor);
			// With the example bounds the line sits at x = 33 and runs from Top to Bottom - 1, so
			// it stays inside the header.
			graphics.DrawLine(pen, rect.Right + 1, Bounds.Top,  rect.Right + 1, Bounds.Bottom - 1);
			pen.Dispose();
		}

		/// <summary>
		/// 绘制当前表格的文字。
		/// </summary>
		/// <param name="graphics">Graphics类的一个对象</param>
		/// <param name="font">前表格的字体</param>
		private void DrawCaption(Graphics graphics, Font font)
		{
			Rectangle rect = GetImageBounds();
			// In the example the text area starts at x = 35. DrawString is given only a point, so
			// this rectangle's width does not limit the text.
			Rectangle textRect = new Rectangle(rect.Right + 3, Bounds.Top, Bounds.Width - rect.Width - 4, Bounds.Height);
			SolidBrush brush = new SolidBrush(ForeColor);
			Point pt = new Point();
			pt.X = textRect.Left;
			// Centers the text vertically using integer division. A height of 24 and a font height
			// of 13 give an offset of 5.
			pt.Y = textRect.Top + (textRect.Height  - font.Height)/2;	
			graphics.DrawString(Text, font, brush, pt);
			brush.Dispose();
		}

		/// <summary>
		/// 绘制一个矩形作为当前表格的边框。
		/// </summary>
		/// <param name="graphics">Graphics类的一个对象</param>
		/// <param name="borderColor">设置矩形边框的颜色</param>
		private void DrawBorder(Graphics graphics, Color borderColor)
		{			
			Pen pen = new Pen(borderColor );
			// Width and height are reduced by one because DrawRectangle strokes one pixel past
			// them; this keeps the frame inside Bounds.
			Rectangle strokeRect = new Rectangle(this.Bounds.Left, this.Bounds.Top, this.Bounds.Width-1, this.Bounds.Height-1);

			graphics.DrawRectangle(pen, strokeRect);
			pen.Dispose();
			// The bottom edge is always redrawn in this fixed gray, over the border color,
			// whatever the state.
			pen = new Pen(Color.FromArgb(197,197,197));
			graphics.DrawLine(pen, strokeRect.Left, strokeRect.Bottom, strokeRect.Right, strokeRect.Bottom);
			pen.Dispose();
		}

		/// <summary>
		/// 绘制当前表格的边框的颜色。
		/// </summary>
		/// <param name="graphics">Graphics类的一个对象</param>
		private void DrawBorder(Graphics graphics)
		{
			// In the Normal state the border takes the background color, so it cannot be seen
			// against the fill.
			Color borderColor = this.BackColor;
			if(State == ColorCellState.Hot)
				borderColor = m_borderColorHot;		
			DrawBorder(graphics, borderColor);
		}

		/// <summary>
		/// 填充表格连个端点颜色。
		/// </summary>
		/// <param name="graphics">Graphics对象</param>
		/// <param name="startColor">表格始端颜色</param>
		/// <param name="endColor">表格终端颜色</param>
		private void FillClient(Graphics graphics, Color startColor, Color endColor)
		{
			Rectangle rect = new Rectangle(this.Bounds.Left , Bounds.Top, Bounds.Width, Bounds.Height);
			// The 90-degree angle runs the gradient from top to bottom. When both colors are
			// BackColor the result is a flat fill.
			LinearGradientBrush brush = new LinearGradientBrush(rect,startColor,endColor,90.0f);
			graphics.FillRectangle(brush, rect);
			brush.Dispose();

		}

		/// <summary>
		/// 按当前状态的颜色填充表格。
		/// </summary>
		/// <param name="graphics">Graphics对象</param>
		private void FillClient(Graphics graphics)
		{
			Color startColor = BackColor;
			Color endColor=BackColor;
			if(State == ColorCellState.Hot)
			{
				startColor = m_backColorHotStart;
				endColor = m_backColorHotEnd;
			}
			FillClient(graphics, startColor, endColor);
		}

		/// <summary>
		/// 绘制当前表格中图片的背景颜色。
		/// </summary>
		/// <param name="graphics">Graphics对象</param>
		private void DrawImageBackground(Graphics graphics)
		{
			if(this.Image == null)
				return;

			if(this.State != ColorCellState.Normal)
				return;

			// The fixed 24 px width covers the 2 px inset, the 20 px image box and the separator
			// column at Left + 23.
			Rectangle rect = new Rectangle(Bounds.Left, Bounds.Top, 24, Bounds.Height);
			SolidBrush brush =  new SolidBrush(m_imageBackColor);
			graphics.FillRectangle(brush, rect);
			brush.Dispose();
			// This is the only caller of DrawSeperatorLine, so the separator appears only with an
			// image in the Normal state.
			DrawSeperatorLine(graphics);
		}

		/// <summary>
		/// 绘制表格里的图片。
		/// </summary>
		/// <param name="graphics">Graphics对象</param>
		private void DrawImage(Graphics graphics)
		{
			if(this.Image == null) 
				return;

			Rectangle imageBounds = GetImageBounds();

			// Draws the image at its own size. Anything beyond the 20x20 box is cropped, not
			// scaled down.
			graphics.DrawImageUnscaledAndClipped(this.Image, imageBounds);
		}

		/// <summary>
		/// 将表格信息在 Graphics 对象上绘制。
		/// </summary>
		/// <param name="graphics">Graphics对象</param>
		/// <param name="font">表格的字体</param>
		public void Draw(Graphics graphics ,Font font)
		{
			// The fill comes first because every later step paints over it. The caption comes last
			// so nothing covers the text.
			FillClient(graphics);
			DrawImageBackground(graphics);
			DrawBorder(graphics);
			DrawImage(graphics);
			DrawCaption(graphics,font);
		}

		/// <summary>
		/// 图片的默认宽。
		/// </summary>
		private static int MaxImageWidth = 20;

		/// <summary>
		/// 图片的默认高。
		/// </summary>
		private static int MaxImageHeight = 20;
		
		/// <summary>
		/// 表格始端颜色。
		/// </summary>
		private Color m_backColorHotStart = Color.FromArgb(255,255,251);

		/// <summary>
		/// 表格终端颜色。
		/// </summary>
		private Color m_backColorHotEnd = Color.FromArgb(255,213,103);

		/// <summary>
		/// 表格边框颜色。
		/// </summary>
		private Color m_borderColorHot = Color.FromArgb(219,206,153);

		/// <summary>
		/// 表头默认高度。
		/// </summary>
		public static int DefaultHeight = 24;
	}
}
