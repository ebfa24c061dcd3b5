using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a SceneClearingEventArgs.
    /// </summary>
    public delegate void SceneClearingEventHandler(object sender, SceneClearingEventArgs e);

    /// <summary>
    /// 清除场景动作发生前事件所用到的参数类。
    /// </summary>
    /// <remarks>
    /// 应用程序可以通过处理 Workspace 的 SceneClearing 事件在场景清除之前执行处理过程，通过设置该类的 Cancel
    /// 属性可以决定是否取消动作。
    /// </remarks>
    public class SceneClearingEventArgs : System.EventArgs
    {
        /// <summary>
        /// True means the clear should not happen. Handlers may change it, and the event's raiser
        /// reads it back.
        /// </summary>
        private bool m_cancel;

        /// <summary>
        /// 通过场景是否可以被清除初始化 <see cref="SceneClearingEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="cancel">如果为真，则不能被清除；否则反之。</param>
        public SceneClearingEventArgs([MarshalAs(UnmanagedType.U1)] bool cancel)
        {
            // The starting value comes from the raiser, so it may already be true before any
            // handler runs.
            m_cancel = cancel;
        }

        /// <summary>
        /// 获取或允许修改是否可以被清除。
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
            sb.Append("{Cancel=\"");
            // Boolean ignores the format provider, so this always prints True or False. Example:
            // {Cancel="False"}.
            sb.Append(this.Cancel.ToString(CultureInfo.CurrentCulture));
            sb.Append("\"}");
            return sb.ToString();
        }
    }
}
