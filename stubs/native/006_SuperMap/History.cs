// Stands in for the absent native engine: an edit history, kept in the shared value store. Each
// entry holds, per record it names, the state that undoing (or redoing) it puts back: a record
// added is recorded after it is added, so undoing takes it out; one modified or deleted is
// recorded before, so undoing puts back its copy. Undo and redo swap that state with the
// dataset's; a batch makes one entry of all that is added in it.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace UGC
{
    /// <summary>A record of a dataset and the state that the next undo or redo puts back (null: none).</summary>
    internal sealed class HistoryItem
    {
        internal IntPtr Dataset;
        internal int ID;
        internal Record Stored;

        /// <summary>Puts the stored state in the dataset and keeps the one it replaces.</summary>
        internal unsafe void Swap()
        {
            List<Record> records = UGDatasetVector.Records((UGDatasetVector*)Dataset);
            Record current = records.Find(record => record.ID == ID);
            records.Remove(current);
            if (Stored != null)
            {
                int index = records.FindIndex(record => record.ID > ID);
                records.Insert(index < 0 ? records.Count : index, Stored);
            }
            Stored = current;
        }
    }

    internal unsafe partial struct UGDataHistory
    {
        internal static List<List<HistoryItem>> Entries(UGDataHistory* history) => NativeStore.List<List<HistoryItem>>(history, "Entries");
        internal static int Current(UGDataHistory* history) => NativeStore.Get(history, "CurrentIndex", -1);

        /// <summary>Records the current record of the recordset (or all of them) as an entry, or in the batch begun.</summary>
        internal static int AddRecords(UGDataHistory* history, OptType type, UGRecordset* recordset, byte isCurrentOnly)
        {
            List<Record> records = isCurrentOnly != 0 ? new List<Record> { UGRecordset.Current(recordset) } : UGRecordset.Records(recordset);
            if (records.Contains(null) || type == OptType.UGOP_CUSTOM)
            {
                return 0;
            }
            List<HistoryItem> items = NativeStore.Get<List<HistoryItem>>(history, "Batch") ?? new List<HistoryItem>();
            items.AddRange(records.ConvertAll(record => new HistoryItem { Dataset = (IntPtr)UGRecordset.Dataset(recordset), ID = record.ID, Stored = type == OptType.UGOP_NEW ? null : record.Copy() }));
            if (NativeStore.Get<List<HistoryItem>>(history, "Batch") == null)
            {
                Push(history, items);
            }
            return 1;
        }

        /// <summary>Adds an entry after the current one, dropping those that were undone and, past the capacity, the oldest.</summary>
        private static void Push(UGDataHistory* history, List<HistoryItem> items)
        {
            List<List<HistoryItem>> entries = Entries(history);
            entries.RemoveRange(Current(history) + 1, entries.Count - Current(history) - 1);
            entries.Add(items);
            int capacity = global::Module1.DataHistory_GetCapacity(history);
            if (capacity > 0 && entries.Count > capacity) entries.RemoveAt(0);
            NativeStore.Set(history, "CurrentIndex", entries.Count - 1);
        }

        internal static void BatchBegin(UGDataHistory* history) { NativeStore.Set(history, "Batch", new List<HistoryItem>()); }

        /// <summary>Ends the batch: one entry of what it holds when committed, nothing otherwise.</summary>
        internal static void BatchEnd(UGDataHistory* history, bool commit)
        {
            List<HistoryItem> items = NativeStore.Get<List<HistoryItem>>(history, "Batch");
            NativeStore.Set<List<HistoryItem>>(history, "Batch", null);
            if (commit && items != null && items.Count > 0) Push(history, items);
        }

        /// <summary>Undoes or redoes entries until the current one is the one at the index (-1: none).</summary>
        internal static int MoveTo(UGDataHistory* history, int index)
        {
            if (index < -1 || index >= Entries(history).Count) return 0;
            for (int current = Current(history); current != index; current = Current(history))
            {
                int entry = current > index ? current : current + 1;
                Entries(history)[entry].ForEach(item => item.Swap());
                NativeStore.Set(history, "CurrentIndex", current > index ? current - 1 : current + 1);
            }
            return 1;
        }
    }
}

internal unsafe partial class Module1
{
    internal static int DataHistory_Clear(global::UGC.UGDataHistory* history) { global::UGC.UGDataHistory.Entries(history).Clear(); NativeStore.Set(history, "CurrentIndex", -1); return 1; }
    internal static int DataHistory_MoveTo(global::UGC.UGDataHistory* m_pUGHistory, int p1) => global::UGC.UGDataHistory.MoveTo(m_pUGHistory, p1);
    internal static int DataHistory_GetCurrentIndex(global::UGC.UGDataHistory* history) => global::UGC.UGDataHistory.Current(history);
    internal static int DataHistory_GetCapacity(global::UGC.UGDataHistory* history) => NativeStore.Get<int>(history, "Capacity");
    internal static void DataHistory_SetCapacity(global::UGC.UGDataHistory* history, int value) { NativeStore.Set(history, "Capacity", value); }

    /// <summary>Removes the entry at the index without undoing it.</summary>
    internal static int DataHistory_Remove(global::UGC.UGDataHistory* m_pUGHistory, int index)
    {
        var entries = global::UGC.UGDataHistory.Entries(m_pUGHistory);
        if (index < 0 || index >= entries.Count) return 0;
        entries.RemoveAt(index);
        int current = global::UGC.UGDataHistory.Current(m_pUGHistory);
        if (index <= current) NativeStore.Set(m_pUGHistory, "CurrentIndex", current - 1);
        return 1;
    }

    internal static void DataHistory_BatchEnd(global::UGC.UGDataHistory* history, int p1) => global::UGC.UGDataHistory.BatchEnd(history, p1 != 0);
    internal static int DataHistory_Undo(global::UGC.UGDataHistory* history) => DataHistory_CanUndo(history) != 0 ? DataHistory_MoveTo(history, DataHistory_GetCurrentIndex(history) - 1) : 0;
    internal static int DataHistory_Redo(global::UGC.UGDataHistory* history) => DataHistory_CanRedo(history) != 0 ? DataHistory_MoveTo(history, DataHistory_GetCurrentIndex(history) + 1) : 0;
    internal static int DataHistory_CanRedo(global::UGC.UGDataHistory* history) => DataHistory_GetCurrentIndex(history) < DataHistory_GetCount(history) - 1 ? 1 : 0;
    internal static int DataHistory_CanUndo(global::UGC.UGDataHistory* history) => DataHistory_GetCurrentIndex(history) >= 0 ? 1 : 0;
    internal static int DataHistory_GetCount(global::UGC.UGDataHistory* history) => global::UGC.UGDataHistory.Entries(history).Count;
}
