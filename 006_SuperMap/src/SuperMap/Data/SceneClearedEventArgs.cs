namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a SceneClearedEventArgs.
    /// </summary>
    public delegate void SceneClearedEventHandler(object sender, SceneClearedEventArgs e);

    /// <summary>
    /// 清除场景动作结束事件所用到的参数类。
    /// </summary>
    /// <remarks>
    /// 应用程序可以通过处理 Workspace 的 SceneCleared 事件在场景清除之后执行处理过程。
    /// </remarks>
    public class SceneClearedEventArgs : System.EventArgs
    {
        private int m_count;

        /// <summary>
        /// 使用清除的场景数量创建一个 <see cref="SceneClearedEventArgs"/> 类的新实例。
        /// </summary>
        /// <remarks>
        /// 使用清除的场景数量创建一个 <see cref="SceneClearedEventArgs"/> 类的新实例。
        /// </remarks>
        /// <param name="count">清除的场景数量。</param>
        public SceneClearedEventArgs(int count)
        {
            // The count is stored unchecked, so any int is accepted, including zero or a negative
            // value.
            m_count = count;
        }

        /// <summary>
        /// 获取清除的场景数量。
        /// </summary>
        public int Count
        {
            get
            {
                return m_count;
            }
        }
    }
}
