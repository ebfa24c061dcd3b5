using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a SceneRemovedEventArgs.
    /// </summary>
    public delegate void SceneRemovedEventHandler(object sender, SceneRemovedEventArgs e);

    /// <summary>
    /// 删除场景动作结束事件所用到的参数类。
    /// </summary>
    /// <remarks>
    /// 应用程序可以通过处理 Workspace 的 SceneRemoved 事件在场景被移除以后执行处理过程。
    /// </remarks>
    public class SceneRemovedEventArgs : System.EventArgs
    {
        private string m_sceneName;

        /// <summary>
        /// 使用场景的名称创建一个 <see cref="SceneRemovedEventArgs"/> 类的新实例。
        /// </summary>
        /// <remarks>
        /// 使用场景的名称创建一个 <see cref="SceneRemovedEventArgs"/> 类的新实例。
        /// </remarks>
        /// <param name="sceneName">场景名称。</param>
        public SceneRemovedEventArgs(string sceneName)
        {
            // The name is stored as given. Null is not rejected.
            m_sceneName = sceneName;
        }

        /// <summary>
        /// 获取场景的名称。
        /// </summary>
        public string SceneName
        {
            get
            {
                return m_sceneName;
            }
        }

        /// <summary>
        /// 将参数类转换为字符串。
        /// </summary>
        /// <returns>表示对象的字符串。</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Produces {SceneName="name"}. Quotes in the name are not escaped, and a null name
            // prints as empty.
            sb.Append("{SceneName=\"");
            sb.Append(this.SceneName);
            sb.Append("\"}");
            return sb.ToString();
        }
    }
}
