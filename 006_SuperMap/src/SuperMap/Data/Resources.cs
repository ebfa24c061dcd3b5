/*
 * Wraps a native resources object and the fill, marker and line symbol libraries tied to it. The
 * handle comes from a native pointer passed to CreateUGCManagedInstance and is exposed as
 * ugcHandle. ClearHandle drops the pointer and cascades to each library. Reset instead asks each
 * library to rebuild its cached wrappers.
 */
using System;
using System.Runtime.InteropServices;
namespace SuperMap.Data
{
	public partial class Resources : IDisposable
	{
		/// <summary>
		/// Native object this wrapper reads and writes. ClearHandle sets it to null.
		/// </summary>
		private unsafe UGC.UGResources* m_pUGResources;
		/// <summary>
		/// Gates Dispose(): the constructor sets it to false, and with it false __dispose throws
		/// InvalidOperationException instead of releasing anything.
		/// </summary>
		private bool m_isDisposable;
		private SymbolFillLibrary m_fillLib;
		private SymbolMarkerLibrary m_markerLib;
		private SymbolLineLibrary m_lineLib;
		private Workspace m_workspace;
		private unsafe Resources(UGC.UGResources* pResources, Workspace workspace)
		{
			this.m_isDisposable = false;
			this.m_workspace = workspace;
			this.m_pUGResources = pResources;
			this.InitializeResources();
		}
		internal unsafe UGC.UGResources* ugcHandle
		{
			get
			{
				return this.m_pUGResources;
			}
		}
		/// <summary>
		/// After this runs, each library is detached and set to null, so a later Reset would hit a
		/// null library.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			this.m_pUGResources = null;
			SymbolFillLibrary fillLib = this.m_fillLib;
			if (null != fillLib)
			{
				fillLib.ClearHandle();
				this.m_fillLib = null;
			}
			SymbolMarkerLibrary markerLib = this.m_markerLib;
			if (null != markerLib)
			{
				markerLib.ClearHandle();
				this.m_markerLib = null;
			}
			SymbolLineLibrary lineLib = this.m_lineLib;
			if (null != lineLib)
			{
				lineLib.ClearHandle();
				this.m_lineLib = null;
			}
		}
		/// <summary>
		/// Expects all three libraries to be present. Each one discards its cached symbols and
		/// groups and re-reads them from native state.
		/// </summary>
		internal void Reset()
		{
			this.m_fillLib.ResetLibrary();
			this.m_markerLib.ResetLibrary();
			this.m_lineLib.ResetLibrary();
		}
		internal static unsafe Resources CreateUGCManagedInstance(UGC.UGResources* pResources, Workspace workspace)
		{
			return new Resources(pResources, workspace);
		}
		internal unsafe bool IsModified
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				// The native flag is a number, and any nonzero value counts as modified.
				if (Module1.Resources_GetIsModified(this.m_pUGResources) == 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.Resources_SetIsModified(this.m_pUGResources, (byte)(value ? 1 : 0));
			}
		}
		private void __dispose()
		{
			if (!this.m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
			this.__finalize();
		}
		/// <summary>
		/// Called with true from Dispose(), so that path passes the m_isDisposable check first. The
		/// false path goes straight to __finalize.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.__dispose();
			}
			else
			{
				this.__finalize();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
