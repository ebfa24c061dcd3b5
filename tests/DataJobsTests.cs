using System;
using System.IO;
using SuperMap.Data;
using SuperMap.UI;
using Xunit;

namespace Tests
{
    /// <summary>The jobs of SuperMap.Data past datasets and records, from a workspace made behind its licence check.</summary>
    public class DataJobsTests
    {
        /// <summary>
        /// A datasource of the memory engine under the alias; a second alias differing only in case
        /// throws.
        /// </summary>
        private static Datasource Memory(Workspace workspace, string alias)
        {
            DatasourceConnectionInfo info = new DatasourceConnectionInfo();
            info.Alias = alias;
            info.EngineType = EngineType.Memory;
            info.Server = ":memory:";
            return workspace.Datasources.Create(info);
        }

        /// <summary>A point dataset of the name with a Population field and a record per value, at (value, value).</summary>
        private static DatasetVector Points(Datasource datasource, string name, params int[] populations)
        {
            DatasetVector points = datasource.Datasets.Create(new DatasetVectorInfo(name, DatasetType.Point));
            DataRecordsTests.AddField(points, "Population", FieldType.Int32);
            using (Recordset adding = points.GetRecordset(true, CursorType.Dynamic))
            {
                foreach (int value in populations)
                {
                    adding.AddNew(new GeoPoint(value, value));
                    adding.SetFieldValue("Population", value);
                    adding.Update();
                }
            }
            return points;
        }

        /// <summary>
        /// Each record reads as "ID:X:Population", separated by single spaces, e.g. "1:10:10
        /// 2:20:20". An empty dataset gives "".
        /// </summary>
        private static string Read(DatasetVector dataset)
        {
            string read = string.Empty;
            using (Recordset records = dataset.GetRecordset(false, CursorType.Static))
            {
                for (records.MoveFirst(); !records.IsEOF; records.MoveNext())
                {
                    read += records.GetID() + ":" + ((GeoPoint)records.GetGeometry()).X + ":" + records.GetFieldValue("Population") + " ";
                }
            }
            return read.TrimEnd();
        }

        /// <summary>
        /// A recordset opened before Append keeps its old count until Refresh; Append adds after
        /// the copy's IDs and leaves the source dataset unchanged.
        /// </summary>
        [Fact]
        public void ADatasetIsCopiedToAnotherDatasourceAndRecordsAreAppended()
        {
            Workspace workspace = BehindTheLicence.Workspace();
            DatasetVector cities = Points(Memory(workspace, "a"), "cities", 10, 20);
            Datasource target = Memory(workspace, "b");
            string created = null;
            target.Datasets.Created += (sender, e) => created = e.DatasetName;
            // The copy raises Created with its new name and is the same object the datasource then
            // lists under that name.
            DatasetVector copy = (DatasetVector)target.CopyDataset(cities, "towns", EncodeType.None);
            Assert.Equal("towns", created);
            Assert.Same(copy, target.Datasets["towns"]);
            Assert.Equal(DatasetType.Point, copy.Type);
            Assert.Equal("1:10:10 2:20:20", Read(copy));
            // "Towns" differs from "towns" only in case, so the copy is refused with null. A name
            // starting with a digit throws instead.
            Assert.Null(target.CopyDataset(cities, "Towns", EncodeType.None));
            Assert.Throws<ArgumentException>(() => target.CopyDataset(cities, "1towns", EncodeType.None));
            // appended records take the next IDs
            DatasetVector villages = Points(target, "villages", 30);
            // Opened before the append so that the count read below is the one taken before three
            // records existed.
            Recordset all = copy.GetRecordset(false, CursorType.Dynamic);
            Assert.True(copy.Append(villages.GetRecordset(false, CursorType.Static)));
            Assert.Equal("1:10:10 2:20:20 3:30:30", Read(copy));
            Assert.Equal("1:10:10 2:20:20", Read(cities));
            // a recordset of all records reads them again on Refresh
            Assert.Equal(2, all.RecordCount);
            Assert.True(all.Refresh());
            Assert.Equal(3, all.RecordCount);
        }

        [Fact]
        public void VersionsAreCreatedUnderTheirParentsAndListedByNameAndID()
        {
            Datasource datasource = Memory(BehindTheLicence.Workspace(), "mem");
            VersionManager versions = datasource.VersionManager;
            VersionInfo root = versions.RootVersion;
            Assert.Equal(-1, root.ParentID);
            VersionInfo edits = versions.CreateVersion("edits", root.ID, "field edits");
            // A parent can be given by ID or by name, and the name is matched ignoring case.
            VersionInfo review = versions.CreateVersion("review", "EDITS", "checked");
            Assert.Equal("field edits", edits.Description);
            Assert.Equal(edits.ID, review.ParentID);
            // A clashing name (ignoring case) or a missing parent gives null here, while
            // GetChildVersions with a missing name throws.
            Assert.Null(versions.CreateVersion("Review", "edits", null));
            Assert.Null(versions.CreateVersion("draft", "missing", null));
            Assert.Equal(new[] { "edits" }, Array.ConvertAll(versions.GetChildVersions(root.ID), version => version.Name));
            Assert.Equal(new[] { review.ID }, Array.ConvertAll(versions.GetChildVersions("edits"), version => version.ID));
            Assert.Throws<ArgumentException>(() => versions.GetChildVersions("missing"));
            Assert.True(versions.CheckInheritingRelation(review.ID, root.ID));
            // The relation runs one way: review descends from root through edits, but edits does
            // not descend from review.
            Assert.False(versions.CheckInheritingRelation("edits", "review"));
            // reconciling is the engine's: it finds no conflicts
            DatasetVector cities = Points(datasource, "cities", 10);
            Assert.Empty(versions.Reconcile(cities, "edits", VersionConflictOption.Target));
        }

