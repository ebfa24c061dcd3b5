using System;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a LayoutRenamedEventArgs.
    /// </summary>
    public delegate void LayoutRenamedEventHandler(object sender, LayoutRenamedEventArgs e);

    /// <summary>
    /// 布局重命名成功事件参数类
    /// </summary>
    /// <remarks>
    ///当布局重命名成功将激发Layouts的Renamed事件，在响应该事件时，可以获取到布局重命名成功事件的参数。
    ///</remarks>
    ///<seealso cref="Layouts.Renamed"/>
    public class LayoutRenamedEventArgs:System.EventArgs
    {
        private string m_oldName;
        private string m_newName;


        /// <summary>
        /// 构造布局重命名成功事件的实例
        /// </summary>
        /// <param name="oldName">布局重命名前的名字</param>
        /// <param name="newName">布局重命名后的名字</param>
        public LayoutRenamedEventArgs(string oldName,string newName)
        {
            m_oldName = oldName;
            m_newName = newName;
        }

        /// <summary>
        /// 获取布局重命名前的名称
        /// </summary>
        /// <returns>布局重命名前的名称 </returns>
        ///<seealso cref="NewName"/>
        public string OldName
        {
            get { return m_oldName; }
        }


        /// <summary>
        /// 获取布局重命名后的名称
        /// </summary>
        /// <returns>布局重命名后的名称 </returns>
        ///<seealso cref="OldName"/>
        public string NewName
        {
            get { return m_newName; }
        }

        /// <summary>
        /// 以字符串的形式返回此布局重命名成功事件的参数
        /// </summary>
        ///<returns>此事件的字符串</returns>
		public override string ToString()
		{
			// The output has the form { OldName = "a",NewName = "b"}, with no space after the
			// comma.
			System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
			sBuilder.Append("{ OldName = ");
			sBuilder.Append("\"");
			sBuilder.Append(this.OldName);
			sBuilder.Append("\",");
            sBuilder.Append("NewName = ");
            sBuilder.Append("\"");
            sBuilder.Append(this.NewName);
			sBuilder.Append("\"}");

			return sBuilder.ToString();
		}

    }

}
