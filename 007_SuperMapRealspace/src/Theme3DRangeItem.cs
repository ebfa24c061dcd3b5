/*
 * Describes one item of a 3D range theme, which is either standalone or bound to an owning
 * Theme3DRange. A standalone item keeps start, end, visibility, caption and the modelling flag in
 * its own fields. A bound item has m_themeRange3D set; on every get or set it looks up its current
 * position with IndexOfItems and reads or writes that slot through the range. An index of -1 means
 * the item is no longer in the range, and the accessor then throws ObjectDisposedException. The
 * Start and End setters require Start < End, checked against the other bound's current value.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Text;
using UGC;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	/// <summary>
	/// 类提供三维分段统计专题子项的属性。
	/// </summary>
	public partial class Theme3DRangeItem
	{
		#region private 方法

		/// <summary>
		/// These fields are used only while the item is standalone; a bound item reads and writes
		/// through its range instead.
		/// </summary>
		double m_start;
		double m_end;
		bool m_isVisible;
		string m_caption;
		bool m_modellingStyleEnabled;
		SuperMap.Data.GeoStyle3D m_style;
		/// <summary>
		/// Owning range theme, null for a standalone item. Whether it is set decides where every
		/// property value lives.
		/// </summary>
		Theme3DRange m_themeRange3D;

		/// <summary>
		/// The source is read through its public properties, so a bound source contributes the
		/// values currently stored in its range. The new item is standalone.
		/// </summary>
		public Theme3DRangeItem(Theme3DRangeItem theme3DRangeItem)
		{
			if (null == theme3DRangeItem)
			{
				throw new ArgumentNullException("theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			Initialize(theme3DRangeItem.Start, theme3DRangeItem.End,
							theme3DRangeItem.Style, theme3DRangeItem.Caption, theme3DRangeItem.IsVisible, theme3DRangeItem.IsModellingStyleEnabled);
		}

		public Theme3DRangeItem(double start, double end, SuperMap.Data.GeoStyle3D style, string caption)
		{

			Initialize(start, end, style, caption, true, false);
		}

		public Theme3DRangeItem(double start, double end, SuperMap.Data.GeoStyle3D style)
		{
			Initialize(start, end, style, "UntitledThemeRange3DItem", true, false);
		}

		/// <summary>
		/// The default span runs from float.MinValue to float.MaxValue, held as doubles, so an
		/// untouched item covers the whole float range.
		/// </summary>
		public Theme3DRangeItem()
		{
			string caption = "UntitledThemeRange3DItem";
			SuperMap.Data.GeoStyle3D style = new SuperMap.Data.GeoStyle3D();
			Initialize(float.MinValue, float.MaxValue, style, caption, true, false);
		}

		/// <summary>
		/// Only the owner is recorded. The value fields keep their defaults, because a bound item
		/// reads through the range.
		/// </summary>
		internal Theme3DRangeItem(Theme3DRange themeRange3D)
		{
			m_themeRange3D = themeRange3D;
		}

		internal void ClearHandle()
		{
			// Releases only the style's native handle; the item's other values are unaffected.
			SuperMap.Data.GeoStyle3D style = m_style;
			if (null != style)
			{
				style.ClearHandle();
			}
		}
		#endregion private 方法

		#region public 属性
		/// <summary>
		/// 获取或设置分段统计专题子项的起始值。
		/// </summary>
		public double Start
		{
			get
			{
				double result;
				if (null != m_themeRange3D)
				{
					// The position is searched again on each access, so the item keeps working
					// after other items ahead of it are inserted or removed.
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					result = m_themeRange3D.GetStart(index);
				}
				else
				{
					result = m_start;
				}
				return result;
			}
			set
			{
				// Compared with End as read now. For a bound item, that read also checks the
				// index, so a removed item throws ObjectDisposedException here. Example: with End
				// 10, Start 10 is rejected and Start 9.5 is accepted.
				if (End <= value)
				{
					throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ThemeRange3D_StartMustLessEnd), "value");
				}

				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					m_themeRange3D.SetStart(index, value);
				}
				else
				{
					m_start = value;
				}
			}
		}

		/// <summary>
		/// 获取或设置分段统计专题子项的终止值。
		/// </summary>
		public double End
		{
			get
			{
				double result;
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					result = m_themeRange3D.GetEnd(index);
				}
				else
				{
					result = m_end;
				}
				return result;
			}
			set
			{
				// Each setter checks only the other bound, so moving a range upward needs End set
				// first. Example: to move [0,10] to [20,30], set End=30 (0 < 30), then Start=20
				// (20 < 30). Setting Start=20 first fails because 20 >= 10.
				if (Start >= value)
				{
					throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ThemeRange3D_StartMustLessEnd), "value");
				}
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					m_themeRange3D.SetEnd(index, value);
				}
				else
				{
					m_end = value;
				}
			}
		}

		/// <summary>
		/// 获取或设置是否显示三维分段统计专题子项。
		/// </summary>
		public bool IsVisible
		{
			get
			{
				bool result;
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					result = m_themeRange3D.GetVisible(index);
				}
				else
				{
					result = m_isVisible;
				}
				return result;
			}
			set
			{
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					m_themeRange3D.SetVisible(index, value);
				}
				else
				{
					m_isVisible = value;
				}
			}
		}

		/// <summary>
		/// 获取或设置三维分段统计专题子项的标题。
		/// </summary>
		public string Caption
		{
			get
			{
				string result;
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					result = m_themeRange3D.GetCaption(index);
				}
				else
				{
					result = m_caption;
				}
				return result;
			}
			set
			{
				if (null == value)
				{
					throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				// Null throws ArgumentNullException, and text that is empty or only whitespace
				// throws ArgumentException. Other text is stored as given, without trimming.
				if (0 == value.Trim().Length)
				{
					throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.StringIsEmpty), "value");
				}
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					m_themeRange3D.SetCaption(index, value);
				}
				else
				{
					m_caption = value;
				}
			}
		}

		/// <summary>
		/// 获取或设置是否启用建筑物效果。
		/// </summary>
		public bool IsModellingStyleEnabled
		{
			get
			{
				bool result;
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					result = m_themeRange3D.GetModellingStyleEnabled(index);
				}
				else
				{
					result = m_modellingStyleEnabled;
				}
				return result;
			}
			set
			{
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					m_themeRange3D.SetModellingStyleEnabled(index, value);
				}
				else
				{
					m_modellingStyleEnabled = value;
				}
			}
		}

		#endregion public 属性

		#region public 方法
		/// <summary>
		/// 返回一个表示当前对象的字符串。
		/// </summary>
		/// <returns>表示当前对象的字符串。</returns>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{");
			stringBuilder.Append("Caption =");
			stringBuilder.Append("\"");
			stringBuilder.Append(this.Caption);
			stringBuilder.Append("\"");
			stringBuilder.Append(",");
			stringBuilder.Append("Start =");
			// Numbers and the flag are formatted with the current culture, so the decimal
			// separator follows the thread's locale.
			stringBuilder.Append(this.Start.ToString(System.Globalization.CultureInfo.CurrentCulture));
			stringBuilder.Append(",");
			stringBuilder.Append("End =");
			stringBuilder.Append(this.End.ToString(System.Globalization.CultureInfo.CurrentCulture));
			stringBuilder.Append(",");
			stringBuilder.Append("IsVisible =");
			stringBuilder.Append(this.IsVisible.ToString(System.Globalization.CultureInfo.CurrentCulture));
			stringBuilder.Append(",");
			stringBuilder.Append("Style =");
			stringBuilder.Append(this.Style.ToString());
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
		#endregion public 方法
	}
}
