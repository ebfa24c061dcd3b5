/*
 * Wraps a native custom 3D theme and records whether this wrapper may free it. The pointer is kept
 * in the handle field shared with Theme3D. Explicit disposal of a wrapper that does not own its
 * native object throws InvalidOperationException, but the base class is still disposed in a
 * finally block. On the finalizer path, native memory is freed only for owned objects and no
 * exception is raised. ToString concatenates the field-binding expression properties into one
 * brace-wrapped string.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Text;
using UGC;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	/// <summary>
	/// 类用于描述自定义 3D 专题图，它通过为专题图的不同属性指定不同的附加字段实现专题图的自定义表达。
    /// 自定义 3D 专题图中，可以设定专题图的高度模式、底面高度、放置方式、标记点、线、面等各种属性，包括几何范围的几何对象设置如（标记点，线风格，面风格等），
    ///	以及几何体空间样式设置如（标记点大小，线宽度，拉伸高度,标记点角度自定义等）。通过为各种属性指定不同的附加字段可以实现专题图的自定义表达。专题图自身拥有一些影响专题图显示效果的参数选项，这些参数选项可以直接进行设置。如果要使用数据绑定实现专题图的自定义表达，
    ///	则专题图预处理对象的各个属性表达式中必须先添加字段名。总之，自定义修改、绑定字段来实现专题图的表达。
	/// </summary>
	public partial class Theme3DCustom : Theme3D
	{
		#region internal 

		internal unsafe Theme3DCustom(UGC.UGTheme3DCustom* pUGTheme3DCustom, bool isDisposable)
		{
			// If anything in the try throws before succeeded is set, the finally block disposes
			// the base class, so a half-built wrapper does not keep the handle.
			bool succeeded = false;
			try
			{
				// The custom pointer is stored as the general theme pointer, and the base class
				// reads it from there.
				m_pUGTheme3D = (UGC.UGTheme3D*)pUGTheme3DCustom;
				m_isDisposable = isDisposable;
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

		#endregion internal


		#region public 方法

		void DisposeManaged()
		{
			// For wrappers created with isDisposable false this throws before any native release,
			// so a native theme this wrapper does not own is never freed through explicit
			// disposal.
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
			}
			ReleaseUnmanaged();
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		/// <exception cref="InvalidOperationException">对象不可释放时抛出异常，因为自定义专题图的内存由2个模块配合管理，不能单独释放。</exception>
        [HandleProcessCorruptedStateExceptions]    
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// DisposeManaged may throw, but the finally block still runs
					// base.Dispose(true). The wrapper therefore ends up disposed even when the
					// exception reaches the caller.
					DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// In the finalizer path the native side is released only when this object owns it.
				try
				{
					// Unlike the disposing path, a non-owning wrapper raises no exception here;
					// the release is simply skipped.
					if (m_isDisposable)
					{
						ReleaseUnmanaged();
					}
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// 返回一个表示当前对象的字符串。
		/// </summary>
		/// <returns>表示当前对象的字符串。</returns>
		public override string ToString()
		{
			// Every expression property is read in turn, so the native handle must still be valid
			// when this is called. Each value after the first is wrapped in double quotes.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{AltitudeModeExpression=");
			stringBuilder.Append(this.AltitudeModeExpression);
			stringBuilder.Append("ExtendedHeightExpression=\"");
			stringBuilder.Append(this.ExtendedHeightExpression);
            stringBuilder.Append("\",BottomAltitudeExpression=\"");
			stringBuilder.Append(this.BottomAltitudeExpression);
			stringBuilder.Append("\",BillboardModeExpression=\"");
			stringBuilder.Append(this.BillboardModeExpression);
			stringBuilder.Append("\",MarkerSymbolIDExpression=\"");
			stringBuilder.Append(this.MarkerSymbolIDExpression);
			stringBuilder.Append("\",MarkerFileExpression=\"");
			stringBuilder.Append(this.MarkerFileExpression);
			stringBuilder.Append("\",MarkerScaleExpression=\"");
			stringBuilder.Append(this.MarkerScaleExpression);
			stringBuilder.Append("\",MarkerColorExpression=\"");
			stringBuilder.Append(this.MarkerColorExpression);
			stringBuilder.Append("\",Marker3DScaleXExpression=\"");
			stringBuilder.Append(this.Marker3DScaleXExpression);
			stringBuilder.Append("\",Marker3DScaleYExpression=\"");
			stringBuilder.Append(this.Marker3DScaleYExpression);
			stringBuilder.Append("\",Marker3DScaleZExpression=\"");
			stringBuilder.Append(this.Marker3DScaleZExpression);
			stringBuilder.Append("\",Marker3DRotateXExpression=\"");
			stringBuilder.Append(this.Marker3DRotateXExpression);
			stringBuilder.Append("\",Marker3DRotateYExpression=\"");
			stringBuilder.Append(this.Marker3DRotateYExpression);
			stringBuilder.Append("\",Marker3DRotateZExpression=\"");
			stringBuilder.Append(this.Marker3DRotateZExpression);
			stringBuilder.Append("\",LineSymbolIDExpression=\"");
			stringBuilder.Append(this.LineSymbolIDExpression);
			stringBuilder.Append("\",LineWidthExpression=\"");
			stringBuilder.Append(this.LineWidthExpression);
			stringBuilder.Append("\",LineColorExpression=\"");
			stringBuilder.Append(this.LineColorExpression);
			stringBuilder.Append("\",FillSymbolIDExpression=\"");
			stringBuilder.Append(this.FillSymbolIDExpression);
			stringBuilder.Append("\",FillModeExpression=\"");
			stringBuilder.Append(this.FillModeExpression);
			stringBuilder.Append("\",FillForeColorExpression=\"");
			stringBuilder.Append(this.FillForeColorExpression);
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
		#endregion public 属性
	}
}
