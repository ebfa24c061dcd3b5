/*
 * Splits disposal of a Windows Forms timer by caller: an explicit Dispose runs the empty managed
 * cleanup, finalizer cleanup runs the unmanaged step, and either way the base timer is then
 * disposed with the same flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
namespace SuperMap.UI
{
	internal class TimerNotDisposable : System.Windows.Forms.Timer
	{
		// Methods
		public TimerNotDisposable(IContainer container)
            : base(container)
		{
		}

		/// <summary>
		/// Empty, so an explicit Dispose only releases the base timer.
		/// </summary>
		private void DisposeManaged()
		{
		}
		
        private void DisposeUnmanaged()
        {
            if (this != null)
            {
                ((IDisposable)this).Dispose();
            }
        }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// disposing is true for an explicit Dispose call and false for finalizer cleanup.
			if (disposing)
			{
				try
				{
					this.DisposeManaged();
				}
				finally
				{
					// Inside finally, so the base timer is released even if the cleanup step
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
