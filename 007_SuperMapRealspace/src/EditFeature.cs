namespace SuperMap.Realspace
{
    /// <summary>
    /// 实现编辑功能类。
    /// </summary>
    public partial class EditFeature
    {
        private unsafe UGC.UGLayer3D* m_pUGLayer3D;

        ///<overloads>
        /// 初始化 EditFeature 类的新实例。
        /// </overloads>
        /// <summary>
        /// 由一个指向 UGC 三维图层的指针初始化 EditFeature 类的新实例。
        /// </summary>
        unsafe internal EditFeature(UGC.UGLayer3D* pLayer)
        {
            // The layer pointer is stored without any null check. The editor depends on the layer
            // staying alive.
            m_pUGLayer3D = pLayer;
        }

        /// <summary>
        /// 设置正在编辑的点集中的某个点的ID并促使显示成高亮状态。
        /// </summary>
        /// <param name="pointId">点在要素的ID。</param>
        /// <summary>
        /// The feature the layer is editing, or null when none is being edited.
        /// </summary>
        private unsafe UGC.UGRenderEditFeature* GetEditFeature()
        {
            return m_pUGLayer3D == null ? null : Module1.GetLayer3DEditFeature(m_pUGLayer3D);
        }

        unsafe public void SetEditPoint(int pointId)
        {
            // If no edit feature is active, the call does nothing and no highlight is shown.
            UGC.UGRenderEditFeature* pRenderEditFeature = GetEditFeature();
            if (pRenderEditFeature != null)
                pRenderEditFeature->DisplayHotPoint(pointId);

        }


    }
}
