using System;
using System.Collections.Generic;
using System.IO;
using SuperMap.Data;
using Xunit;

namespace Tests
{
    /// <summary>Datasources, datasets and records, from a workspace made behind its licence check.</summary>
    public class DataRecordsTests
    {
        private static DatasourceConnectionInfo Connection(string alias, EngineType engine, string server)
        {
            DatasourceConnectionInfo info = new DatasourceConnectionInfo();
            info.Alias = alias;
            info.EngineType = engine;
            info.Server = server;
            return info;
        }

        /// <summary>Adds a user field to the dataset as a host does: a copy of its SmUserID field given the name and type.</summary>
        internal static void AddField(DatasetVector dataset, string name, FieldType type)
        {
            // Copying SmUserID keeps every other property of a valid user field. Add gives -1 when
            // the field is refused.
            FieldInfo field = new FieldInfo(dataset.FieldInfos["SmUserID"]);
            field.Name = name;
            field.Type = type;
            Assert.NotEqual(-1, dataset.FieldInfos.Add(field));
        }

        [Fact]
        public void DatasourcesAreCreatedOpenedAndClosedByAlias()
        {
            Datasources datasources = BehindTheLicence.Workspace().Datasources;
            Datasource mem = datasources.Create(Connection("mem", EngineType.Memory, ":memory:"));
            // Aliases are looked up ignoring case. A clashing alias throws, while an empty one
            // gives null.
            Assert.Same(mem, datasources["MEM"]);
            Assert.Equal(EngineType.Memory, mem.EngineType);
            Assert.True(mem.IsOpened);
            Assert.Throws<ArgumentException>(() => datasources.Create(Connection("Mem", EngineType.Memory, ":memory:")));
            Assert.Null(datasources.Create(Connection("", EngineType.Memory, ":memory:")));
            string file = Path.GetTempFileName();
            try
            {
                // a file that exists opens (its content is the engine's: no datasets); a missing one fails
                Assert.Null(datasources.Open(Connection("gone", EngineType.UDBX, file + ".missing")));
                Datasource opened = datasources.Open(Connection("file", EngineType.UDBX, file));
                Assert.Equal(file, opened.ConnectionInfo.Server);
                Assert.Equal(0, opened.Datasets.Count);
                // Closing goes by alias ignoring case; a second close finds nothing and gives
                // false.
                Assert.True(datasources.Close("FILE"));
                Assert.False(datasources.Close("file"));
                Assert.Equal(new[] { "mem" }, new[] { datasources[0].Alias });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DatasetsAreCreatedRenamedAndDeletedByName()
        {
            Datasets datasets = BehindTheLicence.Workspace().Datasources.Create(Connection("mem", EngineType.Memory, ":memory:")).Datasets;
            foreach (DatasetType type in new[] { DatasetType.Point, DatasetType.Line, DatasetType.Region, DatasetType.Tabular })
            {
                // The names come out as "Points", "Lines", "Regions" and "Tabulars". Every new
                // dataset starts with exactly SmID and SmUserID.
                DatasetVector created = datasets.Create(new DatasetVectorInfo(type + "s", type));
                Assert.Equal(type, created.Type);
                Assert.True(created.IsOpen);
                Assert.Equal(new[] { "SmID", "SmUserID" }, Array.ConvertAll(created.FieldInfos.ToArray(), field => field.Name));
            }
            // a field added to a dataset's list is made on the dataset as a user field, once; removing it drops it there
            FieldInfos fields = ((DatasetVector)datasets["Points"]).FieldInfos;
            FieldInfo population = new FieldInfo(fields["SmUserID"]);
            population.Name = "Population";
            // The new field takes index 2, after the two system fields; adding the same name again
            // gives -1.
            Assert.Equal(2, fields.Add(population));
            Assert.Equal(-1, fields.Add(population));
            Assert.False(fields["Population"].IsSystemField);
            Assert.True(fields.Remove(fields.IndexOf("Population")));
            // A fresh FieldInfos from the dataset has the count back at 2, so the removal reached
            // the dataset.
            Assert.Equal(2, ((DatasetVector)datasets["Points"]).FieldInfos.Count);
            // "POINTS" clashes with "Points" ignoring case, even for another dataset type. The
            // next free name appends "_1".
            Assert.Null(datasets.Create(new DatasetVectorInfo("POINTS", DatasetType.Line)));
            Assert.Equal("Points_1", datasets.GetAvailableDatasetName("Points"));
            string renamed = null;
            datasets.Renamed += (sender, e) => renamed = e.OldName + " -> " + e.NewName;
            // "Lines" is taken, so the rename is refused without an exception or a Renamed event,
            // and the dataset keeps the name "Regions".
            datasets["Regions"].Name = "Lines";
            Assert.Null(renamed);
            datasets["Regions"].Name = "Zones";
            Assert.Equal("Regions -> Zones", renamed);
            Assert.True(datasets.Delete("lines"));
            Assert.False(datasets.Delete("lines"));
            List<string> names = new List<string>();
            foreach (Dataset dataset in datasets)
            {
                names.Add(dataset.Name);
            }
            // Enumeration keeps creation order. A renamed dataset stays in its place; a deleted
            // one drops out.
            Assert.Equal(new[] { "Points", "Zones", "Tabulars" }, names);
        }

        [Fact]
        public void RecordsAreAddedMovedOverEditedAndDeleted()
        {
            Datasource mem = BehindTheLicence.Workspace().Datasources.Create(Connection("mem", EngineType.Memory, ":memory:"));
            DatasetVector cities = mem.Datasets.Create(new DatasetVectorInfo("cities", DatasetType.Point));
            using (Recordset adding = cities.GetRecordset(true, CursorType.Dynamic))
            {
                // SetFieldValue before AddNew gives false, as does a field the dataset lacks.
                Assert.False(adding.SetFieldValue("SmUserID", 1));
                foreach (double[] city in new[] { new double[] { 1, 2, 7 }, new double[] { 3, 4, 9 } })
                {
                    Assert.True(adding.AddNew(new GeoPoint(city[0], city[1])));
                    Assert.True(adding.SetFieldValue("SmUserID", (int)city[2]));
                    Assert.False(adding.SetFieldValue("Population", 1));
                    Assert.True(adding.Update());
                }
            }
            Recordset records = cities.GetRecordset(false, CursorType.Dynamic);
            Assert.Equal(2, cities.RecordCount);
            // IDs follow the order of addition. Read leaves the cursor at EOF.
            Assert.Equal("1 (1, 2) 7; 2 (3, 4) 9; ", Read(records));
            Assert.True(records.IsEOF);
            Assert.True(records.MoveLast());
            Assert.True(records.Edit());
            Assert.True(records.SetGeometry(new GeoPoint(5, 6)));
            Assert.True(records.Update());
            Assert.True(records.SeekID(1));
            Assert.True(records.Delete());
            // A deleted record can no longer be sought.
            Assert.False(records.SeekID(1));
            using (Recordset left = cities.GetRecordset(false, CursorType.Static))
            {
                Assert.Equal("2 (5, 6) 9; ", Read(left));
            }
            Assert.NotNull(cities.Query("SmUserID = 9", CursorType.Static));
            // A memory datasource's coordinate unit is the meter.
            Assert.Equal(Unit.Meter, cities.PrjCoordSys.CoordUnit);
        }

        /// <summary>
        /// Each record reads as "ID (X, Y) SmUserID; ", trailing separator included.
        /// </summary>
        private static string Read(Recordset records)
        {
            string read = string.Empty;
            for (records.MoveFirst(); !records.IsEOF; records.MoveNext())
            {
                GeoPoint point = (GeoPoint)records.GetGeometry();
                read += records.GetID() + " (" + point.X + ", " + point.Y + ") " + records.GetFieldValue("SmUserID") + "; ";
            }
            return read;
        }
    }
}
