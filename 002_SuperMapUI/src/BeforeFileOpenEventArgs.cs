/*
 * Carries the path of a file about to be opened together with a cancel flag. Both have setters, so
 * a handler can change the path or set Cancel to true, and the code raising the event sees those
 * changes on the same instance after the handlers return.
 */
using System;


namespace SuperMap.UI
{
    /// <summary>
    /// 文件打开前发生的事件类
    /// </summary>
    public class BeforeFileOpenEventArgs : EventArgs
    {
        string m_filePath;
        bool m_cancel;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="cancel">表示是否取消打开文件</param>
        public BeforeFileOpenEventArgs(string filePath, bool cancel)
            : base()
        {
            m_filePath = filePath;
            // Cancel starts from the caller's argument and is not forced to false, so passing true
            // marks the open as cancelled unless a handler resets it.
            m_cancel = cancel;
        }


        /// <summary>
        ///要打开的工作空间文件或工作空间数据库的路径,包括文件名。
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_filePath;
            }
            set
            {
                m_filePath = value;
            }
        }


        /// <summary>
        /// 表示是否取消打开文件操作，若为 true，则表示取消打开文件；否则为 false。默认为 false。
        /// </summary>
        public bool Cancel
        {
            get
            {
                return m_cancel;
            }
            set
            {
                m_cancel = value;
            }
        }
    }
}
