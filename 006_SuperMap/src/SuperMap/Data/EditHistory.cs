/*
 * Wraps a native edit-history object, reached through the pointer m_pUGHistory, as a managed
 * undo/redo list. Every public member first treats a null pointer as disposed and throws
 * ObjectDisposedException. It then forwards to a SuperMap.Data.Module1 native call and turns any
 * nonzero result into true. Undo and Redo, in both forms, are refused while m_isBeginning is set,
 * and BatchEnd and BatchCancel clear that flag. Instances built by CreateUGCManagedInstance are
 * marked not disposable, so Dispose() on them throws instead of releasing the native object.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;


namespace SuperMap.Data
{
	public partial class EditHistory : IDisposable
	{
		/// <summary>
		/// Gates Dispose(true): while false, ReleaseManaged throws InvalidOperationException
		/// instead of releasing the native history.
		/// </summary>
		private bool m_isDisposable = false;
		/// <summary>
		/// While true, every Undo and Redo overload throws InvalidOperationException; BatchEnd and
		/// BatchCancel reset it to false.
		/// </summary>
		private bool m_isBeginning = false;
		/// <summary>
		/// Native history pointer; null means disposed, and every public member checks it before
		/// any native call.
		/// </summary>
		unsafe private UGC.UGDataHistory* m_pUGHistory;

		unsafe private EditHistory(UGC.UGDataHistory* pUGHistory)
		{
			m_pUGHistory = pUGHistory;
		}
		#region 属性

		internal unsafe UGC.UGDataHistory* ugcHandle
		{
			get { return m_pUGHistory; }
		}

		/// <summary>
		/// Drops the pointer without releasing it, so every later public member call throws
		/// ObjectDisposedException.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pUGHistory = null;
		}

		#endregion 属性

		#region 方法

		/// <summary>
		/// Wraps a pointer that this wrapper does not release; m_isDisposable is set false so a
		/// later Dispose() throws instead.
		/// </summary>
		internal static unsafe EditHistory CreateUGCManagedInstance(UGC.UGDataHistory* pUGHistory)
		{
			EditHistory history = new EditHistory(pUGHistory);
			history.m_isDisposable = false;
			return history;
		}

		/// <summary>
		/// Maps the four native operation kinds one to one onto EditType; any other value throws
		/// InvalidEnumArgumentException.
		/// </summary>
		internal static EditType ToEditType(UGC.UGDataHistory.OptType value)
		{
			switch (value)
			{
				case UGC.UGDataHistory.OptType.UGOP_NEW:
					return EditType.AddNew;
				case UGC.UGDataHistory.OptType.UGOP_MODIFY:
					return EditType.Modify;
				case UGC.UGDataHistory.OptType.UGOP_DELETE:
					return EditType.Delete;
				case UGC.UGDataHistory.OptType.UGOP_CUSTOM:
					return EditType.Custom;
				default:
					throw new InvalidEnumArgumentException("value", (int)value, typeof(EditType));
			}
		}

		/// <summary>
		/// Inverse of ToEditType over the same four values; an undefined EditType throws
		/// InvalidEnumArgumentException.
		/// </summary>
		internal static UGC.UGDataHistory.OptType ToOptType(EditType value)
		{
			switch (value)
			{
				case EditType.AddNew:
					return UGC.UGDataHistory.OptType.UGOP_NEW;
				case EditType.Modify:
					return UGC.UGDataHistory.OptType.UGOP_MODIFY;
				case EditType.Delete:
					return UGC.UGDataHistory.OptType.UGOP_DELETE;
				case EditType.Custom:
					return UGC.UGDataHistory.OptType.UGOP_CUSTOM;
				default:
					throw new InvalidEnumArgumentException("value", (int)value, typeof(EditType));
			}
		}
		/// <summary>
		/// Reached from Dispose(true); refuses to release a wrapper created by
		/// CreateUGCManagedInstance.
		/// </summary>
		private void ReleaseManaged()
		{
			if (!this.m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
			this.DisposeUnmanaged();
		}
		#endregion 方法

		#region 公共属性

		public unsafe int Count
		{
			get
			{
				// The pointer is copied to a local so the null check and the native call use the
				// same value; the other members repeat this pattern.
				UGC.UGDataHistory* history = m_pUGHistory;
				if (history == null)
				{
					throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return SuperMap.Data.Module1.DataHistory_GetCount(history);
			}
		}

		public unsafe int Capacity
		{
			get
			{
				UGC.UGDataHistory* history = m_pUGHistory;
				if (history == null)
				{
					throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return SuperMap.Data.Module1.DataHistory_GetCapacity(history);
			}
			set
			{
				UGC.UGDataHistory* history = m_pUGHistory;
				if (history == null)
				{
					throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Zero or negative capacities are rejected before reaching the native setter.
				if (value <= 0)
				{
					throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "count");
				}
				SuperMap.Data.Module1.DataHistory_SetCapacity(history, value);
			}
		}

		public unsafe int CurrentIndex
		{
			get
			{
				UGC.UGDataHistory* history = m_pUGHistory;
				if (history == null)
				{
					throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return SuperMap.Data.Module1.DataHistory_GetCurrentIndex(history);
			}
		}

		public unsafe bool CanRedo
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGDataHistory* history = m_pUGHistory;
				if (history == null)
				{
					throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Normalizes the native integer result to 0 or 1 before converting to bool, so any
				// nonzero value means true.
				byte num = (byte)((SuperMap.Data.Module1.DataHistory_CanRedo(history) != 0) ? 1 : 0);
				return num != 0;
			}
		}

		public unsafe bool CanUndo
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGDataHistory* history = m_pUGHistory;
				if (history == null)
				{
					throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				byte num = (byte)((SuperMap.Data.Module1.DataHistory_CanUndo(history) != 0) ? 1 : 0);
				return num != 0;
			}
		}

		#endregion 公共属性

		#region 公共方法

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Undo(int count)
		{
			if (m_pUGHistory == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (this.m_isBeginning)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.BatchBeginIsBegginning));
			}
			if (count <= 0)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "count");
			}
			// At most CurrentIndex + 1 steps can be undone; e.g. with CurrentIndex 4, count 5
			// moves to index -1, while count 6 throws.
			if (count > (this.CurrentIndex + 1))
			{
				throw new ArgumentOutOfRangeException("count", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			// The whole undo is one MoveTo jump to CurrentIndex - count rather than count single
			// Undo calls.
			byte num = (byte)((SuperMap.Data.Module1.DataHistory_MoveTo(m_pUGHistory, this.CurrentIndex - count) != 0) ? 1 : 0);
			return num != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Undo()
		{
			UGC.UGDataHistory* history = m_pUGHistory;
			if (history == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (this.m_isBeginning)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.BatchBeginIsBegginning));
			}
			// No index check is made here; the native result is returned as a bool.
			byte num = (byte)((SuperMap.Data.Module1.DataHistory_Undo(history) != 0) ? 1 : 0);
			return num != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Redo(int count)
		{
			if (m_pUGHistory == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (this.m_isBeginning)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.BatchBeginIsBegginning));
			}
			if (count <= 0)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "count");
			}
			// Redo is limited to the entries after the current one; e.g. Count 10 and CurrentIndex
			// 4 allow up to 5 steps, and count 5 moves to index 9.
			if (count > (this.Count - this.CurrentIndex - 1))
			{
				throw new ArgumentOutOfRangeException("count", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			byte num = (byte)((SuperMap.Data.Module1.DataHistory_MoveTo(m_pUGHistory, this.CurrentIndex + count) != 0) ? 1 : 0);
			return num != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Redo()
		{
			UGC.UGDataHistory* history = m_pUGHistory;
			if (history == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (this.m_isBeginning)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.BatchBeginIsBegginning));
			}
			byte num = (byte)((SuperMap.Data.Module1.DataHistory_Redo(history) != 0) ? 1 : 0);
			return num != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Remove(int index)
		{
			if (m_pUGHistory == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// Valid indexes run from 0 to Count - 1, so an empty history rejects every index.
			if ((index < 0) || (index >= this.Count))
			{
				throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			byte num = (byte)((SuperMap.Data.Module1.DataHistory_Remove(m_pUGHistory, index) != 0) ? 1 : 0);
			return num != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool RemoveRange(int index, int count)
		{
			if (m_pUGHistory == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// index may equal Count here, but the count check below then throws, because Count -
			// index is 0 and count must be positive.
			if ((index < 0) || (index > this.Count))
			{
				throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			if (count <= 0)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "count");
			}
			if (count > (this.Count - index))
			{
				throw new ArgumentOutOfRangeException("count", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			// The first removal happens outside the loop, which then runs count - 1 more times at
			// the same index; e.g. index 2 and count 3 make three Remove calls at index 2.
			bool flag = SuperMap.Data.Module1.DataHistory_Remove(m_pUGHistory, index) != 0;
			for (int i = count - 1; i > 0; i--)
			{
				// Because of the short-circuit &&, once one removal fails no further native Remove
				// calls are made and the method returns false.
				flag = flag && (SuperMap.Data.Module1.DataHistory_Remove(m_pUGHistory, index) != 0);
			}
			return flag;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Clear()
		{
			UGC.UGDataHistory* history = m_pUGHistory;
			if (history == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			byte num = (byte)((SuperMap.Data.Module1.DataHistory_Clear(history) != 0) ? 1 : 0);
			return num != 0;
		}

		unsafe public void BatchEnd()
		{
			UGC.UGDataHistory* history = m_pUGHistory;
			if (history == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// BatchEnd passes 1 and BatchCancel passes 0 to the same native call to select how the
			// batch ends.
			SuperMap.Data.Module1.DataHistory_BatchEnd(history, 1);
			// Clearing the flag re-enables Undo and Redo.
			m_isBeginning = false;
		}

		unsafe public void BatchCancel()
		{
			UGC.UGDataHistory* history = m_pUGHistory;
			if (history == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			SuperMap.Data.Module1.DataHistory_BatchEnd(history, 0);
			m_isBeginning = false;
		}

		#endregion  公共方法

		#region IDisposable 成员
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing path goes through ReleaseManaged, which throws for non-disposable
			// wrappers; the false path calls DisposeUnmanaged directly without that check.
			if (disposing)
			{
				ReleaseManaged();
			}
			else
			{
				DisposeUnmanaged();
			}
		}

        public void Dispose()
        {
            Dispose(true);
            // Reached only if Dispose(true) did not throw, so a non-disposable wrapper stays
            // registered for finalization.
            GC.SuppressFinalize(this);
        }
		#endregion
	}
}
