namespace SuperMap.Realspace
{
    using SuperMap.Data;
    using Module1 = global::Module1;
    using System.Collections.Generic;

    public partial class Theme3DGraph
    {
        /// <summary>
        /// One item wrapper per native item, and the text style over the theme's native text style.
        /// </summary>
        private unsafe void InitializeManagedFields()
        {
            m_itemsList = new List<Theme3DGraphItem>();
            ResetItems();
            m_graphTextStyle = TextStyle.CreateUGCManagedInstance(Module1.GetGraph3DTextStyleNative((UGC.UGTheme3DGraph*)m_pUGTheme3D));
        }

        /// <summary>
        /// Has the engine recompute the extreme values of the graph expressions over the dataset.
        /// </summary>
        internal unsafe void CalculateExtremum(Dataset dataset)
        {
            Module1.CalculateExtremumNative((UGC.UGTheme3DGraph*)m_pUGTheme3D, dataset.ugcHandle);
        }
    }
}
