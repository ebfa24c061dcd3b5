/*
 * A UIRender whose constructor installs an Office2007Colors palette in m_IColors; its drawing is
 * inherited.
 */
namespace SuperMap.UI
{
#pragma warning disable 0618
    /// <summary>
    /// Office2007 样式的按钮,按钮背景,文本及箭头的颜色的绘制
    /// </summary>
    internal class Office2007Render : UIRender
    {
        /// <summary>
        /// Office2007Render
        /// </summary>
        public Office2007Render()
        {
            m_IColors = new Office2007Colors();   
        }
    }
#pragma warning restore 0618

}
