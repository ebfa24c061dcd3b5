/*
 * Static wrappers that forward two cache-update requests for oblique photogrammetry OSGB model
 * data to native functions. Each one copies the path strings into ANSI unmanaged buffers and frees
 * them after the call. Progress is exposed through a static Stepped event that every caller in the
 * process shares, and OnStepped raises it with a null sender.
 */
using System;
using System.Runtime.InteropServices;


namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 倾斜摄影 OSGB 三维模型动态更新工具
    /// </summary>
    public class ObliquePhotogrammetry3DModelTool
    {

        /// <summary>
        /// Static, so handlers stay attached across all calls and all callers until they are
        /// removed explicitly.
        /// </summary>
        private static SteppedEventHandler m_stepped;
        /// <summary>
        /// The sender is null because the event is static. Nothing is raised when no handler is
        /// attached.
        /// </summary>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }

        /// <summary>
        /// 该事件记录处理的进度信息。
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
            }
        }

        /// <summary>
        /// 创建包含数据集中所有对象的分块模型缓存，并删除旧的缓存配置文件
        /// </summary>
        /// <param name="sourceJson">assets--region中添加模型的配置文件(model json)目录</param>
        /// <param name="osgbDir">有相应的模型配置文件(source json)的OSGB数据文件目录</param>
        /// <param name="isCreateAllRegion">删除旧的缓存配置文件并是否创建配置文件包含的整个region的所有缓存文件</param>
        /// <param name="isNeedDeleteSmallObject">小物体是否需要删除</param>
        /// <returns>缓存生成是否成功</returns>
        public static unsafe bool CreateParentCacheFiles(String sourceJson, String osgbDir,
            Boolean isCreateAllRegion, bool isNeedDeleteSmallObject)
        {
            // Both paths are copied to ANSI heap memory for the native call and freed right after
            // it; booleans travel as 1 or 0, and a nonzero native result means true.
            byte* pSourceJson = (byte*)Marshal.StringToHGlobalAnsi(sourceJson).ToPointer();
            byte* posgbDir = (byte*)Marshal.StringToHGlobalAnsi(osgbDir).ToPointer();
            bool result = Module1.ExtendCacheFiles(pSourceJson, posgbDir, isCreateAllRegion ? 1 : 0, isNeedDeleteSmallObject ? 1 : 0) != 0;
            Marshal.FreeHGlobal((IntPtr)pSourceJson);
            Marshal.FreeHGlobal((IntPtr)posgbDir);
            return result;
        }

        /// <summary>
        /// 创建附加分块模型缓存，根据增加、修改、删除的路径和文件名列表
        /// 添加的文件必须是region中的配置文件，并指定文件的类存储型（是试图数据还是ENTITY数据）
        /// </summary>
        /// <param name="sourceJson">assets--region中添加模型的配置文件目录，是添加到区块中的试图模型文件还是层次分块中的实体数据文件</param>
        /// <param name="osgbDir">有相应的模型配置文件的OSGB目录</param>
        /// <param name="isNeedDeleteSmallObject">小物体是否需要删除</param>
        /// <returns>缓存生成是否成功</returns>
        public static unsafe bool CreateChildCacheFiles(String sourceJson, String osgbDir, bool isNeedDeleteSmallObject)
        {
            byte* pSourceJson = null ;
            object hSourceJson;
            byte* posgbDir = null;
            object hosgbDir;
            // A null path is passed to native code as a null pointer instead of being marshaled,
            // and the free step below skips it.
            if (sourceJson == null)
            {
                pSourceJson = null;
            }
            else
            {
                hSourceJson = Marshal.StringToHGlobalAnsi(sourceJson);
                pSourceJson = (byte*)((IntPtr)hSourceJson).ToPointer();
            }
            if (osgbDir == null)
            {
                posgbDir = null;
            }
            else
            {
                hosgbDir = Marshal.StringToHGlobalAnsi(osgbDir);
                posgbDir = (byte*)((IntPtr)hosgbDir).ToPointer();
            }
            // The third argument is fixed at 0, whereas CreateParentCacheFiles passes the caller's
            // region flag in that position.
            bool result =  Module1.UpdateCacheFile(pSourceJson, posgbDir, 0,  isNeedDeleteSmallObject ? 1 : 0) != 0;
            
            // Only non-null pointers are freed, which matches the null handling above.
            if ( pSourceJson != null)
                Marshal.FreeHGlobal( (IntPtr)pSourceJson);
            if (posgbDir != null)
                Marshal.FreeHGlobal( (IntPtr)posgbDir);
            
            return result;
        }
    }
}
