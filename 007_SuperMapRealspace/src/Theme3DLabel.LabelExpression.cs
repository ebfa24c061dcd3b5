using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	public partial class Theme3DLabel
	{
		/// <summary>
		/// Wraps a native label theme; the uniform style and the custom style read the theme's own
		/// native styles.
		/// </summary>
		internal unsafe Theme3DLabel(UGC.UGTheme3DLabel* pUGTheme3DLabel, bool isDisposable)
		{
			// Stays false until every step has run. If any step throws, the finally disposes the
			// half-built theme before the exception leaves the constructor.
			bool succeeded = false;
			try
			{
				// The pointer and ownership are assigned before the calls that can throw, so they
				// are set when base.Dispose runs.
				m_pUGTheme3D = (UGC.UGTheme3D*)pUGTheme3DLabel;
				m_isDisposable = isDisposable;
				m_uniformStyle = TextStyle.CreateUGCManagedInstance(Module1.GetTheme3DLabelUniformStyle(pUGTheme3DLabel));
				m_LabelCustomStyle = new LabelCustomStyle(Module1.GetTheme3DLabelCustomStyle(pUGTheme3DLabel));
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

		/// <summary>
		/// 获取或设置标注字段表达式。
		/// </summary>
		public unsafe string LabelExpression
		{
			get
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DLabel", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return Module1.GetTheme3DLabelExpression((UGC.UGTheme3DLabel*)m_pUGTheme3D);
			}
			set
			{
				if (IsDisposed)
				{
					throw new ObjectDisposedException("Theme3DLabel", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Null is rejected; an empty string is passed through.
				if (value == null)
				{
					throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				Module1.SetTheme3DLabelExpression((UGC.UGTheme3DLabel*)m_pUGTheme3D, value);
			}
		}
	}
}
