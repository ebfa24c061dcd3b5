/*
 * Keeps one process-wide renderer chosen by a render style. The style setter rebuilds the
 * renderer, while the renderer setter replaces it directly without touching the style.
 */
namespace SuperMap.UI
{
    internal abstract class UIEnvriment
    {
        private static RenderStyle g_renderStyle;
        private static UIRender g_render;

        /// <summary>
        /// Only the renderer is set here. The style field keeps its enum default until RenderStyle
        /// is assigned.
        /// </summary>
        static UIEnvriment()
        {
            g_render = GetRender(RenderStyle.Office2007);
        }

        protected UIEnvriment()
        {
        }

        internal static RenderStyle RenderStyle
        {
            get
            {
                return g_renderStyle;
            }
            set
            {
                g_renderStyle = value;
                g_render = GetRender(value);
            }
        }

        internal static UIRender Render
        {
            get
            {
                return g_render;
            }
            set
            {
                g_render = value;
            }
        }

        /// <summary>
        /// Only Office2007 maps to a renderer. Any other style yields null, so assigning such a
        /// style through RenderStyle clears Render.
        /// </summary>
        private static UIRender GetRender(RenderStyle style)
        {
            UIRender render = null;
            if (style == SuperMap.UI.RenderStyle.Office2007)
            {
                render = new Office2007Render();
            }
            return render;
        }
    }
}
