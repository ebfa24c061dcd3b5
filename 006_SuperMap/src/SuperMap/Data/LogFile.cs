using System.Runtime.CompilerServices;
using System.Security;
namespace SuperMap.Data
{
	/// <summary>
	/// LogFile类是日志文件，记录整个数据引擎，特别是引擎C++内核的调试记录，程序执行记录以及交易记录等，以便对数据引擎的异常进行前向捕获和跟踪。
	/// </summary>
	/// <remarks>
	/// <para>
	/// LogFile类中提供了一系列与日志记录相关的静态属性和方法，通过LogFile类，可以捕获并记录程序的执行状况，有利于程序错误的排查和定位。一般的应用中，捕获和记录的内容包括交易数据、系统事件等。
	/// </para>
	/// <para>
	/// 日志文件记录分为5种类型，分别对应枚举类型<see cref="SuperMap.Data.LogLevel"/>才成员， 即Off、Fatal、Warn、Info和Debug。
	/// </para>
	/// <para>
	/// 日志文件命名规则如下：
	/// 移动平台默认日志文件位置为：
	/// iphone device  Games/Files/Log/iphone_SMUGC_log.txt
	/// android device  /mnt/sdcard/iWorksMobile/Log/android_SMUGC_log.txt 
	/// Windows PC 默认是放程序执行的路径下，文件名为：win_SMUGC_log.txt
	/// linux PC 默认日志文件位置为：/tmp/linux_SMUGC_log.txt
	/// </para>
	/// <para>
	/// 不同系统的日志文件命名为：/PlatformName_SMUGC_log.txt
	/// </para>
	/// <para>
	/// 日志文件的大小上限按照字节计算，可通过LogFile类的<see cref="SuperMap.Data.LogFile.MaxSize"/>属性设置，默认值为-1，表示日志文件的大小不受限制。
	/// 为了避免日志文件的达到系统允许的最大值，日志文件可以设置按时间来进行分割。
	/// 不会覆盖原有日志，文件名按照 平台名_时间码_SMUGC_log.txt 命名。
	/// 平台名只包含windows,android,iphone,linux。
	/// 时间码格式是YYYYMMdd_hhmmss ，根据时间精度的不同可以分为年，月，日，时等。文件名中 只变化最小的时间精度值。
	/// 例如iPhone平台按天分割文件名为：
	/// iphone_20110913_SMUGC_log.txt
	/// iphone_20110914_SMUGC_log.txt
	/// iphone_20110915_SMUGC_log.txt
	/// iphone_20110916_SMUGC_log.txt
	/// 例如iPhone平台按小时分割文件名为：
	/// iphone_20110913_17_SMUGC_log.txt
	/// iphone_20110913_18_SMUGC_log.txt
	/// iphone_20110913_19_SMUGC_log.txt
	/// iphone_20110913_20_SMUGC_log.txt
	/// </para>
	/// </remarks>
	public static partial class LogFile
	{
		private static unsafe UGC.UGLogFile* m_pUGLogFile;

		private static string m_logFileDir;

		private static LogTimeInterval m_timeInterval;

        /// <summary>
        /// 静态构造函数
        /// </summary>
		static unsafe LogFile()
		{
			// The log file is a single engine-wide native instance; these defaults run once,
			// before any static member is first used.
			LogFile.m_pUGLogFile = NativeMethods.GetLogFileInstance();
			NativeMethods.InitializeLogFile(LogFile.m_pUGLogFile, 0);
			// Debug is the most verbose level, so everything is logged until a caller lowers it.
			LogFile.Level = LogLevel.Debug;
			LogFile.m_logFileDir = string.Empty;
			// -1 means the log size is unlimited.
			LogFile.MaxSize = -1;
			// None means the log is never split by time.
			LogFile.TimeInterval = LogTimeInterval.None;
		}
	}
}
