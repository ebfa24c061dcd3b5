using System;

namespace SuperMap.Data
{
	public partial class Resources
	{
		/// <summary>Resources of their own, with three empty symbol libraries; disposable.</summary>
		public unsafe Resources()
		{
			this.m_isDisposable = true;
			this.m_workspace = null;
			this.m_pUGResources = UGC.UGResources.New();
			this.InitializeResources();
		}

		private unsafe void InitializeResources()
		{
			this.m_markerLib = new SymbolMarkerLibrary(UGC.UGResources.GetMarkerLibrary(this.m_pUGResources));
			this.m_lineLib = new SymbolLineLibrary(UGC.UGResources.GetLineLibrary(this.m_pUGResources));
			this.m_fillLib = new SymbolFillLibrary(UGC.UGResources.GetFillLibrary(this.m_pUGResources));
			this.m_markerLib.Resources = this;
			this.m_lineLib.Resources = this;
			this.m_fillLib.Resources = this;
		}

		private unsafe void CheckHandle()
		{
			if (this.m_pUGResources == null)
			{
				throw new ObjectDisposedException("Resources", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
		}

		public SymbolMarkerLibrary MarkerLibrary
		{
			get
			{
				this.CheckHandle();
				return this.m_markerLib;
			}
		}

		public SymbolLineLibrary LineLibrary
		{
			get
			{
				this.CheckHandle();
				return this.m_lineLib;
			}
		}

		public SymbolFillLibrary FillLibrary
		{
			get
			{
				this.CheckHandle();
				return this.m_fillLib;
			}
		}

		/// <summary>The workspace these resources belong to; null for resources of their own.</summary>
		public Workspace Workspace
		{
			get
			{
				this.CheckHandle();
				return this.m_workspace;
			}
		}

		/// <summary>Makes this marker library a copy of the other resources' one.</summary>
		public unsafe void ResetMarkerLibrary(Resources resources)
		{
			this.CheckHandle();
			UGC.UGResources.CopyMarkerLibrary(this.m_pUGResources, resources.ugcHandle);
			this.m_markerLib.ResetLibrary();
		}

		public unsafe void ResetLineLibrary(Resources resources)
		{
			this.CheckHandle();
			UGC.UGResources.CopyLineLibrary(this.m_pUGResources, resources.ugcHandle);
			this.m_lineLib.ResetLibrary();
		}

		public unsafe void ResetFillLibrary(Resources resources)
		{
			this.CheckHandle();
			UGC.UGResources.CopyFillLibrary(this.m_pUGResources, resources.ugcHandle);
			this.m_fillLib.ResetLibrary();
		}

		/// <summary>
		/// Detaches the three libraries, then frees the native resources when this object owns
		/// them.
		/// </summary>
		private unsafe void __finalize()
		{
			UGC.UGResources* pResources = this.m_pUGResources;
			bool owned = this.m_isDisposable;
			this.ClearHandle();
			if (owned && pResources != null)
			{
				Module1.delete(pResources);
			}
		}

		~Resources()
		{
			this.Dispose(false);
		}
	}
}
