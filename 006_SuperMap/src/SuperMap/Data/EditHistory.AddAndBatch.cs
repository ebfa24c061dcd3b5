using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	public partial class EditHistory
	{
		/// <summary>把记录集当前（或全部）记录的编辑记入历史。</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Add(EditType type, Recordset recordset, [MarshalAs(UnmanagedType.U1)] bool isCurrentOnly)
		{
			UGC.UGDataHistory* history = m_pUGHistory;
			if (history == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (recordset == null)
			{
				throw new ArgumentNullException("recordset", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			// With isCurrentOnly false every record of the recordset is recorded; a nonzero native
			// result means success.
			return UGC.UGDataHistory.AddRecords(history, ToOptType(type), recordset.ugcHandle, (byte)(isCurrentOnly ? 1 : 0)) != 0;
		}

		/// <summary>开始一批编辑，BatchEnd 时整批记为一步。</summary>
		unsafe public void BatchBegin()
		{
			UGC.UGDataHistory* history = m_pUGHistory;
			if (history == null)
			{
				throw new ObjectDisposedException("EditHistory", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			UGC.UGDataHistory.BatchBegin(history);
			// Set only after the native call returns, so a throw there leaves it false.
			m_isBeginning = true;
		}
	}
}