        [Fact]
        public void AWorkspaceFileThatExistsOpensAfterClosingWhatWasOpen()
        {
            Workspace workspace = BehindTheLicence.Workspace();
            // Opened first so the count below shows that even the failed Open closed it.
            Memory(workspace, "mem");
            // GetTempFileName creates an empty file, so this path exists and the ".missing" one
            // does not.
            string file = Path.GetTempFileName();
            try
            {
                string opened = null;
                workspace.Opened += (sender, e) => opened = e.Workspace.ConnectionInfo.Server;
                Assert.False(workspace.Open(new WorkspaceConnectionInfo(file + ".missing")));
                Assert.Equal(0, workspace.Datasources.Count);
                // the file's content is the engine's: the workspace opens holding no datasources
                Assert.True(workspace.Open(new WorkspaceConnectionInfo(file)));
                Assert.Equal(file, opened);
                Assert.Equal(0, workspace.Datasources.Count);
                // writing the file is the engine's too
                Assert.False(workspace.Save());
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The batch of two additions is one entry and the modification is the second, so Count is
        /// 2. The control's Undo reverts only the modification, the history's Undo reverts the
        /// batch, and Redo(2) replays both.
        /// </summary>
        [Fact]
        public void EditsAreUndoneAndRedoneThroughTheMapControlsHistory()
        {
            DatasetVector cities = Points(Memory(BehindTheLicence.Workspace(), "mem"), "cities", 10);
            using (MapControl control = new MapControl())
            {
                EditHistory history = control.EditHistory;
                Recordset records = cities.GetRecordset(false, CursorType.Dynamic);
                // records added in a batch are one entry; a record is recorded before it is modified
                history.BatchBegin();
                foreach (int value in new[] { 20, 30 })
                {
                    records.AddNew(new GeoPoint(value, value));
                    records.SetFieldValue("Population", value);
                    records.Update();
                    Assert.True(history.Add(EditType.AddNew, records, true));
                }
                history.BatchEnd();
                records.SeekID(1);
                // Added before Edit, so the entry holds the value 10 that Undo restores.
                history.Add(EditType.Modify, records, true);
                records.Edit();
                records.SetFieldValue("Population", 11);
                records.Update();
                Assert.Equal(2, history.Count);
                Assert.True(control.Undo());
                Assert.Equal("1:10:10 2:20:20 3:30:30", Read(cities));
                Assert.True(history.Undo());
                Assert.Equal("1:10:10", Read(cities));
                Assert.False(history.CanUndo);
                Assert.True(history.Redo(2));
                Assert.Equal("1:10:11 2:20:20 3:30:30", Read(cities));
                history.BatchBegin();
                // Undo while a batch is open throws.
                Assert.Throws<InvalidOperationException>(() => history.Undo());
            }
        }

        /// <summary>
        /// Exposes the protected systems (TragetPrj as it is spelled) and counts calls to Run.
        /// </summary>
        private sealed class Runnable : CoordSysTransRunnable
        {
            internal int Runs;
            internal PrjCoordSys Source => SourcePrj;
            internal PrjCoordSys Target => TragetPrj;

            public override void Run(CoordSysTransRunnableArgs args) => Runs++;
        }

        [Fact]
        public void ADatasetsCoordinateSystemIsConvertedByTheEngineWithTheHostsRunnable()
        {
            Datasource datasource = Memory(BehindTheLicence.Workspace(), "mem");
            DatasetVector cities = Points(datasource, "cities", 10);
            PrjCoordSys target = datasource.PrjCoordSys;
            // A null target datasource throws before the runnable is looked at.
            Assert.Throws<ArgumentNullException>(() => CoordSysTranslator.Convert(cities, target, null, "moved", null, default(CoordSysTransMethod)));
            // the runnable is handed both systems; projecting is the engine's: no dataset comes back, none is added
            Runnable runnable = new Runnable();
            Assert.Null(CoordSysTranslator.Convert(cities, target, datasource, "moved", null, default(CoordSysTransMethod), runnable));
            Assert.Same(target, runnable.Target);
            Assert.Equal(cities.PrjCoordSys.Type, runnable.Source.Type);
            // Run is never called, though both systems reach the runnable.
            Assert.Equal(0, runnable.Runs);
            Assert.Equal(1, datasource.Datasets.Count);
        }

        [Fact]
        public void DynamicSegmentInfosAreRemovedByTheEngineThatMakesThem()
        {
            Datasource datasource = Memory(BehindTheLicence.Workspace(), "mem");
            // The two removers differ on null: a null dataset gives false, a null datasource
            // throws ObjectDisposedException.
            Assert.False(DynamicSegmentManager.RemoveDynamicSegmentInfos(null));
            Assert.Throws<ObjectDisposedException>(() => DynamicSegmentManager.RemoveAllDynamicSegmentInfos(null));
            // dynamic segmentation is the engine's: a dataset it never segmented has no infos to remove
            Assert.False(DynamicSegmentManager.RemoveDynamicSegmentInfos(Points(datasource, "routes")));
            Assert.False(DynamicSegmentManager.RemoveAllDynamicSegmentInfos(datasource));
        }
    }
}
