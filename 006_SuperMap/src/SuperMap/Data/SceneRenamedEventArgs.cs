using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a SceneRenamedEventArgs.
    /// </summary>
    public delegate void SceneRenamedEventHandler(object sender, SceneRenamedEventArgs e);

    /// <summary>
    /// 重命名场景动作结束事件所用到的参数类。
    /// </summary>
    /// <remarks>
    /// 应用程序可以通过处理 Workspace 的 SceneRemoved 和 SceneAdded 事件实现重命名场景的事件处理。
    /// </remarks>
    public class SceneRenamedEventArgs : System.EventArgs
    {
        private string m_oldName;
        private string m_newName;

        /// <summary>
        /// 通过场景原来的名称和新名称初始化 <see cref="SceneRenamedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="oldName">场景原来的名称。</param>
        /// <param name="newName">场景的新名称。</param>
        public SceneRenamedEventArgs(string oldName, string newName)
        {
            // Both names are stored as given. Neither is checked against the other or against
            // null.
            m_oldName = oldName;
            m_newName = newName;
        }

        /// <summary>
        /// 获取场景原来的名称。
        /// </summary>
        public string OldName
        {
            get
            {
                return m_oldName;
            }
        }

        /// <summary>
        ///  获取场景的新名称。
        /// </summary>
        public string NewName
        {
            get
            {
                return m_newName;
            }
        }

        /// <summary>
        /// 将参数类转换为字符串。
        /// </summary>
        /// <returns>表示对象的字符串。</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Produces, for example, {OldName="a", NewName="b"}. Quotes inside names are not
            // escaped, and null names print as empty.
            sb.Append("{OldName=\"");
            sb.Append(this.OldName);
            sb.Append("\", NewName=\"");
            sb.Append(this.NewName);
            sb.Append("\"}");
            return sb.ToString();
        }
    }
}
