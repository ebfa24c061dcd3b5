using System;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a LayoutRemovingEventArgs.
    /// </summary>
    public delegate void LayoutRemovingEventHandler(object sender, LayoutRemovingEventArgs e);

    /// <summary>
    /// 布局删除事件参数类
    /// </summary>
    ///<remarks>
    ///当布局删除前将会激发Layouts的Removing事件，在响应该事件时，可以获取到布局删除前的事件参数。
	///</remarks>
	///<seealso cref="Layouts.Removing"/>
    public class LayoutRemovingEventArgs : System.EventArgs
    {
        private bool m_isCanceled;
        private string m_layoutName;

        /// <summary>
        /// 构造布局删除事件的实例
        /// </summary>
		/// <param name="layoutName">布局删除对象的名称</param>
        /// <param name="cancel">是否取消该布局删除  的操作</param>
        public LayoutRemovingEventArgs(string layoutName, bool cancel)
        {
        	// The name is read-only after construction; only Cancel can be changed by handlers.
        	this.m_layoutName = layoutName;
            this.m_isCanceled = cancel;
        }
        /// <summary>
        /// 返回要删除布局对象的名称
        /// </summary>
        public string LayoutName
        {
            get { return m_layoutName; }
        }
        /// <summary>
        /// 布局的删除操作是否被取消
        /// </summary>
        /// <remarks>布局在删除前将激发Layouts的Removing事件，通过把该事件中的LayoutsRemovingEventArgs参数的Cancel属性设置为true可以终止该Removing操作。</remarks>
        public bool Cancel
        {
            get { return m_isCanceled; }
            set { m_isCanceled = value; }
        }

        /// <summary>
        /// 以字符串的形式返回此布局删除事件的参数
        /// </summary>
        ///<returns>此事件的字符串</returns
		public override string ToString()
		{
			System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            sBuilder.Append("{ LayoutName = ");
            sBuilder.Append("\"");
            sBuilder.Append(this.LayoutName);
            sBuilder.Append("\" }");

			return sBuilder.ToString();
		}
    }

}
