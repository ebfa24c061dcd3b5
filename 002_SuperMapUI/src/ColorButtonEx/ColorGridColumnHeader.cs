using System;
using System.Drawing.Drawing2D;

namespace SuperMap.UI.ColorButtonEx
{
	/// <summary>
	/// ColorGridColumnHeader 类用于定义列头。
	/// </summary>
    [Obsolete("请使用ColorPicker去替换")]
    internal class ColorGridColumnHeader : ColorGridCell
	{
		/// <summary>
		/// ColorGridColumnHeader 类的构造函数。
		/// </summary>
		internal ColorGridColumnHeader()
		{ 
		}

		/// <summary>
		/// ColorGridColumnHeader 的默认高度。
		/// </summary>
		public static int DefaultHeight = ColorGridCell.DefaultCellHeight + 4;
	};
}
