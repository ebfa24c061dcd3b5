/*
 * Owns one native geo action. The constructor allocates a small native block, builds the action in
 * it through CreateObject and keeps the pointer, which derived actions may replace. ActionType
 * reads the native type and converts it. Disposal destroys the native object, frees its block and
 * nulls the pointer.
 */
namespace SuperMap.Data
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal class RelatedObjectAction : IDisposable
	{
		/// <summary>
		/// If the allocation returns null, the pointer stays null and ActionType then throws
		/// ObjectDisposedException.
		/// </summary>
		public unsafe RelatedObjectAction()
		{
			UGC.UGGeoAction* pGeoAction = (UGC.UGGeoAction*)Module1.@new(4);
			bool constructed = false;
			UGC.UGGeoAction* pAction;
			try
			{
				if (pGeoAction != null)
				{
					pAction = UGC.UGGeoAction.UGGeoActionTool.CreateObject(pGeoAction);
					constructed = true;
				}
				else
				{
					pAction = null;
					constructed = true;
				}
			}
			finally
			{
				// Frees the raw block only when CreateObject threw before constructed was set.
				if (!constructed)
				{
					Module1.delete(pGeoAction);
				}
			}
			this.m_pGeoAction = pAction;
		}

		private unsafe void Dispose_Unmanaged_Resources()
		{
			UGC.UGGeoAction* pGeoAction = this.m_pGeoAction;
			// The object is destroyed before its memory is freed. Nulling the field makes a second
			// disposal a no-op.
			if (pGeoAction != null)
			{
				UGC.UGGeoAction* pAction = pGeoAction;
				UGC.UGGeoAction.UGGeoActionTool.DeleteObject(pAction);
				Module1.delete(pAction);
				this.m_pGeoAction = null;
			}
		}

		public unsafe RelatedObjectActionType ActionType
		{
			get
			{
				UGC.UGGeoAction* pGeoAction = this.m_pGeoAction;
				if (pGeoAction == null)
				{
					throw new ObjectDisposedException("RelatedObjectAction", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else
				{
					return RelatedObjectActionTypeConvertor.ToRelatedObjectActionType(UGC.UGGeoAction.GetActionTypeByMAP(pGeoAction));
				}
			}
		}

		/// <summary>
		/// Raw pointer for other wrappers in the assembly; it is null once disposed.
		/// </summary>
		internal unsafe UGC.UGGeoAction* ugcHandle
		{
			get
			{
				return this.m_pGeoAction;
			}
		}

		private void Dispose_Managed_Resources()
		{
			Dispose_Unmanaged_Resources();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Dispose_Managed_Resources();
				return;
			}
			Dispose_Unmanaged_Resources();
		}

		private protected unsafe UGC.UGGeoAction* m_pGeoAction;
	}
}
