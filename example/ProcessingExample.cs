using System;
using System.Collections.Generic;
using System.IO;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace Example
{
    /// <summary>
    /// The processing part as a host uses it: each cache builder set up on data the host makes,
    /// its progress listened to, built, and what comes back printed.
    /// </summary>
    public static class ProcessingExample
    {
        public static int Run(string[] args)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "processing-example")).FullName;
            Data data = Data.Make(folder);
            Console.WriteLine("data: " + data.Made);

            Job("TIN terrain cache", said =>
            {
                using (CacheBuilderTIN builder = new CacheBuilderTIN())
                {
                    builder.Stepped += Progress("TIN terrain cache");
                    builder.Dataset = data.Grid;
                    builder.OutputFolder = folder;
                    builder.TilingScheme = TilingSchemeOption.INDEXED;
                    builder.StoreType = StorageType.Single;
                    builder.IsCompressed = true;
                    said.Add(builder.TilingScheme + " " + builder.StoreType + ", compressed " + builder.IsCompressed);
                    said.Add("built " + builder.BuildS3M());
                }
            });
            Job("oblique-photography cache", said =>
            {
                string json = Path.Combine(folder, "oblique.json");
                ObliquePhotogrammetry3DModelTool.Stepped += Progress("oblique-photography cache");
                said.Add("parent files " + ObliquePhotogrammetry3DModelTool.CreateParentCacheFiles(json, folder, true, false));
                said.Add("child files " + ObliquePhotogrammetry3DModelTool.CreateChildCacheFiles(json, folder, false));
            });
            Job("point-linked model cache", said =>
            {
                using (Point3DLinkModelCacheBuilder builder = new Point3DLinkModelCacheBuilder())
                {
                    builder.Stepped += Progress("point-linked model cache");
                    builder.OutputFolder = folder;
                    builder.LODSize = 4;
                    builder.DatasetSettingArray.Add(new DatasetSetting { Dataset = data.Points });
                    said.Add("LOD size " + builder.LODSize);
                    said.Add("built " + builder.Build());
                }
            });
            Job("voxel cache", said =>
            {
                using (VoxelGridCacheBuilder builder = new VoxelGridCacheBuilder())
                {
                    builder.Stepped += Progress("voxel cache");
                    builder.OutputFolder = folder;
                    builder.FileType = CacheFileType.S3MB;
                    builder.DatasetSettingArray.Add(new DatasetVolumeSetting { DatasetVolume = data.Volume });
                    said.Add(builder.FileType + ", " + builder.DatasetSettingArray.Count + " volume");
                    said.Add("built " + builder.build());
                }
            });
            return 0;
        }

        private static SteppedEventHandler Progress(string job)
        {
            return (sender, e) => Console.WriteLine("  " + job + ": " + e.Percent + "% " + e.Title + " " + e.Message);
        }

        /// <summary>Runs a job and prints what it said, up to where it stopped.</summary>
        private static void Job(string job, Action<List<string>> run)
        {
            List<string> said = new List<string>();
            try
            {
                run(said);
            }
            catch (Exception e)
            {
                said.Add("stopped: " + What(e));
            }
            Console.WriteLine(job + ": " + string.Join("; ", said));
        }

        private static string Stops(Func<object> run)
        {
            try
            {
                return run().ToString();
            }
            catch (Exception e)
            {
                return "refused: " + What(e);
            }
        }

        private static string What(Exception e)
        {
            return e.GetType().Name + ": " + e.Message.Replace(System.Environment.NewLine, " ");
        }

        /// <summary>The host's data: a datasource with the datasets the builders take.</summary>
        private class Data
        {
            internal DatasetImage Image;
            internal DatasetGrid Grid;
            internal DatasetVector Points;
            internal DatasetVector Regions;
            internal DatasetVector Models;
            internal DatasetVolume Volume;
            internal string Made;

            /// <summary>A workspace and a datasource in the folder, the vector datasets made in it and the rasters read from it.</summary>
            internal static Data Make(string folder)
            {
                Data data = new Data();
                try
                {
                    Workspace workspace = new Workspace();
                    DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                    info.Server = Path.Combine(folder, "data.udb");
                    info.Alias = "data";
                    info.EngineType = EngineType.UDB;
                    Datasource datasource = workspace.Datasources.Create(info);
                    data.Points = datasource.Datasets.Create(new DatasetVectorInfo("points", DatasetType.Point));
                    data.Regions = datasource.Datasets.Create(new DatasetVectorInfo("regions", DatasetType.Region));
                    data.Models = datasource.Datasets.Create(new DatasetVectorInfo("models", DatasetType.Model));
                    data.Grid = datasource.Datasets["dem"] as DatasetGrid;
                    data.Image = datasource.Datasets["image"] as DatasetImage;
                    data.Volume = datasource.Datasets["volume"] as DatasetVolume;
                    data.Made = "datasource " + datasource.Alias;
                }
                catch (Exception e)
                {
                    data.Made = "none made: " + What(e);
                }
                return data;
            }
        }
    }
}
