using System.IO;

namespace SuperMap.Data
{
    public static partial class Environment
    {
        /// <summary>
        /// 组件所在的目录，其下的 Resource 目录存放组件所用的资源文件。
        /// </summary>
        public static string GetBasePath()
        {
            // The directory of this assembly's file, independent of the working directory.
            return Path.GetDirectoryName(typeof(Environment).Assembly.Location);
        }

        /// <summary>
        /// 三维场景是否开启反走样。
        /// </summary>
        public static bool IsSceneAntialias
        {
            get
            {
                return UGC.UGEnvironment.IsSceneAntialias() != 0;
            }
            set
            {
                // Convert.ToByte gives 1 for true and 0 for false.
                UGC.UGEnvironment.SetSceneAntialias(System.Convert.ToByte(value));
            }
        }
    }
}
