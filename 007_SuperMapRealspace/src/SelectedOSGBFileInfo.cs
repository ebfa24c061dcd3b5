/*
 * Built internally from a model file name and a position; both are set once, and only the file
 * name is exposed as a property.
 */
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class SelectedOSGBFileInfo
    {
        private string m_FileName;

        private Point3D m_Pos;

        internal SelectedOSGBFileInfo(string strFileName, Point3D pos)
        {
            m_FileName = strFileName;
            m_Pos = pos;
        }

        /// <summary>
        /// 获取模型文件完整的绝对路径名。
        /// </summary>
        public string FileName
        {
            get
            {
                return m_FileName;
            }
        }

    }
}
