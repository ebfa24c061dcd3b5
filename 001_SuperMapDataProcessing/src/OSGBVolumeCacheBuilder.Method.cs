/*
 * Runs the cache build. Each entry point checks the native pointer, pushes the stored dataset to
 * the native builder, verifies that the OSGB file exists, then calls BuildCache. The two methods
 * differ only in the last BuildCache argument, and in the texture-remapping variant first giving
 * the native builder the render root of the shared Root3D instance.
 */
using System;
using System.Text;
using UGC;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    public unsafe partial class OSGBVolumeCacheBuilder
    {
        /// <summary>
        /// 开始切片生成。
        /// <para>
        /// 用体数据数据集创建切片缓存，只可以用来创建 OSGB 格式的切片。
        /// </para>
        /// </summary>
        /// <returns>切片是否成功创建。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Build()
        {
            if (m_pUGCacheBuilder == null)
            {
                throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
            }
            // The dataset is pushed before the file check, so a missing dataset is reported ahead
            // of a missing file. Both checks throw before any native build starts.
            ProcessDataset();
            CheckParam();
            // A nonzero native result means success.
            return Module1.BuildCache(m_pUGCacheBuilder, 1, 0) == 0 ? false : true;
        }

        /// <summary>
        /// 开始切片生成，并进行纹理重映射。
        /// <para>
        /// 用体数据数据集创建切片缓存，只可以用来创建 OSGB 格式的切片。
        /// </para>
        /// </summary>
        /// <returns>切片是否成功创建。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildWithTextureRemapping()
        {
            if (m_pUGCacheBuilder == null)
            {
                throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
            }
            ProcessDataset();
            CheckParam();
            Module1.SetRenderRoot(m_pUGCacheBuilder, Module1.GetRenderRoot((UGC.UGRoot3D*)SuperMap.Data.Root3D.SingleInstance.ugcHandle));
            return Module1.BuildCache(m_pUGCacheBuilder, 1, 1) == 0 ? false : true;
        }
        

    }
}
