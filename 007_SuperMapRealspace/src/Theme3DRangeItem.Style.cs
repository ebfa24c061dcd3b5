using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	public partial class Theme3DRangeItem
	{
		/// <summary>
		/// A non-null style is required, and start must be strictly below end. For example, start
		/// 10 with end 10 throws. The item starts unbound, with no theme.
		/// </summary>
		private void Initialize(double start, double end, SuperMap.Data.GeoStyle3D style, string caption, bool isVisible, bool isModellingStyleEnabled)
		{
			if (null == style)
			{
				throw new ArgumentNullException("style", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (start >= end)
			{
				throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ThemeRange3D_StartMustLessEnd), "start");
			}
			m_themeRange3D = null;
			m_start = start;
			m_end = end;
			// The item keeps its own copy of the style.
			m_style = SuperMap.Data.GeoStyle3D.CreateObjectsManagedInstance();
			m_style.Reset(style);
			m_caption = caption;
			m_isVisible = isVisible;
			m_modellingStyleEnabled = isModellingStyleEnabled;
		}

		/// <summary>
		/// Points a theme-bound item's style at the native style of its range.
		/// </summary>
		internal unsafe void RefreshStyle(UGC.UGStyle* pUGStyle)
		{
			// The previous style wrapper is detached before it is replaced.
			if (null != m_style)
			{
				m_style.ClearHandle();
			}
			m_style = SuperMap.Data.GeoStyle3D.CreateUGCManagedInstance(pUGStyle);
		}

		/// <summary>
		/// 获取或设置分段统计专题子项的风格。
		/// </summary>
		public unsafe SuperMap.Data.GeoStyle3D Style
		{
			get
			{
				// A bound item that its theme no longer lists counts as disposed. An unbound item
				// returns its own style.
				if (null != m_themeRange3D && -1 == m_themeRange3D.IndexOfItems(this))
				{
					throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return m_style;
			}
			set
			{
				if (null == value)
				{
					throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				// A disposed style is rejected even when the item is unbound.
				if (null == value.ugcHandle)
				{
					throw new ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				if (null != m_themeRange3D)
				{
					int index = m_themeRange3D.IndexOfItems(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("Theme3DRangeItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					// A bound item's style is written to the theme at the item's index. m_style is
					// not replaced here.
					m_themeRange3D.SetStyle(index, value);
				}
				else
				{
					// For an unbound item, the value goes into the item's own style object, and
					// the caller's object is not kept.
					m_style.Reset(value);
				}
			}
		}
	}
}
