using System;

namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a SteppedEventArgs.
	/// </summary>
	public delegate void SteppedEventHandler(object sender, SteppedEventArgs e);

	/// <summary>
	/// SteppedEventArgs 类，事件 Stepped 参数 
	/// </summary>
	public class SteppedEventArgs : EventArgs
	{
		private int m_percent;
		private TimeSpan m_remainTime;
		private string m_title;
		private string m_message;
		private string m_senderMethodName;
		private bool m_cancel;

		/// <summary>
		/// 初始化 SteppedEventArgs 类的新实例。
		/// </summary>
		/// <param name="percent">完成百分比。</param>
		/// <param name="remainTime">剩余时间间隔。</param>
		/// <param name="title">出现进度条时的窗口标题。</param>
		/// <param name="message">进度框内显示的提示语。</param>
		/// <param name="senderMethodName">触发本事件的方法名，通常为执行耗时的主要方法。</param>
		/// <param name="cancel">取消操作。</param>
		public SteppedEventArgs(int percent, TimeSpan remainTime,string title,string message,string senderMethodName,bool cancel)
		{
			// Percent is not range checked, so values outside 0 to 100 pass through unchanged.
			this.m_percent = percent;
			this.m_remainTime = remainTime;
			this.m_title=title;
			this.m_message=message;
			this.m_senderMethodName=senderMethodName;
			this.m_cancel=cancel;
		}
        

        /// <summary>
        /// 初始化 SteppedEventArgs 类的新实例。
        /// </summary>
        /// <param name="percent">完成百分比。</param>
        /// <param name="remainTime">剩余时间间隔。</param>
        /// <param name="title">出现进度条时的窗口标题。</param>
        /// <param name="message">进度框内显示的提示语。</param>
        /// <param name="senderMethodName">触发本事件的方法名，通常为执行耗时的主要方法。</param>
        public SteppedEventArgs(int percent, TimeSpan remainTime, string title, string message, string senderMethodName)
        {
            // This overload leaves Cancel false until a handler sets it.
            this.m_percent = percent;
            this.m_remainTime = remainTime;
            this.m_title = title;
            this.m_message = message;
            this.m_senderMethodName = senderMethodName;

        }


        internal SteppedEventArgs(int percent, int nRemainTime, string title, string message, string senderMethodName)
        {
            // nRemainTime counts whole seconds: 90 gives 1 minute 30 seconds, and a negative count
            // gives a negative span.
            TimeSpan timeSpan = new TimeSpan(0, 0, nRemainTime);
            this.m_remainTime = timeSpan;
            this.m_percent = percent;
            this.m_title = title;
            this.m_message = message;
            this.m_senderMethodName = senderMethodName;
           
        }

		/// <summary>
		/// 返回操作完成的百分比。
		/// </summary>
		public int Percent
		{
			get
			{
				return this.m_percent;
			}
		}
		/// <summary>
		/// 返回操作剩余时间间隔。
		/// </summary>
		public TimeSpan RemainTime
		{
			get
			{
				return this.m_remainTime;
			}
		}

		/// <summary>
		/// 返回进度条标题。
		/// </summary>
		public string Title
		{
			get
			{
				return this.m_title;
			}
		}
		/// <summary>
		/// 返回进度框内的的提示文本。
		/// </summary>
		public string Message
		{
			get
			{
				return this.m_message;
			}
		}
		
		/// <summary>
		/// 返回触发本事件的方法名，通常为执行耗时的主要方法。
		/// </summary>
		public string SenderMethodName
		{
			get
			{
				return this.m_senderMethodName;
			}
		}
		/// <summary>
		/// 设置或返回布尔值表示是否取消后续操作。
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.m_cancel;
			}
			set
			{
				// Writable so that a handler's request to stop is seen by the raiser, which holds
				// the same instance.
				this.m_cancel = value;
			}
		}
	}
}
