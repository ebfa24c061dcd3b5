/*
 * Advises moving data to UDB: each visible dataset layer whose datasource engine is not UDB gets
 * an Advice entry. The deduction is half the current weight with integer division, so weights 15,
 * 10 and 6 give 7, 5 and 3; any exception ends the scan with one Failed entry.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    internal class RuleUDB : RuleObject
    {
        internal override void Check(Scene scene)
        {
            Layer3D layer = null;
            Dataset dataset = null;

            int weight = 15;
            Layer3DDataset layerDataset = null;
            Exception e = null;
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

                            // The datasource is reached through the dataset, so a layer whose
                            // dataset is null throws here and ends the check.
                            if (dataset.Datasource.EngineType != EngineType.UDB)
                            {
                                Toolkits.WriteInfo(Toolkits.ResultType.Advice, weight / 2, RS.GetString(RS.Performance3D_Layer) + layer.Caption + RS.GetString(RS.Performance3D_NotUDBAdvice));
                                weight = (int)(weight / 1.5);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                e = exp;
                Toolkits.WriteInfo(Toolkits.ResultType.Failed, 0, RS.GetString(RS.Performance3D_RuleUDB_Failed) + e.Message);
            }
        }
    }
}
