/*
 * Holds one cancel flag for a delete-all event that handlers can read and overwrite; the MarshalAs
 * U1 attributes pass the bool across native interop as one byte, not the default four-byte form.
 */
using System.Runtime.InteropServices;
using System;

namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a DatasetsDeletingAllEventArgs.
	/// </summary>
	public delegate void DatasetsDeletingAllEventHandler(object sender, DatasetsDeletingAllEventArgs e);

	public class DatasetsDeletingAllEventArgs : EventArgs
	{
        private bool m_cancel;

        /// <summary>
        /// The caller supplies the starting value, so the flag need not begin false.
        /// </summary>
        public DatasetsDeletingAllEventArgs([MarshalAs(UnmanagedType.U1)]  bool cancel)
		{
            m_cancel = cancel;
		}

		public bool Cancel {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
				return m_cancel;
			}
            [param: MarshalAs(UnmanagedType.U1)]
            set {
				m_cancel = value;
			}
		}
	}
}
