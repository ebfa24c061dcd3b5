// Stands in for the absent native engine: the datasources a workspace holds and the datasets a
// datasource holds, kept in the shared value store. A datasource created, or opened from memory or
// from a file that exists, is a fresh block keeping its connection; a dataset created is a fresh
// open block of its name and type, a vector one holding the system fields its readers name (a
// network also its node dataset); a copy holds copies of its source's fields and records. Reading
// a file's content is the engine's: an opened file holds no datasets, and a workspace file that
// exists opens holding nothing.
using System;
using System.Collections.Generic;
using System.IO;
using NativeLayouts;
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGWorkspace
    {
        private static List<IntPtr> DataSources(UGWorkspace* workspace) => NativeStore.List<IntPtr>(workspace, "DataSources");

        internal static int GetDataSourceCount(UGWorkspace* pWorkspace) => DataSources(pWorkspace).Count;
        internal static UGDataSource* GetDataSourceAt(UGWorkspace* pWorkspace, int i) => (UGDataSource*)DataSources(pWorkspace)[i];
        internal static UGDataSource* CreateDataSource(UGWorkspace* pWorkspace, UGDsConnection* connection) => Connect(pWorkspace, connection, true);
        internal static UGDataSource* OpenDataSource(UGWorkspace* pWorkspace, UGDsConnection* connection) => Connect(pWorkspace, connection, false);
        /// <summary>Opens a workspace file that exists; its content is the engine's, so it holds nothing.</summary>
        internal static int Open(UGWorkspace* pWorkspace, UGWorkspaceConnection* connection) => File.Exists(UGWorkspaceConnection.GetServer(connection)) ? 1 : 0;
        internal static void CloseDataSource(UGWorkspace* pWorkspace, UGDataSource* datasource) { DataSources(pWorkspace).Remove((IntPtr)datasource); }

        /// <summary>A fresh datasource keeping the connection, in the workspace's list; none for a
        /// blank alias, nor when opening a file that does not exist.</summary>
        private static UGDataSource* Connect(UGWorkspace* workspace, UGDsConnection* connection, bool create)
        {
            UGEngineType engine = UGDsConnection.GetEngineType(connection);
            bool memory = SuperMap.Data.Module1.ToSuperMapEngineType(engine) == EngineType.Memory;
            if (string.IsNullOrWhiteSpace(UGDsConnection.GetAlias(connection)) || !create && !memory && !File.Exists(UGDsConnection.GetServer(connection)))
            {
                return null;
            }
            UGDataSource* datasource = NativeStore.Alloc<UGDataSource>();
            NativeStore.CopyValues(connection, UGDataSource.GetConnection(datasource));
            NativeStore.Set(datasource, "EngineType", engine);
            NativeStore.Set(datasource, "IsReadOnly", UGDsConnection.IsReadOnly(connection));
            NativeStore.Set(datasource, "IsOpened", 1);
            NativeStore.Set(datasource, "Connected", 1);
            DataSources(workspace).Add((IntPtr)datasource);
            return datasource;
        }
    }
    internal unsafe partial struct UGDataSource
    {
        internal static List<IntPtr> Datasets(UGDataSource* datasource) => NativeStore.List<IntPtr>(datasource, "Datasets");

        internal static UGDataset* Find(UGDataSource* datasource, string name) =>
            (UGDataset*)Datasets(datasource).Find(dataset => string.Equals(UGDataset.GetName((UGDataset*)dataset), name, StringComparison.OrdinalIgnoreCase));

        /// <summary>A fresh open dataset of the name and type in the datasource's list; none when
        /// the name is taken. A vector one holds its system fields, a network also its node dataset.</summary>
        internal static UGDataset* CreateDataset(UGDataSource* datasource, string name, int type)
        {
            if (Find(datasource, name) != null)
            {
                return null;
            }
            UGDataset* dataset = NewDataset(datasource, name, (DatasetType)type);
            Datasets(datasource).Add((IntPtr)dataset);
            return dataset;
        }

        /// <summary>A dataset of the source's type under the name, with the codec and copies of the
        /// source's fields and records; none when the name is taken.</summary>
        internal static UGDataset* CopyDataset(UGDataSource* datasource, UGDataset* source, string name, UGDataCodec.CodecType codec)
        {
            UGDataset* copy = CreateDataset(datasource, name, NativeStore.Get<int>(source, "DatasetType"));
            if (copy != null)
            {
                NativeStore.Set(copy, "CodecType", codec);
                global::Module1.CopyFieldInfos(UGDatasetVector.GetFieldInfos((UGDatasetVector*)copy), UGDatasetVector.GetFieldInfos((UGDatasetVector*)source));
                UGDatasetVector.Records((UGDatasetVector*)copy).AddRange(UGDatasetVector.Records((UGDatasetVector*)source).ConvertAll(record => record.Copy()));
                NativeStore.Set(copy, "LastID", NativeStore.Get<int>(source, "LastID"));
            }
            return copy;
        }

        internal static int DeleteDataset(UGDataSource* datasource, string name) => Datasets(datasource).Remove((IntPtr)Find(datasource, name)) ? 1 : 0;

        private static UGDataset* NewDataset(UGDataSource* datasource, string name, DatasetType type)
        {
            UGDataset* dataset = NativeStore.Alloc<UGDataset>();
            NativeStore.Set(dataset, "Name", name);
            NativeStore.Set(dataset, "TableName", name);
            NativeStore.Set(dataset, "DatasetType", (int)type);
            NativeStore.Set(dataset, "Open", 1);
            NativeStore.Set(dataset, "Datasource", (IntPtr)datasource);
            if (Dataset.IsSupportedDatasetVectorType(type))
            {
                AddField(dataset, "SmID", OgdcFieldInfo.FieldSign.SMID, OgdcFieldInfo.FieldType.Int32);
                AddField(dataset, "SmUserID", null, OgdcFieldInfo.FieldType.Int32);
            }
            if (type == DatasetType.Network || type == DatasetType.Network3D)
            {
                AddField(dataset, "SmEdgeID", OgdcFieldInfo.FieldSign.EdgeID, OgdcFieldInfo.FieldType.Int32);
                AddField(dataset, "SmFNode", OgdcFieldInfo.FieldSign.FNode, OgdcFieldInfo.FieldType.Int32);
                AddField(dataset, "SmTNode", OgdcFieldInfo.FieldSign.TNode, OgdcFieldInfo.FieldType.Int32);
                AddField(dataset, "SmLength", null, OgdcFieldInfo.FieldType.Double);
                UGDataset* nodes = NewDataset(datasource, name + "_Node", type == DatasetType.Network ? DatasetType.Point : DatasetType.Point3D);
                AddField(nodes, "SmNodeID", OgdcFieldInfo.FieldSign.NodeID, OgdcFieldInfo.FieldType.Int32);
                NativeStore.Set(nodes, "ParentDataset", (IntPtr)dataset);
                NativeStore.Set(dataset, "ChildDataset", (IntPtr)nodes);
            }
            return dataset;
        }

        /// <summary>A system field of the dataset, with the sign the engine knows it by.</summary>
        private static void AddField(UGDataset* dataset, string name, OgdcFieldInfo.FieldSign? sign, OgdcFieldInfo.FieldType type)
        {
            OgdcFieldInfo* field = (OgdcFieldInfo*)NativeStore.Alloc(OgdcFieldInfo.Size);
            OgdcFieldInfo.SetName(field, name);
            OgdcFieldInfo.SetType(field, type);
            NativeStore.Set(field, "IsSystemField", 1);
            NativeStore.Set(field, "Sign", sign);
            OgdcFieldInfos.Items(UGDatasetVector.GetFieldInfos((UGDatasetVector*)dataset)).Add((IntPtr)field);
        }
    }

    internal unsafe partial struct UGDataset
    {
        internal static int Open(UGDataset* Handle) { NativeStore.Set(Handle, "Open", 1); return 1; }
        internal static void Close(UGDataset* pDataset) { NativeStore.Set(pDataset, "Open", 0); }

        /// <summary>Renames the dataset unless the name is blank or another of its datasource's holds it.</summary>
        internal static int Rename(UGDataset* Handle, string name)
        {
            UGDataSource* datasource = (UGDataSource*)NativeStore.Get<IntPtr>(Handle, "Datasource");
            UGDataset* holder = datasource == null ? null : UGDataSource.Find(datasource, name);
            if (string.IsNullOrWhiteSpace(name) || holder != null && holder != Handle)
            {
                return 0;
            }
            NativeStore.Set(Handle, "Name", name);
            return 1;
        }
    }

    internal unsafe partial struct UGDatasetVector
    {
        /// <summary>Whether an entry of a field list bears the name (in any case).</summary>
        internal static Predicate<IntPtr> Named(string name) => info => string.Equals(OgdcFieldInfo.GetName((OgdcFieldInfo*)info), name, StringComparison.OrdinalIgnoreCase);

        /// <summary>Adds a copy of the field, as a user field, unless its name is blank or the dataset holds it.</summary>
        internal static int CreateField(UGDatasetVector* dataset, OgdcFieldInfo* field)
        {
            string name = OgdcFieldInfo.GetName(field);
            List<IntPtr> fields = OgdcFieldInfos.Items(GetFieldInfos(dataset));
            if (string.IsNullOrWhiteSpace(name) || fields.Exists(Named(name)))
            {
                return 0;
            }
            IntPtr copy = OgdcFieldInfos.Copy(field);
            NativeStore.Set((void*)copy, "IsSystemField", 0);
            NativeStore.Set((void*)copy, "Sign", (OgdcFieldInfo.FieldSign?)null);
            fields.Add(copy);
            return 1;
        }

        internal static int DeleteField(UGDatasetVector* pDataset, string Name) => OgdcFieldInfos.Items(GetFieldInfos(pDataset)).RemoveAll(Named(Name)) > 0 ? 1 : 0;

        internal static string GetFieldNameBySign(UGDatasetVector* dataset, OgdcFieldInfo.FieldSign sign)
        {
            IntPtr field = OgdcFieldInfos.Items(GetFieldInfos(dataset)).Find(info => NativeStore.Get<OgdcFieldInfo.FieldSign?>((void*)info, "Sign") == sign);
            return field == IntPtr.Zero ? null : OgdcFieldInfo.GetName((OgdcFieldInfo*)field);
        }
    }
}

internal unsafe partial class Module1
{
    /// <summary>A vector dataset's child dataset, as a network's node dataset; none for others.</summary>
    internal static UGC.UGDatasetVector* DatasetVector_GetChildDataset(UGC.UGDatasetVector* dataset) => (UGC.UGDatasetVector*)SuperMap.Data.NativeStore.Get<IntPtr>(dataset, "ChildDataset");
}
