/*
 * Inspects the scene's layer list and per-layer display settings for configurations that cost
 * rendering time, writing advice entries through Toolkits.WriteInfo. Only non-null visible layers
 * are examined, in index order. Each kind of finding has its own local weight that starts small
 * and is divided by 1.2 and truncated after each hit, so the first layers flagged in a category
 * carry more weight than later ones. Image file and vector file layers are also checked by reading
 * the XML configuration file named by their DataName.
 */
using System;
using System.Text;
using UGC;
using System.Xml;

using SuperMap.Data;

namespace SuperMap.Realspace
{
    internal class RuleLayerSetting : RuleObject
    {
        internal override void Check(Scene scene)
        {
            try
            {
                // More than 20 layers in total, visible or not, gives one advice entry with weight
                // 5.
                if (scene.Layers.Count > 20)
                {
                    Toolkits.WriteInfo(Toolkits.ResultType.Advice, 5, RS.GetString(RS.Performance3D_LayerCount) + scene.Layers.Count + RS.GetString(RS.Performance3D_LayerCountAdvice));
                }
                // Decay for a weight of 2: (int)(2/1.2) = 1, then (int)(1/1.2) = 0, so the first
                // hit in such a category uses 2, the second 1 and every later one 0. For 3 the
                // sequence is 3, 2, 1, 0; for 10 it is 10, 8, 6, 5, 4, 3, 2, 1, 0.
                int downAltitudeValue = 2;
                int downObjectVisibleDistance = 2;
                int downFilterPixelValue = 2;
                int downLevelWidth = 2;
                int downObjectFillMode3D = 3;
                int downDXTZValue = 10;
                for (int i = 0; i < scene.Layers.Count; i++)
                {
                    Layer3D layer = scene.Layers[i];
                    if (layer != null && layer.IsVisible)
                    {
                        Layer3DDataset layerDataset = layer as Layer3DDataset;
                        Layer3DVectorFile layerVectorFile = layer as Layer3DVectorFile;
                        // A layer with any positive altitude limit is not flagged here.
                        if (layer.MaxVisibleAltitude <= 0 && layer.MinVisibleAltitude <= 0)
                        {
                            Toolkits.WriteInfo(Toolkits.ResultType.Advice, downAltitudeValue, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_VisibleAltitude));
                            downAltitudeValue = (int)(downAltitudeValue / 1.2);
                        }
                        // A maximum object visible distance of Double.MaxValue or 0, together with
                        // a minimum of zero or below, is flagged only for vector-like sources:
                        // datasets other than Grid, Image, WCS and WMS, and vector file layers.
                        // Other layer types leave isAdvice false.
                        if (layer.MaxObjectVisibleDistance == Double.MaxValue || layer.MaxObjectVisibleDistance == 0)
                        {
                            if (layer.MinObjectVisibleDistance <= 0)
                            {
                                bool isAdvice = false;
                                if (layer.Type == Layer3DType.Dataset)
                                {
                                    layerDataset = layer as Layer3DDataset;
                                    Dataset dataset = layerDataset.Dataset;
                                    if (dataset.Type != DatasetType.Grid && dataset.Type != DatasetType.Image && dataset.Type != DatasetType.WCS && dataset.Type != DatasetType.WMS)
                                    {
                                        isAdvice = true;
                                    }
                                }
                                else if (layer.Type == Layer3DType.VectorFile)
                                {
                                    isAdvice = true;
                                }
                                if (isAdvice)
                                {
                                    Toolkits.WriteInfo(Toolkits.ResultType.Advice, downObjectVisibleDistance, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_ObjectVisibleDistance));
                                    downObjectVisibleDistance = (int)(downObjectVisibleDistance / 1.2);
                                }
                            }
                        }
                        // Filter pixel size is checked only for Region3D, Region and CAD datasets;
                        // vector file layers and other layer types are never flagged here.
                        if (layer.FilterPixelSize <= 0)
                        {
                            bool isAdvice = false;
                            if (layer.Type == Layer3DType.Dataset)
                            {
                                layerDataset = layer as Layer3DDataset;
                                Dataset dataset = layerDataset.Dataset;
                                if (dataset.Type == DatasetType.Region3D || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.CAD)
                                {
                                    isAdvice = true;
                                }
                            }
                            if (isAdvice)
                            {
                                Toolkits.WriteInfo(Toolkits.ResultType.Advice, downFilterPixelValue, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_FilterPixelSize));
                                downFilterPixelValue = (int)(downFilterPixelValue / 1.2);
                            }
                        }

                        if (layer.Type == Layer3DType.VectorFile)
                        {
                            Layer3DVectorFile vector = layer as Layer3DVectorFile;
                            // Only region vector files drawn with both outline and fill are
                            // flagged, with weights 3, 2, 1, 0.
                            if (vector.DataType == Layer3DVectorFileDataType.Region && vector.Style.FillMode == FillMode3D.LineAndFill)
                            {
                                Toolkits.WriteInfo(Toolkits.ResultType.Advice, downObjectFillMode3D, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_ObjectFillMode3D));
                                downObjectFillMode3D = (int)(downObjectFillMode3D / 1.2);
                            }
                        }

