/*
 * Wraps a native volume cache builder held behind a pointer field and exposes its settings as
 * properties. Each constructor hands its arguments to Initialize, and Destroy releases the native
 * side through DisposeUnmanaged. Every property accessor here first checks the native pointer and
 * throws ObjectDisposedException once it is null, so that pointer also serves as the disposed
 * flag. Most properties read and write the native builder directly through Module1. The dataset is
 * the exception: it lives only in a managed field until a build pushes it to the native builder.
 */
using System;
using System.Text;

using UGC;

namespace SuperMap.Data.Processing
{
    public unsafe partial class OSGBVolumeCacheBuilder : IDisposable
    {
        /// <summary>
        /// Native builder that every setting and build call goes through; a null value is taken to
        /// mean the object has been disposed.
        /// </summary>
        private UGC.UGOSGBVolumeCacheBuilder* m_pUGCacheBuilder = null;

        /// <summary>
        /// Held as the base Dataset type, so the DatasetVolume getter checks the type again before
        /// casting. It is not sent to the native builder when assigned, only when a build runs.
        /// </summary>
        private Dataset m_dataset = null;

        /// <summary>
        /// 用体数据数据集和 OSGB 文件创建切片缓存创建器。
        /// </summary>
        /// <param name="dataset">创建切片的体数据数据集。</param>
        /// <param name="osgbFile">OSGB 文件路径。</param>
        public OSGBVolumeCacheBuilder(DatasetVolume dataset, string osgbFile)
        {
            // Both constructors share Initialize; this one passes the caller's dataset and path,
            // which the build methods check later.
            this.Initialize(dataset, osgbFile);
        }

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public OSGBVolumeCacheBuilder()
        {
            // Starts with no dataset and an empty path. A build therefore throws
            // InvalidOperationException unless a dataset and an existing OSGB file are supplied
            // first.
            this.Initialize(null, string.Empty);
        }
        /// <summary>
        /// Same release path that Dispose uses.
        /// </summary>
        private void Destroy()
        {
            DisposeUnmanaged();
        }
        /// <summary>
        /// 获取或设置要执行切片操作的数据集。只能是体数据数据集。
        /// </summary>
        public DatasetVolume DatasetVolume
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // The field is copied to a local so the type test and the cast act on one value. A
                // dataset that is not a volume reads back as null rather than throwing.
                Dataset ds = m_dataset;
                DatasetVolume result = null;
                if (ds != null && ds.Type == DatasetType.Volume)
                {
                    result = ds as DatasetVolume;
                }
                return result;
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // Stored only; ProcessDataset passes it to the native builder at build time, so a
                // null is accepted here and rejected later by Build.
                m_dataset = value;
            }

        }

        /// <summary>
        /// 获取或设置切片生成时创建图层金字塔的插值法。
        /// </summary>
        public RasterizationInterpolationMethod InterpolationMethod
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                // Only the native Proximity value maps back to Proximity; any other native value
                // is reported as Bilinear.
                var interpolationMethod = Module1.GetInterpolationMethod(m_pUGCacheBuilder);
                if (interpolationMethod == UGC.UGInterpolationMethod.Proximity)
                {
                    return RasterizationInterpolationMethod.Proximity;
                }
                else
                {
                    return RasterizationInterpolationMethod.Bilinear;
                }
            }
            set
            {

                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                // Bilinear is the default, so a managed value that is neither Proximity nor
                // Bilinear is sent as Bilinear.
                UGC.UGInterpolationMethod interpolationMethod = UGC.UGInterpolationMethod.Bilinear;
                if (value == RasterizationInterpolationMethod.Proximity)
                {
                    interpolationMethod = UGC.UGInterpolationMethod.Proximity;
                }
                else if (value == RasterizationInterpolationMethod.Bilinear)
                {
                    interpolationMethod = UGC.UGInterpolationMethod.Bilinear;
                }
                // The native setter takes the enum as an int.
                Module1.SetInterpolationMethod(m_pUGCacheBuilder, (int)interpolationMethod);
            }
        }

        /// <summary>
        /// 获取或设置切片处理线程数。
        /// </summary>
        public uint ProcessThreadsCount
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                return Module1.GetProcessThreadsCount(m_pUGCacheBuilder);
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                // Passed to the native builder unchanged, with no range check on this side.
                Module1.SetProcessThreadsCount(m_pUGCacheBuilder, value);
            }

        }

        /// <summary>
        /// 获取或设置是否使用已有金字塔。
        /// </summary>
        public bool IsUsePyramid
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                // The native flag is a byte: any nonzero value reads as true, and the setter
                // writes 1 or 0.
                return Module1.GetUsePyramid(m_pUGCacheBuilder) == 0 ? false : true;
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                Module1.SetUsePyramid(m_pUGCacheBuilder, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置进行体渲染时所采用的最大射线前进步数。
        /// </summary>
        public double VoxelMax
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetVoxelMax(m_pUGCacheBuilder);
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // Passed through unchanged; VoxelMax and VoxelMin are each set on their own.
                Module1.SetVoxelMax(m_pUGCacheBuilder, value);
            }
        }

        /// <summary>
        /// 获取或设置进行体渲染时所采用的最小射线前进步数。
        /// </summary>
        public double VoxelMin
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetVoxelMin(m_pUGCacheBuilder);
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                Module1.SetVoxelMin(m_pUGCacheBuilder, value);
            }
        }

        /// <summary>
        /// 指定是否构建细节层次模型
        /// </summary>
        public bool IsLODBuild
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                // Same byte convention as IsUsePyramid: nonzero reads as true.
                return Module1.GetLODBuild(m_pUGCacheBuilder) == 0 ? false : true;
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("OSGBVolumeCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                Module1.SetLODBuild(m_pUGCacheBuilder, (byte)(value ? 1 : 0));
            }
        }
    }
}
