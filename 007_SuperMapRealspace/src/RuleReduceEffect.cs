/*
 * Looks for effects that slow rendering: scene antialiasing, CAD datasets holding records of one
 * geometry type, gradient fill symbols on region layers and vector files, and large KML layers.
 * Only non-null visible layers are examined. Gradient-fill findings from dataset and vector file
 * layers share one decaying weight and KML findings have their own, while the CAD record count is
 * summed across layers and judged once after the loop. Any exception ends the scan and is reported
 * as a Failed entry with weight 0, keeping entries already written.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    class RuleReduceEffect:RuleObject
    {
        internal override void Check(Scene scene)
        {
            try
            {
                // Antialiasing is a global environment setting, so it is reported at most once,
                // with weight 5, regardless of the layers.
                if(SuperMap.Data.Environment.IsSceneAntialias)
                {
                    Toolkits.WriteInfo(Toolkits.ResultType.Advice, 5, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_SceneAntialias));
                }
                int downKMLValue = 5;
                int downFill3DValue = 5;
                int recordCount = 0;
                for (int i = 0; i < scene.Layers.Count; i++)
                {
                    Layer3D layer = scene.Layers[i];
                    if (layer != null && layer.IsVisible)
                    {
                        if (layer.Type == Layer3DType.Dataset)
                        {
                            Layer3DDataset layerDataset = layer as Layer3DDataset;
                            SuperMap.Data.Dataset dataset = layerDataset.Dataset;
                            if (dataset.Type == SuperMap.Data.DatasetType.CAD)
                            {
                                SuperMap.Data.DatasetVector vector = dataset as SuperMap.Data.DatasetVector;
                                // The filter is built as the text SMGEOTYPE=1213 with a static
                                // cursor; counts from every matching CAD layer accumulate into
                                // recordCount.
                                SuperMap.Data.Recordset rs = vector.Query("SMGEOTYPE=" + 1213, SuperMap.Data.CursorType.Static);
                                if (null != rs && rs.RecordCount > 0)
                                {
                                    //有几个对象就要显示几个，影像和格网不用考虑
                                    recordCount = recordCount + rs.RecordCount;
                                    rs.Close();
                                }
                            }
                            else if (dataset.Type == DatasetType.Region3D || dataset.Type == DatasetType.Region)
                            {
                                // The as cast yields null when AdditionalSetting is not a
                                // Layer3DSettingVector, and reading Style from it then throws into
                                // the outer catch.
                                Layer3DSettingVector set = layerDataset.AdditionalSetting as Layer3DSettingVector;
                                int symbolID = set.Style.FillSymbolID;

                                SymbolFillLibrary symbolFillLibrary = scene.Workspace.Resources.FillLibrary;
                                // The symbol ID is resolved in the scene workspace's fill library.
                                // The null check below lets an ID with no found symbol pass
                                // without an entry.
                                SuperMap.Data.Symbol symbol = symbolFillLibrary.FindSymbol(symbolID);
                                //对于填充库中的三维纹理填充可能影响性能
                                if (symbol != null && symbol.Type == SuperMap.Data.SymbolType.SymbolFillGradient)
                                {
                                    Toolkits.WriteInfo(Toolkits.ResultType.Advice, downFill3DValue, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_Layer) + layer.Caption + SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_Fill3D));
                                    // downFill3DValue is shared with the vector file branch, so it
                                    // decays 5, 4, 3, 2, 1, 0 across both layer kinds together.
                                    downFill3DValue = (int)(downFill3DValue / 1.2);
                                }
                            }
                        }
                        else if (layer.Type == Layer3DType.VectorFile)
                        {
                            Layer3DVectorFile vector = layer as Layer3DVectorFile;
                            Layer3DSettingVector set = vector.AdditionalSetting as Layer3DSettingVector;
                            int symbolID = set.Style.FillSymbolID;

                            SymbolFillLibrary symbolFillLibrary = scene.Workspace.Resources.FillLibrary;
                            SuperMap.Data.Symbol symbol = symbolFillLibrary.FindSymbol(symbolID);
                            //对于填充库中的三维纹理填充可能影响性能
                            if (symbol != null && symbol.Type == SuperMap.Data.SymbolType.SymbolFillGradient)
                            {
                                Toolkits.WriteInfo(Toolkits.ResultType.Advice, downFill3DValue, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_Layer) + layer.Caption + SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_Fill3D));
                                downFill3DValue = (int)(downFill3DValue / 1.2);
                            }
                        }
                        else if (layer.Type == Layer3DType.KML)
                        {
                            Layer3DKML vector = layer as Layer3DKML;
                            if (vector.Features.Count > 20)
                            {
                                // Multiplier by feature count: 21–200 gives 1, 201–2000 gives 2,
                                // and more than 2000 gives 3. A first KML layer with 3000 features
                                // gets 3 * 5 = 15; a second large one uses base 4, so it gets 3 *
                                // 4 = 12.
                                int k = 1;
                                if (vector.Features.Count > 2000)
                                {
                                    k = 3;
                                }
                                else if (vector.Features.Count > 200)
                                {
                                    k = 2;
                                }
                                Toolkits.WriteInfo(Toolkits.ResultType.Normal, k * downKMLValue, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_KMLLayer) + layer.Caption + SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_KMLLayerAdvice));
                                downKMLValue = (int)(downKMLValue / 1.2);
                            }
                        }
                    }
                }
                
                // Weight from the summed CAD record count: 10 or fewer writes nothing, 11–50 gives
                // 5, 51–200 gives 10, and above 200 gives 15. For 120 records the entry carries
                // 10.
                int downNumValue = 5;
                if (recordCount > 10)
                {
                    if (recordCount > 200)
                    {
                        downNumValue = 15;
                    }
                    else if (recordCount > 50)
                    {
                        downNumValue = 10;
                    }
                    Toolkits.WriteInfo(Toolkits.ResultType.Normal, downNumValue, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_GeoParticle));
                }
            }
            catch (Exception e)
            {
                Toolkits.WriteInfo(Toolkits.ResultType.Failed, 0, SuperMap.Data.RS.GetString(SuperMap.Data.RS.Performance3D_RuleReduceEffect_Failed) + e.Message);
            }   
         }
    }
}
