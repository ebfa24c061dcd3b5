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
            // CreateDirectory returns the existing folder if there is one. Files from earlier runs
            // are not cleared.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "processing-example")).FullName;
            // Make never throws. On failure the dataset fields stay null, and each job then fails
            // on its own inside Job.
            Data data = Data.Make(folder);
            Console.WriteLine("data: " + data.Made);

            Job("2D map cache", said =>
            {
                // The scales must be doubles. 1 / 5000 in integer arithmetic would be 0, while 1 /
                // 5000.0 is 0.0002 and 1 / 10000.0 is 0.0001.
                using (MapCacheBuilder builder = new MapCacheBuilder(new Map { Name = "roads" }, folder, new[] { 1 / 5000.0, 1 / 10000.0 }))
                {
                    // The handler is attached before Build so the build's steps are printed.
                    builder.Stepped += Progress("2D map cache");
                    builder.Version = MapCacheVersion.Version_50;
                    builder.TilingMode = MapTilingMode.Global;
                    builder.TileFormat = TileFormat.PNG;
                    builder.StorageType = StorageType.Compact;
                    said.Add("cache " + builder.CacheName + " " + builder.Version + " " + builder.TilingMode + " " + builder.TileFormat + " " + builder.StorageType);
                    said.Add("built from the map " + builder.Build());
                }
                // A map whose name breaks the alias rule, with the tile format left to the engine.
                using (MapCacheBuilder builder = new MapCacheBuilder(new Map { Name = "a:b" }, folder, new[] { 1 / 5000.0 }) { CacheName = "roads" })
                {
                    // The first Build runs with no version set. Version 50 is set only afterwards,
                    // so both outcomes are printed for the same builder.
                    said.Add("map a:b " + Stops(() => builder.Build()));
                    builder.Version = MapCacheVersion.Version_50;
                    said.Add("as version 50, " + builder.TileFormat + " tiles built " + builder.Build());
                }
                // Without a map the build goes on to the name checks and the engine.
                using (MapCacheBuilder builder = new MapCacheBuilder { OutputFolder = folder, CacheName = "roads/2" })
                {
                    builder.TileFormat = TileFormat.PBF;
                    // Inside Stops a refusal becomes text and the job goes on to the renamed
                    // build.
                    said.Add("name roads/2 " + Stops(() => builder.Build()));
                    builder.CacheName = "roads_2";
                    said.Add("roads_2 as vector tiles built " + builder.Build());
                }
            });
            Job("map cache file", said =>
            {
                using (MapCacheFile file = new MapCacheFile())
                {
                    string name = Path.Combine(folder, "roads.sci");
                    said.Add("opened " + file.Open(name));
                    said.Add("merged " + file.Merge(name));
                    said.Add("reloaded " + file.Reload());
                    said.Add("version " + file.Version + ", storage " + file.StorageType + ", tiling " + file.TilingMode);
                    // Only the TileFormat read is wrapped. If it throws, it is printed as refused
                    // and the earlier lines still stand.
                    said.Add("format " + Stops(() => file.TileFormat));
                }
            });
            Job("3D map cache", said =>
            {
                using (MapCache3DBuilder builder = new MapCache3DBuilder(new Map { Name = "roads" }, folder, "roads3d"))
                {
                    builder.Stepped += Progress("3D map cache");
                    builder.ImageType = CacheImageType.PNG;
                    builder.BeginLevel = 1;
                    builder.EndLevel = 12;
                    said.Add(builder.ImageType + " levels " + builder.BeginLevel + "-" + builder.EndLevel);
                    said.Add("levels computed " + builder.ComputeLevel());
                    said.Add("built " + builder.Build());
                }
            });
            Job("image cache", said =>
            {
                using (ImageCacheBuilder builder = new ImageCacheBuilder(data.Image, folder, "image"))
                {
                    builder.Stepped += Progress("image cache");
                    builder.TilingMode = ImageTilingMode.SuperMap;
                    builder.ImageType = CacheImageType.JPG;
                    said.Add(builder.TilingMode + " " + builder.ImageType);
                    said.Add("built " + builder.Build());
                }
            });
            Job("terrain cache", said =>
            {
                using (TerrainCacheBuilder builder = new TerrainCacheBuilder(data.Grid, folder, "terrain"))
                {
                    builder.Stepped += Progress("terrain cache");
                    builder.StorageType = StorageType.Compact;
                    builder.BlockScale = 2;
                    said.Add(builder.StorageType + ", block scale " + builder.BlockScale);
                    said.Add("built " + builder.Build());
                }
            });
            Job("grid terrain cache", said =>
            {
                using (CacheBuilderGridTerrain builder = new CacheBuilderGridTerrain(data.Grid, folder, "gridterrain"))
                {
                    builder.Stepped += Progress("grid terrain cache");
                    builder.GridDataType = GridDataType.Slope;
                    said.Add(builder.GridDataType.ToString());
                    said.Add("built " + builder.Build());
                }
            });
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
            Job("3D model cache", said =>
            {
                using (OSGBCacheBuilder builder = new OSGBCacheBuilder())
                {
                    builder.Stepped += Progress("3D model cache");
                    builder.OutputFolder = folder;
                    builder.FileType = CacheFileType.S3MB;
                    builder.TextureProcessing = CacheTextureProcessing.Texture_Sitching;
                    builder.StorageType = StorageType.Compact;
                    builder.DatasetSettingArray.Add(new DatasetSetting { Dataset = data.Models, VertexWeightMode = VertexWeightMode.EdgeLengthMin });
                    said.Add(builder.FileType + " " + builder.StorageType + " " + builder.TextureProcessing + ", " + builder.DatasetSettingArray.Count + " dataset");
                    said.Add("built " + builder.BuildCacheWithoutConfigFile());
                }
            });
            Job("oblique-photography cache", said =>
            {
                string json = Path.Combine(folder, "oblique.json");
                // The event is static, so the handler stays attached after this job ends.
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
            Job("model cache from point records", said =>
            {
#pragma warning disable 612, 618
                using (VectorModelCacheBuilder builder = new VectorModelCacheBuilder(data.Points, "Lat", "Lon", folder))
                {
                    builder.Stepped += Progress("model cache");
                    builder.ModelPathField = "ModelPath";
                    builder.TextureMaxLevel = 5;
                    said.Add("texture levels " + builder.TextureMaxLevel);
                    said.Add("built " + builder.Build());
                }
#pragma warning restore 612, 618
            });
            Job("point-cloud cache", said =>
            {
                string points = Path.Combine(folder, "points.txt");
                // Two points, each three comma-separated numbers, to match the XYZ info type and
                // COMMA separator set below.
                File.WriteAllText(points, "0,0,0\n1,1,1\n");
                using (PointCloudCacheBuilder builder = new PointCloudCacheBuilder())
                {
                    builder.Stepped += Progress("point-cloud cache");
                    builder.OutputFolder = folder;
                    builder.PointCloudInfos.ListFileName = points;
                    builder.PointCloudInfos.PointInfoType = PointCloudInfoType.XYZ;
                    builder.PointCloudInfos.PointDataSeparator = DataSeparator.COMMA;
                    builder.BeginLevel = 0;
                    builder.EndLevel = 8;
                    builder.TilePyramidSplitType = PyramidSplitType.Octree;
                    said.Add(builder.TilePyramidSplitType + " levels " + builder.BeginLevel + "-" + builder.EndLevel);
                    said.Add("built " + builder.Build());
                }
            });
            Job("vector cache", said =>
            {
                using (VectorCacheBuilder builder = new VectorCacheBuilder())
                {
                    builder.Stepped += Progress("vector cache");
                    builder.OutputFolder = folder;
                    builder.Dataset = data.Regions;
                    builder.StorageType = StorageType.Single;
                    builder.VectorCacheTileType = VectorCacheTileType.GeometryAndAttribute;
                    builder.FileType = CacheFileType.S3MB;
                    said.Add(builder.StorageType + " " + builder.VectorCacheTileType + " " + builder.FileType);
                    said.Add("built " + builder.Build());
                    // BuildToFile runs on the same builder after Build. Its failure is printed
                    // without ending the job.
                    said.Add("to file " + Stops(() => builder.BuildToFile()));
                }
            });
            Job("extruded cache", said =>
            {
                using (VectorExtrudeCacheBuilder builder = new VectorExtrudeCacheBuilder())
                {
                    builder.Stepped += Progress("extruded cache");
                    builder.OutputFolder = folder;
                    builder.Dataset = data.Regions;
                    builder.ExtrudeHeight = 30;
                    builder.TextureCoordsMode = TextureMappingMode.Space;
                    // Qualified with the Processing namespace so this enum is the one assigned.
                    builder.TopTextureRepeatMode = SuperMap.Data.Processing.TextureRepeatMode.Stretch;
                    said.Add("height " + builder.ExtrudeHeight + " " + builder.TextureCoordsMode + ", top " + builder.TopTextureRepeatMode);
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
                    // The member is used as it stands, in lower case.
                    said.Add("built " + builder.build());
                }
            });
            Job("volume cache on a model", said =>
            {
                string model = Path.Combine(folder, "model.osgb");
                // An empty file is written so the model path exists when the builder is made.
                File.WriteAllText(model, "");
                using (OSGBVolumeCacheBuilder builder = new OSGBVolumeCacheBuilder(data.Volume, model))
                {
                    builder.InterpolationMethod = RasterizationInterpolationMethod.Proximity;
                    builder.VoxelMin = 0;
                    builder.VoxelMax = 100;
                    said.Add(builder.InterpolationMethod + " voxels " + builder.VoxelMin + "-" + builder.VoxelMax);
                    said.Add("built " + builder.Build());
                }
            });
            return 0;
        }

        private static SteppedEventHandler Progress(string job)
        {
            // Each step prints one indented line with its percent, title and message.
            return (sender, e) => Console.WriteLine("  " + job + ": " + e.Percent + "% " + e.Title + " " + e.Message);
        }

        /// <summary>Runs a job and prints what it said, up to where it stopped.</summary>
        private static void Job(string job, Action<List<string>> run)
        {
            List<string> said = new List<string>();
            try
            {
                // An exception ends the remaining steps, but lines already added are kept and
                // printed before the stop reason.
                run(said);
            }
            catch (Exception e)
            {
                said.Add("stopped: " + What(e));
            }
            // All of a job's output goes on one line, with steps separated by "; ".
            Console.WriteLine(job + ": " + string.Join("; ", said));
        }

        private static string Stops(Func<object> run)
        {
            try
            {
                // A null result throws on ToString, and that is printed as refused too.
                return run().ToString();
            }
            catch (Exception e)
            {
                return "refused: " + What(e);
            }
        }

        private static string What(Exception e)
        {
            // Newlines in the message are flattened so a job's report stays on one line.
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
                    // `as` leaves the field null rather than throwing when the dataset is of
                    // another type.
                    data.Grid = datasource.Datasets["dem"] as DatasetGrid;
                    data.Image = datasource.Datasets["image"] as DatasetImage;
                    data.Volume = datasource.Datasets["volume"] as DatasetVolume;
                    // Made names the datasource only when every step above has succeeded.
                    data.Made = "datasource " + datasource.Alias;
                }
                catch (Exception e)
                {
                    // Fields assigned before the throw keep their datasets, and the rest stay
                    // null.
                    data.Made = "none made: " + What(e);
                }
                return data;
            }
        }
    }
}
