using System;

namespace SuperMap.Data
{
	/// <summary>
	/// 崩溃的产生事件调用句柄
	/// </summary>
	public delegate void DumpingEventHandler(object sender, DumpingEventArgs e);

	/// <summary>
	/// 崩溃的产生事件参数
	/// </summary>
	public class DumpingEventArgs : EventArgs
	{
		/// <summary>
		/// <para>
		/// 生成崩溃时的转储文件
		/// </para>
        /// <para>
        /// 如果为 true，则在产生崩溃的时候生成 dmp 格式的转储文件保存到程序的当前目录下；否则不生成转储文件。
        /// </para>
		/// </summary>
		private bool m_isDumpToFile;
		/// <summary>
		/// 转储文件路径
		/// </summary>
		private string m_pDumpFileDir = null;
		/// <summary>
		/// 转储文件名
		/// </summary>
		private string m_pDumpFileID = null;
		/// <summary>
		/// 产生崩溃的信息
		/// </summary>
		private string m_pCrashInfo = null;
		/// <summary>
		/// 导致崩溃的源文件名
		/// </summary>
		private string m_pCrashFile = null;
		/// <summary>
		/// 导致崩溃的函数名
		/// </summary>
		private string m_pCrashFunc = null;
		/// <summary>
		/// 导致崩溃的源文件中的行数
		/// </summary>
		private int m_nCrashLine = 0;
		/// <summary>
		/// 崩溃的类型
		/// </summary>
		private int m_nCrashType = 0;

		/// <summary>
		/// Dumping 事件的参数的构造方法。
		/// </summary>
		/// <param name="pDumpFileDir"> 转储文件路径。</param>
        /// <param name="pDumpFileID"> 转储文件名Id。</param>
        /// <param name="pCrashInfo"> 产生崩溃的信息。</param>
		/// <param name="pCrashFile"> 导致崩溃的源文件名。</param>
		/// <param name="pCrashFunc"> 导致崩溃的函数名。</param>
		/// <param name="nCrashLine"> 导致崩溃的源文件中的行数。</param>
		/// <param name="nCrashType"> 崩溃的类型。</param>
		public DumpingEventArgs(string pDumpFileDir,
								string pDumpFileID,
								string pCrashInfo,
								string pCrashFile,
								string pCrashFunc,
								int nCrashLine,
								int nCrashType)
		{
			// A dump is requested by default. A Dumping handler must set IsDumpToFile to false to
			// suppress the file, and it has to do so before the handler returns, since the value
			// is read afterwards.
			m_isDumpToFile = true;
			m_pDumpFileDir = pDumpFileDir;
			m_pDumpFileID = pDumpFileID;
			m_pCrashInfo = pCrashInfo;
			m_pCrashFile = pCrashFile;
			m_pCrashFunc = pCrashFunc;
			// The line number and crash type are stored exactly as received. Zero is the default
			// when the crash source gives no line.
			m_nCrashLine = nCrashLine;
			m_nCrashType = nCrashType;
		}

        /// <summary>
        /// <para>
        /// 获取或设置是否在产生崩溃的时候生成转储文件。
        /// </para>
        /// <para>
        /// 如果为 true，则在产生崩溃的时候生成 dmp 格式的转储文件保存到程序的当前目录下。否则不生成转储文件。
        /// </para>
        /// </summary>
		public bool IsDumpToFile
		{
			get
			{
				return m_isDumpToFile;
			}
			set
			{
				// This is the only writable member of the args. It is the channel through which a
				// Dumping subscriber answers back.
				m_isDumpToFile = value;
			}
		}

		/// <summary>
        /// <para>
        /// 获取生成崩溃时的转储文件路径。
        /// </para>
		/// </summary>
		public string DumpFileDir
		{
			get
			{
				// The directory may be null if the crash source supplied none.
				return m_pDumpFileDir;
			}
		}

		/// <summary>
        /// <para>
        /// 获取生成崩溃时的转储文件名。
        /// </para>
		/// </summary>
		public string DumpFileID
		{
			get
			{
				return m_pDumpFileID;
			}
		}

		/// <summary>
        /// <para>
        /// 获取产生崩溃的信息。
        /// </para>
		/// </summary>
		public string CrashInfo
		{
			get
			{
				return m_pCrashInfo;
			}
		}

		/// <summary>
        /// <para>
        /// 获取导致崩溃的源文件名。
        /// </para>
		/// </summary>
		public string CrashFile
		{
			get
			{
				return m_pCrashFile;
			}
		}

		/// <summary>
        /// <para>
        /// 获取导致崩溃的函数名。
        /// </para>
		/// </summary>
		public string CrashFunc
		{
			get
			{
				return m_pCrashFunc;
			}
		}

		/// <summary>
        /// <para>
        /// 获取导致崩溃的源文件中的行数。
        /// </para>
		/// </summary>
		public int CrashLine
		{
			get
			{
				return m_nCrashLine;
			}
		}

		/// <summary>
        /// <para>
        /// 获取崩溃的类型。
        /// </para>
		/// </summary>
		public int CrashType
		{
			get
			{
				return m_nCrashType;
			}
		}
	}

