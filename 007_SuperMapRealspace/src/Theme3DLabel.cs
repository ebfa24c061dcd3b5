/*
 * Label theme wrapper that keeps a managed TextStyle for the uniform label style and a
 * LabelCustomStyle for field-bound styling. ClearHandle releases the uniform style before the base
 * handle. The UniformStyle setter copies into the existing style object instead of replacing it,
 * so references obtained from the getter stay in use and see the new values.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Text;
using UGC;
using SuperMap.Data;
namespace SuperMap.Realspace
{
	/// <summary>
	/// (标签统一专题图)类用于描述标签专题图。
	/// </summary>
	public partial class Theme3DLabel : Theme3D
	{
		TextStyle m_uniformStyle;
		LabelCustomStyle m_LabelCustomStyle;
		internal override void ClearHandle()
		{
			// Copied to a local so that the null check and ClearHandle act on the same reference.
			// Nulling the field makes later CustomStyle reads report the style as disposed.
			TextStyle uniformStyle = m_uniformStyle;
			if (uniformStyle != null)
			{
				uniformStyle.ClearHandle();
				m_uniformStyle = null;
			}
			
			// The theme's own handle is cleared only after its style wrapper has been released.
			base.ClearHandle();
		}
		/// <summary>
		/// 获取或设置标签统一专题图的统一风格。
		/// </summary>
		public unsafe TextStyle UniformStyle
		{
			get
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DLabel", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				return m_uniformStyle;
			}
			set
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DLabel", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				if (value == null)
				{
					throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				// A style whose native handle was already released is rejected before anything is
				// copied.
				if (value.ugcHandle == null)
				{
					throw new ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// value's settings are copied into the held style, and value itself is not kept.
				// Later changes to value therefore do not reach this theme.
				m_uniformStyle.Reset(value);
			}
		}
		/// <summary>
		/// FOR DEVELOPER 获取标签统一专题图的附加字段的样式
		/// </summary>
		public unsafe LabelCustomStyle CustomStyle
		{
			get
			{
				if (m_pUGTheme3D == null)
				{
					throw new ObjectDisposedException("Theme3DLabel", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
                // Both the theme handle and the uniform style must still exist. A theme whose
                // style wrapper was released reports TextStyle as disposed.
                if (null == m_uniformStyle)
                {
                    throw new ObjectDisposedException("TextStyle", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
				return m_LabelCustomStyle;
			}
		}

		/// <summary>
		/// 返回一个表示当前对象的字符串。
		/// </summary>
		/// <returns>表示当前对象的字符串。</returns>
		public override string ToString()
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Theme3DLabel", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{LabelExpression=\"");
			stringBuilder.Append(this.LabelExpression);
			stringBuilder.Append("\",UniformStyle=");
			// UniformStyle is read through its getter, so this also throws on a disposed theme.
			stringBuilder.Append(this.UniformStyle.ToString());
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
	}
}
