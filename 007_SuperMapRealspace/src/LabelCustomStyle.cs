/*
 * Holds one natively allocated 3D label text style and releases it on disposal. Each construction
 * path, including the reset path, reserves a 576-byte block with UGMemory.New and builds the style
 * in place, either empty or as a copy of another native style, then keeps the pointer. ClearHandle
 * destructs the style, deletes the block and nulls the field, so further calls do nothing.
 * Dispose(true) goes through ClearHandle.
 */
using System;
using System.Runtime.ExceptionServices;
using UGC;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	/// <summary>
	/// 注记专题图中的匹配字段模式类
	/// </summary>
	public class LabelCustomStyle : IDisposable
	{
		/// <summary>
		/// Native style owned by this object; null after ClearHandle, or when UGMemory.New returned
		/// null.
		/// </summary>
		unsafe UGC.UGLabelTextStyle3D* m_LabelTextStyle3D;
		//匹配字段字符串
		string m_strRotateX;
		string m_strRotateY;
		string m_strRotateZ;

		#region internal 方法

		public unsafe LabelCustomStyle()
		{
			UGC.UGLabelTextStyle3D* pMemory = UGC.UGMemory.New(576UL);
			// The flag is set only after the construct call returns. If that call throws, the
			// finally block deletes the raw block instead of leaking it.
			bool constructed = false;
			UGC.UGLabelTextStyle3D* pStyle;
			try
			{
				// When allocation returns null, nothing is constructed and the handle stays null.
				if (pMemory != null)
				{
					pStyle = UGC.UGLabelTextStyle3DMethod.UGC_UGLabelTextStyle3DConstruct(pMemory);
				}
				else
				{
					pStyle = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					UGC.UGMemory.Delete(pMemory);
				}
			}
			m_LabelTextStyle3D = pStyle;
		}

		internal unsafe LabelCustomStyle(UGLabelTextStyle3D* style)
		{
			if (m_LabelTextStyle3D != null)
			{
				UGC.UGLabelTextStyle3DMethod.UGC_UGLabelTextStyle3DAssign(m_LabelTextStyle3D, style);
			}
			else
			{
				// A separate block is allocated and the style is copy-constructed from style, so
				// this object owns its copy. Disposing this object frees only that copy, never the
				// caller's style.
				UGC.UGLabelTextStyle3D* pMemory = UGC.UGMemory.New(576UL);
				bool constructed = false;
				UGC.UGLabelTextStyle3D* pStyle;
				try
				{
					if (pMemory != null)
					{
						pStyle = UGC.UGLabelTextStyle3DMethod.UGC_UGLabelTextStyle3DConstruct(pMemory, style);
					}
					else
					{
						pStyle = null;
					}
					constructed = true;
				}
				finally
				{
					if (!constructed)
					{
						UGC.UGMemory.Delete(pMemory);
					}
				}
				m_LabelTextStyle3D = pStyle;
			}
		}

		internal unsafe void ClearHandle()
		{
			if (m_LabelTextStyle3D != null)
			{
				UGC.UGLabelTextStyle3D* pvar = m_LabelTextStyle3D;
				// Destruct runs before Delete, so the style's own cleanup finishes before its
				// memory is returned.
				UGC.UGLabelTextStyle3DMethod.UGC_UGLabelTextStyle3DDestruct(pvar);
				UGC.UGMemory.Delete(pvar);
				m_LabelTextStyle3D = null;
			}
		}

		internal unsafe void ResetLabelCustomStyle(UGLabelTextStyle3D* style)
		{
			// Passing the pointer already held does nothing. Any other pointer frees the current
			// style first, then builds a copy of style in a fresh block.
			if (m_LabelTextStyle3D != style)
			{
				ClearHandle();
				UGC.UGLabelTextStyle3D* pMemory = UGC.UGMemory.New(576UL);
				bool constructed = false;
				UGC.UGLabelTextStyle3D* pStyle;
				try
				{
					if (pMemory != null)
					{
						pStyle = UGC.UGLabelTextStyle3DMethod.UGC_UGLabelTextStyle3DConstruct(pMemory, style);
					}
					else
					{
						pStyle = null;
					}
					constructed = true;
				}
				finally
				{
					if (!constructed)
					{
						UGC.UGMemory.Delete(pMemory);
					}
				}
				m_LabelTextStyle3D = pStyle;
			}
		}

		internal unsafe UGC.UGLabelTextStyle3D* ugcHandle
		{
			get
			{
				return m_LabelTextStyle3D;
			}
		}
		#endregion internal 方法
		#region IDisposable 成员
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ClearHandle();
			}
		}

		/// <summary>
		/// 释放 LabelCustomStyle 类所使用的所有资源。
		/// </summary>
		public void Dispose()
		{
			// 此代码添加的目的是对此类型实现模式以便正确执行清理。
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
