using System;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a LayoutRemovedEventArgs.
    /// </summary>
    public delegate void LayoutRemovedEventHandler(object sender, LayoutRemovedEventArgs e);

    /// <summary>
    /// 布局删除成功事件参数类
    /// </summary>
    ///<remarks>
    ///当布局删除成功将激发 Layouts 集合的Removed事件，在响应该事件时，可以获取到集合布局删除成功事件的参数。
    ///</remarks>
    ///<seealso cref="Layouts.Removed"/>
    public class LayoutRemovedEventArgs : System.EventArgs
    {
        private string m_layoutName;

        /// <summary>
        /// 构造布局删除成功事件的实例
        /// </summary>
        /// <param name="layoutName">布局删除对象的名称</param>
        public LayoutRemovedEventArgs(string layoutName)
        {
            m_layoutName = layoutName;
        }

        /// <summary>
        /// 返回删除布局对象的名称
        /// </summary>
        public string LayoutName
        {
            get
            {
                return m_layoutName;
            }
        }

        /// <summary>
        /// 以字符串的形式返回此布局删除成功事件的参数
        /// </summary>
        ///<returns>此事件的一个字符串</returns
        public override string ToString()
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("{ LayoutName = ");
            sBuilder.Append("\"");
            sBuilder.Append(this.LayoutName);
            // The closing quote and brace come with a space, unlike the Added arguments.
            sBuilder.Append("\" }");
            return sBuilder.ToString();
        }
    }

}
