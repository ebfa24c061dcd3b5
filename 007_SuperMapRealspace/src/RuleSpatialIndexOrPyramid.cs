/*
 * Records deductions for visible scene data that lacks a pyramid or has a stale spatial index.
 * Grid and image dataset layers without a pyramid, and then grid datasets of visible terrain
 * layers, draw on one shared weight, while vector datasets with a dirty spatial index and more
 * than 1000 records use a second. Each weight shrinks to (int)(w / 1.5) after use. An exception
 * ends both scans and writes a single Failed entry.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    internal class RuleSpatialIndexOrPyramid : RuleObject
    {
        internal override void Check(Scene scene)
        {
            Layer3D layer = null;
            Dataset dataset = null;
            DatasetGrid datasetColumn = null;
            DatasetImage datasetImage = null;
            Dataset dataset3 = null;

            // Both start at 15 and go 15, 10, 6, 4, 2, 1, 0. Because weight is shared, two grid
            // layers and then one terrain grid without pyramids deduct 15, 10 and 6.
            int weight = 15;
            int weight2 = 15;
            Layer3DDataset layerDataset = null;
            TerrainLayer terrainLayer = null;
            try
            {
                for (int i = 0; i < scene.Layers.Count; i++)
                {
                    layer = scene.Layers[i];
                    if (layer != null && layer.IsVisible)
                    {
                        if (layer.Type == Layer3DType.Dataset)
                        {
                            layerDataset = layer as Layer3DDataset;
                            dataset = layerDataset.Dataset;

                            if (dataset.Type == DatasetType.Grid)
                            {
                                datasetColumn = (DatasetGrid)dataset;
                                if (!datasetColumn.HasPyramid)//如果没有创建金字塔
                                {
                                    Toolkits.WriteInfo(Toolkits.ResultType.Important, weight, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_DatasetGrid) + layer.DataName + RS.GetString(RS.Performance3D_BuildPyramidAdvice));
                                    weight = (int)(weight / 1.5);
                                }
                            }
                            else if (dataset.Type == DatasetType.Image)
                            {
                                datasetImage = (DatasetImage)dataset;
                                if (!datasetImage.HasPyramid)//如果没有创建金字塔
                                {
                                    Toolkits.WriteInfo(Toolkits.ResultType.Important, weight, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_DatasetImage) + layer.DataName + RS.GetString(RS.Performance3D_BuildPyramidAdvice));
                                    weight = (int)(weight / 1.5);
                                }
                            }
                            else if (dataset.Type != DatasetType.WCS && dataset.Type != DatasetType.WMS)
                            {
                                DatasetVector datasetVector = (DatasetVector)dataset;
                                // A dirty index on 1000 records or fewer is not reported.
                                if (datasetVector != null && datasetVector.IsSpatialIndexDirty && datasetVector.RecordCount > 1000)
                                {
                                    Toolkits.WriteInfo(Toolkits.ResultType.Important, weight2, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_DatasetVector) + layer.DataName + RS.GetString(RS.Performance3D_BuildSpatialIndexAdvice));
                                    weight2 = (int)(weight2 / 1.5);
                                }
                            }
                        }
                    }
                }

                // Terrain layers are checked after the scene layers, so an exception in the first
                // loop skips them too.
                for (int i = 0; i < scene.TerrainLayers.Count; i++)
                {
                    terrainLayer = scene.TerrainLayers[i];
                    if (terrainLayer != null && terrainLayer.IsVisible)
                    {
                        dataset3 = terrainLayer.Dataset;
                        // Terrain layers with no dataset or a non-grid dataset are skipped.
                        if (dataset3 != null && dataset3.Type == DatasetType.Grid)
                        {
                            DatasetGrid datasetGrid = (DatasetGrid)dataset3;
                            if (!datasetGrid.HasPyramid)//如果没有创建金字塔
                            {
                                Toolkits.WriteInfo(Toolkits.ResultType.Important, weight, RS.GetString(RS.Performance3D_Layer) + terrainLayer.Caption + RS.GetString(RS.Performance3D_DatasetGrid) + terrainLayer.DataName + RS.GetString(RS.Performance3D_BuildPyramidAdvice));
                                weight = (int)(weight / 1.5);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The Failed entry deducts 0 and carries the exception message.
                Toolkits.WriteInfo(Toolkits.ResultType.Failed, 0, RS.GetString(RS.Performance3D_RuleSpatialIndexOrPyramid_Failed) + e.Message);
            }
        }
    }
}
