/*
 * Process-wide settings are exposed as static members, most of which pass straight through to
 * native functions reached via Module1. Native integer or byte flags become bools by testing for
 * nonzero, and bools go back as 1 or 0. The two equal-zero precisions are the exception: they live
 * only in managed static fields. Crash notifications arrive through the internal OnDumping and
 * OnDumped methods, which forward the prepared DumpingEventArgs or DumpedEventArgs to the static
 * Dumping and Dumped events. Only OMPNumThreads and AnalystMemorySize check their input or report
 * a failed set.
 */
using System;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>
    /// 全局环境类。
    /// </para>
    /// <para>
    /// 该类主要提供了用于对各种全局环境变量进行设置的方法，如最大等于零精度、最小等于零精度等。
    /// </para>
    /// </summary>
    public static partial class Environment
    {
        /// <summary>
        /// Backs MaxEqualZeroPrecision. Neither accessor validates or reaches native code, so a
        /// negative, zero or NaN value is stored and returned exactly as given.
        /// </summary>
        private static double m_maxEqualZeroPrecision;
        private static double m_minEqualZeroPrecision;
        private static bool m_customMapRatioEnabled;
        private static double m_customMapRatioX;
        private static double m_customMapRatioY;

        /// <summary>
        /// <para>
        /// 获取环境变量的日志是否可用。
        /// </para>
        /// </summary>
        internal static bool GetLogEnabled()
        {
            // The native logger is fetched anew on each call, and any nonzero status counts as
            // enabled.
            return Module1.Log_GetIsEnabled(Module1.GetLogger()) != 0;
        }

        /// <summary>
        /// 引发 Dumping 事件。
        /// </summary>
        /// <param name="args"> 事件参数。包含转储文件与崩溃的信息。</param>
        internal static void OnDumping(DumpingEventArgs args)
        {
            // An event with no subscribers is null, and invoking it would throw
            // NullReferenceException. The sender is null because the event belongs to a static
            // class. The args object is the caller's own instance, so a handler that changes
            // IsDumpToFile changes what the caller reads back once this returns.
            if (Dumping != null)
            {
                Dumping(null, args);
            }
        }

        /// <summary>
        /// 引发 Dumped 事件。
        /// </summary>
        /// <param name="args"> 事件参数。包含转储文件与崩溃的信息。</param>
        internal static void OnDumped(DumpedEventArgs args)
        {
            // Same null guard as OnDumping. Handlers receive the caller's DumpedEventArgs, so a
            // handler setting IsHandled to false is visible to the caller afterwards.
            if (Dumped != null)
            {
                Dumped(null, args);
            }
        }

        /// <summary>
        /// 检查当前平台支持 CUDA 的能力。
        /// </summary>
        /// <returns> CUDA 能力。</returns>
        public static CUDACapability CheckCUDACapability()
        {
            // The native capability code is mapped to the managed CUDACapability enum by
            // Convertor.
            return Convertor.ToCUDACapability(Module1.GetCUDACapability());
        }

        /// <summary>
        /// 检查当前平台支持 OpenCL 的能力。
        /// </summary>
        /// <returns> OpenCL 能力。</returns>
        public static OpenCLCapability CheckOpenCLCapability()
        {
            return Convertor.ToOpenCLCapability(Module1.GetOpenCLCapability());
        }

        /// <summary>
        /// 获取当前是否使用 Unicode 版本。
        /// </summary>
        public static bool IsUnicodeVersion
        {
            get
            {
                // Any nonzero native result means the Unicode build.
                return Module1.GetIsUnicodeVersion() != 0;
            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置 SDK 内部使用 OpenMP 计算并行计算的线程数。
        /// </para>
        /// </summary>
        public static int OMPNumThreads
        {
            get
            {
                // Nothing is cached: the native OpenMP object is fetched and queried on every
                // read.
                return Module1.OMP_GetNumThreads(Module1.GetOMP());
            }
            set
            {
                // The accepted range is 1 to 16 inclusive. For example, 0 or -2 fails with the
                // CannotLessOrEqualsZero message, 17 fails with ArgumentOutOfRange, and 16 passes.
                // Both failures are ArgumentException naming "value", and neither reaches native
                // code.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "value");
                }
                if (value > 16)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange), "value");
                }

                // Runs only after both range checks pass. The third argument is fixed at 0.
                Module1.OMP_SetNumThreads(Module1.GetOMP(), value, 0);
            }
        }

        /// <summary>
        /// <para>
        /// 最大可以等于零的精度。该精度被用于判断待比较的两个值是否相等的精度。
        /// </para>
        /// <para>
        /// 如果两个值的差的绝对值小于等于该属性的值，就认为这两个值是相等的。
        /// </para>
        /// </summary>
        public static double MaxEqualZeroPrecision
        {
            get
            {
                return m_maxEqualZeroPrecision;
            }
            set
            {
                m_maxEqualZeroPrecision = value;
            }
        }

        /// <summary>
        /// <para>
        /// 最小可以等于零的精度。该精度被用于判断待比较的两个值是否相等的精度。
        /// </para>
        /// <para>
        /// 如果两个值的差的绝对值小于该属性的值，就认为这两个值是相等的。
        /// </para>
        /// </summary>
        public static double MinEqualZeroPrecision
        {
            get
            {
                return m_minEqualZeroPrecision;
            }
            set
            {
                // Stored without any range check, the same as MaxEqualZeroPrecision.
                m_minEqualZeroPrecision = value;
            }
        }

        /// <summary>
        /// 获取默认的最大相等误差。
        /// </summary>
        public static readonly double DefaultMaxEqualZeroPrecision;

        /// <summary>
        /// 获取默认的最小相等误差。
        /// </summary>
        public static readonly double DefaultMinEqualZeroPrecision;

        /// <summary>
        /// <para>
        /// 指定或获取用户定义的地图比例尺是否可用。
        /// </para>
        /// <para>
        /// 如果为 true，矢量地图的绘制根据地图渲染后端计算当前状态下地图的比例尺，根据 CustomMapRatioX 和 CustomMapRatioY 的值进行调整，
        /// 绘制的结果的比例尺为设置的比例尺。如果为 false，按照实际比例尺进行绘制。
        /// </para>
        /// </summary>
        [System.Obsolete]
        public static bool CustomMapRatioEnabled
        {
            get
            {
                // Nonzero native flag means enabled. The setter uses Convert.ToByte, which turns
                // true into 1 and false into 0.
                return Module1.GetIsCustomMapRatioEnabled() != 0; ;
            }
            set
            {
                Module1.SetIsCustomMapRatioEnabled(System.Convert.ToByte(value));
            }
        }

        /// <summary>
        /// 获取用户定义的地图比例尺 X 的值。
        /// </summary>
        [System.Obsolete]
        public static double CustomMapRatioX
        {
            get
            {
                // Read from native code on every call. This property has no setter.
                return Module1.GetCustomMapRatioX();
            }
        }

        /// <summary>
        /// 获取用户定义的地图比例尺 Y 的值。
        /// </summary>
        [System.Obsolete]
        public static double CustomMapRatioY
        {
            get
            {
                return Module1.GetCustomMapRatioY();
            }
        }

        /// <summary>
        /// <para>
        /// 指定或获取用户定义的图像分辨率是否可用。
        /// </para>
        /// <para>
        /// 如果为 true，矢量地图的绘制根据地图渲染后端计算当前状态下地图的比例尺，根据 CustomDPIX 和 CustomDPIY 的值进行调整，
        /// 绘制的结果的分辨率为设置的分辨率。如果为 false，按照系统配置的分辨率进行绘制。
        /// </para>
        /// </summary>
        public static bool CustomDPIEnabled
        {
            get
            {
                // Uses the same native get and set calls as CustomMapRatioEnabled, so switching
                // either property changes what both report.
                return Module1.GetIsCustomMapRatioEnabled() != 0;
            }
            set
            {
                Module1.SetIsCustomMapRatioEnabled(System.Convert.ToByte(value));
            }
        }

        /// <summary>
        /// <para>
        /// 系统定义的图像分辨率，单位为DPI
        /// </para>
        /// </summary>
        public static double SystemDPI
        {
            get
            {
                return Module1.GetSystemDPI();
            }
            set
            {
                // Passed to native code without validation.
                Module1.SetSystemDPI(value);
            }
        }

        /// <summary>
        /// 获取用户定义的图像分辨率 X 的值，单位为 DPI。
        /// </summary>
        [System.Obsolete]
        public static double CustomDPIX
        {
            get
            {
                double m_dbCustomMapRatioX = Module1.GetCustomMapRatioX();

                // The DPI is derived by multiplying the native ratio by 25.4. For example, a ratio
                // of 3.78 gives 96.012.
                return m_dbCustomMapRatioX * 25.4;
            }
        }

        /// <summary>
        /// 获取用户定义的图像分辨率 Y 的值，单位为 DPI。
        /// </summary>
        [System.Obsolete]
        public static double CustomDPIY
        {
            get
            {
                double m_dbCustomMapRatioY = Module1.GetCustomMapRatioY();

                // Same 25.4 factor as CustomDPIX, applied to the Y ratio.
                return m_dbCustomMapRatioY * 25.4;
            }
        }

        /// <summary>
        /// 表示用户计算机中当前系统语言环境的字符集。
        /// </summary>
        public static Charset CurrentCharset
        {
            get
            {
                // The native charset code is translated into the managed Charset enum. The setter
                // translates back with ToOgdcCharset before storing, with a fixed second argument
                // of 1.
                return Module1.ToSuperMapCharset(Module1.GetCurrentCharset());
            }
            set
            {
                Module1.SetCurrentCharset(Module1.ToOgdcCharset(value), 1);
            }
        }

        /// <summary>
        /// 是否支持 ClearType。如果支持 ClearType, 可以将文字抗锯齿。
        /// </summary>
        [System.Obsolete]
        public static bool IsClearTypeSupported
        {
            get
            {
                // Always reports false, and the setter discards whatever value it is given.
                return false;
            }
            set
            {
            }
        }


        /// <summary>
        /// 分析服务最大占用内存设置
        /// </summary>
        public static long AnalystMemorySize
        {
            get
            {
                return Module1.AnalystMemory_GetSize(Module1.GetAnalystMemory());
            }
            set
            {
                // A zero return from native code means the size was rejected. That is surfaced as
                // ObjectsRuntimeException rather than ignored.
                if (Module1.AnalystMemory_SetSize(Module1.GetAnalystMemory(), value) == 0)
                {
                    throw new ObjectsRuntimeException(ResourceStrings.GetString(ResourceStrings.SettingAnalystMemorySizeFailed));
                }
            }
        }
        /// <summary>
        /// 是否开启了地图矢量符号横线
        /// </summary>
        public static bool IsMapInflated
        {
            get
            {
                // Nonzero means on. The setter sends 1 or 0 through Convert.ToByte, the pattern
                // every flag property below also follows.
                return Module1.GetIsMapInflated() != 0;
            }
            set
            {
                Module1.SetIsMapInflated(System.Convert.ToByte(value));
            }
        }

        /// <summary>
        /// 是否开启了 CUDA 计算。
        /// </summary>
        public static bool IsCUDAComputingEnabled
        {
            get
            {
                return Module1.GetIsCUDAComputingEnabled() != 0;
            }
            set
            {
                Module1.SetIsCUDAComputingEnabled(System.Convert.ToByte(value));
            }
        }

        /// <summary>
        /// 是否开启了 OpenCL 计算。
        /// </summary>
        public static bool IsOpenCLComputingEnabled
        {
            get
            {
                return Module1.GetIsOpenCLComputingEnabled() != 0;
            }
            set
            {
                Module1.SetIsOpenCLComputingEnabled(System.Convert.ToByte(value));
            }
        }

        /// <summary>
        /// 是否开启了 GPU 计算。
        /// </summary>
        public static bool IsHardwareAccelerationEnable
        {
            get
            {
                return Module1.GetIsHardwareAccelerationEnable() != 0;
            }
            set
            {
                Module1.SetIsHardwareAccelerationEnable(System.Convert.ToByte(value));
            }
        }

        /// <summary>
        /// MapControl的缓存大小
        /// </summary>
        public static int TileLayerBufferSize
        {
            get
            {
                // Tile buffer size and download thread count both pass straight to native code, so
                // zero or negative values go through unchecked.
                return Module1.GetTileLayerBufferSize();
            }
            set
            {
                Module1.SetTileLayerBufferSize(value);
            }
        }

        /// <summary>
        /// 地图控件在线地图资源下载线程数
        /// </summary>
        public static int TileLayerDownLoadThreadCount
        {
            get
            {
                return Module1.GetTileLayerDownLoadThreadCount();
            }
            set
            {
                Module1.SetTileLayerDownLoadThreadCount(value);
            }
        }

        /// <summary>
        /// 获取或设置 MaxStdIO 的值。
        /// </summary>
        public static int MaxStdIO
        {
            get
            {
                // MaxStdIO is read and written directly against native code, with no managed copy.
                return Module1.GetMaxStdIO();
            }
            set
            {
                Module1.SetMaxStdIO(value);
            }
        }

        /// <summary>
        /// 检测到崩溃事件，引发 Dumping 事件。
        /// </summary>
        public static event DumpingEventHandler Dumping;

        /// <summary>
        /// 崩溃转储完成事件，引发 Dumped 事件。
        /// </summary>
        public static event DumpedEventHandler Dumped;

        /// <summary>
        /// 当前环境的文化。
        /// </summary>
        public static unsafe string CurrentCulture
        {
            get
            {
                // The native culture value is converted to a managed string on each read. There is
                // no setter.
                return Convertor.ToString(Module1.GetCurrentCulture());
            }
        }

        /// <summary>
        /// 是否采用每进程一份日志文件的记录方式。若为true，则一个进程会对应生成一份日志文件。进程结束后日志文件将被删除；否则一天会生成一份日志文件。
        /// </summary>
        public static bool IsOneLogFilePerProcess
        {
            get
            {
                return Module1.Log_GetIsOneLogFilePerProcess(Module1.GetLogger()) != 0;
            }
            set
            {
                // The bool is mapped explicitly to byte 1 or 0 for the native logger.
                Module1.Log_SetIsOneLogFilePerProcess(Module1.GetLogger(), value ? (byte)1 : (byte)0);
            }
        }
    }
}
