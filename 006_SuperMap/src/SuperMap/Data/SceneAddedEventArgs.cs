using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a SceneAddedEventArgs.
    /// </summary>
    public delegate void SceneAddedEventHandler(object sender, SceneAddedEventArgs e);

    /// <summary>
    /// 附加场景结束事件所用到的参数类。
    /// </summary>
    /// <remarks>
    /// 应用程序可以通过处理 Workspace 的 SceneAdded 事件在场景被附加以后执行处理过程。
    /// </remarks>
    public class SceneAddedEventArgs : System.EventArgs
    {
        private string m_sceneName;

        /// <summary>
        /// 使用场景的名称创建一个 <see cref="SceneAddedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="sceneName">场景名称。</param>
        public SceneAddedEventArgs(string sceneName)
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
            // Produces {SceneName="name"}. Quotes inside the name are not escaped, and a null name
            // prints as empty.
            sb.Append("{SceneName=\"");
            sb.Append(this.SceneName);
            sb.Append("\"}");
            return sb.ToString();
        }
    }
}
