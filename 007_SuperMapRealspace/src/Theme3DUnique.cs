/*
 * Single-value 3D theme wrapper that keeps a managed list of Theme3DUniqueItem objects parallel to
 * the native item array, position for position. Count is read from the native side while items are
 * fetched from the list. Remove, Clear and FromXML therefore change the native array and then
 * bring the list back into line. Remove and Clear release the wrappers they drop. FromXML discards
 * all wrappers and creates one new wrapper per native item. GetVisible, SetVisible and GetStyle
 * take a position and go straight to the native theme.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Text;
using UGC;
using SuperMap.Data;
namespace SuperMap.Realspace
{
	/// <summary>
	/// 类用于描述单值专题图。
	/// </summary>
	public partial class Theme3DUnique : Theme3D
	{
		/// <summary>
		/// Holds one wrapper per native item, in native order; null after ClearHandle.
		/// </summary>
		List<Theme3DUniqueItem> m_itemslist;
		SuperMap.Data.GeoStyle3D m_defaultStyle;
		#region private 方法

		/// <summary>
		/// Each item's caption is set to its unique value through the item's Caption setter.
		/// </summary>
		void MakeDefaultCaptions()
		{
			foreach (Theme3DUniqueItem item in m_itemslist)
			{
				item.Caption = item.Unique;
			}
		}


		#endregion

		#region internal 方法
		internal unsafe Theme3DUnique(UGC.UGTheme3DUnique* pUGTheme3DUnique, bool isDisposable)
		{
			bool succeeded = false;
			try
			{
				m_pUGTheme3D = (UGC.UGTheme3D*)pUGTheme3DUnique;
				m_isDisposable = isDisposable;
				// This call sits inside the try, so if it throws, the finally block disposes the
				// base and the partly built wrapper does not keep the handle.
				InitializeManagedFields();
				succeeded = true;
			}
			finally
			{
				if (!succeeded)
				{
					base.Dispose(true);
				}
			}
		}

		internal override void ClearHandle()
		{
			// Item wrappers are released first, then the default style, then the base handle. The
			// list is nulled, so later list-based calls find no items.
			if (m_itemslist != null)
			{
				foreach (Theme3DUniqueItem item in m_itemslist)
				{
					if (item != null)
					{
						item.ClearHandle();
					}
				}
				m_itemslist.Clear();
				m_itemslist = null;
			}

			SuperMap.Data.GeoStyle3D defaultStyle = m_defaultStyle;
			if (defaultStyle != null)
			{
				defaultStyle.ClearHandle();
				m_defaultStyle = null;
			}
			base.ClearHandle();
		}
		/// <summary>
		/// 获取是否显示某个单值专题子项的风格。
		/// </summary>
		/// <param name="index"> 要获取是否可见的单值专题子项的索引。</param>
		/// <returns> 是否显示某个单值专题子项的风格</returns>
		internal unsafe bool GetVisible(int index)
		{
			// The native flag is a byte, and any nonzero value reads as true.
			return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetVisible(GetUGTheme3DUnique(), index) != 0;
		}
		/// <summary>
		/// 设置是否显示某个单值专题子项的风格。
		/// </summary>
		///<param name="index"> 要设置是否可见的单值专题子项的索引。</param>
		///<param name="isVisible"> 是否显示某个单值专题子项的风格。</param>
		internal unsafe void SetVisible(int index, bool isVisible)
		{
			UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueSetVisible(GetUGTheme3DUnique(), index, isVisible ? (byte)1 : (byte)0);
		}

		internal unsafe UGC.UGStyle* GetStyle(int index)
		{
			// Returns the native style pointer for that position directly, without creating a
			// managed wrapper.
			return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetStyle(GetUGTheme3DUnique(), index);
		}



		#endregion internal 方法
		#region public 方法

		/// <summary>
		/// 获取指定的值在该专题图中的索引值。
		/// </summary>
		/// <param name="unique">子项专题值</param>
		/// <returns>专题值在专题图中的索引值</returns>
		public int IndexOf(string unique)
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}

			if (unique == null)
			{
				// Null is searched as string.Empty.
				unique = string.Empty;
			}
			int result = -1;
			// Linear scan bounded by the native Count while indexing the managed list, so the two
			// must have the same length. It returns the first match, or -1. Example: with uniques
			// A, B, A, a search for A gives 0.
			for (int i = 0; i < this.Count; ++i)
			{
				if (m_itemslist[i].Unique == unique)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		internal int IndexOf(Theme3DUniqueItem item)
		{
			int result = -1;
			if (m_itemslist != null)
			{
				// Position found by List.IndexOf; -1 when the item is absent or the list has been
				// released.
				result = m_itemslist.IndexOf(item);
			}

			return result;
		}
		/// <summary>
		/// 单值专题图子项集合的指示器，获取指定索引处的单值专题图子项
		/// </summary>
		public Theme3DUniqueItem this[int index]
		{
			get
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// An index outside the list throws ArgumentOutOfRangeException from List.
				return m_itemslist[index];
			}
		}

		#endregion public 方法


		#region public 属性
		/// <summary>
		/// 获取单值专题子项的个数。
		/// </summary>
		public unsafe int Count
		{
			get
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				// Taken from the native theme on every read, not from the managed list.
				return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetCount(GetUGTheme3DUnique());
			}
		}


		/// <summary>
		/// 获取或设置单值专题子项中的默认风格。
		/// </summary>
		public unsafe SuperMap.Data.GeoStyle3D DefaultStyle
		{
			get
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				return m_defaultStyle;
			}
			set
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				if (value == null)
				{
					throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				if (value.ugcHandle == null)
				{
					throw new ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// value's settings are copied into the existing default style, so earlier
				// references from the getter stay in use and see the change.
				m_defaultStyle.Reset(value);
			}
		}



		/// <summary>
		/// 获取或设置是否启用建筑物效果。
		/// </summary>
		public unsafe bool IsDefaultModellingStyleEnabled
		{
			get
			{
				return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueIsDefaultModellingStyleEnabled(GetUGTheme3DUnique()) != 0;
			}
			set
			{
				UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueSetDefaultModellingStyleEnabled(GetUGTheme3DUnique(), value ? (byte)1 : (byte)0);
			}
		}

		#endregion public 属性
		#region public 静态方法

		/// <summary>
		/// 根据专题图表达式、专题配色方案创建一个默认的单值专题图。
		/// </summary>
		/// <param name="dataset">矢量数据集。</param>
		/// <param name="uniqueExpression"> 单值专题图的专题值表达式。</param>
		/// <param name="colorGradientType"> 单值专题图的配色方案。</param>
		/// <returns>新创建的单值专题图对象。</returns>
		public static Theme3DUnique MakeDefault(
			DatasetVector dataset,
			string uniqueExpression,
		   ColorGradientType colorGradientType)
		{
			// Forwards to the four-argument overload with null as the last argument.
			return MakeDefault(dataset, uniqueExpression, colorGradientType, null);
		}


		/// <summary>
		/// 根据专题图表达式、专题配色方案创建一个默认的单值专题图。
		/// </summary>
		/// <param name="dataset">矢量数据集。</param>
		/// <param name="uniqueExpression"> 单值专题图的专题值表达式。</param>
		/// <returns>新创建的单值专题图对象。</returns>
		public static Theme3DUnique MakeDefault(
			DatasetVector dataset,
			string uniqueExpression)
		{
			// Uses the YellowRed gradient and null as the last argument.
			return MakeDefault(dataset, uniqueExpression, ColorGradientType.YellowRed, null);
		}

		#endregion public 静态方法
		#region public 方法

		/// <summary>
		/// 移除指定索引位置的单值专题子项。
		/// </summary>
		/// <param name="index">要移除的单值专题子项的索引。</param>
		/// <returns>是否成功执行了移除工作，出现异常则返回 false。</returns>
		public unsafe bool Remove(int index)
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Valid positions run from 0 to Count-1. Example: with Count 3, index 3 throws
			// ArgumentOutOfRangeException instead of returning false.
			if (index >= 0 && index < this.Count)
			{
				// One native item is removed first, then the matching wrapper is released and
				// taken out. Later positions shift down by one in both arrays.
				UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueRemove(GetUGTheme3DUnique(), index, 1);
				m_itemslist[index].ClearHandle();
				m_itemslist.RemoveAt(index);
				return true;
			}
			throw new System.ArgumentOutOfRangeException("index", index, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));

		}

		/// <summary>
		/// 清空所有的单值专题子项。
		/// </summary>
		public unsafe void Clear()
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// All native items are removed first, then every wrapper is released and the list
			// emptied, which keeps both sides at zero.
			UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueRemoveAll(GetUGTheme3DUnique());

			foreach (Theme3DUniqueItem item in m_itemslist)
			{
				if (item != null)
				{
					item.ClearHandle();
				}
			}
			m_itemslist.Clear();
		}

		/// <summary>
		/// 返回一个表示当前对象的字符串。
		/// </summary>
		/// <returns>表示当前对象的字符串。</returns>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{Count=");
			stringBuilder.Append(this.Count.ToString(System.Globalization.CultureInfo.CurrentCulture));
			stringBuilder.Append(",DefultStyle=");
			// DefaultStyle is read through its getter, so this throws on a disposed theme.
			stringBuilder.Append(this.DefaultStyle.ToString());
			stringBuilder.Append(",UniqueExpression=\"");
			stringBuilder.Append(this.UniqueExpression);
			stringBuilder.Append("\"}");
			return stringBuilder.ToString();
		}
		/// <summary>
		/// 根据 xml 设置该专题图对象的属性。
		/// </summary>
		/// <param name="xml">包含对象属性的 xml 字符串。</param>
		/// <returns>是否成功设置了属性。</returns>
		public override unsafe bool FromXML(string xml)
		{
			if (xml == null)
			{
				// Null is passed to the base as an empty string rather than as null.
				xml = string.Empty;
			}
			bool result = base.FromXML(xml);
			if (result)
			{
				// The list is rebuilt only when it still exists; after ClearHandle it stays null.
				if (m_itemslist != null)
				{
					foreach (Theme3DUniqueItem item in m_itemslist)
					{
						item.ClearHandle();
					}
					m_itemslist.Clear();

					int count = UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetCount(this.GetUGTheme3DUnique());
					if (count > 0)
					{
						// Counts down from count to 1, so exactly count wrappers are added.
						// Example: count 4 adds 4. Each wrapper is constructed with this theme.
						for (int i = count; i > 0; --i)
						{
							m_itemslist.Add(new Theme3DUniqueItem(this));
						}
					}
				}
			}
			return result;
		}


		#endregion public 方法
	}
}
