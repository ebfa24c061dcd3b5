using System;
using System.Text;
using System.Globalization;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a LayoutClearingEventArgs.
	/// </summary>
	public delegate void LayoutClearingEventHandler(object sender, LayoutClearingEventArgs e);

	/// <summary>
	///布局类别清空事件参数类
	/// </summary>
	/// <remarks>
	///当布局类别清空前将会激发Layouts的Clearing事件，在响应该事件时，可以获取到布局类别将要清空前的事件参数。
	/// </remarks>
	/// <seealso cref="Layouts.Clearing"/>
	public class LayoutClearingEventArgs : System.EventArgs
	{
		private bool m_isCanceled;

		/// <summary>
		/// 构造布局类别清空事件的实例
		/// </summary>
		/// <param name="cancel">是否取消该布局类别清空的操作</param>
		public LayoutClearingEventArgs(bool cancel)
		{   
			// The initial value is taken from the raiser; handlers may set Cancel to true to stop
			// the clear.
			this.m_isCanceled = cancel;
		}

        /// <summary>
        /// 获获取或设置布局类别清空的操作是否被取消。
        /// </summary>
        /// <remarks>布局类别在清空前将激发Layouts的Clearing事件，通过把该事件中的LayoutsClearingEventArgs参数的Cancel属性设置为true可以终止该Clearing操作。</remarks>
		public bool Cancel
		{
			get { return m_isCanceled; }
			set { m_isCanceled = value; }
		}

		/// <summary>
		/// 以字符串的形式返回此布局类别清空事件的参数
		/// </summary>
		/// <returns>此事件的字符串</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
			sBuilder.Append("{ Cancel = ");
			sBuilder.Append(this.Cancel.ToString(CultureInfo.CurrentCulture));
			sBuilder.Append("}");

			return sBuilder.ToString();
		}
		


	}
}
