using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	public partial class Theme3DUnique
	{
		/// <summary>
		/// The native theme as the unique-value kind it was built from.
		/// </summary>
		internal unsafe UGC.UGTheme3DUnique* GetUGTheme3DUnique()
		{
			// Every accessor below goes through this, so each one throws once the theme is
			// disposed.
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Theme3DUnique", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			return (UGC.UGTheme3DUnique*)m_pUGTheme3D;
		}

		/// <summary>
		/// One item wrapper per native item, in native order, and the default style over the
		/// native default style.
		/// </summary>
		private unsafe void InitializeManagedFields()
		{
			// Built fresh. The wrappers hold only the theme, so list position i stands for native
			// item i.
			m_itemslist = new List<Theme3DUniqueItem>();
			int count = UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetCount(GetUGTheme3DUnique());
			for (int i = 0; i < count; i++)
			{
				m_itemslist.Add(new Theme3DUniqueItem(this));
			}
			// Wraps the native default style rather than a separate managed copy.
			m_defaultStyle = GeoStyle3D.CreateUGCManagedInstance(UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetDefaultStyle(GetUGTheme3DUnique()));
		}

		internal unsafe string GetUnique(int index)
		{
			// The index is passed unchanged: zero-based on both sides, with no + 1 as in
			// Theme3DRange.
			return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetUnique(GetUGTheme3DUnique(), index);
		}

		internal unsafe void SetUnique(int index, string unique)
		{
			UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueSetUnique(GetUGTheme3DUnique(), index, unique);
		}

		internal unsafe string GetCaption(int index)
		{
			return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetCaption(GetUGTheme3DUnique(), index);
		}

		internal unsafe void SetCaption(int index, string caption)
		{
			UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueSetCaption(GetUGTheme3DUnique(), index, caption);
		}

		internal unsafe void SetStyle(int index, GeoStyle3D style)
		{
			// Precondition: style is non-null and its handle is live. Nothing here checks either.
			UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueSetStyle(GetUGTheme3DUnique(), index, style.ugcHandle);
		}

		internal unsafe bool GetModellingStyleEnabled(int index)
		{
			// Any nonzero native value reads as true.
			return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueIsModellingStyleEnabled(GetUGTheme3DUnique(), index) != 0;
		}

		internal unsafe void SetModellingStyleEnabled(int index, bool isEnabled)
		{
			// Passes 1 for true and 0 for false.
			UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueSetModellingStyleEnabled(GetUGTheme3DUnique(), index, isEnabled ? (byte)1 : (byte)0);
		}

		/// <summary>
		/// 获取或设置单值专题图的专题值表达式。
		/// </summary>
		public unsafe string UniqueExpression
		{
			get
			{
				return UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueGetUniqueExpression(GetUGTheme3DUnique());
			}
			set
			{
				// Null is rejected; an empty string is passed through.
				if (value == null)
				{
					throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueSetUniqueExpression(GetUGTheme3DUnique(), value);
			}
		}

		/// <summary>
		/// 根据专题图表达式、专题配色方案和连接项创建一个默认的单值专题图；引擎未能生成时返回 null。
		/// </summary>
		public static unsafe Theme3DUnique MakeDefault(DatasetVector dataset, string uniqueExpression, ColorGradientType colorGradientType, JoinItems joinItems)
		{
			// Checked in order: a null dataset, a disposed dataset, then a null expression. A null
			// joinItems is passed as a null pointer.
			if (dataset == null)
			{
				throw new ArgumentNullException("dataset", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (dataset.ugcHandle == null)
			{
				throw new ObjectDisposedException("dataset", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (uniqueExpression == null)
			{
				throw new ArgumentNullException("uniqueExpression", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			UGC.UGTheme3DUnique* pTheme = UGC.UGTheme3DUniqueMethod.UGC_UGTheme3DUniqueMakeDefault(dataset.ugcHandle, uniqueExpression, (int)colorGradientType, joinItems == null ? null : joinItems.ugcHandle);
			// An engine failure gives null, not an exception.
			if (pTheme == null)
			{
				return null;
			}
			// true makes the wrapper own the native theme. Default captions are made after
			// wrapping.
			Theme3DUnique theme = new Theme3DUnique(pTheme, true);
			theme.MakeDefaultCaptions();
			return theme;
		}
	}
}
