using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// Handles the event that carries a SceneRenamingEventArgs.
    /// </summary>
    public delegate void SceneRenamingEventHandler(object sender, SceneRenamingEventArgs e);

    /// <summary>
    /// 重命名场景动作发生前事件所用到的参数类。
    /// </summary>
    /// <remarks>
    /// 应用程序可以通过处理 Workspace 的 SceneRenaming 事件在场景被重命名之前执行处理过程，通过设置该类的 Cancel
    /// 属性可以决定是否取消动作。
    /// </remarks>
    public class SceneRenamingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both names are read-only. Handlers can veto the rename but cannot change the target
        /// name.
        /// </summary>
        private string m_oldName;
        private string m_newName;
        /// <summary>
        /// True means the rename should not happen. The starting value comes from the raiser,
        /// handlers may change it, and the raiser reads it afterwards.
        /// </summary>
        private bool m_cancel;

        /// <summary>
        /// 通过场景原来的名称，新名称和标志场景是否可以被重命名初始化 <see cref="SceneRenamingEventArgs"/> 类的新实例。
        /// </summary>
        /// <remarks>
        /// 通过场景原来的名称，新名称和标志场景是否可以被重命名初始化 <see cref="SceneRenamingEventArgs"/> 类的新实例。
        /// </remarks>
        /// <param name="oldName">场景原来的名称。</param>
        /// <param name="newName">场景的新名称。</param>
        /// <param name="cancel">如果为真，则该场景不能被重命名，否则反之。</param>
        public SceneRenamingEventArgs(string oldName, string newName, [MarshalAs(UnmanagedType.U1)] bool cancel)
        {
            m_oldName = oldName;
            m_newName = newName;
            // No check is made that the new name differs from the old one or is non-null.
            m_cancel = cancel;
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
        /// 获取场景的新名称。
        /// </summary>
        public string NewName
        {
            get
            {
                return m_newName;
            }
        }

        /// <summary>
        /// 获取或允许修改是否可以被重命名。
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
            sb.Append("{OldName=\"");
            sb.Append(this.OldName);
            sb.Append("\", NewName=\"");
            sb.Append(this.NewName);
            // Unlike the other scene arguments, Cancel is written without quotes here. Example:
            // {OldName="a", NewName="b", Cancel=False}. Anything parsing this text must not expect
            // quotes around it.
            sb.Append("\", Cancel=");
            sb.Append(this.Cancel.ToString(CultureInfo.CurrentCulture));
            sb.Append("}");
            return sb.ToString();
        }
    }
}
