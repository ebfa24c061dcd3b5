using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a SceneRemovingEventArgs.
    /// </summary>
    public delegate void SceneRemovingEventHandler(object sender, SceneRemovingEventArgs e);

    /// <summary>
    /// 删除场景动作发生前事件所用到的参数类。
    /// </summary>
    /// <remarks>
    /// 应用程序可以通过处理 Workspace 的 SceneRemoving 事件在场景被移除之前执行处理过程，通过设置该类的
    /// Cancel 属性可以决定是否取消动作。
    /// </remarks>
    public class SceneRemovingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Name of the scene about to be removed. It is read-only, so handlers can veto the removal
        /// but cannot redirect it.
        /// </summary>
        private string m_sceneName;
        /// <summary>
        /// True means the removal should not happen. Handlers may set it, and the raiser reads it
        /// after they run.
        /// </summary>
        private bool m_cancel;

        /// <summary>
        /// 通过场景的名称和标志场景是否可以被删除初始化 <see cref="SceneRemovingEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="sceneName">场景的名称。</param>
        /// <param name="cancel">如果为真，则不能被删除；否则反之。</param>
        public SceneRemovingEventArgs(string sceneName, [MarshalAs(UnmanagedType.U1)] bool cancel)
        {
            m_sceneName = sceneName;
            // The raiser may pass true, so handlers must not assume it starts false.
            m_cancel = cancel;
        }

        /// <summary>
        /// 返回场景的名称。
        /// </summary>
        public string SceneName
        {
            get
            {
                return m_sceneName;
            }
        }

        /// <summary>
        /// 获取或允许修改是否可以被移除。
        /// </summary>
        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_cancel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_cancel = value;
            }
        }

        /// <summary>
        /// 将参数类转换为字符串。
        /// </summary>
        /// <returns>表示对象的字符串。</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Produces, for example, {SceneName="a", Cancel="True"}. Boolean ignores the culture
            // argument, so the text is always True or False.
            sb.Append("{SceneName=\"");
            sb.Append(this.SceneName);
            sb.Append("\", Cancel=\"");
            sb.Append(this.Cancel.ToString(CultureInfo.CurrentCulture));
            sb.Append("\"}");
            return sb.ToString();
        }
    }
}
