using System;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a LayoutAddedEventArgs.
    /// </summary>
    public delegate void LayoutAddedEventHandler(object sender, LayoutAddedEventArgs e);

    /// <summary>
    /// 布局添加成功事件参数类
    /// </summary>
    ///<remarks>
    ///当布局的添加成功将激发Layouts的Added事件，在响应该事件时，可以获取到布局添加成功事件的参数。
	///</remarks>
	///<seealso cref="Layouts.Added"/>	
    public class LayoutAddedEventArgs:System.EventArgs
    {
        private string m_layoutName;

        /// <summary>
        /// 构造添加成功事件的实例
        /// </summary>
        /// <param name="layoutName">添加成功的布局对象的名称</param>
        public LayoutAddedEventArgs(string layoutName)
        {
            // The name is stored as given; null is not rejected.
            m_layoutName = layoutName;
        }

        /// <summary>
        /// 获取添加成功的布局对象的名称
        /// </summary>
        ///<returns>添加成功的布局对象的名称。</returns
        public string LayoutName
        {
            get { return m_layoutName; }
        }

        /// <summary>
        /// 以字符串的形式返回此事件的参数
        /// </summary>
        ///<returns>此事件的字符串</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
			// The output has the form { LayoutName = "name"}, with no space before the closing
			// brace.
			sBuilder.Append("{ LayoutName = ");
			sBuilder.Append("\"");
			sBuilder.Append(this.LayoutName);
			sBuilder.Append("\"");
			sBuilder.Append("}");

			return sBuilder.ToString();
		}
    }
}