    /// <summary>
    /// 产生崩溃后事件调用句柄
    /// </summary>
    public delegate void DumpedEventHandler(object sender, DumpedEventArgs e);

    /// <summary>
    /// 产生崩溃后事件参数
    /// </summary>
    public class DumpedEventArgs : EventArgs
    {
        /// <summary>
        /// 崩溃是否已被处理
        /// </summary>
        private bool m_isHandled;
        /// <summary>
        /// 转储文件路径
        /// </summary>
        private string m_pDumpFileDir = null;
        /// <summary>
        /// 转储文件名
        /// </summary>
        private string m_pDumpFileID = null;
        /// <summary>
        /// 产生崩溃的信息
        /// </summary>
        private string m_pCrashInfo = null;
        /// <summary>
        /// 导致崩溃的源文件名
        /// </summary>
        private string m_pCrashFile = null;
        /// <summary>
        /// 导致崩溃的函数名
        /// </summary>
        private string m_pCrashFunc = null;
        /// <summary>
        /// 导致崩溃的源文件中的行数
        /// </summary>
        private int m_nCrashLine = 0;
        /// <summary>
        /// 崩溃的类型
        /// </summary>
        private int m_nCrashType = 0;
        /// <summary>
        /// 是否生成了转储文件
        /// </summary>
        private bool m_isDumped = false;

        /// <summary>
        /// Dumped 事件的参数的构造方法。
        /// </summary>
        /// <param name="pDumpFileDir"> 转储文件路径。</param>
        /// <param name="pDumpFileID"> 转储文件名Id。</param>
        /// <param name="pCrashInfo"> 产生崩溃的信息。</param>
        /// <param name="pCrashFile"> 导致崩溃的源文件名。</param>
        /// <param name="pCrashFunc"> 导致崩溃的函数名。</param>
        /// <param name="nCrashLine"> 导致崩溃的源文件中的行数。</param>
        /// <param name="nCrashType"> 崩溃的类型。</param>
        /// <param name="isDumped"> 是否生成了转储文件。</param>
        public DumpedEventArgs(string pDumpFileDir,
                                string pDumpFileID,
                                string pCrashInfo,
                                string pCrashFile,
                                string pCrashFunc,
                                int nCrashLine,
                                int nCrashType,
                                bool isDumped)
        {
            // The crash starts out marked as handled. A Dumped subscriber must set IsHandled to
            // false to report otherwise.
            m_isHandled = true;
            m_pDumpFileDir = pDumpFileDir;
            m_pDumpFileID = pDumpFileID;
            m_pCrashInfo = pCrashInfo;
            m_pCrashFile = pCrashFile;
            m_pCrashFunc = pCrashFunc;
            // The line and type mirror the Dumping args, so both events describe the same crash
            // with the same values.
            m_nCrashLine = nCrashLine;
            m_nCrashType = nCrashType;
            // IsDumped records whether a file was actually written. It can be false even though
            // the dump directory and ID are filled in, so check it before opening the file.
            m_isDumped = isDumped;
        }

        /// <summary>
        /// <para>
        /// 获取或设置崩溃是否已被处理。
        /// </para>
        /// </summary>
        public bool IsHandled
        {
            get
            {
                return m_isHandled;
            }
            set
            {
                // Like IsDumpToFile, this setter exists so the handler's decision can be read back
                // after the event is raised.
                m_isHandled = value;
            }
        }

        /// <summary>
        /// <para>
        /// 获取生成崩溃时的转储文件路径。
        /// </para>
        /// </summary>
        public string DumpFileDir
        {
            get
            {
                // This holds the same directory value as the Dumping event for the same crash.
                return m_pDumpFileDir;
            }
        }

        /// <summary>
        /// <para>
        /// 获取生成崩溃时的转储文件名。
        /// </para>
        /// </summary>
        public string DumpFileID
        {
            get
            {
                return m_pDumpFileID;
            }
        }

        /// <summary>
        /// <para>
        /// 获取产生崩溃的信息。
        /// </para>
        /// </summary>
        public string CrashInfo
        {
            get
            {
                return m_pCrashInfo;
            }
        }

        /// <summary>
        /// <para>
        /// 获取导致崩溃的源文件名。
        /// </para>
        /// </summary>
        public string CrashFile
        {
            get
            {
                return m_pCrashFile;
            }
        }

        /// <summary>
        /// <para>
        /// 获取导致崩溃的函数名。
        /// </para>
        /// </summary>
        public string CrashFunc
        {
            get
            {
                return m_pCrashFunc;
            }
        }

        /// <summary>
        /// <para>
        /// 获取导致崩溃的源文件中的行数。
        /// </para>
        /// </summary>
        public int CrashLine
        {
            get
            {
                return m_nCrashLine;
            }
        }

        /// <summary>
        /// <para>
        /// 获取崩溃的类型。
        /// </para>
        /// </summary>
        public int CrashType
        {
            get
            {
                return m_nCrashType;
            }
        }

        /// <summary>
        /// 是否生成了转储文件
        /// </summary>
        public bool IsDumped
        {
            get 
            {
                return m_isDumped;
            }
        }
    }
}
