using System;
using System.Text;
using System.Globalization;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a LayoutClearedEventArgs.
	/// </summary>
	public delegate void LayoutClearedEventHandler(object sender, LayoutClearedEventArgs e);

	/// <summary>
	///布局类别清空成功事件参数类
	/// </summary>
	/// <remarks>
	/// 当布局类别清空成功后将会激发Layouts 的Cleared事件。
	/// 在响应该事件时可以获取到布局类别清空成功事件的相关属性。
	/// </remarks>
	/// <seealso cref="Layouts.Cleared"/>
	public class LayoutClearedEventArgs : System.EventArgs
	{
		private int  m_count;

		/// <summary>
		/// 构造布局类别清空成功事件的实例
		/// </summary>
		/// <param name="count">布局类别清空的个数</param>
		public LayoutClearedEventArgs(int count)
		{   
			// The count is not range-checked, so zero and negative values pass through.
			m_count = count;
		}
		/// <summary>
		/// 获取布局类别清空的个数
		/// </summary>
        ///<returns>布局类别清空的个数</returns
		public int Count
		{
			get { return m_count; }
		}
		/// <summary>
        /// 以字符串的形式返回此布局类别清空成功事件的参数
		/// </summary>
        ///<returns>此事件的字符串</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

			sBuilder.Append("{ Count = ");
			// Formatted with the current culture, so the digits can differ between machines.
			sBuilder.Append(this.Count.ToString(CultureInfo.CurrentCulture));
			sBuilder.Append("}");

			return sBuilder.ToString();
		}


	}
}
