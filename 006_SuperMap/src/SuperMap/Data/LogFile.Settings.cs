namespace SuperMap.Data
{
	public static partial class LogFile
	{
		/// <summary>
		/// 日志记录的级别，默认为 Debug，记录所有信息。
		/// </summary>
		public static unsafe LogLevel Level
		{
			get
			{
				return Module1.ToSuperMapLogLevel(UGC.UGLogFile.GetLevel(m_pUGLogFile));
			}
			set
			{
				UGC.UGLogFile.SetLevel(m_pUGLogFile, Module1.ToUgcLogLevelType(value));
			}
		}

		/// <summary>
		/// 日志文件大小的上限，单位为字节；-1 表示不受限制。
		/// </summary>
		public static unsafe int MaxSize
		{
			get
			{
				return UGC.UGLogFile.GetMaxSize(m_pUGLogFile);
			}
			set
			{
				UGC.UGLogFile.SetMaxSize(m_pUGLogFile, value);
			}
		}

		/// <summary>
		/// 日志文件按时间分割的间隔；None 表示不分割。
		/// </summary>
		public static unsafe LogTimeInterval TimeInterval
		{
			get
			{
				return m_timeInterval;
			}
			set
			{
				// The getter returns only this cached value and never asks the engine. So the
				// engine is set first and the cache after; a native call that throws leaves the
				// old value in both.
				UGC.UGLogFile.SetTimeInterval(m_pUGLogFile, Module1.ToUgLogTimeInterval(value));
				m_timeInterval = value;
			}
		}
	}
}
