// Stands in for the absent native engine: the records of a vector dataset, one list per dataset in
// the shared value store, and the recordsets that move over them. A record keeps its ID, its
// geometry and its field values by name; a recordset keeps its records, its cursor and the record
// being added or edited until Update; a dataset appends a recordset's records under new IDs.
// Filtering is the engine's: a query finds no records.
using System;
using System.Collections.Generic;
using NativeLayouts;
using SuperMap.Data;

namespace UGC
{
    /// <summary>One record: its ID, the geometry block it owns (none for a table) and its field values.</summary>
    internal sealed class Record
    {
        internal int ID;
        internal IntPtr Geometry;
        internal Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal unsafe Record Copy() => new Record { ID = ID, Geometry = (IntPtr)UGGeometry.Clone((UGGeometry*)Geometry), Values = new Dictionary<string, object>(Values, StringComparer.OrdinalIgnoreCase) };

        internal unsafe void SetGeometry(UGGeometry* geometry)
        {
            UGGeometry.Delete((UGGeometry*)Geometry);
            Geometry = (IntPtr)UGGeometry.Clone(geometry);
        }
    }

    internal unsafe partial struct UGDatasetVector
    {
        internal static List<Record> Records(UGDatasetVector* dataset) => NativeStore.List<Record>(dataset, "Records");

        internal static int GetRecordCount(UGDatasetVector* pDataset) => Records(pDataset).Count;
        internal static UGRecordset* GetAllRecords(UGDatasetVector* dataset, OgdcQueryDef.CursorType cursorType)
        {
            UGRecordset* recordset = UGRecordset.New(dataset, Records(dataset));
            NativeStore.Set(recordset, "All", true);
            return recordset;
        }
        internal static UGRecordset* GetEmptyRecordset(UGDatasetVector* dataset, OgdcQueryDef.CursorType cursorType) => UGRecordset.New(dataset, new Record[0]);
        internal static UGRecordset* Query(UGDatasetVector* dataset, UGQueryDef* queryDef) => UGRecordset.New(dataset, new Record[0]);
        internal static UGRecordset* QueryByBounds(UGDatasetVector* dataset, double left, double bottom, double right, double top, string filter, OgdcQueryDef.CursorType cursorType) => UGRecordset.New(dataset, new Record[0]);
        internal static UGRecordset* QueryByBuffer(UGDatasetVector* dataset, UGGeometry* geometry, double bufferDistance, string filter, OgdcQueryDef.CursorType cursorType) => UGRecordset.New(dataset, new Record[0]);
        internal static UGRecordset* QueryByFilter(UGDatasetVector* dataset, string filter, OgdcQueryDef.CursorType cursorType) => UGRecordset.New(dataset, new Record[0]);
        /// <summary>Adds a copy of each record of the recordset, under the next IDs of the dataset,
        /// with the values of the fields the dataset holds.</summary>
        internal static int Append(UGDatasetVector* dataset, UGRecordset* recordset)
        {
            List<IntPtr> fields = OgdcFieldInfos.Items(GetFieldInfos(dataset));
            foreach (Record source in UGRecordset.Records(recordset))
            {
                Record record = source.Copy();
                record.ID = NextID(dataset);
                foreach (string name in source.Values.Keys)
                {
                    if (!fields.Exists(Named(name))) record.Values.Remove(name);
                }
                Records(dataset).Add(record);
            }
            return 1;
        }

        /// <summary>The ID of the dataset's next record: one past the last it gave.</summary>
        internal static int NextID(UGDatasetVector* dataset)
        {
            int id = NativeStore.Get<int>(dataset, "LastID") + 1;
            NativeStore.Set(dataset, "LastID", id);
            return id;
        }

        internal static void ReleaseRecordset(UGDatasetVector* dataset, UGRecordset* recordset) { NativeStore.Free(recordset); }
    }

    internal unsafe partial struct UGRecordset
    {
        internal static UGRecordset* New(UGDatasetVector* dataset, IEnumerable<Record> records)
        {
            UGRecordset* recordset = NativeStore.Alloc<UGRecordset>();
            NativeStore.Set(recordset, "Dataset", (IntPtr)dataset);
            Records(recordset).AddRange(records);
            return recordset;
        }

        internal static UGDatasetVector* Dataset(UGRecordset* recordset) => (UGDatasetVector*)NativeStore.Get<IntPtr>(recordset, "Dataset");
        internal static List<Record> Records(UGRecordset* recordset) => NativeStore.List<Record>(recordset, "Records");
        private static int Position(UGRecordset* recordset) => NativeStore.Get<int>(recordset, "Position");
        private static Record Pending(UGRecordset* recordset) => NativeStore.Get<Record>(recordset, "Pending");

        internal static Record Current(UGRecordset* recordset)
        {
            int position = Position(recordset);
            List<Record> records = Records(recordset);
            return position >= 0 && position < records.Count ? records[position] : null;
        }

        /// <summary>The record being added or edited, else the one at the cursor.</summary>
        private static Record Read(UGRecordset* recordset) => Pending(recordset) ?? Current(recordset);

        private static int MoveTo(UGRecordset* recordset, int position)
        {
            NativeStore.Set(recordset, "Position", position);
            return Current(recordset) == null ? 0 : 1;
        }

        /// <summary>Reads the dataset's records again into a recordset of all of them, the cursor
        /// on the first; a query's stays as it is (filtering is the engine's).</summary>
        internal static int Refresh(UGRecordset* Handle)
        {
            if (NativeStore.Get<bool>(Handle, "All"))
            {
                Records(Handle).Clear();
                Records(Handle).AddRange(UGDatasetVector.Records(Dataset(Handle)));
            }
            MoveTo(Handle, 0);
            return 1;
        }

