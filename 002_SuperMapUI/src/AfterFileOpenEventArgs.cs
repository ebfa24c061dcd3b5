/*
 * Carries the path, including the file name, of the workspace file or workspace database that was
 * opened; the path is fixed by the constructor and can only be read afterwards.
 */
using System;


namespace SuperMap.UI
{
    /// <summary>
    /// 文件打开后发生的事件类
    /// </summary>
    public class AfterFileOpenEventArgs : EventArgs
    {
        string m_filePath;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public AfterFileOpenEventArgs(string filePath)
            : base()
        {
            m_filePath = filePath;
        }


        /// <summary>
        /// 所打开的工作空间文件或工作空间数据库的路径,包括文件名。
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_filePath;
            }
        }
    }
}
