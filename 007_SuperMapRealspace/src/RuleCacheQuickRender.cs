/*
 * Scans the visible layers of a scene and records, through Toolkits.WriteInfo, a deduction for
 * each layer that would render faster with a cache, quick rendering or LOD. Dataset layers are
 * judged by dataset type and record count, vector file layers by their quick-render flag and, for
 * non-LOD model data, by the model count in an index file beside the data, and every map layer
 * gets a fixed deduction. Each finding kind has its own weight that shrinks after each use, so
 * repeats of one kind cost less. Any exception outside the index-file reading ends the scan and
 * records one Failed entry.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Xml;
using System.IO;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    internal class RuleCacheQuickRender : RuleObject
    {
        internal override void Check(Scene scene)
        {
            Layer3D layer = null;
            Dataset dataset = null;
            DatasetVector datasetVector = null;
            DatasetVector datasetVector2 = null;
            Layer3DSettingVector layerSetting = null;
            Layer3DVectorFile layerVectorFile = null;
            string fileName = null;
            string indexFile = null;
            XmlTextReader xtr = null;
            Exception e = null;

            // Starting weights per finding kind: CAD cache, vector map cache, vector-file quick
            // render, map layer and model LOD. After each use a weight becomes (int)(w / 1.5): 20
            // goes to 13, 8, 5, 3, 2, 1 and then 0.
            int weight = 20;
            int weight2 = 15;
            int weight3 = 30;
            int weight4 = 10;
            int weight5 = 15;
            Layer3DDataset layerDataset = null;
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

                            // CAD datasets need at least 100 records; the multiplier is 1 below
                            // 1000, 2 from 1000 and 3 from 5000, so a first 1000-record CAD layer
                            // deducts 2 * 20 = 40.
                            if (dataset.Type == DatasetType.CAD)
                            {
                                datasetVector2 = (DatasetVector)dataset;
                                if (datasetVector2.RecordCount >= 100)
                                {
                                    int num = 1;
                                    if (datasetVector2.RecordCount >= 5000)
                                    {
                                        num = 3;
                                    }
                                    else if (datasetVector2.RecordCount >= 1000)
                                    {
                                        num = 2;
                                    }
                                    Toolkits.WriteInfo(Toolkits.ResultType.Important, num * weight, RS.GetString(RS.Performance3D_CADLayer) + layer.Caption + RS.GetString(RS.Performance3D_BuildSceneCache));
                                    weight = (int)(weight / 1.5);
                                }
                            }

                            // Line and region datasets use strict bounds instead: more than 50
                            // records, multiplier 2 above 1000 and 4 above 5000, so exactly 1000
                            // records still gives 1 * 15 = 15.
                            if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Line3D || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Region3D)
                            {
                                datasetVector = (DatasetVector)dataset;
                                // The hard cast throws if AdditionalSetting is not a
                                // Layer3DSettingVector, which ends the whole scan through the
                                // outer catch.
                                layerSetting = (Layer3DSettingVector)layerDataset.AdditionalSetting;
                                if (datasetVector.RecordCount > 50)
                                {
                                    int num = 1;
                                    if (datasetVector.RecordCount > 5000)
                                    {
                                        num = 4;
                                    }
                                    else if (datasetVector.RecordCount > 1000)
                                    {
                                        num = 2;
                                    }
                                    Toolkits.WriteInfo(Toolkits.ResultType.Important, num * weight2, RS.GetString(RS.Performance3D_VectorLayer) + layer.Caption + RS.GetString(RS.Performance3D_BuildMapCache));
                                    weight2 = (int)(weight2 / 1.5);
                                }
                            }
                        }

                        else if (layer.Type == Layer3DType.VectorFile)
                        {
                            layerVectorFile = (Layer3DVectorFile)layer;
                            if (!layerVectorFile.IsQuickRender)
                            {
                                Toolkits.WriteInfo(Toolkits.ResultType.Important, weight3, RS.GetString(RS.Performance3D_VectorFileLayer) + layer.Caption + RS.GetString(RS.Performance3D_QuickRender));
                                weight3 = (int)(weight3 / 1.5);
                            }

                            // Only model data without LOD has its model count read, from
                            // indexData.dat in the data file's directory.
                            if (layerVectorFile.DataType == Layer3DVectorFileDataType.Model && layerVectorFile.IsLOD == false)
                            {
                                fileName = layerVectorFile.DataName;
                                indexFile = Path.GetDirectoryName(fileName) + "/indexData.dat";

                                try
                                {
                                    int modelCount = 0;

                                    xtr = new XmlTextReader(indexFile);
                                    xtr.XmlResolver = null;
                                    // Every sml:MaxID element overwrites modelCount, so the last
                                    // one in the file wins; with none, the count stays 0 and
                                    // nothing is recorded.
                                    while (xtr.Read())
                                    {
                                        if (xtr.NodeType == XmlNodeType.Element)
                                        {
                                            if (xtr.Name == "sml:MaxID")
                                            {
                                                modelCount = xtr.ReadElementContentAsInt();
                                            }
                                        }
                                    }

                                    // More than 50 models gives multiplier 1, 2 from 100 and 4
                                    // from 500; 600 models on the first such layer deduct 4 * 15 =
                                    // 60.
                                    if (modelCount > 50)
                                    {
                                        int num = 1;
                                        if (modelCount >= 500)
                                        {
                                            num = 4;
                                        }
                                        else if (modelCount >= 100)
                                        {
                                            num = 2;
                                        }
                                        Toolkits.WriteInfo(Toolkits.ResultType.Important, num * weight5, RS.GetString(RS.Performance3D_VectorFileLayer) + layer.Caption + RS.GetString(RS.Performance3D_LOD));
                                        weight5 = (int)(weight5 / 1.5);
                                    }
                                }
                                catch (Exception) { }
                                finally
                                {
                                    // Errors while reading the index file are dropped by the empty
                                    // catch so the scan goes on; the reader is closed either way.
                                    if (xtr != null)
                                    {
                                        xtr.Close();
                                    }
                                }
                            }
                        }

                        else if (layer.Type == Layer3DType.Map)
                        {
                            // Every visible map layer is reported as Normal, with no condition
                            // beyond being a map layer.
                            Toolkits.WriteInfo(Toolkits.ResultType.Normal, weight4, RS.GetString(RS.Performance3D_MapLayer) + layer.Caption + RS.GetString(RS.Performance3D_MapAndSceneCache));
                            weight4 = (int)(weight4 / 1.5);
                        }
                    }
                }
            }
            catch (Exception except)
            {
                e = except;
                // One Failed entry with deduction 0 carries the exception message; layers after
                // the failing one are not checked.
                Toolkits.WriteInfo(Toolkits.ResultType.Failed, 0, RS.GetString(RS.Performance3D_RuleCacheQuickRender_Failed) + e.Message);
            }
        }
    }
}
