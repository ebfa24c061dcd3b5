using System;

namespace SuperMap.Data
{
	/// <summary>
	/// The data of a failed licence verification: the error code and its message.
	/// </summary>
	public class LicenseVerifyFailedEventArgs : EventArgs
	{
		private int m_errorCode;
		private string m_errorMessage;

		public LicenseVerifyFailedEventArgs(int errorCode, string errorMessage)
		{
			m_errorCode = errorCode;
			m_errorMessage = errorMessage;
		}

		public int ErrorCode
		{
			get { return m_errorCode; }
		}

		public string ErrorMessage
		{
			get { return m_errorMessage; }
		}
	}
}
