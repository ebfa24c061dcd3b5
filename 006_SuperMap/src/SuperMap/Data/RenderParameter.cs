/*
 * Links a native scene to the shared Root3D render handle and undoes that link on disposal.
 * Disposal releases m_Handle from Root3D, restores m_poldUGScene3D as the active scene and
 * disposes the held UserControl.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Data
{
	internal class RenderParameter : IDisposable
	{
		private unsafe UGC.UGScene3D* m_poldUGScene3D;

		private unsafe UGC.UGScene3D* m_pUGScene3D;

		private static RenderParameter sm_singleInstance;

		private UserControl m_userControl;

		private int m_Handle;

		public unsafe UGC.UGRenderParameter* ugcHandle
		{
			get
			{
				// Looked up from m_pUGScene3D on every read, so the result is never cached.
				return UGContainer.GetRenderParameter(m_pUGScene3D);
			}
		}

		static RenderParameter()
		{
		}

		private void InternalDispose()
		{
			InternalDisposeUngc();
		}

		private unsafe void InternalDisposeUngc()
		{
			UGContainer.Root3DReleaseHandle((UGC.UGRoot3D*)Root3D.SingleInstance.ugcHandle, m_Handle);
			UGContainer.Root3DSetScene((UGC.UGRoot3D*)Root3D.SingleInstance.ugcHandle, m_poldUGScene3D);
			UserControl userControl = m_userControl;
			if (userControl != null)
			{
				((IDisposable)userControl).Dispose();
				m_userControl = null;
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Both paths run the same native cleanup, so finalization also restores the old scene.
			if (disposing)
			{
				InternalDispose();
				return;
			}
			InternalDisposeUngc();
		}

		~RenderParameter()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