        internal static int GetRecordCount(UGRecordset* Handle) => Records(Handle).Count;
        internal static int IsBOF(UGRecordset* Handle) => Position(Handle) < 0 || Records(Handle).Count == 0 ? 1 : 0;
        internal static int IsEOF(UGRecordset* Handle) => Position(Handle) >= Records(Handle).Count || Records(Handle).Count == 0 ? 1 : 0;
        internal static int MoveFirst(UGRecordset* Handle) => MoveTo(Handle, 0);
        internal static int MoveLast(UGRecordset* Handle) => MoveTo(Handle, Records(Handle).Count - 1);
        internal static int MoveNext(UGRecordset* Handle) => MoveTo(Handle, Math.Min(Position(Handle) + 1, Records(Handle).Count));
        internal static int MovePrev(UGRecordset* Handle) => MoveTo(Handle, Math.Max(Position(Handle) - 1, -1));

        internal static int SeekID(UGRecordset* Handle, int id)
        {
            int index = Records(Handle).FindIndex(record => record.ID == id);
            return index < 0 ? 0 : MoveTo(Handle, index);
        }

        internal static int GetID(UGRecordset* Handle) => Read(Handle)?.ID ?? 0;

        internal static UGGeometry* GetGeometry(UGRecordset* Handle)
        {
            Record record = Read(Handle);
            return record == null ? null : UGGeometry.Clone((UGGeometry*)record.Geometry);
        }

        /// <summary>The value of the field on the record; SmID is its ID, a field never set is null.</summary>
        internal static object GetFieldValue(UGRecordset* Handle, string name)
        {
            Record record = Read(Handle);
            if (record == null || string.Equals(name, "SmID", StringComparison.OrdinalIgnoreCase))
            {
                return record?.ID;
            }
            object value;
            return record.Values.TryGetValue(name, out value) ? value : null;
        }

        internal static UGFeature* GetFeature(UGRecordset* Handle)
        {
            UGFeature* feature = NativeStore.Alloc<UGFeature>();
            NativeStore.Set(feature, "ID", GetID(Handle));
            return feature;
        }

        /// <summary>A copy of the dataset's fields, which the caller frees.</summary>
        internal static OgdcFieldInfos* GetFieldInfos(UGRecordset* Handle)
        {
            OgdcFieldInfos* fields = (OgdcFieldInfos*)NativeStore.Alloc(32);
            global::Module1.CopyFieldInfos(fields, UGDatasetVector.GetFieldInfos(Dataset(Handle)));
            return fields;
        }

        /// <summary>Begins a new record, with the next ID of its dataset; Update adds it.</summary>
        internal static int AddNew(UGRecordset* pRecordset, UGGeometry* geometry)
        {
            Record record = new Record { ID = UGDatasetVector.NextID(Dataset(pRecordset)) };
            record.SetGeometry(geometry);
            NativeStore.Set(pRecordset, "Pending", record);
            NativeStore.Set(pRecordset, "Adding", true);
            return 1;
        }

        /// <summary>Begins an edit of the record at the cursor, on a copy that Update writes back.</summary>
        internal static int Edit(UGRecordset* Handle)
        {
            Record current = Current(Handle);
            NativeStore.Set(Handle, "Pending", current?.Copy());
            NativeStore.Set(Handle, "Adding", false);
            return current == null ? 0 : 1;
        }

        internal static int SetGeometry(UGRecordset* pRecordset, UGGeometry* geometry)
        {
            Record pending = Pending(pRecordset);
            pending?.SetGeometry(geometry);
            return pending == null ? 0 : 1;
        }

        /// <summary>Sets a field of the dataset on the record being added or edited; the ID is the engine's.</summary>
        internal static int SetFieldValue(UGRecordset* Handle, string name, object value)
        {
            Record pending = Pending(Handle);
            bool field = OgdcFieldInfos.Items(UGDatasetVector.GetFieldInfos(Dataset(Handle))).Exists(UGDatasetVector.Named(name));
            if (pending == null || !field || string.Equals(name, "SmID", StringComparison.OrdinalIgnoreCase))
            {
                return 0;
            }
            pending.Values[name] = value;
            return 1;
        }

        /// <summary>Adds the new record (the cursor moves to it) or writes the edit back to its record.</summary>
        internal static int Update(UGRecordset* Handle)
        {
            Record pending = Pending(Handle);
            NativeStore.Set<Record>(Handle, "Pending", null);
            if (pending != null && NativeStore.Get<bool>(Handle, "Adding"))
            {
                UGDatasetVector.Records(Dataset(Handle)).Add(pending);
                Records(Handle).Add(pending);
                return MoveTo(Handle, Records(Handle).Count - 1);
            }
            Record edited = pending == null ? null : UGDatasetVector.Records(Dataset(Handle)).Find(record => record.ID == pending.ID);
            if (edited == null)
            {
                return 0;
            }
            UGGeometry.Delete((UGGeometry*)edited.Geometry);
            edited.Geometry = pending.Geometry;
            edited.Values = pending.Values;
            return 1;
        }

        /// <summary>Deletes the record at the cursor from the dataset; the cursor stays on the next.</summary>
        internal static int Delete(UGRecordset* Handle)
        {
            Record current = Current(Handle);
            if (current == null)
            {
                return 0;
            }
            Remove(Handle, current);
            Records(Handle).Remove(current);
            return 1;
        }

        internal static int DeleteAll(UGRecordset* Handle)
        {
            foreach (Record record in Records(Handle))
            {
                Remove(Handle, record);
            }
            Records(Handle).Clear();
            return 1;
        }

        private static void Remove(UGRecordset* recordset, Record record)
        {
            UGDatasetVector.Records(Dataset(recordset)).Remove(record);
            record.SetGeometry(null);
        }
    }
}