                        if (layer.Type == Layer3DType.ImageFile)
                        {
                            Layer3DImageFile imageLayer = layer as Layer3DImageFile;
                            string dataName = imageLayer.DataName;
                            // Any failure opening or parsing the file is swallowed, so an
                            // unreadable configuration yields no entry for this layer and the loop
                            // continues.
                            try
                            {
                                string fileExtent = "";
                                using (XmlTextReader xmlTextReader = new XmlTextReader(dataName))
                                {
                                    // Setting XmlResolver to null stops the reader from resolving
                                    // external DTDs or entities referenced by the configuration
                                    // file.
                                    xmlTextReader.XmlResolver = null;
                                    while (xmlTextReader.Read())
                                    {
                                        if (xmlTextReader.NodeType == XmlNodeType.Element)
                                        {
                                            // If the element appears more than once the last value
                                            // wins; if it never appears, fileExtent stays empty
                                            // and the layer is flagged as not using dxtz.
                                            if (xmlTextReader.Name == "sml:FileExtentName")
                                            {
                                                fileExtent = xmlTextReader.ReadElementContentAsString();
                                            }
                                        }
                                    }
                                }
                                // The string comparison is case-sensitive. These entries are
                                // Important, with weights starting at 10.
                                if (fileExtent != "dxtz")
                                {
                                    Toolkits.WriteInfo(Toolkits.ResultType.Important, downDXTZValue, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_DXTZ));
                                    downDXTZValue = (int)(downDXTZValue / 1.2);
                                }
                            }
                            catch(Exception)
                            {}
                            
                        }

                        if (layer.Type == Layer3DType.VectorFile)
                        {
                            Layer3DVectorFile vector = layer as Layer3DVectorFile;
                            string dataName = vector.DataName;
                            try
                            {
                                int levelNum = 0;
                                int levelWidth = 0;
                                using (XmlTextReader xmlTextReader = new XmlTextReader(dataName))
                                {
                                    xmlTextReader.XmlResolver = null;
                                    while (xmlTextReader.Read())
                                    {
                                        if (xmlTextReader.NodeType == XmlNodeType.Element)
                                        {
                                            // Later sml:Level or sml:LevelWidth elements overwrite
                                            // earlier ones. A value that is not an integer makes
                                            // ReadElementContentAsInt throw, and the catch below
                                            // swallows it without writing an entry.
                                            if (xmlTextReader.Name == "sml:Level")
                                            {
                                                levelNum = xmlTextReader.ReadElementContentAsInt();
                                            }
                                            else if (xmlTextReader.Name == "sml:LevelWidth")
                                            {
                                                levelWidth = xmlTextReader.ReadElementContentAsInt();
                                            }
                                        }
                                    }
                                }
                                // A level width above 32, for example 64, triggers advice whose
                                // text includes the width and the file path so the node can be
                                // located.
                                if (levelWidth > 32)
                                {
                                    Toolkits.WriteInfo(Toolkits.ResultType.Advice, downLevelWidth, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_LevelWidth) + levelWidth + RS.GetString(RS.Performance3D_LevelWidthAdvice) + dataName + RS.GetString(RS.Performance3D_LevelWidthXMLNode));
                                    downLevelWidth = (int)(downLevelWidth / 1.2);
                                }
                            }
                            catch (Exception)
                            {}
                        }                        
                    }                    
                }
                
            }
            catch (Exception e)
            {
                // Reached by an exception outside the inner XML try blocks, such as a dataset
                // layer whose Dataset is null. The remaining layers are skipped, but entries
                // already written stay.
                Toolkits.WriteInfo(Toolkits.ResultType.Failed, 0, RS.GetString(RS.Performance3D_RuleLayerSetting_Failed) + e.Message);
            }            
        }
    }
}
